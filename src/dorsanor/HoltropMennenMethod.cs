using IntelliLock.Bridges;
using System;

namespace dorsanor
{
    // Transom-stern displacement or semi-displacement hull: J. Holtrop and G.G.J. Mennen, "An approximate power prediction method",
    // International Shipbuilding Progress 29 (1982), with the wave resistance of J. Holtrop, "A statistical re-analysis of resistance
    // and propulsion data", ISP 31 (1984): ITTC-57 friction times the form factor, wave resistance (the low-speed formula up to a
    // length Froude number of 0.4, the high-speed one from 0.55, interpolated between), transom resistance and the correlation
    // allowance given. No bulb, a normal stern; the boat has no lcb nor waterplane coefficient, so lcb is taken at amidships and
    // Cwp = (1 + 2 Cb) / 3 (Schneekluth). Within the method's data: 0.55 <= Cp <= 0.85 and 3.9 <= L/B <= 9.5.
    internal class HoltropMennenMethod
    {
        private double gravity;
        private Boat boat;
        private double waterDensity;
        private double kinematicViscosity;
        private double correlationAllowance;
        private double airDragCoefficient;
        private double resistanceMargin;
        private double propulsiveEfficiency;
        private double length;
        private double beam;
        private double draft;
        private double volume;
        private double transomArea;
        private double block;
        private double midship;
        private double prismatic;
        private double waterplane;
        private double windageArea;

        public HoltropMennenMethod(Boat boat, double waterDensity, double kinematicViscosity, double correlationAllowance, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency)
        {
            UsCustomary us = new UsCustomary(boat.units);

            this.boat = boat;
            this.waterDensity = waterDensity * us.density;
            this.kinematicViscosity = kinematicViscosity * us.area;
            this.correlationAllowance = correlationAllowance;
            this.airDragCoefficient = airDragCoefficient;
            this.resistanceMargin = resistanceMargin;
            this.propulsiveEfficiency = propulsiveEfficiency;
            gravity = 32.174;
            length = boat.lwl * us.length;
            beam = boat.bwl * us.length;
            draft = boat.draught * us.length;
            volume = boat.disp * us.force / (this.waterDensity * gravity);
            transomArea = boat.at * us.area;
            block = volume / (length * beam * draft);
            midship = boat.ax * us.area / (beam * draft);
            prismatic = block / midship;
            waterplane = (1 + 2 * block) / 3;
            windageArea = boat.cross_area * us.area;
        }

        // hull resistance and power estimate
        public ResultRow Calculate(double speed)
        {
            double velocity = 1.68781 * speed; // speed in ft/s
            double lengthFroude = velocity / Math.Sqrt(gravity * length);
            double volumeFroude = velocity / Math.Sqrt(gravity * Math.Pow(volume, 0.33));

            string warnings = "";
            if (prismatic < 0.55 || prismatic > 0.85) warnings += "prismatic coefficient outside 0.55 to 0.85; ";
            if (length / beam < 3.9 || length / beam > 9.5) warnings += "L/B outside 3.9 to 9.5; ";

            resResult result = resResult.Failed(warnings);

            if (warnings == "")
            {
                double run = length * (1 - prismatic); // length of the run, lcb amidships
                double formFactor = 0.93 + 0.487118 * Math.Pow(beam / length, 1.06806) * Math.Pow(draft / length, 0.46106) * Math.Pow(length / run, 0.121563) * Math.Pow(Math.Pow(length, 3) / volume, 0.36486) * Math.Pow(1 - prismatic, -0.604247);
                double wettedArea = length * (2 * draft + beam) * Math.Sqrt(midship) * (0.453 + 0.4425 * block - 0.2862 * midship - 0.003467 * beam / draft + 0.3696 * waterplane);
                double dynamicPressure = 0.5 * waterDensity * Math.Pow(velocity, 2);
                double reynolds = velocity * length / kinematicViscosity;
                double friction = 0.075 / Math.Pow(Math.Log10(reynolds) - 2, 2) * dynamicPressure * wettedArea;

                double wave;
                if (lengthFroude <= 0.4) wave = WaveResistance(lengthFroude, false, run);
                else if (lengthFroude >= 0.55) wave = WaveResistance(lengthFroude, true, run);
                else
                {
                    double slow = WaveResistance(0.4, false, run);
                    wave = slow + (20 * lengthFroude - 8) / 3 * (WaveResistance(0.55, true, run) - slow);
                }

                double transomFroude = velocity / Math.Sqrt(2 * gravity * transomArea / (beam + beam * waterplane));
                double transom = transomFroude < 5 ? dynamicPressure * transomArea * 0.2 * (1 - 0.2 * transomFroude) : 0;
                double hullResistance = formFactor * friction + wave + transom + dynamicPressure * wettedArea * correlationAllowance;

                result = resResult.Hull(hullResistance, friction, windageArea, airDragCoefficient, resistanceMargin, velocity, propulsiveEfficiency, double.NaN, double.NaN, warnings);
            }

            return new ResultRow(result, boat.units, speed, lengthFroude, volumeFroude, double.NaN, boat.drive_loss);
        }

        // wave resistance in lbf: Holtrop's formula for low speeds, or (fast) for length Froude numbers from 0.55
        private double WaveResistance(double froude, bool fast, double run)
        {
            double slenderness = length / Math.Pow(volume, 1.0 / 3);
            double c15 = Math.Pow(slenderness, 3) < 512 ? -1.69385 : Math.Pow(slenderness, 3) > 1726.91 ? 0 : -1.69385 + (slenderness - 8) / 2.36;
            double m4 = c15 * 0.4 * Math.Exp(-0.034 * Math.Pow(froude, -3.29));
            double lambda = length / beam < 12 ? 1.446 * prismatic - 0.03 * length / beam : 1.446 * prismatic - 0.36;
            double c5 = 1 - 0.8 * transomArea / (beam * draft * midship);
            double c, m;

            if (fast)
            {
                c = 6919.3 * Math.Pow(midship, -1.3346) * Math.Pow(volume / Math.Pow(length, 3), 2.00977) * Math.Pow(length / beam - 2, 1.40692);
                m = -7.2035 * Math.Pow(beam / length, 0.326869) * Math.Pow(draft / beam, 0.605375);
            }
            else
            {
                double c7 = beam / length < 0.11 ? 0.229577 * Math.Pow(beam / length, 0.33333) : beam / length <= 0.25 ? beam / length : 0.5 - 0.0625 * length / beam;
                double entrance = 1 + 89 * Math.Exp(-Math.Pow(length / beam, 0.80856) * Math.Pow(1 - waterplane, 0.30484) * Math.Pow(1 - prismatic, 0.6367) * Math.Pow(run / beam, 0.34574) * Math.Pow(100 * volume / Math.Pow(length, 3), 0.16302)); // half angle of entrance, degrees
                double c16 = prismatic < 0.8 ? 8.07981 * prismatic - 13.8673 * Math.Pow(prismatic, 2) + 6.984388 * Math.Pow(prismatic, 3) : 1.73014 - 0.7067 * prismatic;
                c = 2223105 * Math.Pow(c7, 3.78613) * Math.Pow(draft / beam, 1.07961) * Math.Pow(90 - entrance, -1.37565);
                m = 0.0140407 * length / draft - 1.75254 * Math.Pow(volume, 1.0 / 3) / length - 4.79323 * beam / length - c16;
            }

            return c * c5 * volume * waterDensity * gravity * Math.Exp(m * Math.Pow(froude, -0.9) + m4 * Math.Cos(lambda * Math.Pow(froude, -2)));
        }
    }
}

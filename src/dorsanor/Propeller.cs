using IntelliLock.Bridges;
using dorsanor;
using System;

namespace dorsanor
{
    public class Propeller
    {
        private string units;
        private string name;
        private int blades;
        private double shaftDepth;
        private double density;
        private double[] ktCoefficients;
        private double[] ktAdvanceExponents;
        private double[] ktPitchExponents;
        private double[] ktAreaExponents;
        private double[] ktBladeExponents;
        private double[] kqCoefficients;
        private double[] kqAdvanceExponents;
        private double[] kqPitchExponents;
        private double[] kqAreaExponents;
        private double[] kqBladeExponents;

        public double kt(double j, double pd, double dar)
        {
            double areaRatio = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(148))
            {
                areaRatio = 0.34 * dar * (2.75 + dar / blades);
            }

            double sum = 0.0;

            for (int i = 0; i < 39; i++)
            {
                sum += ktCoefficients[i] * Math.Pow(j, ktAdvanceExponents[i]) * Math.Pow(pd, ktPitchExponents[i]) * Math.Pow(areaRatio, ktAreaExponents[i]) * Math.Pow(blades, ktBladeExponents[i]);
            }

            return sum;
        }

        public double kq(double j, double pd, double dar)
        {
            double areaRatio = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(152))
            {
                areaRatio = 0.34 * dar * (2.75 + dar / blades);
            }

            double sum = 0.0;

            for (int i = 0; i < 47; i++)
            {
                sum += kqCoefficients[i] * Math.Pow(j, kqAdvanceExponents[i]) * Math.Pow(pd, kqPitchExponents[i]) * Math.Pow(areaRatio, kqAreaExponents[i]) * Math.Pow(blades, kqBladeExponents[i]);
            }

            return sum;
        }

        public double j(Boat boat, double gear_ratio, double rpm, double speed, double diameter)
        {
            if (units == FieldWrapperBridge.CountWrapper(474))
                diameter *= 3.28; //converted to [ft]

            double velocity = speed * 1.689; // speed convertion from [knots]
            double revs = rpm / (gear_ratio * 60);
            double advanceSpeed = velocity * boat.wake_fraction;
            double advance = advanceSpeed / (revs * diameter);

            return advance;
        }

        public double thrust(Boat boat, double gear_ratio, double rpm, double speed, double diameter, double pitch, double dar)
        {
            double thrustForce = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(156))
            {
                double pitchRatio = pitch / diameter;
                double advance = j(boat, gear_ratio, rpm, speed, diameter);
                double ktValue = kt(advance, pitchRatio, dar);
                double revs = rpm / (gear_ratio * 60);

                // returns thrust in English units -> lb force
                thrustForce = ktValue * density * Math.Pow(revs, 2) * Math.Pow(diameter, 4) * boat.thrust_deduction;
            }

            if (units == FieldWrapperBridge.CountWrapper(11556)) // U.S. Customary units
                return thrustForce;
            else // Assuming SI units
                return thrustForce * 0.004448; // kilonewtons
        }

        public double torque(Boat boat, double gear_ratio, double rpm, double speed, double diameter, double pitch, double dar)
        {
            double torqueValue = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(160))
            {
                double pitchRatio = pitch / diameter;
                double advance = j(boat, gear_ratio, rpm, speed, diameter);
                double kqValue = kq(advance, pitchRatio, dar);
                double revs = rpm / (gear_ratio * 60);

                // returns torque in ft lb force
                torqueValue = kqValue * density * Math.Pow(diameter, 5) * Math.Pow(revs, 2) / boat.relative_rotative;
            }

            if (units == FieldWrapperBridge.CountWrapper(11556)) // U.S. Customary units
                return torqueValue;
            else // Assuming SI units
                return torqueValue * 0.00135582; // kilonewton meters
        }

        public double shp_req(Boat boat, double gear_ratio, double rpm, double speed, double diameter, double pitch, double dar)
        {
            double torqueValue = torque(boat, gear_ratio, rpm, speed, diameter, pitch, dar);
            double revs = rpm / (gear_ratio * 60);
            double power = 2 * Math.PI * torqueValue * revs / 550 / boat.drive_loss; // in horsepower;
                                                                                   // 1 horsepower = 550 ft lb / s

            if (units == FieldWrapperBridge.CountWrapper(11556)) // U.S. Customary units
                return power;
            else // Assuming SI units
                return power * 0.7457; // kw
        }

        public double prop_advance(double rpm, double gear_ratio, double pitch)
        {
            // returns propeller advance speed in [ft/min]

            double propRpm = rpm / gear_ratio; //rpm at propeller

            double advance = propRpm * pitch / 60;

            return advance;
        }

        public double slip(double gear_ratio, double rpm, double speed, double pitch)
        {
            double advance = prop_advance(rpm, gear_ratio, pitch);
            double slipRatio = advance / (speed * 1.689) - 1;
            return slipRatio;
        }

        public double cavitation_check(double speed, Boat boat, double diameter, double pitch, double dar, double rpm, double gear_ratio)
        {
            double thrustForce = 0.0;
            double bladeArea = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(164))
            {
                thrustForce = thrust(boat, gear_ratio, rpm, speed, diameter, pitch, dar);

                if (units == FieldWrapperBridge.CountWrapper(474))
                {
                    diameter *= 3.28; //converted to [ft]
                    thrustForce *= 224.81; //converted to [lbf]
                }

                double pitchRatio = pitch / diameter;
                double areaRatio = 0.34 * dar * (2.75 + dar / blades);
                bladeArea = 0.25 * Math.PI * Math.Pow(diameter, 2) * areaRatio * (1.067 - 0.229 * pitchRatio);
            }

            double staticPressure = density * 32.2 * shaftDepth; // lb per square ft
            double atmospheric = 2117;
            double vapour = 36;
            double netPressure = staticPressure + atmospheric - vapour;

            double thrustLoading = thrustForce / (0.5 * density * vapour * bladeArea);
            double cavitationNumber = netPressure / (0.5 * density * vapour);
            double loadingRatio = thrustLoading / (0.494 * Math.Pow(cavitationNumber, 0.88));

            return loadingRatio;
        }
    }
}

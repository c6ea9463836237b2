using IntelliLock.Bridges;
using System;
using System.Diagnostics;

namespace dorsanor
{
    // Planing hull, short form of D. Savitsky, "Hydrodynamic design of planing hulls", Marine Technology 1(1), 1964: all forces
    // through the centre of gravity, so the centre of pressure lies at lcg; trim and mean wetted length from the lift and the
    // centre-of-pressure equations, resistance = displacement x tan(trim) + friction / cos(trim). A hull that is not prismatic has
    // no one beam for these equations; the estimates take the two in use: the maximum chine beam bc (D.L. Blount and D.L. Fox,
    // "Small-craft power prediction", Marine Technology 13(1), 1976) and the mean chine beam ap / chine_length (E.P. Clement and
    // D.L. Blount, "Resistance tests of a systematic series of planing hull forms", SNAME Transactions 71, 1963). The upper estimate
    // is the larger resistance of the two, the lower one the smaller. Savitsky's ranges: 0.6 <= Cv <= 13, lambda < 4, trim 2 to 15
    // degrees, planing (Froude number on volume from 1), and the wetted length within the chine length.
    internal class SavitskyShortMethod
    {
        private double gravity;
        private Boat boat;
        private double waterDensity;
        private double kinematicViscosity;
        private double correlationAllowance;
        private double airDragCoefficient;
        private double resistanceMargin;
        private double propulsiveEfficiency;
        private bool lower;
        private double length;
        private double displacement;
        private double volume;
        private double lcg;
        private double chineLength;
        private double chineBeam;
        private double meanBeam;
        private double deadrise;
        private double windageArea;

        public SavitskyShortMethod(Boat boat, double waterDensity, double kinematicViscosity, double correlationAllowance, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency, bool lower)
        {
            UsCustomary us = new UsCustomary(boat.units);

            this.boat = boat;
            this.waterDensity = waterDensity * us.density;
            this.kinematicViscosity = kinematicViscosity * us.area;
            this.correlationAllowance = correlationAllowance;
            this.airDragCoefficient = airDragCoefficient;
            this.resistanceMargin = resistanceMargin;
            this.propulsiveEfficiency = propulsiveEfficiency;
            this.lower = lower;
            gravity = 32.174;
            length = boat.lwl * us.length;
            displacement = boat.disp * us.force;
            volume = displacement / (this.waterDensity * gravity);
            lcg = boat.lcg * us.length;
            chineLength = boat.chine_length * us.length;
            chineBeam = boat.bc * us.length;
            meanBeam = boat.ap * us.area / chineLength;
            deadrise = boat.beta;
            windageArea = boat.cross_area * us.area;
        }

        // upper or lower estimate of the planing hull's resistance and power
        public ResultRow Calculate(double speed)
        {
            double velocity = 1.68781 * speed; // speed in ft/s
            double lengthFroude = velocity / Math.Sqrt(gravity * length);
            double volumeFroude = velocity / Math.Sqrt(gravity * Math.Pow(volume, 0.33));

            resResult widest = Planing(velocity, volumeFroude, chineBeam);
            resResult mean = Planing(velocity, volumeFroude, meanBeam);
            bool widestRow = (widest.total_res > mean.total_res) != lower;
            resResult result = widestRow ? widest : mean;

            if (double.IsNaN(widest.total_res) || double.IsNaN(mean.total_res))
            {
                result = resResult.Failed(widest.comments + mean.comments);
            }

            return new ResultRow(result, boat.units, speed, lengthFroude, volumeFroude, velocity / Math.Sqrt(gravity * (widestRow ? chineBeam : meanBeam)), boat.drive_loss);
        }

        // Savitsky's equations with the beam given; a row of NaN with the comments out of range
        private resResult Planing(double velocity, double volumeFroude, double beam)
        {
            double radian = Math.PI / 180;
            double speedCoefficient = velocity / Math.Sqrt(gravity * beam);
            double liftCoefficient = displacement / (0.5 * waterDensity * Math.Pow(velocity, 2) * Math.Pow(beam, 2));
            double zeroDeadriseLift = double.NaN;
            double lambda = double.NaN; // mean wetted length in beams, the centre of pressure at lcg
            try
            {
                zeroDeadriseLift = MathNet.Numerics.RootFinding.Brent.FindRoot(c => c - 0.0065 * deadrise * Math.Pow(c, 0.6) - liftCoefficient, liftCoefficient, liftCoefficient + 1, 1E-8, 1000);
                lambda = MathNet.Numerics.RootFinding.Brent.FindRoot(l => l * beam * (0.75 - 1 / (5.21 * Math.Pow(speedCoefficient / l, 2) + 2.39)) - lcg, 0.01, 4, 1E-8, 1000);
            }
            catch (Exception ex) { Debug.WriteLine(ex); }

            double trim = Math.Pow(zeroDeadriseLift / (0.012 * Math.Sqrt(lambda) + 0.0055 * Math.Pow(lambda, 2.5) / Math.Pow(speedCoefficient, 2)), 1 / 1.1); // degrees

            string warnings = "";
            if (volumeFroude < 1.0) warnings += FieldWrapperBridge.CountWrapper(14676);
            if (speedCoefficient < 0.6 || speedCoefficient > 13.0) warnings += FieldWrapperBridge.CountWrapper(14716);
            if (!(lambda < 4)) warnings += FieldWrapperBridge.CountWrapper(14804);
            if (!(trim >= 2 && trim <= 15)) warnings += FieldWrapperBridge.CountWrapper(14914);
            if (lambda * beam > chineLength) warnings += "wetted length beyond the chine length; ";

            if (warnings != "")
            {
                return resResult.Failed(warnings);
            }

            double dynamicLift = 0.012 * Math.Sqrt(lambda) * Math.Pow(trim, 1.1);
            double meanVelocity = velocity * Math.Sqrt(1 - (dynamicLift - 0.0065 * deadrise * Math.Pow(dynamicLift, 0.6)) / (lambda * Math.Cos(radian * trim)));
            double reynolds = meanVelocity * lambda * beam / kinematicViscosity;
            double friction = (0.075 / Math.Pow(Math.Log10(reynolds) - 2, 2) + correlationAllowance) * 0.5 * waterDensity * Math.Pow(meanVelocity, 2) * lambda * Math.Pow(beam, 2) / Math.Cos(radian * deadrise);
            double hullResistance = displacement * Math.Tan(radian * trim) + friction / Math.Cos(radian * trim);

            return resResult.Hull(hullResistance, friction, windageArea, airDragCoefficient, resistanceMargin, velocity, propulsiveEfficiency, trim, lambda, warnings);
        }
    }
}

using IntelliLock.Bridges;
using System;

namespace dorsanor
{
    // Displacement or semi-displacement boat, Gerr's speed formula (D. Gerr, "The Propeller Handbook", 1989): speed/length ratio
    // = 10.665 / (lb / shp)^(1/3), so shp = lb x (SL / 10.665)^3, SL = knots / sqrt(lwl in ft). The hull resistance is the effective
    // part of that power (shp x propulsive efficiency / speed). Valid up to the highest speed/length ratio of such a hull that Gerr
    // gives, 8.26 / DL^0.311, DL being the displacement/length ratio, long tons / (0.01 lwl)^3.
    internal class GerrMethod
    {
        private double gravity;
        private Boat boat;
        private double airDragCoefficient;
        private double resistanceMargin;
        private double propulsiveEfficiency;
        private double length;
        private double displacement;
        private double volume;
        private double windageArea;

        public GerrMethod(Boat boat, double waterDensity, double kinematicViscosity, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency)
        {
            UsCustomary us = new UsCustomary(boat.units);

            this.boat = boat;
            this.airDragCoefficient = airDragCoefficient;
            this.resistanceMargin = resistanceMargin;
            this.propulsiveEfficiency = propulsiveEfficiency;
            gravity = 32.174;
            length = boat.lwl * us.length;
            displacement = boat.disp * us.force;
            volume = displacement / (waterDensity * us.density * gravity);
            windageArea = boat.cross_area * us.area;
        }

        // hull resistance and power estimate
        public ResultRow Calculate(double speed)
        {
            double velocity = 1.68781 * speed; // speed in ft/s
            double lengthFroude = velocity / Math.Sqrt(gravity * length);
            double volumeFroude = velocity / Math.Sqrt(gravity * Math.Pow(volume, 0.33));
            double speedLength = speed / Math.Sqrt(length);
            double displacementLength = displacement / 2240 / Math.Pow(0.01 * length, 3);

            resResult result = resResult.Failed("speed/length ratio above 8.26 / DL^0.311; ");

            if (speedLength <= 8.26 / Math.Pow(displacementLength, 0.311))
            {
                double shaftHp = displacement * Math.Pow(speedLength / 10.665, 3);
                double hullResistance = shaftHp * propulsiveEfficiency / 100 * 550 / velocity;
                result = resResult.Hull(hullResistance, double.NaN, windageArea, airDragCoefficient, resistanceMargin, velocity, propulsiveEfficiency, double.NaN, double.NaN, "");
            }

            return new ResultRow(result, boat.units, speed, lengthFroude, volumeFroude, double.NaN, boat.drive_loss);
        }
    }
}

using IntelliLock.Bridges;
using System;

namespace dorsanor
{
    // Planing boat, Crouch's planing speed formula as D. Gerr gives it in "The Propeller Handbook" (1989): knots = C / sqrt(lb / shp),
    // so shp = lb x (knots / C)^2, C being the method's own constant from Crouch's table: 150 average runabouts, cruisers and
    // passenger vessels, 190 high-speed runabouts and very light high-speed cruisers, 210 race boats, 220 three-point hydroplanes,
    // 230 stepped hydroplanes. The hull resistance is the effective part of that power (shp x propulsive efficiency / speed).
    // Planing speeds only (Froude number on volume from 1), and a constant inside the table.
    internal class CrouchMethod
    {
        private double gravity;
        private Boat boat;
        private double airDragCoefficient;
        private double resistanceMargin;
        private double propulsiveEfficiency;
        private double crouchConstant;
        private double length;
        private double displacement;
        private double volume;
        private double windageArea;

        public CrouchMethod(Boat boat, double waterDensity, double kinematicViscosity, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency, double crouchConstant)
        {
            UsCustomary us = new UsCustomary(boat.units);

            this.boat = boat;
            this.airDragCoefficient = airDragCoefficient;
            this.resistanceMargin = resistanceMargin;
            this.propulsiveEfficiency = propulsiveEfficiency;
            this.crouchConstant = crouchConstant;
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

            string warnings = "";
            if (volumeFroude < 1.0) warnings += FieldWrapperBridge.CountWrapper(14676);
            if (crouchConstant < 150 || crouchConstant > 230) warnings += "Crouch constant outside 150 to 230; ";

            double shaftHp = displacement * Math.Pow(speed / crouchConstant, 2);
            double hullResistance = shaftHp * propulsiveEfficiency / 100 * 550 / velocity;
            resResult result = warnings == "" ? resResult.Hull(hullResistance, double.NaN, windageArea, airDragCoefficient, resistanceMargin, velocity, propulsiveEfficiency, double.NaN, double.NaN, warnings) : resResult.Failed(warnings);

            return new ResultRow(result, boat.units, speed, lengthFroude, volumeFroude, double.NaN, boat.drive_loss);
        }
    }
}

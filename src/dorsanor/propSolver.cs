/*
 * Finds the boat speed at which one propeller's thrust equals its engine's share of hull
 * resistance. The four-argument solve stores the geometry and runs Brent's method on SpeedResidual
 * between 10 and 100. It keeps the root in speed or, on failure, the exception text in error. The
 * shorter solve overloads only store their arguments and search nothing.
 */
using IntelliLock.Bridges;
using IntelliLock.Serialization;
using dorsanor;
using System;
using System.Diagnostics;

namespace dorsanor
{
    public class propSolver
    {
        private Boat boat;
        private double density;
        private double kinViscosity;
        public double diameter;
        public double pitch;
        public double dar;
        public double gratio;
        public double speed;
        public double rpm;
        public string error;

        public propSolver(Boat boat, double density, double kin_viscosity)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.boat = boat;
            this.density = density;
            kinViscosity = kin_viscosity;
            diameter = 0d;
            pitch = 0d;
            dar = 0d;
            gratio = 0d;
            speed = 1d;
            rpm = 0d;
        }
        public void solve(double diameter, double pitch, double dar, double gratio)
        {
            this.diameter = diameter;
            this.pitch = pitch;
            this.dar = dar;
            this.gratio = gratio;

            try
            {
                // The residual must change sign between 10 and 100 (accuracy 1E-3, up to 1000000
                // iterations). Otherwise FindRoot throws and speed keeps its previous value.
                speed = MathNet.Numerics.RootFinding.Brent.FindRoot(SpeedResidual, 10.0, 100.0, 1E-3, 1000000);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                error = ex.ToString();
            }
        }
        /// <summary>
        /// Thrust is taken at boat.engine.maxRpm, not the rpm field. CrouchMethod resistance is
        /// divided by num_of_engines, so the root is where each propeller carries its share. When
        /// QueryWrapper(136) is true, the residual is 0 at every speed.
        /// </summary>
        private double SpeedResidual(double speed)
        {

            CrouchMethod estimate;
            double thrust = 0.0;
            double resistance = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(136))
            {
                estimate = new CrouchMethod(boat, density, kinViscosity, 0.8, 0d, 55d, 170d);
                thrust = boat.propeller.thrust(boat, gratio, boat.engine.maxRpm, speed, diameter, pitch, dar);
                resistance = estimate.Calculate(speed).total_res / boat.engine.num_of_engines;
            }

            return thrust - resistance;
        }

        public void solve(double diameter, double pitch, double gratio)
        {
            this.diameter = diameter;
            this.pitch = pitch;
            this.gratio = gratio;
        }

        public void solve(double diameter, double pitch)
        {
            this.diameter = diameter;
            this.pitch = pitch;
        }
        public void solve(double diameter)
        {
            this.diameter = diameter;
        }
        public void solve()
        {
        }
    }

}

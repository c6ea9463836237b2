using IntelliLock.Bridges;
using Xunit;

namespace dorsanor.Tests
{
    public class ModelTests
    {
        private static readonly string Us = FieldWrapperBridge.CountWrapper(11556);
        private static readonly string Si = FieldWrapperBridge.CountWrapper(474);

        [Fact]
        public void PropellerThrustTorqueAndSlipFollowTheBSeriesPolynomials()
        {
            // 3 blades, D = P = 2 ft, 1200 rpm direct (n = 20 1/s), 20 kn: J = 20 * 1.689 / (20 * 2) = 0.8445;
            // dar 0.5 gives Ae/A0 = 0.34 * 0.5 * (2.75 + 0.5 / 3) = 0.49583; summing the table's 39 and 47 terms
            // at these values gives KT = 0.104278, KQ = 0.0194179, so T = KT rho n^2 D^4 = 1328.42 lbf, Q = KQ rho n^2 D^5 = 494.74 ft lbf.
            var boat = new Boat { units = Us, propeller = new Propeller(Us, 1.9905, "", 3, 2.0) };
            Assert.Equal(1328.42, boat.propeller.thrust(boat, 1.0, 1200, 20, 2.0, 2.0, 0.5), 1);
            Assert.Equal(494.74, boat.propeller.torque(boat, 1.0, 1200, 20, 2.0, 2.0, 0.5), 1);
            // at rest with no blade area only the J^0 (Ae/A0)^0 terms are left: KT = 0.2614998, KQ = 0.0217106
            Assert.Equal(0.2614998, boat.propeller.kt(0, 1, 0), 6);
            Assert.Equal(0.0217106, boat.propeller.kq(0, 1, 0), 6);
            // pitch advance 1200 * 2 / 60 = 40 ft/s against 20 kn = 33.78 ft/s
            Assert.Equal(1 - 33.78 / 40, boat.propeller.slip(1.0, 1200, 20, 2.0), 6);
            // P = 2 pi Q n / 550 = 113.038 hp
            Assert.Equal(113.038, boat.propeller.shp_req(boat, 1.0, 1200, 20, 2.0, 2.0, 0.5), 1);
            // blade area 0.25 pi D^2 (Ae/A0) (1.067 - 0.229 P/D) = 1.30530 ft^2, q = 0.5 rho Va^2 = 1135.683 lb/ft^2,
            // sigma = (rho g h + 2117 - 36) / q = 1.94525, so T / (q A) / (0.494 sigma^0.88) = 1.01001
            Assert.Equal(1.01001, boat.propeller.cavitation_check(20, boat, 2.0, 2.0, 0.5, 1200, 1.0), 4);

            // the same propeller in SI (1025.9 kg/m^3, D = P = 0.6098 m) gives the same thrust in kN, power in kW, slip and loading
            var si = new Boat { units = Si, propeller = new Propeller(Si, 1025.9, "", 3, 0.6096) };
            Assert.Equal(1328.42 * 0.004448, si.propeller.thrust(si, 1.0, 1200, 20, 0.6098, 0.6098, 0.5), 2);
            Assert.Equal(113.038 * 0.7457, si.propeller.shp_req(si, 1.0, 1200, 20, 0.6098, 0.6098, 0.5), 1);
            Assert.Equal(1 - 33.78 / 40, si.propeller.slip(1.0, 1200, 20, 0.6098), 2);
            Assert.Equal(1.01001, si.propeller.cavitation_check(20, si, 0.6098, 0.6098, 0.5, 1200, 1.0), 2);
        }
    
        [Fact]
        public void PropSolverFindsTheSpeedWhereThrustMeetsResistance()
        {
            var boat = new Boat { units = Us, lwl = 18, disp = 3000, propeller = new Propeller(Us, 1.9905, "", 3, 1.0),
                engine = new Engine(Us, 1, "", 5000, 700, 200, 0) };
            var solver = new propSolver(boat, 1.9905, 1.2791E-05);
            solver.solve(1.0, 1.2, 0.5, 2.0);
            Assert.Null(solver.error);
            double thrust = boat.propeller.thrust(boat, 2.0, 5000, solver.speed, 1.0, 1.2, 0.5);
            double resistance = new CrouchMethod(boat, 1.9905, 1.2791E-05, 0.8, 0, 55, 170).Calculate(solver.speed).total_res;
            Assert.Equal(resistance, thrust, 0);

            // a propeller too small to push the boat at any speed of the range: no root, the error is kept
            solver.solve(0.1, 0.12, 0.5, 2.0);
            Assert.NotNull(solver.error);
        }
    }
}

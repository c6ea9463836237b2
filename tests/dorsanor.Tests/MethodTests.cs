using IntelliLock.Bridges;
using Xunit;

namespace dorsanor.Tests
{
    public class MethodTests
    {
        // U.S. customary units: sea water in slug/ft^3 and ft^2/s; correlation allowance 0.0004, correction factor 1,
        // no air drag, no margin, propulsive efficiency 55 %
        private const double Density = 1.9905, Viscosity = 1.2817E-5, Allowance = 0.0004;

        // planing boat, 15000 lbf; thrust line and friction through the centre of gravity (vce = vcg = bc / 4 tan 15 deg),
        // so that Savitsky's moment balance comes down to lcp = lcg
        private static Boat Planing() => new Boat { units = FieldWrapperBridge.CountWrapper(11556), lwl = 30, bwl = 9, draught = 1.5, bc = 9, beta = 15, chine_length = 28, ap = 220, disp = 15000, lcg = 11, vcg = 0.60289, vce = 0.60289 };

        // round-bilge boat inside TransomSternMethod's ranges: L / V^0.33 = 5.45, L / B = 4, At / Ax = 0.5, ie = 15 deg
        private static Boat RoundBilge() => new Boat { units = FieldWrapperBridge.CountWrapper(11556), lwl = 40, bwl = 10, draught = 2.5, at = 8.1, ax = 16.25, ie = 15, disp = 26900 };

        // the row of a method, constructed and called as Calculate does
        private static ResultRow Row(int method, double speed)
        {
            switch (method)
            {
                case 1: return new SavitskyMethod(Planing(), Density, Viscosity, Allowance, 1, 0, 0, 55, false).Calculate(speed);
                case 2: return new SavitskyMethod(Planing(), Density, Viscosity, Allowance, 1, 0, 0, 55, true).Calculate(speed);
                case 3: return new TransomSternMethod(RoundBilge(), Density, Viscosity, Allowance, 0, 0, 55).Calculate(speed);
                case 4: return new SavitskyShortMethod(Planing(), Density, Viscosity, Allowance, 0, 0, 55, false).Calculate(speed);
                case 5: return new SavitskyShortMethod(Planing(), Density, Viscosity, Allowance, 0, 0, 55, true).Calculate(speed);
                case 6: return new HoltropMennenMethod(RoundBilge(), Density, Viscosity, Allowance, 0, 0, 55).Calculate(speed);
                case 7: return new CrouchMethod(Planing(), Density, Viscosity, 0, 0, 55, 170).Calculate(speed);
                default: return new GerrMethod(Planing(), Density, Viscosity, 0, 0, 55).Calculate(speed);
            }
        }

        // Hand values at the lower speed, total resistance in lbf (no appendages, air drag or margin):
        // 1: trim 4.859 deg, lambda 1.767 with the whisker spray: 15000 tan(trim) + Df / cos(trim) = 1275.0 + 962.3 = 2237.3
        // 2: the same times Blount and Fox's Mp = 0.98 + 2 (11/9)^1.45 e^(-2 (3.628 - 0.85)) - 3 (11/9) e^(-3 (3.628 - 0.85)) = 0.98945: 2213.7
        // 3: at Fn on volume 1.5 (13.657 kn) the regression's own column: R/D = 0.083635 + (Cf 0.002186 + 0.0004 - Cf at the standard
        //    Reynolds number 0.001979) x 0.5 x S/V^(2/3) 5.856 x 1.5^2 = 0.087633, x 26900 = 2357.3
        // 4, 5: Cv 2.976 with bc = 9 ft: lambda 1.767, trim 4.485 deg, 1176.6 + 965.2 = 2141.8 (lower);
        //    Cv 3.185 with ap / chine_length = 7.857 ft: lambda 2.049, trim 5.110 deg, 1341.4 + 849.6 = 2191.0 (upper)
        // 6: Fn 0.5646, Cb 0.420, Cm 0.65, Cp 0.646, S 322.0 ft^2, 1 + k1 1.3406: 1.3406 x 293.0 + RW 1241.2 (interpolated) + RTR 190.0 + RA 52.6 = 1876.7
        // 7: shp = 15000 (30 / 170)^2 = 467.13 hp, x 0.55 x 550 / 50.634 ft/s = 2790.7
        // 8: SL 5 / sqrt(30) = 0.9129, shp = 15000 (0.9129 / 10.665)^3 = 9.4067 hp, x 0.55 x 550 / 8.439 ft/s = 337.2
        [Theory]
        [InlineData(1, 30, 40, 2237.3)]
        [InlineData(2, 30, 40, 2213.7)]
        [InlineData(3, 13.6572, 16, 2357.3)]
        [InlineData(4, 30, 40, 2191.0)]
        [InlineData(5, 30, 40, 2141.8)]
        [InlineData(6, 12, 16, 1876.7)]
        [InlineData(7, 30, 40, 2790.7)]
        [InlineData(8, 5, 7, 337.2)]
        public void ResistanceRisesWithSpeedAndMatchesTheHandValue(int method, double low, double high, double expected)
        {
            ResultRow slow = Row(method, low);

            Assert.Equal(expected, slow.total_res, expected * 0.002);
            Assert.True(Row(method, high).total_res > slow.total_res);
        }

        // the upper estimate (4) at 30 kn of the planing boat in SI (m, m^2, kN, kg/m^3, m^2/s): the U.S. row's 2191.0 lbf in kN, its
        // effective power 2191.0 x 50.634 ft/s / 550 = 201.71 hp in kW, and Cv 3.185 on the mean chine beam, the beam of that row
        [Fact]
        public void SiBoatGivesTheRowInKilonewtonsAndKilowatts()
        {
            Boat si = new Boat { units = FieldWrapperBridge.CountWrapper(474), lwl = 9.144, bc = 2.7432, beta = 15, chine_length = 8.5344, ap = 20.439, disp = 66.723, lcg = 3.3528 };
            ResultRow row = new SavitskyShortMethod(si, 1025.9, 1.1907E-6, Allowance, 0, 0, 55, false).Calculate(30);

            Assert.Equal(2191.0 * 0.004448, row.total_res, 2191.0 * 0.004448 * 0.002);
            Assert.Equal(201.71 * 0.7457, row.effective_power, 201.71 * 0.7457 * 0.002);
            Assert.Equal(3.185, row.beam_froude, 0.001);
        }

        [Fact]
        public void BelowPlaningSpeedGivesNaNRowWithComments()
        {
            ResultRow row = Row(4, 8); // Fn on volume 0.97

            Assert.True(double.IsNaN(row.total_res) && double.IsNaN(row.shaft_power) && double.IsNaN(row.trim));
            Assert.Contains(FieldWrapperBridge.CountWrapper(14676), row.comments);
        }
    }
}

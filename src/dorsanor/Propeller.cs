/*
 * Estimates one propeller's thrust, torque, shaft power, slip and a cavitation ratio from the
 * B-series open-water polynomials. SetTerms, run by both constructors, splits each coefficient
 * table into row-aligned arrays, and kt and kq sum those arrays. thrust and torque combine those
 * sums with j, density and revolutions. shp_req builds on torque, slip on prop_advance and
 * cavitation_check on thrust, and all of them read the units string, density and shaftDepth stored
 * at construction.
 */
using IntelliLock.Bridges;
using IntelliLock.Serialization;
using dorsanor;
using System;

namespace dorsanor
{
    /// <summary>
    /// Density and shaftDepth are converted only in the five-argument constructor, so values
    /// written to these public fields later must already be in slug/ft^3 and ft.
    /// </summary>
    public class Propeller
    {
        /// <summary>
        /// When equal to CountWrapper(474), this makes the methods multiply lengths by about 3.28
        /// into feet. Outputs stay unscaled only when it equals CountWrapper(11556), and any other
        /// value gets the scaled results.
        /// </summary>
        public string units;
        public string name;
        /// <summary>
        /// Blade count Z: it divides dar in the area-ratio formula and is raised to each Z
        /// exponent.
        /// </summary>
        public int blades;
        public double shaftDepth;
        public double density;
        /// <summary>
        /// Column 0 of KtTerms; the four arrays below hold columns 1 to 4, so index i across all
        /// five arrays is one polynomial term.
        /// </summary>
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

        // B-series open-water polynomial (Oosterveld & van Oossanen, 1975): C, J, P/D, Ae/A0 and Z exponents
        private static readonly double[,] KtTerms =
        {
            { 0.00880496, 0, 0, 0, 0 },
            { -0.204554, 1, 0, 0, 0 },
            { 0.166351, 0, 1, 0, 0 },
            { 0.158114, 0, 2, 0, 0 },
            { -0.147581, 2, 0, 1, 0 },
            { -0.481497, 1, 1, 1, 0 },
            { 0.415437, 0, 2, 1, 0 },
            { 0.0144043, 0, 0, 0, 1 },
            { -0.0530054, 2, 0, 0, 1 },
            { 0.0143481, 0, 1, 0, 1 },
            { 0.0606826, 1, 1, 0, 1 },
            { -0.0125894, 0, 0, 1, 1 },
            { 0.0109689, 1, 0, 1, 1 },
            { -0.133698, 0, 3, 0, 0 },
            { 0.00638407, 0, 6, 0, 0 },
            { -0.00132718, 2, 6, 0, 0 },
            { 0.168496, 3, 0, 1, 0 },
            { -0.0507214, 0, 0, 2, 0 },
            { 0.0854559, 2, 0, 2, 0 },
            { -0.0504475, 3, 0, 2, 0 },
            { 0.010465, 1, 6, 2, 0 },
            { -0.00648272, 2, 6, 2, 0 },
            { -0.00841728, 0, 3, 0, 1 },
            { 0.0168424, 1, 3, 0, 1 },
            { -0.00102296, 3, 3, 0, 1 },
            { -0.0317791, 0, 3, 1, 1 },
            { 0.018604, 1, 0, 2, 1 },
            { -0.00410798, 0, 2, 2, 1 },
            { -0.000606848, 0, 0, 0, 2 },
            { -0.0049819, 1, 0, 0, 2 },
            { 0.0025983, 2, 0, 0, 2 },
            { -0.000560528, 3, 0, 0, 2 },
            { -0.00163652, 1, 2, 0, 2 },
            { -0.000328787, 1, 6, 0, 2 },
            { 0.000116502, 2, 6, 0, 2 },
            { 0.000690904, 0, 0, 1, 2 },
            { 0.00421749, 0, 3, 1, 2 },
            { 0.0000565229, 3, 6, 1, 2 },
            { -0.00146564, 0, 3, 2, 2 }
        };

        // B-series open-water polynomial (Oosterveld & van Oossanen, 1975): C, J, P/D, Ae/A0 and Z exponents
        private static readonly double[,] KqTerms =
        {
            { 0.00379368, 0, 0, 0, 0 },
            { 0.00886523, 2, 0, 0, 0 },
            { -0.032241, 1, 1, 0, 0 },
            { 0.00344778, 0, 2, 0, 0 },
            { -0.0408811, 0, 1, 1, 0 },
            { -0.108009, 1, 1, 1, 0 },
            { -0.0885381, 2, 1, 1, 0 },
            { 0.188561, 0, 2, 1, 0 },
            { -0.00370871, 1, 0, 0, 1 },
            { 0.00513696, 0, 1, 0, 1 },
            { 0.0209449, 1, 1, 0, 1 },
            { 0.00474319, 2, 1, 0, 1 },
            { -0.00723408, 2, 0, 1, 1 },
            { 0.00438388, 1, 1, 1, 1 },
            { -0.0269403, 0, 2, 1, 1 },
            { 0.0558082, 3, 0, 1, 0 },
            { 0.0161886, 0, 3, 1, 0 },
            { 0.00318086, 1, 3, 1, 0 },
            { 0.015896, 0, 0, 2, 0 },
            { 0.0471729, 1, 0, 2, 0 },
            { 0.0196283, 3, 0, 2, 0 },
            { -0.0502782, 0, 1, 2, 0 },
            { -0.030055, 3, 1, 2, 0 },
            { 0.0417122, 2, 2, 2, 0 },
            { -0.0397722, 0, 3, 2, 0 },
            { -0.00350024, 0, 6, 2, 0 },
            { -0.0106854, 3, 0, 0, 1 },
            { 0.00110903, 3, 3, 0, 1 },
            { -0.000313912, 0, 6, 0, 1 },
            { 0.0035985, 3, 0, 1, 1 },
            { -0.00142121, 0, 6, 1, 1 },
            { -0.00383637, 1, 0, 2, 1 },
            { 0.0126803, 0, 2, 2, 1 },
            { -0.00318278, 2, 3, 2, 1 },
            { 0.00334268, 0, 6, 2, 1 },
            { -0.00183491, 1, 1, 0, 2 },
            { 0.000112451, 3, 2, 0, 2 },
            { -0.0000297228, 3, 6, 0, 2 },
            { 0.000269551, 1, 0, 1, 2 },
            { 0.00083265, 2, 0, 1, 2 },
            { 0.00155334, 0, 2, 1, 2 },
            { 0.000302683, 0, 6, 1, 2 },
            { -0.0001843, 0, 0, 2, 2 },
            { -0.000425399, 0, 3, 2, 2 },
            { 0.0000869243, 3, 3, 2, 2 },
            { -0.0004659, 0, 6, 2, 2 },
            { 0.0000554194, 1, 6, 2, 2 }
        };

        public Propeller()
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            units = FieldWrapperBridge.CountWrapper(474);
            name = "";
            blades = 3;
            shaftDepth = 0.0;
            density = 0.0;
            SetTerms();
        }

        /// <summary> density and shaft depth are kept in slug/ft^3 and ft, the units the methods work in </summary>
        public Propeller(string units, double density, string name, int blades, double shaftDepth)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.units = units;
            this.name = name;
            this.blades = blades;
            this.density = density;
            this.shaftDepth = shaftDepth;

            // E.g. 1025 kg/m^3 becomes 1025 × 0.00194032 ≈ 1.989 slug/ft^3, and a 2 m depth
            // becomes 6.56 ft.
            if (units == FieldWrapperBridge.CountWrapper(474))
            {
                this.density = density * 0.00194032; // kg/m^3 to slug/ft^3
                this.shaftDepth = shaftDepth * 3.28084; // m to ft
            }

            // kt and kq read the arrays this fills, so every constructor must call it.
            SetTerms();
        }

        private void SetTerms()
        {
            ktCoefficients = Column(KtTerms, 0);
            ktAdvanceExponents = Column(KtTerms, 1);
            ktPitchExponents = Column(KtTerms, 2);
            ktAreaExponents = Column(KtTerms, 3);
            ktBladeExponents = Column(KtTerms, 4);
            kqCoefficients = Column(KqTerms, 0);
            kqAdvanceExponents = Column(KqTerms, 1);
            kqPitchExponents = Column(KqTerms, 2);
            kqAreaExponents = Column(KqTerms, 3);
            kqBladeExponents = Column(KqTerms, 4);
        }

        /// <summary>
        /// Copies one column into a new array, one entry per table row.
        /// </summary>
        private static double[] Column(double[,] terms, int column)
        {
            double[] values = new double[terms.GetLength(0)];
            for (int i = 0; i < values.Length; i++)
                values[i] = terms[i, column];
            return values;
        }

        /// <summary>
        /// Sums coefficient × J^a × (P/D)^b × (Ae/A0)^c × Z^d over every KtTerms row, with Ae/A0
        /// rebuilt as 0.34·dar·(2.75 + dar/Z). For dar 0.5 and 3 blades that is 0.34·0.5·2.917 ≈
        /// 0.496.
        /// </summary>
        public double kt(double j, double pd, double dar)
        {
            double areaRatio = 0.0;

            // When QueryWrapper(148) is true the area ratio stays 0. Math.Pow(0, 0) is 1, so rows
            // with area exponent 0 still count and the others add nothing.
            if (!FieldWrapperBridge.QueryWrapper(148))
            {
                areaRatio = 0.34 * dar * (2.75 + dar / blades);
            }

            double sum = 0.0;

            for (int i = 0; i < ktCoefficients.Length; i++)
            {
                sum += ktCoefficients[i] * Math.Pow(j, ktAdvanceExponents[i]) * Math.Pow(pd, ktPitchExponents[i]) * Math.Pow(areaRatio, ktAreaExponents[i]) * Math.Pow(blades, ktBladeExponents[i]);
            }

            return sum;
        }

        /// <summary>
        /// The same sum as kt over the KqTerms arrays, gated by QueryWrapper(152).
        /// </summary>
        public double kq(double j, double pd, double dar)
        {
            double areaRatio = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(152))
            {
                areaRatio = 0.34 * dar * (2.75 + dar / blades);
            }

            double sum = 0.0;

            for (int i = 0; i < kqCoefficients.Length; i++)
            {
                sum += kqCoefficients[i] * Math.Pow(j, kqAdvanceExponents[i]) * Math.Pow(pd, kqPitchExponents[i]) * Math.Pow(areaRatio, kqAreaExponents[i]) * Math.Pow(blades, kqBladeExponents[i]);
            }

            return sum;
        }

        /// <summary>
        /// J = Va/(nD), where ship speed in knots × 1.689 gives ft/s and is multiplied by
        /// boat.wake_fraction, and n = rpm/(gear_ratio·60) in rev/s. E.g. 20 kn, wake factor 0.9,
        /// 2000 rpm, ratio 2 and 2 ft give 30.40/(16.667·2) ≈ 0.912.
        /// </summary>
        public double j(Boat boat, double gear_ratio, double rpm, double speed, double diameter)
        {
            // diameter is a local copy, so the caller's value is not scaled.
            if (units == FieldWrapperBridge.CountWrapper(474))
                diameter *= 3.28; //converted to [ft]

            double velocity = speed * 1.689; // speed convertion from [knots]
            double revs = rpm / (gear_ratio * 60);
            double advanceSpeed = velocity * boat.wake_fraction;
            return advanceSpeed / (revs * diameter);
        }

        /// <summary>
        /// Thrust = KT·ρ·n²·D⁴·boat.thrust_deduction, in lbf given a slug/ft^3 density.
        /// </summary>
        public double thrust(Boat boat, double gear_ratio, double rpm, double speed, double diameter, double pitch, double dar)
        {
            double thrustForce = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(156))
            {
                // P/D is taken before any scaling, so pitch and diameter need only share a unit. j
                // receives the unscaled diameter because it converts it itself; torque follows the
                // same order.
                double pitchRatio = pitch / diameter;
                double advance = j(boat, gear_ratio, rpm, speed, diameter);
                if (units == FieldWrapperBridge.CountWrapper(474))
                    diameter *= 3.28; //converted to [ft]
                double ktValue = kt(advance, pitchRatio, dar);
                double revs = rpm / (gear_ratio * 60);

                // returns thrust in English units -> lb force
                thrustForce = ktValue * density * Math.Pow(revs, 2) * Math.Pow(diameter, 4) * boat.thrust_deduction;
            }

            // If QueryWrapper(156) is true, 0 is returned either way. Otherwise 0.004448 turns lbf
            // into kN, e.g. 1000 lbf → 4.448 kN.
            if (units == FieldWrapperBridge.CountWrapper(11556)) // U.S. Customary units
                return thrustForce;
            else // Assuming SI units
                return thrustForce * 0.004448; // kilonewtons
        }

        /// <summary>
        /// Torque = KQ·ρ·D⁵·n² / boat.relative_rotative in ft·lbf, then scaled by 0.00135582 into
        /// kN·m unless units equals CountWrapper(11556).
        /// </summary>
        public double torque(Boat boat, double gear_ratio, double rpm, double speed, double diameter, double pitch, double dar)
        {
            double torqueValue = 0.0;

            if (!FieldWrapperBridge.QueryWrapper(160))
            {
                double pitchRatio = pitch / diameter;
                double advance = j(boat, gear_ratio, rpm, speed, diameter);
                if (units == FieldWrapperBridge.CountWrapper(474))
                    diameter *= 3.28; //converted to [ft]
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

        /// <summary>
        /// Power = 2π·Q·n / boat.drive_loss, with Q already in output units, so the 550 divisor
        /// applies only to the ft·lbf branch. E.g. 500 ft·lbf at 16.667 rev/s with drive_loss 0.95
        /// gives 2π·500·16.667/550/0.95 ≈ 100.2 hp.
        /// </summary>
        public double shp_req(Boat boat, double gear_ratio, double rpm, double speed, double diameter, double pitch, double dar)
        {
            double torqueValue = torque(boat, gear_ratio, rpm, speed, diameter, pitch, dar);
            double revs = rpm / (gear_ratio * 60);
            double power = 2 * Math.PI * torqueValue * revs / 550 / boat.drive_loss; // in horsepower;
                                                                                   // 1 horsepower = 550 ft lb / s

            if (units == FieldWrapperBridge.CountWrapper(11556)) // U.S. Customary units
                return power;
            else // Assuming SI units
                return 2 * Math.PI * torqueValue * revs / boat.drive_loss; // kw, from the torque in kN m
        }

        /// <summary>
        /// E.g. pitch 2.5 ft, 3000 rpm and ratio 1.5 give 2000 × 2.5 / 60 ≈ 83.3 ft/s.
        /// </summary>
        public double prop_advance(double rpm, double gear_ratio, double pitch)
        {
            // returns propeller advance speed in [ft/s]

            if (units == FieldWrapperBridge.CountWrapper(474))
                pitch *= 3.28; //converted to [ft]

            double propRpm = rpm / gear_ratio; //rpm at propeller

            return propRpm * pitch / 60;
        }

        /// <summary>
        /// Apparent slip 1 − Vs/Vp, with no wake factor. 40 kn (67.56 ft/s) against 83.3 ft/s gives
        /// about 0.19, and slip turns negative once speed exceeds the pitch advance.
        /// </summary>
        public double slip(double gear_ratio, double rpm, double speed, double pitch)
        {
            double advance = prop_advance(rpm, gear_ratio, pitch);
            return 1 - speed * 1.689 / advance;
        }

        /// <summary>
        /// Divides the thrust loading by 0.494·σ^0.88, so a result above 1 means the loading
        /// exceeds that curve. σ is net pressure over ½ρVa², with pressures in lb/ft².
        /// </summary>
        public double cavitation_check(double speed, Boat boat, double diameter, double pitch, double dar, double rpm, double gear_ratio)
        {
            double thrustForce = 0.0;
            double bladeArea = 0.0;

            // When QueryWrapper(164) is true, thrust and blade area stay 0, so the loading is 0/0
            // and the result is NaN.
            if (!FieldWrapperBridge.QueryWrapper(164))
            {
                // thrust returns kN for CountWrapper(474) units, and 224.81 undoes its 0.004448
                // (their product ≈ 1).
                thrustForce = thrust(boat, gear_ratio, rpm, speed, diameter, pitch, dar);

                if (units == FieldWrapperBridge.CountWrapper(474))
                {
                    diameter *= 3.28; //converted to [ft]
                    pitch *= 3.28; //converted to [ft]
                    thrustForce *= 224.81; //converted to [lbf]
                }

                double pitchRatio = pitch / diameter;
                double areaRatio = 0.34 * dar * (2.75 + dar / blades);
                // Projected area ¼πD²·(Ae/A0)·(1.067 − 0.229·P/D). E.g. D 2 ft, ratio 0.496 and
                // P/D 1.2 give 3.1416·0.496·0.792 ≈ 1.234 ft².
                bladeArea = 0.25 * Math.PI * Math.Pow(diameter, 2) * areaRatio * (1.067 - 0.229 * pitchRatio);
            }

            // Uses the converted shaftDepth and g = 32.2 ft/s²; the two constants below are in the
            // same lb/ft².
            double staticPressure = density * 32.2 * shaftDepth; // lb per square ft
            double atmospheric = 2117;
            double vapour = 36;
            double netPressure = staticPressure + atmospheric - vapour;
            double advanceSpeed = speed * 1.689 * boat.wake_fraction; // [ft/s]

            double thrustLoading = thrustForce / (0.5 * density * Math.Pow(advanceSpeed, 2) * bladeArea);
            // At zero speed both the loading and σ become infinite, and their ratio is NaN.
            double cavitationNumber = netPressure / (0.5 * density * Math.Pow(advanceSpeed, 2));
            return thrustLoading / (0.494 * Math.Pow(cavitationNumber, 0.88));
        }
    }
}

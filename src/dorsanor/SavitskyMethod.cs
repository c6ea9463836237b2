/*
 * Predicts the resistance, running trim and power of a planing hull at one speed using
 * Savitsky-style equations in US customary units (feet, pounds force, slugs, seconds). The
 * constructor scales the boat's inputs with UsCustomary factors, and Calculate then searches for
 * the trim at which MomentBalance returns zero. MomentBalance and the final result both rely on
 * CalculateResistance, which adds the appendage forces from the strut, rudder, shaft and trim-tab
 * helpers. Calculate checks the result against speed, beam-Froude, wetted-length and trim limits,
 * and it blanks every force and power to NaN when any check fails.
 */
using IntelliLock.Bridges;
using System;
using System.Diagnostics;

namespace dorsanor
{
    /// <summary>
    /// Computes the resistance and powering of the hull for a given speed.
    /// </summary>
    internal class SavitskyMethod
    {
        private Boat _boat;
        /// <summary>
        /// After construction these hold inputs already scaled to US customary units, except the
        /// angles, which stay in degrees and are converted to radians where they are used.
        /// </summary>
        private double _waterDensity, _viscosity, _correlationAllowance, _correctionFactor, _airDragCoefficient, _marginPercent, _propulsiveEfficiency;
        private bool _applyCorrection;
        private double _gravity, _length, _beam, _deadrise, _displacement;
        private double _volume, _lcg, _vcg;
        private double _shaftAngle, _propellerLongitudinal, _propellerVertical, _frontalArea, _airDragHeight;
        private Rudder _rudder;
        private Shaft _shaft;
        private Strut _strut;
        private Trimtab _trimTab;

        /// <summary>
        /// The speed and trim passed to the other methods must match these scaled units: speed in
        /// ft/s and trim in degrees.
        /// </summary>
        public SavitskyMethod(Boat boat, double waterDensity, double viscosity, double correlationAllowance, double correctionFactor, double airDragCoefficient, double marginPercent, double propulsiveEfficiency, bool applyCorrection)
        {
            UsCustomary us = new UsCustomary(boat.units);

            _boat = boat;
            _waterDensity = waterDensity * us.density;
            _viscosity = viscosity * us.area;
            _correlationAllowance = correlationAllowance;
            _correctionFactor = correctionFactor;
            _airDragCoefficient = airDragCoefficient;
            _marginPercent = marginPercent;
            _propulsiveEfficiency = propulsiveEfficiency;
            _applyCorrection = applyCorrection;
            _gravity = 32.174;
            _length = boat.lwl * us.length;
            _beam = boat.bc * us.length;
            _deadrise = boat.beta;
            _displacement = boat.disp * us.force;
            // Displaced volume is weight divided by ρg. With density in slug/ft³ and g in ft/s²,
            // the result is in ft³.
            _volume = _displacement / (_waterDensity * _gravity);
            _lcg = boat.lcg * us.length;
            _vcg = boat.vcg * us.length;
            _shaftAngle = boat.thrust_angle;
            _propellerLongitudinal = boat.lce * us.length;
            _propellerVertical = boat.vce * us.length;
            _frontalArea = boat.cross_area * us.area;
            _airDragHeight = boat.vcp * us.length;
            _rudder = boat.rudders;
            _shaft = boat.shafts;
            _strut = boat.struts;
            _trimTab = boat.trim_tabs;
        }

        public ResultRow Calculate(double speed)
        {
            // 1.68781 converts knots to ft/s. For example, 30 kn gives 50.63 ft/s, and with a 10
            // ft beam the beam Froude number is 50.63/√321.74 ≈ 2.82.
            double speedFps = 1.68781 * speed;
            double lengthFroude = speedFps / Math.Sqrt(_gravity * _length);
            // The volume Froude number uses the displaced volume raised to 0.33 as its reference
            // length.
            double volumeFroude = speedFps / Math.Sqrt(_gravity * Math.Pow(_volume, 0.33));
            double beamFroude = speedFps / Math.Sqrt(_gravity * _beam);

            Func<double, double> momentBalance = trimAngle => MomentBalance(speedFps, trimAngle);
            const double EPSILON = 1E-3;
            const int MAX_ITER = 1000000;
            const double LOW_BOUND = 0.5;
            const double HI_BOUND = 10.0;
            double trim = 0.0;
            // Brent's method needs MomentBalance to change sign between 0.5° and 10°. If no root
            // is found, the exception is only logged and trim stays 0. That value then fails the
            // 2–15° trim check below, so every output becomes NaN.
            try { trim = MathNet.Numerics.RootFinding.Brent.FindRoot(momentBalance, LOW_BOUND, HI_BOUND, EPSILON, MAX_ITER); }
            catch (Exception ex) { Debug.WriteLine(ex); }

            // Runs the resistance calculation once more at the trim that was found, giving the
            // values that are reported.
            resResult res = CalculateResistance(speedFps, trim);
            string comments = "";
            bool speedOk = false, beamFroudeOk = false, lambdaOk = false, trimOk = false;

            // Each failed validity check adds a message. The first check assigns the string rather
            // than appending to it, which resets it.
            if (volumeFroude < 1.0) comments = FieldWrapperBridge.CountWrapper(14676); else speedOk = true;
            if (beamFroude < 0.6 || beamFroude > 13.0) comments += FieldWrapperBridge.CountWrapper(14716); else beamFroudeOk = true;
            
            if (res.lambda_ratio >= 4) comments += FieldWrapperBridge.CountWrapper(14804); else lambdaOk = true;
            
            if (res.trim < 2 || res.trim > 15) comments += FieldWrapperBridge.CountWrapper(14914); else trimOk = true;
            
            if (beamFroudeOk && lambdaOk && trimOk && speedOk)
            {
                // When every check passes, the accumulated text is replaced by one of two
                // messages. The choice depends on whether the beam Froude number lies in 0.5–1.5,
                // so in practice in 0.6–1.5.
                if (beamFroude >= 0.5 && beamFroude <= 1.5) comments = FieldWrapperBridge.CountWrapper(14990); else comments = FieldWrapperBridge.CountWrapper(15034);
                
                res.comments += comments;
                return new ResultRow(res, _boat.units, speed, lengthFroude, volumeFroude, beamFroude, _boat.drive_loss);
            }
            else
            {
                // An invalid case keeps the Froude numbers and speed in the row, but every force,
                // geometry and power value is blanked.
                res.hull_friction_res = double.NaN;
                res.bare_hull_res = double.NaN;
                res.rudders_fr_res = double.NaN;
                res.struts_fr_res = double.NaN;
                res.shafts_fr_res = double.NaN;
                res.trim_tabs_res = double.NaN;
                res.trim_tabs_lift = double.NaN;
                res.appendage_res = double.NaN;
                res.air_drag = double.NaN;
                res.margin_res = double.NaN;
                res.total_res = double.NaN;
                res.trim = double.NaN;
                res.lcp = double.NaN;
                res.cr_trim = double.NaN;
                res.lambda_ratio = double.NaN;
                res.wet_keel_length = double.NaN;
                res.draught_at_keel = double.NaN;
                res.effective_power = double.NaN;
                res.shaft_power = double.NaN;

                res.comments += comments;
                return new ResultRow(res, _boat.units, speed, lengthFroude, volumeFroude, beamFroude, _boat.drive_loss);
            }
        }

        /// <summary>
        /// Returns the net trimming moment about the centre of gravity at the given trim. Brent
        /// drives this value to zero. It recomputes the resistance for each trial trim, so each
        /// root-finding step costs one full resistance evaluation.
        /// </summary>
        private double MomentBalance(double speed, double trim)
        {
            resResult res = CalculateResistance(speed, trim);
            double tanShaft = Math.Tan(0.017453292519943295 * _shaftAngle);
            double tanDeadrise = Math.Tan(0.017453292519943295 * _deadrise);
            double sinTrimShaft = Math.Sin(0.017453292519943295 * (trim + _shaftAngle));
            double sinTrim = Math.Sin(0.017453292519943295 * trim);
            double cosTrim = Math.Cos(0.017453292519943295 * trim);
            double cosShaft = Math.Cos(0.017453292519943295 * _shaftAngle);
            // Trim-tab lift (index 3) takes part of the weight off the hull, and the tab moment
            // (index 4) reduces the moment that the hull pressure must balance.
            double hullLift = _displacement - TrimTabForces(speed, trim)[3];
            double tabMoment = TrimTabForces(speed, trim)[4];
            // The centre of pressure that would balance weight × LCG against the tab moment. Its
            // distance from the predicted lcp becomes the lift moment arm.
            double requiredLcp = (_displacement * _lcg - tabMoment) / hullLift;
            double propellerHeight = _propellerVertical - tanShaft * _propellerLongitudinal;
            double cgHeight = _vcg - tanShaft * _lcg;
            // Perpendicular distance between the CG and the thrust line. Dividing by √(tan²+1) is
            // the same as multiplying the vertical offset by the cosine of the shaft angle.
            double thrustArm = (cgHeight - propellerHeight) / Math.Sqrt(Math.Pow(tanShaft, 2.0) + 1.0);
            double lcpArm = requiredLcp - res.lcp;
            // Hull friction is taken to act at a height of beam/4 · tanβ, so its arm is measured
            // from VCG to that point.
            double frictionArm = _vcg - _beam / 4.0 * tanDeadrise;
            double airArm = _vcg - _airDragHeight;
            // Combines the lift moment about the thrust line with the friction moment. The
            // friction moment uses the difference between the friction arm and the thrust arm.
            double hullMoment = hullLift * ((1.0 - sinTrim * sinTrimShaft) * (lcpArm / cosTrim) - thrustArm * sinTrim) + (frictionArm - thrustArm) * res.hull_friction_res;
            double airMoment = res.air_drag * (airArm + lcpArm * sinTrimShaft + thrustArm * cosTrim / cosShaft);
            return hullMoment + airMoment;
        }

        /// <summary>
        /// Runs the planing equations at a fixed trim. It returns the forces, geometry and powers,
        /// plus a warning string from the critical-trim comparison.
        /// </summary>
        private resResult CalculateResistance(double speed, double trim)
        {
            string warning = "";
            double cosTrim = Math.Cos(0.017453292519943295 * trim);
            double tanTrim = Math.Tan(0.017453292519943295 * trim);
            double tabLift = TrimTabForces(speed, trim)[3];
            double hullLift = _displacement - tabLift;
            double speedCoefficient = speed / Math.Sqrt(_gravity * _beam);
            // The lift coefficient is based on beam squared and uses only the lift carried by the
            // hull, after the trim-tab lift is removed.
            double liftCoefficient = hullLift / (0.5 * _waterDensity * Math.Pow(speed, 2.0) * Math.Pow(_beam, 2.0));
            // First converts the deadrise lift coefficient to its zero-deadrise equivalent, then
            // solves for λ, the mean wetted length divided by beam.
            double zeroDeadriseLift = SolveZeroDeadriseLift(liftCoefficient);
            double lambda = SolveLambda(trim, speedCoefficient, zeroDeadriseLift);

            // A spray-related angle is derived from trim and deadrise. The λ term computed from it
            // is added to the solved λ before wetted length, friction and lcp are found.
            double sprayAngle = (180.0 / Math.PI) * Math.Atan(Math.PI * Math.Tan(0.017453292519943295 * trim) / (2.0 * Math.Tan(0.017453292519943295 * _deadrise)));
            double doubleSprayAngle = 2.0 * sprayAngle;
            double sprayLambda = Math.Cos(0.017453292519943295 * doubleSprayAngle) / (4.0 * Math.Sin(0.017453292519943295 * (2.0 * sprayAngle)) * Math.Cos(0.017453292519943295 * _deadrise));
            lambda += sprayLambda;
            double wettedLength = lambda * _beam;
            // Mean bottom velocity is slightly below the ship speed. The reduction grows with λ,
            // trim and deadrise.
            double meanVelocity = speed * Math.Sqrt(1.0 - (0.012 * Math.Sqrt(lambda) * Math.Pow(trim, 1.1) - 0.0065 * _deadrise * Math.Pow(0.012 * Math.Sqrt(lambda) * Math.Pow(trim, 1.1), 0.6)) / (lambda * Math.Cos(0.017453292519943295 * trim)));
            double reynolds = meanVelocity * wettedLength / _viscosity;
            // ITTC-57 friction line, based on the Reynolds number of the wetted length at the mean
            // bottom velocity.
            double frictionCoefficient = 0.075 / Math.Pow(Math.Log10(reynolds) - 2.0, 2.0);
            double frictionResistance = (frictionCoefficient + _correlationAllowance) * _waterDensity * 0.5 * Math.Pow(meanVelocity, 2.0) * lambda * Math.Pow(_beam, 2.0) / Math.Cos(0.017453292519943295 * _deadrise);
            // Bare-hull drag is the weight component along the trimmed bottom, Δ·tanτ, plus the
            // friction resolved horizontally.
            double bareHullResistance = _displacement * tanTrim + frictionResistance / cosTrim;

            // CorrectionFactor scales the bare-hull drag only, so the margin below inherits the
            // correction but the appendages and air drag do not.
            if (_applyCorrection)
            {
                double correction = CorrectionFactor(speed, _correctionFactor);
                bareHullResistance = correction * bareHullResistance;
            }

            double criticalTrim = 0.0;
            // Computed only for speed coefficients 2–5. Outside that band criticalTrim stays 0,
            // and neither warning below is set.
            if (speedCoefficient >= 2.0 && speedCoefficient <= 5.0) criticalTrim = 0.1197 * Math.Pow(_deadrise, 0.7651) * Math.Exp(15.7132 * Math.Sqrt(zeroDeadriseLift / 2.0) * Math.Pow(_deadrise, -0.2629));
            
            if (trim >= criticalTrim && criticalTrim > 0.0) warning = FieldWrapperBridge.CountWrapper(15070);
            else if (trim < criticalTrim && criticalTrim > 0.0) warning = FieldWrapperBridge.CountWrapper(15118);

            // The margin is a percentage of the bare-hull drag, not of the total.
            double marginResistance = bareHullResistance * _marginPercent / 100.0;
            double rudderResistance = RudderResistance(speed);
            double strutResistance = StrutResistance(speed);
            double shaftResistance = ShaftForces(speed)[0];
            double trimTabResistance = TrimTabForces(speed, trim)[0];
            double airDrag = AirDrag(speed);
            double appendageResistance = rudderResistance + strutResistance + shaftResistance + trimTabResistance;
            double totalResistance = bareHullResistance + marginResistance + rudderResistance + strutResistance + shaftResistance + trimTabResistance + airDrag;
            // The centre-of-pressure ratio applies to the wetted length λ·b, so lcp is a distance
            // along the hull in feet.
            double lcpRatio = 0.75 - 1.0 / (5.21 * Math.Pow(speedCoefficient, 2.0) / Math.Pow(lambda, 2.0) + 2.39);
            double lcp = lcpRatio * lambda * _beam;
            // Keel wetted length adds a deadrise/trim term to λ·b, and the keel draught follows
            // from that length and the trim.
            double wetKeelLength = lambda * _beam + _beam * Math.Tan(0.017453292519943295 * _deadrise) / (2.0 * Math.PI * Math.Tan(0.017453292519943295 * trim));
            double draughtAtKeel = wetKeelLength * Math.Tan(0.017453292519943295 * trim);
            // 550 ft·lbf/s per horsepower turns R·V into effective horsepower. Shaft power then
            // divides by the efficiency given as a percentage, so 60 means 0.6.
            double effectivePower = totalResistance * speed / 550.0;
            double shaftPower = effectivePower / (_propulsiveEfficiency / 100.0);

            return new resResult(
                frictionResistance, bareHullResistance, rudderResistance, strutResistance, shaftResistance, trimTabResistance, tabLift, appendageResistance, airDrag, marginResistance, totalResistance, trim, lcp, criticalTrim, lambda, wetKeelLength, draughtAtKeel, effectivePower, shaftPower, warning
            );
        }

        /// <summary>
        /// Newton iteration from 0.01 for C_L0 − 0.0065β·C_L0^0.6 = C_Lβ. The derivative term
        /// 0.0039 is 0.6 × 0.0065. The loop stops only when a step is smaller than 1e-5 and has no
        /// iteration limit.
        /// </summary>
        private double SolveZeroDeadriseLift(double liftCoefficient)
        {
            double next = 0.0;
            double guess = 0.01;
            double current, f, df;
            while (true)
            {
                current = guess;
                f = current - 0.0065 * _deadrise * Math.Pow(current, 0.6) - liftCoefficient;
                df = 1.0 - 0.0039 * _deadrise * Math.Pow(current, -0.4);
                next = current - f / df;
                if (!(Math.Abs(next - current) > 1E-5)) break;
                guess = next;
            }
            return next;
        }

        /// <summary>
        /// Newton iteration from λ = 0.1 on the lift equation in trim, λ and speed coefficient. The
        /// derivative terms 0.01375 and 0.006 are 2.5 × 0.0055 and 0.5 × 0.012. The loop stops when
        /// a step is below 1e-5.
        /// </summary>
        private double SolveLambda(double trim, double speedCoefficient, double zeroDeadriseLift)
        {
            double current = 0.0, f, df;
            double guess = 0.1, lambda = 0.0;
            while (true)
            {
                current = guess;
                f = Math.Pow(trim, 1.1) * (0.012 * Math.Pow(current, 0.5) + 0.0055 * Math.Pow(current, 2.5) / Math.Pow(speedCoefficient, 2.0)) - zeroDeadriseLift;
                df = Math.Pow(trim, 1.1) * (0.01375 * Math.Pow(current, 1.5) / Math.Pow(speedCoefficient, 2.0) + 0.006 / Math.Sqrt(current));
                guess = current - f / df;
                lambda = guess;
                if (!(Math.Abs(guess - current) > 1E-5)) break;
            }
            return lambda;
        }

        /// <summary>
        /// The correction depends on the volume Froude number and the LCG/beam ratio.
        /// </summary>
        private double CorrectionFactor(double speed, double factor)
        {
            double volumeFroude = speed / Math.Sqrt(_gravity * Math.Pow(_volume, 0.33));
            double correction = 0.98 + 2.0 * Math.Pow(_lcg / _beam, 1.45) * Math.Exp(-2.0 * (volumeFroude - 0.85)) - 3.0 * (_lcg / _beam) * Math.Exp(-3.0 * (volumeFroude - 0.85));
            // Blends toward 1 with the factor. A factor of 0 returns 1 (no change), 1 returns the
            // full correction, and 0.5 returns halfway.
            return factor * (correction - 1.0) + 1.0;
        }

        private double AirDrag(double speed)
        {
            double airDensity = 0.0023769; // standard air density
            // Standard ½ρV²·A·Cd using the frontal area and the drag coefficient supplied to the
            // constructor.
            return 0.5 * airDensity * Math.Pow(speed, 2.0) * _frontalArea * _airDragCoefficient;
        }

        /// <summary>
        /// When the strut units equal the label from CountWrapper(474), chord and thickness are
        /// multiplied by 3.28084 (metres to feet) and area by 10.7639 (m² to ft²). Otherwise the
        /// values are used unchanged. The rudder, shaft and trim-tab methods follow the same
        /// pattern.
        /// </summary>
        private double StrutResistance(double speed)
        {
            double chord = 0.0, thickness = 0.0, area = 0.0;
            if (_strut.units == FieldWrapperBridge.CountWrapper(474))
            {
                chord = _strut.chord * 3.28084;
                thickness = _strut.thickness * 3.28084;
                area = _strut.area * 10.7639;
            }
            else
            {
                chord = _strut.chord;
                thickness = _strut.thickness;
                area = _strut.area;
            }

            // A strut count of zero returns no drag. Otherwise one strut's drag is multiplied by
            // the count.
            if (_strut.num != 0)
            {
                double reynolds = chord * speed / _viscosity;
                double frictionCoefficient = 0.455 / Math.Pow(Math.Log(reynolds, 10.0), 2.58);
                // The factor 2.0 counts both faces of the foil. The thickness/chord form factor
                // gives 1 + 0.2 + 0.006 = 1.206 when t/c = 0.1.
                double resistance = _waterDensity * 0.5 * area * Math.Pow(speed, 2.0) * 2.0 * frictionCoefficient * (1.0 + 2.0 * thickness / chord + 60.0 * Math.Pow(thickness / chord, 4.0));
                return resistance * _strut.num;
            }
            else return 0.0;
        }

        /// <summary>
        /// Uses the same foil-drag formula as StrutResistance, applied to the rudder data.
        /// </summary>
        private double RudderResistance(double speed)
        {
            double chord = 0.0, thickness = 0.0, area = 0.0;
            if (_rudder.units == FieldWrapperBridge.CountWrapper(474))
            {
                chord = _rudder.chord * 3.28084;
                thickness = _rudder.thickness * 3.28084;
                area = _rudder.area * 10.7639;
            }
            else
            {
                chord = _rudder.chord;
                thickness = _rudder.thickness;
                area = _rudder.area;
            }

            if (_rudder.num != 0)
            {
                double reynolds = chord * speed / _viscosity;
                double frictionCoefficient = 0.455 / Math.Pow(Math.Log(reynolds, 10.0), 2.58);
                double resistance = _waterDensity * 0.5 * area * Math.Pow(speed, 2.0) * 2.0 * frictionCoefficient * (1.0 + 2.0 * thickness / chord + 60.0 * Math.Pow(thickness / chord, 4.0));
                return resistance * _rudder.num;
            }
            else return 0.0;
        }

        /// <summary>
        /// Returns {drag, lift} summed over all shafts, or two zeros when there are none. Only the
        /// drag (index 0) is used in this class.
        /// </summary>
        private double[] ShaftForces(double speed)
        {
            double length = 0.0, diameter = 0.0;
            if (_shaft.units == FieldWrapperBridge.CountWrapper(474))
            {
                length = _shaft.length * 3.28084;
                diameter = _shaft.diameter * 3.28084;
            }
            else
            {
                length = _shaft.length;
                diameter = _shaft.diameter;
            }

            if (_shaft.num != 0)
            {
                double reynolds = length * speed / _viscosity;
                double frictionCoefficient = 0.455 / Math.Pow(Math.Log(reynolds, 10.0), 2.58);
                // Drag combines a crossflow term in sin³ of the shaft angle with skin friction on
                // the projected area, length × diameter.
                double drag = _waterDensity * 0.5 * length * diameter * Math.Pow(speed, 2.0) * (1.1 * Math.Pow(Math.Sin(0.017453292519943295 * _shaftAngle), 3.0) + Math.PI * frictionCoefficient);
                double lift = _waterDensity * 0.5 * length * diameter * Math.Pow(speed, 2.0) * (1.1 * Math.Pow(Math.Sin(0.017453292519943295 * _shaftAngle), 2.0) * Math.Cos(0.017453292519943295 * _shaftAngle));
                return new double[] { _shaft.num * drag, _shaft.num * lift };
            }
            else return new double[2];
        }

        /// <summary>
        /// Returns {total drag, friction, induced drag, lift, moment, hinge moment}. MomentBalance
        /// and CalculateResistance read indices 0, 3 and 4 by position, so the order must not
        /// change.
        /// </summary>
        private double[] TrimTabForces(double speed, double trim)
        {
            double chord = 0.0, span = 0.0, deflection = 0.0;
            if (_trimTab.units == FieldWrapperBridge.CountWrapper(474))
            {
                chord = _trimTab.chord * 3.28084;
                span = _trimTab.span * 3.28084;
            }
            else
            {
                chord = _trimTab.chord;
                span = _trimTab.span;
            }

            deflection = _trimTab.deflection;

            if (_trimTab.num != 0)
            {
                double reynolds = chord * speed / _viscosity;
                double frictionCoefficient = 0.455 / Math.Pow(Math.Log(reynolds, 10.0), 2.58);
                double frictionResistance = _trimTab.num * (0.5 * _waterDensity * frictionCoefficient * Math.Pow(speed, 2.0) * (span * chord));
                double spanRatio = span / _beam;
                // Lift scales with chord, deflection, span/beam ratio, dynamic pressure and cos β,
                // and is summed over the tabs.
                double lift = _trimTab.num * (0.046 * chord * deflection * spanRatio * _beam * 0.5 * _waterDensity * Math.Pow(speed, 2.0) * Math.Cos(0.017453292519943295 * _deadrise));
                double inducedDrag = 0.0052 * lift * (trim + deflection);
                // The moment arm is 0.6 × beam plus a chord term that shrinks as the tab span
                // approaches the beam.
                double moment = lift * (0.6 * _beam + chord * (1.0 - spanRatio));
                double hingeMoment = 0.139 * (lift / _trimTab.num) * chord;
                double totalResistance = frictionResistance + inducedDrag;
                return new double[] { totalResistance, frictionResistance, inducedDrag, lift, moment, hingeMoment };
            }
            // With no tabs, all six forces are zero, so the hull carries the full displacement and
            // there is no tab moment.
            return new double[6];
        }
    }
}

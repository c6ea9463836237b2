/*
 * Estimates the resistance and power of a transom-stern hull at a given speed in knots, using a
 * regression fitted at fixed volumetric Froude numbers. The constructor converts the boat's hull
 * data to US customary units once and keeps its rudder, shaft, strut and trim-tab objects.
 * Calculate first checks five hull ratios against fixed ranges. When all of them pass, it
 * evaluates eleven polynomials, interpolates them at the actual speed, corrects the result for
 * friction and adds margin, appendage drag and air drag. The private drag helpers share the
 * converted water density and kinematic viscosity; if any ratio fails, the result carries only
 * warnings and NaN values.
 */
using IntelliLock.Bridges;
using System;

namespace dorsanor
{
    internal class TransomSternMethod
    {
        /// <summary>
        /// Fixed at 32.174 ft/s² in the constructor; the converted quantities below are scaled by
        /// UsCustomary factors so they combine with it and with the ft/s velocity in Calculate.
        /// </summary>
        private double gravity;
        private Boat boat;
        private double airDragCoefficient;
        private double resistanceMargin;
        private double propulsiveEfficiency;
        private Rudder rudder;
        private Shaft shaft;
        private Strut strut;
        private Trimtab trimtab;
        private double waterDensity;
        private double kinematicViscosity;
        private double length;
        private double beam;
        private double displacement;
        private double volume;
        private double windageArea;
        private double entranceHalfAngle;
        private double transomArea;
        private double sectionArea;
        private double correlationAllowance;
        private double draft;

        /// <summary>
        /// Percent inputs stay as given: resistanceMargin and propulsiveEfficiency are divided by
        /// 100 only inside Calculate.
        /// </summary>
        public TransomSternMethod(Boat boat, double waterDensity, double kinematicViscosity, double correlationAllowance, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency)
        {
            // Supplies the multiplication factors for boat.units; every dimensional input below is
            // multiplied by the matching factor.
            UsCustomary us = new UsCustomary(boat.units);

            this.boat = boat;
            this.waterDensity = waterDensity * us.density;
            // Kinematic viscosity is area per time, so the area factor converts it.
            this.kinematicViscosity = kinematicViscosity * us.area;
            this.correlationAllowance = correlationAllowance;
            this.airDragCoefficient = airDragCoefficient;
            this.resistanceMargin = resistanceMargin;
            this.propulsiveEfficiency = propulsiveEfficiency;
            gravity = 32.174;
            length = boat.lwl * us.length;
            beam = boat.bwl * us.length;
            draft = boat.draught * us.length;
            displacement = boat.disp * us.force;
            // Displaced volume from weight: for example, 64,000 lbf over (1.99 slug/ft³ × 32.174)
            // ≈ 64.03 gives about 1000 ft³.
            volume = displacement / (this.waterDensity * gravity);
            windageArea = boat.cross_area * us.area;
            // Used without unit conversion, and checked against the 5 to 50 range in Calculate.
            entranceHalfAngle = boat.ie;
            transomArea = boat.at * us.area;
            sectionArea = boat.ax * us.area;
            rudder = boat.rudders;
            shaft = boat.shafts;
            strut = boat.struts;
            trimtab = boat.trim_tabs;
        }

        // hull resistance and power estimate
        public ResultRow Calculate(double speed)
        {

            // Converts knots to ft/s; 20 knots gives 33.756 ft/s.
            double velocity = 1.68781 * speed; // speed in ft/s
            // Volumetric Froude number: with 1000 ft³, volume^0.33 ≈ 9.77, so 33.756 / sqrt(32.174
            // × 9.77) ≈ 1.90, inside the 1.0 to 2.0 range checked below.
            double volumeFroude = velocity / Math.Sqrt(gravity * Math.Pow(volume, 0.33));
            double lengthFroude = velocity / Math.Sqrt(gravity * length); // Froude number on length
            double slenderness = length / Math.Pow(volume, 0.33);

            // boundaries check

            double lengthBeam = length / beam;
            double transomRatio = transomArea / sectionArea;

            // Each failed check below adds the text that FieldWrapperBridge.CountWrapper returns
            // for its number. The first check assigns instead of appending, which gives the same
            // result because the string starts empty.
            string warnings = "";
            bool slendernessOk = false;
            bool lengthBeamOk = false;
            bool froudeOk = false;
            bool transomOk = false;
            bool entranceOk = false;

            if (slenderness >= 4 && slenderness <= 12)
            {
                slendernessOk = true;
            }
            else
            {
                warnings = FieldWrapperBridge.CountWrapper(14356);
            }

            if (lengthBeam >= 2 && lengthBeam <= 7)
            {
                lengthBeamOk = true;
            }
            else
            {
                warnings += FieldWrapperBridge.CountWrapper(14424);
            }

            if (volumeFroude >= 1.0 && volumeFroude <= 2.0)
            {
                froudeOk = true;
            }
            else
            {
                warnings += FieldWrapperBridge.CountWrapper(14484);
            }

            if (transomRatio >= 0 && transomRatio <= 1)
            {
                transomOk = true;
            }
            else
            {
                warnings += FieldWrapperBridge.CountWrapper(14540);
            }

            if (entranceHalfAngle >= 5 && entranceHalfAngle <= 50)
            {
                entranceOk = true;
            }
            else
            {
                warnings += FieldWrapperBridge.CountWrapper(14600);
            }

            // All five checks must pass; on success warnings is still empty, because nothing has
            // been appended.
            if (slendernessOk && lengthBeamOk && froudeOk && transomOk && entranceOk)
            {
                // start calculation if boundaries are respected

                double volumeLength = Math.Pow(volume, 0.33) / length; //V^(1/3)/L
                double entranceTerm = Math.Sqrt(2 * entranceHalfAngle); //sqrt(2 ie)
                double volumeBeam = volume / Math.Pow(beam, 3); // V/B^3
                double transomTerm = transomRatio; // transom area ratio

                double[] speedPoints = { 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0 };
                // Fourteen regressors built from the four hull parameters; position i lines up
                // with position i of each coefficient row.
                double[] terms = { 1, volumeLength, entranceTerm, transomTerm, volumeLength * volumeBeam, volumeLength * entranceTerm, volumeLength * transomTerm, entranceTerm * volumeBeam, volumeBeam * transomTerm, transomTerm * transomTerm, volumeLength * transomTerm * transomTerm, volumeLength * volumeLength * volumeBeam, entranceTerm * transomTerm * transomTerm, entranceTerm * entranceTerm * transomTerm };


                // One row per volumetric Froude number from 1.0 to 2.0 in steps of 0.1, matching
                // speedPoints. A zero entry drops that term at that speed.
                double[] coef10 = { 0.06473, -0.4868, -0.0103, -0.0649, 0, 0.10628,  0.9731,  -0.00272, 0.01089,  0, -1.40962, 0.29136,  0.02971,  -0.0015 };
                double[] coef11 = { 0.10776, -0.88787,-0.01634, -0.13444, 0, 0.18186,  1.8308,   -0.00389, 0.01467,  0, -2.46696, 0.47305,  0.05877,  -0.00356 };
                double[] coef12 = { 0.09483, -0.6372, -0.0154, -0.1358,   -0.16046, 0.16803,  1.55972, -0.00309, 0.03481,  0, -2.15556, 1.02992,  0.05198,  -0.00303 };
                double[] coef13 = { 0.03475,  0, -0.00978, -0.05097,      -0.2188,  0.10434,  0.4351,  -0.00198, 0.04113,  0, -0.92663, 1.06392,  0.02209,  -0.00105 };
                double[] coef14 = { 0.03013,  0, -0.00664, -0.0554,       -0.19359, 0.09612,  0.5182,  -0.00215, 0.03901,  0, -0.95276, 0.97757,  0.02413,  -0.00140 };
                double[] coef15 = { 0.03163, 0,  0,        -0.10543,      -0.2054,  0.06007,  0.5823,  -0.00372, 0.04794,  0.08317, -0.70895, 1.19737,  0,        0 };
                double[] coef16 = { 0.03194,   0, 0,       -0.08599,      -0.19442, 0.06191,  0.52049, -0.0036,  0.04436,  0.07366, -0.72057, 1.18119,  0,        0 };
                double[] coef17 = { 0.04343,   0, 0,       -0.13289,      -0.18062, 0.05487,  0.78195, -0.00332, 0.04187,  0.12147, -0.95929, 1.01562,  0,        0 };
                double[] coef18 = { 0.05036,   0, 0,       -0.15597,      -0.17813, 0.05099,  0.92859, -0.00308, 0.04111,  0.14928, -1.12178, 0.93144,  0,        0 };
                double[] coef19 = { 0.05612,   0, 0,       -0.18661,      -0.18288, 0.04744,  1.18569, -0.00244, 0.04124,  0.18090, -1.38644, 0.78414,  0,        0 };
                double[] coef20 = { 0.05967,   0, 0,       -0.19758,      -0.20152, 0.04645,  1.30026, -0.00212, 0.04343,  0.19769, -1.55127, 0.78282,  0,        0 };

                double[] resistanceRatios = new double[11];

                // Each resistanceRatios[k] ends as the dot product of terms with row k, a
                // resistance-to-displacement ratio at speedPoints[k].
                for (int i = 0; i < terms.Length; i++)
                {
                    resistanceRatios[0] = resistanceRatios[0] + terms[i] * coef10[i];
                    resistanceRatios[1] = resistanceRatios[1] + terms[i] * coef11[i];
                    resistanceRatios[2] = resistanceRatios[2] + terms[i] * coef12[i];
                    resistanceRatios[3] = resistanceRatios[3] + terms[i] * coef13[i];
                    resistanceRatios[4] = resistanceRatios[4] + terms[i] * coef14[i];
                    resistanceRatios[5] = resistanceRatios[5] + terms[i] * coef15[i];
                    resistanceRatios[6] = resistanceRatios[6] + terms[i] * coef16[i];
                    resistanceRatios[7] = resistanceRatios[7] + terms[i] * coef17[i];
                    resistanceRatios[8] = resistanceRatios[8] + terms[i] * coef18[i];
                    resistanceRatios[9] = resistanceRatios[9] + terms[i] * coef19[i];
                    resistanceRatios[10] = resistanceRatios[10] + terms[i] * coef20[i];
                }

                // Interpolates across the eleven regression points at the actual volumeFroude,
                // which the range check keeps between 1.0 and 2.0, the span of speedPoints.
                double baseResistance = MathNet.Numerics.Interpolate.Common(speedPoints, resistanceRatios).Interpolate(volumeFroude);
                // Reynolds number for the conditions behind the regression, scaled from the Froude
                // number and slenderness by a fixed constant.
                double standardReynolds = volumeFroude * slenderness * 17500544;
                double beamDraft = beam / draft;
                // Wetted-surface coefficient from slenderness and beam/draft.
                double wettedCoefficient = 2.262 * Math.Sqrt(slenderness * (1 + 0.046 * beamDraft + 0.00287 * Math.Pow(beamDraft, 2)));
                // ITTC 1957 friction line, 0.075 / (log10 Re − 2)².
                double standardFriction = 0.075 / Math.Pow(Math.Log10(standardReynolds) - 2, 2);
                double reynolds = velocity * length / kinematicViscosity;
                double friction = 0.075 / Math.Pow(Math.Log10(reynolds) - 2, 2);
                // Swaps the friction in the regression for the friction at the actual Reynolds
                // number, plus the correlation allowance, converted to a resistance ratio through
                // 0.5 × wettedCoefficient × Fn∇².
                double resistanceRatio = baseResistance + (friction + correlationAllowance - standardFriction) * 0.5 * wettedCoefficient * Math.Pow(volumeFroude, 2);
                // The ratio times the displacement force gives the hull resistance in force units.
                double hullResistance = resistanceRatio * displacement;
                // resistanceMargin is a percentage: 10 adds 10% of the hull resistance only, not
                // of the appendage or air drag.
                double margin = hullResistance * resistanceMargin / 100;

                double rudderDrag = RudderDrag(velocity);
                double strutDrag = StrutDrag(velocity);
                // Only the axial component, index 0, adds to resistance.
                double shaftDrag = ShaftDrag(velocity)[0];
                // The tab angle is passed as zero, and only the total at index 0 is used.
                double trimtabDrag = TrimtabDrag(velocity, 0.0)[0];
                double airDrag = AirDrag(velocity);
                double appendageDrag = rudderDrag + strutDrag + shaftDrag + trimtabDrag;
                double totalResistance = hullResistance + margin + rudderDrag + strutDrag + shaftDrag + trimtabDrag + airDrag;
                // 550 ft·lbf/s per horsepower; for example, 1000 lbf at 33.756 ft/s gives about
                // 61.4 hp.
                double effectiveHp = totalResistance * velocity / 550;
                // propulsiveEfficiency is a percentage: 50 divides by 0.5, doubling the effective
                // horsepower.
                double shaftHp = effectiveHp / (propulsiveEfficiency / 100);
                resResult result = new resResult(double.NaN, hullResistance, rudderDrag, strutDrag, shaftDrag, trimtabDrag, double.NaN, appendageDrag, airDrag, margin, totalResistance, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, effectiveHp, shaftHp, warnings);

                return new ResultRow(result, boat.units, speed, lengthFroude, volumeFroude, double.NaN, boat.drive_loss);
            }

            // leave if boundaries not respected

            resResult failed = new resResult(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, warnings);
            // Failed checks still report the speed and both Froude numbers, so the caller can see
            // which speed fell out of range.
            return new ResultRow(failed, boat.units, speed, lengthFroude, volumeFroude, double.NaN, boat.drive_loss);
        }

        // air drag
        private double AirDrag(double speed)
        {
            double airDensity = 0.0023769;  // air density at sea level in slugs per cubic ft
            // Standard drag form 0.5 ρ v² A Cd, using sea-level air density and the converted
            // windage area.
            return 0.5 * airDensity * Math.Pow(speed, 2) * windageArea * airDragCoefficient;
        }

        // other appendages (struts)
        private double StrutDrag(double speed)
        {
            double chord = 0.0;
            double thickness = 0.0;
            double area = 0.0;

            // When QueryWrapper returns true, chord, thickness and area stay zero.
            if (!FieldWrapperBridge.QueryWrapper(120))
            {
                if (strut.units == FieldWrapperBridge.CountWrapper(474)) // SI
                {
                    // SI dimensions become feet and square feet with 3.28084 ft/m and 10.7639
                    // ft²/m².
                    chord = strut.chord * 3.28084;
                    thickness = strut.thickness * 3.28084;
                    area = strut.area * 10.7639;
                }
                else // Other units
                {
                    chord = strut.chord;
                    thickness = strut.thickness;
                    area = strut.area;
                }
            }

            if (strut.num != 0)
            {
                // Reynolds number is based on chord.
                double reynolds = chord * speed / kinematicViscosity;
                double friction = 0.455 / Math.Pow(Math.Log(reynolds, 10), 2.58); // flat plate
                // Factor 2 counts both faces of the area; the bracket is a thickness form factor
                // in t/c, for example t/c = 0.1 gives 1 + 0.2 + 0.006 = 1.206.
                double drag = waterDensity * 0.5 * area * Math.Pow(speed, 2) * 2 * friction * (1 + 2 * thickness / chord + 60 * Math.Pow(thickness / chord, 4));

                // Drag for one strut, multiplied by the number fitted.
                return drag * strut.num;
            }
            else
            {
                return 0.0;
            }
        }

        // rudder friction
        private double RudderDrag(double speed)
        {
            double chord = 0.0;
            double thickness = 0.0;
            double area = 0.0;

            // Same unit handling as StrutDrag; when QueryWrapper returns true, the dimensions stay
            // zero.
            if (!FieldWrapperBridge.QueryWrapper(124))
            {
                if (rudder.units == FieldWrapperBridge.CountWrapper(474)) // SI
                {
                    chord = rudder.chord * 3.28084;
                    thickness = rudder.thickness * 3.28084;
                    area = rudder.area * 10.7639;
                }
                else // Other units
                {
                    chord = rudder.chord;
                    thickness = rudder.thickness;
                    area = rudder.area;
                }
            }

            if (rudder.num != 0)
            {
                double reynolds = chord * speed / kinematicViscosity;
                double friction = 0.455 / Math.Pow(Math.Log(reynolds, 10), 2.58); // flat plate
                // Same two-sided flat-plate drag with thickness form factor as for struts, per
                // rudder.
                double drag = waterDensity * 0.5 * area * Math.Pow(speed, 2) * 2 * friction * (1 + 2 * thickness / chord + 60 * Math.Pow(thickness / chord, 4));

                return drag * rudder.num;
            }
            else
            {
                return 0.0;
            }
        }

        // shaft drag (Fox)
        private double[] ShaftDrag(double speed)
        {
            double shaftLength = 0.0;
            double shaftDiameter = 0.0;
            bool hasShaft = false;

            // When QueryWrapper returns true, hasShaft stays false and zero drag is returned.
            if (!FieldWrapperBridge.QueryWrapper(128))
            {
                if (shaft.units == FieldWrapperBridge.CountWrapper(474)) // SI
                {
                    shaftLength = shaft.length * 3.28084;
                    shaftDiameter = shaft.diameter * 3.28084;
                }
                else // Other units
                {
                    shaftLength = shaft.length;
                    shaftDiameter = shaft.diameter;
                }

                hasShaft = shaft.num != 0;
            }

            if (hasShaft)
            {
                // Held at zero, so both sine terms vanish: dragX reduces to 0.5 ρ L D v² π Cf and
                // dragY to zero.
                double exitAngle = 0.0; // shaft exit angle
                // Reynolds number is based on shaft length rather than diameter.
                double reynolds = shaftLength * speed / kinematicViscosity;
                double friction = 0.455 / Math.Pow(Math.Log(reynolds, 10), 2.58); // flat plate
                // L × D is the projected area; π Cf counts friction over the cylinder surface.
                double dragX = waterDensity * 0.5 * shaftLength * shaftDiameter * Math.Pow(speed, 2) * (1.1 * Math.Pow(Math.Sin((Math.PI / 180) * exitAngle), 3) + Math.PI * friction); // drag in x
                double dragY = waterDensity * 0.5 * shaftLength * shaftDiameter * Math.Pow(speed, 2) * (1.1 * Math.Pow(Math.Sin((Math.PI / 180) * exitAngle), 2) * Math.Cos((Math.PI / 180) * exitAngle)); // drag in y

                // Index 0 is axial drag and index 1 is vertical drag, both for all shafts
                // together.
                return new double[] { shaft.num * dragX, shaft.num * dragY };
            }
            else
            {
                // Zero drag in both directions, keeping the two-element shape that callers index.
                return new double[2];
            }
        }

        // trim tabs (Fox)
        private double[] TrimtabDrag(double speed, double angle)
        {

            double chord = 0.0;
            double span = 0.0;

            // When QueryWrapper returns true, chord and span stay zero.
            if (!FieldWrapperBridge.QueryWrapper(132))
            {
                if (trimtab.units == FieldWrapperBridge.CountWrapper(474)) // SI
                {
                    chord = trimtab.chord * 3.28084;
                    span = trimtab.span * 3.28084;
                }
                else // Other units
                {
                    chord = trimtab.chord;
                    span = trimtab.span;
                }
            }

            if (trimtab.num != 0)
            {
                double reynolds = chord * speed / kinematicViscosity;
                double friction = 0.455 / Math.Pow(Math.Log(reynolds, 10), 2.58); // flat plate

                // One-sided friction on span × chord, already multiplied by the number of tabs,
                // unlike the strut and rudder helpers, which multiply afterward.
                double friction_drag = trimtab.num * (0.5 * waterDensity * friction * Math.Pow(speed, 2) * (span * chord)); // flat plate, gross planform area as wetted area

                double totalDrag = friction_drag + 0.0;
                // Only friction is modelled: the total equals friction_drag, and the other four
                // slots are zero.
                double[] drags = { totalDrag, friction_drag, 0.0, 0.0, 0.0, 0.0 };
                return drags;
            }
            else
            {
                // Six zeros keep the same shape as the drag case.
                return new double[6];
            }
        }
    }
}

/*
 * Reads the form's text boxes into a Boat model and a range of speeds, runs each checked
 * resistance method at every speed, and shows the results. Calculate calls ReadBoat first so the
 * shared boat field matches the current inputs. It then fills one ResultRow array per method,
 * relabels the unit-dependent grid columns, and calls FillResultsGrid and PlotChart.
 * FillResultsGrid reads those arrays back and shows the one whose label matches resultsComboBox,
 * so the arrays are the state the two methods share. EnablePropellerBoxes and ShowThrust are
 * separate handlers for the propeller inputs, and ShowThrust also goes through ReadBoat.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MathNet.Numerics;
using IntelliLock.Bridges;
using IntelliLock.Serialization;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs the whole calculation. It stops at once when FieldWrapperBridge.QueryWrapper(52)
        /// returns true, before any input is read or any result array is replaced.
        /// </summary>
        private void Calculate(object sender, EventArgs e)
        {
            if (FieldWrapperBridge.QueryWrapper(52))
            {
                return;
            }
            // Rebuilds boat before any method object is made, because every method below is given
            // that same boat.
            ReadBoat();
            int count;
            // Each TryParse here uses the current culture with NumberStyles.Any, so decimal and
            // group separators follow the user's regional settings. Text that fails to parse
            // leaves the variable at 0 and raises no error.
            Int32.TryParse(speedCountTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out count);
            // A negative count would make the array allocations below throw, so it is lifted to 0.
            // For example, -3 becomes 0, every loop is skipped and every result array is empty.
            count = Math.Max(count, 0); // no point count, no points
            double first;
            Double.TryParse(firstSpeedTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out first);

            double last;
            Double.TryParse(lastSpeedTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out last);

            double density;
            Double.TryParse(densityTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out density);

            double viscosity;
            Double.TryParse(viscosityTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out viscosity);

            double marginPercent;
            Double.TryParse(marginTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out marginPercent);

            double propulsiveEfficiency;
            Double.TryParse(propulsiveEfficiencyTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out propulsiveEfficiency);

            double airDragCoefficient;
            Double.TryParse(airDragCoefficientTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out airDragCoefficient);

            double correlationAllowance;
            Double.TryParse(correlationAllowanceTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out correlationAllowance);

            double correctionFactor;
            Double.TryParse(correctionFactorTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out correctionFactor);

            double crouchConstant;
            Double.TryParse(crouchConstantTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out crouchConstant);

            // Each flag is true when the checked list holds the label the bridge returns for that
            // key. FillResultsGrid compares resultsComboBox.Text against the same keys, so a
            // method's checked-list label and its results-combo label must be the same string.
            bool checkSavitsky = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(892));
            bool checkSavitskyCorrected = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(912));
            bool checkTransomStern = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(960));
            bool checkSavitskyUpper = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1000));
            bool checkSavitskyLower = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1022));
            bool checkHoltropMennen = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1044));
            bool checkCrouch = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1068));
            bool checkGerr = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1084));




            // This is the gap between evenly spaced speeds. For example, first 5, last 25 and
            // count 5 give (25 - 5) / 4 = 5 and the points 5, 10, 15, 20 and 25. With count 0 or 1
            // the quotient is never used, because the loop below does not run.
            double step = (last - first) / (count - 1);
            double[] points = new double[count];
            if (count > 0)
                points[0] = first;
            // Each point is the previous one plus step rather than first + i * step. Rounding in
            // step can therefore build up, and the last point may differ slightly from last.
            for (int i = 1; i < count; i++)
            {
                points[i] = points[i - 1] + step;
            }

            // All eight arrays are replaced on every run, even for methods that are not checked,
            // and their entries stay null. FillResultsGrid skips null entries, so choosing an
            // unchecked method in the results combo shows an empty grid rather than rows from an
            // earlier run.
            savitskyResults = new ResultRow[count];
            savitskyCorrectedResults = new ResultRow[count];
            transomSternResults = new ResultRow[count];
            savitskyUpperResults = new ResultRow[count];
            savitskyLowerResults = new ResultRow[count];
            holtropMennenResults = new ResultRow[count];
            crouchResults = new ResultRow[count];
            gerrResults = new ResultRow[count];

            // The message box is only a notice and execution goes on. With nothing checked, every
            // array above stays all null and the grid is refilled with no rows.
            if (methodsCheckedListBox.CheckedItems.Count == 0)
            {
                MessageBox.Show(FieldWrapperBridge.CountWrapper(1098));
            }





            if (checkSavitsky)
            {
                // One method object serves every speed point. The final argument is its only
                // difference from the corrected block below: false here and true there.
                // SavitskyMethod is also the only method given correctionFactor.
                SavitskyMethod c = new SavitskyMethod(boat, density, viscosity, correlationAllowance, correctionFactor, airDragCoefficient, marginPercent, propulsiveEfficiency, false);
                for (int i = 0; i < count; i++)
                {

                    // Index i in each result array matches points[i], so the grid rows follow the
                    // speed order.
                    savitskyResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkSavitskyCorrected)
            {
                // This block takes the same inputs as the one above except the final flag. The two
                // arrays therefore differ only by what that flag changes inside SavitskyMethod.
                SavitskyMethod c = new SavitskyMethod(boat, density, viscosity, correlationAllowance, correctionFactor, airDragCoefficient, marginPercent, propulsiveEfficiency, true);
                for (int i = 0; i < count; i++)
                {

                    savitskyCorrectedResults[i] = c.Calculate(points[i]);
                }

            }
            // SavitskyShortMethod takes no correctionFactor. The upper and lower variants differ
            // only in the final flag, which is false here and true in the next block.
            if (checkSavitskyUpper)
            {
                SavitskyShortMethod c = new SavitskyShortMethod(boat, density, viscosity, correlationAllowance, airDragCoefficient, marginPercent, propulsiveEfficiency, false);
                for (int i = 0; i < count; i++)
                {

                    savitskyUpperResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkSavitskyLower)
            {
                SavitskyShortMethod c = new SavitskyShortMethod(boat, density, viscosity, correlationAllowance, airDragCoefficient, marginPercent, propulsiveEfficiency, true);
                for (int i = 0; i < count; i++)
                {

                    savitskyLowerResults[i] = c.Calculate(points[i]);
                }

            }
            // TransomSternMethod and HoltropMennenMethod take the same seven inputs, including
            // correlationAllowance but not correctionFactor.
            if (checkTransomStern)
            {
                TransomSternMethod c = new TransomSternMethod(boat, density, viscosity, correlationAllowance, airDragCoefficient, marginPercent, propulsiveEfficiency);
                for (int i = 0; i < count; i++)
                {

                    transomSternResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkHoltropMennen)
            {
                HoltropMennenMethod c = new HoltropMennenMethod(boat, density, viscosity, correlationAllowance, airDragCoefficient, marginPercent, propulsiveEfficiency);
                for (int i = 0; i < count; i++)
                {

                    holtropMennenResults[i] = c.Calculate(points[i]);
                }

            }
            if (checkCrouch)
            {
                // CrouchMethod is the only method given crouchConstant. Like GerrMethod below, it
                // gets no correlationAllowance.
                CrouchMethod c = new CrouchMethod(boat, density, viscosity, airDragCoefficient, marginPercent, propulsiveEfficiency, crouchConstant);
                for (int i = 0; i < count; i++)
                {

                    crouchResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkGerr)
            {
                // GerrMethod gets the smallest set of inputs: boat, the two fluid properties, air
                // drag, margin and propulsive efficiency.
                GerrMethod c = new GerrMethod(boat, density, viscosity, airDragCoefficient, marginPercent, propulsiveEfficiency);
                for (int i = 0; i < count; i++)
                {

                    gerrResults[i] = c.Calculate(points[i]);
                }
            }


            // Columns 3 to 10 take bare_hull_res through engine_power in the order FillResultsGrid
            // adds them. Only those resistance and power columns change their header with the
            // units choice, and columns 0 to 2 and 11 onward keep theirs.
            if (unitsComboBox.Text == FieldWrapperBridge.CountWrapper(474))
            {
                resultsGridView.Columns[3].HeaderText = FieldWrapperBridge.CountWrapper(1170);
                resultsGridView.Columns[4].HeaderText = FieldWrapperBridge.CountWrapper(1224);
                resultsGridView.Columns[5].HeaderText = FieldWrapperBridge.CountWrapper(1278);
                resultsGridView.Columns[6].HeaderText = FieldWrapperBridge.CountWrapper(1308);
                resultsGridView.Columns[7].HeaderText = FieldWrapperBridge.CountWrapper(1356);
                resultsGridView.Columns[8].HeaderText = FieldWrapperBridge.CountWrapper(1402);
                resultsGridView.Columns[9].HeaderText = FieldWrapperBridge.CountWrapper(1446);
                resultsGridView.Columns[10].HeaderText = FieldWrapperBridge.CountWrapper(1482);

            }
            else
            {
                resultsGridView.Columns[3].HeaderText = FieldWrapperBridge.CountWrapper(1518);
                resultsGridView.Columns[4].HeaderText = FieldWrapperBridge.CountWrapper(1574);
                resultsGridView.Columns[5].HeaderText = FieldWrapperBridge.CountWrapper(1630);
                resultsGridView.Columns[6].HeaderText = FieldWrapperBridge.CountWrapper(1662);
                resultsGridView.Columns[7].HeaderText = FieldWrapperBridge.CountWrapper(1712);
                resultsGridView.Columns[8].HeaderText = FieldWrapperBridge.CountWrapper(1760);
                resultsGridView.Columns[9].HeaderText = FieldWrapperBridge.CountWrapper(1804);
                resultsGridView.Columns[10].HeaderText = FieldWrapperBridge.CountWrapper(1840);
            }



            // Headers are set before the grid is filled, so the new rows appear under labels for
            // the units just used. Filling and plotting both read the arrays computed above.
            FillResultsGrid();
            PlotChart();

        }

        /// <summary>
        /// Rebuilds boat from the form, then appends the propeller's thrust for a fixed set of
        /// arguments to thrustTextBox. AppendText adds to what the box already holds, so each click
        /// places another value straight after the previous one with no separator.
        /// </summary>
        private void ShowThrust(object sender, EventArgs e)
        {
            ReadBoat();
            double thrust = boat.propeller.thrust(boat, 2.5, 2600, 30, 1, 1, 0.75);
            thrustTextBox.AppendText(thrust.ToString());

        }
        /// <summary>
        /// Enables each of the four propeller text boxes only when its paired combo box shows the
        /// label the bridge returns for key 1876, and disables it for any other choice. The method
        /// does nothing when QueryWrapper(56) returns true.
        /// </summary>
        private void EnablePropellerBoxes(object sender, EventArgs e)
        {
            if (FieldWrapperBridge.QueryWrapper(56))
            {
                return;
            }
            if (diameterComboBox.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                diameterTextBox.Enabled = true;
            }
            else
            {
                diameterTextBox.Enabled = false;
            }

            if (pitchComboBox.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                pitchTextBox.Enabled = true;
            }
            else
            {
                pitchTextBox.Enabled = false;
            }

            if (darComboBox.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                darTextBox.Enabled = true;
            }
            else
            {
                darTextBox.Enabled = false;
            }
            if (gearRatioComboBox.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                gearRatioTextBox.Enabled = true;
            }
            else
            {
                gearRatioTextBox.Enabled = false;
            }

        }
        /// <summary>
        /// Builds a new Boat from the form and stores it in the boat field, which Calculate and
        /// ShowThrust read right after calling this. Nothing is read or replaced unless
        /// QueryWrapper(60) returns true; otherwise boat keeps its previous value.
        /// </summary>
        private void ReadBoat()
        {
            if (FieldWrapperBridge.QueryWrapper(60))
            {
                // The units text is passed unchanged to every part constructor below, so all parts
                // are built for the same unit choice.
                string units = unitsComboBox.Text;

                double density = 0;
                // Each variable starts at 0, and TryParse also writes 0 when the text does not
                // parse, so an empty or invalid box reaches the model as zero.
                Double.TryParse(densityTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out density);
                double lwl = 0;
                Double.TryParse(lwlTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out lwl);
                double bwl = 0;
                Double.TryParse(bwlTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out bwl);
                double draught = 0;
                Double.TryParse(draughtTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out draught);
                double bc = 0;
                Double.TryParse(bcTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out bc);
                double beta = 0;
                Double.TryParse(betaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out beta);
                double chineLength = 0;
                Double.TryParse(chineLengthTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out chineLength);
                double ap = 0;
                Double.TryParse(apTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out ap);
                double at = 0;
                Double.TryParse(atTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out at);
                double ax = 0;
                Double.TryParse(axTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out ax);
                double ie = 0;
                Double.TryParse(ieTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out ie);
                double disp = 0;
                Double.TryParse(dispTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out disp);
                double lcg = 0;
                Double.TryParse(lcgTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out lcg);
                double vcg = 0;
                Double.TryParse(vcgTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out vcg);
                double lce = 0;
                Double.TryParse(lceTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out lce);
                double vce = 0;
                Double.TryParse(vceTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out vce);
                double thrustAngle = 0;
                Double.TryParse(thrustAngleTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out thrustAngle);
                double crossArea = 0;
                Double.TryParse(crossAreaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out crossArea);

                double vcp = 0;
                Double.TryParse(vcpTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out vcp);
                double wakeFraction = 0;
                Double.TryParse(wakeFractionTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out wakeFraction);
                double thrustDeduction = 0;
                Double.TryParse(thrustDeductionTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out thrustDeduction);
                double relativeRotative = 0;
                Double.TryParse(relativeRotativeTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out relativeRotative);
                double driveLoss = 0;
                Double.TryParse(driveLossTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out driveLoss);

                int rudderCount = 0;
                // Counts are parsed as Int32 with NumberStyles.Any. Text with a nonzero fractional
                // part such as 1.5 fails to parse, so the count becomes 0.
                Int32.TryParse(rudderNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderCount);
                double rudderChord = 0;
                Double.TryParse(rudderChordTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderChord);
                double rudderThickness = 0;
                Double.TryParse(rudderThicknessTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderThickness);
                double rudderArea = 0;
                Double.TryParse(rudderAreaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderArea);

                int shaftCount = 0;
                Int32.TryParse(shaftNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftCount);
                double shaftDiameter = 0;
                Double.TryParse(shaftDiameterTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftDiameter);
                double shaftLength = 0;
                Double.TryParse(shaftLengthTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftLength);

                int strutCount = 0;
                Int32.TryParse(strutNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutCount);
                double strutChord = 0;
                Double.TryParse(strutChordTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutChord);
                double strutThickness = 0;
                Double.TryParse(strutThicknessTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutThickness);
                double strutArea = 0;
                Double.TryParse(strutAreaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutArea);

                int trimtabCount = 0;
                int.TryParse(trimTabNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabCount);
                double trimtabChord = 0;
                Double.TryParse(trimTabChordTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabChord);
                double trimtabSpan = 0;
                Double.TryParse(trimTabSpanTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabSpan);
                double trimtabDeflection = 0;
                Double.TryParse(trimTabDeflectionTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabDeflection);

                int engineCount = 0;
                Int32.TryParse(numOfEnginesTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineCount);
                // The minimum engine speed is fixed here rather than read from a box. Only the
                // maximum comes from maxRpmTextBox.
                int minRpm = 700;
                int maxRpm = 0;
                Int32.TryParse(maxRpmTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out maxRpm);
                double power = 0;
                Double.TryParse(powerTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out power);
                double torque = 0;
                Double.TryParse(torqueTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out torque);

                // The engine name is taken as raw text with no parsing or trimming.
                string engineName = engineNameTextBox.Text;
                int blades = 0;
                Int32.TryParse(bladesTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out blades);
                double shaftDepth = 0;
                Double.TryParse(shaftDepthTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftDepth);



                Rudder rudder = new Rudder(units, rudderCount, rudderChord, rudderThickness, rudderArea);
                Strut strut = new Strut(units, strutCount, strutChord, strutThickness, strutArea);
                Shaft shaft = new Shaft(units, shaftCount, shaftDiameter, shaftLength);
                Trimtab trimtab = new Trimtab(units, trimtabCount, trimtabChord, trimtabSpan, trimtabDeflection);
                // The propeller gets density parsed again from densityTextBox, the same box
                // Calculate reads, plus a fixed string from the bridge.
                Propeller propeller = new Propeller(units, density, FieldWrapperBridge.CountWrapper(1888), blades, shaftDepth);
                Engine engine = new Engine(units, engineCount, engineName, maxRpm, minRpm, power, torque);
                // The parts are built first because Boat takes them as arguments. The assignment
                // replaces the whole boat, so no part from a previous read survives.
                boat = new Boat(units, lwl, bwl, draught, bc, beta, chineLength, ap, at, ax, ie, disp, lcg, vcg, lce, vce, thrustAngle, crossArea, vcp, wakeFraction, thrustDeduction, relativeRotative, rudder, shaft, strut, trimtab, propeller, engine, driveLoss);
            }

        }
        /// <summary>
        /// Shows in resultsGridView the result array whose label matches resultsComboBox.Text, and
        /// the whole body is skipped when QueryWrapper(64) returns false. A block clears the grid
        /// only when its label matches and its array is not null. Before the first calculation the
        /// arrays are null, so a matching selection leaves the current rows in place.
        /// </summary>
        private void FillResultsGrid()
        {
            if (FieldWrapperBridge.QueryWrapper(64))
            {
                // Rows.Add takes fourteen values whose order must match the grid columns. They are
                // speed, length_froude and volume_froude, the five resistance fields, the three
                // power fields, then beam_froude, trim and comments. Every block below adds the
                // same fields in the same order.
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(892) && savitskyResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < savitskyResults.Length; i++)
                    {

                        // Null entries are skipped. Because Calculate resets all arrays, every
                        // entry of a method that was not checked is null, and that method's grid
                        // stays empty.
                        if (savitskyResults[i] != null)
                        {
                            resultsGridView.Rows.Add(savitskyResults[i].speed, savitskyResults[i].length_froude, savitskyResults[i].volume_froude, savitskyResults[i].bare_hull_res, savitskyResults[i].appendage_res, savitskyResults[i].air_drag, savitskyResults[i].margin_res, savitskyResults[i].total_res, savitskyResults[i].effective_power, savitskyResults[i].shaft_power, savitskyResults[i].engine_power, savitskyResults[i].beam_froude, savitskyResults[i].trim, savitskyResults[i].comments);
                        }

                    }

                }
                // The blocks are tested one after another, not as else-if branches. If two keys
                // returned the same label, the later block would clear and replace the earlier
                // block's rows.
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(912) && savitskyCorrectedResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < savitskyCorrectedResults.Length; i++)
                    {

                        if (savitskyCorrectedResults[i] != null)
                        {
                            resultsGridView.Rows.Add(savitskyCorrectedResults[i].speed, savitskyCorrectedResults[i].length_froude, savitskyCorrectedResults[i].volume_froude, savitskyCorrectedResults[i].bare_hull_res, savitskyCorrectedResults[i].appendage_res, savitskyCorrectedResults[i].air_drag, savitskyCorrectedResults[i].margin_res, savitskyCorrectedResults[i].total_res, savitskyCorrectedResults[i].effective_power, savitskyCorrectedResults[i].shaft_power, savitskyCorrectedResults[i].engine_power, savitskyCorrectedResults[i].beam_froude, savitskyCorrectedResults[i].trim, savitskyCorrectedResults[i].comments);
                        }

                    }

                }
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1000) && savitskyUpperResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < savitskyUpperResults.Length; i++)
                    {

                        if (savitskyUpperResults[i] != null)
                        {
                            resultsGridView.Rows.Add(savitskyUpperResults[i].speed, savitskyUpperResults[i].length_froude, savitskyUpperResults[i].volume_froude, savitskyUpperResults[i].bare_hull_res, savitskyUpperResults[i].appendage_res, savitskyUpperResults[i].air_drag, savitskyUpperResults[i].margin_res, savitskyUpperResults[i].total_res, savitskyUpperResults[i].effective_power, savitskyUpperResults[i].shaft_power, savitskyUpperResults[i].engine_power, savitskyUpperResults[i].beam_froude, savitskyUpperResults[i].trim, savitskyUpperResults[i].comments);
                        }

                    }
                }
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1022) && savitskyLowerResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < savitskyLowerResults.Length; i++)
                    {

                        if (savitskyLowerResults[i] != null)
                        {
                            resultsGridView.Rows.Add(savitskyLowerResults[i].speed, savitskyLowerResults[i].length_froude, savitskyLowerResults[i].volume_froude, savitskyLowerResults[i].bare_hull_res, savitskyLowerResults[i].appendage_res, savitskyLowerResults[i].air_drag, savitskyLowerResults[i].margin_res, savitskyLowerResults[i].total_res, savitskyLowerResults[i].effective_power, savitskyLowerResults[i].shaft_power, savitskyLowerResults[i].engine_power, savitskyLowerResults[i].beam_froude, savitskyLowerResults[i].trim, savitskyLowerResults[i].comments);
                        }

                    }
                }
                // Transom-stern results use key 960, the same key as checkTransomStern in
                // Calculate, even though this block comes after the two short-method blocks.
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(960) && transomSternResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < transomSternResults.Length; i++)
                    {

                        if (transomSternResults[i] != null)
                        {
                            resultsGridView.Rows.Add(transomSternResults[i].speed, transomSternResults[i].length_froude, transomSternResults[i].volume_froude, transomSternResults[i].bare_hull_res, transomSternResults[i].appendage_res, transomSternResults[i].air_drag, transomSternResults[i].margin_res, transomSternResults[i].total_res, transomSternResults[i].effective_power, transomSternResults[i].shaft_power, transomSternResults[i].engine_power, transomSternResults[i].beam_froude, transomSternResults[i].trim, transomSternResults[i].comments);
                        }

                    }

                }
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1044) && holtropMennenResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < holtropMennenResults.Length; i++)
                    {

                        if (holtropMennenResults[i] != null)
                        {
                            resultsGridView.Rows.Add(holtropMennenResults[i].speed, holtropMennenResults[i].length_froude, holtropMennenResults[i].volume_froude, holtropMennenResults[i].bare_hull_res, holtropMennenResults[i].appendage_res, holtropMennenResults[i].air_drag, holtropMennenResults[i].margin_res, holtropMennenResults[i].total_res, holtropMennenResults[i].effective_power, holtropMennenResults[i].shaft_power, holtropMennenResults[i].engine_power, holtropMennenResults[i].beam_froude, holtropMennenResults[i].trim, holtropMennenResults[i].comments);
                        }

                    }

                }
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1068) && crouchResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < crouchResults.Length; i++)
                    {

                        if (crouchResults[i] != null)
                        {
                            resultsGridView.Rows.Add(crouchResults[i].speed, crouchResults[i].length_froude, crouchResults[i].volume_froude, crouchResults[i].bare_hull_res, crouchResults[i].appendage_res, crouchResults[i].air_drag, crouchResults[i].margin_res, crouchResults[i].total_res, crouchResults[i].effective_power, crouchResults[i].shaft_power, crouchResults[i].engine_power, crouchResults[i].beam_froude, crouchResults[i].trim, crouchResults[i].comments);
                        }

                    }
                }
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1084) && gerrResults != null)
                {
                    resultsGridView.Rows.Clear();


                    for (int i = 0; i < gerrResults.Length; i++)
                    {
                        if (gerrResults[i] != null)
                        {
                            resultsGridView.Rows.Add(gerrResults[i].speed, gerrResults[i].length_froude, gerrResults[i].volume_froude, gerrResults[i].bare_hull_res, gerrResults[i].appendage_res, gerrResults[i].air_drag, gerrResults[i].margin_res, gerrResults[i].total_res, gerrResults[i].effective_power, gerrResults[i].shaft_power, gerrResults[i].engine_power, gerrResults[i].beam_froude, gerrResults[i].trim, gerrResults[i].comments);
                        }
                    }



                }


                // The label for key 1900 matches no result array and only empties the grid, so it
                // needs no null check.
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1900))
                {
                    resultsGridView.Rows.Clear();
                }


            }
        }
    }
}

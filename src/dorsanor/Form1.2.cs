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
        private void PatchComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(52))
            {
                return;
            }
            AwakeComparator();
            int count;
            Int32.TryParse(speedCountTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out count);
            count = Math.Max(count, 0); // no point count, no points
            double first;
            Double.TryParse(firstSpeedTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out first);

            double last;
            Double.TryParse(lastSpeedTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out last);

            double pageValue;
            Double.TryParse(densityTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out pageValue);

            double getterValue;
            Double.TryParse(viscosityTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out getterValue);

            double authenticationValue;
            Double.TryParse(marginTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out authenticationValue);

            double methodValue;
            Double.TryParse(propulsiveEfficiencyTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out methodValue);

            double valValue;
            Double.TryParse(airDragCoefficientTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out valValue);

            double dispatcherValue;
            Double.TryParse(correlationAllowanceTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out dispatcherValue);

            double algoValue;
            Double.TryParse(correctionFactorTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out algoValue);

            double filterValue;
            Double.TryParse(crouchConstantTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out filterValue);

            bool checkObjective = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(892));    //obj func
            bool checkConstraint = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(912));     //con
            bool checkEqConstraint = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(960));   //eq con
            bool checkMax = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1000));  //max
            bool checkMin = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1022)); //min
            bool checkMinThrust = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1044));     //min thrust
            bool checkTrimForward = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1068)); //trim forward
            bool checkTrimBackward = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1084)); //trim backward




            double step = (last - first) / (count - 1);
            double[] points = new double[count];
            if (count > 0)
                points[0] = first;
            for (int i = 1; i < count; i++)
            {
                points[i] = points[i - 1] + step;
            }

            savitskyResults = new ResultRow[count];
            savitskyCorrectedResults = new ResultRow[count];
            transomSternResults = new ResultRow[count];
            savitskyUpperResults = new ResultRow[count];
            savitskyLowerResults = new ResultRow[count];
            holtropMennenResults = new ResultRow[count];
            crouchResults = new ResultRow[count];
            gerrResults = new ResultRow[count];

            if (methodsCheckedListBox.CheckedItems.Count == 0)
            {
                MessageBox.Show(FieldWrapperBridge.CountWrapper(1098));
            }





            if (checkObjective) //objective function
            {
                SavitskyMethod c = new SavitskyMethod(boat, pageValue, getterValue, dispatcherValue, algoValue, valValue, authenticationValue, methodValue, false);
                for (int i = 0; i < count; i++)
                {

                    savitskyResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkConstraint) //constrain
            {
                SavitskyMethod c = new SavitskyMethod(boat, pageValue, getterValue, dispatcherValue, algoValue, valValue, authenticationValue, methodValue, true);
                for (int i = 0; i < count; i++)
                {

                    savitskyCorrectedResults[i] = c.Calculate(points[i]);
                }

            }
            if (checkMax)
            {
                SavitskyShortMethod c = new SavitskyShortMethod(boat, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue, false);
                for (int i = 0; i < count; i++)
                {

                    savitskyUpperResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkMin)
            {
                SavitskyShortMethod c = new SavitskyShortMethod(boat, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue, true);
                for (int i = 0; i < count; i++)
                {

                    savitskyLowerResults[i] = c.Calculate(points[i]);
                }

            }
            if (checkEqConstraint)
            {
                TransomSternMethod c = new TransomSternMethod(boat, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue);
                for (int i = 0; i < count; i++)
                {

                    transomSternResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkMinThrust) //min thrust
            {
                HoltropMennenMethod c = new HoltropMennenMethod(boat, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue);
                for (int i = 0; i < count; i++)
                {

                    holtropMennenResults[i] = c.Calculate(points[i]);
                }

            }
            if (checkTrimForward) //trim forward
            {
                CrouchMethod c = new CrouchMethod(boat, pageValue, getterValue, valValue, authenticationValue, methodValue, filterValue);
                for (int i = 0; i < count; i++)
                {

                    crouchResults[i] = c.Calculate(points[i]);
                }
            }
            if (checkTrimBackward) //trim backward
            {
                GerrMethod c = new GerrMethod(boat, pageValue, getterValue, valValue, authenticationValue, methodValue);
                for (int i = 0; i < count; i++)
                {

                    gerrResults[i] = c.Calculate(points[i]);
                }
            }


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



            UpdateComparator();
            CalcComparator();

        }

        private void ListComparator(object e, EventArgs j)
        {
            AwakeComparator();
            double i = boat.propeller.thrust(boat, 2.5, 2600, 30, 1, 1, 0.75);
            thrustTextBox.AppendText(i.ToString());

        }
        private void ChangeComparator(object e, EventArgs j)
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
        private void AwakeComparator()
        {
            if (FieldWrapperBridge.QueryWrapper(60))
            {
                string mode = unitsComboBox.Text;

                double pageValue = 0;
                Double.TryParse(densityTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out pageValue);
                double producerValue = 0;
                Double.TryParse(lwlTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out producerValue);
                double mapValue = 0;
                Double.TryParse(bwlTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out mapValue);
                double workerValue = 0;
                Double.TryParse(draughtTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out workerValue);
                double containerValue = 0;
                Double.TryParse(bcTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out containerValue);
                double testValue = 0;
                Double.TryParse(betaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out testValue);
                double iteratorValue = 0;
                Double.TryParse(chineLengthTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out iteratorValue);
                double mappingValue = 0;
                Double.TryParse(apTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out mappingValue);
                double roleValue = 0;
                Double.TryParse(atTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out roleValue);
                double queueValue = 0;
                Double.TryParse(axTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out queueValue);
                double rulesValue = 0;
                Double.TryParse(ieTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rulesValue);
                double structValue = 0;
                Double.TryParse(dispTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out structValue);
                double poolValue = 0;
                Double.TryParse(lcgTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out poolValue);
                double accountValue = 0;
                Double.TryParse(vcgTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out accountValue);
                double helperValue = 0;
                Double.TryParse(lceTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out helperValue);
                double errorValue = 0;
                Double.TryParse(vceTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out errorValue);
                double reponseValue = 0;
                Double.TryParse(thrustAngleTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out reponseValue);
                double testsValue = 0;
                Double.TryParse(crossAreaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out testsValue);

                double itemValue = 0;
                Double.TryParse(vcpTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out itemValue);
                double serviceValue = 0;
                Double.TryParse(wakeFractionTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serviceValue);
                double serializerValue = 0;
                Double.TryParse(thrustDeductionTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serializerValue);
                double configurationValue = 0;
                Double.TryParse(relativeRotativeTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out configurationValue);
                double wrapperValue = 0;
                Double.TryParse(driveLossTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out wrapperValue);

                int rudderCount = 0;
                Int32.TryParse(rudderNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderCount);
                double rudderValue1 = 0;
                Double.TryParse(rudderChordTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderValue1);
                double rudderValue2 = 0;
                Double.TryParse(rudderThicknessTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderValue2);
                double rudderValue3 = 0;
                Double.TryParse(rudderAreaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderValue3);

                int shaftCount = 0;
                Int32.TryParse(shaftNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftCount);
                double shaftValue1 = 0;
                Double.TryParse(shaftDiameterTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftValue1);
                double shaftValue2 = 0;
                Double.TryParse(shaftLengthTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftValue2);

                int strutCount = 0;
                Int32.TryParse(strutNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutCount);
                double strutValue1 = 0;
                Double.TryParse(strutChordTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutValue1);
                double strutValue2 = 0;
                Double.TryParse(strutThicknessTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutValue2);
                double strutValue3 = 0;
                Double.TryParse(strutAreaTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutValue3);

                int trimtabCount = 0;
                int.TryParse(trimTabNumTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabCount);
                double trimtabValue1 = 0;
                Double.TryParse(trimTabChordTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabValue1);
                double trimtabValue2 = 0;
                Double.TryParse(trimTabSpanTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabValue2);
                double trimtabValue3 = 0;
                Double.TryParse(trimTabDeflectionTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabValue3);

                int engineCount = 0;
                Int32.TryParse(numOfEnginesTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineCount);
                int engineDefault = 700;
                int engineValue = 0;
                Int32.TryParse(maxRpmTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineValue);
                double engineValue1 = 0;
                Double.TryParse(powerTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineValue1);
                double engineValue2 = 0;
                Double.TryParse(torqueTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineValue2);

                string engineName = engineNameTextBox.Text;
                int propellerCount = 0;
                Int32.TryParse(bladesTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out propellerCount);
                double propellerValue = 0;
                Double.TryParse(shaftDepthTextBox.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out propellerValue);



                Rudder rudder = new Rudder(mode, rudderCount, rudderValue1, rudderValue2, rudderValue3);
                Strut strut = new Strut(mode, strutCount, strutValue1, strutValue2, strutValue3);
                Shaft shaft = new Shaft(mode, shaftCount, shaftValue1, shaftValue2);
                Trimtab trimtab = new Trimtab(mode, trimtabCount, trimtabValue1, trimtabValue2, trimtabValue3);
                Propeller propeller = new Propeller(mode, pageValue, FieldWrapperBridge.CountWrapper(1888), propellerCount, propellerValue);
                Engine engine = new Engine(mode, engineCount, engineName, engineValue, engineDefault, engineValue1, engineValue2);
                boat = new Boat(mode, producerValue, mapValue, workerValue, containerValue, testValue, iteratorValue, mappingValue, roleValue, queueValue, rulesValue, structValue, poolValue, accountValue, helperValue, errorValue, reponseValue, testsValue, itemValue, serviceValue, serializerValue, configurationValue, rudder, shaft, strut, trimtab, propeller, engine, wrapperValue);
            }

        }
        private void UpdateComparator()
        {
            if (FieldWrapperBridge.QueryWrapper(64))
            {
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(892) && savitskyResults != null)
                {
                    resultsGridView.Rows.Clear();
                    for (int i = 0; i < savitskyResults.Length; i++)
                    {

                        if (savitskyResults[i] != null)
                        {
                            resultsGridView.Rows.Add(savitskyResults[i].speed, savitskyResults[i].length_froude, savitskyResults[i].volume_froude, savitskyResults[i].bare_hull_res, savitskyResults[i].appendage_res, savitskyResults[i].air_drag, savitskyResults[i].margin_res, savitskyResults[i].total_res, savitskyResults[i].effective_power, savitskyResults[i].shaft_power, savitskyResults[i].engine_power, savitskyResults[i].beam_froude, savitskyResults[i].trim, savitskyResults[i].comments);
                        }

                    }

                }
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


                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1900))
                {
                    resultsGridView.Rows.Clear();
                }


            }
        }
    }
}

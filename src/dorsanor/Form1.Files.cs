/*
 * Event handlers and helpers of the main form that manage boat data files, the enabled state of
 * the input boxes, export of results and the chart image. Saving calls ReadBoat and then
 * serializes the shared boat object as XML, either to currentFile or to a path chosen in
 * saveBoatDialog, and records that path in hasFile and currentFile. Opening deserializes a file
 * into boat and pushes its values back into the boxes through FillBoxes. NewBoat and OpenBoat
 * first offer to save, using the same save path, before they reset or load. ExportResults writes a
 * header line and then the rows of whichever results array matches resultsComboBox, through
 * AppendResultRows.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using IntelliLock.Bridges;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Forwards the event to FillResultsGrid and ignores sender and arguments, so it can be
        /// wired to any control event.
        /// </summary>
        private void UpdateResultsGrid(object sender, EventArgs e)
        {
            FillResultsGrid();
        }

        /// <summary>
        /// Forwards the event to PlotChart and ignores sender and arguments, so it can be wired to
        /// any control event.
        /// </summary>
        private void UpdateChart(object sender, EventArgs e)
        {
            PlotChart();
        }

        ///<summary> Enables the input boxes needed by the checked calculation methods </summary>
        private void EnableMethodInputs(object sender, EventArgs e)
        {
            // When QueryWrapper(72) returns true, the method returns before any box changes, so
            // every enabled flag keeps its previous value.
            if (FieldWrapperBridge.QueryWrapper(72)) return;

            // Contains compares each checked item with the value CountWrapper returns, so a method
            // only counts as checked when a list item equals that value exactly.
            bool method1Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(892));
            bool method2Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(912));
            bool method3Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(960));
            bool method4Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1000));
            bool method5Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1022));
            bool method6Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1044));
            bool method7Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1068));
            bool method8Checked = methodsCheckedListBox.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1084));

            // Every method-dependent box starts disabled, so a box stays enabled only if some
            // checked method below needs it. Unchecking the last method that used a box disables
            // it, and with nothing checked all of these stay disabled. Boxes not listed here, such
            // as the rudder, shaft, strut and cross-area boxes, are never disabled by this method.
            lwlTextBox.Enabled = false;
            dispTextBox.Enabled = false;
            bcTextBox.Enabled = false;
            betaTextBox.Enabled = false;
            lcgTextBox.Enabled = false;
            vcgTextBox.Enabled = false;
            thrustAngleTextBox.Enabled = false;
            lceTextBox.Enabled = false;
            vceTextBox.Enabled = false;
            trimTabDeflectionTextBox.Enabled = false;
            bwlTextBox.Enabled = false;
            draughtTextBox.Enabled = false;
            atTextBox.Enabled = false;
            axTextBox.Enabled = false;
            ieTextBox.Enabled = false;
            chineLengthTextBox.Enabled = false;
            apTextBox.Enabled = false;
            crouchConstantTextBox.Enabled = false;
            correctionFactorTextBox.Enabled = false;

            // The blocks below only ever set Enabled to true, so the result is the union of the
            // boxes each checked method needs. For example, with methods 3 and 7 checked, the lwl,
            // bwl, draught, disp, at, ax, ie and crouch-constant boxes end up enabled and all the
            // others stay disabled.
            if (method1Checked || method2Checked)
            {
                lwlTextBox.Enabled = true;
                dispTextBox.Enabled = true;
                bcTextBox.Enabled = true;
                betaTextBox.Enabled = true;
                lcgTextBox.Enabled = true;
                vcgTextBox.Enabled = true;
                thrustAngleTextBox.Enabled = true;
                lceTextBox.Enabled = true;
                vceTextBox.Enabled = true;
                trimTabDeflectionTextBox.Enabled = true;
                // Methods 1 and 2 share every other box, but the correction factor box is enabled
                // only for method 2.
                if (method2Checked)
                    correctionFactorTextBox.Enabled = true;
            }

            if (method3Checked)
            {
                lwlTextBox.Enabled = true;
                bwlTextBox.Enabled = true;
                draughtTextBox.Enabled = true;
                dispTextBox.Enabled = true;
                atTextBox.Enabled = true;
                axTextBox.Enabled = true;
                ieTextBox.Enabled = true;
            }

            if (method4Checked || method5Checked)
            {
                lwlTextBox.Enabled = true;
                dispTextBox.Enabled = true;
                lcgTextBox.Enabled = true;
                chineLengthTextBox.Enabled = true;
                bcTextBox.Enabled = true;
                betaTextBox.Enabled = true;
                apTextBox.Enabled = true;
            }

            if (method6Checked)
            {
                lwlTextBox.Enabled = true;
                bwlTextBox.Enabled = true;
                draughtTextBox.Enabled = true;
                dispTextBox.Enabled = true;
                chineLengthTextBox.Enabled = true;
                atTextBox.Enabled = true;
                axTextBox.Enabled = true;
            }

            if (method7Checked)
            {
                lwlTextBox.Enabled = true;
                dispTextBox.Enabled = true;
                crouchConstantTextBox.Enabled = true;
            }

            if (method8Checked)
            {
                // Method 8 needs only the lwl and displacement boxes, which every other method
                // block also enables.
                lwlTextBox.Enabled = true;
                dispTextBox.Enabled = true;
            }
        }

        ///<summary> Quits the application </summary>
        private void ExitProgram(object sender, EventArgs e)
        {
            // Application.Exit asks all message loops to end and closes the application's forms,
            // so any unsaved boat data is not offered for saving here.
            Application.Exit();
        }

        ///<summary> Offers to save the current boat data, then starts a new, empty scenario </summary>
        private void NewBoat(object sender, EventArgs e)
        {
            // The whole body, including the reset, runs only when QueryWrapper(76) returns true;
            // otherwise the handler does nothing.
            if (FieldWrapperBridge.QueryWrapper(76))
            {
                // The DialogResult of the Yes/No box is turned into its name with ToString and
                // compared with CountWrapper(2720). Only a match saves the data; either answer
                // then continues to the reset below.
                if (MessageBox.Show(FieldWrapperBridge.CountWrapper(2618), FieldWrapperBridge.CountWrapper(2702), MessageBoxButtons.YesNo).ToString() ==
                    FieldWrapperBridge.CountWrapper(2720))
                {
                    // When hasFile is true, currentFile holds the path of the last save or open,
                    // and the file is overwritten without asking for a name.
                    if (hasFile)
                    {
                        // ReadBoat runs before serializing, so whatever it puts into boat is what
                        // gets written.
                        ReadBoat();

                        try
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                            // A StreamWriter opened on a path creates the file or overwrites its
                            // existing contents.
                            TextWriter writer = new StreamWriter(currentFile);

                            serializer.Serialize(writer, boat);

                            writer.Close();
                        }
                        catch (Exception ex)
                        {
                            // An error only shows its message; the reset below still runs, so
                            // after the message is dismissed the box contents are cleared.
                            MessageBox.Show(ex.Message);
                        }
                    }

                    else
                    {
                        ReadBoat();

                        try
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                            saveBoatDialog.Filter =
                                FieldWrapperBridge.CountWrapper(2730);

                            saveBoatDialog.Title =
                                FieldWrapperBridge.CountWrapper(2766);

                            // Cancelling the save dialog returns from the whole handler, so the
                            // new scenario is not started and the boxes keep their data.
                            if (saveBoatDialog.ShowDialog() != DialogResult.OK)
                                return;

                            TextWriter writer = new StreamWriter(
                                saveBoatDialog.FileName);

                            serializer.Serialize(writer, boat);

                            writer.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }

                // Forgetting the file here means the next Save asks for a file name instead of
                // overwriting the old one.
                hasFile = false;

                currentFile = "";

                // When ListParams().CreateMethod() is true, the title includes trialDaysLeft
                // between two fixed strings; otherwise it uses a single fixed string.
                if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                    this.Text = FieldWrapperBridge.CountWrapper(2836) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
                else
                    this.Text = FieldWrapperBridge.CountWrapper(2884);

                // Only the boxes are emptied here; the boat object itself keeps its values until
                // the next ReadBoat.
                ClearBoxes();
            }
        }

        ///<summary> Clears all boat data input boxes </summary>
        private void ClearBoxes()
        {
            // When QueryWrapper(80) returns true, the method returns and the boxes keep their
            // contents.
            if (FieldWrapperBridge.QueryWrapper(80)) return;

            // The units box gets a fixed value rather than being emptied, so a unit is always
            // selected after a reset.
            unitsComboBox.Text = FieldWrapperBridge.CountWrapper(474);
            lwlTextBox.Text = "";
            bwlTextBox.Text = "";
            draughtTextBox.Text = "";
            bcTextBox.Text = "";
            betaTextBox.Text = "";
            chineLengthTextBox.Text = "";
            apTextBox.Text = "";
            atTextBox.Text = "";
            axTextBox.Text = "";
            ieTextBox.Text = "";
            dispTextBox.Text = "";
            lcgTextBox.Text = "";
            vcgTextBox.Text = "";
            lceTextBox.Text = "";
            vceTextBox.Text = "";

            // The remaining boxes are cleared whether or not EnableMethodInputs has left them
            // enabled.
            thrustAngleTextBox.Text = "";
            crossAreaTextBox.Text = "";
            vcpTextBox.Text = "";

            rudderNumTextBox.Text = "";
            rudderChordTextBox.Text = "";
            rudderThicknessTextBox.Text = "";
            rudderAreaTextBox.Text = "";

            shaftNumTextBox.Text = "";
            shaftDiameterTextBox.Text = "";
            shaftLengthTextBox.Text = "";

            strutNumTextBox.Text = "";
            strutChordTextBox.Text = "";
            strutThicknessTextBox.Text = "";
            strutAreaTextBox.Text = "";

            trimTabNumTextBox.Text = "";
            trimTabChordTextBox.Text = "";
            trimTabSpanTextBox.Text = "";
            trimTabDeflectionTextBox.Text = "";

            driveLossTextBox.Text = "";
        }

        ///<summary> Saves the boat data to the current file, or asks for a file name when there is none </summary>
        private void SaveBoat(object sender, EventArgs e)
        {
            // The save runs only when QueryWrapper(84) returns true; otherwise the handler does
            // nothing.
            if (FieldWrapperBridge.QueryWrapper(84))
            {
                // With a known file, the data is overwritten silently, and the title, hasFile and
                // currentFile stay unchanged.
                if (hasFile)
                {
                    ReadBoat();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        TextWriter writer = new StreamWriter(currentFile);

                        serializer.Serialize(writer, boat);

                        writer.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                else
                {
                    ReadBoat();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        saveBoatDialog.Filter =
                            FieldWrapperBridge.CountWrapper(2730);

                        saveBoatDialog.Title =
                            FieldWrapperBridge.CountWrapper(2766);

                        // Cancelling the dialog returns, so hasFile stays false and the next Save
                        // asks again.
                        if (saveBoatDialog.ShowDialog() != DialogResult.OK)
                            return;

                        TextWriter writer = new StreamWriter(saveBoatDialog.FileName);

                        serializer.Serialize(writer, boat);

                        writer.Close();

                        // When CreateMethod returns true, the title is CountWrapper(690), the file
                        // name and the trial days; when it returns false, the title is
                        // CountWrapper(690) alone.
                        if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                            this.Text = FieldWrapperBridge.CountWrapper(690) + saveBoatDialog.FileName + FieldWrapperBridge.CountWrapper(2906) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
                        else
                            this.Text = FieldWrapperBridge.CountWrapper(690);

                        // These fields are set only after Serialize returns, because an exception
                        // jumps straight to the catch, so a failed save leaves the previous file
                        // state in place.
                        hasFile = true;

                        currentFile = saveBoatDialog.FileName;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        ///<summary> Saves the boat data under a new file name </summary>
        private void SaveBoatAs(object sender, EventArgs e)
        {
            // Save As always shows the dialog, whatever hasFile is, and runs only when
            // QueryWrapper(88) returns true.
            if (FieldWrapperBridge.QueryWrapper(88))
            {
                ReadBoat();

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                    saveBoatDialog.Filter =
                        FieldWrapperBridge.CountWrapper(2730);

                    saveBoatDialog.Title =
                        FieldWrapperBridge.CountWrapper(2766);

                    if (saveBoatDialog.ShowDialog() != DialogResult.OK)
                        return;

                    TextWriter writer = new StreamWriter(
                        saveBoatDialog.FileName);

                    serializer.Serialize(writer, boat);

                    writer.Close();

                    if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                        this.Text = FieldWrapperBridge.CountWrapper(690) + saveBoatDialog.FileName + FieldWrapperBridge.CountWrapper(2906) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
                    else
                        this.Text = FieldWrapperBridge.CountWrapper(690);

                    // The new path replaces currentFile, so later plain Saves write to this file.
                    hasFile = true;

                    currentFile = saveBoatDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        ///<summary> Offers to save the current boat data, then opens an existing boat data file </summary>
        private void OpenBoat(object sender, EventArgs e)
        {
            // When QueryWrapper(92) returns true, the handler returns before offering to save or
            // open anything.
            if (FieldWrapperBridge.QueryWrapper(92)) return;

            // Answering No skips the save and goes straight to the open dialog below.
            if (MessageBox.Show(FieldWrapperBridge.CountWrapper(2618), FieldWrapperBridge.CountWrapper(2702), MessageBoxButtons.YesNo).ToString() == FieldWrapperBridge.CountWrapper(2720))
            {
                if (hasFile)
                {
                    ReadBoat();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        TextWriter writer = new StreamWriter(currentFile);

                        serializer.Serialize(writer, boat);

                        writer.Close();

                        // The title is set for the file just saved; it stays that way if the open
                        // dialog below is cancelled and is replaced when a file is opened.
                        if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                            this.Text = FieldWrapperBridge.CountWrapper(690) + currentFile + FieldWrapperBridge.CountWrapper(2906) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
                        else
                            this.Text = FieldWrapperBridge.CountWrapper(690);

                        // hasFile is already true in this branch, so setting it again leaves the
                        // state unchanged.
                        hasFile = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                else
                {
                    ReadBoat();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        saveBoatDialog.Filter = FieldWrapperBridge.CountWrapper(2730);

                        saveBoatDialog.Title = FieldWrapperBridge.CountWrapper(2766);

                        // Cancelling the save dialog returns from OpenBoat entirely, so the open
                        // dialog is never shown.
                        if (saveBoatDialog.ShowDialog() != DialogResult.OK)
                            return;

                        TextWriter writer = new StreamWriter(saveBoatDialog.FileName);

                        serializer.Serialize(writer, boat);

                        writer.Close();

                        // This branch chooses the title with RunMethod instead of CreateMethod,
                        // and its other choice includes the file name.
                        if (dorsanor.Stubs.SingletonParamsStub.ListParams().RunMethod())
                            this.Text = FieldWrapperBridge.CountWrapper(690) + saveBoatDialog.FileName + FieldWrapperBridge.CountWrapper(2906) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
                        else
                            this.Text = FieldWrapperBridge.CountWrapper(690) + saveBoatDialog.FileName;

                        hasFile = true;

                        currentFile = saveBoatDialog.FileName;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // The open step runs after the save prompt whatever the answer was, unless a cancelled
            // save dialog has already returned.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                openBoatDialog.Filter = FieldWrapperBridge.CountWrapper(2730);

                openBoatDialog.Title = FieldWrapperBridge.CountWrapper(2912);

                if (openBoatDialog.ShowDialog() != DialogResult.OK)
                    return;

                // The using block disposes the reader even if Deserialize throws, and boat is
                // replaced only when deserialization returns a result.
                using (TextReader reader = new StreamReader(openBoatDialog.FileName))
                    boat = (Boat)serializer.Deserialize(reader);

                if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                    this.Text = FieldWrapperBridge.CountWrapper(690) + openBoatDialog.FileName + FieldWrapperBridge.CountWrapper(2906) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
                else
                    this.Text = FieldWrapperBridge.CountWrapper(690) + openBoatDialog.FileName;

                // The boxes are filled after boat and the title have changed. If FillBoxes throws,
                // the catch shows the message and hasFile and currentFile keep their old values.
                FillBoxes();

                hasFile = true;

                currentFile = openBoatDialog.FileName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        ///<summary> Fills the input boxes from the loaded boat data </summary>
        private void FillBoxes()
        {
            // When QueryWrapper(96) returns true, the boxes keep their current text.
            if (FieldWrapperBridge.QueryWrapper(96)) return;

            // The numbers are turned into text with ToString, which formats them in the current
            // culture. The nested rudders, shafts, struts and trim_tabs objects must be non-null,
            // or reading their fields throws.
            unitsComboBox.Text = boat.units;
            lwlTextBox.Text = boat.lwl.ToString();
            bwlTextBox.Text = boat.bwl.ToString();
            draughtTextBox.Text = boat.draught.ToString();
            bcTextBox.Text = boat.bc.ToString();
            betaTextBox.Text = boat.beta.ToString();
            chineLengthTextBox.Text = boat.chine_length.ToString();
            apTextBox.Text = boat.ap.ToString();
            atTextBox.Text = boat.at.ToString();
            axTextBox.Text = boat.ax.ToString();
            ieTextBox.Text = boat.ie.ToString();
            dispTextBox.Text = boat.disp.ToString();
            lcgTextBox.Text = boat.lcg.ToString();
            vcgTextBox.Text = boat.vcg.ToString();
            lceTextBox.Text = boat.lce.ToString();
            vceTextBox.Text = boat.vce.ToString();

            thrustAngleTextBox.Text = boat.thrust_angle.ToString();
            crossAreaTextBox.Text = boat.cross_area.ToString();
            vcpTextBox.Text = boat.vcp.ToString();


            rudderNumTextBox.Text = boat.rudders.num.ToString();
            rudderChordTextBox.Text = boat.rudders.chord.ToString();
            rudderThicknessTextBox.Text = boat.rudders.thickness.ToString();
            rudderAreaTextBox.Text = boat.rudders.area.ToString();
            shaftNumTextBox.Text = boat.shafts.num.ToString();
            shaftDiameterTextBox.Text = boat.shafts.diameter.ToString();
            shaftLengthTextBox.Text = boat.shafts.length.ToString();
            strutNumTextBox.Text = boat.struts.num.ToString();
            strutChordTextBox.Text = boat.struts.chord.ToString();
            strutThicknessTextBox.Text = boat.struts.thickness.ToString();
            strutAreaTextBox.Text = boat.struts.area.ToString();
            trimTabNumTextBox.Text = boat.trim_tabs.num.ToString();
            trimTabChordTextBox.Text = boat.trim_tabs.chord.ToString();
            trimTabSpanTextBox.Text = boat.trim_tabs.span.ToString();
            trimTabDeflectionTextBox.Text = boat.trim_tabs.deflection.ToString();
            driveLossTextBox.Text = boat.drive_loss.ToString();
        }

        ///<summary> Shows the information window </summary>
        private void ShowInfo(object sender, EventArgs e)
        {
            // Each call creates a new InfoWindow and shows it without blocking, so several copies
            // can be open at once.
            new InfoWindow().Show();
        }

        ///<summary> Appends the results of the selected calculation method to a delimited text file </summary>
        private void ExportResults(object sender, EventArgs e)
        {
            // When QueryWrapper(100) returns true, the export is skipped before any dialog
            // appears.
            if (FieldWrapperBridge.QueryWrapper(100)) return;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = FieldWrapperBridge.CountWrapper(2986);
            saveFileDialog1.Filter = FieldWrapperBridge.CountWrapper(3054);

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;
                // The same separator joins both the header line and every data line, so all lines
                // have the same number of columns.
                string separator = FieldWrapperBridge.CountWrapper(3088);
                StringBuilder stringBuilder = new StringBuilder();

                // These fourteen headers must stay in the same order as the fourteen cells built
                // in AppendResultRows; reordering one without the other shifts the columns.
                string[] headers = new string[]
                {
                    FieldWrapperBridge.CountWrapper(3094),
                    FieldWrapperBridge.CountWrapper(3108),
                    FieldWrapperBridge.CountWrapper(3116),
                    FieldWrapperBridge.CountWrapper(3126),
                    FieldWrapperBridge.CountWrapper(3148),
                    FieldWrapperBridge.CountWrapper(3180),
                    FieldWrapperBridge.CountWrapper(3200),
                    FieldWrapperBridge.CountWrapper(2012),
                    FieldWrapperBridge.CountWrapper(2048),
                    FieldWrapperBridge.CountWrapper(2082),
                    FieldWrapperBridge.CountWrapper(2108),
                    FieldWrapperBridge.CountWrapper(3226),
                    FieldWrapperBridge.CountWrapper(3254),
                    FieldWrapperBridge.CountWrapper(3284),
                };

                // The header is written on every export. Because the file is appended to,
                // exporting twice to the same file gives a second header followed by its rows.
                stringBuilder.AppendLine(string.Join(separator, headers));

                // Each results array is paired with the same CountWrapper values used in
                // EnableMethodInputs and is written only if it is non-null. If the combo text
                // matches none of them, only the header line is written.
                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(892) && savitskyResults != null)
                    AppendResultRows(stringBuilder, separator, savitskyResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(912) && savitskyCorrectedResults != null)
                    AppendResultRows(stringBuilder, separator, savitskyCorrectedResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1000) && savitskyUpperResults != null)
                    AppendResultRows(stringBuilder, separator, savitskyUpperResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1022) && savitskyLowerResults != null)
                    AppendResultRows(stringBuilder, separator, savitskyLowerResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(960) && transomSternResults != null)
                    AppendResultRows(stringBuilder, separator, transomSternResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1044) && holtropMennenResults != null)
                    AppendResultRows(stringBuilder, separator, holtropMennenResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1068) && crouchResults != null)
                    AppendResultRows(stringBuilder, separator, crouchResults);

                if (resultsComboBox.Text == FieldWrapperBridge.CountWrapper(1084) && gerrResults != null)
                    AppendResultRows(stringBuilder, separator, gerrResults);

                try
                {
                    // AppendAllText creates the file if it does not exist and otherwise adds to
                    // its end, so existing content is kept.
                    File.AppendAllText(fileName, stringBuilder.ToString());
                }
                catch (Exception ex)
                {
                    // Unlike the file handlers above, this shows the full exception text,
                    // including the stack trace, and not only the message.
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        ///<summary> Writes one delimited line per result row that is set </summary>
        private static void AppendResultRows(StringBuilder stringBuilder, string separator, ResultRow[] rows)
        {
            // Null entries are skipped, so a partly filled results array exports only the rows
            // that are set; the callers check that the array itself is non-null.
            foreach (ResultRow row in rows)
            {
                if (row == null)
                    continue;

                // Numbers are formatted with ToString in the current culture, and comments is
                // placed as it is, as the last column.
                string[] cells = new string[]
                {
                    row.speed.ToString(),
                    row.length_froude.ToString(),
                    row.volume_froude.ToString(),
                    row.bare_hull_res.ToString(),
                    row.appendage_res.ToString(),
                    row.air_drag.ToString(),
                    row.margin_res.ToString(),
                    row.total_res.ToString(),
                    row.effective_power.ToString(),
                    row.shaft_power.ToString(),
                    row.engine_power.ToString(),
                    row.beam_froude.ToString(),
                    row.trim.ToString(),
                    row.comments,
                };

                stringBuilder.AppendLine(string.Join(separator, cells));
            }
        }

        ///<summary> Saves an image of the chart as a PNG file </summary>
        private void SaveChartImage(object sender, EventArgs e)
        {
            // A new dialog is created on each call; its title and filter come from CountWrapper.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = FieldWrapperBridge.CountWrapper(3304);
            dialog.Filter = FieldWrapperBridge.CountWrapper(3350);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The chart is written in PNG format, whatever extension the chosen file name has.
                chart.SaveImage(dialog.FileName, ChartImageFormat.Png);
            }
        }
    }
}

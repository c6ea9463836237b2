using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntelliLock.Bridges;
using Xunit;

namespace dorsanor.Tests
{
    /// The main window driven through its own controls and handlers: a round-bilge boat in U.S.
    /// customary units (ft, lbf), method 960 (the transom-stern regression), five speeds.
    public class WindowTests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public void Dispose() => form.Dispose();

        private T Get<T>(string name, Form1 window = null) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window ?? form);

        private static void Run(Form1 window, string handler, params object[] args) => typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, args);

        private void Calculate(string last)
        {
            Get<ComboBox>("unitsComboBox").SelectedIndex = 1;
            string[] boxes = { "densityTextBox", "1.9905", "viscosityTextBox", "1.2791e-5", "lwlTextBox", "40", "bwlTextBox", "12", "draughtTextBox", "3", "dispTextBox", "30000", "ieTextBox", "15", "atTextBox", "10", "axTextBox", "20", "driveLossTextBox", "0.97", "propulsiveEfficiencyTextBox", "50", "marginTextBox", "10", "speedCountTextBox", "5", "firstSpeedTextBox", "10", "lastSpeedTextBox", last };
            for (int i = 0; i < boxes.Length; i += 2)
                Get<TextBox>(boxes[i]).Text = boxes[i + 1];
            Get<CheckedListBox>("methodsCheckedListBox").SetItemChecked(2, true);
            Run(form, "Calculate", null, EventArgs.Empty);
            Get<ComboBox>("resultsComboBox").SelectedIndex = 2;
        }

        [Fact]
        public void CalculateFillsTheGridOfTheChosenMethod()
        {
            Calculate("18");
            DataGridView grid = Get<DataGridView>("resultsGridView");

            Assert.Equal(5, grid.Rows.Count);
            Assert.Equal(14, grid.Columns.Count);
            Assert.Equal(FieldWrapperBridge.CountWrapper(1518), grid.Columns[3].HeaderText);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(10.0 + 2 * i, (double)grid.Rows[i].Cells[0].Value, 9);
                double total = (double)grid.Rows[i].Cells[7].Value;
                Assert.True(total > 0 && (i == 0 || total > (double)grid.Rows[i - 1].Cells[7].Value));
                Assert.Equal(1.1 * (double)grid.Rows[i].Cells[3].Value, (double)grid.Rows[i].Cells[3].Value + (double)grid.Rows[i].Cells[6].Value, 6);
            }

            Get<ComboBox>("resultsComboBox").SelectedIndex = 0;
            Assert.Equal(0, grid.Rows.Count);

            // no point count (empty, zero or not a number) gives no rows
            Get<TextBox>("speedCountTextBox").Text = "";
            Run(form, "Calculate", null, EventArgs.Empty);
            Get<ComboBox>("resultsComboBox").SelectedIndex = 2;
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void ExportWritesEveryColumnWithTheComments()
        {
            Calculate("30");
            StringBuilder file = new StringBuilder();
            typeof(Form1).GetMethod("AppendResultRows", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file, ";", Get<ResultRow[]>("transomSternResults") });

            string[] lines = file.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(5, lines.Length);
            Assert.All(lines, line => Assert.Equal(14, line.Split(';').Length));
            Assert.Equal("", lines[0].Split(';')[13]);
            Assert.Equal(FieldWrapperBridge.CountWrapper(14484), lines[4].Split(';')[13]);
        }

        [Fact]
        public void ChartPlotsTheChosenQuantityOfTheCheckedMethods()
        {
            Calculate("18");
            Get<CheckedListBox>("checkedListBox1").SetItemChecked(2, true);
            Get<ComboBox>("comboBox2").SelectedIndex = 1;
            Chart chart = Get<Chart>("chart");
            ResultRow[] rows = Get<ResultRow[]>("transomSternResults");

            Assert.Single(chart.Series);
            Assert.Equal(rows[3].effective_power, chart.Series[0].Points[3].YValues[0]);
        }

        [Fact]
        public void UnitsSetTheUnitLabelsAndTheDefaultWater()
        {
            ComboBox units = Get<ComboBox>("unitsComboBox");
            units.SelectedIndex = 1; // U.S. customary
            Assert.Equal(FieldWrapperBridge.CountWrapper(802), Get<Label>("label27").Text);
            Assert.Equal(FieldWrapperBridge.CountWrapper(874), Get<TextBox>("densityTextBox").Text);

            units.SelectedIndex = 0; // SI
            Assert.Equal(FieldWrapperBridge.CountWrapper(748), Get<Label>("label27").Text);
            Assert.Equal(FieldWrapperBridge.CountWrapper(842), Get<TextBox>("densityTextBox").Text);
        }

        [Fact]
        public void CheckedMethodsEnableTheBoxesTheyRead()
        {
            CheckedListBox methods = Get<CheckedListBox>("methodsCheckedListBox");
            methods.SetItemChecked(6, true); // 1068 alone: lwl, disp and its constant
            methods.SelectedIndex = 6;
            Assert.True(Get<TextBox>("lwlTextBox").Enabled && Get<TextBox>("dispTextBox").Enabled && Get<TextBox>("crouchConstantTextBox").Enabled);
            Assert.False(Get<TextBox>("bwlTextBox").Enabled || Get<TextBox>("correctionFactorTextBox").Enabled);

            methods.SetItemChecked(1, true); // and 912: its correction factor too
            methods.SelectedIndex = 1;
            Assert.True(Get<TextBox>("correctionFactorTextBox").Enabled);
        }
    
        [Fact]
        public void SavedBoatOpensIntoEveryBoxAndGivesTheSameThrust()
        {
            Calculate("18");
            string[] boxes = { "bcTextBox", "9", "betaTextBox", "15", "chineLengthTextBox", "30", "apTextBox", "250", "lcgTextBox", "12", "bladesTextBox", "3", "wakeFractionTextBox", "0.9", "thrustDeductionTextBox", "0.95", "relativeRotativeTextBox", "1", "rudderNumTextBox", "1", "rudderChordTextBox", "1.5", "crossAreaTextBox", "60" };
            for (int i = 0; i < boxes.Length; i += 2)
                Get<TextBox>(boxes[i]).Text = boxes[i + 1];
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            typeof(Form1).GetField("hasFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            typeof(Form1).GetField("currentFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
            Run(form, "SaveBoat", null, EventArgs.Empty); // Save to the boat's file
            Run(form, "ShowThrust", null, EventArgs.Empty); // the thrust check
            double shown = double.Parse(Get<TextBox>("thrustTextBox").Text);

            using (Form1 opened = new Form1())
            {
                // Open reads the file as OpenBoat does, after its dialogs
                using (StreamReader reader = new StreamReader(file))
                    typeof(Form1).GetField("boat", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(opened, new System.Xml.Serialization.XmlSerializer(typeof(Boat)).Deserialize(reader));
                File.Delete(file);
                Run(opened, "FillBoxes");

                foreach (string box in new[] { "lwlTextBox", "bwlTextBox", "draughtTextBox", "bcTextBox", "betaTextBox", "chineLengthTextBox", "apTextBox", "atTextBox", "axTextBox", "ieTextBox", "dispTextBox", "lcgTextBox", "crossAreaTextBox", "rudderNumTextBox", "rudderChordTextBox", "driveLossTextBox" })
                    Assert.Equal(Get<TextBox>(box).Text, Get<TextBox>(box, opened).Text);
                Assert.Equal(Get<ComboBox>("unitsComboBox").Text, Get<ComboBox>("unitsComboBox", opened).Text);
                Boat boat = Get<Boat>("boat", opened);
                Assert.NotEqual(0, shown);
                Assert.Equal(shown, boat.propeller.thrust(boat, 2.5, 2600, 30, 1, 1, 0.75), 9);
            }
        }
    }
}

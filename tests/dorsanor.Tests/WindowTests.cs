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
            Get<ComboBox>("m_Definition").SelectedIndex = 1;
            string[] boxes = { "_Page", "1.9905", "_Getter", "1.2791e-5", "m_Producer", "40", "map", "12", "worker", "3", "struct", "30000", "_Rules", "15", "m_Role", "10", "m_Queue", "20", "m_WrapperDispatcher", "0.97", "_MethodDispatcher", "50", "m_AuthenticationDispatcher", "10", "m_TaskDispatcher", "5", "_InfoDispatcher", "10", "_MapperDispatcher", last };
            for (int i = 0; i < boxes.Length; i += 2)
                Get<TextBox>(boxes[i]).Text = boxes[i + 1];
            Get<CheckedListBox>("_SchemaDispatcher").SetItemChecked(2, true);
            Run(form, "PatchComparator", null, EventArgs.Empty);
            Get<ComboBox>("_TokenWrapper").SelectedIndex = 2;
        }

        [Fact]
        public void CalculateFillsTheGridOfTheChosenMethod()
        {
            Calculate("18");
            DataGridView grid = Get<DataGridView>("m_RuleWrapper");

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

            Get<ComboBox>("_TokenWrapper").SelectedIndex = 0;
            Assert.Equal(0, grid.Rows.Count);

            // no point count (empty, zero or not a number) gives no rows
            Get<TextBox>("m_TaskDispatcher").Text = "";
            Run(form, "PatchComparator", null, EventArgs.Empty);
            Get<ComboBox>("_TokenWrapper").SelectedIndex = 2;
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void ExportWritesEveryColumnWithTheComments()
        {
            Calculate("30");
            StringBuilder file = new StringBuilder();
            typeof(Form1).GetMethod("AppendResultRows", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file, ";", Get<ResultRow[]>("value") });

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
            Chart chart = Get<Chart>("m_HelperWrapper");
            ResultRow[] rows = Get<ResultRow[]>("value");

            Assert.Single(chart.Series);
            Assert.Equal(rows[3].effective_power, chart.Series[0].Points[3].YValues[0]);
        }

        [Fact]
        public void UnitsSetTheUnitLabelsAndTheDefaultWater()
        {
            ComboBox units = Get<ComboBox>("m_Definition");
            units.SelectedIndex = 1; // U.S. customary
            Assert.Equal(FieldWrapperBridge.CountWrapper(802), Get<Label>("label27").Text);
            Assert.Equal(FieldWrapperBridge.CountWrapper(874), Get<TextBox>("_Page").Text);

            units.SelectedIndex = 0; // SI
            Assert.Equal(FieldWrapperBridge.CountWrapper(748), Get<Label>("label27").Text);
            Assert.Equal(FieldWrapperBridge.CountWrapper(842), Get<TextBox>("_Page").Text);
        }

        [Fact]
        public void CheckedMethodsEnableTheBoxesTheyRead()
        {
            CheckedListBox methods = Get<CheckedListBox>("_SchemaDispatcher");
            methods.SetItemChecked(6, true); // 1068 alone: lwl, disp and its constant
            methods.SelectedIndex = 6;
            Assert.True(Get<TextBox>("m_Producer").Enabled && Get<TextBox>("struct").Enabled && Get<TextBox>("m_Filter").Enabled);
            Assert.False(Get<TextBox>("map").Enabled || Get<TextBox>("m_Algo").Enabled);

            methods.SetItemChecked(1, true); // and 912: its correction factor too
            methods.SelectedIndex = 1;
            Assert.True(Get<TextBox>("m_Algo").Enabled);
        }
    
        [Fact]
        public void SavedBoatOpensIntoEveryBoxAndGivesTheSameThrust()
        {
            Calculate("18");
            string[] boxes = { "container", "9", "m_Test", "15", "iterator", "30", "m_Mapping", "250", "_Pool", "12", "messageWrapper", "3", "m_ServiceWrapper", "0.9", "serializerWrapper", "0.95", "configurationWrapper", "1", "_DicWrapper", "1", "repositoryWrapper", "1.5", "testsWrapper", "60" };
            for (int i = 0; i < boxes.Length; i += 2)
                Get<TextBox>(boxes[i]).Text = boxes[i + 1];
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            typeof(Form1).GetField("_State", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            typeof(Form1).GetField("_Strategy", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
            Run(form, "CountComparator", null, EventArgs.Empty); // Save to the boat's file
            Run(form, "ListComparator", null, EventArgs.Empty); // the thrust check
            double shown = double.Parse(Get<TextBox>("_FactoryWrapper").Text);

            using (Form1 opened = new Form1())
            {
                // Open reads the file as CallComparator does, after its dialogs
                using (StreamReader reader = new StreamReader(file))
                    typeof(Form1).GetField("_Request", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(opened, new System.Xml.Serialization.XmlSerializer(typeof(Boat)).Deserialize(reader));
                File.Delete(file);
                Run(opened, "DisableComparator");

                foreach (string box in new[] { "m_Producer", "map", "worker", "container", "m_Test", "iterator", "m_Mapping", "m_Role", "m_Queue", "_Rules", "struct", "_Pool", "testsWrapper", "_DicWrapper", "repositoryWrapper", "m_WrapperDispatcher" })
                    Assert.Equal(Get<TextBox>(box).Text, Get<TextBox>(box, opened).Text);
                Assert.Equal(Get<ComboBox>("m_Definition").Text, Get<ComboBox>("m_Definition", opened).Text);
                Boat boat = Get<Boat>("_Request", opened);
                Assert.NotEqual(0, shown);
                Assert.Equal(shown, boat.propeller.thrust(boat, 2.5, 2600, 30, 1, 1, 0.75), 9);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntelliLock.Bridges;
using dorsanor.Stubs;

namespace dorsanor
{
    public partial class Form1
    {
        private static readonly int[] MethodIds = { 892, 912, 960, 1000, 1022, 1044, 1068, 1084 };

        public Form1()
        {
            InitializeComponent();

            trialDaysLeft = SingletonParamsStub.ListParams().IncludeMethod(); // the trial days left, when CreateMethod() says the days lock is on
            if (SingletonParamsStub.ListParams().CreateMethod())
                this.Text = FieldWrapperBridge.CountWrapper(2836) + trialDaysLeft + FieldWrapperBridge.CountWrapper(2860);
            else
                this.Text = FieldWrapperBridge.CountWrapper(2884);

            unitsComboBox.SelectedIndex = 0;
            EnablePropellerBoxes(this, EventArgs.Empty);
        }

        ///<summary> Plots the chosen quantity of the methods checked on the chart page against speed </summary>
        private void PlotChart()
        {
            chart.Series.Clear();
            bool force = comboBox2.Text == FieldWrapperBridge.CountWrapper(2012);
            chart.ChartAreas[0].AxisX.Title = FieldWrapperBridge.CountWrapper(3094);
            chart.ChartAreas[0].AxisY.Title = comboBox2.Text + " " + (force ? label71.Text : label70.Text);

            ResultRow[][] results = { savitskyResults, savitskyCorrectedResults, transomSternResults, savitskyUpperResults, savitskyLowerResults, holtropMennenResults, crouchResults, gerrResults };
            for (int m = 0; m < MethodIds.Length; m++)
            {
                if (results[m] == null || !checkedListBox1.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(MethodIds[m])))
                    continue;

                Series series = chart.Series.Add(FieldWrapperBridge.CountWrapper(MethodIds[m]));
                series.ChartType = SeriesChartType.Line;
                foreach (ResultRow row in results[m])
                {
                    if (row == null)
                        continue;
                    double y = force ? row.total_res
                        : comboBox2.Text == FieldWrapperBridge.CountWrapper(2048) ? row.effective_power
                        : comboBox2.Text == FieldWrapperBridge.CountWrapper(2082) ? row.shaft_power
                        : row.engine_power;
                    if (!double.IsNaN(y) && !double.IsInfinity(y))
                        series.Points.AddXY(row.speed, y);
                }
            }
            chart.Invalidate();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();

            menuStrip1 = new MenuStrip();
            toolStripMenuItem1 = new ToolStripMenuItem("&File");
            toolStripMenuItem2 = new ToolStripMenuItem("&New", null, NewBoat);
            toolStripMenuItem3 = new ToolStripMenuItem("&Open...", null, OpenBoat);
            toolStripMenuItem4 = new ToolStripMenuItem("&Save", null, SaveBoat);
            toolStripMenuItem5 = new ToolStripMenuItem("Save &As...", null, SaveBoatAs);
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItem6 = new ToolStripMenuItem("&Export results...", null, ExportResults);
            toolStripMenuItem7 = new ToolStripMenuItem("Save &chart image...", null, SaveChartImage);
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripMenuItem8 = new ToolStripMenuItem("E&xit", null, ExitProgram);
            toolStripMenuItem9 = new ToolStripMenuItem("&Help");
            toolStripMenuItem10 = new ToolStripMenuItem("&Info", null, ShowInfo);
            toolStripMenuItem11 = new ToolStripMenuItem("&Help", null, ShowHelp);
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, toolStripSeparator1, toolStripMenuItem6, toolStripMenuItem7, toolStripSeparator2, toolStripMenuItem8 });
            toolStripMenuItem9.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem10, toolStripMenuItem11 });
            menuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem9 });

            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            tabPage1 = Page(tabControl1, "Boat");
            tabPage2 = Page(tabControl1, "Settings and results");
            tabControl2 = new TabControl { Dock = DockStyle.Fill };
            tabPage1.Controls.Add(tabControl2);
            tabPage3 = Page(tabControl2, "Hull");
            tabPage4 = Page(tabControl2, "Appendages");
            tabPage5 = Page(tabControl2, "Air drag");
            tabPage8 = Page(tabControl2, "Propulsion");
            tabPage9 = Page(tabControl2, "Calculation");

            // settings: units, density, viscosity
            groupBox1 = Group(tabPage2, "Settings", 8, 8, 3);
            unitsComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            unitsComboBox.Items.AddRange(new object[] { FieldWrapperBridge.CountWrapper(474), FieldWrapperBridge.CountWrapper(11556) });
            unitsComboBox.SelectedIndexChanged += UpdateUnitLabels;
            unitsComboBox.SelectedIndexChanged += UpdateDefaultValues;
            Row(groupBox1, 0, "units", unitsComboBox);
            Row(groupBox1, 1, "density", densityTextBox = new TextBox());
            Row(groupBox1, 2, "viscosity", viscosityTextBox = new TextBox());

            // hull
            groupBox2 = Group(tabPage3, "Thrust line", 8, 8, 4);
            Row(groupBox2, 0, "lce", lceTextBox = new TextBox(), label4 = new Label());
            Row(groupBox2, 1, "vce", vceTextBox = new TextBox(), label6 = new Label());
            Row(groupBox2, 2, "thrust_angle", thrustAngleTextBox = new TextBox());
            Row(groupBox2, 3, "drive_loss", driveLossTextBox = new TextBox());
            groupBox3 = Group(tabPage3, "Planing hull", 8, 140, 7);
            Row(groupBox3, 0, "beta", betaTextBox = new TextBox());
            Row(groupBox3, 1, "bc", bcTextBox = new TextBox(), label13 = new Label());
            Row(groupBox3, 2, "chine_length", chineLengthTextBox = new TextBox(), label15 = new Label());
            Row(groupBox3, 3, "ap", apTextBox = new TextBox(), label16 = new Label());
            Row(groupBox3, 4, "lcg", lcgTextBox = new TextBox(), label18 = new Label());
            Row(groupBox3, 5, "vcg", vcgTextBox = new TextBox(), label20 = new Label());
            Row(groupBox3, 6, "shaftDepth", shaftDepthTextBox = new TextBox(), label22 = new Label());
            groupBox4 = Group(tabPage3, "Main dimensions", 310, 8, 7);
            Row(groupBox4, 0, "ie", ieTextBox = new TextBox());
            Row(groupBox4, 1, "lwl", lwlTextBox = new TextBox(), label27 = new Label());
            Row(groupBox4, 2, "at", atTextBox = new TextBox(), label28 = new Label());
            Row(groupBox4, 3, "bwl", bwlTextBox = new TextBox(), label31 = new Label());
            Row(groupBox4, 4, "ax", axTextBox = new TextBox(), label32 = new Label());
            Row(groupBox4, 5, "disp", dispTextBox = new TextBox(), label34 = new Label());
            Row(groupBox4, 6, "draught", draughtTextBox = new TextBox(), label36 = new Label());

            // appendages
            groupBox8 = Group(tabPage4, "rudders", 8, 8, 4);
            Row(groupBox8, 0, "num", rudderNumTextBox = new TextBox());
            Row(groupBox8, 1, "chord", rudderChordTextBox = new TextBox(), label58 = new Label());
            Row(groupBox8, 2, "thickness", rudderThicknessTextBox = new TextBox(), label60 = new Label());
            Row(groupBox8, 3, "area", rudderAreaTextBox = new TextBox(), label61 = new Label());
            groupBox7 = Group(tabPage4, "shafts", 310, 8, 3);
            Row(groupBox7, 0, "num", shaftNumTextBox = new TextBox());
            Row(groupBox7, 1, "diameter", shaftDiameterTextBox = new TextBox(), label53 = new Label());
            Row(groupBox7, 2, "length", shaftLengthTextBox = new TextBox(), label55 = new Label());
            groupBox6 = Group(tabPage4, "struts", 8, 150, 4);
            Row(groupBox6, 0, "num", strutNumTextBox = new TextBox());
            Row(groupBox6, 1, "chord", strutChordTextBox = new TextBox(), label46 = new Label());
            Row(groupBox6, 2, "thickness", strutThicknessTextBox = new TextBox(), label48 = new Label());
            Row(groupBox6, 3, "area", strutAreaTextBox = new TextBox(), label49 = new Label());
            groupBox5 = Group(tabPage4, "trim_tabs", 310, 150, 4);
            Row(groupBox5, 0, "num", trimTabNumTextBox = new TextBox());
            Row(groupBox5, 1, "chord", trimTabChordTextBox = new TextBox(), label39 = new Label());
            Row(groupBox5, 2, "span", trimTabSpanTextBox = new TextBox(), label41 = new Label());
            Row(groupBox5, 3, "deflection", trimTabDeflectionTextBox = new TextBox());

            // air drag
            groupBox9 = Group(tabPage5, "Air drag", 8, 8, 3);
            Row(groupBox9, 0, "cross_area", crossAreaTextBox = new TextBox(), label64 = new Label());
            Row(groupBox9, 1, "airDragCoefficient", airDragCoefficientTextBox = new TextBox());
            Row(groupBox9, 2, "vcp", vcpTextBox = new TextBox(), label67 = new Label());

            // propulsion: the propeller variables are typed in when their combo holds CountWrapper(1876)
            groupBox11 = Group(tabPage8, "Propulsion factors", 8, 8, 4);
            Row(groupBox11, 0, "wake_fraction", wakeFractionTextBox = new TextBox());
            Row(groupBox11, 1, "thrust_deduction", thrustDeductionTextBox = new TextBox());
            Row(groupBox11, 2, "relative_rotative", relativeRotativeTextBox = new TextBox());
            button2 = Add(groupBox11, new Button { Text = "Thrust" }, 150, 98, 80, 24);
            button2.Click += ShowThrust;
            groupBox10 = Group(tabPage8, "Thrust", 8, 150, 3);
            thrustTextBox = Add(groupBox10, new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 8, 20, 270, 70);
            groupBox12 = Group(tabPage8, "propeller", 310, 8, 4);
            Row(groupBox12, 0, "diameter", diameterTextBox = new TextBox(), diameterComboBox = PropellerCombo());
            Row(groupBox12, 1, "pitch", pitchTextBox = new TextBox(), pitchComboBox = PropellerCombo());
            Row(groupBox12, 2, "dar", darTextBox = new TextBox(), darComboBox = PropellerCombo());
            Row(groupBox12, 3, "blades", bladesTextBox = new TextBox());
            groupBox13 = Group(tabPage8, "engine", 310, 150, 7);
            Row(groupBox13, 0, "num_of_engines", numOfEnginesTextBox = new TextBox());
            Row(groupBox13, 1, "name", engineNameTextBox = new TextBox());
            Row(groupBox13, 2, "maxRpm", maxRpmTextBox = new TextBox());
            Row(groupBox13, 3, "power", powerTextBox = new TextBox());
            Row(groupBox13, 4, "torque", torqueTextBox = new TextBox());
            Row(groupBox13, 5, "gratio", gearRatioTextBox = new TextBox(), gearRatioComboBox = PropellerCombo());
            Row(groupBox13, 6, "propulsiveEfficiency", propulsiveEfficiencyTextBox = new TextBox());

            // calculation: speeds, settings and methods
            groupBox14 = Group(tabPage9, "Calculation", 8, 8, 8);
            Row(groupBox14, 0, "count", speedCountTextBox = new TextBox());
            Row(groupBox14, 1, "first", firstSpeedTextBox = new TextBox());
            Row(groupBox14, 2, "last", lastSpeedTextBox = new TextBox());
            Row(groupBox14, 3, "marginPercent", marginTextBox = new TextBox());
            Row(groupBox14, 4, "correlationAllowance", correlationAllowanceTextBox = new TextBox());
            Row(groupBox14, 5, "correctionFactor", correctionFactorTextBox = new TextBox());
            Row(groupBox14, 6, "crouchConstant", crouchConstantTextBox = new TextBox());
            groupBox15 = Group(tabPage9, "Methods", 310, 8, 8);
            methodsCheckedListBox = Add(groupBox15, MethodList(), 8, 20, 270, 150);
            methodsCheckedListBox.SelectedIndexChanged += EnableMethodInputs;
            button3 = Add(groupBox15, new Button { Text = "Calculate" }, 8, 180, 100, 24);
            button3.Click += Calculate;
            button4 = Add(groupBox15, new Button { Text = "Export..." }, 116, 180, 100, 24);
            button4.Click += ExportResults;

            // results: table and chart
            tabControl3 = new TabControl { Bounds = new Rectangle(8, 124, 770, 400) };
            tabPage2.Controls.Add(tabControl3);
            tabPage6 = Page(tabControl3, "Table");
            tabPage7 = Page(tabControl3, "Chart");
            resultsComboBox = Add(tabPage6, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 8, 8, 200, 21);
            foreach (int id in MethodIds)
                resultsComboBox.Items.Add(FieldWrapperBridge.CountWrapper(id));
            resultsComboBox.Items.Add(FieldWrapperBridge.CountWrapper(1900));
            resultsComboBox.SelectedIndexChanged += UpdateResultsGrid;
            resultsGridView = Add(tabPage6, new DataGridView { AllowUserToAddRows = false, ReadOnly = true }, 8, 36, 744, 330);
            int[] headers = { 3094, 3108, 3116, 3126, 3148, 3180, 3200, 2012, 2048, 2082, 2108, 3226, 3254, 3284 };
            List<DataGridViewTextBoxColumn> columns = new List<DataGridViewTextBoxColumn>();
            foreach (int id in headers)
                columns.Add(new DataGridViewTextBoxColumn { HeaderText = FieldWrapperBridge.CountWrapper(id) });
            dataGridViewTextBoxColumn1 = columns[0]; dataGridViewTextBoxColumn2 = columns[1]; dataGridViewTextBoxColumn3 = columns[2];
            dataGridViewTextBoxColumn4 = columns[3]; dataGridViewTextBoxColumn5 = columns[4]; dataGridViewTextBoxColumn6 = columns[5];
            dataGridViewTextBoxColumn7 = columns[6]; dataGridViewTextBoxColumn8 = columns[7]; dataGridViewTextBoxColumn9 = columns[8];
            dataGridViewTextBoxColumn10 = columns[9]; dataGridViewTextBoxColumn11 = columns[10]; dataGridViewTextBoxColumn12 = columns[11];
            dataGridViewTextBoxColumn13 = columns[12]; dataGridViewTextBoxColumn14 = columns[13];
            resultsGridView.Columns.AddRange(columns.ToArray());

            checkedListBox1 = Add(tabPage7, MethodList(), 8, 8, 160, 150);
            checkedListBox1.SelectedIndexChanged += UpdateChart;
            comboBox2 = Add(tabPage7, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 8, 166, 160, 21);
            comboBox2.Items.AddRange(new object[] { FieldWrapperBridge.CountWrapper(2012), FieldWrapperBridge.CountWrapper(2048), FieldWrapperBridge.CountWrapper(2082), FieldWrapperBridge.CountWrapper(2108) });
            comboBox2.SelectedIndex = 0;
            comboBox2.SelectedIndexChanged += UpdateChart;
            label71 = Add(tabPage7, new Label(), 8, 196, 160, 20);
            label70 = Add(tabPage7, new Label(), 8, 218, 160, 20);
            chart = Add(tabPage7, new Chart(), 176, 8, 576, 356);
            chart.ChartAreas.Add(new ChartArea());

            saveBoatDialog = new SaveFileDialog();
            openBoatDialog = new OpenFileDialog();

            ClientSize = new Size(800, 580);
            Controls.Add(tabControl1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            FormClosed += OfferSaveOnClose;
            ResumeLayout(false);
            PerformLayout();
        }

        private static TabPage Page(TabControl parent, string text)
        {
            TabPage page = new TabPage(text);
            parent.TabPages.Add(page);
            return page;
        }

        private static GroupBox Group(Control parent, string text, int x, int y, int rows)
        {
            return Add(parent, new GroupBox { Text = text }, x, y, 294, 30 + rows * 26);
        }

        private static T Add<T>(Control parent, T control, int x, int y, int width, int height) where T : Control
        {
            control.SetBounds(x, y, width, height);
            parent.Controls.Add(control);
            return control;
        }

        ///<summary> One input row: caption, box, and the unit label or combo beside the box </summary>
        private static void Row(Control parent, int row, string caption, Control box, Control unit = null)
        {
            int y = 20 + row * 26;
            Add(parent, new Label { Text = caption }, 8, y + 3, 130, 20);
            Add(parent, box, 140, y, 80, 20);
            if (unit != null)
                Add(parent, unit, 226, y, 62, 20);
        }

        private ComboBox PropellerCombo()
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(new object[] { FieldWrapperBridge.CountWrapper(1876), FieldWrapperBridge.CountWrapper(1888) });
            combo.SelectedIndexChanged += EnablePropellerBoxes;
            return combo;
        }

        private static CheckedListBox MethodList()
        {
            CheckedListBox list = new CheckedListBox { CheckOnClick = true };
            foreach (int id in MethodIds)
                list.Items.Add(FieldWrapperBridge.CountWrapper(id));
            return list;
        }
    }
}

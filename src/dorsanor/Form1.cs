/*
 * Declares the main window of a Windows Forms program for entering boat data and viewing results.
 * It holds the current Boat, one ResultRow array for each prediction method named by the fields,
 * file state and a trial-day count. It also holds the designer-created controls: tabs for fluid,
 * hull, appendage, air, propulsion and speed-range input, and a results grid and chart. Both event
 * handlers compare unitsComboBox.Text with the string from FieldWrapperBridge.CountWrapper(474)
 * and take one of two text sets. UpdateUnitLabels rewrites the unit captions beside the input
 * boxes, and UpdateDefaultValues refills the fluid viscosity and density boxes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntelliLock.Bridges;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Boat instance the form works on; as a reference-type field it starts out null until
        /// something assigns it.
        /// </summary>
        private Boat boat;

        /// <summary>
        /// Result rows are kept in a separate array for each method named by its field, so each
        /// method's output can be selected, shown or plotted on its own; every one of these arrays
        /// starts out null.
        /// </summary>
        private ResultRow[] savitskyResults;

        /// <summary>
        /// Separate from savitskyResults, so plain and corrected rows can be held at the same time.
        /// </summary>
        private ResultRow[] savitskyCorrectedResults;

        private ResultRow[] transomSternResults;

        /// <summary>
        /// Upper and lower Savitsky rows are stored apart rather than merged, so each keeps its own
        /// row count.
        /// </summary>
        private ResultRow[] savitskyUpperResults;

        private ResultRow[] savitskyLowerResults;

        private ResultRow[] holtropMennenResults;

        private ResultRow[] crouchResults;

        /// <summary>
        /// Last of the per-method result arrays; like the others it is null until results are
        /// assigned.
        /// </summary>
        private ResultRow[] gerrResults;

        /// <summary>
        /// Flag for whether the form is bound to a file; it starts false.
        /// </summary>
        private bool hasFile;

        /// <summary>
        /// Name of the current file; it starts null, so reading it before a value is set yields
        /// null rather than a path.
        /// </summary>
        private string currentFile;

        /// <summary>
        /// Remaining trial days as an int; it is zero until assigned.
        /// </summary>
        private int trialDaysLeft;

        /// <summary>
        /// Standard Windows Forms designer container for non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Main menu; its items and separators are the toolStripMenuItem and toolStripSeparator
        /// fields that follow.
        /// </summary>
        private MenuStrip menuStrip1;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripMenuItem toolStripMenuItem2;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripMenuItem toolStripMenuItem4;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem toolStripMenuItem5;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem toolStripMenuItem6;

        private ToolStripMenuItem toolStripMenuItem7;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem toolStripMenuItem8;

        private ToolStripMenuItem toolStripMenuItem9;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private GroupBox groupBox1;

        /// <summary>
        /// Its Text is the only value both handlers below read to choose a text set. The comparison
        /// is exact, so any other text, including an empty one, takes the else branch.
        /// </summary>
        private ComboBox unitsComboBox;

        /// <summary>
        /// Density and viscosity boxes hold strings that UpdateDefaultValues overwrites, so a value
        /// typed here is lost when that handler runs.
        /// </summary>
        private TextBox densityTextBox;

        private TextBox viscosityTextBox;

        private Button button1;

        private Label label1;

        private Label label2;

        private Label label3;

        private TabControl tabControl1;

        private ImageList imageList1;

        private TabControl tabControl2;

        private TabPage tabPage3;

        private GroupBox groupBox2;

        private Label label4;

        private TextBox lceTextBox;

        private Label label5;

        private Label label6;

        private TextBox vceTextBox;

        private Label label7;

        private Label label8;

        private TextBox thrustAngleTextBox;

        private Label label9;

        private Label label10;

        private TextBox driveLossTextBox;

        private GroupBox groupBox3;

        private TextBox betaTextBox;

        private Label label11;

        private TextBox bcTextBox;

        private Label label12;

        private Label label13;

        private TextBox chineLengthTextBox;

        private Label label14;

        private Label label15;

        private Label label16;

        private TextBox apTextBox;

        private Label label17;

        private Label label18;

        private TextBox lcgTextBox;

        private Label label19;

        private Label label20;

        private TextBox vcgTextBox;

        private Label label21;

        private Label label22;

        private Label label23;

        private TextBox shaftDepthTextBox;

        private GroupBox groupBox4;

        private Label label24;

        private TextBox ieTextBox;

        private Label label25;

        private Label label26;

        private TextBox lwlTextBox;

        private Label label27;

        private Label label28;

        private TextBox atTextBox;

        private Label label29;

        private Label label30;

        private TextBox bwlTextBox;

        private Label label31;

        private Label label32;

        private TextBox axTextBox;

        private Label label33;

        private Label label34;

        private TextBox dispTextBox;

        private Label label35;

        private Label label36;

        private Label label37;

        private TextBox draughtTextBox;

        private TabPage tabPage4;

        private GroupBox groupBox5;

        private TextBox trimTabNumTextBox;

        private Label label38;

        private Label label39;

        private TextBox trimTabChordTextBox;

        private Label label40;

        private Label label41;

        private TextBox trimTabSpanTextBox;

        private Label label42;

        private Label label43;

        private Label label44;

        private TextBox trimTabDeflectionTextBox;

        private GroupBox groupBox6;

        private TextBox strutNumTextBox;

        private Label label45;

        private Label label46;

        private TextBox strutChordTextBox;

        private Label label47;

        private Label label48;

        private TextBox strutThicknessTextBox;

        private Label label49;

        private Label label50;

        private Label label51;

        private TextBox strutAreaTextBox;

        private GroupBox groupBox7;

        private TextBox shaftNumTextBox;

        private Label label52;

        private Label label53;

        private TextBox shaftDiameterTextBox;

        private Label label54;

        private Label label55;

        private TextBox shaftLengthTextBox;

        private Label label56;

        private GroupBox groupBox8;

        private TextBox rudderNumTextBox;

        private Label label57;

        private Label label58;

        private TextBox rudderChordTextBox;

        private Label label59;

        private Label label60;

        private TextBox rudderThicknessTextBox;

        private Label label61;

        private Label label62;

        private Label label63;

        private TextBox rudderAreaTextBox;

        private TabPage tabPage5;

        private GroupBox groupBox9;

        private Label label64;

        private TextBox crossAreaTextBox;

        private Label label65;

        private TextBox airDragCoefficientTextBox;

        private Label label66;

        private Label label67;

        private TextBox vcpTextBox;

        private Label label68;

        private TabControl tabControl3;

        private TabPage tabPage6;

        /// <summary>
        /// Presumably picks which stored result array the grid shows; the grid has fourteen text
        /// columns declared below.
        /// </summary>
        private ComboBox resultsComboBox;

        private DataGridView resultsGridView;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;

        private TabPage tabPage7;

        private Label label69;

        private CheckedListBox checkedListBox1;

        private ComboBox comboBox2;

        /// <summary>
        /// Chart control from the DataVisualization.Charting library.
        /// </summary>
        private Chart chart;

        private Label label70;

        private Label label71;

        /// <summary>
        /// Save and open dialogs for boat files, paired with hasFile and currentFile.
        /// </summary>
        private SaveFileDialog saveBoatDialog;

        private OpenFileDialog openBoatDialog;

        private ColorDialog colorDialog1;

        private ToolStripMenuItem toolStripMenuItem10;

        private TabPage tabPage8;

        private GroupBox groupBox10;

        private Label label72;

        private TextBox thrustTextBox;

        private GroupBox groupBox11;

        private Label label73;

        private Label label74;

        private ComboBox comboBox3;

        private TextBox wakeFractionTextBox;

        private Label label75;

        private Label label76;

        private TextBox thrustDeductionTextBox;

        private Label label77;

        private Label label78;

        private TextBox relativeRotativeTextBox;

        private Button button2;

        private GroupBox groupBox12;

        private ComboBox diameterComboBox;

        private ComboBox pitchComboBox;

        private ComboBox darComboBox;

        private TextBox diameterTextBox;

        private TextBox pitchTextBox;

        private Label label79;

        private Label label80;

        private Label label81;

        private TextBox darTextBox;

        private Label label82;

        private TextBox bladesTextBox;

        private Label label83;

        private GroupBox groupBox13;

        private Label label84;

        private TextBox numOfEnginesTextBox;

        private TextBox engineNameTextBox;

        private Label label85;

        private Label label86;

        private TextBox maxRpmTextBox;

        private TextBox powerTextBox;

        private Label label87;

        private Label label88;

        private Label label89;

        private TextBox torqueTextBox;

        private Label label90;

        private TextBox propulsiveEfficiencyTextBox;

        private Label label91;

        private Label label92;

        private ComboBox comboBox7;

        private Label label93;

        private ComboBox comboBox8;

        private Label label94;

        private ComboBox gearRatioComboBox;

        private TextBox gearRatioTextBox;

        private Label label95;

        private Label label96;

        private TabPage tabPage9;

        private GroupBox groupBox14;

        private TextBox speedCountTextBox;

        private TextBox firstSpeedTextBox;

        private Label label97;

        private Label label98;

        private TextBox lastSpeedTextBox;

        private Label label99;

        private TextBox marginTextBox;

        private Label label100;

        private TextBox correlationAllowanceTextBox;

        private Label label101;

        private TextBox correctionFactorTextBox;

        private Label label102;

        private TextBox crouchConstantTextBox;

        private Label label103;

        private Label label104;

        private Label label105;

        private Label label106;

        private Label label107;

        private Label label108;

        private GroupBox groupBox15;

        /// <summary>
        /// Checked list of calculation methods; each checked entry is a separate choice.
        /// </summary>
        private CheckedListBox methodsCheckedListBox;

        private Button button3;

        private Button button4;

        private ToolStripMenuItem toolStripMenuItem11;

        /// <summary>
        /// Handler that sets the unit captions beside the input boxes for the selected unit system.
        /// Labels that share a key in one branch share the matching key in the other: 748 pairs
        /// with 802, 762 with 820, 754 with 810, 718 with 770 and 732 with 784. Each group of
        /// captions therefore switches together.
        /// </summary>
        private void UpdateUnitLabels(object sender, EventArgs e)
        {
            // When FieldWrapperBridge.QueryWrapper(48) returns true the handler returns at once,
            // and every label keeps the text it already had.
            if (FieldWrapperBridge.QueryWrapper(48))
            {
                return;
            }
            // Exact equality with the string from CountWrapper(474) selects the first set. For
            // example, if the selection text differs in any character, the else branch runs.
            if (unitsComboBox.Text == FieldWrapperBridge.CountWrapper(474))
            {
                // Each label receives the string CountWrapper returns for its key. The
                // length-style boxes such as label31, label27 and label22 all use 748, so they
                // always show the same caption. label36 is written twice with the same key, which
                // leaves it with that one value.
                label71.Text = FieldWrapperBridge.CountWrapper(718);
                label70.Text = FieldWrapperBridge.CountWrapper(732);
                label36.Text = FieldWrapperBridge.CountWrapper(748);
                label31.Text = FieldWrapperBridge.CountWrapper(748);
                label27.Text = FieldWrapperBridge.CountWrapper(748);
                label36.Text = FieldWrapperBridge.CountWrapper(748);
                // Keys 754 and 762 give captions that differ from 748. label32, label28, label16,
                // label61, label49 and label64 use 762, while label34 alone uses 754.
                label34.Text = FieldWrapperBridge.CountWrapper(754);
                label32.Text = FieldWrapperBridge.CountWrapper(762);
                label28.Text = FieldWrapperBridge.CountWrapper(762);
                label22.Text = FieldWrapperBridge.CountWrapper(748);
                label20.Text = FieldWrapperBridge.CountWrapper(748);
                label18.Text = FieldWrapperBridge.CountWrapper(748);
                label16.Text = FieldWrapperBridge.CountWrapper(762);
                label15.Text = FieldWrapperBridge.CountWrapper(748);
                label13.Text = FieldWrapperBridge.CountWrapper(748);
                label6.Text = FieldWrapperBridge.CountWrapper(748);
                label4.Text = FieldWrapperBridge.CountWrapper(748);
                label60.Text = FieldWrapperBridge.CountWrapper(748);
                label58.Text = FieldWrapperBridge.CountWrapper(748);
                label61.Text = FieldWrapperBridge.CountWrapper(762);
                label48.Text = FieldWrapperBridge.CountWrapper(748);
                label46.Text = FieldWrapperBridge.CountWrapper(748);
                label49.Text = FieldWrapperBridge.CountWrapper(762);
                label55.Text = FieldWrapperBridge.CountWrapper(748);
                label53.Text = FieldWrapperBridge.CountWrapper(748);
                label41.Text = FieldWrapperBridge.CountWrapper(748);
                label39.Text = FieldWrapperBridge.CountWrapper(748);
                label64.Text = FieldWrapperBridge.CountWrapper(762);
                label67.Text = FieldWrapperBridge.CountWrapper(748);
            }
            else
            {
                // Mirror of the first branch with every key shifted to its partner in the other
                // set. A label added to one branch must also be added to the other with its
                // matching key, or it will keep a stale caption after a switch.
                label71.Text = FieldWrapperBridge.CountWrapper(770);
                label70.Text = FieldWrapperBridge.CountWrapper(784);
                label36.Text = FieldWrapperBridge.CountWrapper(802);
                label31.Text = FieldWrapperBridge.CountWrapper(802);
                label27.Text = FieldWrapperBridge.CountWrapper(802);
                label36.Text = FieldWrapperBridge.CountWrapper(802);
                label34.Text = FieldWrapperBridge.CountWrapper(810);
                label32.Text = FieldWrapperBridge.CountWrapper(820);
                label28.Text = FieldWrapperBridge.CountWrapper(820);
                label22.Text = FieldWrapperBridge.CountWrapper(802);
                label20.Text = FieldWrapperBridge.CountWrapper(802);
                label18.Text = FieldWrapperBridge.CountWrapper(802);
                label16.Text = FieldWrapperBridge.CountWrapper(820);
                label15.Text = FieldWrapperBridge.CountWrapper(802);
                label13.Text = FieldWrapperBridge.CountWrapper(802);
                label6.Text = FieldWrapperBridge.CountWrapper(802);
                label4.Text = FieldWrapperBridge.CountWrapper(802);
                label60.Text = FieldWrapperBridge.CountWrapper(802);
                label58.Text = FieldWrapperBridge.CountWrapper(802);
                label61.Text = FieldWrapperBridge.CountWrapper(820);
                label48.Text = FieldWrapperBridge.CountWrapper(802);
                label46.Text = FieldWrapperBridge.CountWrapper(802);
                label49.Text = FieldWrapperBridge.CountWrapper(820);
                label55.Text = FieldWrapperBridge.CountWrapper(802);
                label53.Text = FieldWrapperBridge.CountWrapper(802);
                label41.Text = FieldWrapperBridge.CountWrapper(802);
                label39.Text = FieldWrapperBridge.CountWrapper(802);
                label64.Text = FieldWrapperBridge.CountWrapper(820);
                label67.Text = FieldWrapperBridge.CountWrapper(802);
            }
        }

        /// <summary>
        /// Refills the viscosity and density boxes with the defaults for the selected unit system,
        /// overwriting whatever was typed. Unlike UpdateUnitLabels, it has no early return, so it
        /// always writes both boxes.
        /// </summary>
        private void UpdateDefaultValues(object sender, EventArgs e)
        {
            // Same comparison as in UpdateUnitLabels. When both handlers run on the same
            // selection, they choose the same side and the captions match the defaults.
            if (unitsComboBox.Text == FieldWrapperBridge.CountWrapper(474))
            {
                // Keys 830 and 842 supply the first set's viscosity and density text. The boxes
                // receive strings, so converting them to numbers is left to whatever reads them.
                viscosityTextBox.Text = FieldWrapperBridge.CountWrapper(830);
                densityTextBox.Text = FieldWrapperBridge.CountWrapper(842);
            }
            else
            {
                // Keys 862 and 874 supply the other set's viscosity and density text, written in
                // the same order as the first branch.
                viscosityTextBox.Text = FieldWrapperBridge.CountWrapper(862);
                densityTextBox.Text = FieldWrapperBridge.CountWrapper(874);
            }
        }
    }
}

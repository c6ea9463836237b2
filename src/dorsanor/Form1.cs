using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntelliLock.Bridges;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        private Boat boat;

        private PrinterWrapperBridge[] bridges1;

        private PrinterWrapperBridge[] bridges2;

        private PrinterWrapperBridge[] bridges3;

        private PrinterWrapperBridge[] bridges4;

        private PrinterWrapperBridge[] bridges5;

        private PrinterWrapperBridge[] bridges6;

        private PrinterWrapperBridge[] bridges7;

        private PrinterWrapperBridge[] bridges8;

        private bool flag;

        private string currentText;

        private int counter;

        private System.ComponentModel.IContainer components;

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

        private ComboBox unitsComboBox;

        private TextBox textBox1;

        private TextBox textBox2;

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

        private TextBox textBox3;

        private Label label5;

        private Label label6;

        private TextBox textBox4;

        private Label label7;

        private Label label8;

        private TextBox textBox5;

        private Label label9;

        private Label label10;

        private TextBox textBox6;

        private GroupBox groupBox3;

        private TextBox textBox7;

        private Label label11;

        private TextBox textBox8;

        private Label label12;

        private Label label13;

        private TextBox textBox9;

        private Label label14;

        private Label label15;

        private Label label16;

        private TextBox textBox10;

        private Label label17;

        private Label label18;

        private TextBox textBox11;

        private Label label19;

        private Label label20;

        private TextBox textBox12;

        private Label label21;

        private Label label22;

        private Label label23;

        private TextBox textBox13;

        private GroupBox groupBox4;

        private Label label24;

        private TextBox textBox14;

        private Label label25;

        private Label label26;

        private TextBox textBox15;

        private Label label27;

        private Label label28;

        private TextBox textBox16;

        private Label label29;

        private Label label30;

        private TextBox textBox17;

        private Label label31;

        private Label label32;

        private TextBox textBox18;

        private Label label33;

        private Label label34;

        private TextBox textBox19;

        private Label label35;

        private Label label36;

        private Label label37;

        private TextBox textBox20;

        private TabPage tabPage4;

        private GroupBox groupBox5;

        private TextBox textBox21;

        private Label label38;

        private Label label39;

        private TextBox textBox22;

        private Label label40;

        private Label label41;

        private TextBox textBox23;

        private Label label42;

        private Label label43;

        private Label label44;

        private TextBox textBox24;

        private GroupBox groupBox6;

        private TextBox textBox25;

        private Label label45;

        private Label label46;

        private TextBox textBox26;

        private Label label47;

        private Label label48;

        private TextBox textBox27;

        private Label label49;

        private Label label50;

        private Label label51;

        private TextBox textBox28;

        private GroupBox groupBox7;

        private TextBox textBox29;

        private Label label52;

        private Label label53;

        private TextBox textBox30;

        private Label label54;

        private Label label55;

        private TextBox textBox31;

        private Label label56;

        private GroupBox groupBox8;

        private TextBox textBox32;

        private Label label57;

        private Label label58;

        private TextBox textBox33;

        private Label label59;

        private Label label60;

        private TextBox textBox34;

        private Label label61;

        private Label label62;

        private Label label63;

        private TextBox textBox35;

        private TabPage tabPage5;

        private GroupBox groupBox9;

        private Label label64;

        private TextBox textBox36;

        private Label label65;

        private TextBox textBox37;

        private Label label66;

        private Label label67;

        private TextBox textBox38;

        private Label label68;

        private TabControl tabControl3;

        private TabPage tabPage6;

        private ComboBox comboBox1;

        private DataGridView dataGridView1;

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

        private Chart chart1;

        private Label label70;

        private Label label71;

        private SaveFileDialog saveFileDialog1;

        private OpenFileDialog openFileDialog1;

        private ColorDialog colorDialog1;

        private ToolStripMenuItem toolStripMenuItem10;

        private TabPage tabPage8;

        private GroupBox groupBox10;

        private Label label72;

        private TextBox textBox39;

        private GroupBox groupBox11;

        private Label label73;

        private Label label74;

        private ComboBox comboBox3;

        private TextBox textBox40;

        private Label label75;

        private Label label76;

        private TextBox textBox41;

        private Label label77;

        private Label label78;

        private TextBox textBox42;

        private Button button2;

        private GroupBox groupBox12;

        private ComboBox comboBox4;

        private ComboBox comboBox5;

        private ComboBox comboBox6;

        private TextBox textBox43;

        private TextBox textBox44;

        private Label label79;

        private Label label80;

        private Label label81;

        private TextBox textBox45;

        private Label label82;

        private TextBox textBox46;

        private Label label83;

        private GroupBox groupBox13;

        private Label label84;

        private TextBox textBox47;

        private TextBox textBox48;

        private Label label85;

        private Label label86;

        private TextBox textBox49;

        private TextBox textBox50;

        private Label label87;

        private Label label88;

        private Label label89;

        private TextBox textBox51;

        private Label label90;

        private TextBox textBox52;

        private Label label91;

        private Label label92;

        private ComboBox comboBox7;

        private Label label93;

        private ComboBox comboBox8;

        private Label label94;

        private ComboBox comboBox9;

        private TextBox textBox53;

        private Label label95;

        private Label label96;

        private TabPage tabPage9;

        private GroupBox groupBox14;

        private TextBox textBox54;

        private TextBox textBox55;

        private Label label97;

        private Label label98;

        private TextBox textBox56;

        private Label label99;

        private TextBox textBox57;

        private Label label100;

        private TextBox textBox58;

        private Label label101;

        private TextBox textBox59;

        private Label label102;

        private TextBox textBox60;

        private Label label103;

        private Label label104;

        private Label label105;

        private Label label106;

        private Label label107;

        private Label label108;

        private GroupBox groupBox15;

        private CheckedListBox checkedListBox2;

        private Button button3;

        private Button button4;

        private ToolStripMenuItem toolStripMenuItem11;

        private void UpdateUnitLabels(object sender, EventArgs e)
        {
            if (FieldWrapperBridge.QueryWrapper(48))
            {
                return;
            }
            if (unitsComboBox.Text == FieldWrapperBridge.CountWrapper(474))
            {
                label71.Text = FieldWrapperBridge.CountWrapper(718);
                label70.Text = FieldWrapperBridge.CountWrapper(732);
                label36.Text = FieldWrapperBridge.CountWrapper(748);
                label31.Text = FieldWrapperBridge.CountWrapper(748);
                label27.Text = FieldWrapperBridge.CountWrapper(748);
                label36.Text = FieldWrapperBridge.CountWrapper(748);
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

        private void UpdateDefaultValues(object sender, EventArgs e)
        {
            if (unitsComboBox.Text == FieldWrapperBridge.CountWrapper(474))
            {
                textBox2.Text = FieldWrapperBridge.CountWrapper(830);
                textBox1.Text = FieldWrapperBridge.CountWrapper(842);
            }
            else
            {
                textBox2.Text = FieldWrapperBridge.CountWrapper(862);
                textBox1.Text = FieldWrapperBridge.CountWrapper(874);
            }
        }
    }
}

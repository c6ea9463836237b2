using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntelliLock.Bridges;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        private Boat _Request;

        private ResultRow[] @ref;

        private ResultRow[] m_Repository;

        private ResultRow[] value;

        private ResultRow[] predicate;

        private ResultRow[] _Dic;

        private ResultRow[] m_Listener;

        private ResultRow[] attribute;

        private ResultRow[] m_Code;

        private bool _State;

        private string _Strategy;

        private int m_Singleton;

        private System.ComponentModel.IContainer _Context;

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

        private ComboBox m_Definition;

        private TextBox _Page;

        private TextBox _Getter;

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

        private TextBox _Helper;

        private Label label5;

        private Label label6;

        private TextBox _Error;

        private Label label7;

        private Label label8;

        private TextBox _Reponse;

        private Label label9;

        private Label label10;

        private TextBox m_WrapperDispatcher;

        private GroupBox groupBox3;

        private TextBox m_Test;

        private Label label11;

        private TextBox container;

        private Label label12;

        private Label label13;

        private TextBox iterator;

        private Label label14;

        private Label label15;

        private Label label16;

        private TextBox m_Mapping;

        private Label label17;

        private Label label18;

        private TextBox _Pool;

        private Label label19;

        private Label label20;

        private TextBox _Account;

        private Label label21;

        private Label label22;

        private Label label23;

        private TextBox m_QueueWrapper;

        private GroupBox groupBox4;

        private Label label24;

        private TextBox _Rules;

        private Label label25;

        private Label label26;

        private TextBox m_Producer;

        private Label label27;

        private Label label28;

        private TextBox m_Role;

        private Label label29;

        private Label label30;

        private TextBox map;

        private Label label31;

        private Label label32;

        private TextBox m_Queue;

        private Label label33;

        private Label label34;

        private TextBox @struct;

        private Label label35;

        private Label label36;

        private Label label37;

        private TextBox worker;

        private TabPage tabPage4;

        private GroupBox groupBox5;

        private TextBox comparatorWrapper;

        private Label label38;

        private Label label39;

        private TextBox attr;

        private Label label40;

        private Label label41;

        private TextBox param;

        private Label label42;

        private Label label43;

        private Label label44;

        private TextBox _BroadcasterWrapper;

        private GroupBox groupBox6;

        private TextBox m_PublisherWrapper;

        private Label label45;

        private Label label46;

        private TextBox m_MapperWrapper;

        private Label label47;

        private Label label48;

        private TextBox _ParamsWrapper;

        private Label label49;

        private Label label50;

        private Label label51;

        private TextBox m_ConnectionWrapper;

        private GroupBox groupBox7;

        private TextBox _ProductWrapper;

        private Label label52;

        private Label label53;

        private TextBox _SchemaWrapper;

        private Label label54;

        private Label label55;

        private TextBox templateWrapper;

        private Label label56;

        private GroupBox groupBox8;

        private TextBox _DicWrapper;

        private Label label57;

        private Label label58;

        private TextBox repositoryWrapper;

        private Label label59;

        private Label label60;

        private TextBox m_MerchantWrapper;

        private Label label61;

        private Label label62;

        private Label label63;

        private TextBox m_StateWrapper;

        private TabPage tabPage5;

        private GroupBox groupBox9;

        private Label label64;

        private TextBox testsWrapper;

        private Label label65;

        private TextBox _ValWrapper;

        private Label label66;

        private Label label67;

        private TextBox _ItemWrapper;

        private Label label68;

        private TabControl tabControl3;

        private TabPage tabPage6;

        private ComboBox _TokenWrapper;

        private DataGridView m_RuleWrapper;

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

        private Chart m_HelperWrapper;

        private Label label70;

        private Label label71;

        private SaveFileDialog m_ReponseWrapper;

        private OpenFileDialog recordWrapper;

        private ColorDialog colorDialog1;

        private ToolStripMenuItem toolStripMenuItem10;

        private TabPage tabPage8;

        private GroupBox groupBox10;

        private Label label72;

        private TextBox _FactoryWrapper;

        private GroupBox groupBox11;

        private Label label73;

        private Label label74;

        private ComboBox comboBox3;

        private TextBox m_ServiceWrapper;

        private Label label75;

        private Label label76;

        private TextBox serializerWrapper;

        private Label label77;

        private Label label78;

        private TextBox configurationWrapper;

        private Button button2;

        private GroupBox groupBox12;

        private ComboBox m_IteratorWrapper;

        private ComboBox m_FieldWrapper;

        private ComboBox m_PrinterWrapper;

        private TextBox m_IdentifierWrapper;

        private TextBox _MockWrapper;

        private Label label79;

        private Label label80;

        private Label label81;

        private TextBox _BridgeWrapper;

        private Label label82;

        private TextBox messageWrapper;

        private Label label83;

        private GroupBox groupBox13;

        private Label label84;

        private TextBox _MapWrapper;

        private TextBox configWrapper;

        private Label label85;

        private Label label86;

        private TextBox _ImporterWrapper;

        private TextBox interpreterWrapper;

        private Label label87;

        private Label label88;

        private Label label89;

        private TextBox m_ProxyWrapper;

        private Label label90;

        private TextBox _MethodDispatcher;

        private Label label91;

        private Label label92;

        private ComboBox comboBox7;

        private Label label93;

        private ComboBox comboBox8;

        private Label label94;

        private ComboBox eventWrapper;

        private TextBox watcherWrapper;

        private Label label95;

        private Label label96;

        private TabPage tabPage9;

        private GroupBox groupBox14;

        private TextBox m_TaskDispatcher;

        private TextBox _InfoDispatcher;

        private Label label97;

        private Label label98;

        private TextBox _MapperDispatcher;

        private Label label99;

        private TextBox m_AuthenticationDispatcher;

        private Label label100;

        private TextBox m_DispatcherDispatcher;

        private Label label101;

        private TextBox m_Algo;

        private Label label102;

        private TextBox m_Filter;

        private Label label103;

        private Label label104;

        private Label label105;

        private Label label106;

        private Label label107;

        private Label label108;

        private GroupBox groupBox15;

        private CheckedListBox _SchemaDispatcher;

        private Button button3;

        private Button button4;

        private ToolStripMenuItem toolStripMenuItem11;

        private void UpdateUnitLabels(object sender, EventArgs e)
        {
            if (FieldWrapperBridge.QueryWrapper(48))
            {
                return;
            }
            if (m_Definition.Text == FieldWrapperBridge.CountWrapper(474))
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
            if (m_Definition.Text == FieldWrapperBridge.CountWrapper(474))
            {
                _Getter.Text = FieldWrapperBridge.CountWrapper(830);
                _Page.Text = FieldWrapperBridge.CountWrapper(842);
            }
            else
            {
                _Getter.Text = FieldWrapperBridge.CountWrapper(862);
                _Page.Text = FieldWrapperBridge.CountWrapper(874);
            }
        }
    }
}

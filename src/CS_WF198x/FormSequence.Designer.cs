using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
namespace CS_WF198x
{
    /// <summary>
    /// SEQUENCEパネルのクラスです。
    /// </summary>
    public partial class FormSequence : UserControl
    {
        /// <summary>
        /// Designer-built layout; event handlers wired here must exist with matching signatures
        /// elsewhere in the class.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSequence));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid_StepCommon = new System.Windows.Forms.DataGridView();
            this.Grid_01_01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_01_02 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grid_01_03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_01_04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_01_05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_01_06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_01_07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_01_08 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grid_01_09 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Dummy = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grp_03 = new System.Windows.Forms.GroupBox();
            this.Btn_LineAdd = new CustomControl.CustomButton();
            this.Btn_LineInsert = new CustomControl.CustomButton();
            this.Btn_LineDelete = new CustomControl.CustomButton();
            this.Btn_PageUp = new CustomControl.CustomButton();
            this.Btn_PageDown = new CustomControl.CustomButton();
            this.Grp_04 = new System.Windows.Forms.GroupBox();
            this.Radio_PhaseDisable = new System.Windows.Forms.RadioButton();
            this.Radio_PhaseEnable = new System.Windows.Forms.RadioButton();
            this.Grp_06 = new System.Windows.Forms.GroupBox();
            this.Tab_ChannelSeq = new System.Windows.Forms.TabControl();
            this.tab_SeqPage1 = new System.Windows.Forms.TabPage();
            this.Grp_07 = new System.Windows.Forms.GroupBox();
            this.Radio_Sweep = new System.Windows.Forms.RadioButton();
            this.Radio_Const = new System.Windows.Forms.RadioButton();
            this.Radio_Keep = new System.Windows.Forms.RadioButton();
            this.Grid_StepArea = new System.Windows.Forms.DataGridView();
            this.Grid_02_01 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grid_02_02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_05 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grid_02_06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_02_10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tab_SeqPage2 = new System.Windows.Forms.TabPage();
            this.Grid_StepAreaCH2 = new System.Windows.Forms.DataGridView();
            this.Grid_03_01 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grid_03_02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_05 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grid_03_06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_03_10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Grp_08 = new System.Windows.Forms.GroupBox();
            this.Radio_SweepCH2 = new System.Windows.Forms.RadioButton();
            this.Radio_ConstCH2 = new System.Windows.Forms.RadioButton();
            this.Radio_KeepCH2 = new System.Windows.Forms.RadioButton();
            this.Lbl_01_01 = new System.Windows.Forms.Label();
            this.Bar_Tool = new System.Windows.Forms.ToolStrip();
            this.Tool_01 = new System.Windows.Forms.ToolStripButton();
            this.Tool_02 = new System.Windows.Forms.ToolStripButton();
            this.Tool_03 = new System.Windows.Forms.ToolStripButton();
            this.Tool_05 = new System.Windows.Forms.ToolStripButton();
            this.Tool_07 = new System.Windows.Forms.ToolStripButton();
            this.Tool_06 = new System.Windows.Forms.ToolStripButton();
            this.Tool_04 = new System.Windows.Forms.ToolStripButton();
            this.Bar_Menu = new System.Windows.Forms.MenuStrip();
            this.Menu_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_01_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_02_09 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_03_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_04_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_04_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_04_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.Img_01 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_StepCommon)).BeginInit();
            this.Grp_03.SuspendLayout();
            this.Grp_04.SuspendLayout();
            this.Grp_06.SuspendLayout();
            this.Tab_ChannelSeq.SuspendLayout();
            this.tab_SeqPage1.SuspendLayout();
            this.Grp_07.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_StepArea)).BeginInit();
            this.tab_SeqPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_StepAreaCH2)).BeginInit();
            this.Grp_08.SuspendLayout();
            this.Bar_Tool.SuspendLayout();
            this.Bar_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid_StepCommon
            // 
            this.Grid_StepCommon.AllowUserToAddRows = false;
            this.Grid_StepCommon.AllowUserToDeleteRows = false;
            this.Grid_StepCommon.AllowUserToResizeColumns = false;
            this.Grid_StepCommon.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(215)))), ((int)(((byte)(233)))));
            this.Grid_StepCommon.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid_StepCommon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid_StepCommon.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Grid_StepCommon.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(215)))), ((int)(((byte)(233)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_StepCommon.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Grid_StepCommon, "Grid_StepCommon");
            this.Grid_StepCommon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Grid_StepCommon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_01_01,
            this.Grid_01_02,
            this.Grid_01_03,
            this.Grid_01_04,
            this.Grid_01_05,
            this.Grid_01_06,
            this.Grid_01_07,
            this.Grid_01_08,
            this.Grid_01_09,
            this.Dummy});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(255)))), ((int)(((byte)(126)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_StepCommon.DefaultCellStyle = dataGridViewCellStyle4;
            this.Grid_StepCommon.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Grid_StepCommon.Name = "Grid_StepCommon";
            this.Grid_StepCommon.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_StepCommon.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.Grid_StepCommon.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid_StepCommon.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.Grid_StepCommon.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Grid_StepCommon.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.Grid_StepCommon.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(255)))), ((int)(((byte)(126)))));
            this.Grid_StepCommon.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkBlue;
            this.Grid_StepCommon.RowTemplate.Height = 21;
            this.Grid_StepCommon.ShowCellToolTips = false;
            this.Grid_StepCommon.TabStop = false;
            this.Grid_StepCommon.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepCommon_CellContentClick);
            this.Grid_StepCommon.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepCommon_CellEndEdit);
            this.Grid_StepCommon.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_StepCommon_CellPainting);
            this.Grid_StepCommon.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepCommon_CellValueChanged);
            this.Grid_StepCommon.CurrentCellChanged += new System.EventHandler(this.Grid_StepCommon_CurrentCellChanged);
            this.Grid_StepCommon.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grid_StepCommon_CurrentCellDirtyStateChanged);
            this.Grid_StepCommon.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.Grid_RowPostPaint);
            this.Grid_StepCommon.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.Grid_RowPrePaint);
            this.Grid_StepCommon.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid_StepCommon.Enter += new System.EventHandler(this.Grid_StepCommon_Enter);
            // 
            // Grid_01_01
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_01_01.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Grid_01_01, "Grid_01_01");
            this.Grid_01_01.Name = "Grid_01_01";
            this.Grid_01_01.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_01_01.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_01_02
            // 
            resources.ApplyResources(this.Grid_01_02, "Grid_01_02");
            this.Grid_01_02.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Grid_01_02.Name = "Grid_01_02";
            // 
            // Grid_01_03
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_01_03.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.Grid_01_03, "Grid_01_03");
            this.Grid_01_03.Name = "Grid_01_03";
            this.Grid_01_03.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_01_03.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_01_04
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_01_04.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.Grid_01_04, "Grid_01_04");
            this.Grid_01_04.Name = "Grid_01_04";
            this.Grid_01_04.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_01_04.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_01_05
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_01_05.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.Grid_01_05, "Grid_01_05");
            this.Grid_01_05.Name = "Grid_01_05";
            this.Grid_01_05.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_01_05.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_01_06
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_01_06.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.Grid_01_06, "Grid_01_06");
            this.Grid_01_06.Name = "Grid_01_06";
            this.Grid_01_06.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_01_06.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_01_07
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_01_07.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.Grid_01_07, "Grid_01_07");
            this.Grid_01_07.Name = "Grid_01_07";
            this.Grid_01_07.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_01_07.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_01_08
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_01_08.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.Grid_01_08, "Grid_01_08");
            this.Grid_01_08.Items.AddRange(new object[] {
            "Continue",
            "End"});
            this.Grid_01_08.Name = "Grid_01_08";
            this.Grid_01_08.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Grid_01_09
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Grid_01_09.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.Grid_01_09, "Grid_01_09");
            this.Grid_01_09.Items.AddRange(new object[] {
            "LLLL",
            "LLLH",
            "LLHL",
            "LLHH",
            "LHLL",
            "LHLH",
            "LHHL",
            "LHHH",
            "HLLL",
            "HLLH",
            "HLHL",
            "HLHH",
            "HHLL",
            "HHLH",
            "HHHL",
            "HHHH"});
            this.Grid_01_09.Name = "Grid_01_09";
            // 
            // Dummy
            // 
            resources.ApplyResources(this.Dummy, "Dummy");
            this.Dummy.Name = "Dummy";
            // 
            // Grp_03
            // 
            this.Grp_03.Controls.Add(this.Btn_LineAdd);
            this.Grp_03.Controls.Add(this.Btn_LineInsert);
            this.Grp_03.Controls.Add(this.Btn_LineDelete);
            this.Grp_03.Controls.Add(this.Btn_PageUp);
            this.Grp_03.Controls.Add(this.Btn_PageDown);
            this.Grp_03.Controls.Add(this.Grp_04);
            this.Grp_03.Controls.Add(this.Grid_StepCommon);
            resources.ApplyResources(this.Grp_03, "Grp_03");
            this.Grp_03.Name = "Grp_03";
            this.Grp_03.TabStop = false;
            // 
            // Btn_LineAdd
            // 
            this.Btn_LineAdd.Image = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            resources.ApplyResources(this.Btn_LineAdd, "Btn_LineAdd");
            this.Btn_LineAdd.Name = "Btn_LineAdd";
            this.Btn_LineAdd.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            this.Btn_LineAdd.OnImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            this.Btn_LineAdd.UseVisualStyleBackColor = true;
            this.Btn_LineAdd.Click += new System.EventHandler(this.Btn_LineAdd_Click);
            // 
            // Btn_LineInsert
            // 
            resources.ApplyResources(this.Btn_LineInsert, "Btn_LineInsert");
            this.Btn_LineInsert.Name = "Btn_LineInsert";
            this.Btn_LineInsert.OffImage = ((System.Drawing.Image)(resources.GetObject("Btn_LineInsert.OffImage")));
            this.Btn_LineInsert.OnImage = ((System.Drawing.Image)(resources.GetObject("Btn_LineInsert.OnImage")));
            this.Btn_LineInsert.UseVisualStyleBackColor = true;
            this.Btn_LineInsert.Click += new System.EventHandler(this.Btn_LineInsert_Click);
            // 
            // Btn_LineDelete
            // 
            resources.ApplyResources(this.Btn_LineDelete, "Btn_LineDelete");
            this.Btn_LineDelete.Name = "Btn_LineDelete";
            this.Btn_LineDelete.OffImage = ((System.Drawing.Image)(resources.GetObject("Btn_LineDelete.OffImage")));
            this.Btn_LineDelete.OnImage = ((System.Drawing.Image)(resources.GetObject("Btn_LineDelete.OnImage")));
            this.Btn_LineDelete.UseVisualStyleBackColor = true;
            this.Btn_LineDelete.Click += new System.EventHandler(this.Btn_LineDelete_Click);
            // 
            // Btn_PageUp
            // 
            this.Btn_PageUp.Image = global::CS_WF198x.Properties.Resources.SeqUpBtn_On;
            resources.ApplyResources(this.Btn_PageUp, "Btn_PageUp");
            this.Btn_PageUp.Name = "Btn_PageUp";
            this.Btn_PageUp.OffImage = global::CS_WF198x.Properties.Resources.SeqUpBtn_On;
            this.Btn_PageUp.OnImage = global::CS_WF198x.Properties.Resources.SeqUpBtn_On;
            this.Btn_PageUp.UseVisualStyleBackColor = true;
            this.Btn_PageUp.Click += new System.EventHandler(this.Btn_PageUp_Click);
            // 
            // Btn_PageDown
            // 
            this.Btn_PageDown.Image = global::CS_WF198x.Properties.Resources.SeqDwnBtn_On;
            resources.ApplyResources(this.Btn_PageDown, "Btn_PageDown");
            this.Btn_PageDown.Name = "Btn_PageDown";
            this.Btn_PageDown.OffImage = global::CS_WF198x.Properties.Resources.SeqDwnBtn_On;
            this.Btn_PageDown.OnImage = global::CS_WF198x.Properties.Resources.SeqDwnBtn_On;
            this.Btn_PageDown.UseVisualStyleBackColor = true;
            this.Btn_PageDown.Click += new System.EventHandler(this.Btn_PageDown_Click);
            // 
            // Grp_04
            // 
            this.Grp_04.Controls.Add(this.Radio_PhaseDisable);
            this.Grp_04.Controls.Add(this.Radio_PhaseEnable);
            resources.ApplyResources(this.Grp_04, "Grp_04");
            this.Grp_04.Name = "Grp_04";
            this.Grp_04.TabStop = false;
            // 
            // Radio_PhaseDisable
            // 
            resources.ApplyResources(this.Radio_PhaseDisable, "Radio_PhaseDisable");
            this.Radio_PhaseDisable.Name = "Radio_PhaseDisable";
            this.Radio_PhaseDisable.TabStop = true;
            this.Radio_PhaseDisable.UseVisualStyleBackColor = true;
            this.Radio_PhaseDisable.CheckedChanged += new System.EventHandler(this.RadioPhaseEnable_CheckedChanged);
            // 
            // Radio_PhaseEnable
            // 
            resources.ApplyResources(this.Radio_PhaseEnable, "Radio_PhaseEnable");
            this.Radio_PhaseEnable.Name = "Radio_PhaseEnable";
            this.Radio_PhaseEnable.TabStop = true;
            this.Radio_PhaseEnable.UseVisualStyleBackColor = true;
            this.Radio_PhaseEnable.CheckedChanged += new System.EventHandler(this.RadioPhaseEnable_CheckedChanged);
            // 
            // Grp_06
            // 
            this.Grp_06.Controls.Add(this.Tab_ChannelSeq);
            resources.ApplyResources(this.Grp_06, "Grp_06");
            this.Grp_06.Name = "Grp_06";
            this.Grp_06.TabStop = false;
            // 
            // Tab_ChannelSeq
            // 
            this.Tab_ChannelSeq.Controls.Add(this.tab_SeqPage1);
            this.Tab_ChannelSeq.Controls.Add(this.tab_SeqPage2);
            resources.ApplyResources(this.Tab_ChannelSeq, "Tab_ChannelSeq");
            this.Tab_ChannelSeq.Name = "Tab_ChannelSeq";
            this.Tab_ChannelSeq.SelectedIndex = 0;
            // 
            // tab_SeqPage1
            // 
            this.tab_SeqPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.tab_SeqPage1.Controls.Add(this.Grp_07);
            this.tab_SeqPage1.Controls.Add(this.Grid_StepArea);
            resources.ApplyResources(this.tab_SeqPage1, "tab_SeqPage1");
            this.tab_SeqPage1.Name = "tab_SeqPage1";
            // 
            // Grp_07
            // 
            this.Grp_07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Grp_07.Controls.Add(this.Radio_Sweep);
            this.Grp_07.Controls.Add(this.Radio_Const);
            this.Grp_07.Controls.Add(this.Radio_Keep);
            this.Grp_07.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.Grp_07, "Grp_07");
            this.Grp_07.Name = "Grp_07";
            this.Grp_07.TabStop = false;
            this.Grp_07.Enter += new System.EventHandler(this.Grp_07_Enter);
            // 
            // Radio_Sweep
            // 
            resources.ApplyResources(this.Radio_Sweep, "Radio_Sweep");
            this.Radio_Sweep.Image = global::CS_WF198x.Properties.Resources.mk_Sweep;
            this.Radio_Sweep.Name = "Radio_Sweep";
            this.Radio_Sweep.UseVisualStyleBackColor = true;
            this.Radio_Sweep.CheckedChanged += new System.EventHandler(this.RadioSeqCtrl_CheckedChanged);
            // 
            // Radio_Const
            // 
            resources.ApplyResources(this.Radio_Const, "Radio_Const");
            this.Radio_Const.Image = global::CS_WF198x.Properties.Resources.mk_Const;
            this.Radio_Const.Name = "Radio_Const";
            this.Radio_Const.UseVisualStyleBackColor = true;
            this.Radio_Const.CheckedChanged += new System.EventHandler(this.RadioSeqCtrl_CheckedChanged);
            // 
            // Radio_Keep
            // 
            resources.ApplyResources(this.Radio_Keep, "Radio_Keep");
            this.Radio_Keep.Image = global::CS_WF198x.Properties.Resources.mk_Keep;
            this.Radio_Keep.Name = "Radio_Keep";
            this.Radio_Keep.UseVisualStyleBackColor = true;
            this.Radio_Keep.CheckedChanged += new System.EventHandler(this.RadioSeqCtrl_CheckedChanged);
            // 
            // Grid_StepArea
            // 
            this.Grid_StepArea.AllowUserToAddRows = false;
            this.Grid_StepArea.AllowUserToDeleteRows = false;
            this.Grid_StepArea.AllowUserToResizeColumns = false;
            this.Grid_StepArea.AllowUserToResizeRows = false;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(215)))), ((int)(((byte)(233)))));
            this.Grid_StepArea.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.Grid_StepArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid_StepArea.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Grid_StepArea.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_StepArea.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.Grid_StepArea, "Grid_StepArea");
            this.Grid_StepArea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Grid_StepArea.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_02_01,
            this.Grid_02_02,
            this.Grid_02_03,
            this.Grid_02_04,
            this.Grid_02_05,
            this.Grid_02_06,
            this.Grid_02_07,
            this.Grid_02_08,
            this.Grid_02_09,
            this.Grid_02_10});
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_StepArea.DefaultCellStyle = dataGridViewCellStyle21;
            this.Grid_StepArea.Name = "Grid_StepArea";
            this.Grid_StepArea.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.Grid_StepArea.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid_StepArea.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.Grid_StepArea.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Grid_StepArea.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.Grid_StepArea.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(255)))), ((int)(((byte)(126)))));
            this.Grid_StepArea.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkBlue;
            this.Grid_StepArea.RowTemplate.Height = 21;
            this.Grid_StepArea.ShowCellToolTips = false;
            this.Grid_StepArea.TabStop = false;
            this.Grid_StepArea.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepArea_CellContentClick);
            this.Grid_StepArea.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepArea_CellEndEdit);
            this.Grid_StepArea.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepArea_CellEndEdit);
            this.Grid_StepArea.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_StepArea_CellPainting);
            this.Grid_StepArea.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepArea_CellValueChanged);
            this.Grid_StepArea.CurrentCellChanged += new System.EventHandler(this.Grid_StepArea_CurrentCellChanged);
            this.Grid_StepArea.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grid_StepArea_CurrentCellDirtyStateChanged);
            this.Grid_StepArea.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.Grid_RowPostPaint);
            this.Grid_StepArea.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.Grid_RowPrePaint);
            this.Grid_StepArea.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid_StepArea.Enter += new System.EventHandler(this.Grid_StepArea_Enter);
            // 
            // Grid_02_01
            // 
            resources.ApplyResources(this.Grid_02_01, "Grid_02_01");
            this.Grid_02_01.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Ramp",
            "Noise",
            "DC",
            "ARB"});
            this.Grid_02_01.Name = "Grid_02_01";
            // 
            // Grid_02_02
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_02_02.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.Grid_02_02, "Grid_02_02");
            this.Grid_02_02.Name = "Grid_02_02";
            this.Grid_02_02.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_02_02.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_03
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.Grid_02_03.DefaultCellStyle = dataGridViewCellStyle27;
            resources.ApplyResources(this.Grid_02_03, "Grid_02_03");
            this.Grid_02_03.Name = "Grid_02_03";
            this.Grid_02_03.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_02_03.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_04
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_02_04.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(this.Grid_02_04, "Grid_02_04");
            this.Grid_02_04.Name = "Grid_02_04";
            this.Grid_02_04.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_05
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Grid_02_05.DefaultCellStyle = dataGridViewCellStyle29;
            resources.ApplyResources(this.Grid_02_05, "Grid_02_05");
            this.Grid_02_05.Items.AddRange(new object[] {
            "Norm +/-FS",
            "Norm 0/+FS",
            "Norm –FS/0",
            "Inv+/-FS",
            "Inv 0/+FS",
            "Inv –FS/0"});
            this.Grid_02_05.Name = "Grid_02_05";
            this.Grid_02_05.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Grid_02_06
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_02_06.DefaultCellStyle = dataGridViewCellStyle30;
            resources.ApplyResources(this.Grid_02_06, "Grid_02_06");
            this.Grid_02_06.Name = "Grid_02_06";
            this.Grid_02_06.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_07
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_02_07.DefaultCellStyle = dataGridViewCellStyle31;
            resources.ApplyResources(this.Grid_02_07, "Grid_02_07");
            this.Grid_02_07.Name = "Grid_02_07";
            this.Grid_02_07.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_08
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_02_08.DefaultCellStyle = dataGridViewCellStyle32;
            resources.ApplyResources(this.Grid_02_08, "Grid_02_08");
            this.Grid_02_08.Name = "Grid_02_08";
            this.Grid_02_08.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_09
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_02_09.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.Grid_02_09, "Grid_02_09");
            this.Grid_02_09.Name = "Grid_02_09";
            this.Grid_02_09.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_02_10
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Grid_02_10.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.Grid_02_10, "Grid_02_10");
            this.Grid_02_10.Items.AddRange(new object[] {
            "Off",
            "On "});
            this.Grid_02_10.Name = "Grid_02_10";
            // 
            // tab_SeqPage2
            // 
            this.tab_SeqPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.tab_SeqPage2.Controls.Add(this.Grid_StepAreaCH2);
            this.tab_SeqPage2.Controls.Add(this.Grp_08);
            resources.ApplyResources(this.tab_SeqPage2, "tab_SeqPage2");
            this.tab_SeqPage2.Name = "tab_SeqPage2";
            // 
            // Grid_StepAreaCH2
            // 
            this.Grid_StepAreaCH2.AllowUserToAddRows = false;
            this.Grid_StepAreaCH2.AllowUserToDeleteRows = false;
            this.Grid_StepAreaCH2.AllowUserToResizeColumns = false;
            this.Grid_StepAreaCH2.AllowUserToResizeRows = false;
            this.Grid_StepAreaCH2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid_StepAreaCH2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Grid_StepAreaCH2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_StepAreaCH2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(this.Grid_StepAreaCH2, "Grid_StepAreaCH2");
            this.Grid_StepAreaCH2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Grid_StepAreaCH2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_03_01,
            this.Grid_03_02,
            this.Grid_03_03,
            this.Grid_03_04,
            this.Grid_03_05,
            this.Grid_03_06,
            this.Grid_03_07,
            this.Grid_03_08,
            this.Grid_03_09,
            this.Grid_03_10});
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle36.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid_StepAreaCH2.DefaultCellStyle = dataGridViewCellStyle36;
            this.Grid_StepAreaCH2.Name = "Grid_StepAreaCH2";
            this.Grid_StepAreaCH2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.Grid_StepAreaCH2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid_StepAreaCH2.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.Grid_StepAreaCH2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Grid_StepAreaCH2.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.Grid_StepAreaCH2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(255)))), ((int)(((byte)(126)))));
            this.Grid_StepAreaCH2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkBlue;
            this.Grid_StepAreaCH2.RowTemplate.Height = 21;
            this.Grid_StepAreaCH2.ShowCellToolTips = false;
            this.Grid_StepAreaCH2.TabStop = false;
            this.Grid_StepAreaCH2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepArea_CellEndEditCH2);
            this.Grid_StepAreaCH2.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepArea_CellEndEditCH2);
            this.Grid_StepAreaCH2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_StepArea_CellPaintingCH2);
            this.Grid_StepAreaCH2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_StepAreaCH2_CellValueChanged);
            this.Grid_StepAreaCH2.CurrentCellChanged += new System.EventHandler(this.Grid_StepArea_CurrentCellChangedCH2);
            this.Grid_StepAreaCH2.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grid_StepAreaCH2_CurrentCellDirtyStateChanged);
            this.Grid_StepAreaCH2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.Grid_RowPostPaintCH2);
            this.Grid_StepAreaCH2.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.Grid_RowPrePaintCH2);
            this.Grid_StepAreaCH2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid_StepAreaCH2.Enter += new System.EventHandler(this.Grid_StepArea_EnterCH2);
            // 
            // Grid_03_01
            // 
            resources.ApplyResources(this.Grid_03_01, "Grid_03_01");
            this.Grid_03_01.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Ramp",
            "Noise",
            "DC",
            "ARB"});
            this.Grid_03_01.Name = "Grid_03_01";
            // 
            // Grid_03_02
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_03_02.DefaultCellStyle = dataGridViewCellStyle37;
            resources.ApplyResources(this.Grid_03_02, "Grid_03_02");
            this.Grid_03_02.Name = "Grid_03_02";
            this.Grid_03_02.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_03_02.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_03
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.Grid_03_03.DefaultCellStyle = dataGridViewCellStyle38;
            resources.ApplyResources(this.Grid_03_03, "Grid_03_03");
            this.Grid_03_03.Name = "Grid_03_03";
            this.Grid_03_03.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_03_03.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_04
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_03_04.DefaultCellStyle = dataGridViewCellStyle39;
            resources.ApplyResources(this.Grid_03_04, "Grid_03_04");
            this.Grid_03_04.Name = "Grid_03_04";
            this.Grid_03_04.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_05
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Grid_03_05.DefaultCellStyle = dataGridViewCellStyle40;
            resources.ApplyResources(this.Grid_03_05, "Grid_03_05");
            this.Grid_03_05.Items.AddRange(new object[] {
            "Norm +/-FS",
            "Norm 0/+FS",
            "Norm –FS/0",
            "Inv+/-FS",
            "Inv 0/+FS",
            "Inv –FS/0"});
            this.Grid_03_05.Name = "Grid_03_05";
            this.Grid_03_05.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Grid_03_06
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_03_06.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(this.Grid_03_06, "Grid_03_06");
            this.Grid_03_06.Name = "Grid_03_06";
            this.Grid_03_06.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_07
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_03_07.DefaultCellStyle = dataGridViewCellStyle42;
            resources.ApplyResources(this.Grid_03_07, "Grid_03_07");
            this.Grid_03_07.Name = "Grid_03_07";
            this.Grid_03_07.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_08
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_03_08.DefaultCellStyle = dataGridViewCellStyle43;
            resources.ApplyResources(this.Grid_03_08, "Grid_03_08");
            this.Grid_03_08.Name = "Grid_03_08";
            this.Grid_03_08.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_09
            // 
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_03_09.DefaultCellStyle = dataGridViewCellStyle44;
            resources.ApplyResources(this.Grid_03_09, "Grid_03_09");
            this.Grid_03_09.Name = "Grid_03_09";
            this.Grid_03_09.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Grid_03_10
            // 
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Grid_03_10.DefaultCellStyle = dataGridViewCellStyle45;
            resources.ApplyResources(this.Grid_03_10, "Grid_03_10");
            this.Grid_03_10.Items.AddRange(new object[] {
            "Off",
            "On "});
            this.Grid_03_10.Name = "Grid_03_10";
            // 
            // Grp_08
            // 
            this.Grp_08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Grp_08.Controls.Add(this.Radio_SweepCH2);
            this.Grp_08.Controls.Add(this.Radio_ConstCH2);
            this.Grp_08.Controls.Add(this.Radio_KeepCH2);
            this.Grp_08.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.Grp_08, "Grp_08");
            this.Grp_08.Name = "Grp_08";
            this.Grp_08.TabStop = false;
            // 
            // Radio_SweepCH2
            // 
            resources.ApplyResources(this.Radio_SweepCH2, "Radio_SweepCH2");
            this.Radio_SweepCH2.Image = global::CS_WF198x.Properties.Resources.mk_Sweep;
            this.Radio_SweepCH2.Name = "Radio_SweepCH2";
            this.Radio_SweepCH2.TabStop = true;
            this.Radio_SweepCH2.UseVisualStyleBackColor = true;
            this.Radio_SweepCH2.CheckedChanged += new System.EventHandler(this.RadioSeqCtrl_CheckedChangedCH2);
            // 
            // Radio_ConstCH2
            // 
            resources.ApplyResources(this.Radio_ConstCH2, "Radio_ConstCH2");
            this.Radio_ConstCH2.Image = global::CS_WF198x.Properties.Resources.mk_Const;
            this.Radio_ConstCH2.Name = "Radio_ConstCH2";
            this.Radio_ConstCH2.TabStop = true;
            this.Radio_ConstCH2.UseVisualStyleBackColor = true;
            this.Radio_ConstCH2.CheckedChanged += new System.EventHandler(this.RadioSeqCtrl_CheckedChangedCH2);
            // 
            // Radio_KeepCH2
            // 
            resources.ApplyResources(this.Radio_KeepCH2, "Radio_KeepCH2");
            this.Radio_KeepCH2.Image = global::CS_WF198x.Properties.Resources.mk_Keep;
            this.Radio_KeepCH2.Name = "Radio_KeepCH2";
            this.Radio_KeepCH2.TabStop = true;
            this.Radio_KeepCH2.UseVisualStyleBackColor = true;
            this.Radio_KeepCH2.CheckedChanged += new System.EventHandler(this.RadioSeqCtrl_CheckedChangedCH2);
            // 
            // Lbl_01_01
            // 
            resources.ApplyResources(this.Lbl_01_01, "Lbl_01_01");
            this.Lbl_01_01.ForeColor = System.Drawing.Color.Navy;
            this.Lbl_01_01.Name = "Lbl_01_01";
            // 
            // Bar_Tool
            // 
            resources.ApplyResources(this.Bar_Tool, "Bar_Tool");
            this.Bar_Tool.BackgroundImage = global::CS_WF198x.Properties.Resources.barMainTitle_ToolBar;
            this.Bar_Tool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Bar_Tool.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.Bar_Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tool_01,
            this.Tool_02,
            this.Tool_03,
            this.Tool_05,
            this.Tool_07,
            this.Tool_06,
            this.Tool_04});
            this.Bar_Tool.Name = "Bar_Tool";
            this.Bar_Tool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // Tool_01
            // 
            resources.ApplyResources(this.Tool_01, "Tool_01");
            this.Tool_01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_01.Image = global::CS_WF198x.Properties.Resources.iconNewFile;
            this.Tool_01.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_01.Name = "Tool_01";
            this.Tool_01.Click += new System.EventHandler(this.Tool_01_Click);
            // 
            // Tool_02
            // 
            resources.ApplyResources(this.Tool_02, "Tool_02");
            this.Tool_02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_02.Image = global::CS_WF198x.Properties.Resources.iconOpenFile;
            this.Tool_02.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_02.Name = "Tool_02";
            this.Tool_02.Click += new System.EventHandler(this.Tool_02_Click);
            // 
            // Tool_03
            // 
            resources.ApplyResources(this.Tool_03, "Tool_03");
            this.Tool_03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_03.Image = global::CS_WF198x.Properties.Resources.iconSaveFile;
            this.Tool_03.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_03.Name = "Tool_03";
            this.Tool_03.Click += new System.EventHandler(this.Tool_03_Click);
            // 
            // Tool_05
            // 
            resources.ApplyResources(this.Tool_05, "Tool_05");
            this.Tool_05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_05.Image = global::CS_WF198x.Properties.Resources.iconImport;
            this.Tool_05.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_05.Name = "Tool_05";
            this.Tool_05.Click += new System.EventHandler(this.Tool_05_Click);
            // 
            // Tool_07
            // 
            resources.ApplyResources(this.Tool_07, "Tool_07");
            this.Tool_07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_07.Image = global::CS_WF198x.Properties.Resources.iconExport;
            this.Tool_07.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_07.Name = "Tool_07";
            this.Tool_07.Click += new System.EventHandler(this.Tool_07_Click);
            // 
            // Tool_06
            // 
            resources.ApplyResources(this.Tool_06, "Tool_06");
            this.Tool_06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_06.Image = global::CS_WF198x.Properties.Resources.iconRead;
            this.Tool_06.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_06.Name = "Tool_06";
            this.Tool_06.Click += new System.EventHandler(this.Tool_06_Click);
            // 
            // Tool_04
            // 
            resources.ApplyResources(this.Tool_04, "Tool_04");
            this.Tool_04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_04.Image = global::CS_WF198x.Properties.Resources.iconGoWAVEDESIGNER;
            this.Tool_04.Margin = new System.Windows.Forms.Padding(2);
            this.Tool_04.Name = "Tool_04";
            this.Tool_04.Click += new System.EventHandler(this.Tool_04_Click);
            // 
            // Bar_Menu
            // 
            this.Bar_Menu.BackColor = System.Drawing.SystemColors.Control;
            this.Bar_Menu.BackgroundImage = global::CS_WF198x.Properties.Resources.barMainTitle_Menu;
            resources.ApplyResources(this.Bar_Menu, "Bar_Menu");
            this.Bar_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_01,
            this.Menu_02,
            this.Menu_03,
            this.Menu_04});
            this.Bar_Menu.Name = "Bar_Menu";
            this.Bar_Menu.EnabledChanged += new System.EventHandler(this.Bar_Menu_EnabledChanged);
            // 
            // Menu_01
            // 
            this.Menu_01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_01_01,
            this.Menu_01_02,
            this.Menu_01_03,
            this.Menu_01_04,
            this.Menu_01_06,
            this.Menu_01_07,
            this.Menu_01_05});
            this.Menu_01.ForeColor = System.Drawing.Color.White;
            this.Menu_01.Name = "Menu_01";
            resources.ApplyResources(this.Menu_01, "Menu_01");
            this.Menu_01.EnabledChanged += new System.EventHandler(this.Menu_EnabledChanged);
            // 
            // Menu_01_01
            // 
            this.Menu_01_01.Name = "Menu_01_01";
            resources.ApplyResources(this.Menu_01_01, "Menu_01_01");
            this.Menu_01_01.Click += new System.EventHandler(this.Menu_01_01_Click);
            // 
            // Menu_01_02
            // 
            this.Menu_01_02.Name = "Menu_01_02";
            resources.ApplyResources(this.Menu_01_02, "Menu_01_02");
            this.Menu_01_02.Click += new System.EventHandler(this.Menu_01_02_Click);
            // 
            // Menu_01_03
            // 
            this.Menu_01_03.Name = "Menu_01_03";
            resources.ApplyResources(this.Menu_01_03, "Menu_01_03");
            this.Menu_01_03.Click += new System.EventHandler(this.Menu_01_03_Click);
            // 
            // Menu_01_04
            // 
            this.Menu_01_04.Name = "Menu_01_04";
            resources.ApplyResources(this.Menu_01_04, "Menu_01_04");
            this.Menu_01_04.Click += new System.EventHandler(this.Menu_01_04_Click);
            // 
            // Menu_01_06
            // 
            this.Menu_01_06.Name = "Menu_01_06";
            resources.ApplyResources(this.Menu_01_06, "Menu_01_06");
            this.Menu_01_06.Click += new System.EventHandler(this.Menu_01_06_Click);
            // 
            // Menu_01_07
            // 
            this.Menu_01_07.Name = "Menu_01_07";
            resources.ApplyResources(this.Menu_01_07, "Menu_01_07");
            this.Menu_01_07.Click += new System.EventHandler(this.Menu_01_07_Click);
            // 
            // Menu_01_05
            // 
            this.Menu_01_05.Name = "Menu_01_05";
            resources.ApplyResources(this.Menu_01_05, "Menu_01_05");
            this.Menu_01_05.Click += new System.EventHandler(this.Menu_01_05_Click);
            // 
            // Menu_02
            // 
            this.Menu_02.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_02_01,
            this.Menu_02_02,
            this.Menu_02_03,
            this.Menu_02_04,
            this.Menu_02_05,
            this.Menu_02_06,
            this.Menu_02_07,
            this.Menu_02_08,
            this.Menu_02_09});
            this.Menu_02.ForeColor = System.Drawing.Color.White;
            this.Menu_02.Name = "Menu_02";
            resources.ApplyResources(this.Menu_02, "Menu_02");
            this.Menu_02.EnabledChanged += new System.EventHandler(this.Menu_EnabledChanged);
            // 
            // Menu_02_01
            // 
            this.Menu_02_01.Name = "Menu_02_01";
            resources.ApplyResources(this.Menu_02_01, "Menu_02_01");
            this.Menu_02_01.Click += new System.EventHandler(this.Menu_02_01_Click);
            // 
            // Menu_02_02
            // 
            this.Menu_02_02.Name = "Menu_02_02";
            resources.ApplyResources(this.Menu_02_02, "Menu_02_02");
            this.Menu_02_02.Click += new System.EventHandler(this.Menu_02_02_Click);
            // 
            // Menu_02_03
            // 
            this.Menu_02_03.Name = "Menu_02_03";
            resources.ApplyResources(this.Menu_02_03, "Menu_02_03");
            this.Menu_02_03.Click += new System.EventHandler(this.Menu_02_03_Click);
            // 
            // Menu_02_04
            // 
            this.Menu_02_04.Name = "Menu_02_04";
            resources.ApplyResources(this.Menu_02_04, "Menu_02_04");
            this.Menu_02_04.Click += new System.EventHandler(this.Menu_02_04_Click);
            // 
            // Menu_02_05
            // 
            this.Menu_02_05.Name = "Menu_02_05";
            resources.ApplyResources(this.Menu_02_05, "Menu_02_05");
            this.Menu_02_05.Click += new System.EventHandler(this.Menu_02_05_Click);
            // 
            // Menu_02_06
            // 
            this.Menu_02_06.Name = "Menu_02_06";
            resources.ApplyResources(this.Menu_02_06, "Menu_02_06");
            this.Menu_02_06.Click += new System.EventHandler(this.Menu_02_06_Click);
            // 
            // Menu_02_07
            // 
            this.Menu_02_07.Name = "Menu_02_07";
            resources.ApplyResources(this.Menu_02_07, "Menu_02_07");
            this.Menu_02_07.Click += new System.EventHandler(this.Menu_02_07_Click);
            // 
            // Menu_02_08
            // 
            this.Menu_02_08.Name = "Menu_02_08";
            resources.ApplyResources(this.Menu_02_08, "Menu_02_08");
            this.Menu_02_08.Click += new System.EventHandler(this.Menu_02_08_Click);
            // 
            // Menu_02_09
            // 
            this.Menu_02_09.Name = "Menu_02_09";
            resources.ApplyResources(this.Menu_02_09, "Menu_02_09");
            this.Menu_02_09.Click += new System.EventHandler(this.Menu_02_09_Click);
            // 
            // Menu_03
            // 
            this.Menu_03.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_03_01,
            this.Menu_03_02,
            this.Menu_03_03,
            this.Menu_03_04,
            this.Menu_03_06,
            this.Menu_03_07,
            this.Menu_03_08});
            this.Menu_03.ForeColor = System.Drawing.Color.White;
            this.Menu_03.Name = "Menu_03";
            resources.ApplyResources(this.Menu_03, "Menu_03");
            this.Menu_03.EnabledChanged += new System.EventHandler(this.Menu_EnabledChanged);
            // 
            // Menu_03_01
            // 
            this.Menu_03_01.Name = "Menu_03_01";
            resources.ApplyResources(this.Menu_03_01, "Menu_03_01");
            this.Menu_03_01.Click += new System.EventHandler(this.Menu_03_01_Click);
            // 
            // Menu_03_02
            // 
            this.Menu_03_02.Name = "Menu_03_02";
            resources.ApplyResources(this.Menu_03_02, "Menu_03_02");
            this.Menu_03_02.Click += new System.EventHandler(this.Menu_03_02_Click);
            // 
            // Menu_03_03
            // 
            this.Menu_03_03.Name = "Menu_03_03";
            resources.ApplyResources(this.Menu_03_03, "Menu_03_03");
            this.Menu_03_03.Click += new System.EventHandler(this.Menu_03_03_Click);
            // 
            // Menu_03_04
            // 
            this.Menu_03_04.Name = "Menu_03_04";
            resources.ApplyResources(this.Menu_03_04, "Menu_03_04");
            this.Menu_03_04.Click += new System.EventHandler(this.Menu_03_04_Click);
            // 
            // Menu_03_06
            // 
            this.Menu_03_06.Name = "Menu_03_06";
            resources.ApplyResources(this.Menu_03_06, "Menu_03_06");
            this.Menu_03_06.Click += new System.EventHandler(this.Menu_03_06_Click);
            // 
            // Menu_03_07
            // 
            this.Menu_03_07.Name = "Menu_03_07";
            resources.ApplyResources(this.Menu_03_07, "Menu_03_07");
            this.Menu_03_07.Click += new System.EventHandler(this.Menu_03_07_Click);
            // 
            // Menu_03_08
            // 
            this.Menu_03_08.Name = "Menu_03_08";
            resources.ApplyResources(this.Menu_03_08, "Menu_03_08");
            this.Menu_03_08.Click += new System.EventHandler(this.Menu_03_08_Click);
            // 
            // Menu_04
            // 
            this.Menu_04.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_04_02,
            this.Menu_04_03,
            this.toolStripMenuItem1,
            this.Menu_04_04});
            this.Menu_04.ForeColor = System.Drawing.Color.White;
            this.Menu_04.Name = "Menu_04";
            resources.ApplyResources(this.Menu_04, "Menu_04");
            // 
            // Menu_04_02
            // 
            this.Menu_04_02.Name = "Menu_04_02";
            resources.ApplyResources(this.Menu_04_02, "Menu_04_02");
            this.Menu_04_02.Click += new System.EventHandler(this.Menu_04_02_Click);
            // 
            // Menu_04_03
            // 
            this.Menu_04_03.Name = "Menu_04_03";
            resources.ApplyResources(this.Menu_04_03, "Menu_04_03");
            this.Menu_04_03.Click += new System.EventHandler(this.Menu_04_03_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // Menu_04_04
            // 
            this.Menu_04_04.Name = "Menu_04_04";
            resources.ApplyResources(this.Menu_04_04, "Menu_04_04");
            this.Menu_04_04.Click += new System.EventHandler(this.Menu_04_04_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // Img_01
            // 
            this.Img_01.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.Img_01, "Img_01");
            this.Img_01.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormSequence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Lbl_01_01);
            this.Controls.Add(this.Bar_Tool);
            this.Controls.Add(this.Bar_Menu);
            this.Controls.Add(this.Grp_03);
            this.Controls.Add(this.Grp_06);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FormSequence";
            this.Load += new System.EventHandler(this.FormSequence_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_StepCommon)).EndInit();
            this.Grp_03.ResumeLayout(false);
            this.Grp_04.ResumeLayout(false);
            this.Grp_04.PerformLayout();
            this.Grp_06.ResumeLayout(false);
            this.Tab_ChannelSeq.ResumeLayout(false);
            this.tab_SeqPage1.ResumeLayout(false);
            this.Grp_07.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_StepArea)).EndInit();
            this.tab_SeqPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_StepAreaCH2)).EndInit();
            this.Grp_08.ResumeLayout(false);
            this.Bar_Tool.ResumeLayout(false);
            this.Bar_Tool.PerformLayout();
            this.Bar_Menu.ResumeLayout(false);
            this.Bar_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

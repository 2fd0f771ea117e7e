namespace ArbMain
{
    partial class DlgArbMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgArbMain));
            this.Panel_Func = new System.Windows.Forms.Panel();
            this.Btn_Elastic = new CustomControl.CustomButton();
            this.Btn_Spline = new CustomControl.CustomButton();
            this.Lbl_WaveOpe = new System.Windows.Forms.Label();
            this.Btn_Calc = new CustomControl.CustomButton();
            this.Btn_Create = new CustomControl.CustomButton();
            this.Lbl_WaveCreate = new System.Windows.Forms.Label();
            this.Bar_Menu = new System.Windows.Forms.MenuStrip();
            this.Menu01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_00 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu01_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sep00_02 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu01_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu02_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu02_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sep01_00 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu02_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu02_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu02_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu02_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu03_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu03_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu04_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sep03_00 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu04_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Bar_Tool = new System.Windows.Forms.ToolStrip();
            this.Tool_01 = new System.Windows.Forms.ToolStripButton();
            this.Tool_02 = new System.Windows.Forms.ToolStripButton();
            this.Tool_05 = new System.Windows.Forms.ToolStripButton();
            this.Tool_03 = new System.Windows.Forms.ToolStripButton();
            this.Tool_04 = new System.Windows.Forms.ToolStripButton();
            this.Tool_06 = new System.Windows.Forms.ToolStripButton();
            this.Tool_07 = new System.Windows.Forms.ToolStripButton();
            this.UCtrl_MainWave = new MainWaveControl.UCtrlMainWave();
            this.UCtrl_Create = new CreateWaveControl.UCtrlCreate();
            this.UCtrl_Spline = new SplineControl.UCtrlSpline();
            this.UCtrl_Elastic = new ElasticControl.UCtrlElastic();
            this.UCtrl_CalcCreate = new CalcCreateControl.UCtrlCalcCreate();
            this.UCtrl_Calc = new CalcControl.UCtrlCalc();
            this.Panel_Func.SuspendLayout();
            this.Bar_Menu.SuspendLayout();
            this.Bar_Tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Func
            // 
            this.Panel_Func.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            this.Panel_Func.Controls.Add(this.Btn_Elastic);
            this.Panel_Func.Controls.Add(this.Btn_Spline);
            this.Panel_Func.Controls.Add(this.Lbl_WaveOpe);
            this.Panel_Func.Controls.Add(this.Btn_Calc);
            this.Panel_Func.Controls.Add(this.Btn_Create);
            this.Panel_Func.Controls.Add(this.Lbl_WaveCreate);
            resources.ApplyResources(this.Panel_Func, "Panel_Func");
            this.Panel_Func.Name = "Panel_Func";
            // 
            // Btn_Elastic
            // 
            this.Btn_Elastic.BackgroundImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            resources.ApplyResources(this.Btn_Elastic, "Btn_Elastic");
            this.Btn_Elastic.Name = "Btn_Elastic";
            this.Btn_Elastic.UseVisualStyleBackColor = true;
            this.Btn_Elastic.Click += new System.EventHandler(this.Btn_Elastic_Click);
            // 
            // Btn_Spline
            // 
            this.Btn_Spline.BackgroundImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            resources.ApplyResources(this.Btn_Spline, "Btn_Spline");
            this.Btn_Spline.Name = "Btn_Spline";
            this.Btn_Spline.UseVisualStyleBackColor = true;
            this.Btn_Spline.Click += new System.EventHandler(this.Btn_Spline_Click);
            // 
            // Lbl_WaveOpe
            // 
            resources.ApplyResources(this.Lbl_WaveOpe, "Lbl_WaveOpe");
            this.Lbl_WaveOpe.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Lbl_WaveOpe.Name = "Lbl_WaveOpe";
            // 
            // Btn_Calc
            // 
            this.Btn_Calc.BackgroundImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            resources.ApplyResources(this.Btn_Calc, "Btn_Calc");
            this.Btn_Calc.Name = "Btn_Calc";
            this.Btn_Calc.UseVisualStyleBackColor = true;
            this.Btn_Calc.Click += new System.EventHandler(this.Btn_Calc_Click);
            // 
            // Btn_Create
            // 
            this.Btn_Create.BackgroundImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            resources.ApplyResources(this.Btn_Create, "Btn_Create");
            this.Btn_Create.Name = "Btn_Create";
            this.Btn_Create.UseVisualStyleBackColor = true;
            this.Btn_Create.Click += new System.EventHandler(this.Btn_Create_Click);
            // 
            // Lbl_WaveCreate
            // 
            resources.ApplyResources(this.Lbl_WaveCreate, "Lbl_WaveCreate");
            this.Lbl_WaveCreate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Lbl_WaveCreate.Name = "Lbl_WaveCreate";
            // 
            // Bar_Menu
            // 
            resources.ApplyResources(this.Bar_Menu, "Bar_Menu");
            this.Bar_Menu.BackColor = System.Drawing.SystemColors.Control;
            this.Bar_Menu.BackgroundImage = global::CS_WF198x.Properties.Resources.barWAVEDESIGNERTitle_Menu;
            this.Bar_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu01,
            this.Menu02,
            this.Menu03,
            this.Menu04});
            this.Bar_Menu.Name = "Bar_Menu";
            this.Bar_Menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.Bar_Menu.Stretch = false;
            this.Bar_Menu.EnabledChanged += new System.EventHandler(this.Bar_Menu_EnabledChanged);
            // 
            // Menu01
            // 
            this.Menu01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu01_00,
            this.Menu01_01,
            this.Menu01_02,
            this.Menu01_03,
            this.Menu01_04,
            this.Menu01_05,
            this.Menu01_08,
            this.Menu01_06,
            this.Sep00_02,
            this.Menu01_07});
            this.Menu01.ForeColor = System.Drawing.Color.White;
            this.Menu01.Name = "Menu01";
            resources.ApplyResources(this.Menu01, "Menu01");
            // 
            // Menu01_00
            // 
            this.Menu01_00.Name = "Menu01_00";
            resources.ApplyResources(this.Menu01_00, "Menu01_00");
            this.Menu01_00.Click += new System.EventHandler(this.Menu01_00_Click);
            // 
            // Menu01_01
            // 
            this.Menu01_01.Name = "Menu01_01";
            resources.ApplyResources(this.Menu01_01, "Menu01_01");
            this.Menu01_01.Click += new System.EventHandler(this.Menu01_01_Click);
            // 
            // Menu01_02
            // 
            this.Menu01_02.Name = "Menu01_02";
            resources.ApplyResources(this.Menu01_02, "Menu01_02");
            this.Menu01_02.Click += new System.EventHandler(this.Menu01_02_Click);
            // 
            // Menu01_03
            // 
            this.Menu01_03.Name = "Menu01_03";
            resources.ApplyResources(this.Menu01_03, "Menu01_03");
            this.Menu01_03.Click += new System.EventHandler(this.Menu01_03_Click);
            // 
            // Menu01_04
            // 
            this.Menu01_04.Name = "Menu01_04";
            resources.ApplyResources(this.Menu01_04, "Menu01_04");
            this.Menu01_04.Click += new System.EventHandler(this.Menu01_04_Click);
            // 
            // Menu01_05
            // 
            this.Menu01_05.Name = "Menu01_05";
            resources.ApplyResources(this.Menu01_05, "Menu01_05");
            this.Menu01_05.Click += new System.EventHandler(this.Menu01_05_Click);
            // 
            // Menu01_08
            // 
            this.Menu01_08.Name = "Menu01_08";
            resources.ApplyResources(this.Menu01_08, "Menu01_08");
            this.Menu01_08.Click += new System.EventHandler(this.Menu01_08_Click);
            // 
            // Menu01_06
            // 
            this.Menu01_06.Name = "Menu01_06";
            resources.ApplyResources(this.Menu01_06, "Menu01_06");
            this.Menu01_06.Click += new System.EventHandler(this.Menu01_06_Click);
            // 
            // Sep00_02
            // 
            this.Sep00_02.Name = "Sep00_02";
            resources.ApplyResources(this.Sep00_02, "Sep00_02");
            // 
            // Menu01_07
            // 
            this.Menu01_07.Name = "Menu01_07";
            resources.ApplyResources(this.Menu01_07, "Menu01_07");
            this.Menu01_07.Click += new System.EventHandler(this.Menu01_07_Click);
            // 
            // Menu02
            // 
            this.Menu02.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu02_01,
            this.Menu02_02,
            this.Sep01_00,
            this.Menu02_03,
            this.Menu02_04,
            this.Menu02_05,
            this.Menu02_06});
            this.Menu02.ForeColor = System.Drawing.Color.White;
            this.Menu02.Name = "Menu02";
            resources.ApplyResources(this.Menu02, "Menu02");
            // 
            // Menu02_01
            // 
            resources.ApplyResources(this.Menu02_01, "Menu02_01");
            this.Menu02_01.Name = "Menu02_01";
            this.Menu02_01.Click += new System.EventHandler(this.Menu02_01_Click);
            // 
            // Menu02_02
            // 
            resources.ApplyResources(this.Menu02_02, "Menu02_02");
            this.Menu02_02.Name = "Menu02_02";
            this.Menu02_02.Click += new System.EventHandler(this.Menu02_02_Click);
            // 
            // Sep01_00
            // 
            this.Sep01_00.Name = "Sep01_00";
            resources.ApplyResources(this.Sep01_00, "Sep01_00");
            // 
            // Menu02_03
            // 
            this.Menu02_03.Name = "Menu02_03";
            resources.ApplyResources(this.Menu02_03, "Menu02_03");
            this.Menu02_03.Click += new System.EventHandler(this.Menu02_03_Click);
            // 
            // Menu02_04
            // 
            this.Menu02_04.Name = "Menu02_04";
            resources.ApplyResources(this.Menu02_04, "Menu02_04");
            this.Menu02_04.Click += new System.EventHandler(this.Menu02_04_Click);
            // 
            // Menu02_05
            // 
            this.Menu02_05.Name = "Menu02_05";
            resources.ApplyResources(this.Menu02_05, "Menu02_05");
            this.Menu02_05.Click += new System.EventHandler(this.Menu02_05_Click);
            // 
            // Menu02_06
            // 
            this.Menu02_06.Name = "Menu02_06";
            resources.ApplyResources(this.Menu02_06, "Menu02_06");
            this.Menu02_06.Click += new System.EventHandler(this.Menu02_06_Click);
            // 
            // Menu03
            // 
            this.Menu03.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu03_01,
            this.Menu03_02,
            this.Menu03_03,
            this.Menu03_04,
            this.toolStripSeparator1,
            this.Menu03_05,
            this.Menu03_07,
            this.Menu03_06});
            this.Menu03.ForeColor = System.Drawing.Color.White;
            this.Menu03.Name = "Menu03";
            resources.ApplyResources(this.Menu03, "Menu03");
            // 
            // Menu03_01
            // 
            this.Menu03_01.Name = "Menu03_01";
            resources.ApplyResources(this.Menu03_01, "Menu03_01");
            this.Menu03_01.Click += new System.EventHandler(this.Menu03_01_Click);
            // 
            // Menu03_02
            // 
            this.Menu03_02.Name = "Menu03_02";
            resources.ApplyResources(this.Menu03_02, "Menu03_02");
            this.Menu03_02.Click += new System.EventHandler(this.Menu03_02_Click);
            // 
            // Menu03_03
            // 
            this.Menu03_03.Name = "Menu03_03";
            resources.ApplyResources(this.Menu03_03, "Menu03_03");
            this.Menu03_03.Click += new System.EventHandler(this.Menu03_03_Click);
            // 
            // Menu03_04
            // 
            this.Menu03_04.Name = "Menu03_04";
            resources.ApplyResources(this.Menu03_04, "Menu03_04");
            this.Menu03_04.Click += new System.EventHandler(this.Menu03_04_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // Menu03_05
            // 
            this.Menu03_05.Name = "Menu03_05";
            resources.ApplyResources(this.Menu03_05, "Menu03_05");
            this.Menu03_05.Click += new System.EventHandler(this.Menu03_05_Click);
            // 
            // Menu03_07
            // 
            this.Menu03_07.Name = "Menu03_07";
            resources.ApplyResources(this.Menu03_07, "Menu03_07");
            this.Menu03_07.Click += new System.EventHandler(this.Menu03_07_Click);
            // 
            // Menu03_06
            // 
            this.Menu03_06.Name = "Menu03_06";
            resources.ApplyResources(this.Menu03_06, "Menu03_06");
            this.Menu03_06.Click += new System.EventHandler(this.Menu03_06_Click);
            // 
            // Menu04
            // 
            this.Menu04.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu04_02,
            this.Sep03_00,
            this.Menu04_03});
            this.Menu04.ForeColor = System.Drawing.Color.White;
            this.Menu04.Name = "Menu04";
            this.Menu04.Padding = new System.Windows.Forms.Padding(7, 2, 0, 0);
            resources.ApplyResources(this.Menu04, "Menu04");
            // 
            // Menu04_02
            // 
            this.Menu04_02.Name = "Menu04_02";
            resources.ApplyResources(this.Menu04_02, "Menu04_02");
            this.Menu04_02.Click += new System.EventHandler(this.Menu04_02_Click);
            // 
            // Sep03_00
            // 
            this.Sep03_00.Name = "Sep03_00";
            resources.ApplyResources(this.Sep03_00, "Sep03_00");
            // 
            // Menu04_03
            // 
            this.Menu04_03.Checked = true;
            this.Menu04_03.CheckOnClick = true;
            this.Menu04_03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu04_03.Name = "Menu04_03";
            resources.ApplyResources(this.Menu04_03, "Menu04_03");
            this.Menu04_03.Click += new System.EventHandler(this.Menu04_03_Click);
            // 
            // Bar_Tool
            // 
            resources.ApplyResources(this.Bar_Tool, "Bar_Tool");
            this.Bar_Tool.BackColor = System.Drawing.Color.FromArgb(186, 198, 209);
            this.Bar_Tool.BackgroundImage = global::CS_WF198x.Properties.Resources.barWAVEDESIGNERTitle_ToolBar;
            this.Bar_Tool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Bar_Tool.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.Bar_Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tool_01,
            this.Tool_02,
            this.Tool_05,
            this.Tool_03,
            this.Tool_04,
            this.Tool_06,
            this.Tool_07});
            this.Bar_Tool.Name = "Bar_Tool";
            this.Bar_Tool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // Tool_01
            // 
            resources.ApplyResources(this.Tool_01, "Tool_01");
            this.Tool_01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_01.Image = global::CS_WF198x.Properties.Resources.iconOpenFile;
            this.Tool_01.Name = "Tool_01";
            this.Tool_01.Click += new System.EventHandler(this.Menu01_01_Click);
            // 
            // Tool_02
            // 
            resources.ApplyResources(this.Tool_02, "Tool_02");
            this.Tool_02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_02.Image = global::CS_WF198x.Properties.Resources.iconSaveFile;
            this.Tool_02.Margin = new System.Windows.Forms.Padding(0);
            this.Tool_02.Name = "Tool_02";
            this.Tool_02.Click += new System.EventHandler(this.Menu01_02_Click);
            // 
            // Tool_05
            // 
            resources.ApplyResources(this.Tool_05, "Tool_05");
            this.Tool_05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_05.Image = global::CS_WF198x.Properties.Resources.iconRead;
            this.Tool_05.Margin = new System.Windows.Forms.Padding(0);
            this.Tool_05.Name = "Tool_05";
            this.Tool_05.Click += new System.EventHandler(this.Menu03_07_Click);
            // 
            // Tool_03
            // 
            resources.ApplyResources(this.Tool_03, "Tool_03");
            this.Tool_03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_03.Image = global::CS_WF198x.Properties.Resources.iconWrite;
            this.Tool_03.Margin = new System.Windows.Forms.Padding(0);
            this.Tool_03.Name = "Tool_03";
            this.Tool_03.Click += new System.EventHandler(this.Menu03_05_Click);
            // 
            // Tool_04
            // 
            resources.ApplyResources(this.Tool_04, "Tool_04");
            this.Tool_04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_04.ForeColor = System.Drawing.Color.White;
            this.Tool_04.Image = global::CS_WF198x.Properties.Resources.iconClearMemory;
            this.Tool_04.Margin = new System.Windows.Forms.Padding(0);
            this.Tool_04.Name = "Tool_04";
            this.Tool_04.Click += new System.EventHandler(this.Menu03_06_Click);
            // 
            // Tool_06
            // 
            resources.ApplyResources(this.Tool_06, "Tool_06");
            this.Tool_06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_06.Image = global::CS_WF198x.Properties.Resources.iconImport;
            this.Tool_06.Margin = new System.Windows.Forms.Padding(0);
            this.Tool_06.Name = "Tool_06";
            this.Tool_06.Click += new System.EventHandler(this.Menu01_05_Click);
            // 
            // Tool_07
            // 
            resources.ApplyResources(this.Tool_07, "Tool_07");
            this.Tool_07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_07.Image = global::CS_WF198x.Properties.Resources.iconExport;
            this.Tool_07.Margin = new System.Windows.Forms.Padding(0);
            this.Tool_07.Name = "Tool_07";
            this.Tool_07.Click += new System.EventHandler(this.Menu01_08_Click);
            // 
            // UCtrl_MainWave
            // 
            this.UCtrl_MainWave.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            this.UCtrl_MainWave.DispArea = new System.Drawing.Rectangle(0, 0, 1048576, 65534);
            resources.ApplyResources(this.UCtrl_MainWave, "UCtrl_MainWave");
            this.UCtrl_MainWave.ForeColor = System.Drawing.Color.Black;
            this.UCtrl_MainWave.GridFlag = true;
            this.UCtrl_MainWave.MarkPosA = 0D;
            this.UCtrl_MainWave.MarkPosB = 1048576D;
            this.UCtrl_MainWave.Name = "UCtrl_MainWave";
            this.UCtrl_MainWave.SpIndex = -1;
            this.UCtrl_MainWave.SpMode = false;
            this.UCtrl_MainWave.SpSelect = MainWaveControl.SplineSelect.None;
            this.UCtrl_MainWave.UndoFlag = MainWaveControl.Undo.Disable;
            this.UCtrl_MainWave.XCenterColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.UCtrl_MainWave.XColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.UCtrl_MainWave.XGridCount = 10;
            this.UCtrl_MainWave.YCenterColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.UCtrl_MainWave.YColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.UCtrl_MainWave.YGridCount = 8;
            // 
            // UCtrl_Create
            // 
            this.UCtrl_Create.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            this.UCtrl_Create.FileName = "Untitled";
            resources.ApplyResources(this.UCtrl_Create, "UCtrl_Create");
            this.UCtrl_Create.ForeColor = System.Drawing.Color.Black;
            this.UCtrl_Create.Name = "UCtrl_Create";
            // 
            // UCtrl_Spline
            // 
            this.UCtrl_Spline.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            this.UCtrl_Spline.FileName = "Untitled";
            resources.ApplyResources(this.UCtrl_Spline, "UCtrl_Spline");
            this.UCtrl_Spline.ForeColor = System.Drawing.Color.Black;
            this.UCtrl_Spline.Name = "UCtrl_Spline";
            this.UCtrl_Spline.SplineCount = -1;
            this.UCtrl_Spline.SplineIndex = -1;
            // 
            // UCtrl_Elastic
            // 
            this.UCtrl_Elastic.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            this.UCtrl_Elastic.EAmplitude = 0D;
            this.UCtrl_Elastic.EEndX = 0D;
            this.UCtrl_Elastic.EOffset = 0D;
            this.UCtrl_Elastic.EStartX = 0D;
            this.UCtrl_Elastic.EWaveMax = 0D;
            this.UCtrl_Elastic.EWaveMin = 0D;
            this.UCtrl_Elastic.FitElse = true;
            resources.ApplyResources(this.UCtrl_Elastic, "UCtrl_Elastic");
            this.UCtrl_Elastic.ForeColor = System.Drawing.Color.Black;
            this.UCtrl_Elastic.Name = "UCtrl_Elastic";
            // 
            // UCtrl_CalcCreate
            // 
            this.UCtrl_CalcCreate.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            resources.ApplyResources(this.UCtrl_CalcCreate, "UCtrl_CalcCreate");
            this.UCtrl_CalcCreate.ForeColor = System.Drawing.Color.Black;
            this.UCtrl_CalcCreate.Name = "UCtrl_CalcCreate";
            // 
            // UCtrl_Calc
            // 
            this.UCtrl_Calc.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            resources.ApplyResources(this.UCtrl_Calc, "UCtrl_Calc");
            this.UCtrl_Calc.ForeColor = System.Drawing.Color.Black;
            this.UCtrl_Calc.Name = "UCtrl_Calc";
            // 
            // DlgArbMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
            this.Controls.Add(this.Bar_Tool);
            this.Controls.Add(this.UCtrl_MainWave);
            this.Controls.Add(this.Bar_Menu);
            this.Controls.Add(this.Panel_Func);
            this.Controls.Add(this.UCtrl_Create);
            this.Controls.Add(this.UCtrl_Spline);
            this.Controls.Add(this.UCtrl_Elastic);
            this.Controls.Add(this.UCtrl_CalcCreate);
            this.Controls.Add(this.UCtrl_Calc);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.Bar_Menu;
            this.MaximizeBox = false;
            this.Name = "DlgArbMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgArbMain_FormClosing);
            this.Panel_Func.ResumeLayout(false);
            this.Panel_Func.PerformLayout();
            this.Bar_Menu.ResumeLayout(false);
            this.Bar_Menu.PerformLayout();
            this.Bar_Tool.ResumeLayout(false);
            this.Bar_Tool.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuStrip Bar_Menu;
        private System.Windows.Forms.ToolStripMenuItem Menu01;
        private System.Windows.Forms.ToolStripMenuItem Menu02;
        private System.Windows.Forms.ToolStripMenuItem Menu02_01;
        private System.Windows.Forms.ToolStripMenuItem Menu03;
        private System.Windows.Forms.ToolStripMenuItem Menu02_03;
        private System.Windows.Forms.ToolStripSeparator Sep01_00;
        private System.Windows.Forms.ToolStripMenuItem Menu02_04;
        private System.Windows.Forms.ToolStripMenuItem Menu02_05;
        private System.Windows.Forms.ToolStripMenuItem Menu02_06;
        private System.Windows.Forms.ToolStripMenuItem Menu04;
        private System.Windows.Forms.Panel Panel_Func;
        private CustomControl.CustomButton Btn_Elastic;
        private CustomControl.CustomButton Btn_Spline;
        private System.Windows.Forms.Label Lbl_WaveOpe;
        private System.Windows.Forms.Label Lbl_WaveCreate;
        private CustomControl.CustomButton Btn_Calc;
        private CustomControl.CustomButton Btn_Create;
        private CreateWaveControl.UCtrlCreate UCtrl_Create;
        private ElasticControl.UCtrlElastic UCtrl_Elastic;
        private CalcControl.UCtrlCalc UCtrl_Calc;
        private MainWaveControl.UCtrlMainWave UCtrl_MainWave;
        private SplineControl.UCtrlSpline UCtrl_Spline;
        private CalcCreateControl.UCtrlCalcCreate UCtrl_CalcCreate;
        private System.Windows.Forms.ToolStripMenuItem Menu03_01;
        private System.Windows.Forms.ToolStripMenuItem Menu03_02;
        private System.Windows.Forms.ToolStripMenuItem Menu03_03;
        private System.Windows.Forms.ToolStripMenuItem Menu03_04;
        private System.Windows.Forms.ToolStripSeparator Sep03_00;
        private System.Windows.Forms.ToolStripMenuItem Menu04_03;
        private System.Windows.Forms.ToolStripMenuItem Menu01_01;
        private System.Windows.Forms.ToolStripMenuItem Menu01_02;
        private System.Windows.Forms.ToolStripMenuItem Menu01_03;
        private System.Windows.Forms.ToolStripMenuItem Menu01_04;
        private System.Windows.Forms.ToolStripMenuItem Menu01_06;
        private System.Windows.Forms.ToolStripSeparator Sep00_02;
        private System.Windows.Forms.ToolStripMenuItem Menu01_07;
        private System.Windows.Forms.ToolStrip Bar_Tool;
        private System.Windows.Forms.ToolStripButton Tool_01;
        private System.Windows.Forms.ToolStripButton Tool_02;
        private System.Windows.Forms.ToolStripButton Tool_03;
        private System.Windows.Forms.ToolStripMenuItem Menu02_02;
        private System.Windows.Forms.ToolStripButton Tool_04;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Menu03_05;
        private System.Windows.Forms.ToolStripMenuItem Menu03_06;
        private System.Windows.Forms.ToolStripMenuItem Menu04_02;
        private System.Windows.Forms.ToolStripMenuItem Menu01_00;
        private System.Windows.Forms.ToolStripMenuItem Menu03_07;
        private System.Windows.Forms.ToolStripButton Tool_05;
        private System.Windows.Forms.ToolStripMenuItem Menu01_05;
        private System.Windows.Forms.ToolStripButton Tool_06;
        private System.Windows.Forms.ToolStripMenuItem Menu01_08;
        private System.Windows.Forms.ToolStripButton Tool_07;
    }
}

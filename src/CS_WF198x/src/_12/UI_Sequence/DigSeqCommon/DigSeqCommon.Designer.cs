namespace CS_WF198x.src._12.UI_Sequence.DigSeqCommon
{
    partial class DigSeqCommon
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigSeqCommon));
            this.Txt_StartStep = new System.Windows.Forms.TextBox();
            this.Lbl_StartStep = new System.Windows.Forms.Label();
            this.Lbl_Trig = new System.Windows.Forms.Label();
            this.Lbl_ExlCtrl = new System.Windows.Forms.Label();
            this.Lbl_Multi = new System.Windows.Forms.Label();
            this.Lbl_SyncOut = new System.Windows.Forms.Label();
            this.Lbl_NoiseBW = new System.Windows.Forms.Label();
            this.Lbl_Load = new System.Windows.Forms.Label();
            this.Lbl_ExtAdd = new System.Windows.Forms.Label();
            this.Lbl_Step = new System.Windows.Forms.Label();
            this.Cmb_TrigMode = new System.Windows.Forms.ComboBox();
            this.Cmb_TrigLevel = new System.Windows.Forms.ComboBox();
            this.Txt_TrigData = new System.Windows.Forms.TextBox();
            this.Cmb_ExlCtrl = new System.Windows.Forms.ComboBox();
            this.Cmb_Multi = new System.Windows.Forms.ComboBox();
            this.Cmb_SyncOut = new System.Windows.Forms.ComboBox();
            this.Lbl_NoiseCH1 = new System.Windows.Forms.Label();
            this.Cmb_NoiseCH1 = new System.Windows.Forms.ComboBox();
            this.Lbl_NoiseCH2 = new System.Windows.Forms.Label();
            this.Cmb_NoiseCH2 = new System.Windows.Forms.ComboBox();
            this.Lbl_LoadCH1 = new System.Windows.Forms.Label();
            this.Cmb_LoadCH1 = new System.Windows.Forms.ComboBox();
            this.Lbl_LoadCH2 = new System.Windows.Forms.Label();
            this.Cmb_LoadCH2 = new System.Windows.Forms.ComboBox();
            this.Txt_LoadCH1 = new System.Windows.Forms.TextBox();
            this.Txt_LoadCH2 = new System.Windows.Forms.TextBox();
            this.Lbl_ExtAddCH1 = new System.Windows.Forms.Label();
            this.Cmb_ExtAddCH1 = new System.Windows.Forms.ComboBox();
            this.Lbl_ExtAddCH2 = new System.Windows.Forms.Label();
            this.Cmb_ExtAddCH2 = new System.Windows.Forms.ComboBox();
            this.Lbl_StepCH1 = new System.Windows.Forms.Label();
            this.Lbl_StepCH2 = new System.Windows.Forms.Label();
            this.checkBoxCH1 = new System.Windows.Forms.CheckBox();
            this.checkBoxCH2 = new System.Windows.Forms.CheckBox();
            this.label_Trig = new System.Windows.Forms.Label();
            this.label_LoadCH1 = new System.Windows.Forms.Label();
            this.label_LoadCH2 = new System.Windows.Forms.Label();
            this.Btn_Seq_OK = new System.Windows.Forms.Button();
            this.Btn_Seq_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Txt_StartStep
            // 
            resources.ApplyResources(this.Txt_StartStep, "Txt_StartStep");
            this.Txt_StartStep.Name = "Txt_StartStep";
            this.Txt_StartStep.Leave += new System.EventHandler(this.Txt_StartStep_Leave);
            // 
            // Lbl_StartStep
            // 
            resources.ApplyResources(this.Lbl_StartStep, "Lbl_StartStep");
            this.Lbl_StartStep.Name = "Lbl_StartStep";
            // 
            // Lbl_Trig
            // 
            resources.ApplyResources(this.Lbl_Trig, "Lbl_Trig");
            this.Lbl_Trig.Name = "Lbl_Trig";
            // 
            // Lbl_ExlCtrl
            // 
            resources.ApplyResources(this.Lbl_ExlCtrl, "Lbl_ExlCtrl");
            this.Lbl_ExlCtrl.Name = "Lbl_ExlCtrl";
            this.Lbl_ExlCtrl.Click += new System.EventHandler(this.Lbl_ExlCtrl_Click);
            // 
            // Lbl_Multi
            // 
            resources.ApplyResources(this.Lbl_Multi, "Lbl_Multi");
            this.Lbl_Multi.Name = "Lbl_Multi";
            // 
            // Lbl_SyncOut
            // 
            resources.ApplyResources(this.Lbl_SyncOut, "Lbl_SyncOut");
            this.Lbl_SyncOut.Name = "Lbl_SyncOut";
            // 
            // Lbl_NoiseBW
            // 
            resources.ApplyResources(this.Lbl_NoiseBW, "Lbl_NoiseBW");
            this.Lbl_NoiseBW.Name = "Lbl_NoiseBW";
            // 
            // Lbl_Load
            // 
            resources.ApplyResources(this.Lbl_Load, "Lbl_Load");
            this.Lbl_Load.Name = "Lbl_Load";
            // 
            // Lbl_ExtAdd
            // 
            resources.ApplyResources(this.Lbl_ExtAdd, "Lbl_ExtAdd");
            this.Lbl_ExtAdd.Name = "Lbl_ExtAdd";
            // 
            // Lbl_Step
            // 
            resources.ApplyResources(this.Lbl_Step, "Lbl_Step");
            this.Lbl_Step.Name = "Lbl_Step";
            // 
            // Cmb_TrigMode
            // 
            this.Cmb_TrigMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_TrigMode.FormattingEnabled = true;
            this.Cmb_TrigMode.Items.AddRange(new object[] {
            resources.GetString("Cmb_TrigMode.Items"),
            resources.GetString("Cmb_TrigMode.Items1"),
            resources.GetString("Cmb_TrigMode.Items2")});
            resources.ApplyResources(this.Cmb_TrigMode, "Cmb_TrigMode");
            this.Cmb_TrigMode.Name = "Cmb_TrigMode";
            this.Cmb_TrigMode.SelectedIndexChanged += new System.EventHandler(this.Cmb_TrigMode_SelectedIndexChanged);
            // 
            // Cmb_TrigLevel
            // 
            this.Cmb_TrigLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_TrigLevel.FormattingEnabled = true;
            this.Cmb_TrigLevel.Items.AddRange(new object[] {
            resources.GetString("Cmb_TrigLevel.Items"),
            resources.GetString("Cmb_TrigLevel.Items1")});
            resources.ApplyResources(this.Cmb_TrigLevel, "Cmb_TrigLevel");
            this.Cmb_TrigLevel.Name = "Cmb_TrigLevel";
            this.Cmb_TrigLevel.SelectedIndexChanged += new System.EventHandler(this.Cmb_TrigLevel_SelectedIndexChanged);
            // 
            // Txt_TrigData
            // 
            resources.ApplyResources(this.Txt_TrigData, "Txt_TrigData");
            this.Txt_TrigData.Name = "Txt_TrigData";
            this.Txt_TrigData.Leave += new System.EventHandler(this.Txt_TrigData_Leave);
            // 
            // Cmb_ExlCtrl
            // 
            this.Cmb_ExlCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ExlCtrl.FormattingEnabled = true;
            this.Cmb_ExlCtrl.Items.AddRange(new object[] {
            resources.GetString("Cmb_ExlCtrl.Items"),
            resources.GetString("Cmb_ExlCtrl.Items1")});
            resources.ApplyResources(this.Cmb_ExlCtrl, "Cmb_ExlCtrl");
            this.Cmb_ExlCtrl.Name = "Cmb_ExlCtrl";
            this.Cmb_ExlCtrl.SelectedIndexChanged += new System.EventHandler(this.Cmb_ExlCtrl_SelectedIndexChanged);
            // 
            // Cmb_Multi
            // 
            this.Cmb_Multi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Multi.FormattingEnabled = true;
            this.Cmb_Multi.Items.AddRange(new object[] {
            resources.GetString("Cmb_Multi.Items"),
            resources.GetString("Cmb_Multi.Items1")});
            resources.ApplyResources(this.Cmb_Multi, "Cmb_Multi");
            this.Cmb_Multi.Name = "Cmb_Multi";
            this.Cmb_Multi.SelectedIndexChanged += new System.EventHandler(this.Cmb_Multi_SelectedIndexChanged);
            // 
            // Cmb_SyncOut
            // 
            this.Cmb_SyncOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SyncOut.FormattingEnabled = true;
            this.Cmb_SyncOut.Items.AddRange(new object[] {
            resources.GetString("Cmb_SyncOut.Items"),
            resources.GetString("Cmb_SyncOut.Items1")});
            resources.ApplyResources(this.Cmb_SyncOut, "Cmb_SyncOut");
            this.Cmb_SyncOut.Name = "Cmb_SyncOut";
            this.Cmb_SyncOut.SelectedIndexChanged += new System.EventHandler(this.Cmb_SyncOut_SelectedIndexChanged);
            // 
            // Lbl_NoiseCH1
            // 
            resources.ApplyResources(this.Lbl_NoiseCH1, "Lbl_NoiseCH1");
            this.Lbl_NoiseCH1.Name = "Lbl_NoiseCH1";
            // 
            // Cmb_NoiseCH1
            // 
            this.Cmb_NoiseCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_NoiseCH1.FormattingEnabled = true;
            this.Cmb_NoiseCH1.Items.AddRange(new object[] {
            resources.GetString("Cmb_NoiseCH1.Items"),
            resources.GetString("Cmb_NoiseCH1.Items1"),
            resources.GetString("Cmb_NoiseCH1.Items2"),
            resources.GetString("Cmb_NoiseCH1.Items3"),
            resources.GetString("Cmb_NoiseCH1.Items4"),
            resources.GetString("Cmb_NoiseCH1.Items5"),
            resources.GetString("Cmb_NoiseCH1.Items6")});
            resources.ApplyResources(this.Cmb_NoiseCH1, "Cmb_NoiseCH1");
            this.Cmb_NoiseCH1.Name = "Cmb_NoiseCH1";
            this.Cmb_NoiseCH1.SelectedIndexChanged += new System.EventHandler(this.Cmb_NoiseCH1_SelectedIndexChanged);
            // 
            // Lbl_NoiseCH2
            // 
            resources.ApplyResources(this.Lbl_NoiseCH2, "Lbl_NoiseCH2");
            this.Lbl_NoiseCH2.Name = "Lbl_NoiseCH2";
            // 
            // Cmb_NoiseCH2
            // 
            this.Cmb_NoiseCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_NoiseCH2.FormattingEnabled = true;
            this.Cmb_NoiseCH2.Items.AddRange(new object[] {
            resources.GetString("Cmb_NoiseCH2.Items"),
            resources.GetString("Cmb_NoiseCH2.Items1"),
            resources.GetString("Cmb_NoiseCH2.Items2"),
            resources.GetString("Cmb_NoiseCH2.Items3"),
            resources.GetString("Cmb_NoiseCH2.Items4"),
            resources.GetString("Cmb_NoiseCH2.Items5"),
            resources.GetString("Cmb_NoiseCH2.Items6")});
            resources.ApplyResources(this.Cmb_NoiseCH2, "Cmb_NoiseCH2");
            this.Cmb_NoiseCH2.Name = "Cmb_NoiseCH2";
            this.Cmb_NoiseCH2.SelectedIndexChanged += new System.EventHandler(this.Cmb_NoiseCH2_SelectedIndexChanged);
            // 
            // Lbl_LoadCH1
            // 
            resources.ApplyResources(this.Lbl_LoadCH1, "Lbl_LoadCH1");
            this.Lbl_LoadCH1.Name = "Lbl_LoadCH1";
            this.Lbl_LoadCH1.Click += new System.EventHandler(this.Lbl_LoadCH1_Click);
            // 
            // Cmb_LoadCH1
            // 
            this.Cmb_LoadCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_LoadCH1.FormattingEnabled = true;
            this.Cmb_LoadCH1.Items.AddRange(new object[] {
            resources.GetString("Cmb_LoadCH1.Items"),
            resources.GetString("Cmb_LoadCH1.Items1")});
            resources.ApplyResources(this.Cmb_LoadCH1, "Cmb_LoadCH1");
            this.Cmb_LoadCH1.Name = "Cmb_LoadCH1";
            this.Cmb_LoadCH1.SelectedIndexChanged += new System.EventHandler(this.Cmb_LoadCH1_SelectedIndexChanged);
            // 
            // Lbl_LoadCH2
            // 
            resources.ApplyResources(this.Lbl_LoadCH2, "Lbl_LoadCH2");
            this.Lbl_LoadCH2.Name = "Lbl_LoadCH2";
            // 
            // Cmb_LoadCH2
            // 
            this.Cmb_LoadCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_LoadCH2.FormattingEnabled = true;
            this.Cmb_LoadCH2.Items.AddRange(new object[] {
            resources.GetString("Cmb_LoadCH2.Items"),
            resources.GetString("Cmb_LoadCH2.Items1")});
            resources.ApplyResources(this.Cmb_LoadCH2, "Cmb_LoadCH2");
            this.Cmb_LoadCH2.Name = "Cmb_LoadCH2";
            this.Cmb_LoadCH2.SelectedIndexChanged += new System.EventHandler(this.Cmb_LoadCH2_SelectedIndexChanged);
            // 
            // Txt_LoadCH1
            // 
            resources.ApplyResources(this.Txt_LoadCH1, "Txt_LoadCH1");
            this.Txt_LoadCH1.Name = "Txt_LoadCH1";
            this.Txt_LoadCH1.Leave += new System.EventHandler(this.Txt_LoadCH1_Leave);
            // 
            // Txt_LoadCH2
            // 
            resources.ApplyResources(this.Txt_LoadCH2, "Txt_LoadCH2");
            this.Txt_LoadCH2.Name = "Txt_LoadCH2";
            this.Txt_LoadCH2.Leave += new System.EventHandler(this.Txt_LoadCH2_Leave);
            // 
            // Lbl_ExtAddCH1
            // 
            resources.ApplyResources(this.Lbl_ExtAddCH1, "Lbl_ExtAddCH1");
            this.Lbl_ExtAddCH1.Name = "Lbl_ExtAddCH1";
            // 
            // Cmb_ExtAddCH1
            // 
            this.Cmb_ExtAddCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ExtAddCH1.FormattingEnabled = true;
            this.Cmb_ExtAddCH1.Items.AddRange(new object[] {
            resources.GetString("Cmb_ExtAddCH1.Items"),
            resources.GetString("Cmb_ExtAddCH1.Items1"),
            resources.GetString("Cmb_ExtAddCH1.Items2"),
            resources.GetString("Cmb_ExtAddCH1.Items3")});
            resources.ApplyResources(this.Cmb_ExtAddCH1, "Cmb_ExtAddCH1");
            this.Cmb_ExtAddCH1.Name = "Cmb_ExtAddCH1";
            this.Cmb_ExtAddCH1.SelectedIndexChanged += new System.EventHandler(this.Cmb_ExtAddCH1_SelectedIndexChanged);
            // 
            // Lbl_ExtAddCH2
            // 
            resources.ApplyResources(this.Lbl_ExtAddCH2, "Lbl_ExtAddCH2");
            this.Lbl_ExtAddCH2.Name = "Lbl_ExtAddCH2";
            // 
            // Cmb_ExtAddCH2
            // 
            this.Cmb_ExtAddCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ExtAddCH2.FormattingEnabled = true;
            this.Cmb_ExtAddCH2.Items.AddRange(new object[] {
            resources.GetString("Cmb_ExtAddCH2.Items"),
            resources.GetString("Cmb_ExtAddCH2.Items1"),
            resources.GetString("Cmb_ExtAddCH2.Items2"),
            resources.GetString("Cmb_ExtAddCH2.Items3")});
            resources.ApplyResources(this.Cmb_ExtAddCH2, "Cmb_ExtAddCH2");
            this.Cmb_ExtAddCH2.Name = "Cmb_ExtAddCH2";
            this.Cmb_ExtAddCH2.SelectedIndexChanged += new System.EventHandler(this.Cmb_ExtAddCH2_SelectedIndexChanged);
            // 
            // Lbl_StepCH1
            // 
            resources.ApplyResources(this.Lbl_StepCH1, "Lbl_StepCH1");
            this.Lbl_StepCH1.Name = "Lbl_StepCH1";
            // 
            // Lbl_StepCH2
            // 
            resources.ApplyResources(this.Lbl_StepCH2, "Lbl_StepCH2");
            this.Lbl_StepCH2.Name = "Lbl_StepCH2";
            // 
            // checkBoxCH1
            // 
            resources.ApplyResources(this.checkBoxCH1, "checkBoxCH1");
            this.checkBoxCH1.Name = "checkBoxCH1";
            this.checkBoxCH1.UseVisualStyleBackColor = true;
            this.checkBoxCH1.CheckedChanged += new System.EventHandler(this.checkBoxCH1_CheckedChanged);
            // 
            // checkBoxCH2
            // 
            resources.ApplyResources(this.checkBoxCH2, "checkBoxCH2");
            this.checkBoxCH2.Name = "checkBoxCH2";
            this.checkBoxCH2.UseVisualStyleBackColor = true;
            this.checkBoxCH2.CheckedChanged += new System.EventHandler(this.checkBoxCH2_CheckedChanged);
            // 
            // label_Trig
            // 
            resources.ApplyResources(this.label_Trig, "label_Trig");
            this.label_Trig.Name = "label_Trig";
            // 
            // label_LoadCH1
            // 
            resources.ApplyResources(this.label_LoadCH1, "label_LoadCH1");
            this.label_LoadCH1.Name = "label_LoadCH1";
            // 
            // label_LoadCH2
            // 
            resources.ApplyResources(this.label_LoadCH2, "label_LoadCH2");
            this.label_LoadCH2.Name = "label_LoadCH2";
            // 
            // Btn_Seq_OK
            // 
            resources.ApplyResources(this.Btn_Seq_OK, "Btn_Seq_OK");
            this.Btn_Seq_OK.Name = "Btn_Seq_OK";
            this.Btn_Seq_OK.UseVisualStyleBackColor = true;
            this.Btn_Seq_OK.Click += new System.EventHandler(this.Btn_Seq_OK_Click);
            // 
            // Btn_Seq_Cancel
            // 
            resources.ApplyResources(this.Btn_Seq_Cancel, "Btn_Seq_Cancel");
            this.Btn_Seq_Cancel.Name = "Btn_Seq_Cancel";
            this.Btn_Seq_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Seq_Cancel.Click += new System.EventHandler(this.Btn_Seq_Cancel_Click);
            // 
            // DigSeqCommon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.Btn_Seq_Cancel);
            this.Controls.Add(this.Btn_Seq_OK);
            this.Controls.Add(this.label_LoadCH2);
            this.Controls.Add(this.label_LoadCH1);
            this.Controls.Add(this.label_Trig);
            this.Controls.Add(this.checkBoxCH2);
            this.Controls.Add(this.checkBoxCH1);
            this.Controls.Add(this.Lbl_StepCH2);
            this.Controls.Add(this.Lbl_StepCH1);
            this.Controls.Add(this.Cmb_ExtAddCH2);
            this.Controls.Add(this.Lbl_ExtAddCH2);
            this.Controls.Add(this.Cmb_ExtAddCH1);
            this.Controls.Add(this.Lbl_ExtAddCH1);
            this.Controls.Add(this.Txt_LoadCH2);
            this.Controls.Add(this.Txt_LoadCH1);
            this.Controls.Add(this.Cmb_LoadCH2);
            this.Controls.Add(this.Lbl_LoadCH2);
            this.Controls.Add(this.Cmb_LoadCH1);
            this.Controls.Add(this.Lbl_LoadCH1);
            this.Controls.Add(this.Cmb_NoiseCH2);
            this.Controls.Add(this.Lbl_NoiseCH2);
            this.Controls.Add(this.Cmb_NoiseCH1);
            this.Controls.Add(this.Lbl_NoiseCH1);
            this.Controls.Add(this.Cmb_SyncOut);
            this.Controls.Add(this.Cmb_Multi);
            this.Controls.Add(this.Cmb_ExlCtrl);
            this.Controls.Add(this.Txt_TrigData);
            this.Controls.Add(this.Cmb_TrigLevel);
            this.Controls.Add(this.Cmb_TrigMode);
            this.Controls.Add(this.Lbl_Step);
            this.Controls.Add(this.Lbl_ExtAdd);
            this.Controls.Add(this.Lbl_Load);
            this.Controls.Add(this.Lbl_NoiseBW);
            this.Controls.Add(this.Lbl_SyncOut);
            this.Controls.Add(this.Lbl_Multi);
            this.Controls.Add(this.Lbl_ExlCtrl);
            this.Controls.Add(this.Lbl_Trig);
            this.Controls.Add(this.Lbl_StartStep);
            this.Controls.Add(this.Txt_StartStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DigSeqCommon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DigSeqCommon_FormClosing);
            this.Load += new System.EventHandler(this.DigSeqCommon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Txt_StartStep;
        private System.Windows.Forms.Label Lbl_StartStep;
        private System.Windows.Forms.Label Lbl_Trig;
        private System.Windows.Forms.Label Lbl_ExlCtrl;
        private System.Windows.Forms.Label Lbl_Multi;
        private System.Windows.Forms.Label Lbl_SyncOut;
        private System.Windows.Forms.Label Lbl_NoiseBW;
        private System.Windows.Forms.Label Lbl_Load;
        private System.Windows.Forms.Label Lbl_ExtAdd;
        private System.Windows.Forms.Label Lbl_Step;
        private System.Windows.Forms.ComboBox Cmb_TrigMode;
        private System.Windows.Forms.ComboBox Cmb_TrigLevel;
        private System.Windows.Forms.TextBox Txt_TrigData;
        private System.Windows.Forms.ComboBox Cmb_ExlCtrl;
        private System.Windows.Forms.ComboBox Cmb_Multi;
        private System.Windows.Forms.ComboBox Cmb_SyncOut;
        private System.Windows.Forms.Label Lbl_NoiseCH1;
        private System.Windows.Forms.ComboBox Cmb_NoiseCH1;
        private System.Windows.Forms.Label Lbl_NoiseCH2;
        private System.Windows.Forms.ComboBox Cmb_NoiseCH2;
        private System.Windows.Forms.Label Lbl_LoadCH1;
        private System.Windows.Forms.ComboBox Cmb_LoadCH1;
        private System.Windows.Forms.Label Lbl_LoadCH2;
        private System.Windows.Forms.ComboBox Cmb_LoadCH2;
        private System.Windows.Forms.TextBox Txt_LoadCH1;
        private System.Windows.Forms.TextBox Txt_LoadCH2;
        private System.Windows.Forms.Label Lbl_ExtAddCH1;
        private System.Windows.Forms.ComboBox Cmb_ExtAddCH1;
        private System.Windows.Forms.Label Lbl_ExtAddCH2;
        private System.Windows.Forms.ComboBox Cmb_ExtAddCH2;
        private System.Windows.Forms.Label Lbl_StepCH1;
        private System.Windows.Forms.Label Lbl_StepCH2;
        private System.Windows.Forms.CheckBox checkBoxCH1;
        private System.Windows.Forms.CheckBox checkBoxCH2;
        private System.Windows.Forms.Label label_Trig;
        private System.Windows.Forms.Label label_LoadCH1;
        private System.Windows.Forms.Label label_LoadCH2;
        private System.Windows.Forms.Button Btn_Seq_OK;
        private System.Windows.Forms.Button Btn_Seq_Cancel;
    }
}

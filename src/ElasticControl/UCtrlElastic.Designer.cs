using ArbMain;
namespace ElasticControl
{
    partial class UCtrlElastic
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlElastic));
            this.Lbl_Guide = new System.Windows.Forms.Label();
            this.Grp_X = new System.Windows.Forms.GroupBox();
            this.Grp_Y = new System.Windows.Forms.GroupBox();
            this.Rdo_MaxMin = new System.Windows.Forms.RadioButton();
            this.Rdo_AmpOffs = new System.Windows.Forms.RadioButton();
            this.Lbl_StartX = new System.Windows.Forms.Label();
            this.Lbl_EndX = new System.Windows.Forms.Label();
            this.Lbl_Max = new System.Windows.Forms.Label();
            this.Lbl_Min = new System.Windows.Forms.Label();
            this.Lbl_Amp = new System.Windows.Forms.Label();
            this.Lbl_Offs = new System.Windows.Forms.Label();
            this.Txt_StartX = new System.Windows.Forms.TextBox();
            this.Txt_EndX = new System.Windows.Forms.TextBox();
            this.Txt_Max = new System.Windows.Forms.TextBox();
            this.Txt_Min = new System.Windows.Forms.TextBox();
            this.Txt_Amp = new System.Windows.Forms.TextBox();
            this.Txt_Offs = new System.Windows.Forms.TextBox();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Grp_X.SuspendLayout();
            this.Grp_Y.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Guide
            // 
            resources.ApplyResources(this.Lbl_Guide, "Lbl_Guide");
            this.Lbl_Guide.Name = "Lbl_Guide";
            // 
            // Grp_X
            // 
            this.Grp_X.Controls.Add(this.Lbl_StartX);
            this.Grp_X.Controls.Add(this.Txt_StartX);
            this.Grp_X.Controls.Add(this.Lbl_EndX);
            this.Grp_X.Controls.Add(this.Txt_EndX);
            resources.ApplyResources(this.Grp_X, "Grp_X");
            this.Grp_X.Name = "Grp_X";
            this.Grp_X.TabStop = false;
            // 
            // Grp_Y
            // 
            this.Grp_Y.Controls.Add(this.Rdo_MaxMin);
            this.Grp_Y.Controls.Add(this.Lbl_Max);
            this.Grp_Y.Controls.Add(this.Txt_Max);
            this.Grp_Y.Controls.Add(this.Lbl_Min);
            this.Grp_Y.Controls.Add(this.Txt_Min);
            this.Grp_Y.Controls.Add(this.Rdo_AmpOffs);
            this.Grp_Y.Controls.Add(this.Lbl_Amp);
            this.Grp_Y.Controls.Add(this.Txt_Amp);
            this.Grp_Y.Controls.Add(this.Lbl_Offs);
            this.Grp_Y.Controls.Add(this.Txt_Offs);
            resources.ApplyResources(this.Grp_Y, "Grp_Y");
            this.Grp_Y.Name = "Grp_Y";
            this.Grp_Y.TabStop = false;
            // 
            // Rdo_MaxMin
            // 
            resources.ApplyResources(this.Rdo_MaxMin, "Rdo_MaxMin");
            this.Rdo_MaxMin.Name = "Rdo_MaxMin";
            this.Rdo_MaxMin.UseVisualStyleBackColor = true;
            this.Rdo_MaxMin.CheckedChanged += new System.EventHandler(this.Rdo_CheckedChanged);
            // 
            // Rdo_AmpOffs
            // 
            resources.ApplyResources(this.Rdo_AmpOffs, "Rdo_AmpOffs");
            this.Rdo_AmpOffs.Checked = true;
            this.Rdo_AmpOffs.Name = "Rdo_AmpOffs";
            this.Rdo_AmpOffs.TabStop = true;
            this.Rdo_AmpOffs.UseVisualStyleBackColor = true;
            this.Rdo_AmpOffs.CheckedChanged += new System.EventHandler(this.Rdo_CheckedChanged);
            // 
            // Lbl_StartX
            // 
            resources.ApplyResources(this.Lbl_StartX, "Lbl_StartX");
            this.Lbl_StartX.Name = "Lbl_StartX";
            // 
            // Lbl_EndX
            // 
            resources.ApplyResources(this.Lbl_EndX, "Lbl_EndX");
            this.Lbl_EndX.Name = "Lbl_EndX";
            // 
            // Lbl_Max
            // 
            resources.ApplyResources(this.Lbl_Max, "Lbl_Max");
            this.Lbl_Max.Name = "Lbl_Max";
            // 
            // Lbl_Min
            // 
            resources.ApplyResources(this.Lbl_Min, "Lbl_Min");
            this.Lbl_Min.Name = "Lbl_Min";
            // 
            // Lbl_Amp
            // 
            resources.ApplyResources(this.Lbl_Amp, "Lbl_Amp");
            this.Lbl_Amp.Name = "Lbl_Amp";
            // 
            // Lbl_Offs
            // 
            resources.ApplyResources(this.Lbl_Offs, "Lbl_Offs");
            this.Lbl_Offs.Name = "Lbl_Offs";
            // 
            // Txt_StartX
            // 
            resources.ApplyResources(this.Txt_StartX, "Txt_StartX");
            this.Txt_StartX.Name = "Txt_StartX";
            this.Txt_StartX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.Txt_StartX.Leave += new System.EventHandler(this.Txt_StartX_Leave);
            // 
            // Txt_EndX
            // 
            resources.ApplyResources(this.Txt_EndX, "Txt_EndX");
            this.Txt_EndX.Name = "Txt_EndX";
            this.Txt_EndX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.Txt_EndX.Leave += new System.EventHandler(this.Txt_EndX_Leave);
            // 
            // Txt_Max
            // 
            resources.ApplyResources(this.Txt_Max, "Txt_Max");
            this.Txt_Max.Name = "Txt_Max";
            this.Txt_Max.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.Txt_Max.Leave += new System.EventHandler(this.Txt_Max_Leave);
            // 
            // Txt_Min
            // 
            resources.ApplyResources(this.Txt_Min, "Txt_Min");
            this.Txt_Min.Name = "Txt_Min";
            this.Txt_Min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.Txt_Min.Leave += new System.EventHandler(this.Txt_Min_Leave);
            // 
            // Txt_Amp
            // 
            resources.ApplyResources(this.Txt_Amp, "Txt_Amp");
            this.Txt_Amp.Name = "Txt_Amp";
            this.Txt_Amp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.Txt_Amp.Leave += new System.EventHandler(this.Txt_Amp_Leave);
            // 
            // Txt_Offs
            // 
            resources.ApplyResources(this.Txt_Offs, "Txt_Offs");
            this.Txt_Offs.Name = "Txt_Offs";
            this.Txt_Offs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            this.Txt_Offs.Leave += new System.EventHandler(this.Txt_Offs_Leave);
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // UCtrlElastic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Grp_Y);
            this.Controls.Add(this.Grp_X);
            this.Controls.Add(this.Lbl_Guide);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCtrlElastic";
            this.VisibleChanged += new System.EventHandler(this.UCtrlElastic_VisibleChanged);
            this.Grp_X.ResumeLayout(false);
            this.Grp_X.PerformLayout();
            this.Grp_Y.ResumeLayout(false);
            this.Grp_Y.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Guide;
        private System.Windows.Forms.GroupBox Grp_X;
        private System.Windows.Forms.GroupBox Grp_Y;
        private System.Windows.Forms.RadioButton Rdo_MaxMin;
        private System.Windows.Forms.RadioButton Rdo_AmpOffs;
        private System.Windows.Forms.Label Lbl_StartX;
        private System.Windows.Forms.Label Lbl_EndX;
        private System.Windows.Forms.Label Lbl_Max;
        private System.Windows.Forms.Label Lbl_Min;
        private System.Windows.Forms.Label Lbl_Amp;
        private System.Windows.Forms.Label Lbl_Offs;
        private System.Windows.Forms.TextBox Txt_StartX;
        private System.Windows.Forms.TextBox Txt_EndX;
        private System.Windows.Forms.TextBox Txt_Max;
        private System.Windows.Forms.TextBox Txt_Min;
        private System.Windows.Forms.TextBox Txt_Amp;
        private System.Windows.Forms.TextBox Txt_Offs;
        private CustomControl.CustomButton Btn_OK;
        private CustomControl.CustomButton Btn_Cancel;
    }
}

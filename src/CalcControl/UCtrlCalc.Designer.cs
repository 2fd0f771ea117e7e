using ArbMain;
namespace CalcControl
{
    partial class UCtrlCalc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlCalc));
            this.UCtrl_SrcWave = new SubWaveControl.UCtrlSubWave();
            this.UCtrl_DstWave = new SubWaveControl.UCtrlSubWave();
            this.UCtrl_RsltWave = new SubWaveControl.UCtrlSubWave();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Cmb_OpeSelect = new System.Windows.Forms.ComboBox();
            this.Btn_Create = new CustomControl.CustomButton();
            this.Btn_ClipBoard = new CustomControl.CustomButton();
            this.Lbl_Src = new System.Windows.Forms.Label();
            this.Lbl_Dst = new System.Windows.Forms.Label();
            this.Lbl_Rslt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UCtrl_SrcWave
            // 
            this.UCtrl_SrcWave.BackColor = System.Drawing.Color.White;
            this.UCtrl_SrcWave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.UCtrl_SrcWave, "UCtrl_SrcWave");
            this.UCtrl_SrcWave.Name = "UCtrl_SrcWave";
            this.UCtrl_SrcWave.Paint += new System.Windows.Forms.PaintEventHandler(this.UCtrl_SrcWave_Paint);
            // 
            // UCtrl_DstWave
            // 
            this.UCtrl_DstWave.BackColor = System.Drawing.Color.White;
            this.UCtrl_DstWave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.UCtrl_DstWave, "UCtrl_DstWave");
            this.UCtrl_DstWave.Name = "UCtrl_DstWave";
            this.UCtrl_DstWave.Paint += new System.Windows.Forms.PaintEventHandler(this.UCtrl_DstWave_Paint);
            // 
            // UCtrl_RsltWave
            // 
            this.UCtrl_RsltWave.BackColor = System.Drawing.Color.White;
            this.UCtrl_RsltWave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.UCtrl_RsltWave, "UCtrl_RsltWave");
            this.UCtrl_RsltWave.Name = "UCtrl_RsltWave";
            this.UCtrl_RsltWave.Paint += new System.Windows.Forms.PaintEventHandler(this.UCtrl_RsltWave_Paint);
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
            // Cmb_OpeSelect
            // 
            this.Cmb_OpeSelect.FormattingEnabled = true;
            this.Cmb_OpeSelect.Items.AddRange(new object[] {
            resources.GetString("Cmb_OpeSelect.Items"),
            resources.GetString("Cmb_OpeSelect.Items1"),
            resources.GetString("Cmb_OpeSelect.Items2"),
            resources.GetString("Cmb_OpeSelect.Items3")});
            resources.ApplyResources(this.Cmb_OpeSelect, "Cmb_OpeSelect");
            this.Cmb_OpeSelect.Name = "Cmb_OpeSelect";
            this.Cmb_OpeSelect.SelectedIndexChanged += new System.EventHandler(this.Cmb_OpeSelect_SelectedIndexChanged);
            // 
            // Btn_Create
            // 
            resources.ApplyResources(this.Btn_Create, "Btn_Create");
            this.Btn_Create.Name = "Btn_Create";
            this.Btn_Create.UseVisualStyleBackColor = true;
            this.Btn_Create.Click += new System.EventHandler(this.Btn_Create_Click);
            // 
            // Btn_ClipBoard
            // 
            resources.ApplyResources(this.Btn_ClipBoard, "Btn_ClipBoard");
            this.Btn_ClipBoard.Name = "Btn_ClipBoard";
            this.Btn_ClipBoard.UseVisualStyleBackColor = true;
            this.Btn_ClipBoard.Click += new System.EventHandler(this.Btn_ClipBoard_Click);
            // 
            // Lbl_Src
            // 
            resources.ApplyResources(this.Lbl_Src, "Lbl_Src");
            this.Lbl_Src.Name = "Lbl_Src";
            // 
            // Lbl_Dst
            // 
            resources.ApplyResources(this.Lbl_Dst, "Lbl_Dst");
            this.Lbl_Dst.Name = "Lbl_Dst";
            // 
            // Lbl_Rslt
            // 
            resources.ApplyResources(this.Lbl_Rslt, "Lbl_Rslt");
            this.Lbl_Rslt.Name = "Lbl_Rslt";
            // 
            // UCtrlCalc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Lbl_Rslt);
            this.Controls.Add(this.Lbl_Dst);
            this.Controls.Add(this.Lbl_Src);
            this.Controls.Add(this.Cmb_OpeSelect);
            this.Controls.Add(this.Btn_ClipBoard);
            this.Controls.Add(this.Btn_Create);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.UCtrl_RsltWave);
            this.Controls.Add(this.UCtrl_DstWave);
            this.Controls.Add(this.UCtrl_SrcWave);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCtrlCalc";
            this.VisibleChanged += new System.EventHandler(this.UCtrlCalc_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SubWaveControl.UCtrlSubWave UCtrl_SrcWave;
        private SubWaveControl.UCtrlSubWave UCtrl_DstWave;
        private SubWaveControl.UCtrlSubWave UCtrl_RsltWave;
        private CustomControl.CustomButton Btn_OK;
        private CustomControl.CustomButton Btn_Cancel;
        private System.Windows.Forms.ComboBox Cmb_OpeSelect;
        private CustomControl.CustomButton Btn_Create;
        private CustomControl.CustomButton Btn_ClipBoard;
        private System.Windows.Forms.Label Lbl_Src;
        private System.Windows.Forms.Label Lbl_Dst;
        private System.Windows.Forms.Label Lbl_Rslt;
    }
}

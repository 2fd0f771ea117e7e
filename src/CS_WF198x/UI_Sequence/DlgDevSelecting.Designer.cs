namespace CS_WF198x.UI_Sequence
{
    partial class DlgDevSelecting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDevSelecting));
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Cmb_Device = new System.Windows.Forms.ComboBox();
            this.Lbl_Msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Cmb_Device
            // 
            resources.ApplyResources(this.Cmb_Device, "Cmb_Device");
            this.Cmb_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Device.FormattingEnabled = true;
            this.Cmb_Device.Name = "Cmb_Device";
            // 
            // Lbl_Msg
            // 
            resources.ApplyResources(this.Lbl_Msg, "Lbl_Msg");
            this.Lbl_Msg.Name = "Lbl_Msg";
            // 
            // DlgDevSelecting
            // 
            this.AcceptButton = this.Btn_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.Btn_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.Lbl_Msg);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Cmb_Device);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDevSelecting";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DlgDevSelecting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomControl.CustomButton Btn_Cancel;
        private CustomControl.CustomButton Btn_OK;
        private System.Windows.Forms.ComboBox Cmb_Device;
        private System.Windows.Forms.Label Lbl_Msg;
    }
}

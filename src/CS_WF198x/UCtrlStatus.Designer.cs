namespace CS_WF198x
{
    partial class UCtrlStatus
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlStatus));
            this.Tip_Status = new System.Windows.Forms.ToolTip(this.components);
            this.Lbl_Status01 = new System.Windows.Forms.Label();
            this.Lbl_Status02 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Lbl_Status01
            // 
            resources.ApplyResources(this.Lbl_Status01, "Lbl_Status01");
            this.Lbl_Status01.ForeColor = System.Drawing.Color.White;
            this.Lbl_Status01.Name = "Lbl_Status01";
            this.Lbl_Status01.Click += new System.EventHandler(this.Lbl_Status01_Click);
            this.Lbl_Status01.Paint += new System.Windows.Forms.PaintEventHandler(this.Lbl_Status_Paint);
            // 
            // Lbl_Status02
            // 
            resources.ApplyResources(this.Lbl_Status02, "Lbl_Status02");
            this.Lbl_Status02.ForeColor = System.Drawing.Color.White;
            this.Lbl_Status02.Name = "Lbl_Status02";
            this.Lbl_Status02.Paint += new System.Windows.Forms.PaintEventHandler(this.Lbl_Status_Paint);
            // 
            // UCtrlStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 198, 209);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Lbl_Status02);
            this.Controls.Add(this.Lbl_Status01);
            this.Name = "UCtrlStatus";
            this.Load += new System.EventHandler(this.UCtrlStatus_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip Tip_Status;
        private System.Windows.Forms.Label Lbl_Status01;
        private System.Windows.Forms.Label Lbl_Status02;
    }
}

namespace CS_WF198x
{
    partial class UCtrlOperation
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlOperation));
            this.UCtrl_OpeSeq = new CS_WF198x.UCtrlOpeSeq();
            this.UCtrl_OpeRmt = new CS_WF198x.UCtrlOpeRmt();
            this.SuspendLayout();
            // 
            // UCtrl_OpeSeq
            // 
            this.UCtrl_OpeSeq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(198)))), ((int)(((byte)(209)))));
            resources.ApplyResources(this.UCtrl_OpeSeq, "UCtrl_OpeSeq");
            this.UCtrl_OpeSeq.Name = "UCtrl_OpeSeq";
            // 
            // UCtrl_OpeRmt
            // 
            this.UCtrl_OpeRmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(198)))), ((int)(((byte)(209)))));
            resources.ApplyResources(this.UCtrl_OpeRmt, "UCtrl_OpeRmt");
            this.UCtrl_OpeRmt.Name = "UCtrl_OpeRmt";
            // 
            // UCtrlOperation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(198)))), ((int)(((byte)(209)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.UCtrl_OpeSeq);
            this.Controls.Add(this.UCtrl_OpeRmt);
            this.Name = "UCtrlOperation";
            this.Load += new System.EventHandler(this.UCtrlOperation_Load);
            this.SizeChanged += new System.EventHandler(this.UCtrlOperation_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private UCtrlOpeRmt UCtrl_OpeRmt;
        private UCtrlOpeSeq UCtrl_OpeSeq;
    }
}

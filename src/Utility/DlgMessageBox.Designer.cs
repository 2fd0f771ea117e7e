namespace Utility
{
    partial class DlgMessageBox
    {
		private bool m_bCloseOK;
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMessageBox));
            this.Lbl_Message = new System.Windows.Forms.Label();
            this.Btn_01 = new System.Windows.Forms.Button();
            this.Btn_02 = new System.Windows.Forms.Button();
            this.Btn_03 = new System.Windows.Forms.Button();
            this.Pic_Icon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // Lbl_Message
            // 
            this.Lbl_Message.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Message, "Lbl_Message");
            this.Lbl_Message.Name = "Lbl_Message";
            // 
            // Btn_01
            // 
            resources.ApplyResources(this.Btn_01, "Btn_01");
            this.Btn_01.Name = "Btn_01";
            this.Btn_01.UseVisualStyleBackColor = true;
            this.Btn_01.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Btn_02
            // 
            resources.ApplyResources(this.Btn_02, "Btn_02");
            this.Btn_02.Name = "Btn_02";
            this.Btn_02.UseVisualStyleBackColor = true;
            this.Btn_02.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Btn_03
            // 
            resources.ApplyResources(this.Btn_03, "Btn_03");
            this.Btn_03.Name = "Btn_03";
            this.Btn_03.UseVisualStyleBackColor = true;
            this.Btn_03.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Pic_Icon
            // 
            this.Pic_Icon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Pic_Icon, "Pic_Icon");
            this.Pic_Icon.Name = "Pic_Icon";
            this.Pic_Icon.TabStop = false;
            // 
            // DlgMessageBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ControlBox = false;
            this.Controls.Add(this.Pic_Icon);
            this.Controls.Add(this.Btn_03);
            this.Controls.Add(this.Btn_02);
            this.Controls.Add(this.Btn_01);
            this.Controls.Add(this.Lbl_Message);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DlgMessageBox_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgMessageBox_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgMessageBox_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Message;
        private System.Windows.Forms.Button Btn_01;
        private System.Windows.Forms.Button Btn_02;
        private System.Windows.Forms.Button Btn_03;
        private System.Windows.Forms.PictureBox Pic_Icon;

        private string m_strGuideMsg = "";
        private string m_strTitle = "ガイダンス";
        private EnumIconType m_IconType = EnumIconType.ICON_WARNING;
        private EnumBtnType m_BtnType;

        System.Drawing.Bitmap m_bmpIcon = new System.Drawing.Bitmap(32,32);
    }
}

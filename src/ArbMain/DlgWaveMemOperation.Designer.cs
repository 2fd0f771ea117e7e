namespace ArbMain
{
    partial class DlgWaveMemOperation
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgWaveMemOperation));
            this.Lbl_MemNo = new System.Windows.Forms.Label();
            this.Cmb_ArbAddr = new System.Windows.Forms.ComboBox();
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Lbl_MemName = new System.Windows.Forms.Label();
            this.Txt_MemName = new System.Windows.Forms.TextBox();
            this.Lbl_TransferType = new System.Windows.Forms.Label();
            this.Cmb_TransferType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Lbl_MemNo
            // 
            resources.ApplyResources(this.Lbl_MemNo, "Lbl_MemNo");
            this.Lbl_MemNo.Name = "Lbl_MemNo";
            // 
            // Cmb_ArbAddr
            // 
            this.Cmb_ArbAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ArbAddr.FormattingEnabled = true;
            resources.ApplyResources(this.Cmb_ArbAddr, "Cmb_ArbAddr");
            this.Cmb_ArbAddr.Name = "Cmb_ArbAddr";
            this.Cmb_ArbAddr.SelectedIndexChanged += new System.EventHandler(this.Cmb_ArbAddr_SelectedIndexChanged);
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
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Lbl_MemName
            // 
            resources.ApplyResources(this.Lbl_MemName, "Lbl_MemName");
            this.Lbl_MemName.Name = "Lbl_MemName";
            // 
            // Txt_MemName
            // 
            resources.ApplyResources(this.Txt_MemName, "Txt_MemName");
            this.Txt_MemName.Name = "Txt_MemName";
            // 
            // Lbl_TransferType
            // 
            resources.ApplyResources(this.Lbl_TransferType, "Lbl_TransferType");
            this.Lbl_TransferType.Name = "Lbl_TransferType";
            // 
            // Cmb_TransferType
            // 
            this.Cmb_TransferType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_TransferType.FormattingEnabled = true;
            resources.ApplyResources(this.Cmb_TransferType, "Cmb_TransferType");
            this.Cmb_TransferType.Name = "Cmb_TransferType";
            this.Cmb_TransferType.SelectedIndexChanged += new System.EventHandler(this.Cmb_TransferType_SelectedIndexChanged);
            // 
            // DlgWaveMemOperation
            // 
            this.AcceptButton = this.Btn_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.CancelButton = this.Btn_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.Cmb_TransferType);
            this.Controls.Add(this.Lbl_TransferType);
            this.Controls.Add(this.Txt_MemName);
            this.Controls.Add(this.Lbl_MemName);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Cmb_ArbAddr);
            this.Controls.Add(this.Lbl_MemNo);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgWaveMemOperation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DlgWaveMemOperation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lbl_MemNo;
        private System.Windows.Forms.ComboBox Cmb_ArbAddr;
        private CustomControl.CustomButton Btn_OK;
        private CustomControl.CustomButton Btn_Cancel;

        private int m_nMemoryNo = -1;
        public int MemoryNo { get { return m_nMemoryNo; } }

        private int m_nMemorySize = 32767;
        public void SetMemorySize( int size ) { m_nMemorySize = size; }
        public int MemorySize { get { return m_nMemorySize; } }

        private int m_CtrlPConvertCheck = -1;
        public void SetCtrlPConvertCheck( int ConvertCheck ) { m_CtrlPConvertCheck = ConvertCheck; }

        private System.Windows.Forms.Label Lbl_MemName;
        private System.Windows.Forms.TextBox Txt_MemName;

        private string m_strMemoryName = "";
        public string MemoryName { get { return m_strMemoryName; } }

        private System.Windows.Forms.Label Lbl_TransferType;
        private System.Windows.Forms.ComboBox Cmb_TransferType;

        private DataCommon.EnumArbTransferType m_TransferType;
        public DataCommon.EnumArbTransferType TransferType { get { return m_TransferType; } }
    }
}

namespace CS_WF198x
{
    partial class UCtrlOpeRmt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlOpeRmt));
            this.Btn_OutputCH1 = new CustomControl.CustomButton();
            this.Btn_OutputCH2 = new CustomControl.CustomButton();
            this.Btn_OutputCH3 = new CustomControl.CustomButton();
            this.Btn_OutputCH4 = new CustomControl.CustomButton();
            this.SuspendLayout();
            // 
            // Btn_OutputCH1
            // 
            this.Btn_OutputCH1.BackgroundImage = global::CS_WF198x.Properties.Resources.btnOutput;
            resources.ApplyResources(this.Btn_OutputCH1, "Btn_OutputCH1");
            this.Btn_OutputCH1.Image = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH1.Name = "Btn_OutputCH1";
            this.Btn_OutputCH1.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH1.OnImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH1.UseVisualStyleBackColor = true;
            this.Btn_OutputCH1.Click += new System.EventHandler(this.Btn_Output_Click);
            // 
            // Btn_OutputCH2
            // 
            this.Btn_OutputCH2.BackgroundImage = global::CS_WF198x.Properties.Resources.btnOutput;
            resources.ApplyResources(this.Btn_OutputCH2, "Btn_OutputCH2");
            this.Btn_OutputCH2.Image = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH2.Name = "Btn_OutputCH2";
            this.Btn_OutputCH2.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH2.OnImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH2.UseVisualStyleBackColor = true;
            this.Btn_OutputCH2.Click += new System.EventHandler(this.Btn_OutputCH2_Click);
            // 
            // Btn_OutputCH3
            // 
            this.Btn_OutputCH3.BackgroundImage = global::CS_WF198x.Properties.Resources.btnOutput;
            resources.ApplyResources(this.Btn_OutputCH3, "Btn_OutputCH3");
            this.Btn_OutputCH3.Image = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH3.Name = "Btn_OutputCH3";
            this.Btn_OutputCH3.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH3.OnImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH3.UseVisualStyleBackColor = true;
            this.Btn_OutputCH3.Click += new System.EventHandler(this.Btn_OutputCH3_Click);
            // 
            // Btn_OutputCH4
            // 
            this.Btn_OutputCH4.BackgroundImage = global::CS_WF198x.Properties.Resources.btnOutput;
            resources.ApplyResources(this.Btn_OutputCH4, "Btn_OutputCH4");
            this.Btn_OutputCH4.Image = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH4.Name = "Btn_OutputCH4";
            this.Btn_OutputCH4.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH4.OnImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_OutputCH4.UseVisualStyleBackColor = true;
            this.Btn_OutputCH4.Click += new System.EventHandler(this.Btn_OutputCH4_Click);
            // 
            // UCtrlOpeRmt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(198)))), ((int)(((byte)(209)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Btn_OutputCH4);
            this.Controls.Add(this.Btn_OutputCH3);
            this.Controls.Add(this.Btn_OutputCH2);
            this.Controls.Add(this.Btn_OutputCH1);
            this.Name = "UCtrlOpeRmt";
            this.Load += new System.EventHandler(this.UCtrlOpeRmt_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomControl.CustomButton Btn_OutputCH1;
        private CustomControl.CustomButton Btn_OutputCH2;
        private CustomControl.CustomButton Btn_OutputCH3;
        private CustomControl.CustomButton Btn_OutputCH4;
    }
}

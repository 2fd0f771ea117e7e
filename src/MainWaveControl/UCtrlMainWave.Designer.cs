namespace MainWaveControl
{
    partial class UCtrlMainWave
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlMainWave));
            this.Lbl_UnitY2 = new System.Windows.Forms.Label();
            this.Lbl_UnitY1 = new System.Windows.Forms.Label();
            this.Lbl_UnitX2 = new System.Windows.Forms.Label();
            this.Lbl_CenterX = new System.Windows.Forms.Label();
            this.Pic_Wave = new System.Windows.Forms.PictureBox();
            this.Lbl_EndX = new System.Windows.Forms.Label();
            this.Lbl_StartX = new System.Windows.Forms.Label();
            this.Lbl_CenterY = new System.Windows.Forms.Label();
            this.Lbl_MinY = new System.Windows.Forms.Label();
            this.Lbl_MaxY = new System.Windows.Forms.Label();
            this.Lbl_Y2 = new System.Windows.Forms.Label();
            this.Lbl_X2 = new System.Windows.Forms.Label();
            this.Lbl_UnitX1 = new System.Windows.Forms.Label();
            this.Lbl_XPos = new System.Windows.Forms.Label();
            this.Lbl_YPos = new System.Windows.Forms.Label();
            this.Lbl_X1 = new System.Windows.Forms.Label();
            this.Lbl_Y1 = new System.Windows.Forms.Label();
            this.Lbl_Width = new System.Windows.Forms.Label();
            this.Lbl_Cursor = new System.Windows.Forms.Label();
            this.Txt_MarkA1 = new System.Windows.Forms.TextBox();
            this.Txt_MarkB1 = new System.Windows.Forms.TextBox();
            this.Lbl_MarkWidth = new System.Windows.Forms.Label();
            this.Lbl_MarkA = new System.Windows.Forms.Label();
            this.Txt_MarkB0 = new System.Windows.Forms.TextBox();
            this.Txt_MarkWidth = new System.Windows.Forms.TextBox();
            this.Txt_MarkA0 = new System.Windows.Forms.TextBox();
            this.Chk_Scope = new System.Windows.Forms.CheckBox();
            this.Cmb_ZoomX = new System.Windows.Forms.ComboBox();
            this.Cmb_ZoomY = new System.Windows.Forms.ComboBox();
            this.Scrl_Horizontal = new System.Windows.Forms.HScrollBar();
            this.Scrl_Vertical = new System.Windows.Forms.VScrollBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Red = new System.Windows.Forms.PictureBox();
            this.pictureBox_Blue = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Wave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Blue)).BeginInit();
            this.SuspendLayout();
            // 
            // Lbl_UnitY2
            // 
            resources.ApplyResources(this.Lbl_UnitY2, "Lbl_UnitY2");
            this.Lbl_UnitY2.Name = "Lbl_UnitY2";
            // 
            // Lbl_UnitY1
            // 
            resources.ApplyResources(this.Lbl_UnitY1, "Lbl_UnitY1");
            this.Lbl_UnitY1.Name = "Lbl_UnitY1";
            // 
            // Lbl_UnitX2
            // 
            resources.ApplyResources(this.Lbl_UnitX2, "Lbl_UnitX2");
            this.Lbl_UnitX2.Name = "Lbl_UnitX2";
            // 
            // Lbl_CenterX
            // 
            resources.ApplyResources(this.Lbl_CenterX, "Lbl_CenterX");
            this.Lbl_CenterX.Name = "Lbl_CenterX";
            // 
            // Pic_Wave
            // 
            this.Pic_Wave.BackColor = System.Drawing.Color.White;
            this.Pic_Wave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pic_Wave.Cursor = System.Windows.Forms.Cursors.AppStarting;
            resources.ApplyResources(this.Pic_Wave, "Pic_Wave");
            this.Pic_Wave.Name = "Pic_Wave";
            this.Pic_Wave.TabStop = false;
            this.Pic_Wave.Paint += new System.Windows.Forms.PaintEventHandler(this.Pic_Wave_Paint);
            this.Pic_Wave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pic_Wave_MouseDown);
            this.Pic_Wave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_Wave_MouseMove);
            this.Pic_Wave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pic_Wave_MouseUp);
            // 
            // Lbl_EndX
            // 
            resources.ApplyResources(this.Lbl_EndX, "Lbl_EndX");
            this.Lbl_EndX.Name = "Lbl_EndX";
            // 
            // Lbl_StartX
            // 
            resources.ApplyResources(this.Lbl_StartX, "Lbl_StartX");
            this.Lbl_StartX.Name = "Lbl_StartX";
            // 
            // Lbl_CenterY
            // 
            this.Lbl_CenterY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_CenterY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Lbl_CenterY, "Lbl_CenterY");
            this.Lbl_CenterY.Image = global::CS_WF198x.Properties.Resources.btnMarker_Guage1_mini;
            this.Lbl_CenterY.Name = "Lbl_CenterY";
            // 
            // Lbl_MinY
            // 
            this.Lbl_MinY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_MinY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Lbl_MinY, "Lbl_MinY");
            this.Lbl_MinY.Image = global::CS_WF198x.Properties.Resources.btnMarker_Guage3_mini;
            this.Lbl_MinY.Name = "Lbl_MinY";
            // 
            // Lbl_MaxY
            // 
            this.Lbl_MaxY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_MaxY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Lbl_MaxY, "Lbl_MaxY");
            this.Lbl_MaxY.Image = global::CS_WF198x.Properties.Resources.btnMarker_Guage2_mini;
            this.Lbl_MaxY.Name = "Lbl_MaxY";
            // 
            // Lbl_Y2
            // 
            resources.ApplyResources(this.Lbl_Y2, "Lbl_Y2");
            this.Lbl_Y2.Name = "Lbl_Y2";
            // 
            // Lbl_X2
            // 
            resources.ApplyResources(this.Lbl_X2, "Lbl_X2");
            this.Lbl_X2.Name = "Lbl_X2";
            // 
            // Lbl_UnitX1
            // 
            resources.ApplyResources(this.Lbl_UnitX1, "Lbl_UnitX1");
            this.Lbl_UnitX1.Name = "Lbl_UnitX1";
            // 
            // Lbl_XPos
            // 
            resources.ApplyResources(this.Lbl_XPos, "Lbl_XPos");
            this.Lbl_XPos.Name = "Lbl_XPos";
            // 
            // Lbl_YPos
            // 
            resources.ApplyResources(this.Lbl_YPos, "Lbl_YPos");
            this.Lbl_YPos.Name = "Lbl_YPos";
            // 
            // Lbl_X1
            // 
            resources.ApplyResources(this.Lbl_X1, "Lbl_X1");
            this.Lbl_X1.Name = "Lbl_X1";
            // 
            // Lbl_Y1
            // 
            resources.ApplyResources(this.Lbl_Y1, "Lbl_Y1");
            this.Lbl_Y1.Name = "Lbl_Y1";
            // 
            // Lbl_Width
            // 
            resources.ApplyResources(this.Lbl_Width, "Lbl_Width");
            this.Lbl_Width.Name = "Lbl_Width";
            // 
            // Lbl_Cursor
            // 
            resources.ApplyResources(this.Lbl_Cursor, "Lbl_Cursor");
            this.Lbl_Cursor.Name = "Lbl_Cursor";
            // 
            // Txt_MarkA1
            // 
            resources.ApplyResources(this.Txt_MarkA1, "Txt_MarkA1");
            this.Txt_MarkA1.Name = "Txt_MarkA1";
            this.Txt_MarkA1.ReadOnly = true;
            this.Txt_MarkA1.TabStop = false;
            // 
            // Txt_MarkB1
            // 
            resources.ApplyResources(this.Txt_MarkB1, "Txt_MarkB1");
            this.Txt_MarkB1.Name = "Txt_MarkB1";
            this.Txt_MarkB1.ReadOnly = true;
            this.Txt_MarkB1.TabStop = false;
            // 
            // Lbl_MarkWidth
            // 
            resources.ApplyResources(this.Lbl_MarkWidth, "Lbl_MarkWidth");
            this.Lbl_MarkWidth.Name = "Lbl_MarkWidth";
            // 
            // Lbl_MarkA
            // 
            resources.ApplyResources(this.Lbl_MarkA, "Lbl_MarkA");
            this.Lbl_MarkA.Name = "Lbl_MarkA";
            // 
            // Txt_MarkB0
            // 
            resources.ApplyResources(this.Txt_MarkB0, "Txt_MarkB0");
            this.Txt_MarkB0.Name = "Txt_MarkB0";
            this.Txt_MarkB0.Leave += new System.EventHandler(this.Txt_MarkB0_Leave);
            this.Txt_MarkB0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_MarkB0_KeyPress);
            // 
            // Txt_MarkWidth
            // 
            resources.ApplyResources(this.Txt_MarkWidth, "Txt_MarkWidth");
            this.Txt_MarkWidth.Name = "Txt_MarkWidth";
            this.Txt_MarkWidth.Leave += new System.EventHandler(this.Txt_MarkWidth_Leave);
            this.Txt_MarkWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_MarkWidth_KeyPress);
            // 
            // Txt_MarkA0
            // 
            resources.ApplyResources(this.Txt_MarkA0, "Txt_MarkA0");
            this.Txt_MarkA0.Name = "Txt_MarkA0";
            this.Txt_MarkA0.Leave += new System.EventHandler(this.Txt_MarkA0_Leave);
            this.Txt_MarkA0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_MarkA0_KeyPress);
            // 
            // Chk_Scope
            // 
            resources.ApplyResources(this.Chk_Scope, "Chk_Scope");
            this.Chk_Scope.Name = "Chk_Scope";
            this.Chk_Scope.UseVisualStyleBackColor = true;
            this.Chk_Scope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Chk_Scope_KeyPress);
            // 
            // Cmb_ZoomX
            // 
            this.Cmb_ZoomX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_ZoomX, "Cmb_ZoomX");
            this.Cmb_ZoomX.FormattingEnabled = true;
            this.Cmb_ZoomX.Items.AddRange(new object[] {
            resources.GetString("Cmb_ZoomX.Items"),
            resources.GetString("Cmb_ZoomX.Items1"),
            resources.GetString("Cmb_ZoomX.Items2"),
            resources.GetString("Cmb_ZoomX.Items3"),
            resources.GetString("Cmb_ZoomX.Items4"),
            resources.GetString("Cmb_ZoomX.Items5"),
            resources.GetString("Cmb_ZoomX.Items6"),
            resources.GetString("Cmb_ZoomX.Items7"),
            resources.GetString("Cmb_ZoomX.Items8"),
            resources.GetString("Cmb_ZoomX.Items9"),
            resources.GetString("Cmb_ZoomX.Items10"),
            resources.GetString("Cmb_ZoomX.Items11"),
            resources.GetString("Cmb_ZoomX.Items12"),
            resources.GetString("Cmb_ZoomX.Items13"),
            resources.GetString("Cmb_ZoomX.Items14"),
            resources.GetString("Cmb_ZoomX.Items15"),
            resources.GetString("Cmb_ZoomX.Items16"),
            resources.GetString("Cmb_ZoomX.Items17"),
            resources.GetString("Cmb_ZoomX.Items18"),
            resources.GetString("Cmb_ZoomX.Items19"),
            resources.GetString("Cmb_ZoomX.Items20")});
            this.Cmb_ZoomX.Name = "Cmb_ZoomX";
            this.Cmb_ZoomX.SelectedIndexChanged += new System.EventHandler(this.Cmb_ZoomX_SelectedIndexChanged);
            this.Cmb_ZoomX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cmb_ZoomX_KeyPress);
            // 
            // Cmb_ZoomY
            // 
            this.Cmb_ZoomY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_ZoomY, "Cmb_ZoomY");
            this.Cmb_ZoomY.FormattingEnabled = true;
            this.Cmb_ZoomY.Items.AddRange(new object[] {
            resources.GetString("Cmb_ZoomY.Items"),
            resources.GetString("Cmb_ZoomY.Items1"),
            resources.GetString("Cmb_ZoomY.Items2"),
            resources.GetString("Cmb_ZoomY.Items3"),
            resources.GetString("Cmb_ZoomY.Items4"),
            resources.GetString("Cmb_ZoomY.Items5"),
            resources.GetString("Cmb_ZoomY.Items6"),
            resources.GetString("Cmb_ZoomY.Items7"),
            resources.GetString("Cmb_ZoomY.Items8"),
            resources.GetString("Cmb_ZoomY.Items9")});
            this.Cmb_ZoomY.Name = "Cmb_ZoomY";
            this.Cmb_ZoomY.SelectedIndexChanged += new System.EventHandler(this.Cmb_ZoomY_SelectedIndexChanged);
            this.Cmb_ZoomY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cmb_ZoomY_KeyPress);
            // 
            // Scrl_Horizontal
            // 
            this.Scrl_Horizontal.LargeChange = 1;
            resources.ApplyResources(this.Scrl_Horizontal, "Scrl_Horizontal");
            this.Scrl_Horizontal.Maximum = 1;
            this.Scrl_Horizontal.Name = "Scrl_Horizontal";
            this.Scrl_Horizontal.ValueChanged += new System.EventHandler(this.Scrl_Horizontal_ValueChanged);
            // 
            // Scrl_Vertical
            // 
            this.Scrl_Vertical.LargeChange = 1;
            resources.ApplyResources(this.Scrl_Vertical, "Scrl_Vertical");
            this.Scrl_Vertical.Maximum = 1;
            this.Scrl_Vertical.Name = "Scrl_Vertical";
            this.Scrl_Vertical.ValueChanged += new System.EventHandler(this.Scrl_Vertical_ValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CS_WF198x.Properties.Resources.btnMarker_Guage1_mini;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::CS_WF198x.Properties.Resources.btnMarker_Guage2_mini;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::CS_WF198x.Properties.Resources.btnMarker_Guage3_mini;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox_Red
            // 
            this.pictureBox_Red.Image = global::CS_WF198x.Properties.Resources.MarkerRED;
            resources.ApplyResources(this.pictureBox_Red, "pictureBox_Red");
            this.pictureBox_Red.Name = "pictureBox_Red";
            this.pictureBox_Red.TabStop = false;
            // 
            // pictureBox_Blue
            // 
            this.pictureBox_Blue.Image = global::CS_WF198x.Properties.Resources.MarkerBLUE;
            resources.ApplyResources(this.pictureBox_Blue, "pictureBox_Blue");
            this.pictureBox_Blue.Name = "pictureBox_Blue";
            this.pictureBox_Blue.TabStop = false;
            // 
            // UCtrlMainWave
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.pictureBox_Blue);
            this.Controls.Add(this.pictureBox_Red);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Lbl_UnitY2);
            this.Controls.Add(this.Lbl_UnitY1);
            this.Controls.Add(this.Lbl_CenterX);
            this.Controls.Add(this.Pic_Wave);
            this.Controls.Add(this.Lbl_EndX);
            this.Controls.Add(this.Lbl_StartX);
            this.Controls.Add(this.Lbl_CenterY);
            this.Controls.Add(this.Lbl_MinY);
            this.Controls.Add(this.Lbl_MaxY);
            this.Controls.Add(this.Lbl_Y2);
            this.Controls.Add(this.Lbl_X2);
            this.Controls.Add(this.Lbl_UnitX1);
            this.Controls.Add(this.Lbl_XPos);
            this.Controls.Add(this.Lbl_YPos);
            this.Controls.Add(this.Lbl_X1);
            this.Controls.Add(this.Lbl_Y1);
            this.Controls.Add(this.Lbl_Width);
            this.Controls.Add(this.Lbl_Cursor);
            this.Controls.Add(this.Txt_MarkA1);
            this.Controls.Add(this.Txt_MarkB1);
            this.Controls.Add(this.Lbl_MarkWidth);
            this.Controls.Add(this.Lbl_MarkA);
            this.Controls.Add(this.Txt_MarkB0);
            this.Controls.Add(this.Txt_MarkWidth);
            this.Controls.Add(this.Txt_MarkA0);
            this.Controls.Add(this.Chk_Scope);
            this.Controls.Add(this.Cmb_ZoomX);
            this.Controls.Add(this.Cmb_ZoomY);
            this.Controls.Add(this.Scrl_Horizontal);
            this.Controls.Add(this.Scrl_Vertical);
            this.Controls.Add(this.Lbl_UnitX2);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCtrlMainWave";
            this.Load += new System.EventHandler(this.UCtrlMainWave_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCtrlMainWave_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCtrlMainWave_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCtrlMainWave_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCtrlMainWave_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Wave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Blue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lbl_UnitY2;
        private System.Windows.Forms.Label Lbl_UnitY1;
        private System.Windows.Forms.Label Lbl_UnitX2;
        private System.Windows.Forms.Label Lbl_CenterX;
        private System.Windows.Forms.PictureBox Pic_Wave;
        private System.Windows.Forms.Label Lbl_EndX;
        private System.Windows.Forms.Label Lbl_StartX;
        private System.Windows.Forms.Label Lbl_CenterY;
        private System.Windows.Forms.Label Lbl_MinY;
        private System.Windows.Forms.Label Lbl_MaxY;
        private System.Windows.Forms.Label Lbl_Y2;
        private System.Windows.Forms.Label Lbl_X2;
        private System.Windows.Forms.Label Lbl_UnitX1;
        private System.Windows.Forms.Label Lbl_XPos;
        private System.Windows.Forms.Label Lbl_YPos;
        private System.Windows.Forms.Label Lbl_X1;
        private System.Windows.Forms.Label Lbl_Y1;
        private System.Windows.Forms.Label Lbl_Width;
        private System.Windows.Forms.Label Lbl_Cursor;
        private System.Windows.Forms.TextBox Txt_MarkA1;
        private System.Windows.Forms.TextBox Txt_MarkB1;
        private System.Windows.Forms.Label Lbl_MarkWidth;
        private System.Windows.Forms.Label Lbl_MarkA;
        private System.Windows.Forms.TextBox Txt_MarkB0;
        private System.Windows.Forms.TextBox Txt_MarkWidth;
        private System.Windows.Forms.TextBox Txt_MarkA0;
        private System.Windows.Forms.CheckBox Chk_Scope;
        private System.Windows.Forms.ComboBox Cmb_ZoomX;
        private System.Windows.Forms.ComboBox Cmb_ZoomY;
        private System.Windows.Forms.HScrollBar Scrl_Horizontal;
        private System.Windows.Forms.VScrollBar Scrl_Vertical;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox_Red;
        private System.Windows.Forms.PictureBox pictureBox_Blue;
    }
}

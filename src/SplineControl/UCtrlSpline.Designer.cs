using ArbMain;
namespace SplineControl
{
    partial class UCtrlSpline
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlSpline));
            this.Lbl_Guide = new System.Windows.Forms.Label();
            this.Lbl_Mode = new System.Windows.Forms.Label();
            this.Cmb_Mode = new System.Windows.Forms.ComboBox();
            this.Grid_Spline = new System.Windows.Forms.DataGridView();
            this.Col_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Delete = new CustomControl.CustomButton();
            this.Btn_Clear = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Btn_Cancel = new CustomControl.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Spline)).BeginInit();
            this.SuspendLayout();
            // 
            // Lbl_Guide
            // 
            resources.ApplyResources(this.Lbl_Guide, "Lbl_Guide");
            this.Lbl_Guide.Name = "Lbl_Guide";
            // 
            // Lbl_Mode
            // 
            resources.ApplyResources(this.Lbl_Mode, "Lbl_Mode");
            this.Lbl_Mode.Name = "Lbl_Mode";
            // 
            // Cmb_Mode
            // 
            this.Cmb_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Mode.FormattingEnabled = true;
            this.Cmb_Mode.Items.AddRange(new object[] {
            resources.GetString("Cmb_Mode.Items"),
            resources.GetString("Cmb_Mode.Items1"),
            resources.GetString("Cmb_Mode.Items2")});
            resources.ApplyResources(this.Cmb_Mode, "Cmb_Mode");
            this.Cmb_Mode.Name = "Cmb_Mode";
            this.Cmb_Mode.SelectedIndexChanged += new System.EventHandler(this.Cmb_Mode_SelectedIndexChanged);
            // 
            // Grid_Spline
            // 
            this.Grid_Spline.AllowUserToAddRows = false;
            this.Grid_Spline.AllowUserToDeleteRows = false;
            this.Grid_Spline.AllowUserToResizeRows = false;
            this.Grid_Spline.BackgroundColor = System.Drawing.Color.White;
            this.Grid_Spline.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Grid_Spline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_No,
            this.Col_X,
            this.Col_Y});
            resources.ApplyResources(this.Grid_Spline, "Grid_Spline");
            this.Grid_Spline.MultiSelect = false;
            this.Grid_Spline.Name = "Grid_Spline";
            this.Grid_Spline.RowHeadersVisible = false;
            this.Grid_Spline.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid_Spline.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Spline_CellEndEdit);
            this.Grid_Spline.SelectionChanged += new System.EventHandler(this.Grid_Spline_SelectionChanged);
            // 
            // Col_No
            // 
            resources.ApplyResources(this.Col_No, "Col_No");
            this.Col_No.Name = "Col_No";
            this.Col_No.ReadOnly = true;
            this.Col_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_X
            // 
            resources.ApplyResources(this.Col_X, "Col_X");
            this.Col_X.Name = "Col_X";
            this.Col_X.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Y
            // 
            resources.ApplyResources(this.Col_Y, "Col_Y");
            this.Col_Y.Name = "Col_Y";
            this.Col_Y.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Btn_Delete
            // 
            resources.ApplyResources(this.Btn_Delete, "Btn_Delete");
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.UseVisualStyleBackColor = true;
            this.Btn_Delete.Click += new System.EventHandler(this.Btn_Delete_Click);
            // 
            // Btn_Clear
            // 
            resources.ApplyResources(this.Btn_Clear, "Btn_Clear");
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.UseVisualStyleBackColor = true;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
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
            // UCtrlSpline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Clear);
            this.Controls.Add(this.Btn_Delete);
            this.Controls.Add(this.Grid_Spline);
            this.Controls.Add(this.Cmb_Mode);
            this.Controls.Add(this.Lbl_Mode);
            this.Controls.Add(this.Lbl_Guide);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCtrlSpline";
            this.VisibleChanged += new System.EventHandler(this.UCtrlSpline_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Spline)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Guide;
        private System.Windows.Forms.Label Lbl_Mode;
        private System.Windows.Forms.ComboBox Cmb_Mode;
        private System.Windows.Forms.DataGridView Grid_Spline;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Y;
        private CustomControl.CustomButton Btn_Delete;
        private CustomControl.CustomButton Btn_Clear;
        private CustomControl.CustomButton Btn_OK;
        private CustomControl.CustomButton Btn_Cancel;
    }
}

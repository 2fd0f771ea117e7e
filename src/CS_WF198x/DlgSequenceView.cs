/*
 * Declares the dialog's controls and builds them in InitializeComponent: five charts, each with a
 * placeholder area, legend and series; five area combo boxes; three view-setting combo boxes in a
 * group box; a scroll bar; and a timer. Layout and text come from the form's resources, and the
 * handlers for selection, scrolling, the timer tick, load and visibility are attached here, so the
 * constructor must run InitializeComponent before it touches any control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CS_WF198x
{
    public partial class DlgSequenceView : Form
    {
        private IContainer components;
        private Chart Chart_area01;
        private Label Lbl_FreqUnit;
        private HScrollBar Hsb_ChartScroll;
        /// <summary>
        /// The timer is created with the components container, which lets Dispose below release it.
        /// </summary>
        private System.Windows.Forms.Timer Tim_UpdateDisplay;
        private ComboBox Cmb_Area1;
        private Label Lbl_Area1;
        private Label Lbl_Area2;
        private ComboBox Cmb_Area2;
        private Label Lbl_Area3;
        private ComboBox Cmb_Area3;
        private Label Lbl_Area4;
        private ComboBox Cmb_Area4;
        private Label Lbl_Area5;
        private ComboBox Cmb_Area5;
        private Chart Chart_area02;
        private Chart Chart_area03;
        private Chart Chart_area04;
        private Chart Chart_area05;
        private Label Lbl_ViewSetting;
        private GroupBox Grp_1;
        private Label Lbl_ViewSetting_Target;
        private ComboBox Cmb_ViewSetting_Target;
        private ComboBox Cmb_ViewSetting_Content;
        private Label Lbl_ViewSetting_Content;
        private ComboBox Cmb_ViewSetting_YScale;
        private Label Lbl_ViewSetting_YScale;
        private Label Lbl_ContentArea1;
        private Label Lbl_ContentArea2;
        private Label Lbl_ContentArea3;
        private Label Lbl_ContentArea4;
        private Label Lbl_ContentArea5;
        private Label Lbl_ViewSetting_Unit;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the timer, so it is disposed here; the child controls
            // are released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new Container();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSequenceView));
            Series series1 = new Series();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series2 = new Series();
            ChartArea chartArea3 = new ChartArea();
            Legend legend3 = new Legend();
            Series series3 = new Series();
            ChartArea chartArea4 = new ChartArea();
            Legend legend4 = new Legend();
            Series series4 = new Series();
            ChartArea chartArea5 = new ChartArea();
            Legend legend5 = new Legend();
            Series series5 = new Series();
            this.Chart_area01 = new Chart();
            this.Lbl_FreqUnit = new Label();
            this.Hsb_ChartScroll = new HScrollBar();
            this.Tim_UpdateDisplay = new System.Windows.Forms.Timer(this.components);
            this.Cmb_Area1 = new ComboBox();
            this.Lbl_Area1 = new Label();
            this.Lbl_Area2 = new Label();
            this.Cmb_Area2 = new ComboBox();
            this.Lbl_Area3 = new Label();
            this.Cmb_Area3 = new ComboBox();
            this.Lbl_Area4 = new Label();
            this.Cmb_Area4 = new ComboBox();
            this.Lbl_Area5 = new Label();
            this.Cmb_Area5 = new ComboBox();
            this.Chart_area02 = new Chart();
            this.Chart_area03 = new Chart();
            this.Chart_area04 = new Chart();
            this.Chart_area05 = new Chart();
            this.Lbl_ViewSetting = new Label();
            this.Grp_1 = new GroupBox();
            this.Lbl_ViewSetting_Unit = new Label();
            this.Cmb_ViewSetting_YScale = new ComboBox();
            this.Lbl_ViewSetting_YScale = new Label();
            this.Cmb_ViewSetting_Content = new ComboBox();
            this.Lbl_ViewSetting_Content = new Label();
            this.Cmb_ViewSetting_Target = new ComboBox();
            this.Lbl_ViewSetting_Target = new Label();
            this.Lbl_ContentArea1 = new Label();
            this.Lbl_ContentArea2 = new Label();
            this.Lbl_ContentArea3 = new Label();
            this.Lbl_ContentArea4 = new Label();
            this.Lbl_ContentArea5 = new Label();
            ((ISupportInitialize)(this.Chart_area01)).BeginInit();
            ((ISupportInitialize)(this.Chart_area02)).BeginInit();
            ((ISupportInitialize)(this.Chart_area03)).BeginInit();
            ((ISupportInitialize)(this.Chart_area04)).BeginInit();
            ((ISupportInitialize)(this.Chart_area05)).BeginInit();
            this.Grp_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Chart_area01
            // 
            chartArea1.Name = "ChartArea1";
            this.Chart_area01.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.Chart_area01.Legends.Add(legend1);
            resources.ApplyResources(this.Chart_area01, "Chart_area01");
            this.Chart_area01.Name = "Chart_area01";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.Chart_area01.Series.Add(series1);
            this.Chart_area01.TabStop = false;
            // 
            // Lbl_FreqUnit
            // 
            resources.ApplyResources(this.Lbl_FreqUnit, "Lbl_FreqUnit");
            this.Lbl_FreqUnit.Name = "Lbl_FreqUnit";
            // 
            // Hsb_ChartScroll
            // 
            resources.ApplyResources(this.Hsb_ChartScroll, "Hsb_ChartScroll");
            this.Hsb_ChartScroll.LargeChange = 1;
            this.Hsb_ChartScroll.Maximum = 255;
            this.Hsb_ChartScroll.Name = "Hsb_ChartScroll";
            this.Hsb_ChartScroll.ValueChanged += new System.EventHandler(this.Hsb_ChartScroll_ValueChanged);
            // 
            // Tim_UpdateDisplay
            // 
            this.Tim_UpdateDisplay.Tick += new System.EventHandler(this.Tim_UpdateDisplay_Tick);
            // 
            // Cmb_Area1
            // 
            this.Cmb_Area1.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_Area1, "Cmb_Area1");
            this.Cmb_Area1.Items.AddRange(new object[] {
            resources.GetString("Cmb_Area1.Items")});
            this.Cmb_Area1.Name = "Cmb_Area1";
            this.Cmb_Area1.SelectedIndexChanged += new System.EventHandler(this.Cmb_Area1_SelectedIndexChanged);
            // 
            // Lbl_Area1
            // 
            resources.ApplyResources(this.Lbl_Area1, "Lbl_Area1");
            this.Lbl_Area1.Name = "Lbl_Area1";
            // 
            // Lbl_Area2
            // 
            resources.ApplyResources(this.Lbl_Area2, "Lbl_Area2");
            this.Lbl_Area2.Name = "Lbl_Area2";
            // 
            // Cmb_Area2
            // 
            this.Cmb_Area2.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_Area2, "Cmb_Area2");
            this.Cmb_Area2.FormattingEnabled = true;
            this.Cmb_Area2.Items.AddRange(new object[] {
            resources.GetString("Cmb_Area2.Items")});
            this.Cmb_Area2.Name = "Cmb_Area2";
            this.Cmb_Area2.SelectedIndexChanged += new System.EventHandler(this.Cmb_Area2_SelectedIndexChanged);
            // 
            // Lbl_Area3
            // 
            resources.ApplyResources(this.Lbl_Area3, "Lbl_Area3");
            this.Lbl_Area3.Name = "Lbl_Area3";
            // 
            // Cmb_Area3
            // 
            this.Cmb_Area3.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_Area3, "Cmb_Area3");
            this.Cmb_Area3.FormattingEnabled = true;
            this.Cmb_Area3.Items.AddRange(new object[] {
            resources.GetString("Cmb_Area3.Items")});
            this.Cmb_Area3.Name = "Cmb_Area3";
            this.Cmb_Area3.SelectedIndexChanged += new System.EventHandler(this.Cmb_Area3_SelectedIndexChanged);
            // 
            // Lbl_Area4
            // 
            resources.ApplyResources(this.Lbl_Area4, "Lbl_Area4");
            this.Lbl_Area4.Name = "Lbl_Area4";
            // 
            // Cmb_Area4
            // 
            this.Cmb_Area4.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_Area4, "Cmb_Area4");
            this.Cmb_Area4.FormattingEnabled = true;
            this.Cmb_Area4.Items.AddRange(new object[] {
            resources.GetString("Cmb_Area4.Items")});
            this.Cmb_Area4.Name = "Cmb_Area4";
            this.Cmb_Area4.SelectedIndexChanged += new System.EventHandler(this.Cmb_Area4_SelectedIndexChanged);
            // 
            // Lbl_Area5
            // 
            resources.ApplyResources(this.Lbl_Area5, "Lbl_Area5");
            this.Lbl_Area5.Name = "Lbl_Area5";
            // 
            // Cmb_Area5
            // 
            this.Cmb_Area5.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_Area5, "Cmb_Area5");
            this.Cmb_Area5.FormattingEnabled = true;
            this.Cmb_Area5.Items.AddRange(new object[] {
            resources.GetString("Cmb_Area5.Items")});
            this.Cmb_Area5.Name = "Cmb_Area5";
            this.Cmb_Area5.SelectedIndexChanged += new System.EventHandler(this.Cmb_Area5_SelectedIndexChanged);
            // 
            // Chart_area02
            // 
            chartArea2.Name = "ChartArea1";
            this.Chart_area02.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.Chart_area02.Legends.Add(legend2);
            resources.ApplyResources(this.Chart_area02, "Chart_area02");
            this.Chart_area02.Name = "Chart_area02";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.Chart_area02.Series.Add(series2);
            this.Chart_area02.TabStop = false;
            // 
            // Chart_area03
            // 
            chartArea3.Name = "ChartArea1";
            this.Chart_area03.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.Chart_area03.Legends.Add(legend3);
            resources.ApplyResources(this.Chart_area03, "Chart_area03");
            this.Chart_area03.Name = "Chart_area03";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.Chart_area03.Series.Add(series3);
            this.Chart_area03.TabStop = false;
            // 
            // Chart_area04
            // 
            chartArea4.Name = "ChartArea1";
            this.Chart_area04.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.Chart_area04.Legends.Add(legend4);
            resources.ApplyResources(this.Chart_area04, "Chart_area04");
            this.Chart_area04.Name = "Chart_area04";
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.Chart_area04.Series.Add(series4);
            this.Chart_area04.TabStop = false;
            // 
            // Chart_area05
            // 
            chartArea5.Name = "ChartArea1";
            this.Chart_area05.ChartAreas.Add(chartArea5);
            legend5.Name = "Legend1";
            this.Chart_area05.Legends.Add(legend5);
            resources.ApplyResources(this.Chart_area05, "Chart_area05");
            this.Chart_area05.Name = "Chart_area05";
            series5.ChartArea = "ChartArea1";
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.Chart_area05.Series.Add(series5);
            this.Chart_area05.TabStop = false;
            // 
            // Lbl_ViewSetting
            // 
            resources.ApplyResources(this.Lbl_ViewSetting, "Lbl_ViewSetting");
            this.Lbl_ViewSetting.Name = "Lbl_ViewSetting";
            // 
            // Grp_1
            // 
            this.Grp_1.Controls.Add(this.Lbl_ViewSetting_Unit);
            this.Grp_1.Controls.Add(this.Cmb_ViewSetting_YScale);
            this.Grp_1.Controls.Add(this.Lbl_ViewSetting_YScale);
            this.Grp_1.Controls.Add(this.Cmb_ViewSetting_Content);
            this.Grp_1.Controls.Add(this.Lbl_ViewSetting_Content);
            this.Grp_1.Controls.Add(this.Cmb_ViewSetting_Target);
            this.Grp_1.Controls.Add(this.Lbl_ViewSetting_Target);
            this.Grp_1.Cursor = Cursors.Default;
            resources.ApplyResources(this.Grp_1, "Grp_1");
            this.Grp_1.Name = "Grp_1";
            this.Grp_1.TabStop = false;
            // 
            // Lbl_ViewSetting_Unit
            // 
            resources.ApplyResources(this.Lbl_ViewSetting_Unit, "Lbl_ViewSetting_Unit");
            this.Lbl_ViewSetting_Unit.Name = "Lbl_ViewSetting_Unit";
            // 
            // Cmb_ViewSetting_YScale
            // 
            this.Cmb_ViewSetting_YScale.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_ViewSetting_YScale, "Cmb_ViewSetting_YScale");
            this.Cmb_ViewSetting_YScale.Items.AddRange(new object[] {
            resources.GetString("Cmb_ViewSetting_YScale.Items")});
            this.Cmb_ViewSetting_YScale.Name = "Cmb_ViewSetting_YScale";
            this.Cmb_ViewSetting_YScale.SelectedIndexChanged += new System.EventHandler(this.Cmb_ViewSetting_YScale_SelectedIndexChanged);
            // 
            // Lbl_ViewSetting_YScale
            // 
            resources.ApplyResources(this.Lbl_ViewSetting_YScale, "Lbl_ViewSetting_YScale");
            this.Lbl_ViewSetting_YScale.Name = "Lbl_ViewSetting_YScale";
            // 
            // Cmb_ViewSetting_Content
            // 
            this.Cmb_ViewSetting_Content.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_ViewSetting_Content, "Cmb_ViewSetting_Content");
            this.Cmb_ViewSetting_Content.Items.AddRange(new object[] {
            resources.GetString("Cmb_ViewSetting_Content.Items")});
            this.Cmb_ViewSetting_Content.Name = "Cmb_ViewSetting_Content";
            this.Cmb_ViewSetting_Content.SelectedIndexChanged += new System.EventHandler(this.Cmb_ViewSetting_Content_SelectedIndexChanged);
            // 
            // Lbl_ViewSetting_Content
            // 
            resources.ApplyResources(this.Lbl_ViewSetting_Content, "Lbl_ViewSetting_Content");
            this.Lbl_ViewSetting_Content.Name = "Lbl_ViewSetting_Content";
            // 
            // Cmb_ViewSetting_Target
            // 
            this.Cmb_ViewSetting_Target.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cmb_ViewSetting_Target, "Cmb_ViewSetting_Target");
            this.Cmb_ViewSetting_Target.Items.AddRange(new object[] {
            resources.GetString("Cmb_ViewSetting_Target.Items")});
            this.Cmb_ViewSetting_Target.Name = "Cmb_ViewSetting_Target";
            this.Cmb_ViewSetting_Target.SelectedIndexChanged += new System.EventHandler(this.Cmb_ViewSetting_Target_SelectedIndexChanged);
            // 
            // Lbl_ViewSetting_Target
            // 
            resources.ApplyResources(this.Lbl_ViewSetting_Target, "Lbl_ViewSetting_Target");
            this.Lbl_ViewSetting_Target.Name = "Lbl_ViewSetting_Target";
            // 
            // Lbl_ContentArea1
            // 
            resources.ApplyResources(this.Lbl_ContentArea1, "Lbl_ContentArea1");
            this.Lbl_ContentArea1.Name = "Lbl_ContentArea1";
            // 
            // Lbl_ContentArea2
            // 
            resources.ApplyResources(this.Lbl_ContentArea2, "Lbl_ContentArea2");
            this.Lbl_ContentArea2.Name = "Lbl_ContentArea2";
            // 
            // Lbl_ContentArea3
            // 
            resources.ApplyResources(this.Lbl_ContentArea3, "Lbl_ContentArea3");
            this.Lbl_ContentArea3.Name = "Lbl_ContentArea3";
            // 
            // Lbl_ContentArea4
            // 
            resources.ApplyResources(this.Lbl_ContentArea4, "Lbl_ContentArea4");
            this.Lbl_ContentArea4.Name = "Lbl_ContentArea4";
            // 
            // Lbl_ContentArea5
            // 
            resources.ApplyResources(this.Lbl_ContentArea5, "Lbl_ContentArea5");
            this.Lbl_ContentArea5.Name = "Lbl_ContentArea5";
            // 
            // DlgSequenceView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Lbl_ContentArea5);
            this.Controls.Add(this.Lbl_ContentArea4);
            this.Controls.Add(this.Lbl_ContentArea3);
            this.Controls.Add(this.Lbl_ContentArea2);
            this.Controls.Add(this.Lbl_ContentArea1);
            this.Controls.Add(this.Grp_1);
            this.Controls.Add(this.Lbl_ViewSetting);
            this.Controls.Add(this.Chart_area05);
            this.Controls.Add(this.Chart_area04);
            this.Controls.Add(this.Chart_area03);
            this.Controls.Add(this.Chart_area02);
            this.Controls.Add(this.Lbl_Area5);
            this.Controls.Add(this.Cmb_Area5);
            this.Controls.Add(this.Lbl_Area4);
            this.Controls.Add(this.Cmb_Area4);
            this.Controls.Add(this.Lbl_Area3);
            this.Controls.Add(this.Cmb_Area3);
            this.Controls.Add(this.Lbl_Area2);
            this.Controls.Add(this.Cmb_Area2);
            this.Controls.Add(this.Lbl_Area1);
            this.Controls.Add(this.Cmb_Area1);
            this.Controls.Add(this.Hsb_ChartScroll);
            this.Controls.Add(this.Chart_area01);
            this.Controls.Add(this.Lbl_FreqUnit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DlgSequenceView";
            this.Load += new System.EventHandler(this.DlgSequneceView_Load);
            this.VisibleChanged += new System.EventHandler(this.DlgSequneceView_VisibleChanged);
            ((ISupportInitialize)(this.Chart_area01)).EndInit();
            ((ISupportInitialize)(this.Chart_area02)).EndInit();
            ((ISupportInitialize)(this.Chart_area03)).EndInit();
            ((ISupportInitialize)(this.Chart_area04)).EndInit();
            ((ISupportInitialize)(this.Chart_area05)).EndInit();
            this.Grp_1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }



}

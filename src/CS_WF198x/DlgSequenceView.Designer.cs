using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CS_WF198x
{
    partial class DlgSequenceView
    {
        private const int VIEW_STEP_MAX_NUM = 24;   // 最大Window表示ステップ数

        // 標準表示ポイント
        private const double VIEW_STANDART_POINT = 3;

        // グラフオフセット設定値
        private const double VIEW_OFFSET = -0.5;

        // 表示するエリア数
        private const int VIEW_AREA_NUM = 5;

        // データ管理
        protected DataSequence.DataSequenceMgr m_pSeqData;
        protected DataCommon.DataCommonMgr m_pCmnData;
        protected RCComm.RemoteControlMgr m_pComm;

        /// <summary>
        ///  Tickの前回値
        /// </summary>
        long StartTicks;
        long StepTicks;


        /// <summary>
        /// RunStepの前回値
        /// </summary>
        int oldRunStep;

        /// <summary>
        /// Window表示Stepの現状値
        /// </summary>
        int CurrentViewStep;

        /// <summary>
        /// シーケンス動作状態
        /// </summary>
        EnumSeqOpeStatus oldSeqOpeStatus;
        enum EnumSeqOpeStatus: byte
        {
            Seq_Stop = 0,
            Seq_Run,
            Seq_Hold,
            TermCnt,
        }

        /// <summary>
        /// chart表示対象エリア
        /// </summary>
        enum EnumCh : byte
        {
            ChNone,
            Ch1,
            Ch2,
            CH_NUM,
        }

        /// <summary>
        /// chart表示対象エリア選択項目
        /// </summary>
        string[] Table_AreaItems = { "none", "Ch1", "Ch2" };


        /// <summary>
        /// chart表示内容選択項目
        /// </summary>
        string[] Table_Cotents = { "Freq", "Ampl", "Offset", "Phase", "Duty" };


        /// <summary>
        /// chart表示内容
        /// </summary>
        enum EnumContents : int
        {
            Freq,
            Amplt,
            Offset,
            PhaseStart,
            Duty,
            Num,
        }

        
        /// <summary>
        /// chart表示設定:周波数選択項目
        /// </summary>
        double[] Table_FreqScale = { 10, 20, 50, 100, 200, 500,
                                    1000, 2000, 5000,
                                    10000, 20000, 50000, 100000, 200000, 500000,
                                    1000000, 2000000, 5000000,
                                    10000000, 20000000, 50000000 };
        string UnitFreq = "[Hz]";

        /// <summary>
        /// chart表示設定:振幅選択項目
        /// </summary>
        double[] Table_AmplScale = { 0.1, 0.2, 0.5, 1, 2, 5, 10 };
        string UnitAmpl = "[Vp-p]";

        /// <summary>
        /// chart表示設定:オフセット選択項目
        /// </summary>
        double[] Table_OffsetScale = { 0.1, 0.2, 0.5, 1, 2, 5, 10 };
        string UnitOffset = "[V]";

        /// <summary>
        /// chart表示設定:位相選択項目
        /// </summary>
        double[] Table_PhaseStartScale = { 5, 10, 20, 45, 90, 180, 360, 720, 900 };    // /Deg
        string UnitPhaseStart = "[deg]";

        /// <summary>
        /// chart表示設定:デューティ選択項目
        /// </summary>
        double[] Table_DutyScale = { 5, 10, 20, 25 };
        string UnitDuty = "[%]";


        /// <summary>
        /// チャート構造体
        /// </summary>
        struct SeqGraphData
        {
            internal double ChartValue;
            internal DataCommon.EnumSeqCtrlMode Mode;

            internal SeqGraphData(double value, DataCommon.EnumSeqCtrlMode mode)
            {
                ChartValue = value;
                Mode = mode;
            }
        }

        /// <summary>
        /// chart表示対象エリア情報　構造体
        /// </summary>
        struct AreaData
        {
            public System.Windows.Forms.DataVisualization.Charting.Chart ViewChart;  // ViewするChart
            public System.Windows.Forms.ComboBox ViewCmb;                            // Viewさせるためのコントロール
            public EnumCh Ch;                                                       // Handler情報のコピー
            public EnumContents Contents;                                           // Step情報のコピー
            public int YScale;                                                      // Step情報のコピー
            public System.Windows.Forms.Label Label;                                // エリアラベル
        }


        /// <summary>
        /// chart系列
        /// </summary>
        enum EnumChartSeriesType : int
        {
            Normal,
            Limited,
            Infinite,
            StepArea,
            StepGuidLine,
        }



        /// <summary>
        /// チャートエリアテーブル
        /// </summary>
        AreaData[] ViewAreaData = new AreaData[VIEW_AREA_NUM];


        /// <summary>
        /// シーケンス表示ループ種別
        /// </summary>
        enum EnumSequenceLoopType : int
        {
            Normal,
            Limited,
            Infinite,
        }

        /// <summary>
        /// メインデータクリア
        /// </summary>
        public void Clear_SequenceView()
        {
            DataSequence.tagSeqViewData[] SeqViewData = new DataSequence.tagSeqViewData[VIEW_AREA_NUM];

            m_pSeqData.GetSeqViewData(ref SeqViewData);

            // 表示形態
            for (int cnt = 0; cnt < ViewAreaData.Length; cnt++)
            {
                ViewAreaData[cnt].Ch = (EnumCh)SeqViewData[cnt].Ch;
                ViewAreaData[cnt].Contents = (EnumContents)SeqViewData[cnt].Contens;
                ViewAreaData[cnt].YScale = SeqViewData[cnt].YScale;
            }

            // All クリア
            InitializeAllChart();

            SetAreaCmbSetting();

            Cmb_Area_SelectedIndexChanged();
        }

        private DataCommon.EnumRunStatus oldRunStatus = DataCommon.EnumRunStatus.Edit;

        /// <summary>
        /// Step数の前回値
        /// </summary>
        int oldStepNum = -1;


        /// <summary>
        /// Scale値変更チェック
        /// </summary>
        private DataCommon.EnumModel oldModel;


        /// <summary>
        /// イベント処理禁止フラグ
        /// </summary>
        private bool EventDisableFlag;


        public DlgSequenceView(
          ref DataCommon.DataCommonMgr pCmnData,
          ref DataSequence.DataSequenceMgr pSeqData,
          ref RCComm.RemoteControlMgr pComm
        )
        {
            InitializeComponent();

            m_pCmnData = pCmnData;
            m_pSeqData = pSeqData;
            m_pComm = pComm;

            oldModel = m_pCmnData.Model;

            /// chart表示エリアTableに登録
            ViewAreaData[0].ViewChart = this.Chart_area01;
            ViewAreaData[0].ViewCmb = this.Cmb_Area1;
            ViewAreaData[0].Label = this.Lbl_ContentArea1;

            ViewAreaData[1].ViewChart = this.Chart_area02;
            ViewAreaData[1].ViewCmb = this.Cmb_Area2;
            ViewAreaData[1].Label = this.Lbl_ContentArea2;

            ViewAreaData[2].ViewChart = this.Chart_area03;
            ViewAreaData[2].ViewCmb = this.Cmb_Area3;
            ViewAreaData[2].Label = this.Lbl_ContentArea3;

            ViewAreaData[3].ViewChart = this.Chart_area04;
            ViewAreaData[3].ViewCmb = this.Cmb_Area4;
            ViewAreaData[3].Label = this.Lbl_ContentArea4;

            ViewAreaData[4].ViewChart = this.Chart_area05;
            ViewAreaData[4].ViewCmb = this.Cmb_Area5;
            ViewAreaData[4].Label = this.Lbl_ContentArea5;



            Clear_SequenceView();

        }



        /// <summary>
        /// Chart 初期化 
        /// </summary>
        void InitializeAllChart()
        {
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                InitializeChart(ViewAreaData[i].ViewChart);
            }
        }

        /// <summary>
        /// Chart 初期化
        /// </summary>
        void InitializeChart(System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            chart.ChartAreas.Clear();
            chart.Titles.Clear();
            chart.Series.Clear();

            // チャートエリア
            System.Windows.Forms.DataVisualization.Charting.ChartArea ChartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea("area1");
            chart.ChartAreas.Add(ChartArea);

            // チャートエリア　Chart_InnerPlotの設定
            SetChartArea_InnerPlot(ChartArea);

            // Series
            System.Windows.Forms.DataVisualization.Charting.Series Series_Normal = new System.Windows.Forms.DataVisualization.Charting.Series();

            System.Windows.Forms.DataVisualization.Charting.Series Series_Limited = new System.Windows.Forms.DataVisualization.Charting.Series();

            System.Windows.Forms.DataVisualization.Charting.Series Series_Infinite = new System.Windows.Forms.DataVisualization.Charting.Series();

            System.Windows.Forms.DataVisualization.Charting.Series Series_StepArea = new System.Windows.Forms.DataVisualization.Charting.Series();

            System.Windows.Forms.DataVisualization.Charting.Series Series_CurrentStep = new System.Windows.Forms.DataVisualization.Charting.Series();


            // Series for SeqData
            Series_Normal.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            Series_Normal.Color = System.Drawing.Color.Black;
            Series_Normal.BorderWidth = 4;
            Series_Normal.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            Series_Normal.IsVisibleInLegend = false;

            Series_Limited.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            Series_Limited.Color = System.Drawing.Color.LightGreen;
            Series_Limited.BorderWidth = 5;
            Series_Limited.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            Series_Limited.IsVisibleInLegend = false;

            Series_Infinite.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            Series_Infinite.Color = System.Drawing.Color.Red;
            Series_Infinite.BorderWidth = 4;
            Series_Infinite.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            Series_Infinite.IsVisibleInLegend = false;

            Series_StepArea.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            Series_StepArea.Color = System.Drawing.Color.FromArgb(120, 255, 255, 0);
            Series_StepArea["PointWidth"] = "1.00";
            Series_StepArea.IsVisibleInLegend = false;
            Series_StepArea.IsValueShownAsLabel = false;


            Series_CurrentStep.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            Series_CurrentStep.Color = System.Drawing.Color.Red;
            Series_CurrentStep.IsVisibleInLegend = false;
            Series_CurrentStep.IsValueShownAsLabel = false;

            chart.Series.Add(Series_Normal);
            chart.Series.Add(Series_Limited);
            chart.Series.Add(Series_Infinite);
            chart.Series.Add(Series_StepArea);
            chart.Series.Add(Series_CurrentStep);
        }


        private void DlgSequneceView_Load(object sender, EventArgs e)
        {

        }

        private void DlgSequneceView_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible ==  true)
            {
                UpdateDispAll();
            }
            else
            {
                /// Windowを見えなくする時、表示設定をシーケンスデータへ保存する。
                DataSequence.tagSeqViewData[] SeqViewData = new DataSequence.tagSeqViewData[VIEW_AREA_NUM];
                for (int cnt = 0; cnt < ViewAreaData.Length; cnt++)
                {
                    SeqViewData[cnt] = new DataSequence.tagSeqViewData();
                    SeqViewData[cnt].Ch = (byte)ViewAreaData[cnt].Ch;
                    SeqViewData[cnt].Contens = (int)ViewAreaData[cnt].Contents;
                    SeqViewData[cnt].YScale = ViewAreaData[cnt].YScale;
                }
                m_pSeqData.SetSeqViewData(SeqViewData);
            }


        }

        /// <summary>
        /// システムメニューから閉じる
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x112 && ((m.WParam.ToInt32()) == 0xF060))	// システムメニュー閉じる
                {
                    // 非表示にする
                    this.Hide();
                    m.Result = System.IntPtr.Zero;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            catch
            {

            }
        }



        private void Hsb_ChartScroll_ValueChanged(object sender, EventArgs e)
        {
            CurrentViewStep = Hsb_ChartScroll.Value;

            int StepNum = m_pSeqData.StepDataCount;
            SetAllChartAreaSetting_X(StepNum, oldRunStep);
        }

        private void Tim_UpdateDisplay_Tick(object sender, EventArgs e)
        {
            string a;
            m_pSeqData.GetStepCommonData(m_pSeqData.RunStep, DataSequence.EnumCmnDataID.time, out a);
            // double型に変換
            double d;
            if (double.TryParse(a, out d))
            {
                // Currentstep 開始からの経過時間 s
                double counterTime = GetCurrentElapsedStepTime();
                UpdateAllStepGuideLine(m_pSeqData.RunStep, counterTime, d);
            }
        }


        /// <summary>
        /// エリア表示更新
        /// </summary>
        public void UpdateDispAll()
        {
            Change_ScaleValue();

            UpdateCommonStatus();
            UpdateSequenceStatus();
            UpdateGraph();

            int StepNum = m_pSeqData.StepDataCount;
            SetAllChartAreaSetting_X(StepNum, oldRunStep);
        }
        /// <summary>
        /// 共通情報の更新
        /// </summary>
        public void UpdateCommonStatus()
        {
            DataCommon.EnumRunStatus RunStatus = m_pCmnData.RunStatus;
            int StepNum = m_pSeqData.StepDataCount;

            if (RunStatus == DataCommon.EnumRunStatus.Edit)
            {
                SetChartScrollBar(StepNum, RunStatus);

                ClearCurrentStepAllArea();
                ClearAllStepGuideLine();
            }
            else
            {
                SetChartScrollBar(StepNum, RunStatus);
                Hsb_ChartScroll.Value = Hsb_ChartScroll.Minimum;
            }

            //// 運転状態
            EnumSeqOpeStatus mSeqStatus;

            // 実運転状態　→　各動作状態に
            // SequenceControllerの状態が上位を参照
            if (m_pCmnData.IsOpeStatus(DataCommon.EnumOpeStatusBit.Seq_Run))
            {
                mSeqStatus = EnumSeqOpeStatus.Seq_Run;
            }
            else if (m_pCmnData.IsOpeStatus(DataCommon.EnumOpeStatusBit.Seq_Hold))
            {
                mSeqStatus = EnumSeqOpeStatus.Seq_Hold;
            }
            else
            {
                mSeqStatus = EnumSeqOpeStatus.Seq_Stop;
            }
            // 運転状態が変化した場合
            if (this.oldSeqOpeStatus != mSeqStatus)
            {
                if (mSeqStatus == EnumSeqOpeStatus.Seq_Stop)
                {// 停止
                    Tim_UpdateDisplay.Enabled = false;

                    ClearCurrentStepAllArea();
                    ClearAllStepGuideLine();

                    SetAllChartAreaSetting_X(StepNum, 0);

                    this.oldRunStep = -1;
                }
                else if (this.oldSeqOpeStatus == EnumSeqOpeStatus.Seq_Stop &&
                         mSeqStatus == EnumSeqOpeStatus.Seq_Run)
                {// 実行
                    Tim_UpdateDisplay.Enabled = true;

                    StartTicks = DateTime.Now.Ticks;
                    StepTicks = 0;

                    this.oldRunStep = -1;
                }
                else if (this.oldSeqOpeStatus == EnumSeqOpeStatus.Seq_Hold &&
                         mSeqStatus == EnumSeqOpeStatus.Seq_Run)
                {
                    // 一時停止からの実行
                    Tim_UpdateDisplay.Enabled = true;

                    StartTicks = DateTime.Now.Ticks;
                }
                else if (this.oldSeqOpeStatus == EnumSeqOpeStatus.Seq_Run &&
                         mSeqStatus == EnumSeqOpeStatus.Seq_Hold)
                {
                    // 実行→一時停止
                    Tim_UpdateDisplay.Enabled = false;

                    long endTime = DateTime.Now.Ticks;
                    long timeSpan = endTime - StartTicks;
                    StepTicks += timeSpan;
                }
            }
            oldRunStatus = RunStatus;
            oldStepNum = StepNum;
            oldSeqOpeStatus = mSeqStatus;
        }

        /// <summary>
        /// ##S1 シーケンス情報の更新
        /// </summary>
        public void UpdateSequenceStatus()
        {
            int runStep = m_pSeqData.RunStep;
            int StepNum = m_pSeqData.StepDataCount;
            DataCommon.EnumRunStatus RunStatus = m_pCmnData.RunStatus;

            // RunStep　でない場合　エリア部、ガイドラインのの消去
            if (runStep < 0)
            {
                ClearCurrentStepAllArea();
                ClearAllStepGuideLine();
            }
            // シーケンス未動作状態では、ここを抜ける。
            else if (this.oldSeqOpeStatus != EnumSeqOpeStatus.Seq_Stop)
            {
                //// Chart　Scroll Bar設定
                SetChartScrollBar(StepNum, DataCommon.EnumRunStatus.Control);

                // カレント Step エリアの更新
                UpdateCurrentStepAllArea(runStep);

                // グラフの表示範囲　Step範囲をX軸..で変更-1
                SetAllChartAreaSetting_X(StepNum, runStep, DataCommon.EnumRunStatus.Control);

                // シーケンス動作中に RunStep が切り替わった時
                if (this.oldRunStep != runStep)
                {
                    StepTicks = 0;
                    StartTicks = DateTime.Now.Ticks;

                    m_pSeqData.GetStepCommonData(runStep, DataSequence.EnumCmnDataID.time, out string a);
                    // double型に変換
                    double d;
                    if (double.TryParse(a, out d))
                    {
                        // Currentstep 開始からの経過時間 s
                        double counterTime = GetCurrentElapsedStepTime();
                        UpdateAllStepGuideLine(m_pSeqData.RunStep, counterTime, d);
                    }
                }
            }

            this.oldRunStep = runStep;
            this.oldStepNum = StepNum;
        }

        public void SetAreaCmbSetting()
        {
            EventDisableFlag = true;

            for (int cnt = 0; cnt < ViewAreaData.Length; cnt++)
            {
                //// 表示選択コンボボックス内容の書き換え
                ViewAreaData[cnt].ViewCmb.Items.Clear();

                for (int cnt2 = 0; cnt2 < Table_AreaItems.Length; cnt2++)
                {
                    if ((m_pCmnData.Model == DataCommon.EnumModel.WF1983)
                        && (cnt2 == Table_AreaItems.Length -1))
                    {
                        break;
                    }
                    ViewAreaData[cnt].ViewCmb.Items.Add(Table_AreaItems[cnt2]);
                }

                if ((int)ViewAreaData[cnt].Ch >= ViewAreaData[cnt].ViewCmb.Items.Count)
                {
                    ViewAreaData[cnt].Ch = (EnumCh)(ViewAreaData[cnt].ViewCmb.Items.Count - 1);
                }
                ViewAreaData[cnt].ViewCmb.SelectedIndex = (int)ViewAreaData[cnt].Ch;
            }

            EventDisableFlag = false;
        }


        /// <summary>
        /// 機種による表示変更　判定
        /// </summary>
        private void Change_ScaleValue()
        {
            if (oldModel != m_pCmnData.Model)
            {
                oldModel = m_pCmnData.Model;

                Clear_SequenceView();
            }
        }


        #region Chart for Series

        /// <summary>
        /// 経過時間の計算 → 秒単位に変換して戻す
        /// </summary>
        private double GetCurrentElapsedStepTime()
        {
            // 現在時刻　時間-用
            long timeTemp = DateTime.Now.Ticks;
            long counterTime;
            if (oldSeqOpeStatus == EnumSeqOpeStatus.Seq_Hold)
            {
                // 一時停止時は トータル時間を更新しない。
                counterTime = StepTicks;
            }
            else
            {
                counterTime = timeTemp - StartTicks + StepTicks;
            }
            TimeSpan ts = new TimeSpan(counterTime);

            return ts.TotalSeconds;
        }

        /// <summary>
        /// stepガイドラインの更新
        /// </summary>
        private void UpdateStepGuideLine(System.Windows.Forms.DataVisualization.Charting.Chart Chart, int RunStep,
            double ElapsedStepTime, double SettingStepTime)
        {

            Chart.Series[(int)EnumChartSeriesType.StepGuidLine].Points.Clear();

            Chart.Series[(int)EnumChartSeriesType.StepGuidLine].Points.Add(
            new System.Windows.Forms.DataVisualization.Charting.DataPoint(
                (double)RunStep + ElapsedStepTime / SettingStepTime + VIEW_OFFSET,
                Chart.ChartAreas[0].AxisY.Minimum));

            Chart.Series[(int)EnumChartSeriesType.StepGuidLine].Points.Add(
            new System.Windows.Forms.DataVisualization.Charting.DataPoint(
                (double)RunStep + ElapsedStepTime / SettingStepTime + VIEW_OFFSET,
                Chart.ChartAreas[0].AxisY.Maximum));
        }

        /// <summary>
        /// Current step Guid Lineをすべて更新
        /// </summary>
        private void UpdateAllStepGuideLine(
            int RunStep, double ElapsedStepTime, double SettingStepTime)
        {
            if (SettingStepTime < ElapsedStepTime)
            {
                ElapsedStepTime = SettingStepTime;
            }
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                UpdateStepGuideLine(ViewAreaData[i].ViewChart, RunStep,
                    ElapsedStepTime, SettingStepTime);
            }
        }


        /// <summary>
        /// StepGuidライン初期化
        /// </summary>
        private void ClearStepGuideLine(
            System.Windows.Forms.DataVisualization.Charting.Chart Chart)
        {
            Chart.Series[(int)EnumChartSeriesType.StepGuidLine].Points.Clear();
        }

        /// <summary>
        /// StepGuidライン初期化　All
        /// </summary>
        private void ClearAllStepGuideLine()
        {
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                ClearStepGuideLine(ViewAreaData[i].ViewChart);
            }
        }


        /// <summary>
        /// Current step エリア色付けをすべて更新
        /// </summary>
        private void UpdateCurrentStepAllArea(int RunStep)
        {
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                UpdateCurrentStepArea(ViewAreaData[i].ViewChart, RunStep);
            }
        }


        /// <summary>
        /// Current step エリア色付けを更新
        /// </summary>
        private void UpdateCurrentStepArea(System.Windows.Forms.DataVisualization.Charting.Chart Chart
                                        , int RunStep)
        {
            Chart.Series[(int)EnumChartSeriesType.StepArea].Points.Clear();

            Chart.Series[(int)EnumChartSeriesType.StepArea].Points.Add(
            new System.Windows.Forms.DataVisualization.Charting.DataPoint((double)RunStep + 0.49999 + VIEW_OFFSET,
                Chart.ChartAreas[0].AxisY.Maximum));
        }

        /// <summary>
        /// current step色付け初期化　All
        /// </summary>
        private void ClearCurrentStepAllArea()
        {
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                ClearCurrentStepArea(ViewAreaData[i].ViewChart);
            }
        }
        /// <summary>
        /// current step色付け初期化　単体
        /// </summary>
        private void ClearCurrentStepArea(
            System.Windows.Forms.DataVisualization.Charting.Chart Chart)
        {
            Chart.Series[(int)EnumChartSeriesType.StepArea].Points.Clear();
        }



        /// <summary>
        /// Chart Graph 更新
        /// Graph表示用
        /// データ取得
        /// エリア表示更新
        /// </summary>
        private void UpdateGraph()
        {
            int i;
            int TotalViewAreaNum = 0;           // トータルの表示エリア数
            List<EnumSequenceLoopType> LoopList = GetLoopList(m_pSeqData.StepDataCount);// ループリスト

            for (i = 0; i < ViewAreaData.Length; i++)
            {
                // トータルの表示エリア数再取得
                if (ViewAreaData[i].Ch != EnumCh.ChNone)
                {
                    TotalViewAreaNum++;
                }
            }
            if (TotalViewAreaNum < 1)
            {
                TotalViewAreaNum = 1;
            }
            int set_X = Grp_1.Location.X + Lbl_ViewSetting_Target.Location.X;
            int set_Y = Grp_1.Location.Y + Grp_1.Size.Height + 10;
            int area_height_All = (Hsb_ChartScroll.Location.Y - set_Y) / TotalViewAreaNum;
            int area_height_s = area_height_All - 3;
            for (i = 0; i < TotalViewAreaNum; i++)
            {
                ViewAreaData[i].ViewChart.Height = area_height_s;
                ViewAreaData[i].ViewChart.Left = set_X;
                ViewAreaData[i].ViewChart.Top = set_Y;

                ViewAreaData[i].Label.Top = set_Y + area_height_s / 2
                                            - ViewAreaData[i].Label.Height / 2;
                ViewAreaData[i].Label.Text = "area" + (i + 1) + "\n" + ViewAreaData[i].Ch.ToString() + "\n"
                                            + Table_Cotents[(int)ViewAreaData[i].Contents];
                set_Y += area_height_All;
            }

            DataSequence.EnumAreaDataID DataID;
            DataSequence.EnumAreaDataID ModeID;
            // 選択エリア数だけ繰り返し
            for (i = 0; i < ViewAreaData.Length; i++)
            {
                // アイテムがnoneの時　描画しない
                // 表示する情報に応じたシーケンスデータを取得
                switch (ViewAreaData[i].Contents)
                {
                    case EnumContents.Freq:
                        DataID = DataSequence.EnumAreaDataID.freq;
                        ModeID = DataSequence.EnumAreaDataID.freq_mode;
                        break;
                    case EnumContents.Amplt:
                        DataID = DataSequence.EnumAreaDataID.amplt;
                        ModeID = DataSequence.EnumAreaDataID.amplt_mode;
                        break;
                    case EnumContents.Offset:
                        DataID = DataSequence.EnumAreaDataID.offset;
                        ModeID = DataSequence.EnumAreaDataID.offset_mode;
                        break;
                    case EnumContents.PhaseStart:
                        DataID = DataSequence.EnumAreaDataID.phase_start;
                        ModeID = DataSequence.EnumAreaDataID.phase_start_mode;
                        break;
                    case EnumContents.Duty:
                        DataID = DataSequence.EnumAreaDataID.duty;
                        ModeID = DataSequence.EnumAreaDataID.duty_mode;
                        break;
                    default:
                        DataID = DataSequence.EnumAreaDataID.freq;
                        ModeID = DataSequence.EnumAreaDataID.freq_mode;
                        break;
                }

                if (ViewAreaData[i].Ch != EnumCh.ChNone)
                {
                    ViewAreaData[i].ViewChart.Visible = true;
                    ViewAreaData[i].Label.Visible = true;

                    // sets series settings According to step Number
                    UpdateChartGraph(m_pSeqData.StepDataCount, ViewAreaData[i], DataID, ModeID, LoopList);
                }
                else
                {
                    ViewAreaData[i].ViewChart.Visible = false;
                    ViewAreaData[i].Label.Visible = false;
                }
            }
        }


        /// <summary>
        /// ループリスト作成 
        /// ステップリストから、各ステップのループ属性ー情報を取得し、表示用にリスト作成
        /// </summary>
        /// <remarks></remarks>
        private List<EnumSequenceLoopType> GetLoopList(int StepNum)
        {
            var pLoopList = new List<EnumSequenceLoopType>();
 
            string jump = "";
            string jump_num = "";
            int jump_num_int;
            string jump_EnData = "";
            string jump_num_EnData = "";


            // 全ステップループ無し情報を生成
            for (int i = 0; i < StepNum; i++)
            {
                pLoopList.Add(EnumSequenceLoopType.Normal);
            }

            //////////////////////////////////////////
            /// 各ステップでのLoopを所属グループに追加
            /// 最初から順に処理
            ///
            for (int i = 0; i < StepNum; i++)
            {
                // ジャンプ有効取得
                m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.jump_step_enable, out jump_EnData);
                int jump_Enable = int.Parse(jump_EnData);


                // ミニマムステップ取得
                m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.jump_step, out jump);
                int min_Step = int.Parse(jump);

                // 回数取得
                m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.jump_num, out jump_num);
                jump_num_int = int.Parse(jump_num);

                // 回数イネイブル取得
                m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.jump_num_enable, out jump_num_EnData);
                int num_Enable = int.Parse(jump_num_EnData);


                if(num_Enable == 0)
                {
                    jump_num_int = 0;
                }
                // 有効ループの場合
                if ((jump_Enable == 1) && (min_Step != -1) && (min_Step <= i))
                {
                    // 所属ステップのループ情報を変更する。
                    for (int index = min_Step; index <= i; index++)
                    {
                        if(jump_num_int == 0)
                        {   //無限ループ
                            pLoopList[index] = EnumSequenceLoopType.Infinite;
                        }
                        else
                        {   // 有限ループ
                            pLoopList[index] = EnumSequenceLoopType.Limited;
                        }
                    }
                }
            }

            return pLoopList;
        }


        /// <summary>
        /// シーケンスデータ内のモードを切り替える
        /// </summary>
        private DataCommon.EnumSeqCtrlMode GetSeqCtrlMode(int step, DataSequence.EnumAreaDataID ModeID)
        {
            DataCommon.EnumSeqCtrlMode Mode;
            Mode = DataCommon.EnumSeqCtrlMode.Const;

            // 該当のステップのシーケンスデータを拾ってくる
            m_pSeqData.GetStepAreaData(step, ModeID, out string ModeData);

            switch (ModeData)
            {
                case "0":
                    Mode = DataCommon.EnumSeqCtrlMode.Const;
                    break;
                case "1":
                    Mode = DataCommon.EnumSeqCtrlMode.Keep;
                    break;
                case "2":
                    Mode = DataCommon.EnumSeqCtrlMode.Sweep;
                    break;
                default:
                    break;
            }
            return Mode;
        }

        /// <summary>
        /// seriesの描画更新
        /// 表示コンボボックスの種類に応じたグラフを描画
        /// データを取得 ⇒ リストに収納 ⇒ Chartに反映
        /// </summary>
        private void UpdateChartGraph(int StepNum, AreaData ViewAreaData,
                                     DataSequence.EnumAreaDataID DataID, DataSequence.EnumAreaDataID ModeID,
                                     List<EnumSequenceLoopType> LoopList)
        {
            int i;
            string value = "";

            DataCommon.EnumSeqCtrlMode Mode;
            double StepValue;// ステップ値

            // ステップ毎に合わせた情報
            List<SeqGraphData> graphData = new List<SeqGraphData>();

            for (i = 0; i < StepNum; i++)
            {
                // chart表示対象チャンネルに応じてデータ取得
                switch (ViewAreaData.Ch)
                {
                    case EnumCh.Ch1:
                        m_pSeqData.GetStepAreaData(i, DataID, out value);
                        break;
                    case EnumCh.Ch2:
                        m_pSeqData.GetStepAreaDataCH2(i, DataID, out value);
                        break;
                    default:
                        return;
                }

                Mode = GetSeqCtrlMode(i, ModeID);

                // 文字列をdoubleに変換
                StepValue = double.Parse(value);

                graphData.Add(new SeqGraphData(StepValue, Mode));
            }

            // 各エリアデータのグラフをクリア
            ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Normal].Points.Clear();
            ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Limited].Points.Clear();
            ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Infinite].Points.Clear();

            SetChartAreaSetting(StepNum, ViewAreaData);

            SetChartAnnotations(ViewAreaData.ViewChart, StepNum);

            System.Windows.Forms.DataVisualization.Charting.Series drawingTarget;
            drawingTarget = ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Normal];

            double previous_value = 0;
            double curr_value = 0;
            double currStep_value = 0;
            double next_value = 0;

            for (i = 0; i < StepNum; i++)
            {
                // ループ条件により描画先を選択
                switch (LoopList[i])
                {
                    case EnumSequenceLoopType.Normal:
                        drawingTarget = ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Normal];
                        break;
                    case EnumSequenceLoopType.Limited:
                        drawingTarget = ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Limited];
                        break;
                    case EnumSequenceLoopType.Infinite:
                        drawingTarget = ViewAreaData.ViewChart.Series[(int)EnumChartSeriesType.Infinite];
                        break;
                    default:
                        break;
                }


                switch (graphData[i].Mode)
                {
                    case DataCommon.EnumSeqCtrlMode.Const:
                        currStep_value = graphData[i].ChartValue;   // CONST　のとき
                        next_value = graphData[i].ChartValue;       // CONST　のとき
                        curr_value = graphData[i].ChartValue;       // CONST　のとき
                        break;

                    case DataCommon.EnumSeqCtrlMode.Keep:
                        currStep_value = curr_value;                // KEEP　のとき
                        next_value = curr_value;                    // KEEP　のとき
                        break;

                    case DataCommon.EnumSeqCtrlMode.Sweep:
                        currStep_value = previous_value;
                        next_value = graphData[i].ChartValue;       // SWEEP　のとき
                        curr_value = graphData[i].ChartValue;       // SWEEP　のとき
                        break;

                    default:
                        break;
                }

                // ステップの範囲で、画面更新を行う
                drawingTarget.Points.AddXY((double)i + VIEW_OFFSET, double.NaN);

                // ポイント間を結ぶ線描画
                drawingTarget.Points.AddXY((double)i + VIEW_OFFSET, previous_value);

                // ステップ中の直線
                drawingTarget.Points.AddXY((double)i + VIEW_OFFSET, currStep_value);

                // ポイント間を結ぶ線描画
                drawingTarget.Points.AddXY((double)i + 1 + VIEW_OFFSET, next_value);

                // 線を非描画に
                drawingTarget.Points.AddXY((double)i + 1 + VIEW_OFFSET, double.NaN);

                // 次ステップの開始値
                previous_value = next_value;
            }
        }

        #endregion

        #region Chart for Annotations
        void SetChartAnnotations(
            System.Windows.Forms.DataVisualization.Charting.Chart Chart, int StepNum)
        {
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation Annotations
            = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            Annotations.Name = "Step";
            Annotations.Text = "Step";
            Annotations.X = VIEW_STANDART_POINT;
            Annotations.Y = 90;
            Annotations.Width = 10;
            Annotations.Height = 10;

            Chart.Annotations.Clear();

            if (StepNum != 0)
            {
                // Annotationを非表示にするのはAxisの一部へ描かれる為　文字が不可視にならない
                Chart.Annotations.Add(Annotations);
            }
            else
            {
                // 何もしない
            }
        }
        #endregion

        #region Chart for Chart Area

        /// <summary>
        /// Chart表示エリア初期化
        /// 
        /// X,Y軸設定
        /// 表示範囲設定
        /// </summary>
        void SetChartAreaSetting(int StepNum, AreaData ViewAreaData)
        {
           SetChartAreaSetting_X(
                ViewAreaData.ViewChart.ChartAreas[0], StepNum, oldRunStep);

            SetChartScrollBar(StepNum, oldRunStatus);

            // Y軸設定
            SetChartAreaSetting_Y(ViewAreaData);

        }

        /// <summary>
        /// Chart　InnerPlotPositionの設定
        /// </summary>
        /// <remarks></remarks>
        void SetChartArea_InnerPlot(System.Windows.Forms.DataVisualization.Charting.ChartArea area)
        {
            area.InnerPlotPosition.Auto = false;
            area.InnerPlotPosition.Width = 93;
            area.InnerPlotPosition.Height = 88;
            area.InnerPlotPosition.X = 7;
            area.InnerPlotPosition.Y = 3;
        }


        /// <summary>
        /// ChartのScroll Barの設定。
        /// </summary>
        void SetChartScrollBar(int StepNum,
                               DataCommon.EnumRunStatus RunStatus)
        {

            // X軸目盛設定
            if (RunStatus == DataCommon.EnumRunStatus.Edit)
            {
                // Scroll Bar設定
                if (StepNum <= VIEW_STEP_MAX_NUM)
                {
                    Hsb_ChartScroll.Enabled = false;
                    Hsb_ChartScroll.Visible = false;
                }
                else
                {
                    Hsb_ChartScroll.Enabled = true;
                    Hsb_ChartScroll.Visible = true;

                    Hsb_ChartScroll.LargeChange = VIEW_STEP_MAX_NUM;
                    Hsb_ChartScroll.Minimum = 0;
                    Hsb_ChartScroll.Maximum = StepNum - 1;
                }
            }
            else
            {
                Hsb_ChartScroll.Enabled = false;
                Hsb_ChartScroll.Visible = false;
            }
        }

        /// <summary>
        /// ChartのAreaの設定 　Xのみ
        /// </summary>
        /// <remarks></remarks>
        void SetAllChartAreaSetting_X(int StepNum, int RunStep)
        {
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                SetChartAreaSetting_X(ViewAreaData[i].ViewChart.ChartAreas[0], StepNum, RunStep);
            }
        }


        /// <summary>
        /// ChartのAreaの設定 　Xのみ
        /// </summary>
        /// <remarks></remarks>
        void SetAllChartAreaSetting_X(int StepNum, int RunStep,
                                      DataCommon.EnumRunStatus RunStatus)
        {
            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                SetChartAreaSetting_X(ViewAreaData[i].ViewChart.ChartAreas[0], StepNum, RunStep, RunStatus);
            }
        }



        /// <summary>
        /// ChartのAreaの設定 　Xのみ
        /// </summary>
        /// <remarks></remarks>
        void SetChartAreaSetting_X(System.Windows.Forms.DataVisualization.Charting.ChartArea area,
                                   int StepNum, int RunStep)
        {
            System.Windows.Forms.DataVisualization.Charting.Axis axisX = area.AxisX;
            axisX.MajorGrid.LineColor = Color.LightGray;
            axisX.MajorGrid.LineWidth = 1;
            axisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;

            axisX.LabelStyle.IntervalOffset = VIEW_OFFSET;
            if (StepNum < VIEW_STEP_MAX_NUM)
            {
                axisX.MajorTickMark.Interval = 1;
                axisX.MinorGrid.Interval = 1;
                axisX.LabelStyle.Interval = 1;
                axisX.MajorGrid.Interval = 1;

                // X軸の表示範囲設定 ステップ数ピッタリ
                axisX.Minimum = (double)0 + VIEW_OFFSET;
                axisX.Maximum = (double)StepNum + VIEW_OFFSET;
            }
            else
            {
                if (oldRunStatus == DataCommon.EnumRunStatus.Edit)
                {
                    // X軸目盛設定
                    axisX.MajorTickMark.Interval = 1;
                    axisX.MinorGrid.Interval = 1;
                    axisX.LabelStyle.Interval = 1;
                    axisX.MajorGrid.Interval = 1;

                    if (CurrentViewStep + VIEW_STEP_MAX_NUM > StepNum)
                    {
                        CurrentViewStep = (StepNum - VIEW_STEP_MAX_NUM);
                    }

                    // X軸の表示範囲設定 Scrollbar値に応じた最大、最小値
                    axisX.Minimum = (double)CurrentViewStep + VIEW_OFFSET;
                    axisX.Maximum = CurrentViewStep + VIEW_STEP_MAX_NUM + VIEW_OFFSET;
                }
                else
                {
                    // X軸目盛設定
                    axisX.MajorTickMark.Interval = 1;
                    axisX.MinorGrid.Interval = 1;
                    axisX.LabelStyle.Interval = 1;
                    axisX.MajorGrid.Interval = 1;

                    double tempMin;
                    double tempMax;
                    // X軸の表示範囲設定 Scrollbar値に応じた最大、最小値
                    if ((RunStep - 3) < 0)
                    {
                        tempMin = 0 + VIEW_OFFSET;
                        tempMax = VIEW_STEP_MAX_NUM - 0.5;
                    }
                    else if (RunStep - 3 + VIEW_STEP_MAX_NUM < StepNum)
                    {
                        tempMin = (double)RunStep - 3 + VIEW_OFFSET;
                        tempMax = RunStep - 3 + VIEW_STEP_MAX_NUM + VIEW_OFFSET;
                    }
                    else
                    {
                        tempMin = StepNum - VIEW_STEP_MAX_NUM + VIEW_OFFSET;
                        tempMax = StepNum + VIEW_OFFSET;
                    }
                    axisX.Minimum = tempMin;
                    axisX.Maximum = tempMax;
                }
            }
        }

        /// <summary>
        /// RunStepに応じたメモリの幅を変更する為
        /// ChartのAreaの設定 　Xのみ　Overload
        /// </summary>
        /// <remarks></remarks>
        void SetChartAreaSetting_X(System.Windows.Forms.DataVisualization.Charting.ChartArea area,
                                   int StepNum, int RunStep, 
                                   DataCommon.EnumRunStatus RunStatus)
        {
            System.Windows.Forms.DataVisualization.Charting.Axis axisX = area.AxisX;
            axisX.MajorGrid.LineColor = Color.LightGray;
            axisX.MajorGrid.LineWidth = 1;
            axisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;

            axisX.LabelStyle.IntervalOffset = VIEW_OFFSET;
            if (StepNum <= VIEW_STEP_MAX_NUM)
            {
                axisX.MajorTickMark.Interval = 1;
                axisX.MinorGrid.Interval = 1;
                axisX.LabelStyle.Interval = 1;
                axisX.MajorGrid.Interval = 1;

                // X軸の表示範囲設定 ステップ数ピッタリ
                axisX.Minimum = (double)0 + VIEW_OFFSET;
                axisX.Maximum = (double)StepNum + VIEW_OFFSET;
            }
            else
            {

                if (RunStatus == DataCommon.EnumRunStatus.Edit)
                {
                    // X軸目盛設定
                    axisX.MajorTickMark.Interval = 1;
                    axisX.MinorGrid.Interval = 1;
                    axisX.LabelStyle.Interval = 1;
                    axisX.MajorGrid.Interval = 1;

                    // X軸の表示範囲設定 Scrollbar値に応じた最大、最小値
                    axisX.Minimum = (double)CurrentViewStep + VIEW_OFFSET;
                    axisX.Maximum = CurrentViewStep + VIEW_STEP_MAX_NUM + VIEW_OFFSET;

                }
                else
                {
                    // X軸目盛設定
                    axisX.MajorTickMark.Interval = 1;
                    axisX.MinorGrid.Interval = 1;
                    axisX.LabelStyle.Interval = 1;
                    axisX.MajorGrid.Interval = 1;
                    double tempMin;
                    double tempMax;
                    // X軸の表示範囲設定 Scrollbar値に応じた最大、最小値
                    if ((RunStep - 3) < 0)
                    {
                        tempMin = 0 + VIEW_OFFSET;
                        tempMax = VIEW_STEP_MAX_NUM - 0.5;
                    }
                    else if ((RunStep - 3 + VIEW_STEP_MAX_NUM) < StepNum)
                    {
                        tempMin = (double)RunStep - 3 + VIEW_OFFSET;
                        tempMax = RunStep - 3 + VIEW_STEP_MAX_NUM + VIEW_OFFSET;
                    }
                    else
                    {
                        tempMin = StepNum - VIEW_STEP_MAX_NUM + VIEW_OFFSET;
                        tempMax = StepNum + VIEW_OFFSET;
                    }
                    axisX.Minimum = tempMin;
                    axisX.Maximum = tempMax;
                }
            }
        }

        /// <summary>
        /// ChartのAreaの設定 　Yのみ
        /// </summary>
        /// <remarks></remarks>
        void SetChartAreaSetting_Y(AreaData ViewAreaData)
        {
            System.Windows.Forms.DataVisualization.Charting.Axis axisY = ViewAreaData.ViewChart.ChartAreas[0].AxisY;

            axisY.MajorGrid.LineColor = Color.LightGray;
            axisY.MajorGrid.LineWidth = 1;
            axisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;

            double axis_min = 0;
            double axis_max = 0;


            double axis_value = 1;

            int OffsetFlag = 0;


            // chart表示対象チャンネルに応じてデータ取得
            DataSequence.EnumAreaDataID DataID = DataSequence.EnumAreaDataID.freq; ;
            double[] Table = Table_FreqScale;

            switch (ViewAreaData.Contents)
            {
                case EnumContents.Freq:
                    DataID = DataSequence.EnumAreaDataID.freq;
                    break;
                case EnumContents.Amplt:
                    DataID = DataSequence.EnumAreaDataID.amplt;
                    break;
                case EnumContents.Offset:
                    DataID = DataSequence.EnumAreaDataID.offset;
                    break;
                case EnumContents.PhaseStart:
                    DataID = DataSequence.EnumAreaDataID.phase_start;
                    break;
                case EnumContents.Duty:
                    DataID = DataSequence.EnumAreaDataID.duty;
                    break;
                default:
                    break;
            }

            switch (DataID)
            {
                case DataSequence.EnumAreaDataID.freq:
                    Table = Table_FreqScale;
                    break;
                case DataSequence.EnumAreaDataID.amplt:
                    Table = Table_AmplScale;
                    break;
                case DataSequence.EnumAreaDataID.offset:
                    Table = Table_OffsetScale;
                    OffsetFlag = 1;
                    break;
                case DataSequence.EnumAreaDataID.phase_start:
                    Table = Table_PhaseStartScale;
                    OffsetFlag = 1;
                    break;
                case DataSequence.EnumAreaDataID.duty:
                    Table = Table_DutyScale;
                    break;
                default:
                    break;
            }

            axis_value = (double)double.Parse(Table[ViewAreaData.YScale].ToString());

            if (OffsetFlag == 0)
            {
                axis_min = 0;
                axis_max = axis_value * 4;
            }
            else
            {
                axis_min = axis_value * (-2);
                axis_max = axis_value * 2;
            }


            // Y軸表示範囲設定
            axisY.MajorTickMark.Interval = axis_value;
            axisY.MinorGrid.Interval = axis_value;
            axisY.LabelStyle.Interval = axis_value;
            axisY.MajorGrid.Interval = axis_value;
            axisY.Minimum = axis_min;
            axisY.Maximum = axis_max;


            axisY.LabelStyle.Format = "0.0##e+0";
        }

        #endregion

        #region change Setting

        private void Cmb_Area_SelectedIndexChanged()
        {
            EnumCh Ch;
            bool isSetNone = false;
            int TotalViewAreaNum = 5;
            double[] Table = Table_FreqScale;

            // イベント受付不許可
            if (EventDisableFlag == true)
            {
                UpdateGraph();

                return;
            }

            EventDisableFlag = true;

            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                if (isSetNone == true)
                {
                    Ch = EnumCh.ChNone;
                    ViewAreaData[i].Ch = Ch;
                }
                else
                {
                    switch (ViewAreaData[i].ViewCmb.SelectedItem.ToString())
                    {
                        case "none":
                            Ch = EnumCh.ChNone;
                            if (isSetNone == false)
                            {
                                TotalViewAreaNum = i;
                            }
                            isSetNone = true;
                            break;
                        case "Ch1":
                            Ch = EnumCh.Ch1;
                            break;
                        case "Ch2":
                            Ch = EnumCh.Ch2;
                            break;
                        default:
                            Ch = EnumCh.ChNone;
                            break;
                    }
                    if ((i == 0) && (Ch == EnumCh.ChNone))
                    {
                        Ch = EnumCh.Ch1;
                        ViewAreaData[i].ViewCmb.SelectedIndex = 1;
                        isSetNone = false;
                    }
                    ViewAreaData[i].Ch = Ch;
                }
            }

            int ChartID = Cmb_ViewSetting_Target.SelectedIndex;
            if(ChartID < 0)
            {
                ChartID = 0;
            }

            Cmb_ViewSetting_Target.Items.Clear();

            for (int i = 0; i < ViewAreaData.Length; i++)
            {
                if (ViewAreaData[i].Ch != EnumCh.ChNone)
                {
                    Cmb_ViewSetting_Target.Items.Add("area" + (i + 1));
                }
            }

            if (ChartID > TotalViewAreaNum - 1)
            {
                Cmb_ViewSetting_Target.SelectedIndex = 0;

            }
            else
            {
                Cmb_ViewSetting_Target.SelectedIndex = ChartID;
            }


            Cmb_ViewSetting_Content.Items.Clear();
            for (int i = 0; i < Table_Cotents.Length; i++)
            {
                Cmb_ViewSetting_Content.Items.Add(Table_Cotents[i]);
            }

            int index = 0;

            if(Cmb_ViewSetting_Target.SelectedIndex >= 0)
            {
                switch (ViewAreaData[Cmb_ViewSetting_Target.SelectedIndex].Contents)
                {
                    case EnumContents.Freq:
                        index = 0;
                        Table = Table_FreqScale;
                        break;
                    case EnumContents.Amplt:
                        index = 1;
                        Table = Table_AmplScale;
                        break;
                    case EnumContents.Offset:
                        index = 2;
                        Table = Table_OffsetScale;
                        break;
                    case EnumContents.PhaseStart:
                        index = 3;
                        Table = Table_PhaseStartScale;
                        break;
                    case EnumContents.Duty:
                        index = 4;
                        Table = Table_DutyScale;
                        break;
                    default:
                        index = 0;
                        Table = Table_FreqScale;
                        break;
                }
            }
            else
            {
                index = 0;
                Table = Table_FreqScale; 
            }

            Cmb_ViewSetting_Content.SelectedIndex = index;

            Cmb_ViewSetting_YScale.Items.Clear();
            for (int i = 0; i < Table.Length; i++)
            {
                Cmb_ViewSetting_YScale.Items.Add(Table[i]);
            }
            Cmb_ViewSetting_YScale.SelectedIndex = ViewAreaData[Cmb_ViewSetting_Target.SelectedIndex].YScale;

            UpdateGraph();

            EventDisableFlag = false;
        }

        private void Cmb_Area1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cmb_Area_SelectedIndexChanged();
        }

        private void Cmb_Area2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cmb_Area_SelectedIndexChanged();
        }

        private void Cmb_Area3_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cmb_Area_SelectedIndexChanged();
        }

        private void Cmb_Area4_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cmb_Area_SelectedIndexChanged();
        }

        private void Cmb_Area5_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cmb_Area_SelectedIndexChanged();
        }

        private EnumContents Get_Contents(int Index)
        {
            EnumContents ret = EnumContents.Freq;
            switch (Index)
            {
                case 0:
                    ret = EnumContents.Freq;
                    break;
                case 1:
                    ret = EnumContents.Amplt;
                    break;
                case 2:
                    ret = EnumContents.Offset;
                    break;
                case 3:
                    ret = EnumContents.PhaseStart;
                    break;
                case 4:
                    ret = EnumContents.Duty;
                    break;
                default:
                    break;
            }
            return ret;
        }

        private double[] Get_TableScale(int Contents, ref string Unit)
        {
            double[] Table = Table_FreqScale;
            switch (Contents)
            {
                case 0:
                    Table = Table_FreqScale;
                    Unit = UnitFreq;
                    break;
                case 1:
                    Table = Table_AmplScale;
                    Unit = UnitAmpl;
                    break;
                case 2:
                    Table = Table_OffsetScale;
                    Unit = UnitOffset;
                    break;
                case 3:
                    Table = Table_PhaseStartScale;
                    Unit = UnitPhaseStart;
                    break;
                case 4:
                    Table = Table_DutyScale;
                    Unit = UnitDuty;
                    break;
            }
            return Table;
        }

        private void Update_ViewSetting(
            bool IsTarget,
            bool IsContents,
            bool IsYScale)
        {
            if(EventDisableFlag == false)
            {
                int target_ID = Cmb_ViewSetting_Target.SelectedIndex;
                EnumContents contents = Get_Contents(Cmb_ViewSetting_Content.SelectedIndex);
                int yScale = Cmb_ViewSetting_YScale.SelectedIndex;
                string unitName = "";

                if(target_ID < 0)
                {
                    return;
                }
                EventDisableFlag = true;
                if (IsTarget == true)
                {
                    Cmb_ViewSetting_Content.SelectedIndex = ((int)ViewAreaData[target_ID].Contents);
                    Cmb_ViewSetting_YScale.Items.Clear();
                    double[] Table = Get_TableScale((int)ViewAreaData[target_ID].Contents, ref unitName);
                    for (int i = 0; i < Table.Length; i++)
                    {
                        Cmb_ViewSetting_YScale.Items.Add(Table[i]);
                    }
                    Cmb_ViewSetting_YScale.SelectedIndex = ViewAreaData[target_ID].YScale;
                    Lbl_ViewSetting_Unit.Text = unitName;
                }
                if (IsContents == true)
                {
                    ViewAreaData[target_ID].Contents = contents;
                    Cmb_ViewSetting_YScale.Items.Clear();
                    double[] Table = Get_TableScale((int)ViewAreaData[target_ID].Contents, ref unitName);
                    for (int i = 0; i < Table.Length; i++)
                    {
                        Cmb_ViewSetting_YScale.Items.Add(Table[i]);
                    }
                    ViewAreaData[target_ID].YScale = 0;
                    Cmb_ViewSetting_YScale.SelectedIndex = ViewAreaData[target_ID].YScale;
                    Lbl_ViewSetting_Unit.Text = unitName;
                }
                if (IsYScale == true)
                {
                    ViewAreaData[target_ID].YScale = yScale;
                }

                UpdateGraph();

                EventDisableFlag = false;
            }
        }

        private void Cmb_ViewSetting_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_ViewSetting(true, false, false);
        }
        private void Cmb_ViewSetting_Content_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_ViewSetting(false, true, false);
        }
        private void Cmb_ViewSetting_YScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_ViewSetting(false, false, true);
        }
        #endregion
    }
}

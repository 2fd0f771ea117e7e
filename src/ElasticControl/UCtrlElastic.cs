using ArbMain;
using DataArbMain;
using MainWaveControl;
using System;
using System.Windows.Forms;

namespace ElasticControl
{
    /// <summary>
    /// 伸縮ツール
    /// Stretches the wave between markers A and B onto a new X range (start/end) and a new level
    /// range (max/min or amplitude/offset). X values are sample addresses and Y values sample
    /// values, as ElasticData and UCtrlMainWave.DrawWave_Elastic take them; the text boxes show
    /// them in the units of ArbSetting.
    /// </summary>
    public partial class UCtrlElastic : UserControl
    {
        #region 定数
        private const double WAVE_MAX = 32767d;
        private const double WAVE_HEIGHT = 65534d;
        #endregion

        #region フィールド
        /// <summary>
        /// These stay null until SetReference is called. The handlers below check for null so that
        /// events raised earlier do nothing.
        /// </summary>
        private ArbSetting m_ArbSetting = null;
        private UCtrlMainWave m_MainWaveCtrl = null;
        private ElasticData m_Elastic = new ElasticData();

        private bool m_bOpened = false;             // 表示中(OK/Cancelまで)
        private bool m_bBackup = false;             // CopyWaveData(true) 済み
        private bool m_bUpdating = false;           // コード側からの表示更新中
        private string m_strGrpX = "";
        private string m_strGrpY = "";

        public UCtrlButtonHdrInfo m_CloseBtnHdr = null;
        #endregion

        public UCtrlElastic()
        {
            InitializeComponent();
            m_Elastic.m_bFitElse = true;
            m_strGrpX = Grp_X.Text;
            m_strGrpY = Grp_Y.Text;
        }

        #region プロパティ
        /// <summary>
        /// 振幅(データ値, peak to peak)
        /// </summary>
        public double EAmplitude
        {
            get { return m_Elastic.m_dAmplitude; }
            set { m_Elastic.m_dAmplitude = value; }
        }

        /// <summary>
        /// 終了X(アドレス)
        /// </summary>
        public double EEndX
        {
            get { return m_Elastic.m_dEndX; }
            set { m_Elastic.m_dEndX = value; }
        }

        /// <summary>
        /// オフセット(データ値, 中心)
        /// </summary>
        public double EOffset
        {
            get { return m_Elastic.m_dOffset; }
            set { m_Elastic.m_dOffset = value; }
        }

        /// <summary>
        /// 開始X(アドレス)
        /// </summary>
        public double EStartX
        {
            get { return m_Elastic.m_dStartX; }
            set { m_Elastic.m_dStartX = value; }
        }

        /// <summary>
        /// 最大値(データ値)
        /// </summary>
        public double EWaveMax
        {
            get { return m_Elastic.m_dWaveMax; }
            set { m_Elastic.m_dWaveMax = value; }
        }

        /// <summary>
        /// 最小値(データ値)
        /// </summary>
        public double EWaveMin
        {
            get { return m_Elastic.m_dWaveMin; }
            set { m_Elastic.m_dWaveMin = value; }
        }

        /// <summary>
        /// true: 振幅／オフセット指定, false: 最大値／最小値指定
        /// </summary>
        public bool FitElse
        {
            get { return m_Elastic.m_bFitElse; }
            set { m_Elastic.m_bFitElse = value; }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// VisibleChangedイベントハンドラ(UCtrlElastic コントロール)
        /// </summary>
        private void UCtrlElastic_VisibleChanged(object sender, EventArgs e)
        {
            // Only the first show of a session starts it. VisibleChanged also fires when the panel
            // is hidden and when the window is hidden and shown again.
            if (!Visible || (m_MainWaveCtrl == null) || (m_ArbSetting == null) || m_bOpened)
            {
                return;
            }
            m_bOpened = true;
            m_bBackup = false;
            InitElasticData();
            DispAll();
            Txt_StartX.Focus();
        }

        /// <summary>
        /// Leave イベント ハンドラ(Txt_StartX コントロール)
        /// </summary>
        private void Txt_StartX_Leave(object sender, EventArgs e)
        {
            double dAddr;
            if (ReadAddr(Txt_StartX, out dAddr) && dAddr != m_Elastic.m_dStartX)
            {
                m_Elastic.m_dStartX = dAddr;
                ApplyElastic();
            }
            DispAll();
        }

        /// <summary>
        /// Leave イベント ハンドラ(Txt_EndX コントロール)
        /// </summary>
        private void Txt_EndX_Leave(object sender, EventArgs e)
        {
            double dAddr;
            // An end before the start is taken as it is: the segment is then mirrored.
            if (ReadAddr(Txt_EndX, out dAddr) && dAddr != m_Elastic.m_dEndX)
            {
                m_Elastic.m_dEndX = dAddr;
                ApplyElastic();
            }
            DispAll();
        }

        /// <summary>
        /// Leave イベント ハンドラ(Txt_Max コントロール)
        /// </summary>
        private void Txt_Max_Leave(object sender, EventArgs e)
        {
            double dData;
            // A maximum below the minimum is refused and the box shows the stored value again.
            if (ReadData(Txt_Max, false, out dData) && dData != m_Elastic.m_dWaveMax
                && dData >= m_Elastic.m_dWaveMin)
            {
                m_Elastic.m_dWaveMax = dData;
                MaxMinToAmpOffs();
                ApplyElastic();
            }
            DispAll();
        }

        /// <summary>
        /// Leave イベント ハンドラ(Txt_Min コントロール)
        /// </summary>
        private void Txt_Min_Leave(object sender, EventArgs e)
        {
            double dData;
            if (ReadData(Txt_Min, false, out dData) && dData != m_Elastic.m_dWaveMin
                && dData <= m_Elastic.m_dWaveMax)
            {
                m_Elastic.m_dWaveMin = dData;
                MaxMinToAmpOffs();
                ApplyElastic();
            }
            DispAll();
        }

        /// <summary>
        /// Leave イベント ハンドラ(Txt_Amp コントロール)
        /// </summary>
        private void Txt_Amp_Leave(object sender, EventArgs e)
        {
            double dData;
            if (ReadData(Txt_Amp, true, out dData) && dData != m_Elastic.m_dAmplitude)
            {
                m_Elastic.m_dAmplitude = dData;
                AmpOffsToMaxMin();
                ApplyElastic();
            }
            DispAll();
        }

        /// <summary>
        /// Leave イベント ハンドラ(Txt_Offs コントロール)
        /// </summary>
        private void Txt_Offs_Leave(object sender, EventArgs e)
        {
            double dData;
            if (ReadData(Txt_Offs, false, out dData) && dData != m_Elastic.m_dOffset)
            {
                m_Elastic.m_dOffset = dData;
                AmpOffsToMaxMin();
                ApplyElastic();
            }
            DispAll();
        }

        /// <summary>
        /// KeyPress イベント ハンドラ(テキストボックス共通)
        /// </summary>
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on like Tab (Shift+Enter backwards); Leave then applies the value.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.ProcessTabKey(!(Control.ModifierKeys == Keys.Shift));
            }
        }

        /// <summary>
        /// CheckedChanged イベント ハンドラ(Rdo_MaxMin, Rdo_AmpOffs コントロール)
        /// </summary>
        private void Rdo_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons raise the event; only the one being checked is handled.
            if (m_bUpdating || !((RadioButton)sender).Checked)
            {
                return;
            }
            m_Elastic.m_bFitElse = Rdo_AmpOffs.Checked;
            ChangeEnabled();
            if (m_bOpened)
            {
                ApplyElastic();
            }
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_OK コントロール)
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // The Leave of the box being edited has already run, so the values are current.
            if (m_MainWaveCtrl != null && m_bBackup)
            {
                ApplyElastic();
                m_MainWaveCtrl.UndoFlag = Undo.Default;
            }
            m_bOpened = false;
            m_bBackup = false;
            if (m_CloseBtnHdr != null)
            {
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_Cancel コントロール)
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            if (m_MainWaveCtrl != null && m_bBackup)
            {
                // 編集前の波形とマーカーに戻す
                m_MainWaveCtrl.CopyWaveData(false);
                m_MainWaveCtrl.PictRedraw();
            }
            m_bOpened = false;
            m_bBackup = false;
            if (m_CloseBtnHdr != null)
            {
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// メンバー(参照)設定メソッド
        /// </summary>
        public void SetReference(ArbSetting ArbSet, UCtrlMainWave MainWaveCtrl)
        {
            m_ArbSetting = ArbSet;
            m_MainWaveCtrl = MainWaveCtrl;
        }

        /// <summary>
        /// 初期値設定(マーカー位置とマーカ間の最大/最小)
        /// </summary>
        private void InitElasticData()
        {
            double dPosA = m_MainWaveCtrl.MarkPosA;
            double dWidth = m_MainWaveCtrl.MarkWidth;

            m_Elastic.m_dStartX = dPosA;
            m_Elastic.m_dEndX = m_MainWaveCtrl.MarkPosB;
            if (dWidth > 0)
            {
                m_Elastic.m_dWaveMax = m_MainWaveCtrl.ScopeMax(dPosA, dWidth);
                m_Elastic.m_dWaveMin = m_MainWaveCtrl.ScopeMin(dPosA, dWidth);
            }
            else
            {
                m_Elastic.m_dWaveMax = m_MainWaveCtrl.WaveDataA;
                m_Elastic.m_dWaveMin = m_Elastic.m_dWaveMax;
            }
            MaxMinToAmpOffs();
        }

        /// <summary>
        /// 最大値／最小値から振幅／オフセットを求める
        /// </summary>
        private void MaxMinToAmpOffs()
        {
            m_Elastic.m_dAmplitude = m_Elastic.m_dWaveMax - m_Elastic.m_dWaveMin;
            m_Elastic.m_dOffset = (m_Elastic.m_dWaveMax + m_Elastic.m_dWaveMin) / 2;
        }

        /// <summary>
        /// 振幅／オフセットから最大値／最小値を求める
        /// </summary>
        private void AmpOffsToMaxMin()
        {
            // Levels past full scale are clipped when written, so the shown max/min are too.
            m_Elastic.m_dWaveMax = Math.Min(m_Elastic.m_dOffset + m_Elastic.m_dAmplitude / 2, WAVE_MAX);
            m_Elastic.m_dWaveMin = Math.Max(m_Elastic.m_dOffset - m_Elastic.m_dAmplitude / 2, -WAVE_MAX);
        }

        /// <summary>
        /// 伸縮の実行(プレビュー)
        /// </summary>
        private void ApplyElastic()
        {
            if (m_MainWaveCtrl == null || !m_bOpened)
            {
                return;
            }
            if (!m_bBackup)
            {
                // DrawWave_Elastic starts each time from the saved copy, so the copy is taken
                // before the first call of the session. Cancel goes back to it, and after OK it
                // is the Undo copy.
                m_MainWaveCtrl.CopyWaveData(true);
                m_bBackup = true;
            }
            m_MainWaveCtrl.DrawWave_Elastic(m_Elastic);
            m_MainWaveCtrl.PictRedraw();
        }

        /// <summary>
        /// 全表示更新
        /// </summary>
        private void DispAll()
        {
            if (m_ArbSetting == null)
            {
                return;
            }
            m_bUpdating = true;
            Grp_X.Text = m_strGrpX + " " + m_ArbSetting.CurrentUnitX;
            Grp_Y.Text = m_strGrpY + " " + m_ArbSetting.CurrentUnitY;
            Txt_StartX.Text = AddrText(m_Elastic.m_dStartX);
            Txt_EndX.Text = AddrText(m_Elastic.m_dEndX);
            Txt_Max.Text = DataText(m_Elastic.m_dWaveMax, false);
            Txt_Min.Text = DataText(m_Elastic.m_dWaveMin, false);
            Txt_Amp.Text = DataText(m_Elastic.m_dAmplitude, true);
            Txt_Offs.Text = DataText(m_Elastic.m_dOffset, false);
            Rdo_AmpOffs.Checked = m_Elastic.m_bFitElse;
            Rdo_MaxMin.Checked = !m_Elastic.m_bFitElse;
            ChangeEnabled();
            m_bUpdating = false;
        }

        /// <summary>
        /// 最大値／最小値と振幅／オフセットの入力切替
        /// </summary>
        private void ChangeEnabled()
        {
            bool bAmpOffs = m_Elastic.m_bFitElse;
            Txt_Max.Enabled = !bAmpOffs;
            Txt_Min.Enabled = !bAmpOffs;
            Txt_Amp.Enabled = bAmpOffs;
            Txt_Offs.Enabled = bAmpOffs;
        }

        /// <summary>
        /// アドレス入力の読み取り(0 からデータ長まで, 整数)
        /// </summary>
        /// <returns>false: 空欄</returns>
        private bool ReadAddr(TextBox Txt, out double dAddr)
        {
            dAddr = 0;
            if (m_ArbSetting == null || Txt.Text.Trim().Length < 1)
            {
                return false;
            }
            dAddr = m_ArbSetting.UnitToAddr(Txt.Text.Trim());
            int nMainData = m_ArbSetting.GetMainData();
            if (dAddr < 0)
                dAddr = 0;
            else if (dAddr > nMainData)
                dAddr = nMainData;
            dAddr = m_ArbSetting.RInt(dAddr);
            return true;
        }

        /// <summary>
        /// データ入力の読み取り(レベル: ±32767, 振幅: 0～65534, 整数)
        /// </summary>
        /// <returns>false: 空欄</returns>
        private bool ReadData(TextBox Txt, bool bAmpl, out double dData)
        {
            dData = 0;
            if (m_ArbSetting == null || Txt.Text.Trim().Length < 1)
            {
                return false;
            }
            if (bAmpl)
            {
                dData = m_ArbSetting.RInt(m_ArbSetting.UnitToData(Txt.Text.Trim(), true));
                if (dData < 0)
                    dData = 0;
                else if (dData > WAVE_HEIGHT)
                    dData = WAVE_HEIGHT;
            }
            else
            {
                dData = m_ArbSetting.RInt(m_ArbSetting.UnitToData(Txt.Text.Trim()));
                if (dData < -WAVE_MAX)
                    dData = -WAVE_MAX;
                else if (dData > WAVE_MAX)
                    dData = WAVE_MAX;
            }
            return true;
        }

        /// <summary>
        /// アドレス→表示文字列
        /// </summary>
        private string AddrText(double dAddr)
        {
            return m_ArbSetting.AddrToUnit(dAddr, 11, true);
        }

        /// <summary>
        /// データ値→表示文字列
        /// </summary>
        private string DataText(double dData, bool bAmpl)
        {
            return m_ArbSetting.DataToUnit(dData, 8, true, bAmpl);
        }
        #endregion
    }
}

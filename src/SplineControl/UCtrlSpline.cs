using ArbMain;
using DataArbMain;
using Declare;
using MainWaveControl;
using Utility;
using System;
using System.Windows.Forms;
using CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain;

namespace SplineControl
{
    /// <summary>
    /// スプラインツール
    /// The points are kept as (sample address, sample value) pairs, the units UCtrlMainWave draws
    /// and DlgArbMain loads from a control-point memory file. They are added and moved with the
    /// mouse on the main wave (Ctrl+click adds, dragging moves) or edited in the grid, and the
    /// curve through them is written between markers A and B.
    /// </summary>
    public partial class UCtrlSpline : UserControl
    {
        #region 定数
        /// <summary>
        /// 最大ポイント数. DlgArbMain sizes its native control-point buffers with it, and saving or
        /// sending control points is offered only while the wave fits in this many points.
        /// </summary>
        private const int SPLINE_MAX_NUM = 10000;

        /// <summary>
        /// クリック判定範囲(ドット). The point crosses are drawn 3 to 4 px each way.
        /// </summary>
        private const int HIT_RANGE = 5;

        private const double WAVE_MAX = 32767d;
        #endregion

        #region フィールド
        /// <summary>
        /// These stay null until SetReference is called. The handlers below check for null so that
        /// events raised earlier do nothing.
        /// </summary>
        private ArbSetting m_ArbSetting = null;
        private UCtrlMainWave m_MainWaveCtrl = null;

        /// <summary>
        /// One entry more than SPLINE_MAX_NUM: DlgArbMain rejects a memory file whose point count
        /// reaches Length, and a file saved here holds up to SPLINE_MAX_NUM points.
        /// </summary>
        private double[] m_dSplineX = new double[SPLINE_MAX_NUM + 1];
        private double[] m_dSplineY = new double[SPLINE_MAX_NUM + 1];
        private int m_nSplineCount = -1;            // 最終ポイントの配列番号(-1:なし)
        private int m_nSplineIndex = -1;            // 選択ポイントの配列番号(-1:なし)
        private string m_strFileName = "Untitled";
        private SplineMode m_Mode = SplineMode.Liner;

        private bool m_bOpened = false;             // 表示中(OK/Cancelまで)
        private bool m_bBackup = false;             // CopyWaveData(true) 済み
        private bool m_bUpdating = false;           // コード側からのグリッド/コンボ更新中
        private double m_dSelOrgX = 0;              // 選択時のポイント位置(移動取消用)
        private double m_dSelOrgY = 0;
        private string m_strHeaderX = "";
        private string m_strHeaderY = "";

        public UCtrlButtonHdrInfo m_CloseBtnHdr = null;
        #endregion

        public UCtrlSpline()
        {
            InitializeComponent();
            m_strHeaderX = Col_X.HeaderText;
            m_strHeaderY = Col_Y.HeaderText;
        }

        #region プロパティ
        /// <summary>
        /// 最大ポイント数
        /// </summary>
        public int SplineMaxNum
        {
            get { return SPLINE_MAX_NUM; }
        }

        /// <summary>
        /// ポイントX(アドレス)配列. The live array: callers write into it and Length is the load limit.
        /// </summary>
        public double[] SplineDataX
        {
            get { return m_dSplineX; }
        }

        /// <summary>
        /// ポイントY(データ値)配列
        /// </summary>
        public double[] SplineDataY
        {
            get { return m_dSplineY; }
        }

        /// <summary>
        /// 最終ポイントの配列番号. -1 when there is no point, so the point count is SplineCount + 1.
        /// </summary>
        public int SplineCount
        {
            get { return m_nSplineCount; }
            set
            {
                if (value < -1)
                    value = -1;
                else if (value > m_dSplineX.Length - 1)
                    value = m_dSplineX.Length - 1;
                m_nSplineCount = value;
                if (m_nSplineIndex > m_nSplineCount)
                    m_nSplineIndex = -1;
            }
        }

        /// <summary>
        /// 選択ポイントの配列番号(赤表示). -1 when none.
        /// </summary>
        public int SplineIndex
        {
            get { return m_nSplineIndex; }
            set
            {
                if (value < -1 || value > m_nSplineCount)
                    value = -1;
                m_nSplineIndex = value;
            }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// VisibleChangedイベントハンドラ(UCtrlSpline コントロール)
        /// </summary>
        private void UCtrlSpline_VisibleChanged(object sender, EventArgs e)
        {
            // Only the first show of a session starts it. VisibleChanged also fires when the panel
            // is hidden and when the window is hidden and shown again.
            if (!Visible || (m_MainWaveCtrl == null) || (m_ArbSetting == null) || m_bOpened)
            {
                return;
            }
            m_bBackup = false;
            m_nSplineIndex = -1;

            m_bUpdating = true;
            Col_X.HeaderText = m_strHeaderX + " " + m_ArbSetting.CurrentUnitX;
            Col_Y.HeaderText = m_strHeaderY + " " + m_ArbSetting.CurrentUnitY;
            Cmb_Mode.SelectedIndex = (int)m_Mode;
            m_bUpdating = false;

            // The points kept from the last session (or loaded from a memory file) are shown
            // again but not drawn until something changes.
            RefreshGrid();
            m_bOpened = true;
            m_MainWaveCtrl.SpMode = true;
            m_MainWaveCtrl.PictRedraw();
        }

        /// <summary>
        /// SelectedIndexChanged イベント ハンドラ(Cmb_Mode コントロール)
        /// </summary>
        private void Cmb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bUpdating || Cmb_Mode.SelectedIndex < 0)
            {
                return;
            }
            // The combo items are in SplineMode order.
            m_Mode = (SplineMode)Cmb_Mode.SelectedIndex;
            if (m_bOpened && m_nSplineCount >= 1)
            {
                DrawSplineWave();
            }
        }

        /// <summary>
        /// SelectionChanged イベント ハンドラ(Grid_Spline コントロール)
        /// </summary>
        private void Grid_Spline_SelectionChanged(object sender, EventArgs e)
        {
            if (m_bUpdating || !m_bOpened)
            {
                return;
            }
            int nIndex = -1;
            if (Grid_Spline.SelectedRows.Count > 0)
            {
                nIndex = Grid_Spline.SelectedRows[0].Index;
            }
            if (nIndex == m_nSplineIndex)
            {
                return;
            }
            SplineIndex = nIndex;
            m_MainWaveCtrl.PictRedraw();
        }

        /// <summary>
        /// CellEndEdit イベント ハンドラ(Grid_Spline コントロール)
        /// </summary>
        private void Grid_Spline_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (m_bUpdating || !m_bOpened || e.RowIndex < 0 || e.RowIndex > m_nSplineCount)
            {
                return;
            }
            int nRow = e.RowIndex;
            string strText = Convert.ToString(Grid_Spline.Rows[nRow].Cells[e.ColumnIndex].Value);
            bool bChanged = false;

            // An emptied cell keeps the stored value; the grid is rewritten below either way.
            if (strText != null && strText.Trim().Length > 0)
            {
                if (e.ColumnIndex == Col_X.Index)
                {
                    double dAddr = RoundAddr(m_ArbSetting.UnitToAddr(strText.Trim()));
                    if (dAddr != m_dSplineX[nRow])
                    {
                        if (FindSameX(dAddr, nRow) >= 0)
                        {
                            ShowSplineError(ErrorCode.SplineSameLR);
                        }
                        else
                        {
                            m_dSplineX[nRow] = dAddr;
                            SortPoints();
                            SplineIndex = FindSameX(dAddr, -1);
                            bChanged = true;
                        }
                    }
                }
                else if (e.ColumnIndex == Col_Y.Index)
                {
                    double dData = RoundData(m_ArbSetting.UnitToData(strText.Trim()));
                    if (dData != m_dSplineY[nRow])
                    {
                        m_dSplineY[nRow] = dData;
                        SplineIndex = nRow;
                        bChanged = true;
                    }
                }
            }

            // Rows cannot be rebuilt inside the grid's own end-edit, so this is queued.
            bool bDraw = bChanged;
            this.BeginInvoke((MethodInvoker)delegate
            {
                RefreshGrid();
                if (bDraw)
                {
                    DrawSplineWave();
                }
                else
                {
                    m_MainWaveCtrl.PictRedraw();
                }
            });
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_Delete コントロール)
        /// </summary>
        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            int nIndex = m_nSplineIndex;
            if (!m_bOpened || nIndex < 0 || nIndex > m_nSplineCount)
            {
                return;
            }
            // 後ろのポイントを詰める
            for (int i = nIndex; i < m_nSplineCount; i++)
            {
                m_dSplineX[i] = m_dSplineX[i + 1];
                m_dSplineY[i] = m_dSplineY[i + 1];
            }
            m_nSplineCount--;
            m_nSplineIndex = -1;
            RefreshGrid();
            DrawSplineWave();
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_Clear コントロール)
        /// </summary>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            if (!m_bOpened)
            {
                return;
            }
            m_nSplineCount = -1;
            m_nSplineIndex = -1;
            RefreshGrid();
            DrawSplineWave();
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_OK コントロール)
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (m_MainWaveCtrl == null)
            {
                return;
            }
            // A curve needs two points at least.
            if (m_nSplineCount < 1)
            {
                ShowSplineError(ErrorCode.NoSplinePoint);
                return;
            }
            SortPoints();
            if (CheckSameX() >= 0)
            {
                ShowSplineError(ErrorCode.SplineSameLR);
                return;
            }
            // Drawn once more so that the result follows the markers as they are now. The first
            // draw of the session took CopyWaveData(true), so Undo returns to the wave before it.
            DrawSplineWave();
            m_MainWaveCtrl.UndoFlag = Undo.Default;
            EndSession();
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
            }
            EndSession();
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
        /// スプライン選択状態の切り換え(UCtrlMainWave の MouseDown から)
        /// </summary>
        /// <param name="x">Pic_Wave のクライアントX座標</param>
        /// <param name="y">Pic_Wave のクライアントY座標</param>
        /// <param name="index">選択されたポイントの配列番号(該当なしは -1)</param>
        /// <returns>Select: a point lies within HIT_RANGE px, None: no point there</returns>
        public SplineSelect ChangeSplineSelect(int x, int y, ref int index)
        {
            index = -1;
            if (m_MainWaveCtrl == null || m_ArbSetting == null)
            {
                return SplineSelect.None;
            }

            // The nearest point within range wins.
            double dBest = HIT_RANGE * HIT_RANGE + 1;
            for (int i = 0; i <= m_nSplineCount; i++)
            {
                double dx = m_ArbSetting.RInt(m_MainWaveCtrl.AddrToClientPos(m_dSplineX[i])) - x;
                double dy = m_ArbSetting.RInt(m_MainWaveCtrl.DataToClientPos(m_dSplineY[i])) - y;
                if (Math.Abs(dx) > HIT_RANGE || Math.Abs(dy) > HIT_RANGE)
                {
                    continue;
                }
                if (dx * dx + dy * dy < dBest)
                {
                    dBest = dx * dx + dy * dy;
                    index = i;
                }
            }

            m_nSplineIndex = index;
            if (index < 0)
            {
                return SplineSelect.None;
            }
            // 移動取消用に元の位置を保存
            m_dSelOrgX = m_dSplineX[index];
            m_dSelOrgY = m_dSplineY[index];
            return SplineSelect.Select;
        }

        /// <summary>
        /// スプラインデータの更新(UCtrlMainWave の MouseUp から)
        /// </summary>
        /// <param name="addr">マウス位置のアドレス</param>
        /// <param name="data">マウス位置のデータ値</param>
        /// <param name="sel">New: add a point there, Select: the selected point was dragged
        /// (MouseMove already wrote it into the arrays), None: selection only</param>
        public void UpdateDataGrid(double addr, double data, SplineSelect sel)
        {
            if (m_MainWaveCtrl == null || m_ArbSetting == null)
            {
                return;
            }
            switch (sel)
            {
                case SplineSelect.New:
                    AddPoint(addr, data);
                    break;
                case SplineSelect.Select:
                    MovePoint(m_nSplineIndex);
                    break;
                default:
                    // Only the selection changed (or a marker was dragged).
                    SelectGridRow();
                    return;
            }
            RefreshGrid();
        }

        /// <summary>
        /// ポイント追加
        /// </summary>
        private void AddPoint(double addr, double data)
        {
            if (m_nSplineCount + 1 >= SPLINE_MAX_NUM)
            {
                ShowSplineError(ErrorCode.SplinePointOver);
                return;
            }
            double dAddr = RoundAddr(addr);
            double dData = RoundData(data);
            // Two points on one address would give a vertical step the interpolation cannot take.
            if (FindSameX(dAddr, -1) >= 0)
            {
                ShowSplineError(ErrorCode.SplineSameLR);
                return;
            }
            m_nSplineCount++;
            m_dSplineX[m_nSplineCount] = dAddr;
            m_dSplineY[m_nSplineCount] = dData;
            SortPoints();
            m_nSplineIndex = FindSameX(dAddr, -1);
            DrawSplineWave();
        }

        /// <summary>
        /// ポイント移動の確定
        /// </summary>
        private void MovePoint(int nIndex)
        {
            if (nIndex < 0 || nIndex > m_nSplineCount)
            {
                return;
            }
            // A click on a point without dragging changes nothing and draws nothing (a point
            // loaded from a memory file keeps its unrounded address).
            if (m_dSplineX[nIndex] == m_dSelOrgX && m_dSplineY[nIndex] == m_dSelOrgY)
            {
                return;
            }
            double dAddr = RoundAddr(m_dSplineX[nIndex]);
            double dData = RoundData(m_dSplineY[nIndex]);
            if (FindSameX(dAddr, nIndex) >= 0)
            {
                // 元の位置に戻す
                m_dSplineX[nIndex] = m_dSelOrgX;
                m_dSplineY[nIndex] = m_dSelOrgY;
                m_MainWaveCtrl.PictRedraw();
                ShowSplineError(ErrorCode.SplineSameLR);
                return;
            }
            m_dSplineX[nIndex] = dAddr;
            m_dSplineY[nIndex] = dData;
            SortPoints();
            m_nSplineIndex = FindSameX(dAddr, -1);
            DrawSplineWave();
        }

        /// <summary>
        /// ポイントをX順に並べ替え
        /// </summary>
        private void SortPoints()
        {
            if (m_nSplineCount < 1)
            {
                return;
            }
            try
            {
                DllFunc.Q_Sort(ref m_dSplineX[0], ref m_dSplineY[0], 0, m_nSplineCount);
            }
            catch (Exception)
            {
                // spline32 missing: the same ordering done here.
                Array.Sort(m_dSplineX, m_dSplineY, 0, m_nSplineCount + 1);
            }
        }

        /// <summary>
        /// 同じXのポイントを探す
        /// </summary>
        /// <param name="dAddr">アドレス</param>
        /// <param name="nExcept">除外する配列番号(-1:なし)</param>
        /// <returns>配列番号(-1:なし)</returns>
        private int FindSameX(double dAddr, int nExcept)
        {
            for (int i = 0; i <= m_nSplineCount; i++)
            {
                if (i != nExcept && m_dSplineX[i] == dAddr)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 並べ替え後の同一Xチェック
        /// </summary>
        /// <returns>重複した右側の配列番号(-1:なし)</returns>
        private int CheckSameX()
        {
            for (int i = 1; i <= m_nSplineCount; i++)
            {
                if (m_dSplineX[i] == m_dSplineX[i - 1])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 波形へのスプライン描画
        /// </summary>
        private void DrawSplineWave()
        {
            if (m_MainWaveCtrl == null || m_ArbSetting == null)
            {
                return;
            }
            if (!m_bBackup)
            {
                // The first change of the session saves the wave and markers; Cancel goes back
                // to them and OK leaves them as the Undo copy.
                m_MainWaveCtrl.CopyWaveData(true);
                m_bBackup = true;
            }
            else
            {
                // Each draw starts again from the saved wave, so samples written by an earlier
                // draw outside the new point range do not stay behind.
                RestoreWave();
            }

            if (m_nSplineCount >= 1 && CheckSameX() < 0)
            {
                m_MainWaveCtrl.DrawWave_Spline(ref m_dSplineX, ref m_dSplineY, m_nSplineCount + 1, m_Mode);
            }
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);
        }

        /// <summary>
        /// 保存した波形に戻す(マーカーは現在位置のまま)
        /// </summary>
        private void RestoreWave()
        {
            double dPosA = m_MainWaveCtrl.MarkPosA;
            double dPosB = m_MainWaveCtrl.MarkPosB;
            m_MainWaveCtrl.CopyWaveData(false);
            // CopyWaveData(false) also restores the saved markers. The markers the user has set
            // since then are put back: A to 0 first, so that neither setter clamps on the other.
            if (m_MainWaveCtrl.MarkPosA != dPosA || m_MainWaveCtrl.MarkPosB != dPosB)
            {
                m_MainWaveCtrl.MarkPosA = 0;
                m_MainWaveCtrl.MarkPosB = dPosB;
                m_MainWaveCtrl.MarkPosA = dPosA;
            }
        }

        /// <summary>
        /// 表示終了処理
        /// </summary>
        private void EndSession()
        {
            m_bOpened = false;
            m_bBackup = false;
            m_nSplineIndex = -1;
            if (m_MainWaveCtrl != null)
            {
                m_MainWaveCtrl.SpMode = false;
                m_MainWaveCtrl.SpSelect = SplineSelect.None;
                m_MainWaveCtrl.PictRedraw();
            }
        }

        /// <summary>
        /// グリッド再表示
        /// </summary>
        private void RefreshGrid()
        {
            if (m_ArbSetting == null)
            {
                return;
            }
            m_bUpdating = true;
            try
            {
                Grid_Spline.Rows.Clear();
                if (m_nSplineCount >= 0)
                {
                    DataGridViewRow[] rows = new DataGridViewRow[m_nSplineCount + 1];
                    for (int i = 0; i <= m_nSplineCount; i++)
                    {
                        rows[i] = new DataGridViewRow();
                        rows[i].CreateCells(Grid_Spline, (i + 1).ToString(),
                                            AddrText(m_dSplineX[i]), DataText(m_dSplineY[i]));
                    }
                    Grid_Spline.Rows.AddRange(rows);
                }
            }
            finally
            {
                m_bUpdating = false;
            }
            SelectGridRow();
        }

        /// <summary>
        /// グリッドの選択行を SplineIndex に合わせる
        /// </summary>
        private void SelectGridRow()
        {
            m_bUpdating = true;
            try
            {
                Grid_Spline.ClearSelection();
                if (m_nSplineIndex >= 0 && m_nSplineIndex < Grid_Spline.Rows.Count)
                {
                    Grid_Spline.Rows[m_nSplineIndex].Selected = true;
                    if (!Grid_Spline.Rows[m_nSplineIndex].Displayed)
                    {
                        Grid_Spline.FirstDisplayedScrollingRowIndex = m_nSplineIndex;
                    }
                }
            }
            finally
            {
                m_bUpdating = false;
            }
        }

        /// <summary>
        /// アドレスの丸め(0 からデータ長まで)
        /// </summary>
        private double RoundAddr(double dAddr)
        {
            int nMainData = m_ArbSetting.GetMainData();
            if (dAddr < 0)
                dAddr = 0;
            else if (dAddr > nMainData)
                dAddr = nMainData;
            return (double)m_ArbSetting.RInt(dAddr);
        }

        /// <summary>
        /// データ値の丸め(±32767)
        /// </summary>
        private double RoundData(double dData)
        {
            if (dData < -WAVE_MAX)
                dData = -WAVE_MAX;
            else if (dData > WAVE_MAX)
                dData = WAVE_MAX;
            return (double)m_ArbSetting.RInt(dData);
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
        private string DataText(double dData)
        {
            return m_ArbSetting.DataToUnit(dData, 8, true);
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        private void ShowSplineError(ErrorCode Code)
        {
            string strTitle;
            switch (Code)
            {
                case ErrorCode.NoSplinePoint:
                    strTitle = DlgArbMain_Res.SplErrMsgTitle_NoSplinePoint;
                    break;
                case ErrorCode.SplineSameLR:
                    strTitle = DlgArbMain_Res.SplErrMsgTitle_SplineSameLR;
                    break;
                default:
                    strTitle = DlgArbMain_Res.SplErrMsgTitle_SplinePointOver;
                    break;
            }
            UserMessage.UserMessageBox(this, ErrorMsgManager.GetErrorMsg(Code), strTitle,
                                       EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
        }
        #endregion
    }
}

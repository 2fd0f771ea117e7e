/*
 * Hosts a step-sequence editor built from three grids: one for settings common to each step, and
 * one each for CH1 and CH2, all sized to the step count of m_pSeqData. The column layout comes
 * from the GridTable arrays. The load handler applies each entry to the column at the same
 * position and fills combo-box columns with the display texts of the enum matched to the entry's
 * paramid. Load runs LoadInitSetting first, stops early when no sequence data is present, and
 * otherwise labels the grids before UpdateEnableChangeCH1, UpdateEnableChangeCH2 and
 * UpdateDispAll. The cell-painting methods draw headers in the configured header colors, and the
 * area method also draws a mode mark from Img_01.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CS_WF198x
{
    /// <summary> 
    /// WF1946
    /// シーケンスページ制御
    /// </summary>
    public partial class FormSequence : UserControl
    {
        // CH1関連
        /// <summary>Areaグリットテーブル</summary>
        private GridTable[] s_GridTblArea;
        /// <summary>Commonグリットテーブル</summary>
        private GridTable[] s_GridTblCommon = new GridTable[] { new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header01, EnumGridCtrlType.TextBox, 0), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header02, EnumGridCtrlType.CmbBox, 1), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header03, EnumGridCtrlType.TextBox, 2), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header04, EnumGridCtrlType.TextBox, 4), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header05, EnumGridCtrlType.TextBox, 6), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header06, EnumGridCtrlType.TextBox, 8), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header07, EnumGridCtrlType.TextBox, 10), new GridTable(118, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header08, EnumGridCtrlType.CmbBox, 12), new GridTable(80, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header09, EnumGridCtrlType.CmbBox, 13), new GridTable(60, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Cmn_Header10, EnumGridCtrlType.CmbBox, 14) };

        // CH2関連
        /// <summary>Areaグリットテーブル</summary>
        private GridTable[] s_GridTblAreaCH2;

        /// <summary> スケール選択値 </summary>
        private List<int> m_ScaleList = new List<int>();

        /// <summary>開いたファイルパス</summary>
        private string m_strOpenFilePath;

        /// <summary>更新フラグ</summary>
        private bool UpdateFlag = true;

        // Dialog
        /// <summary>ポップアップDlg</summary>
        protected List<ArbMain.DlgArbMain> m_ArbPopups = new List<ArbMain.DlgArbMain>();

        // Define
        /// <summary>same seqview dispstep</summary>
        private const int VIEW_STEP_NUM = 7;

        /// <summary>ROOT2</summary>
        private const double ROOT2 = 1.414213562373;

        /// <summary>☆マーク位置</summary>
        private const Int32 INDICATOR_POS = 3;

        /// <summary>保存されているかどうかのフラグ</summary>
        private bool m_bModified;

        /// <summary>re-define of ctrl setting</summary>
        private DataSequence.SeqSetting m_SeqSetting = new DataSequence.SeqSetting();

        /// <summary>update ctrl setting</summary>
        public SequenceViewShowHdr m_SequenceViewShowHdr;

        /// <summary>update ctrl setting</summary>
        public SequenceViewUpdateHdr m_SequenceViewUpdateHdr;

        /// <summary>update ctrl setting</summary>
        public SequenceViewClearHdr m_SequenceViewClearHdr;

        /// <summary>【カラー】背景色・ﾍｯﾀﾞ(Step、CH1、CH2)</summary>
        private Color m_GridHdrBackColor;

        /// <summary>【カラー】背景色・選択(Step、CH1、CH2)</summary>
        private Color m_GridSelBackColor;

        /// <summary>【カラー】背景色・セル(偶数列、CH1、CH2)</summary>
        private Color m_GridBackColor;

        /// <summary>【カラー】背景色・交互セル(奇数列、CH1、CH2)</summary>
        private Color m_GridAlternateBackColor;

        /// <summary>【カラー】背景色・実行中(Step、CH1、CH2)</summary>
        private Color m_GridRunStepBackColor;

        /// <summary>【カラー】背景色・無効セル(Step、CH1、CH2)</summary>
        private Color m_GridDisableBackColor;

        /// <summary>【カラー】背景色・使用しないセル(Step、CH1、CH2)</summary>
        private Color m_GridNotUsedBackColor;

        /// <summary>【カラー】前景色・ﾍｯﾀﾞ(Step、CH1、CH2)</summary>
        private Color m_GridHdrForeColor;

        /// <summary>【カラー】前景色・選択(Step、CH1、CH2)</summary>
        private Color m_GridSelForeColor;

        /// <summary>【カラー】前景色・セル(Step、CH1、CH2)</summary>
        private Color m_GridForeColor;

        /// <summary>【カラー】前景色・交互セル(Step、CH1、CH2)</summary>
        private Color m_GridAlternateForeColor;

        /// <summary>【カラー】前景色・実行中(Step、CH1、CH2)</summary>
        private Color m_GridRunStepForeColor;

        /// <summary> 【カラー】前景色　2015/09/25 </summary>
        private Color m_GridParamForeColor;

        /// <summary> 【カラー】前景色　2015/09/25 </summary>
        private Color m_GridEditForeColor;

        /// <summary> CHシーケンスグルーピングコンテナ </summary>
        DataSequence.DataSequenceMgr m_pSeqData; 

        /// <summary> 共通データ </summary>
        protected DataCommon.DataCommonMgr m_pCmnData;

        /// <summary> 通信制御 </summary>
        protected RCComm.RemoteControlMgr m_pComm;

        /// <summary>
        /// FormSequence_Load addresses grid columns by index. Each of the three grids must
        /// therefore have at least as many columns as its GridTable array, which is ten in every
        /// case.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip Bar_Menu;
        private ToolStrip Bar_Tool;
        private CustomControl.CustomButton Btn_LineInsert;
        private CustomControl.CustomButton Btn_LineDelete;
        private CustomControl.CustomButton Btn_PageUp;
        private CustomControl.CustomButton Btn_PageDown;
        private DataGridView Grid_StepCommon;
        private GroupBox Grp_03;
        private GroupBox Grp_06;
        private Label Lbl_01_01;
        private ToolStripMenuItem Menu_01;
        private ToolStripMenuItem Menu_02;
        private ToolStripMenuItem Menu_03;
        private ToolStripButton toolStripButton1;
        private ToolStripButton Tool_01;
        private ToolStripButton Tool_02;
        private ToolStripButton Tool_03;
        private GroupBox Grp_04;
        private RadioButton Radio_PhaseDisable;
        private RadioButton Radio_PhaseEnable;
        private ToolStripMenuItem Menu_03_01;
        private ToolStripMenuItem Menu_03_02;
        private ToolStripMenuItem Menu_03_03;
        private ToolStripMenuItem Menu_03_04;
        private ToolStripMenuItem Menu_03_06;
        private ToolStripMenuItem Menu_02_01;
        private ToolStripMenuItem Menu_02_02;
        private ToolStripMenuItem Menu_02_03;
        private ToolStripMenuItem Menu_02_04;
        private ToolStripMenuItem Menu_02_05;
        private ToolStripMenuItem Menu_02_06;
        private ToolStripMenuItem Menu_02_07;
        private ToolStripMenuItem Menu_02_08;
        private ToolStripMenuItem Menu_02_09;
        private ToolStripMenuItem Menu_01_01;
        private ToolStripMenuItem Menu_01_02;
        private ToolStripMenuItem Menu_01_03;
        private ToolStripMenuItem Menu_01_04;
        private ToolStripMenuItem Menu_01_05;
        private ToolStripButton Tool_04;
        private ImageList Img_01;
        private CustomControl.CustomButton Btn_LineAdd;
        private ToolStripMenuItem Menu_03_07;
        private ToolStripMenuItem Menu_03_08;
        private ToolStripMenuItem Menu_04;
        private TabControl Tab_ChannelSeq;
        private TabPage tab_SeqPage1;
        private GroupBox Grp_07;
        private RadioButton Radio_Sweep;
        private RadioButton Radio_Const;
        private RadioButton Radio_Keep;
        private TabPage tab_SeqPage2;
        private ToolStripMenuItem Menu_04_02;
        private DataGridView Grid_StepAreaCH2;
        private GroupBox Grp_08;
        private RadioButton Radio_SweepCH2;
        private RadioButton Radio_ConstCH2;
        private RadioButton Radio_KeepCH2;
        private DataGridView Grid_StepArea;
        /// <summary>
        /// In order, these column types (text, combo, five text, three combo) match the cell types
        /// in s_GridTblCommon. Each cast in FormSequence_Load needs a combo-box column wherever the
        /// table says CmbBox.
        /// </summary>
        private DataGridViewTextBoxColumn Grid_01_01;
        private DataGridViewComboBoxColumn Grid_01_02;
        private DataGridViewTextBoxColumn Grid_01_03;
        private DataGridViewTextBoxColumn Grid_01_04;
        private DataGridViewTextBoxColumn Grid_01_05;
        private DataGridViewTextBoxColumn Grid_01_06;
        private DataGridViewTextBoxColumn Grid_01_07;
        private DataGridViewComboBoxColumn Grid_01_08;
        private DataGridViewComboBoxColumn Grid_01_09;
        private DataGridViewComboBoxColumn Dummy;
        private ToolStripMenuItem Menu_01_06;
        private ToolStripButton Tool_05;
        private ToolStripButton Tool_06;
        private ToolStripMenuItem Menu_04_03;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem Menu_01_07;
        private ToolStripButton Tool_07;
        private ToolStripMenuItem Menu_04_04;
        /// <summary>
        /// In order, these column types (combo, three text, combo, four text, combo) match the cell
        /// types in s_GridTblArea.
        /// </summary>
        private DataGridViewComboBoxColumn Grid_02_01;
        private DataGridViewTextBoxColumn Grid_02_02;
        private DataGridViewTextBoxColumn Grid_02_03;
        private DataGridViewTextBoxColumn Grid_02_04;
        private DataGridViewComboBoxColumn Grid_02_05;
        private DataGridViewTextBoxColumn Grid_02_06;
        private DataGridViewTextBoxColumn Grid_02_07;
        private DataGridViewTextBoxColumn Grid_02_08;
        private DataGridViewTextBoxColumn Grid_02_09;
        private DataGridViewComboBoxColumn Grid_02_10;
        /// <summary>
        /// These columns repeat the type order of the block above, which matches s_GridTblAreaCH2.
        /// </summary>
        private DataGridViewComboBoxColumn Grid_03_01;
        private DataGridViewTextBoxColumn Grid_03_02;
        private DataGridViewTextBoxColumn Grid_03_03;
        private DataGridViewTextBoxColumn Grid_03_04;
        private DataGridViewComboBoxColumn Grid_03_05;
        private DataGridViewTextBoxColumn Grid_03_06;
        private DataGridViewTextBoxColumn Grid_03_07;
        private DataGridViewTextBoxColumn Grid_03_08;
        private DataGridViewTextBoxColumn Grid_03_09;
        private DataGridViewComboBoxColumn Grid_03_10;

        /// <inheritdoc cref="UserControl"></inheritdoc>
        public FormSequence()
        {
            // Runs before the GridTable arrays are built. Nothing in the constructor touches the
            // grids themselves; they are configured later, in FormSequence_Load.
            InitializeComponent();

            // アプリケーション
            m_strOpenFilePath = "";

            // 保存状態
            m_bModified = false;

            // CH1関連への領域を確保
            this.s_GridTblArea = new GridTable[] { new GridTable(70, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header01, EnumGridCtrlType.CmbBox, 0), new GridTable(60, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header02, EnumGridCtrlType.TextBox, 1), new GridTable(150, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header03, EnumGridCtrlType.TextBox, 2), new GridTable(72, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header04, EnumGridCtrlType.TextBox, 4), new GridTable(110, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header05, EnumGridCtrlType.CmbBox, 6), new GridTable(83, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header06, EnumGridCtrlType.TextBox, 7), new GridTable(90, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header07, EnumGridCtrlType.TextBox, 9), new GridTable(63, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header08, EnumGridCtrlType.TextBox, 11), new GridTable(71, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header09, EnumGridCtrlType.TextBox, 12), new GridTable(60, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header10, EnumGridCtrlType.CmbBox, 14)};

            // CH2関連への領域を確保
            this.s_GridTblAreaCH2 = new GridTable[] { new GridTable(70, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header01, EnumGridCtrlType.CmbBox, 0), new GridTable(60, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header02, EnumGridCtrlType.TextBox, 1), new GridTable(150, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header03, EnumGridCtrlType.TextBox, 2), new GridTable(72, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header04, EnumGridCtrlType.TextBox, 4), new GridTable(110, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header05, EnumGridCtrlType.CmbBox, 6), new GridTable(83, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header06, EnumGridCtrlType.TextBox, 7), new GridTable(90, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header07, EnumGridCtrlType.TextBox, 9), new GridTable(63, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header08, EnumGridCtrlType.TextBox, 11), new GridTable(71, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header09, EnumGridCtrlType.TextBox, 12), new GridTable(60, src._12.UI_Sequence.FormSequence.FormSequence_Res.Grid_Area_Header10, EnumGridCtrlType.CmbBox, 14)};
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FormSequence_Load(object sender, EventArgs e)
        {
            // 初期設定読み込み
            LoadInitSetting();

            // Every step after this point dereferences m_pSeqData. When it is still null after
            // LoadInitSetting, Img_01 gets no marks, and the grids keep the row counts and combo
            // items they had before load.
            if (m_pSeqData == null)
            {
                // nullリファレンスの場合、処理速度を鑑みて
                // m_SeqDataを使った処理を記載しない方針とする。
                return;
            }

            // The order of these adds sets the image index: Const is 0, Keep is 1, Sweep is 2.
            // Grid_StepArea_CellPainting picks an image by the byte value of an EnumSeqCtrlMode,
            // so that enum's values must follow this order. Teal is passed as the transparent
            // color of each mark.
            Img_01.Images.Add(global::CS_WF198x.Properties.Resources.mk_Const, Color.Teal);
            Img_01.Images.Add(global::CS_WF198x.Properties.Resources.mk_Keep, Color.Teal);
            Img_01.Images.Add(global::CS_WF198x.Properties.Resources.mk_Sweep, Color.Teal);

            // 共通部
            Grid_StepCommon.RowCount = m_pSeqData.StepDataCount;
            // One variable is reused for every combo column in all three grids. It is assigned
            // only after a paramid match, just before it is used.
            DataGridViewComboBoxColumn cmb;
            // ヘッダー
            for (int pL = 0; pL < s_GridTblCommon.Length; pL++)
            {
                // The column at position pL takes its header text and width from table entry pL.
                // For example, entry 7 of s_GridTblCommon gives column 7 its header and width.
                Grid_StepCommon.Columns[pL].HeaderCell.Value = s_GridTblCommon[pL].title;
                Grid_StepCommon.Columns[pL].Width = s_GridTblCommon[pL].width;
                // Only combo-box columns get item lists. Text-box columns keep just the header and
                // width set above.
                if (s_GridTblCommon[pL].celltype == EnumGridCtrlType.CmbBox)
                {
                    // The four checks are independent. A combo column whose paramid matches none
                    // of them keeps whatever items it already had.
                    if (s_GridTblCommon[pL].paramid == (int)DataSequence.EnumCmnDataID.Auto_Hold)
                    {
                        cmb = (DataGridViewComboBoxColumn)Grid_StepCommon.Columns[pL];
                        // Clearing first means the list holds exactly the enum texts, whatever
                        // items the column carried before.
                        cmb.Items.Clear();
                        // Enum.GetValues returns the values sorted by their numeric value. Item
                        // position i therefore holds the text of the i-th smallest value. Cell
                        // values in this column must equal one of these display strings.
                        foreach (DataCommon.EnumSeqOffOn value in Enum.GetValues(typeof(DataCommon.EnumSeqOffOn)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                    // The step-mode column lists the texts of every EnumSeqStepMode value.
                    if (s_GridTblCommon[pL].paramid == (int)DataSequence.EnumCmnDataID.step_mode)
                    {
                        // ステップ種別
                        cmb = (DataGridViewComboBoxColumn)Grid_StepCommon.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSeqStepMode value in Enum.GetValues(typeof(DataCommon.EnumSeqStepMode)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                    // The step-code column lists the texts of every EnumSeqStepCode value.
                    if (s_GridTblCommon[pL].paramid == (int)DataSequence.EnumCmnDataID.step_code)
                    {
                        // 動作コード
                        cmb = (DataGridViewComboBoxColumn)Grid_StepCommon.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSeqStepCode value in Enum.GetValues(typeof(DataCommon.EnumSeqStepCode)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                    // The column with paramid Non lists the texts of every EnumSeqNon value.
                    if (s_GridTblCommon[pL].paramid == (int)DataSequence.EnumCmnDataID.Non)
                    {
                        // ステップNO
                        cmb = (DataGridViewComboBoxColumn)Grid_StepCommon.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSeqNon value in Enum.GetValues(typeof(DataCommon.EnumSeqNon)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                }
            }

            // CH1
            Grid_StepArea.RowCount = m_pSeqData.StepDataCount;
            // ヘッダー
            for (int pL = 0; pL < s_GridTblArea.Length; pL++)
            {
                // Same layout pass as the common grid, but driven by s_GridTblArea and matched
                // against EnumAreaDataID instead of EnumCmnDataID.
                Grid_StepArea.Columns[pL].HeaderCell.Value = s_GridTblArea[pL].title;
                Grid_StepArea.Columns[pL].Width = s_GridTblArea[pL].width;
                if (s_GridTblArea[pL].celltype == EnumGridCtrlType.CmbBox)
                {
                    // The wave column iterates boxed values and casts each one to EnumWaveType
                    // before asking for its display text. The resulting item order is still
                    // ascending by value.
                    if (s_GridTblArea[pL].paramid == (int)DataSequence.EnumAreaDataID.wave)
                    {
                        string waveStr = "";
                        cmb = (DataGridViewComboBoxColumn)Grid_StepArea.Columns[pL];
                        cmb.Items.Clear();
                        foreach (object value in Enum.GetValues(typeof(DataCommon.EnumWaveType)))
                        {
                            waveStr = DataCommon.EnumTextMgr.GetDispText((DataCommon.EnumWaveType)value);
                            cmb.Items.Add(waveStr);
                        }
                    }
                    // The amplitude-range column is filled from EnumSepAmpltRangeMode.
                    if (s_GridTblArea[pL].paramid == (int)DataSequence.EnumAreaDataID.amplt_range)
                    {
                        cmb = (DataGridViewComboBoxColumn)Grid_StepArea.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSepAmpltRangeMode value in Enum.GetValues(typeof(DataCommon.EnumSepAmpltRangeMode)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                    // The duty-extend column reuses the same off/on texts that the common grid
                    // uses for Auto_Hold.
                    if (s_GridTblArea[pL].paramid == (int)DataSequence.EnumAreaDataID.duty_extend)
                    {
                        cmb = (DataGridViewComboBoxColumn)Grid_StepArea.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSeqOffOn value in Enum.GetValues(typeof(DataCommon.EnumSeqOffOn)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                }
            }

            // CH1
            UpdateEnableChangeCH1();

            // CH2
            // Its tab is not shown yet: without a handle the grid gets no current cell, which the
            // step grid's handlers require on WF1984 (the Setting radios stayed dead until CH2 was shown).
            IntPtr hGridCH2 = Grid_StepAreaCH2.Handle;
            // Row count is set after the handle above has been created, and before the columns are
            // labeled, matching the CH1 sequence.
            Grid_StepAreaCH2.RowCount = m_pSeqData.StepDataCount;
            // ヘッダー
            for (int pL = 0; pL < s_GridTblAreaCH2.Length; pL++)
            {
                // CH2 has its own GridTable array, so its widths and headers can be changed
                // without touching CH1, even though both arrays currently hold the same entries.
                Grid_StepAreaCH2.Columns[pL].HeaderCell.Value = s_GridTblAreaCH2[pL].title;
                Grid_StepAreaCH2.Columns[pL].Width = s_GridTblAreaCH2[pL].width;
                if (s_GridTblAreaCH2[pL].celltype == EnumGridCtrlType.CmbBox)
                {
                    if (s_GridTblAreaCH2[pL].paramid == (int)DataSequence.EnumAreaDataID.wave)
                    {
                        string waveStr = "";
                        cmb = (DataGridViewComboBoxColumn)Grid_StepAreaCH2.Columns[pL];
                        cmb.Items.Clear();
                        foreach (object value in Enum.GetValues(typeof(DataCommon.EnumWaveType)))
                        {
                            waveStr = DataCommon.EnumTextMgr.GetDispText((DataCommon.EnumWaveType)value);
                            cmb.Items.Add(waveStr);
                        }
                    }
                    if (s_GridTblAreaCH2[pL].paramid == (int)DataSequence.EnumAreaDataID.amplt_range)
                    {
                        cmb = (DataGridViewComboBoxColumn)Grid_StepAreaCH2.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSepAmpltRangeMode value in Enum.GetValues(typeof(DataCommon.EnumSepAmpltRangeMode)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                    if (s_GridTblAreaCH2[pL].paramid == (int)DataSequence.EnumAreaDataID.duty_extend)
                    {
                        cmb = (DataGridViewComboBoxColumn)Grid_StepAreaCH2.Columns[pL];
                        cmb.Items.Clear();
                        foreach (DataCommon.EnumSeqOffOn value in Enum.GetValues(typeof(DataCommon.EnumSeqOffOn)))
                        {
                            cmb.Items.Add(DataCommon.EnumTextMgr.GetDispText(value));
                        }
                    }
                }
            }
            // Called only after the CH2 combo columns have their items, in the same position that
            // UpdateEnableChangeCH1 holds for CH1. UpdateDispAll runs last, once both channels are
            // set up.
            UpdateEnableChangeCH2();

            // 画面更新
            UpdateDispAll();
        }

        /// <summary>
        /// ポップアップ終了
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DlgArbMain_FormClosed(object sender, EventArgs e)
        {
            // Finds the closed dialog in m_ArbPopups by comparing each entry with sender. If
            // sender is not in the list, nothing happens.
            for (int pntCHcount = 0; pntCHcount < m_ArbPopups.Count; pntCHcount++)
            {
                if (sender.Equals(m_ArbPopups[pntCHcount]))
                {
                    // The check on IsDisposed keeps a form that is already disposed from being
                    // disposed again here.
                    if (m_ArbPopups[pntCHcount].IsDisposed == false)
                    {
                        m_ArbPopups[pntCHcount].Dispose();
                    }
                    m_ArbPopups[pntCHcount] = null;
                    // RemoveAt shifts later entries down one place. The break that follows ends
                    // the loop at once, so the shift cannot cause an entry to be skipped. If the
                    // same dialog appears twice, only the first entry is removed.
                    m_ArbPopups.RemoveAt(pntCHcount);
                    break;
                }
            }
         }

        /// <summary>
        /// ポップアップ終了
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DigSeqCommon_FormClosed(object sender, EventArgs e)
        {
            // Same lookup, dispose and remove as DlgArbMain_FormClosed, on the same list. Both
            // kinds of dialog therefore share m_ArbPopups, and an entry can match only if it is a
            // DlgArbMain.
            for (int pntCHcount = 0; pntCHcount < m_ArbPopups.Count; pntCHcount++)
            {
                if (sender.Equals(m_ArbPopups[pntCHcount]))
                {
                    if (m_ArbPopups[pntCHcount].IsDisposed == false)
                    {
                        m_ArbPopups[pntCHcount].Dispose();
                    }
                    m_ArbPopups[pntCHcount] = null;
                    m_ArbPopups.RemoveAt(pntCHcount);
                    break;
                }
            }
        }

        /// <summary> テキストボックスフォーカス時のイベント処理 </summary>
        /// <param name="ctrl">テキストボックス参照</param>
        private static void OnTextBoxEnterHdr(TextBox ctrl)
        {
            // Selecting everything on focus means the first keystroke replaces the old value
            // instead of inserting into it.
            ctrl.SelectAll();
        }

        /// <summary> event define of text box focus </summary>
        private TextBoxEnterHdr m_TextBoxEnterHdr = new TextBoxEnterHdr(OnTextBoxEnterHdr);

        /// <summary>
        /// テキストエリア描画処理 - CELL
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Grid_StepCommon_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Body cells are handled first and return early. The rest of the method paints row
            // headers, column headers and the top-left corner, where both indexes are -1.
            DataGridView dataGridView1;
            DataGridViewPaintParts wPaintParts;

            // A body cell is filled with its selection color only when it is selected and the
            // selection background is part of this paint. Otherwise it gets its normal back color.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                Color backColor;
                if (((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground) && ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected))
                {
                    backColor = e.CellStyle.SelectionBackColor;
                }
                else
                {
                    backColor = e.CellStyle.BackColor;
                }

                using (SolidBrush cellBackground = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                }

                // Removing Background and ContentBackground keeps e.Paint from painting over the
                // fill above. Borders, content and focus are still drawn by the default painter.
                wPaintParts = e.PaintParts & ~DataGridViewPaintParts.Background;

                wPaintParts = wPaintParts & ~DataGridViewPaintParts.ContentBackground;

                e.Paint(e.ClipBounds, wPaintParts);
                // Setting Handled stops the grid from running its own painting for this cell on
                // top of ours.
                e.Handled = true;
                return;
            }

            // Header path. The cell is first painted white, then the header color is laid over a
            // narrower rectangle, which leaves a white strip on the right as a separator.
            dataGridView1 = (DataGridView)sender;

            Rectangle tmpCellBounds = (Rectangle)e.CellBounds;

            e.Graphics.FillRectangle(Brushes.White, tmpCellBounds);
            if ((int)e.ColumnIndex < 0)
            {
                // Row-header cells have column index -1 and no Columns entry, so only one pixel is
                // taken off. Column headers also lose their divider width. For example, with a
                // width of 80 and a divider of 0, the colored part is 79 pixels wide.
                tmpCellBounds.Width = tmpCellBounds.Width - 1;
            }
            else
            {
                tmpCellBounds.Width = tmpCellBounds.Width - dataGridView1.Columns[e.ColumnIndex].DividerWidth - 1;
            }
            using (SolidBrush b = new SolidBrush(m_GridHdrBackColor))
            {
                e.Graphics.FillRectangle(b, tmpCellBounds);
            }
            ControlPaint.DrawBorder3D(e.Graphics, tmpCellBounds);

            // ContentForeground is removed here so that the default header text is not drawn again
            // over the centered text painted below.
            wPaintParts = e.PaintParts & ~DataGridViewPaintParts.Background;
            wPaintParts = wPaintParts & ~DataGridViewPaintParts.ContentForeground;

            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            using (SolidBrush sb = new SolidBrush(m_GridHdrForeColor))
            {
                RectangleF rectF = RectangleF.FromLTRB(tmpCellBounds.Left, tmpCellBounds.Top, tmpCellBounds.Right, tmpCellBounds.Bottom);
                if ((int)e.ColumnIndex < 0)
                {
                    if ((int)e.RowIndex < 0)
                    {
                        // The corner cell shows "Step". Row headers show the zero-based row index,
                        // so the first step is labeled 0.
                        e.Graphics.DrawString("Step", e.CellStyle.Font, sb, rectF, sf);
                    }
                    else
                    {
                        e.Graphics.DrawString(e.RowIndex.ToString(), e.CellStyle.Font, sb, rectF, sf);
                    }
                }
                else
                {
                    if ((int)e.RowIndex < 0)
                    {
                        // Column headers show the column's HeaderText, which FormSequence_Load set
                        // from the GridTable title.
                        e.Graphics.DrawString(dataGridView1.Columns[e.ColumnIndex].HeaderText, e.CellStyle.Font, sb, rectF, sf);
                    }
                    else
                    {
                        e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, sb, rectF, sf);
                    }
                }
            }
            // The StringFormat is not in a using block, so it is disposed by hand once all the
            // text has been drawn.
            sf.Dispose();
            e.Paint(e.ClipBounds, wPaintParts);
            e.Handled = true;
        }

        /// <summary>
        /// テキストエリア描画処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Grid_StepArea_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
                // Unlike the common grid, headers here keep their full bounds, with no white
                // separator strip.
                DataGridViewPaintParts wPaintParts;

                // Header cells get the header color and a 3D border. Only the row header and the
                // corner get text drawn here.
                if (((e.ColumnIndex < 0) || (e.RowIndex < 0)))
                {
                    Rectangle rect = (Rectangle)e.CellBounds;
                    using (SolidBrush b = new SolidBrush(m_GridHdrBackColor))
                    {
                        e.Graphics.FillRectangle(b, rect);
                    }
                    ControlPaint.DrawBorder3D(e.Graphics, rect);
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    RectangleF rectF = RectangleF.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
                    using (SolidBrush sb = new SolidBrush(m_GridHdrForeColor))
                    {
                        // Column headers get no DrawString here. Their text comes from e.Paint
                        // below, because header cells keep ContentForeground.
                        if ((int)e.ColumnIndex < 0)
                        {
                            if ((int)e.RowIndex < 0)
                            {
                                e.Graphics.DrawString("Step", e.CellStyle.Font, sb, rectF, sf);
                            }
                            else
                            {
                                e.Graphics.DrawString(e.RowIndex.ToString(), e.CellStyle.Font, sb, rectF, sf);
                            }
                        }
                    }
                }
                else
                {
                    Color backColor;
                    // Body cells use the same selection test as the common grid. Whatever is drawn
                    // next stays visible, because e.Paint below skips the background.
                    if (((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground)
                        && ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected))
                    {
                        backColor = e.CellStyle.SelectionBackColor;
                    }
                    else
                    {
                        backColor = e.CellStyle.BackColor;
                    }

                    using (SolidBrush b = new SolidBrush(backColor))
                    {
                        e.Graphics.FillRectangle(b, e.CellBounds);
                    }

                    DataCommon.EnumSeqCtrlMode data;
                    // A mark is drawn only when GetCell_SeqCtrlMode reports a mode for the cell
                    // and m_pSeqData reports this column's parameter as enabled. The column's
                    // paramid is cast to EnumAreaDataID for that check.
                    if (GetCell_SeqCtrlMode(e.RowIndex, e.ColumnIndex, out data) &&
                        m_pSeqData.GetDataEnableArea((DataSequence.EnumAreaDataID)s_GridTblArea[e.ColumnIndex].paramid))
                    {
                        // The mark is placed INDICATOR_POS (3) pixels right of and below the
                        // cell's top-left corner. For a cell at (100, 40), the image goes at (103,
                        // 43).
                        Point offset = new Point(e.CellBounds.Left + INDICATOR_POS, e.CellBounds.Top + INDICATOR_POS);
                        // The image index is the mode's byte value, which must follow the Const,
                        // Keep, Sweep order in which FormSequence_Load added the marks.
                        e.Graphics.DrawImage(Img_01.Images[(byte)data], offset);
                    }
                }

                // Header cells lose only Background, which lets the default painter draw their
                // text and content background.
                wPaintParts = e.PaintParts & ~DataGridViewPaintParts.Background;

                // Body cells end up without both Background and ContentBackground, whether or not
                // they are read-only combo cells. The fill and mark drawn above therefore stay
                // visible under the cell content.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0
                    && s_GridTblArea[e.ColumnIndex].celltype == EnumGridCtrlType.CmbBox
                    && Grid_StepArea.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    wPaintParts = e.PaintParts & ~DataGridViewPaintParts.Background & ~DataGridViewPaintParts.ContentBackground;
                }
                else if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    wPaintParts = wPaintParts & ~DataGridViewPaintParts.ContentBackground;
                }
                // Handled is set after painting, so the grid does not repaint the cell with its
                // default look.
                e.Paint(e.ClipBounds, wPaintParts);
                e.Handled = true;
        }
    }
}

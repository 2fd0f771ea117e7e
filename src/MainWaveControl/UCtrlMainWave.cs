/*
 * Displays and edits a waveform held in two native memory buffers. The buffer at index m_nDisp is
 * drawn and edited while the other holds an undo snapshot, and undo flips the index so the data
 * and its marker pair swap together. The visible window m_DispArea is kept in data units, with
 * addresses across and data values counted down from 32767, and the ClientPosTo…/…ToClientPos
 * helpers convert it to and from Pic_Wave pixels; the zoom combos and scroll bars rewrite it. Two
 * markers A and B are dragged with the mouse or typed into text boxes, and their setters keep 0 <=
 * A <= B <= data length; with Chk_Scope checked the pair moves as a block. Cut, paste, delete,
 * elastic stretch and spline fill act on the A..B span, and cut, paste and delete first save an
 * undo snapshot. SetReference must supply the settings and the spline control before Load, which
 * otherwise skips all initialisation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace MainWaveControl
{
    /// <summary>
    /// 波形メインコントロール
    /// </summary>
    public partial class UCtrlMainWave : UserControl
    {
        #region [Member Variable]

        /// <summary>
        /// Supplies the data length (GetMainData), the zoom list and every unit conversion used by
        /// the text boxes and labels. It stays null until SetReference runs, and Load,
        /// GetMarkClientPosX and OnUnitChange return early while it is null.
        /// </summary>
        private DataArbMain.ArbSetting m_ArbSetting;

        /// <summary>
        /// AFG 用と波形編集用の Memory Manager
        /// 0:AFG Memory
        /// 1:波形編集 Memory
        /// </summary>
        private Memory.MemoryManager[] m_MemManager;

        /// <summary>
        /// Spline editor whose point arrays this control reads when drawing and writes while a
        /// point is dragged. It is set only through SetReference.
        /// </summary>
        private SplineControl.UCtrlSpline m_SplineCtrl;

        /// <summary>
        /// When true, clicks in Pic_Wave select or add spline points, mouse-up commits them through
        /// UpdateDataGrid, and DrawWave_Main overlays the points on the wave.
        /// </summary>
        private bool m_bSplineMode;

        /// <summary>
        /// Marker バック時用のマーカー位置
        /// 0:AFG 用
        /// 1:波形編集用
        /// </summary>
        private Marker[] m_MarkPos;

        /// <summary>
        /// アドレスドラッグ位置フラグ
        /// </summary>
        private DrugMark m_DrugMode;

        /// <summary>
        /// 表示波形の指定
        /// 0:AFG 波形
        /// 1:波形編集バッファ
        /// </summary>
        private int m_nDisp;

        /// <summary>
        /// グリッドか軸のみか描画するか判別
        /// true:グリッドを描画
        /// false:軸のみ描画
        /// </summary>
        private bool m_bDrawGrid;

        /// <summary>
        /// Spline selection state from the last click. Select makes Pic_Wave_MouseMove move point
        /// m_nSpIndex instead of a marker. New is set by a Ctrl+click that hit no point. Mouse-up
        /// resets it to None.
        /// </summary>
        private SplineSelect m_SpSelect;

        /// <summary>
        /// Index into the spline arrays of the point being edited. ChangeSplineSelect updates it by
        /// reference, and Load sets it to -1.
        /// </summary>
        private int m_nSpIndex;

        /// <summary>
        /// Invoked with the new state each time UndoFlag is assigned. Writing m_UndoState directly
        /// does not invoke it.
        /// </summary>
        public ArbMain.UndoFlagChangeEventHdrInfo m_UndoFlagHdr;

        /// <summary>
        /// Backing value for UndoFlag. SetUndoData sets it to Default after taking a snapshot, and
        /// EditUndoClickProcess toggles it.
        /// </summary>
        private Undo m_UndoState;

        /// <summary>
        /// Visible window in data units, not pixels. X and Width are the first address and the
        /// address count; Y is how far below data value 32767 the top edge lies, and Height is the
        /// data span. Every coordinate conversion divides by Width or Height, so both need to be
        /// non-zero for meaningful positions.
        /// </summary>
        private Rectangle m_DispArea;
        /// <summary>
        /// 1 ドット当たりの値を管理
        /// 注) 1dot 当たりの間隔（≠ DotPitch）
        /// </summary>
        private int m_nResolutionX;

        /// <summary>
        /// Zoom の倍率値を管理
        /// （定数 1, 2, 4, 8, 16, 32,...）
        /// </summary>
        private int m_nRatioX;

        /// <summary>
        /// Zoom の倍率値を管理
        /// （定数 1, 2, 4, 8, 16, 32,...）
        /// </summary>
        private int m_nRatioY;

        /// <summary>
        /// グリッド横線の本数
        /// </summary>
        private int m_nXGridCount;

        /// <summary>
        /// グリッド縦線の本数
        /// </summary>
        private int m_nYGridCount;

        /// <summary>
        /// マーカー再描画範囲
        /// </summary>
        private Rectangle m_DrawRect;
        /// <summary>
        /// コントロール上のマーカの選択
        /// </summary>
        private DrugMark m_OnMarker;

        /// <summary>
        /// マーカーの色（SelectA）
        /// マーカー色変更機能は仕様外なので
        /// この機能は外部からいじれない（allow無し）
        /// </summary>
        private Color m_ColorA = Color.Red;

        /// <summary>
        /// マーカーの色（SelectB）
        /// マーカー色変更機能は仕様外なので
        /// この機能は外部からいじれない（allow無し）
        /// </summary>
        private Color m_ColorB = Color.Blue;

        /// <summary>
        /// グリッド X 軸の中央線の色
        /// </summary>
        private Color m_XCenterColor;

        /// <summary>
        /// グリッド Y 軸の中央線の色
        /// </summary>
        private Color m_YCenterColor;

        /// <summary>
        /// グリッド X 軸の色
        /// </summary>
        private Color m_XColor;

        /// <summary>
        /// グリッド Y 軸の色
        /// </summary>
        private Color m_YColor;

        /// <summary>
        /// Used only by pd_PrintPage, both for the axis text and to size the bitmap and the offsets
        /// by one text line.
        /// </summary>
        private Font m_Font = new Font("MS UI Gothic", 10.0F);

        /// <summary>
        /// Text brush for the printed axis labels.
        /// </summary>
        private SolidBrush m_Brush = new SolidBrush(Color.Black);

        /// <summary>
        /// Zoom X 倍率リスト
        /// </summary>
        protected List<DataCommon.EnumZoomXType> m_ZoomXList = new List<DataCommon.EnumZoomXType>();
        #endregion

        #region [Const Value]
        #endregion

        #region [Delegate]
        #endregion

        #region [Event]
        #endregion

        #region [Property]

        /// <summary>
        /// 表示用メモリハンドルのプロパティ
        /// </summary>
        public int MemHndl
        {
            get
            {
                // The lock covers only this read of the displayed buffer's handle. The other
                // members read m_nDisp and m_MemManager without it.
                lock (this) { return m_MemManager[m_nDisp].GetMemHndl(); }
            }
        }

        /// <summary>
        /// アンドゥ状態の設定/取得プロパティ
        /// </summary>
        public Undo UndoFlag
        {
            get { return m_UndoState; }

            set
            {
                m_UndoState = value;
                // A null handler is allowed; the new state is stored either way.
                if (m_UndoFlagHdr != null)
                    m_UndoFlagHdr.Invoke(m_UndoState);
            }
        }

        /// <summary>
        /// スプラインモード状態の設定/取得プロパティ
        /// </summary>
        public SplineSelect SpSelect
        {
            get { return m_SpSelect; }
            set { m_SpSelect = value; }
        }

        /// <summary>
        /// スプライン選択時の配列番号の設定/取得プロパティ
        /// </summary>
        public int SpIndex
        {
            get { return m_nSpIndex; }
            set { m_nSpIndex = value; }
        }

        /// <summary>
        ///  Set/Get the ドローの値(グリッド／線／スプライン）
        /// </summary>
        public bool SpMode
        {
            get { return m_bSplineMode; }
            set { m_bSplineMode = value; }
        }

        /// <summary>
        /// Get/Set the ドローの値(グリッド／線／スプライン）
        /// </summary>
        public bool GridFlag
        {
            get { return m_bDrawGrid; }
            set { m_bDrawGrid = value; }
        }

        /// <summary>
        /// プロパティ MarkWidth
        /// </summary>
        public double MarkWidth
        {
            // B minus A in addresses. It stays non-negative while the pair changes only through
            // the MarkPosA and MarkPosB setters, which keep A <= B. Scope drags, DrawWave_Elastic
            // and the text-box handlers read it before moving a marker so that the width can be
            // kept.
            get { return m_MarkPos[m_nDisp].addrB - m_MarkPos[m_nDisp].addrA; }
        }

        /// <summary>
        /// マーカー幅取得メソッド
        /// </summary>
        /// <returns></returns>
        public int GetMarkWidth()
        {
            // Returns DispArea.Width minus DispArea.Left. For example, Left 1000 and Width 3000
            // give 2000.
            return DispArea.Width - DispArea.Left;
        }

        /// <summary>
        /// 波形幅取得メソッド
        /// </summary>
        /// <returns></returns>
        public int GetWidth()
        {
            // The number of visible addresses, not a pixel width.
            return DispArea.Width;
        }

        /// <summary>
        /// プロパティ MarkPosA
        /// </summary>
        public double MarkPosA
        {
            get
            {
                return m_MarkPos[m_nDisp].addrA;
            }

            set
            {
                // A may not pass B. Any request at or above B parks A on B: with B at 1000, a
                // request of 1500 leaves A at 1000.
                if (value >= m_MarkPos[m_nDisp].addrB)
                {
                    m_MarkPos[m_nDisp].addrA = m_MarkPos[m_nDisp].addrB;
                    return;
                }
                // Negative requests clamp to address 0. The B test runs first, so when B is 0
                // every request ends at 0.
                if (value < 0)
                {
                    m_MarkPos[m_nDisp].addrA = 0;
                    return;
                }
                m_MarkPos[m_nDisp].addrA = (double)value;
            }
        }
        /// <summary>
        /// プロパティ MarkPosB
        /// </summary>
        public double MarkPosB
        {
            get
            {
                return m_MarkPos[m_nDisp].addrB;
            }
            set
            {
                // The B setter keeps A <= B <= the data length, whatever the current view. Before
                // SetReference supplies the settings, only A bounds it.
                if (value <= m_MarkPos[m_nDisp].addrA)
                {
                    m_MarkPos[m_nDisp].addrB = m_MarkPos[m_nDisp].addrA;
                    return;
                }
                // With A at 200 and 4000 data points, a request of 100 leaves B at 200, a request
                // of 5000 gives 4000, and 3000 is stored as given.
                if (m_ArbSetting != null && value > m_ArbSetting.GetMainData())
                {
                    m_MarkPos[m_nDisp].addrB = m_ArbSetting.GetMainData();
                    return;
                }
                m_MarkPos[m_nDisp].addrB = (double)value;
            }
        }

        /// <summary>
        /// マーカー位置を返すメソッド
        /// </summary>
        /// <returns></returns>
        public double GetMarkPosB()
        {
            // Returns the same value as the MarkPosB getter. Callers use its digit count to size
            // the B address field.
            return m_MarkPos[m_nDisp].addrB;
        }

        /// <summary>
        /// プロパティ WaveDataA
        /// 波形データ配列(A Point) の取得
        /// </summary>
        public double WaveDataA
        {
            get
            {
                // Reads the sample at marker A from the displayed buffer and passes the visible
                // address count as the second GetWaveData argument.
                return m_MemManager[m_nDisp].GetWaveData(MarkPosA, m_DispArea.Width);
            }
        }

        /// <summary>
        /// プロパティ WaveDataB
        /// 波形データ配列の(B Point) 取得
        /// </summary>
        public double WaveDataB
        {
            get
            {
                // Same as WaveDataA, but at marker B.
                return m_MemManager[m_nDisp].GetWaveData(MarkPosB, m_DispArea.Width);
            }
        }

        /// <summary>
        /// プロパティ DispArea
        /// 表示波形の範囲
        /// 表示波形を変更したい場合は、DispArea を変更する
        /// </summary>
        public Rectangle DispArea
        {
            get
            {
                return m_DispArea;
            }

            set
            {
                // Only stores the value. Nothing is redrawn until Pic_Wave is refreshed.
                m_DispArea = value;
            }
        }

        /// <summary>
        /// グリッド横線の本数のプロパティ 
        /// 偶数は縦中心線が太く表示される
        /// </summary>
        public int XGridCount
        {
            get
            {
                return m_nXGridCount;
            }
            set
            {
                // DrawGrid uses this count for columns. It draws count-1 vertical lines, and an
                // even count also recolours the middle one with XCenterColor.
                m_nXGridCount = value;
            }
        }

        /// <summary>
        /// グリッド縦線の本数のプロパティ 
        /// 偶数は横中心線が太く表示される
        /// </summary>
        public int YGridCount
        {
            get
            {
                return m_nYGridCount;
            }
            set
            {
                // DrawGrid splits the height into this many rows and draws count-1 horizontal
                // lines. The 2-pixel horizontal centre line is drawn separately on every paint.
                m_nYGridCount = value;
            }
        }

        /// <summary>
        /// 横中心線色のプロパティ
        /// </summary>
        public Color XCenterColor
        {
            get
            {
                return m_XCenterColor;
            }
            set
            {
                // Used only when XGridCount is even, for the vertical line at the middle of the
                // picture box.
                m_XCenterColor = value;
            }
        }

        /// <summary>
        /// 縦中心線色のプロパティ
        /// </summary>
        public Color YCenterColor
        {
            get
            {
                return m_YCenterColor;
            }
            set
            {
                // Colour of the 2-pixel horizontal centre line that DrawGrid draws on every paint,
                // whatever the counts are.
                m_YCenterColor = value;
            }
        }

        /// <summary>
        /// グリッド X 軸の色
        /// </summary>
        public Color XColor
        {
            get { return m_XColor; }
            // Colour of the vertical grid lines.
            set { m_XColor = value; }
        }

        /// <summary>
        /// グリッド Y 軸の色 
        /// </summary>
        public Color YColor
        {
            get { return m_YColor; }
            // Colour of the horizontal grid lines, drawn with a 1.5-pixel pen.
            set { m_YColor = value; }
        }

        #endregion

        #region 構造体宣言
        /// <summary>
        /// 任意波形の独自構造体
        /// </summary>
        private class Marker
        {
            /// <summary>
            /// メインデータ指定アドレス値
            /// </summary>
            public double addrA;

            /// <summary>
            /// ポイント区間Bのアドレス値。
            /// </summary>
            public double addrB;


            /// <summary>
            /// 構造体 Marker のコンストラクタ処理
            /// </summary>
            public Marker()
            {
                // A new pair starts with A at 0 and B at 4194304. These fields are written
                // directly, so B is not limited to the data length until MarkPosB is next
                // assigned.
                addrA = 0;
                addrB = 4194304;
            }
        }

        #endregion

        #region [Constructor / Destructor]

        /// <summary>
        /// Initializes a new instance of the UCtrlMainWave class
        /// コンストラクタ
        /// </summary>
        public UCtrlMainWave()
        {
            int memsize;
            // InitializeComponent must run first, because the m_DrawRect computation below reads
            // Pic_Wave's bounds after its resources have been applied.
            InitializeComponent();

            // Two equal buffers. The one at index m_nDisp is shown and edited, the other holds the
            // undo snapshot, and undo only flips the index, so either buffer must be able to serve
            // as the displayed one.
            m_MemManager = new Memory.MemoryManager[2];
            m_MemManager[0] = new Memory.MemoryManager();
            m_MemManager[1] = new Memory.MemoryManager();

            // Both buffers get the same size, so copies of the data length in either direction fit
            // as long as GetMainData stays within it.
            memsize = 16777216 + 2;
            m_MemManager[0].AllocMemory(memsize);
            m_MemManager[1].AllocMemory(memsize);
            // One marker pair per buffer, indexed like m_MemManager, so an undo swap also brings
            // back the markers that belong to the restored data.
            m_MarkPos = new Marker[2];
            m_MarkPos[0] = new Marker();
            m_MarkPos[1] = new Marker();

            // 描画方法の変更
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint       //描画をWM_PAINTに任せる
                | ControlStyles.UserPaint                //コントロールに描画を任せる
                | ControlStyles.OptimizedDoubleBuffer,   //ダブルバッファ処理を最適化する
                true);

            // 再描画範囲の指定
            m_DrawRect = new System.Drawing.Rectangle(
                Pic_Wave.Left - 10, /* X */
                 Pic_Wave.Top - 10, /* Y */
                 Pic_Wave.Width + 20, /* 幅 */
                 10                 /* 高さ */);
        }
        #endregion

        #region [Public Method]

        /// <summary>
        /// UCtrlMainWave のロードイベントハンドラ処理
        /// </summary>
        private void UCtrlMainWave_Load(object sender, EventArgs e)
        {
            // SetReference must be called before the control loads. Otherwise every default below
            // is skipped, and fields such as m_nRatioX and the grid counts stay 0.
            if (m_ArbSetting == null || m_SplineCtrl == null)
            {
                return;
            }
            m_DrugMode = DrugMark.None;
            m_bDrawGrid = true;
            // Assigning through the property also notifies m_UndoFlagHdr of the Disable state.
            this.UndoFlag = Undo.Disable;
            m_SpSelect = SplineSelect.None;
            m_bSplineMode = false;
            m_nSpIndex = -1;

            // 番地表示
            m_DispArea.X = 0;
            // The initial view spans every address and the full data range.
            m_DispArea.Y = 0;
            int nMainData = m_ArbSetting.GetMainData();
            m_DispArea.Width = nMainData;
            // Height is 32767*2-2 = 65532. With Y at 0, the view runs from data 32767 down to
            // 32767-65532 = -32765, which is what SetDispAreaLabel later prints.
            m_DispArea.Height = 32767 * 2 - 2;
            m_nRatioX = 1;
            m_nRatioY = 1;
            m_nDisp = 0;
            m_OnMarker = DrugMark.None;
            // Sets m_nResolutionX to 1; hScrollProcess and CmbXRatioProcess multiply and divide by
            // this value.
            SetResolution();
            // Menu Marker 番地欄表示
            Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(this.MarkPosA, 8, true);
            Txt_MarkA1.Text = m_ArbSetting.DataToUnit(0, 8, true);
            // The B field width is B's digit count plus 2. With the initial B of 4194304 that is
            // 7+2 = 9 characters.
            int posB = (int)this.MarkPosB;
            int nLength = 0;
            nLength = posB.ToString().Length;
            Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(this.MarkPosB, nLength + 2, true);
            Txt_MarkB1.Text = m_ArbSetting.DataToUnit(0, 8, true);
            Txt_MarkWidth.Text = m_ArbSetting.WidthToUnit(this.MarkPosA,
             this.MarkPosB, nLength + 2, true);
            // 表示領域ラベル（Start番地）
            Lbl_StartX.Text = m_ArbSetting.DataToUnit(0, 8, true);
            // 表示領域ラベル（End番地）
            nLength = 0;
            nLength = nMainData.ToString().Length;
            Lbl_EndX.Text = m_ArbSetting.AddrToUnit(nMainData, nLength + 2, true);
            // 表示領域ラベル（Max）
            Lbl_MaxY.Text = m_ArbSetting.DataToUnit(32767, 8, true);
            // 表示領域ラベル（Min）
            Lbl_MinY.Text = m_ArbSetting.DataToUnit(-32767, 8, true);
            // 表示領域ラベル（Y Center）
            nLength = 0;
            nLength = ((int)(nMainData / 2)).ToString().Length;
            Lbl_CenterY.Text = m_ArbSetting.AddrToUnit((double)(int)(nMainData / 2), nLength + 2, true);
            // カーソルラベル表示（枠から外れると、リセットする）
            Lbl_XPos.Text = this.m_ArbSetting.AddrToUnit(0, 8, true);
            Lbl_YPos.Text = this.m_ArbSetting.DataToUnit(0, 8, true);
            // 各単位を設定
            Lbl_UnitX1.Text = m_ArbSetting.CurrentUnitX;
            Lbl_UnitX2.Text = m_ArbSetting.CurrentUnitX;
            Lbl_UnitY1.Text = m_ArbSetting.CurrentUnitY;
            Lbl_UnitY2.Text = m_ArbSetting.CurrentUnitY;

            // Zoom の選択値を初期化
            Cmb_ZoomX.SelectedIndex = 0;
            // Setting the index raises SelectedIndexChanged, so CmbYRatioProcess runs and resets
            // the Y view to ratio 1 with the scroll bar disabled.
            Cmb_ZoomY.SelectedIndex = 0;

            // Rebuilding the X list ends by selecting index 0, which runs CmbXRatioProcess and
            // resets the X view to the whole data.
            ChangeZoomXSetting();

            // Ten columns and eight rows. Both counts are even, so DrawGrid also recolours the
            // middle vertical line.
            m_nXGridCount = 10;
            m_nYGridCount = 8;
            m_XCenterColor = Color.FromArgb(208, 208, 208);
            m_YCenterColor = Color.FromArgb(176,128, 208);
            m_XColor = Color.FromArgb(208, 208, 208);
            m_YColor = Color.FromArgb(208, 208, 208);

            // 単位変更イベントに登録
            m_ArbSetting.m_UnitChangeEvent += new DataArbMain.ArbSetting.UnitChangeEventHandler(OnUnitChange);
        }

        /// <summary>
        /// Zoom 倍率コンボボックスの設定内容を変更
        /// </summary>
        public void ChangeZoomXSetting()
        {
            // Zoom X 倍率設定をセット
            m_ArbSetting.GetZoomXList(ref m_ZoomXList);

            // The largest usable zoom depends on the data length, so the list is cut off at the
            // step that CheckZoomX picks for it.
            int nMainData = m_ArbSetting.GetMainData();
            DataCommon.EnumZoomXType checkZoomResult = CheckZoomX(nMainData);

            Cmb_ZoomX.Items.Clear();

            // Items are added in the enum's declared order, and the loop stops after the item
            // equal to checkZoomResult, so that item is the last entry. ChangeXRatio later maps
            // combo index i to ratio 2^i.
            foreach (DataCommon.EnumZoomXType setZoomX in Enum.GetValues(typeof(DataCommon.EnumZoomXType)))
            {
                Cmb_ZoomX.Items.Add(DataCommon.EnumTextMgr.GetDispText(setZoomX));
                if (setZoomX == checkZoomResult)
                {
                    break;
                }
            }
            // After Clear, selecting index 0 changes the selection. SelectedIndexChanged then runs
            // and the X view returns to ratio 1.
            Cmb_ZoomX.SelectedIndex = 0;
        }

        /// <summary>
        /// Zoom 倍率コンボボックスの設定値をチェック
        /// </summary>
        public DataCommon.EnumZoomXType CheckZoomX(int rDataCont)
        {
            DataCommon.EnumZoomXValue enum_DataCount = DataCommon.EnumZoomXValue.ZoomX_4;
            DataCommon.EnumZoomXType enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_4;
            // The data count is divided by the ZoomX_BaseP4 base. The quotient is compared against
            // ascending EnumZoomXValue thresholds, and the first threshold it does not exceed
            // picks the matching EnumZoomXType.
            enum_DataCount = (DataCommon.EnumZoomXValue)(rDataCont / (int)DataCommon.EnumZoomXBase.ZoomX_BaseP4);
            // A non-zero remainder means the count is not a whole multiple of the base. In that
            // case each branch steps up to the next larger zoom type.
            int nBp8 = (rDataCont % (int)DataCommon.EnumZoomXBase.ZoomX_BaseP4);
            if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_4)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_4;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_8;
                }
            }
            else if(enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_8)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_8;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_16;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_16)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_16;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_32;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_32)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_32;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_64;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_64)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_64;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_128;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_128)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_128;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_256;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_256)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_256;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_512;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_512)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_512;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_1024;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_1024)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_1024;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_2048;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_2048)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_2048;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_4096;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_4096)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_4096;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_8192;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_8192)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_8192;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_16384;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_16384)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_16384;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_32768;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_32768)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_32768;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_65536;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_65536)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_65536;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_131072;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_131072)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_131072;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_262144;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_262144)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_262144;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_524288;
                }
            }
            else if (enum_DataCount <= DataCommon.EnumZoomXValue.ZoomX_524288)
            {
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_524288;
                if (nBp8 != 0)
                {
                    enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_1048576;
                }
            }
            else
            {
                // Quotients above the ZoomX_524288 threshold all map to the largest type, whatever
                // the remainder.
                enum_ZoomResult = DataCommon.EnumZoomXType.ZoomX_1048576;
            }
            return enum_ZoomResult;
        }

        /// <summary>
        /// マーカーの位置を全体に反映するためにProtect の OnPaint をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void UCtrlMainWave_Paint(object sender, PaintEventArgs e)
        {
            double posX;

            //  マーカーを再描画
            if (m_MarkPos[m_nDisp].addrB >= m_DispArea.Left && m_MarkPos[m_nDisp].addrB <= m_DispArea.Right)
            {
                // B's tab is drawn 2 pixels to the right of its line and A's tab 7 pixels to the
                // left of its line, so coinciding markers put their tabs on opposite sides. Both
                // tabs are 10 by 10 and sit in the strip that m_DrawRect covers.
                posX = GetMarkClientPosX(DrugMark.B);
                // The tab colours must match m_ColorA and m_ColorB exactly, because
                // UCtrlMainWave_MouseMove recognises a tab by the screen colour under the cursor.
                using (SolidBrush brush = new SolidBrush(m_ColorB))
                {
                    Rectangle rect = new Rectangle(
                        Pic_Wave.Left + (int)posX + 2,
                        (Pic_Wave.Top - 10),
                        (10), (10));
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
            if (m_MarkPos[m_nDisp].addrA >= m_DispArea.Left && m_MarkPos[m_nDisp].addrA <= m_DispArea.Right)
            {
                posX = GetMarkClientPosX(DrugMark.A);
                using (SolidBrush brush = new SolidBrush(m_ColorA))
                {
                    Rectangle rect = new Rectangle(
                        Pic_Wave.Left + (int)posX - 7,
                        (Pic_Wave.Top - 10),
                        (10), (10));
                    e.Graphics.FillRectangle(brush, rect);
                }
            }

        }

        /// <summary>
        /// UCtrlMainWave が MouseDown Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void UCtrlMainWave_MouseDown(object sender, MouseEventArgs e)
        {
           // Only a left click inside the tab strip, with no modifier keys, can start a drag here.
           if (e.Button != MouseButtons.Left)
             return;

           // その場所にマーカがなければ処理しない
           if (m_DrawRect.Contains(new Point(e.X, e.Y)) != true)
             return;
           if (Control.ModifierKeys == Keys.None)
           {
             // Moving focus to Pic_Wave raises Leave on a marker text box that had focus, so a
             // typed address is applied before the drag starts.
             this.Pic_Wave.Focus();
             // m_OnMarker was set by the last mouse move over a tab, so the drag takes whichever
             // tab the cursor was last seen on.
             if (m_OnMarker == DrugMark.A)
             {
               m_DrugMode = DrugMark.A;
               return;
             }
             else if (m_OnMarker == DrugMark.B)
             {
               m_DrugMode = DrugMark.B;
               return;
             }
             else
             {
               m_DrugMode = DrugMark.None;
               return;
             }
           }

        }

        /// <summary>
        /// UCtrlMainWave が MouseMove Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void UCtrlMainWave_MouseMove(object sender, MouseEventArgs e)
        {
            //マウス位置が範囲外では処理しない
            System.Drawing.Rectangle pictureBoxR = new System.Drawing.Rectangle(Pic_Wave.Location, Pic_Wave.Size);
           // Outside both the tab strip and Pic_Wave's bounds the cursor is reset, but only while
           // no drag is active, so an active drag keeps its resize cursor.
           if (m_DrawRect.Contains(new Point(e.X, e.Y)) != true
           && pictureBoxR.Contains(new Point(e.X, e.Y)) != true)
           {
             if( m_DrugMode == DrugMark.None )
             {
               this.Cursor = Cursors.Arrow;
             }
             return;
           }

            // マーカ上か調べる。
            System.Drawing.Color color;
            // A 1x1 bitmap receives the screen pixel under the cursor. The tabs are painted, not
            // controls, so comparing this colour with the tab colours is how a tab is found.
            System.Drawing.Point point = new Point(e.X, e.Y);
            System.Drawing.Size size = new Size(1, 1);
            System.Drawing.Bitmap bmp = new Bitmap(1, 1);
            using (Graphics pictureGraphics = Graphics.FromImage(bmp))
            {
                /* クライアント座標を画面座標に変換し、その位置の色を取得 */
                pictureGraphics.CopyFromScreen(this.PointToScreen(point), new System.Drawing.Point(0, 0), size, CopyPixelOperation.SourceCopy);
                color = bmp.GetPixel(0, 0);
            }

            // Hover detection runs only when no drag is active, so m_OnMarker keeps naming the
            // dragged marker for the whole drag.
            if (m_DrugMode == DrugMark.None)
            {
                if (color.ToArgb() == m_ColorA.ToArgb())
                {
                    this.Cursor = Cursors.SizeWE;
                    m_OnMarker = DrugMark.A;
                }
                else if (color.ToArgb() == m_ColorB.ToArgb())
                {
                    this.Cursor = Cursors.SizeWE;
                    m_OnMarker = DrugMark.B;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                    m_OnMarker = DrugMark.None;
                }
            }

            // The width is read before either marker moves; scope mode keeps this width.
            double width = MarkWidth;
            // e.X is in this control's coordinates, so Pic_Wave.Left is subtracted before
            // converting to an address.
            int pos = (int)ClientPosToAddr(e.X - Pic_Wave.Left);
            int nLength = 0;
            // The B address field is sized by the width's digit count plus 2. A width of 500 gives
            // 5.
            nLength = width.ToString().Length;
            int nMainData = m_ArbSetting.GetMainData();
            switch (m_DrugMode)
            {
                case DrugMark.A:
                    {
                        // Without scope, A simply follows the cursor, and the setter keeps it
                        // within [0, B].
                        this.MarkPosA = (int)pos;
                        if (Chk_Scope.Checked)
                        {
                            MarkPosB = MarkPosA + width;
                            // Example with 4000 points, A at 3400, B at 3900 and width 500: moving
                            // A to 3600 makes B 4100, which the setter clamps to 4000. This block
                            // then shifts the pair back to 3500–4000, so the width stays 500.
                            if (MarkPosB >= nMainData)
                            {
                                MarkPosA = nMainData - width;
                                MarkPosB = nMainData;
                            }
                            this.Txt_MarkB0.Text =
                               m_ArbSetting.AddrToUnit(this.MarkPosB, nLength + 2, true);
                            this.Txt_MarkB1.Text = m_ArbSetting.DataToUnit(WaveDataB, 8, true);
                        }
                        Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
                        Txt_MarkA1.Text = m_ArbSetting.DataToUnit(WaveDataA, 8, true);
                        break;
                    }
                case DrugMark.B:
                    {
                        MarkPosB = pos;
                        if (Chk_Scope.Checked)
                        {
                            MarkPosA = MarkPosB - width;
                            // Example with A at 300, B at 800 and width 500: dragging B to 400
                            // gives A = -100, which the setter clamps to 0. The pair is then reset
                            // to 0–500.
                            if (MarkPosA <= 0)
                            {
                                MarkPosB = width;
                                MarkPosA = 0;
                            }
                            Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
                            Txt_MarkA1.Text = m_ArbSetting.DataToUnit(WaveDataA, 8, true);
                        }
                        Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
                        Txt_MarkB1.Text = m_ArbSetting.DataToUnit(WaveDataB, 8, true);
                        break;
                    }
                default:
                    {
                       // No drag is in progress, so nothing moved and nothing is refreshed.
                       return;
                    }
            }

            //共通処理ここから  
            Txt_MarkWidth.Text = m_ArbSetting.WidthToUnit(MarkPosA,
                 MarkPosB, nLength + 2, true);
            // Refresh repaints the wave and the marker lines at once. Invalidate followed by
            // Update repaints the tab strip at once too, so the tabs keep pace with the lines
            // during a fast drag.
            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect, false);
            this.Update();
        }

        /// <summary>
        /// UCtrlMainWave が MouseUp Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void UCtrlMainWave_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any drag and repaints the lines and tabs at their final positions.
            m_DrugMode = DrugMark.None;
            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Pic_Wave Control が OnPaint Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void Pic_Wave_Paint(object sender, PaintEventArgs e)
        {
            Graphics grph = e.Graphics;

            // All drawing for the picture box is done by DrawWave_Main on the Graphics that the
            // paint event supplies.
            DrawWave_Main(grph);
        }

        /// <summary>
        /// Pic_Wave Control が MouseDown Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void Pic_Wave_MouseDown(object sender, MouseEventArgs e)
        {
            // Modifier state is read once here. Only "no modifiers" and "exactly Ctrl" are
            // handled, so Shift- or Alt-clicks do nothing.
            Keys keyData = Control.ModifierKeys;
            if (e.Button != MouseButtons.Left)
                return;
            if (keyData == (Keys.None))
            {
                this.Pic_Wave.Focus();
                // In spline mode a plain click first updates the spline selection and then still
                // reaches the marker hit test, so one click can both select a point and start a
                // marker drag.
                if (this.m_bSplineMode == true)
                {
                    // スプライン選択状態を切り換える
                    this.m_SpSelect = m_SplineCtrl.ChangeSplineSelect(e.X, e.Y, ref m_nSpIndex);
                    this.Pic_Wave.Refresh();
                    this.Invalidate(m_DrawRect);
                }

                //マウス位置より、マーカ位置を取得
                double posMarkA = GetMarkClientPosX(DrugMark.A);
                double posMarkB = GetMarkClientPosX(DrugMark.B);
                // A hit is either the line's exact pixel or, for A, up to 10 pixels to its left
                // within the top 10 rows. B's zone is the mirror image to the right, matching
                // where UCtrlMainWave_Paint places the tabs. A is tested first, so A wins where
                // the zones overlap.
                if (e.X == posMarkA ||
                     (e.X <= posMarkA && e.X >= posMarkA - 10 && e.Y <= 10))
                {
                    m_DrugMode = DrugMark.A;
                    return;
                }
                else if (e.X == posMarkB ||
                    (e.X >= posMarkB && e.X <= posMarkB + 10 && e.Y <= 10))
                {
                    m_DrugMode = DrugMark.B;
                    return;
                }
                else
                {
                    m_DrugMode = DrugMark.None;
                    return;
                }
            }
            if (keyData == (Keys.Control))
            {
                // In spline mode, a Ctrl+click that hits no existing point marks a new point,
                // which is added on mouse-up.
                if (this.m_bSplineMode == true)
                {
                    // スプライン選択状態を切り換える
                    if (m_SplineCtrl.ChangeSplineSelect(e.X, e.Y, ref m_nSpIndex) == SplineSelect.None)
                        this.m_SpSelect = SplineSelect.New;
                    this.Pic_Wave.Refresh();
                    this.Invalidate(m_DrawRect);
                    return;
                }
            }
        }

        /// <summary>
        /// Pic_Wave Control が MouseMove Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void Pic_Wave_MouseMove(object sender, MouseEventArgs e)
        {
            //マウス位置より、マーカ位置を取得
            if (e.X < 0 || e.X > Pic_Wave.ClientSize.Width || e.Y < 0 || e.Y > Pic_Wave.ClientSize.Height) return;
            // The cursor readouts update on every move inside the picture box, whether or not a
            // drag is active.
            Lbl_XPos.Text = m_ArbSetting.AddrToUnit(ClientPosToAddr(e.X), 8, true);
            Lbl_YPos.Text = m_ArbSetting.DataToUnit(ClientPosToData(e.Y), 8, true);

            // While a spline point is selected, the mouse moves that point instead of a marker,
            // and the marker code below is skipped.
            if (m_SpSelect == SplineSelect.Select)
            {
               // Both arrays are written at m_nSpIndex, so it must be a valid index whenever the
               // state is Select.
               m_SplineCtrl.SplineDataX[m_nSpIndex] = ClientPosToAddr(e.X);
               m_SplineCtrl.SplineDataY[m_nSpIndex] = ClientPosToData(e.Y);

               Pic_Wave.Refresh();
               this.Invalidate(m_DrawRect);

               return;
            }

            // Here e.X is already in Pic_Wave coordinates, so it compares directly with the marker
            // pixel columns.
            double posMarkA = GetMarkClientPosX(DrugMark.A);
            double posMarkB = GetMarkClientPosX(DrugMark.B);
            if (m_DrugMode == DrugMark.None)
            {
                // Only the exact marker column shows the resize cursor here. A drag can also start
                // from the 10-pixel zone handled in Pic_Wave_MouseDown.
                if (e.X == posMarkA)
                {
                    this.Pic_Wave.Cursor = Cursors.SizeWE;
                }
                else if (e.X == posMarkB)
                {
                    this.Pic_Wave.Cursor = Cursors.SizeWE;
                }
                else if (this.m_bSplineMode == true)
                {
                    this.Pic_Wave.Cursor = Cursors.Cross;
                }
                else
                {
                    this.Pic_Wave.Cursor = Cursors.Arrow;
                }
            }

            
            double width = MarkWidth;
            // No offset is subtracted, unlike in the control-level handler, because this event
            // comes from Pic_Wave itself.
            int pos = (int)ClientPosToAddr(e.X);
            int nLength = 0;
            nLength = width.ToString().Length;
            int nMainData = m_ArbSetting.GetMainData();
            switch (m_DrugMode)
            {
                case DrugMark.A:
                    {
                        MarkPosA = pos;
                        if (Chk_Scope.Checked)
                        {
                            this.MarkPosB = MarkPosA + width;
                            // The clamp test and the reset both use the data length.
                            if (MarkPosB >= nMainData)
                            {
                                // Example with 1000 points and width 200: moving A to 900 makes B
                                // 1100, which is clamped to 1000, so the pair is shifted to
                                // 800–1000.
                                MarkPosA = nMainData - width;
                                MarkPosB = nMainData;
                            }
                            Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
                            Txt_MarkB1.Text = m_ArbSetting.DataToUnit(WaveDataB, 8, true);
                        }
                        Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
                        Txt_MarkA1.Text = m_ArbSetting.DataToUnit(WaveDataA, 8, true);
                        break;
                    }
                case DrugMark.B:
                    {
                        MarkPosB = pos;
                        if (Chk_Scope.Checked)
                        {
                            MarkPosA = MarkPosB - width;
                            // Example with width 300: dragging B to 100 gives A = -200, which
                            // becomes 0, and the pair is reset to 0–300.
                            if (MarkPosA <= 0)
                            {
                                MarkPosB = width;
                                MarkPosA = 0;
                            }
                            Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
                            Txt_MarkA1.Text = m_ArbSetting.DataToUnit(WaveDataA, 8, true);
                        }
                        Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
                        Txt_MarkB1.Text = m_ArbSetting.DataToUnit(WaveDataB, 8, true);
                        break;
                    }
                default:
                    {
                       return;
                    }
            }

            //共通処理ここから  
            Txt_MarkWidth.Text = m_ArbSetting.WidthToUnit(MarkPosA,
                 MarkPosB, nLength + 2, true);
            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Pic_Wave Control が MouseUp Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void Pic_Wave_MouseUp(object sender, MouseEventArgs e)
        {
            // The drag ends on any release, before the spline checks run.
            m_DrugMode = DrugMark.None;

            if (this.m_bSplineMode == false)
                return;

            // A release outside the picture box commits nothing and leaves m_SpSelect unchanged.
            if (e.X < 0 || e.X > Pic_Wave.ClientSize.Width || e.Y < 0 || e.Y > Pic_Wave.ClientSize.Height) return;
            //マウス位置より、マーカ位置を決める
            double posMarkX = ClientPosToAddr(e.X);
            double posMarkY = ClientPosToData(e.Y);

            // スプライン更新
            m_SplineCtrl.UpdateDataGrid(posMarkX, posMarkY, m_SpSelect);
            // Resetting the state after the commit stops the next mouse move from dragging the
            // point further.
            m_SpSelect = SplineSelect.None;

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Txt_MarkA0 から Focus を失ったとき。
        /// <param name="e">イベント</param>
        /// </summary>
        private void Txt_MarkA0_Leave(object sender, EventArgs e)
        {
            // B位置よりも大きければエラー
            double posA = m_ArbSetting.RInt(
                m_ArbSetting.UnitToAddr(Txt_MarkA0.Text));
            // Without scope, an A beyond B is refused: the field is rewritten with the current A
            // and nothing moves.
            if (posA > MarkPosB && !Chk_Scope.Checked)
            {
                Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
                return;
            }
            int nLength = 0;
            double posWidth = 0;
            int nMainData = m_ArbSetting.GetMainData();
            if (Chk_Scope.Checked)
            {
                // マーカ間の幅は変更しない。
                double width = MarkWidth;

                // Example with 4000 points and width 500: typing 3700 would end at 4200, so the
                // block is placed at 3500–4000 instead. Typing 1000 gives 1000–1500.
                if (posA + width > nMainData)
                {
                    // 終了アドレスをオーバする場合は、終了アドレスと一致させる
                    MarkPosA = 0;
                    // A is zeroed first so that the B setter's lower bound cannot hold B back, and
                    // B is set before A so that A's upper bound is already the new B.
                    MarkPosB = nMainData;
                    MarkPosA = nMainData - width;
                }
                else
                {
                    MarkPosA = 0;
                    MarkPosB = posA + width;
                    MarkPosA = posA;
                }

                // Width 計算
                posWidth = GetMarkPosB();
                // The B field width is the new B's digit count plus 2.
                nLength = posWidth.ToString().Length;

                Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
            }
            else
            {
                // 範囲に指定されていない
                MarkPosA = posA;
                // Width 計算
                posWidth = GetMarkPosB();
                nLength = posWidth.ToString().Length;

                // Only A moved in this branch, so the width field is recomputed. In scope mode the
                // B field is rewritten instead.
                Txt_MarkWidth.Text =
                  m_ArbSetting.WidthToUnit(MarkPosA,
                    MarkPosB, nLength + 2, true);
            }
            // The A field is rewritten from the stored A, so any clamping by the setter, such as a
            // negative entry becoming 0, shows in the text.
            Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
            Txt_MarkA1.Text = m_ArbSetting.DataToUnit(WaveDataA, 8, true);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Txt_MarkB0 から Focus を失ったとき。
        /// <param name="e">イベント</param>
        /// </summary>
        private void Txt_MarkB0_Leave(object sender, EventArgs e)
        {
            // A位置よりも小さければエラー
            double posB = m_ArbSetting.RInt(
                m_ArbSetting.UnitToAddr(Txt_MarkB0.Text));
            int nLength = 0;
            double posWidth = 0;
            // Without scope, a B below A is refused, and the field is restored from the current B.
            if (posB < MarkPosA && !Chk_Scope.Checked)
            {
                // 計算して戻す
                posWidth = GetMarkPosB();
                nLength = posWidth.ToString().Length;
                Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
                return;
            }
            if (Chk_Scope.Checked)
            {
                // マーカ間の幅は変更しない。
                double width = MarkWidth;

                // Example with width 500: typing 300 would put A at -200, so the pair becomes
                // 0–500. Typing 2000 gives 1500–2000.
                if (posB - width < 0)
                {
                    // 開始アドレス計算結果がマイナスなら
                    MarkPosA = 0;
                    MarkPosB = width;
                }
                else
                {
                    // Same order as in Txt_MarkA0_Leave: A to 0, then B, then A, so neither setter
                    // clamps against the old pair.
                    MarkPosA = 0;
                    MarkPosB = posB;
                    MarkPosA = posB - width;
                }
                Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
            }
            else
            {
                // The setter limits B to the range from A to the data length.
                MarkPosB = posB;
                // Width 計算
                posWidth = GetMarkPosB();
                nLength = posWidth.ToString().Length;

                Txt_MarkWidth.Text =
                  m_ArbSetting.WidthToUnit(MarkPosA,
                    MarkPosB, nLength + 2, true);
            }
            // Both branches end here, so the B text always shows the stored, possibly clamped,
            // value.
            posWidth = GetMarkPosB();
            nLength = posWidth.ToString().Length;
            Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
            Txt_MarkB1.Text = m_ArbSetting.DataToUnit(WaveDataB, 8, true);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Txt_MarkWidth から Focus を失ったとき。
        /// <param name="e">イベント</param>
        /// </summary>
        private void Txt_MarkWidth_Leave(object sender, EventArgs e)
        {
            int nMainData = m_ArbSetting.GetMainData();
            // 幅最大数内での入力値エラーはデフォルトスルーをバックアップ
            double posWidth = m_ArbSetting.RInt(
                m_ArbSetting.UnitToAddr(Txt_MarkWidth.Text));

            if (posWidth > nMainData)
            {
                // 幅が管理領域最大数を超えていたらそれを渡す
                posWidth = nMainData;
            }
            // Example with 4000 points and A at 3000: an entry of 2000 is cut to 1000, so B lands
            // on 4000. A negative entry passes both checks, and the B setter then holds B at A,
            // giving width 0.
            if (MarkPosA + posWidth > nMainData)
            {
                // 幅を加えると領域を超えてたら、計算値ではなく、できる限界値を設定
                posWidth = nMainData - MarkPosA;
            }

            // マーカB位置に計算結果を反映し、マーカ位置表示に反映
            MarkPosB = MarkPosA + posWidth;
            int nLength = 0;
            // The width text is rewritten from the markers, so the user sees whatever clamping
            // happened.
            nLength = GetMarkPosB().ToString().Length;
            Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);

            // Width 再計算
            Txt_MarkWidth.Text =
              m_ArbSetting.WidthToUnit(MarkPosA,
                MarkPosB, nLength + 2, true);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Enter でリーブと等価なイベント処理（タブ順で入力欄移動）
        /// <param name="e">イベント</param>
        /// </summary>
        private void Txt_MarkA0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in any of these fields moves focus, which raises Leave and so applies the
            // typed value.
            PressEnterProcess(e);
        }

        /// <summary>
        /// Enter でリーブと等価なイベント処理（タブ順で入力欄移動）
        /// <param name="e">イベント</param>
        /// </summary>
        private void Txt_MarkB0_KeyPress(object sender, KeyPressEventArgs e)
        {
            PressEnterProcess(e);
        }

        /// <summary>
        /// Enter でリーブと等価なイベント処理（タブ順で入力欄移動）
        /// <param name="e">イベント</param>
        /// </summary>
        private void Txt_MarkWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            PressEnterProcess(e);
        }

        /// <summary>
        /// Enter でリーブと等価なイベント処理（タブ順で入力欄移動）
        /// <param name="e">イベント</param>
        /// </summary>
        private void Chk_Scope_KeyPress(object sender, KeyPressEventArgs e)
        {
            PressEnterProcess(e);
        }

        /// <summary>
        /// Enter でリーブと等価なイベント処理（タブ順で入力欄移動）
        /// <param name="e">イベント</param>
        /// </summary>
        private void Cmb_ZoomX_KeyPress(object sender, KeyPressEventArgs e)
        {
            PressEnterProcess(e);
        }

        /// <summary>
        /// Enter でリーブと等価なイベント処理（タブ順で入力欄移動）
        /// <param name="e">イベント</param>
        /// </summary>
        private void Cmb_ZoomY_KeyPress(object sender, KeyPressEventArgs e)
        {
            PressEnterProcess(e);
        }

        /// <summary>
        /// Cmb_ZoomX のSelectedIndexChanged の変更が発生。
        /// <param name="e">イベント</param>
        /// </summary>
        private void Cmb_ZoomX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view is recomputed first, so the labels and the repaint use the new area.
            CmbXRatioProcess(Cmb_ZoomX, Scrl_Horizontal);
            SetDispAreaLabel(ZoomX.Change);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Cmb_ZoomY のSelectedIndexChanged の変更が発生。
        /// <param name="e">イベント</param>
        /// </summary>
        private void Cmb_ZoomY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ZoomX.Change keeps the current X width, so only the Y labels take new values here.
            CmbYRatioProcess(Cmb_ZoomY, Scrl_Vertical);
            SetDispAreaLabel(ZoomX.Change);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Scrl_Horizontal ValueChanged
        /// <param name="e">イベント</param>
        /// </summary>
        private void Scrl_Horizontal_ValueChanged(object sender, EventArgs e)
        {
            ScrollBar OnScroll;
            OnScroll = sender as ScrollBar;
            // Value changes that CmbXRatioProcess makes in code also raise this event and come
            // through here.
            hScrollProcess(OnScroll);
            SetDispAreaLabel(ZoomX.Change);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Scrl_Vertical ValueChanged
        /// <param name="e">イベント</param>
        /// </summary>
        private void Scrl_Vertical_ValueChanged(object sender, EventArgs e)
        {
            ScrollBar OnScroll;
            OnScroll = sender as ScrollBar;
            // CmbYRatioProcess sets Scroll.Value in code, which raises this event; the new Y and
            // Height are applied here before that method assigns them again.
            vScrollProcess(OnScroll);
            SetDispAreaLabel(ZoomX.Change);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// 指定された番地の波形データを返すメソッド
        /// WaveFormControl への公開メソッド
        /// <param name="x">指定番地</param>
        /// </summary>
        public short GetWaveData(int x)
        {
            int nMainData = m_ArbSetting.GetMainData();
            // Reads from whichever buffer is displayed, passes the data length as the second
            // GetWaveData argument, and narrows the result to short.
            return (short)m_MemManager[m_nDisp].GetWaveData(x, nMainData);
        }

        /// <summary>
        /// 矩形範囲の波形データを計算するメソッド
        /// </summary>
        /// <param name="Elastic">格納する波形データ</param>
        public void DrawWave_Elastic(ElasticControl.ElasticData Elastic)
        {
            // The displayed buffer is first restored from the other buffer together with its saved
            // marker pair, so each call transforms the same source rather than the output of an
            // earlier call.
            this.CopyWaveData(false);

            // With restored markers that enclose no points nothing is transformed, but the restore
            // above has already happened.
            if (MarkWidth <= 0 || Math.Abs(Elastic.m_dEndX - Elastic.m_dStartX) < 0)
                return;

            // Stretches the restored A..B span into the rectangle's X range. It uses MarkPosA and
            // MarkWidth before the markers move.
            CompWaveX(Elastic.m_dStartX, Elastic.m_dEndX - Elastic.m_dStartX);

            // The markers are ordered from the rectangle ends, so a rectangle dragged right to
            // left still gives A <= B. A is first set to 0 so that neither setter clamps
            // against the old pair.
            MarkPosA = 0;
            MarkPosB = Elastic.m_dStartX > Elastic.m_dEndX ? Elastic.m_dStartX : Elastic.m_dEndX;
            MarkPosA = Elastic.m_dStartX <= Elastic.m_dEndX ? Elastic.m_dStartX : Elastic.m_dEndX;

            // m_bFitElse selects the Y transform. False rescales the new span to the rectangle's
            // maximum and minimum, and is skipped when they are equal; true applies amplitude and
            // offset instead.
            if (Elastic.m_bFitElse == false)
            {
                // 最大値／最小値書き込み
                if (Elastic.m_dWaveMax != Elastic.m_dWaveMin)
                    CompMaxMinY(Elastic.m_dWaveMax, Elastic.m_dWaveMin);
            }
            else
            {
                //振幅／オフセットの書き込み
               CompAmpOffsY(Elastic.m_dAmplitude, Elastic.m_dOffset);
            }

            SetMarkPosText(DataCommon.EnumMenuType.None);
        }

        /// <summary>
        /// 描画指示メソッド
        /// </summary>
        /// <param name="dSplineX">格納する波形データ</param>
        /// <param name="dSplineY">描画位置</param>
        public void DrawWave_Spline(ref double[] dSplineX, ref double[] dSplineY,
                                 int nCount, SplineControl.SplineMode Mode)
        {
            // Passed as the last argument to each native routine; it is the same top data value
            // the coordinate helpers scale by.
            const double nMaxCount = 32767d;

            // Any exception ends the call without a redraw. This includes an empty point array,
            // where taking element 0 throws.
            try
            {
               int nMainData = m_ArbSetting.GetMainData();
               switch (Mode)
               {
                  case SplineControl.SplineMode.Liner:
                     {
                        // ref dSplineX[0] gives the native code the first element of the array,
                        // which stays pinned for the call. nCount tells it how many points to
                        // read.
                        Declare.DllFunc.Spline_Hokan_Line(
                           MemHndl, MarkPosA, MarkPosB,
                           ref dSplineX[0],
                           ref dSplineY[0],
                           nCount,
                           (int)nMainData,
                           (int)nMaxCount);
                        break;
                     }
                  case SplineControl.SplineMode.S_Spline:
                     {
                        Declare.DllFunc.Spline_Hokan_Spline(
                           0,
                           MemHndl, MarkPosA, MarkPosB,
                           ref dSplineX[0],
                           ref dSplineY[0],
                           nCount,
                           (int)nMainData,
                           (int)nMaxCount);
                        break;
                     }
                  case SplineControl.SplineMode.C_Spline:
                     {
                        // The first argument is 2 only when the markers cover the whole data, with
                        // A at 0 and B at or past the end; otherwise it is 1.
                        if ((MarkPosA == 0) && (MarkPosB >= nMainData))
                        {
                           Declare.DllFunc.Spline_Hokan_Spline(
                              2,
                              MemHndl, MarkPosA, MarkPosB,
                              ref dSplineX[0],
                              ref dSplineY[0],
                              nCount,
                              (int)nMainData,
                              (int)nMaxCount);
                        }
                        else
                        {
                           Declare.DllFunc.Spline_Hokan_Spline(
                              1,
                              MemHndl, MarkPosA, MarkPosB,
                              ref dSplineX[0],
                              ref dSplineY[0],
                              nCount,
                              (int)nMainData,
                              (int)nMaxCount);
                        }
                        break;
                     }

               }
            }
            catch
            {
                return;
            }

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// 描画指示メソッド
        /// </summary>
        /// <param name="SrcMemHndl">格納する波形データハンドル</param>
        /// <param name="dStartX">波形データを取り込み始める始点指定</param>
        /// <param name="dDstStartX">取得する始点指定</param>
        /// <param name="dLength">取得する幅</param>
        public void AcceptWaveData(int SrcMemHndl, double dStartX, double dDstStartX, double dLength)
        {

            // Writes straight into the displayed buffer without an undo snapshot, so undo needs
            // SetUndoData to be called first.
            m_MemManager[m_nDisp].CopyMemory(SrcMemHndl, dStartX, dDstStartX, dLength);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// WaveFormControl に Group Box Label を書かれるためのメソッド
        /// </summary>
        public void SetDispAreaLabel(ZoomX zoomX)
        {
            int nLength = 0;

            // グリッド軸Label
            // Xstart (min=0)
            nLength = DispArea.Left.ToString().Length;
            // Field widths are the digit count with a minimum of 6, plus 2. Left 0 has one digit,
            // so it is formatted with width 8.
            if (nLength < 6)
                nLength = 6;
            Lbl_StartX.Text =
               m_ArbSetting.AddrToUnit(DispArea.Left, nLength + 2, true);

            // Xend
            nLength = 0;
            // ZoomX.Default also resets the visible width to the whole data length before the end
            // label is built. Change keeps the current area.
            if (zoomX == ZoomX.Default)
            {
                // 全体表示
                int nMaxSample = m_ArbSetting.GetMainData();
                m_DispArea.Width = nMaxSample;
                nLength = nMaxSample.ToString().Length;
                if (nLength < 6)
                    nLength = 6;
                Lbl_EndX.Text = m_ArbSetting.AddrToUnit(DispArea.Right, nLength + 2, true);
            }
            else
            {
                // 変更後（拡大）の表示
                nLength = DispArea.Right.ToString().Length;
                if (nLength < 6)
                    nLength = 6;
                Lbl_EndX.Text = m_ArbSetting.AddrToUnit(DispArea.Right, nLength + 2, true);
            }

            // Ymax, Ymin, Yc
            double posMax = 32767d - DispArea.Top;
            // Y rows count down from 32767. With Y 0 and Height 65532 the top label shows 32767,
            // the bottom 32767-65532 = -32765, and the centre below 32767-(32767+32765)/2 = 1.
            double posMin = 32767d - DispArea.Bottom;
            Lbl_MaxY.Text =
               m_ArbSetting.DataToUnit(posMax, 8, true);
            Lbl_MinY.Text =
               m_ArbSetting.DataToUnit(posMin, 8, true);
            // posMax is reused to hold the midpoint.
            posMax -= (double)(posMax - posMin) / 2;
            Lbl_CenterY.Text =
               m_ArbSetting.DataToUnit(posMax, 8, true);

            // Xc
            posMax = (double)(DispArea.Right + DispArea.Left) / 2;
            // The X centre is the midpoint of Left and Right: Left 1000 and Width 1000 give 1500.
            // Its absolute value sets the digit count.
            int Data = Math.Abs((int)posMax);
            nLength = Data.ToString().Length;
            if (nLength < 6)
                nLength = 6;

            Lbl_CenterX.Text =
               m_ArbSetting.AddrToUnit(posMax, nLength + 2, true);
        }

        /// <summary>
        /// WaveFormControl に マーカー位置（A & B）とマーカ幅を取得するメソッド
        /// </summary>
        public void SetMarkPosText(DataCommon.EnumMenuType type)
        {
            // グリッド軸Label
            // Xstart (min=0)
            Txt_MarkA0.Text = m_ArbSetting.AddrToUnit(MarkPosA, 8, true);
            // A is shown before B might change. The B setter never moves A, so the order is
            // harmless.
            Txt_MarkA1.Text = m_ArbSetting.DataToUnit(WaveDataA, 8, true);

            if (type == DataCommon.EnumMenuType.Width)
            {
                // Select All(Ctrl+A)では、現状のDispAreaを強制的にMarkPosA,Bにセットする必要がある
                MarkPosB = m_DispArea.Width;
            }

            int nLength = 0;
            // The B field width is B's digit count plus 2, and the width field reuses it.
            nLength = GetMarkPosB().ToString().Length;
            Txt_MarkB0.Text = m_ArbSetting.AddrToUnit(MarkPosB, nLength + 2, true);
            Txt_MarkB1.Text = m_ArbSetting.DataToUnit(WaveDataB, 8, true);

            Txt_MarkWidth.Text =
              m_ArbSetting.WidthToUnit(MarkPosA,
                MarkPosB, nLength + 2, true);

            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        /// <summary>
        /// Edit->Undo 実行時
        /// </summary>
        public void EditUndoClickProcess()
        {
            // Flipping the index makes the snapshot buffer and its marker pair the displayed ones,
            // and the previously shown data becomes the snapshot, so a second undo swaps them
            // back.
            m_nDisp = 1 - m_nDisp;
            // After a swap, a Default state becomes Cancel and any other state becomes Default.
            // This tells the handler set in m_UndoFlagHdr which way the last swap went.
            if (m_UndoState == Undo.Default)
                UndoFlag = Undo.Cancel;
            else
                UndoFlag = Undo.Default;
            SetMarkPosText(DataCommon.EnumMenuType.None);
        }

        /// <summary>
        /// Edit->Cut 実行時
        /// </summary>
        public void EditCutClickProcess()
        {
            // The clipboard copy is taken before the delete, so it holds the span being removed.
            // The delete then takes the undo snapshot.
            SetClipBoard();
            EditDeleteClickProcess();
        }

        /// <summary>
        /// Edit->Copy 実行時
        /// </summary>
        public void EditCopyClickProcess()
        {
            // Copy does not change the data, so the undo snapshot is kept.
            SetClipBoard();
        }

        /// <summary>
        /// Edit->Paste 実行時
        /// </summary>
        public void EditPasteClickProcess()
        {
            // The snapshot is taken before the clipboard data is written into the buffer.
            SetUndoData();
            int nLenngth = 0;
            GetClipBoard(ref nLenngth);
            // B becomes A plus the pasted length, and the setter limits it to the data length.
            MarkPosB = MarkPosA + nLenngth;
            SetMarkPosText(DataCommon.EnumMenuType.None);
        }

        /// <summary>
        /// Edit->Delete 実行時
        /// </summary>
        public void EditDeleteClickProcess()
        {
            // Snapshot first, so undo restores the data as it was before the delete.
            SetUndoData();
            int nMainData = m_ArbSetting.GetMainData();
            // DeleteWave receives A, the width and the data length.
            m_MemManager[m_nDisp].DeleteWave(MarkPosA, MarkWidth, nMainData);
            // B collapses onto A afterwards, leaving a width of 0.
            MarkPosB = MarkPosA;
            SetMarkPosText(DataCommon.EnumMenuType.None);
        }

        /// <summary>
        /// マーカ間Max計算
        /// <param name="dStartX">開始番地</param>
        /// <param name="dLength">幅</param>
        /// </summary>
        public double ScopeMax(double dStartX, double dLength)
        {
            // ScopeMax and ScopeMin differ only in the third GetMaxMin argument: 1 here and 0 in
            // ScopeMin.
            return m_MemManager[m_nDisp].GetMaxMin(dStartX, dLength, 1);
        }

        /// <summary>
        /// マーカ間Min計算
        /// <param name="dStartX">開始番地</param>
        /// <param name="dLength">幅</param>
        /// </summary>
        public double ScopeMin(double dStartX, double dLength)
        {
            return m_MemManager[m_nDisp].GetMaxMin(dStartX, dLength, 0);
        }

        /// <summary>
        /// Undo 領域に Memory 内容を保存するメソッド
        /// </summary>
        public void SetUndoData()
        {
            int nMainData = m_ArbSetting.GetMainData();
            // Copies the whole data length of the displayed buffer into the other one. Unlike
            // CopyWaveData(true), it leaves the other buffer's marker pair as it was.
            m_MemManager[1 - m_nDisp].CopyMemory(MemHndl, 0, 0, nMainData);
            UndoFlag = Undo.Default;
        }

        /// <summary>
        /// 波形データをコピーするメソッド
        /// </summary>
        /// <param name="bToUndo">Undo 領域へコピーするか</param>
        public void CopyWaveData(bool bToUndo)
        {
            int nMainWidth = m_ArbSetting.GetMainData();
            // True saves the displayed data and markers into the other buffer; false restores them
            // into the displayed one. Neither path changes m_nDisp or UndoFlag.
            if (bToUndo == true)
            {
                // 内容をUndoバッファへコピー
                m_MemManager[1 - m_nDisp].CopyMemory(
                   m_MemManager[m_nDisp].GetMemHndl(),
                   0, 0, nMainWidth);
                // The fields are written directly, so the copy is exact and no setter clamps it.
                m_MarkPos[1 - m_nDisp].addrA = this.MarkPosA;
                m_MarkPos[1 - m_nDisp].addrB = this.MarkPosB;
                return;
            }
            else
            {
                m_MemManager[m_nDisp].CopyMemory(
                   m_MemManager[1 - m_nDisp].GetMemHndl(),
                   0, 0, nMainWidth);
                // The saved pair is copied back directly, so it is restored exactly.
                m_MarkPos[m_nDisp].addrA = m_MarkPos[1 - m_nDisp].addrA;
                m_MarkPos[m_nDisp].addrB = m_MarkPos[1 - m_nDisp].addrB;

            }
        }

        /// <summary>
        /// 他のコントロールを参照可能にする
        /// </summary>
        /// <param name="ArbSet">参照元のArbSettingの参照</param>
        /// <param name="Ctrl">スプラインコントロールの参照</param>
        public void SetReference(DataArbMain.ArbSetting ArbSet, SplineControl.UCtrlSpline Ctrl)
        {
            // Must be called before the control's Load event, which skips all initialisation while
            // either reference is null.
            m_ArbSetting = ArbSet;
            m_SplineCtrl = Ctrl;
        }

        /// <summary>
        /// Graph表示を再描画
        /// </summary>
        public void PictRedraw()
        {
            // Repaints both the wave area and the marker tab strip above it.
            Pic_Wave.Refresh();
            this.Invalidate(m_DrawRect);
        }

        #endregion

        #region [Private Method]

        /// <summary>
        /// 印刷可能とする
        /// </summary>
        public void PrintWave()
        {
            // The document is created for each call and disposed after printing, so the PrintPage
            // handler is attached to a fresh document every time.
            using (PrintDialog dlg = new PrintDialog())
            {
                using (PrintDocument doc = new PrintDocument())
                {
                    dlg.Document = doc;

                    // Cancelling the dialog prints nothing.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // StandardPrintController prints without the progress dialog that WinForms
                    // shows by default.
                    doc.PrintController = new StandardPrintController();
                    doc.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                    // pd_PrintPage draws the single page during this call.
                    doc.Print();
                }
            }
        }

        /// <summary>
        /// FormClosed 時にポインタを破棄する
        /// </summary>
        public void FreeMemory()
        {
            // Only the constructor allocates these buffers, so no drawing or editing should follow
            // this call.
            m_MemManager[0].FreeMemory();
            m_MemManager[1].FreeMemory();
        }

        /// <summary>
        /// 指定メモリ領域をクリアする
        /// </summary>
        /// <param name="StartX">初期指定</param>
        /// <param name="dLength">幅</param>
        public void ClearMemory(double StartX, double dLength)
        {
            // Acts on the displayed buffer without taking an undo snapshot.
            m_MemManager[m_nDisp].ClearMemory(StartX, dLength);
        }


        /// <summary>
        /// UCtrlMainWave が MouseDown Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void MouseDownProcess(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
              return;

            double posMarkA = GetMarkClientPosX(DrugMark.A);
            double posMarkB = GetMarkClientPosX(DrugMark.B);
            // Same hit test as Pic_Wave_MouseDown: the exact marker column, or the 10-pixel tab
            // zone within the top 10 rows, with A checked first.
            if (e.X == posMarkA ||
                (e.X <= posMarkA && e.X >= posMarkA - 10 && e.Y <= 10))
            {
                m_DrugMode = DrugMark.A;
                return;
            }
            else if (e.X == posMarkB ||
                (e.X >= posMarkB && e.X <= posMarkB + 10 && e.Y <= 10))
            {
                m_DrugMode = DrugMark.B;
                return;
            }
            else
            {
                m_DrugMode = DrugMark.None;
                return;
            }
        }

        /// <summary>
        /// UCtrlMainWave が MouseMove Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private bool MouseMoveProcess(bool bScopeCheck, MouseEventArgs e)
        {
            //マウス位置より、マーカ位置を取得
            if (e.X < 0 || e.X > this.ClientSize.Width || e.Y < 0 || e.Y > this.ClientSize.Height)
                return false;
            // Bounds are this control's client area. The hover zones match the mouse-down test,
            // whereas Pic_Wave_MouseMove reacts only to the exact column.
            double posMarkA = GetMarkClientPosX(DrugMark.A);
            double posMarkB = GetMarkClientPosX(DrugMark.B);
            if (m_DrugMode == DrugMark.None)
            {
                if (e.X == posMarkA ||
                   (e.X <= posMarkA && e.X >= posMarkA - 10 && e.Y <= 10))
                {
                    Cursor = Cursors.SizeWE;
                }
                else if (e.X == posMarkB ||
                    (e.X >= posMarkB && e.X <= posMarkB + 10 && e.Y <= 10))
                {
                    Cursor = Cursors.SizeWE;
                }
                else
                {
                    Cursor = Cursors.Arrow;
                }
            }

            int nMainData = m_ArbSetting.GetMainData();
            // When bScopeCheck is true the pair moves as a block, as Chk_Scope makes it do in the
            // event handlers. No text field is updated in this method.
            double width = MarkWidth;
            int pos = (int)ClientPosToAddr(e.X);
            switch (m_DrugMode)
            {
                case DrugMark.A:
                    {
                        MarkPosA = pos;
                        if (bScopeCheck)
                        {
                            this.MarkPosB = MarkPosA + width;
                            if (MarkPosB >= nMainData)
                            {
                                MarkPosA = nMainData - MarkWidth;
                                MarkPosB = nMainData;
                            }
                        }
                        break;
                    }
                case DrugMark.B:
                    {
                        MarkPosB = pos;
                        if (bScopeCheck)
                        {
                            MarkPosA = MarkPosB - width;
                            if (MarkPosA <= 0)
                            {
                                MarkPosB = width;
                                MarkPosA = 0;
                            }
                        }
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            //共通処理ここから  
            this.Refresh();
            this.Invalidate(m_DrawRect);
            // True is returned only after a marker moved and the control was repainted.
            return true;
        }

        /// <summary>
        /// UCtrlMainWave が MouseUp Event をオーバーライド
        /// <param name="e">イベント</param>
        /// </summary>
        private void MouseUpProcess()
        {
            // Only ends the drag; it does not repaint.
            m_DrugMode = DrugMark.None;
        }

        /// <summary>
        /// 波形描画メソッド
        /// </summary>
        /// <param name="Grph">描画先のGraphics</param>
        private void DrawWave_Main(Graphics Grph)
        {
            // グリッド描画
            if (m_bDrawGrid != false)
                DrawGrid(Grph);

            // The grid is drawn with GDI+ before GetHdc, because the Graphics cannot be used while
            // its device context is taken. Spline points and markers are drawn only after
            // ReleaseHdc.
            IntPtr hdc = IntPtr.Zero;
            IntPtr hPen = IntPtr.Zero;
            IntPtr oldHndle = IntPtr.Zero;

            try
            {
                hdc = Grph.GetHdc();
                // A native 1-pixel pen is selected into the DC for the W_DrawWave2 call, and the
                // old object is put back before the DC is released.
                hPen = Declare.DllFunc.CreatePen(0, 1, 0xFF0000);
                oldHndle = Declare.DllFunc.SelectObject(hdc, hPen);
                // The native routine receives the displayed buffer, the m_DispArea window in data
                // units and the client size in pixels.
                Declare.DllFunc.W_DrawWave2(
                   hdc,
                   m_MemManager[m_nDisp].GetMemHndl(),
                   m_DispArea.X,
                   m_DispArea.Y,
                   m_DispArea.Width,
                   m_DispArea.Height,
                   Pic_Wave.ClientSize.Width,
                   Pic_Wave.ClientSize.Height);
                Declare.DllFunc.SelectObject(hdc, oldHndle);
            }
            catch
            {
                // On an exception the finally block still releases the DC and draws spline points,
                // but this return skips DrawMarker.
                return;
            }
            finally
            {
                Declare.DllFunc.DeleteObject(hPen);
                Grph.ReleaseHdc(hdc);

                // Runs after ReleaseHdc, so GDI+ drawing on Grph is allowed again.
                if (m_bSplineMode == true)
                {
                    // スプライン点表示
                    DrawSpline(Grph);
                }
            }
            // マーカ描画
            DrawMarker(Grph);
        }

        /// <summary>
        /// マーカ描画メソッド
        /// </summary>
        /// <param name="Grph">描画先のGraphics</param>
        private void DrawMarker(Graphics Grph)
        {
            double posMarker;
            // マーカーを再描画
            if (m_MarkPos[m_nDisp].addrB >= m_DispArea.Left && m_MarkPos[m_nDisp].addrB <= m_DispArea.Right)
            {
                posMarker = GetMarkClientPosX(DrugMark.B);
                // A marker at the right edge can map to the client width, one past the last
                // visible column, so it is pulled back to width - 1 to stay visible.
                if ((int)posMarker >= Pic_Wave.ClientSize.Width)
                {
                    posMarker = Pic_Wave.ClientSize.Width - 1;
                }

                //仕様外 マーカの色指定の外部参照はできない
                using (Pen pen = new Pen(m_ColorB))
                {
                    Grph.DrawLine(pen, (float)posMarker, 0F, (float)posMarker, (float)Pic_Wave.ClientSize.Height);
                }
            }
            // A is drawn after B, so when both share a column A's line is the one that shows.
            if (m_MarkPos[m_nDisp].addrA >= m_DispArea.Left && m_MarkPos[m_nDisp].addrA <= m_DispArea.Right)
            {
                posMarker = GetMarkClientPosX(DrugMark.A);
                if ((int)posMarker >= Pic_Wave.ClientSize.Width)
                {
                    posMarker = Pic_Wave.ClientSize.Width - 1;
                }

                //仕様外 マーカの色指定の外部参照はできない
                using (Pen pen = new Pen(m_ColorA))
                {
                    Grph.DrawLine(pen, (float)posMarker, 0F, (float)posMarker, (float)Pic_Wave.ClientSize.Height);
                }
            }
        }

        /// <summary>
        /// グリッド描画メソッド（線のみ）
        /// <param name="Grph">描画先のGraphics</param>
        /// </summary>
        private void DrawGrid(Graphics Grph)
        {
            float cx = 0;
            float endx = Pic_Wave.ClientSize.Width;
            float cy, endy;
            
            using (Pen pen = new Pen(m_YColor, 1.5F))
            {
                // Rows: with 8 rows and a height of 400, lines fall at 50, 100, … 350, seven in
                // all.
                for (int i = 1; i < m_nYGridCount; i++)
                {
                    cy = (float)((double)Pic_Wave.ClientSize.Height / m_nYGridCount * i);
                    Grph.DrawLine(pen, cx, cy, endx, cy);
                }

                cy = (float)0;
                endy = Pic_Wave.ClientSize.Height;
                pen.Color = m_XColor;
                // Columns use XGridCount: 10 columns over 800 pixels put lines at 80, 160, … 720.
                for (int i = 1; i < m_nXGridCount; i++)
                {
                    cx = (float)((double)Pic_Wave.ClientSize.Width / m_nXGridCount * i);
                    Grph.DrawLine(pen, cx, cy, cx, endy);
                }
                // With an even count the middle column coincides with line count/2 and is redrawn
                // in the centre colour.
                if (m_nXGridCount % 2 == 0)
                {
                    // 偶数は中心線の色を変える
                    pen.Color = m_XCenterColor;
                    cx = Pic_Wave.ClientSize.Width / 2;
                    Grph.DrawLine(pen, cx, cy, cx, endy);
                }
            }
            using (Pen penX = new Pen(m_YCenterColor, 2.0F))
            {
                // Integer division: a height of 401 puts the centre line at 200.
                cy = Pic_Wave.ClientSize.Height / 2;
                Grph.DrawLine(penX, 0F, cy, (float)Pic_Wave.ClientSize.Width, cy);
            }
        }

        /// <summary>
        /// スプラインブロット描画メソッド
        /// <param name="Grph">描画先のGraphics</param>
        /// </summary>
        private void DrawSpline(Graphics Grph)
        {
            double[] dSplineDataX = m_SplineCtrl.SplineDataX;
            double[] dSplineDataY = m_SplineCtrl.SplineDataY;
            int nSplineCount = m_SplineCtrl.SplineCount;
            using (Pen penN = new Pen(Color.Aqua))
            {
                using (Pen penS = new Pen(Color.Red))
                {
                    // Indices 0 through SplineCount inclusive are visited, so the arrays need at
                    // least SplineCount + 1 entries.
                    for (int i = 0; i <= nSplineCount; i++)
                    {
                        // Only points inside the visible window are drawn: the address between
                        // Left and Right and the data value between 32767-Bottom and 32767-Top.
                        if (dSplineDataX[i] >= m_DispArea.Left
                           && dSplineDataX[i] <= m_DispArea.Right
                           && dSplineDataY[i] <= 32767 - m_DispArea.Top
                           && dSplineDataY[i] >= Math.Abs(-32767) - m_DispArea.Bottom)
                        {
                            // スプラインの十字点を表示
                            int posX = (int)m_ArbSetting.RInt(AddrToClientPos(dSplineDataX[i]));
                            int posY = (int)m_ArbSetting.RInt(DataToClientPos(dSplineDataY[i]));
                            // The point at SplineIndex is drawn in red and the rest in aqua. Each
                            // mark is a small cross reaching from -3 to +4 pixels around the
                            // point.
                            if (i == m_SplineCtrl.SplineIndex)
                            {
                                Grph.DrawLine(penS, posX, posY - 3, posX, posY + 4);
                                Grph.DrawLine(penS, posX - 3, posY, posX + 4, posY);
                            }
                            else
                            {
                                Grph.DrawLine(penN, posX, posY - 3, posX, posY + 4);
                                Grph.DrawLine(penN, posX - 3, posY, posX + 4, posY);
                            }
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// マーカ位置をクライアントX座標位置に変換
        /// <param name="SelMarker">対象マーカ</param>
        /// </summary>
        private double GetMarkClientPosX(DrugMark SelMarker)
        {
            // 参照設定前は処理しない
            if (this.m_ArbSetting == null)
                return -1;

            // return 変数宣言と処理
            double nRetValue;

            double ratio;
            double addr = 0;
            switch (SelMarker)
            {
                case DrugMark.A:
                    {
                        addr = m_MarkPos[m_nDisp].addrA;
                        break;
                    }
                case DrugMark.B:
                    {
                        addr = m_MarkPos[m_nDisp].addrB;
                        break;
                    }
            }

            // Example: 800 client pixels over a 4000-address window starting at 1000 give a ratio
            // of 0.2, so A at 2000 lands on column 200 after m_ArbSetting.Ceil. The left side is
            // not clamped, so a marker before Left comes out negative.
            ratio = (double)Pic_Wave.ClientSize.Width / m_DispArea.Width;
            nRetValue = m_ArbSetting.Ceil(
               (double)(ratio * (addr - m_DispArea.Left)));
            // A marker at Right maps to exactly the client width, so it is moved onto the last
            // column. With the numbers above, B at 5000 gives 800 and then 799.
            if ((int)nRetValue >= Pic_Wave.ClientSize.Width)
                nRetValue--;

            return nRetValue;
        }

        /// <summary>
        /// クライアントのX座標位置を指定アドレス値に変換
        /// <param name="nCurX">指定クライアントX座標位置</param>
        /// </summary>
        private double ClientPosToAddr(int nCurX)
        {
            double ratio;
            double nLocate;
            ratio = (double)m_DispArea.Width /
                     (double)Pic_Wave.ClientSize.Width;
            // Inverse of GetMarkClientPosX: with 4000 addresses over 800 pixels and Left 1000, x
            // 100 gives 1500. Results are clamped to [Left, Right], so dragging past an edge pins
            // a marker to the visible end.
            nLocate = ratio * nCurX + m_DispArea.Left;
            if (nLocate <= m_DispArea.Left)
                nLocate = m_DispArea.Left;
            else if (nLocate >= m_DispArea.Right)
                nLocate = m_DispArea.Right;
            return (double)nLocate;
        }

        /// <summary>
        /// クライアントのY座標指定を波形座標に変更
        /// <param name="nCurY">指定クライアントY座標位置</param>
        /// </summary>
        private double ClientPosToData(int nCurY)
        {
            const double nScale = 32767d;

            double ratio;
            double nLocate;
            ratio = (double)m_DispArea.Height /
                (double)Pic_Wave.ClientSize.Height;
            // y grows downward while data grows upward, hence 32767 minus the offset. With Height
            // 65532, a 400-pixel client and Top 0, y 200 gives 32767 - 32766 = 1.
            nLocate = nScale - (double)(ratio * nCurY + m_DispArea.Top);
            // Results are kept within -32767 to 32767.
            if (nLocate <= -nScale)
                nLocate = -nScale;
            else if (nLocate >= nScale)
                nLocate = nScale;
            return (double)nLocate;
        }

        /// <summary>
        /// 指定アドレス値をクライアントの画面上の位置に変換
        /// <param name="dAddr">指定アドレス値</param>
        /// </summary>
        public double AddrToClientPos(double dAddr)
        {
            // Same mapping as GetMarkClientPosX but without rounding or edge adjustment, so
            // addresses outside the window give positions outside the client width.
            return (double)Pic_Wave.ClientSize.Width / m_DispArea.Width
               * (dAddr - m_DispArea.Left);
        }

        /// <summary>
        /// 指定データ値をクライアントの画面上の位置に変換
        /// <param name="dData">指定データ値</param>
        /// </summary>
        public double DataToClientPos(double dData)
        {
            const double nScale = 32767d;

            double ratio;
            ratio = (double)Pic_Wave.ClientSize.Height /
                     (double)m_DispArea.Height;

            // Inverse of ClientPosToData. With the numbers used there, data 1 maps back to
            // (32767-1-0)*400/65532 = 200.
            return (nScale - dData - m_DispArea.Top) * ratio;
        }

        /// <summary>
        /// X 方向の分解能を設定する
        /// </summary>
        private void SetResolution()
        {

            // This is the only assignment, so scroll values and addresses are equal.
            m_nResolutionX = 1;
        }

        /// <summary>
        /// 横スクロールバー値変更イベント処理
        /// <param name="Scroll">呼んできたScrollBar識別</param>
        /// </summary>
        private void hScrollProcess(ScrollBar Scroll)
        {
            // Does nothing when the scroll position already equals the visible start.
            if (Scroll.Value == m_DispArea.X / m_nResolutionX)
                return;                                   //Valeに変化がないなら何もしない

            int nMainData = m_ArbSetting.GetMainData();
            m_DispArea.X =
               (int)(Scroll.Value * m_nResolutionX);
            // The width comes from the zoom ratio: 4000 points at ratio 4 show 1000 addresses,
            // starting at the scroll value.
            m_DispArea.Width =
               (int)(nMainData / m_nRatioX);
        }

        /// <summary>
        /// 縦スクロールバー値変更イベント処理
        /// <param name="Scroll">呼んできたScrollBar識別</param>
        /// </summary>
        private void vScrollProcess(ScrollBar Scroll)
        {
            if (Scroll.Value == m_DispArea.Top)
                return;                                   //Valeに変化がないなら何もしない

            m_DispArea.Y = (int)(Scroll.Value);
            // The span is 65536 / ratio in integer division, minus 1: ratio 2 gives 32767 and
            // ratio 4 gives 16383.
            m_DispArea.Height = (int)(m_ArbSetting.RInt(
               65536 / m_nRatioY ) -1 );
        }

        /// <summary>
        /// Zoom X倍率比選択変更イベント処理
        /// <param name="Combo"></param>
        /// <param name="Scroll">Zoom 倍率による Scroll Bar更新表示位置</param>
        /// </summary>
        private void CmbXRatioProcess(ComboBox Combo, ScrollBar Scroll)
        {
            // Ratioで拡大率の2のべき乗値に変更後、現状の値を比較
            ChangeXRatio(Combo.SelectedIndex);
            // Ratio 1 shows all the data, so scrolling is disabled and the area is reset directly.
            if (m_nRatioX == 1)
            {
                // Setting Value raises ValueChanged when the value changes, so hScrollProcess may
                // run before the area is assigned below.
                Scroll.Value = 0;
                Scroll.Enabled = false;
                m_DispArea.X = 0;
                m_DispArea.Width = m_ArbSetting.GetMainData();
            }
            else
            {
                int nMainData = m_ArbSetting.GetMainData();
                // With 4000 points at ratio 4 the window is 1000 addresses.
                int nLargeChange =
                    ((int)(nMainData / m_nRatioX) / m_nResolutionX);
                Scroll.Enabled = true;
                // Maximum is the last address and LargeChange is the window size. A WinForms
                // scroll bar stops the user at Maximum - LargeChange + 1, here 3999 - 1000 + 1 =
                // 3000, so the window ends at 4000.
                Scroll.Maximum = nMainData - 1;
                // Larage
                Scroll.LargeChange = nLargeChange;

                // The current scroll position is kept, so zooming keeps the start address, not the
                // centre.
                m_DispArea.X = (int)(Scroll.Value * m_nResolutionX);
                m_DispArea.Width = (int)(nLargeChange);
            }
        }

        /// <summary>
        /// Zoom Y倍率比選択変更イベント処理
        /// <param name="Combo"></param>
        /// <param name="Scroll">Zoom 倍率による Scroll Bar更新表示位置</param>
        /// </summary>
        private void CmbYRatioProcess(ComboBox Combo, ScrollBar Scroll)
        {
            // Ratioで拡大率の2のべき乗値に変更後、現状の値を比較
            ChangeYRatio(Combo.SelectedIndex);
            if (m_nRatioY == 1)
            {
                Scroll.Value = 0;
                Scroll.Maximum = 32767;
                Scroll.Enabled = false;
                m_DispArea.Y = 0;
                // The same full span that Load sets, 65532.
                m_DispArea.Height = (32767 * 2) - 2;
            }
            else
            {
                // Example: at ratio 2 LargeChange is 32767, and the first zoom sets Value to 16383
                // - 16383 = 0. At ratio 4 it is 16383, giving 16383 - 8191 = 8192.
                int LargeChange = (int)((65534 / m_nRatioY) );

                Scroll.Enabled = true;
                Scroll.Maximum = ( 65536 ) - 3;
                // Larage
                Scroll.LargeChange = LargeChange;
                // Position
                if (Scroll.Value == 0)
                {
                    Scroll.Value = (int)((32767 / 2) - LargeChange / 2);
                }
                else
                {
                    // Later zooms keep the current centre: the midpoint of Top and Bottom minus
                    // half the new window, clamped to [0, Maximum].
                    int nCurValue = (int)(m_DispArea.Top +
                                           (double)((m_DispArea.Bottom - m_DispArea.Top) / 2))
                                           - LargeChange / 2;
                    if (nCurValue > Scroll.Maximum)
                    {
                        Scroll.Value = (int)(Scroll.Maximum);
                    }
                    else if (nCurValue < 0)
                    {
                        Scroll.Value = 0;
                    }
                    else
                    {
                        Scroll.Value = nCurValue;
                    }
                }
                // The area is taken from the clamped scroll value, and Height uses the same
                // formula as vScrollProcess.
                m_DispArea.Y = (int)(Scroll.Value);
                m_DispArea.Height = (int)(m_ArbSetting.RInt(
                   ( 65536 ) / m_nRatioY ) -1 );
            }
        }

        /// <summary>
        /// X 倍率値を設定するメソッド
        /// </summary>
        /// <param name="nRatio">倍率の指数</param>
        private void ChangeXRatio(int nRatio)
        {
            // Combo index i means ratio 2^i: index 0 gives 1 and index 3 gives 8.
            m_nRatioX = (int)Math.Pow(2, nRatio);
        }

        /// <summary>
        /// Y 倍率値を設定するメソッド
        /// </summary>
        /// <param name="nRatio">倍率の指数</param>
        private void ChangeYRatio(int nRatio)
        {
            m_nRatioY = (int)Math.Pow(2, nRatio);
        }

        /// <summary>
        /// Enter キー押下時にタブ順で入力欄を移動する
        /// </summary>
        private void PressEnterProcess(KeyPressEventArgs e)
        {
            // '\r' is Enter. Focus moves to the next control in tab order, or to the previous one
            // with Shift, and Leave on the field being left applies its value.
            if (e.KeyChar == '\r')   // == 13
            {
                this.ProcessTabKey(!(Control.ModifierKeys == Keys.Shift));
            }
        }

        /// <summary>
        /// 矩形範囲の波形データを計算するメソッド
        /// </summary>
        /// <param name="dStartX">伸縮先の開始位置</param>
        /// <param name="dLength">伸縮先の幅</param>
        private int CompWaveX(double dStartX, double dLength)
        {
            int nMainWidth = m_ArbSetting.GetMainData();

            // The source span is the current marker range starting at A for MarkWidth addresses;
            // the destination starts at dStartX and runs for dLength addresses. The manager's
            // return code is passed back to the caller.
            return m_MemManager[m_nDisp].CompWaveX(
               MarkPosA, MarkWidth,
               nMainWidth, dStartX, dLength);
        }

        /// <summary>
        /// 指定アドレス間に、Y軸最大値,最小値データを設定する
        /// <param name="dMax">最大値</param>
        /// <param name="dMin">最小値</param>
        /// </summary>
        private int CompMaxMinY(double dMax, double dMin)
        {
            // Acts on the span starting at A for MarkWidth addresses in the displayed buffer.
            return m_MemManager[m_nDisp].CompMaxMinY(
               MarkPosA, MarkWidth, dMax, dMin);
        }

        /// <summary>
        /// 指定アドレス間に、振幅・オフセットデータを設定する
        /// <param name="dAmp">振幅値</param>
        /// <param name="dOffs">オフセット値</param>
        /// </summary>
        private int CompAmpOffsY(double dAmp, double dOffs)
        {
            // Same span as CompMaxMinY, but amplitude and offset are applied instead of a maximum
            // and minimum.
            return m_MemManager[m_nDisp].CompAmpOffsY(
               MarkPosA, MarkWidth, dAmp, dOffs);
        }

        /// <summary>
        /// マーカ間の波形データをクリップボードへコピーするメソッド
        /// </summary>
        void SetClipBoard()
        {
            // The window handle is passed as an int, together with A and the width, both truncated
            // to whole addresses.
            m_MemManager[m_nDisp].SetClipBoard((int)this.Handle,
               (int)MarkPosA, (int)MarkWidth);
        }

        /// <summary>
        /// 指定された範囲に貼り付けるメソッド
        /// </summary>
        /// <param name="nLength">貼り付け対象の長さ</param>
        void GetClipBoard(ref int nLength)
        {
            int nMainData = m_ArbSetting.GetMainData();
            // The data length is passed along with A and the width, and the pasted length comes
            // back through nLength.
            m_MemManager[m_nDisp].GetClipBoard((int)this.Handle,
               (int)MarkPosA, (int)MarkWidth, nMainData, ref nLength);
        }

        /// <summary>
        /// 印刷できるフレームのサイズを指定するメソッド
        /// Width, Height が印刷エリアの大きさを指定する
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Bitmap の作成
            using (Bitmap bmp = new Bitmap(1024, 512 + (int)m_Font.SizeInPoints))
            {
                // Graphics の作成
                using (Graphics grph = Graphics.FromImage(bmp))
                {
                    // With the 10-point font the bitmap is 1024 by 522 pixels; the extra rows come
                    // from the font size.
                    grph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

                    IntPtr hdc = IntPtr.Zero;
                    IntPtr hPen = IntPtr.Zero;
                    IntPtr hPen1 = IntPtr.Zero;
                    IntPtr oldHndle = IntPtr.Zero;
                    try
                    {
                        // hPen is selected first only so that oldHndle captures the DC's original
                        // object. hPen1 then replaces it and is the pen selected during
                        // W_DrawWave2.
                        hPen = Declare.DllFunc.CreatePen(0, 1, 0);
                        hPen1 = Declare.DllFunc.CreatePen(0, 1, 0xFF0000);
                        // The frame and the middle line are drawn with GDI+ before GetHdc, because
                        // the Graphics cannot be used while its DC is held.
                        using (Pen pen = new Pen(Color.Black, 1))
                        {
                            grph.DrawRectangle(pen, 0, 0, bmp.Width - 1, bmp.Height - 1);
                            grph.DrawLine(pen, 0, bmp.Height / 2, bmp.Width, bmp.Height / 2);
                        }
                        hdc = grph.GetHdc();
                        oldHndle = Declare.DllFunc.SelectObject(hdc, hPen);
                        Declare.DllFunc.SelectObject(hdc, hPen1);
                        // Draws the same visible window as on screen, stretched to the bitmap
                        // size.
                        Declare.DllFunc.W_DrawWave2(
                           hdc,
                           m_MemManager[m_nDisp].GetMemHndl(),
                           m_DispArea.X,
                           m_DispArea.Y,
                           m_DispArea.Width,
                           m_DispArea.Height,
                           bmp.Width,
                           bmp.Height);
                        Declare.DllFunc.SelectObject(hdc, oldHndle);
                    }
                    catch
                    {
                        e.HasMorePages = false;
                        return;
                    }
                    finally
                    {
                        try
                        {
                            // Each handle is checked because the catch can run before it was
                            // created. Errors during cleanup are swallowed so the page still
                            // completes.
                            if (hPen != IntPtr.Zero)
                                Declare.DllFunc.DeleteObject(hPen);
                            if (hPen1 != IntPtr.Zero)
                                Declare.DllFunc.DeleteObject(hPen1);
                            if (hdc != IntPtr.Zero)
                                grph.ReleaseHdc(hdc);
                        }
                        catch
                        {

                        }
                    }

                    // グラフ描画
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // The image spans the margin width at half that height. It starts one text
                    // line plus 2 units below the top margin, leaving room for the Y unit text
                    // above it.
                    e.Graphics.DrawImage(
                       bmp,
                       (float)e.MarginBounds.X,
                       e.MarginBounds.Y + m_Font.GetHeight() + 2F,
                       (float)e.MarginBounds.Width,
                       (float)(e.MarginBounds.Width / 2));
                }
            }

            // 印刷範囲内に収まるように値を描画
            // Y 軸列表示
            try
            {
                // Text positions assume the graph is the margin width by half the margin width.
                // The centre Y label sits a quarter of the width down, and the minimum label one
                // text line above the graph bottom.
                int X = e.MarginBounds.X;
                int Y = e.MarginBounds.Y + (int)m_Font.GetHeight() + 2;
                e.Graphics.DrawString(m_ArbSetting.CurrentUnitY, m_Font,
                   m_Brush, X, e.MarginBounds.Y);
                e.Graphics.DrawString(Lbl_MaxY.Text, m_Font,
                   m_Brush, X, Y);
                e.Graphics.DrawString(Lbl_CenterY.Text, m_Font,
                   m_Brush, X, Y + e.MarginBounds.Width / 2 / 2);
                e.Graphics.DrawString(Lbl_MinY.Text, m_Font,
                   m_Brush, X, Y + e.MarginBounds.Width / 2 - (int)m_Font.GetHeight());
                X = e.MarginBounds.X;
                // The X row starts just below the graph. The start label is at the left, the
                // centre label is centred by its measured width, and the end label and the X unit
                // go near the right edge, the unit one line lower.
                Y = e.MarginBounds.Y + e.MarginBounds.Width / 2 + (int)m_Font.GetHeight() + 2;
                // X 軸行表示
                e.Graphics.DrawString(Lbl_StartX.Text, m_Font,
                   m_Brush, X, Y);
                e.Graphics.DrawString(Lbl_CenterX.Text, m_Font,
                   m_Brush, X + e.MarginBounds.Width / 2 -
                   (int)(e.Graphics.MeasureString(Lbl_CenterX.Text, m_Font).Width / 2), Y);
                e.Graphics.DrawString(Lbl_EndX.Text, m_Font, m_Brush,
                   X + e.MarginBounds.Width -
                   (int)e.Graphics.MeasureString(Lbl_CenterX.Text, m_Font).Width, Y);
                e.Graphics.DrawString(m_ArbSetting.CurrentUnitX, m_Font,
                   m_Brush, X + e.MarginBounds.Width -
                      (int)e.Graphics.MeasureString(m_ArbSetting.CurrentUnitY, m_Font).Width,
                   Y + (int)m_Font.GetHeight());
            }
            catch
            {
                e.HasMorePages = false;
                return;
            }

            // Only one page is printed.
            e.HasMorePages = false;
        }

        /// <summary>
        /// 単位系変更時・再描画イベント処理
        /// </summary>
        private void OnUnitChange()
        {
            // Load 前は処理しない
            if (this.m_ArbSetting == null)
                return;

            // 各単位を設定
            Lbl_UnitX1.Text = m_ArbSetting.CurrentUnitX;
            // The four unit labels are updated before the zoom list is rebuilt.
            Lbl_UnitX2.Text = m_ArbSetting.CurrentUnitX;
            Lbl_UnitY1.Text = m_ArbSetting.CurrentUnitY;
            Lbl_UnitY2.Text = m_ArbSetting.CurrentUnitY;
            // Rebuilding the zoom list selects index 0, which returns the X view to ratio 1 and
            // redraws the labels in the new units.
            ChangeZoomXSetting();
        }

        #endregion
    }
}

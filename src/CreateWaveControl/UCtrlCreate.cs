/*
 * Runs the page-based creation panel of the arbitrary waveform editor. It holds 200 pages of
 * TypeWaveData, and each page describes a parametric, expression or PWF segment laid over an
 * address range StartX–EndX of the main waveform. Text boxes, combos and check boxes write into
 * the page at m_nPage on Leave, Click or SelectedIndexChanged, and most edits end by asking
 * UCtrl_SubWave.MakeWave to rebuild the preview. SetReference must supply the settings object and
 * the main-wave control before the panel is shown. OK and AllOK push built pages into the main
 * wave through AcceptWaveData and then call the close delegate. Open, Save and Print move enabled
 * pages between memory and text files or paper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DataArbMain;
using Declare;
using SubWaveControl;
using ArbMain;
using MainWaveControl;
using Utility;
using CS_WF198x.Properties;
using CS_WF198x.src._31.Dlg_ArbEdit.UCtrlCreate;

namespace CreateWaveControl
{
    /// <summary>
    /// Page state lives in m_WaveData together with the index m_nPage, and nearly every handler
    /// reads or writes m_WaveData[m_nPage]. Any code that changes m_nPage must follow up the way
    /// the navigation handlers do: redisplay with DispWaveParam, move markers A and B of the main
    /// control, repaint it, and rebuild the preview. Otherwise the boxes keep showing the old page
    /// while edits land on the new one.
    /// </summary>
    public class UCtrlCreate : UserControl
    {
        //------------------------------------------------------
        // 変数定義
        //------------------------------------------------------
        // 任意波形作成ページ数
        private const int PageMax = 200;

        // 任意波形全体のデータ
        private Declare.TypeWaveData[] m_WaveData = new Declare.TypeWaveData[PageMax];

        // DLL用別クラス参照
        private DataArbMain.ArbSetting m_ArbSetting = null;

        // メインウェーブ描画用コントロール
        private MainWaveControl.UCtrlMainWave m_MainWaveCtrl = null;

        // ドラッグ用
        private DragData m_DragData = new DragData();

        // 印刷用
        private PrintDataCls m_Print = new PrintDataCls();

        // PWF設定用参照
        private DataArbMain.ArbSetting m_PWFSetting = null;

        /// <summary>
        /// Zero-based index of the page being edited. The page shown to the user as n is
        /// m_WaveData[n - 1], as the one-based nPage set in the constructor and the parsing in
        /// Txt_Page_Leave both show. It starts at 0 and is moved to the first enabled page each
        /// time the panel becomes visible.
        /// </summary>
        private int m_nPage;

        /// <summary>
        /// Name offered by the Open and Save dialogs, with "Untitled" until a file is used. After a
        /// successful open or save it holds the full chosen path. The dialogs offer only the text
        /// before its first '.', so "wave.txt" is offered as "wave".
        /// </summary>
        private string m_strFileName = "Untitled";

        // 閉じるボタンデリゲート

        public UCtrlButtonHdrInfo m_CloseBtnHdr;

        // 数式モードTextBox用配列
        private TextBox[] Txt_Param;

        // 数式モードLabel用配列
        private Label[] Lbl_Param;

        // ページボタン用配列
        Button[] Btn_Page;

        // PWFモードTextBox用配列
        private TextBox[] Txt_ParamPWF;

        // PWFモードLabel用配列
        private Label[] Lbl_ParamPWF;

        //------------------------------------------------------
        // コンストラクタ
        //------------------------------------------------------
        public UCtrlCreate()
        {
            // Must run before anything else here, because the arrays built below hold the controls
            // this call creates. It also attaches the Leave handlers of the range, page and
            // expression boxes.
            InitializeComponent();

            // 任意波形データを初期化
            for (int page = 0; page < m_WaveData.Length; page++)
            {
                // Every one of the 200 pages starts from ResetParam and is then given the default
                // parametric values: amplitude 65534, period 1, symmetry 50, duty 50, sine type.
                // Whether a page starts enabled is left to ResetParam.
                m_WaveData[page].ResetParam();
                // nPage is the one-based number that DispWaveParam puts into Txt_Page, so array
                // index 0 shows as page 1 and index 199 as page 200.
                m_WaveData[page].nPage = page + 1;
                // Btn_Clear_Click and Btn_AllClear_Click write these same numeric defaults again,
                // with offset, phase and Trtf also set to 0. A change to a default here has to be
                // repeated there, or cleared pages will differ from fresh ones.
                m_WaveData[page].Param[Declare.WaveParam.ParamAmplitude] = 65534.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamPeriod] = 1.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamSymmetry] = 50.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamDuty] = 50.0;
                m_WaveData[page].WaveType = Declare.CreateMode.Mode_Sin;
            }

            // 数式モードの入力TextBoxをリストに格納
            Txt_Param = new TextBox[8] {Txt_Param0, Txt_Param1, Txt_Param2, Txt_Param3,
                                        Txt_Param4, Txt_Param5, Txt_Param6, Txt_Param7};
            // The array position is the WaveParam value of each box, because other methods index
            // Txt_Param with (int)WaveParam. The order Txt_Param0 to Txt_Param7 must therefore
            // follow that enum. Txt_Param_Leave finds the edited parameter by locating the sender
            // in this array.
            for (int Num = 0; Num < Txt_Param.Length; Num++)
            {
                // KeyPress turns Enter into a focus move. Moving focus raises Leave, and
                // Txt_Param_Leave is the handler that validates, stores and redraws. Values typed
                // into a box are therefore committed only when focus leaves it.
                Txt_Param[Num].KeyPress += Txt_KeyPress;
                Txt_Param[Num].Leave += Txt_Param_Leave;
            }

            // PWFモードの入力TextBoxをリストに格納            
            Txt_ParamPWF = new TextBox[6] { Txt_ParamPWF1, Txt_ParamPWF2, Txt_ParamPWF3,
                                            Txt_ParamPWF4, Txt_ParamPWF5, Txt_ParamPWF6 };
            // Position k in this array is cast to EnumPWFParaID in Txt_ParamPWF_Leave, and it
            // indexes the same slots in SetSettingDataPWF. Txt_ParamPWF1 must sit at the position
            // of param1, Txt_ParamPWF2 at param2, and so on up to param6.
            for (int Num = 0; Num < Txt_ParamPWF.Length; Num++)
            {
                Txt_ParamPWF[Num].KeyPress += Txt_KeyPress;
                Txt_ParamPWF[Num].Leave += Txt_ParamPWF_Leave;
            }


            // 共通
            Txt_StartX.KeyPress += Txt_KeyPress;
            // The Leave handlers of Txt_StartX, Txt_EndX and Txt_Page are attached in
            // InitializeComponent. Only the Enter-to-tab handling is added here. Txt_Const gets no
            // KeyPress handler because it accepts Enter as a new line.
            Txt_EndX.KeyPress += Txt_KeyPress;
            Txt_Page.KeyPress += Txt_KeyPress;

            // 数式モードの項目名表示用LabelをListにまとめる
            Lbl_Param = new Label[8] {Lbl_Param1, Lbl_Param2, Lbl_Param3, Lbl_Param4,
                                      Lbl_Param5, Lbl_Param6, Lbl_Param7, Lbl_Param8};

            // PWFモードの項目名表示用LabelをListにまとめる
            Lbl_ParamPWF = new Label[6] { Lbl_ParamPWF1, Lbl_ParamPWF2, Lbl_ParamPWF3,
                                          Lbl_ParamPWF4, Lbl_ParamPWF5, Lbl_ParamPWF6 };

            // ページボタンをリストに格納
            Btn_Page = new Button[4] { Btn_Page1, Btn_Page2, Btn_Page3, Btn_Page4 };
            // The position in Btn_Page is what Btn_Page_Click uses as the direction: 0 is the
            // first enabled page, 1 the previous page, 2 the next page and 3 the last enabled
            // page. The label array above pairs Txt_Param[i] with the label named Lbl_Param{i+1},
            // one number higher than its text box.
            for (int Num = 0; Num < Btn_Page.Length; Num++)
            {
                Btn_Page[Num].Click += Btn_Page_Click;
            }

            // UCrtl_SubWaveにLabel書き込み用デリゲートを格納
            UCtrl_SubWave.m_SetTextDelegate = new SubWaveControl.SetTextDelegateInfo(this, OnSetText);

        }//End of Method UCtrlCreate

        //------------------------------------------------------
        //作成ダイアログのページを表示した時
        //------------------------------------------------------
        private void UCtrlCreate_VisibleChanged(object sender, EventArgs e)
        {
            // 参照先がなければ、リターン
            if (m_ArbSetting == null || m_MainWaveCtrl == null)
            {
                // Until SetReference has stored both the settings object and the main-wave control
                // there is nothing to load from. Showing the panel earlier therefore leaves every
                // box at its layout default.
                return;
            }

            // 非表示場合リターン
            if (!Visible)
            {
                // Hiding the panel keeps all page data. Each time it becomes visible again,
                // InitAllParam reloads it and jumps back to the first enabled page, whichever page
                // was being edited before.
                return;
            }

            // 値のロード
            InitAllParam();

        }//End of Method UCtrlCreate_VisibleChanged

        //------------------------------------------------------
        // サブウェーブ描画
        //------------------------------------------------------
        private void UCtrl_SubWave_Paint(object sender, PaintEventArgs e)
        {
            // Draws only the current page. The data drawn is whatever the latest MakeWave call
            // prepared from that page, so a page edit must be followed by MakeWave before a
            // repaint shows it.
            UCtrl_SubWave.DrawWave_Create(m_WaveData[m_nPage], e.Graphics);

        }//End of Method UCtrl_SubWave_Paint

        //------------------------------------------------------
        // サブウェーブマウスダウンイベント
        //------------------------------------------------------
        private void UCtrl_SubWave_MouseDown(object sender, MouseEventArgs e)
        {
            // Down, move and up on the preview are forwarded in that order. Only the move call
            // passes the page by ref, which lets a drag write new parameter values into
            // m_WaveData. The delegate stored in the constructor is the route by which the preview
            // can then update the matching text boxes through OnSetText.
            UCtrl_SubWave.MouseDownProcess(m_WaveData[m_nPage], e);

        }//End of Method UCtrl_SubWave_MouseDown

        //------------------------------------------------------
        // サブウェーブマウスムーブイベント
        //------------------------------------------------------
        private void UCtrl_SubWave_MouseMove(object sender, MouseEventArgs e)
        {
            // The ref argument is the array element itself, so changes made during the drag land
            // on the current page without a separate store step.
            UCtrl_SubWave.MouseMoveProcess(ref m_WaveData[m_nPage], e);
        }//End of Method UCtrl_SubWave_MouseMove

        //------------------------------------------------------
        // サブウェーブマウスアップイベント
        //------------------------------------------------------
        private void UCtrl_SubWave_MouseUp(object sender, MouseEventArgs e)
        {
            UCtrl_SubWave.MouseUpProcess();
        }//End of Method UCtrl_SubWave_MouseUp

        //------------------------------------------------------
        // OKボタン押下時
        //------------------------------------------------------
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // １ページのみの貼り付けをする場合
            CheckVisit();

            // 作成モードがEnableの場合
            if (m_WaveData[m_nPage].bEnable)
            {
                // 数式モードの場合
                if (m_WaveData[m_nPage].WaveType == CreateMode.Mode_Expression)
                {
                    // Only expression pages are rebuilt here, because expression text is evaluated
                    // only on Compute, OK or AllOK. Other types were rebuilt as their fields
                    // changed. CopyWaveData(true) then runs before AcceptWaveData, which receives
                    // the built memory, StartX as both positions and the width EndX − StartX. For
                    // example, StartX 1000 and EndX 1500 pass width 500. A disabled page is not
                    // applied, but the dialog still closes.
                    UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);
                }

                // 必要領域確保
                m_MainWaveCtrl.CopyWaveData(true);

                // ページを任意波形編集に反映
                m_MainWaveCtrl.AcceptWaveData(UCtrl_SubWave.MemHndl,
                                m_WaveData[m_nPage].StartX,
                                m_WaveData[m_nPage].StartX,
                                m_WaveData[m_nPage].EndX - m_WaveData[m_nPage].StartX);
            }

            // Undoフラグをデフォルトにする
            m_MainWaveCtrl.UndoFlag = Undo.Default;

            // 閉じるボタンのデリゲートの呼び出し
            if (m_CloseBtnHdr != null)
            {
                // ダイアログを閉じる
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }

        }//End of Method Btn_OK_Click

        //------------------------------------------------------
        // AllOKボタン押下時
        //------------------------------------------------------
        private void Btn_AllOK_Click(object sender, EventArgs e)
        {
            // サブウェーブのメモリをクリア
            UCtrl_SubWave.ClearMemory(0, 4194304.0);

            // 任意波形分ループ
            for (int page = 0; page < m_WaveData.Length; page++)
            {
                // The sub-wave memory is cleared once, then each enabled page is built and applied
                // in ascending page order, each at its own StartX with width EndX − StartX. Where
                // two ranges overlap, the later page is applied last. Expression pages are built
                // from their stored text as it stands, so text still in a box that was never left
                // is not used.
                if (m_WaveData[page].bEnable)
                {
                    // 任意波形作成用メモリを作成
                    UCtrl_SubWave.MakeWave(m_WaveData[page], false, m_WaveData[page].waveform);

                    // ページを任意波形編集に反映
                    m_MainWaveCtrl.AcceptWaveData(UCtrl_SubWave.MemHndl,
                                    m_WaveData[page].StartX,
                                    m_WaveData[page].StartX,
                                    m_WaveData[page].EndX - m_WaveData[page].StartX);
                }
            }

            // Undoフラグをデフォルトにする
            m_MainWaveCtrl.UndoFlag = Undo.Default;

            // 閉じるボタンのデリゲートの呼び出し
            if (m_CloseBtnHdr != null)
            {
                // ダイアログを閉じる
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }

        }//End of Method Btn_AllOK_Click

        //------------------------------------------------------
        // Cancelボタン押下時
        //------------------------------------------------------
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // PWF設定のクリア
            try
            {
                // Any exception from the native clear is caught and ignored, so a failure there
                // does not stop the marker text from being reset or the dialog from closing.
                // Nothing is written to the main waveform on the Cancel path.
                DllFunc.ClearConstant();
            }
            catch
            {
                // 処理なし
            }

            // マーカポジション用テキスト表示
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.Width);

            // 閉じるボタンのデリゲートの呼び出し
            if (m_CloseBtnHdr != null)
            {
                // ダイアログを閉じる
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }

        }//End of Method Btn_Cancel_Click

        //------------------------------------------------------
        // 計算ボタン押下時
        //------------------------------------------------------
        private void Btn_Comp_Click(object sender, EventArgs e)
        {
            // 任意波形作成用メモリを作成
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

        }//End of Method Btn_Comp_Click

        //------------------------------------------------------
        // ページボタンクリック
        //------------------------------------------------------
        private void Btn_Page_Click(object sender, EventArgs e)
        {
            if (m_nPage < 0 || m_nPage > PageMax)
            {
                return;
            }

            // The sender's position in Btn_Page picks the direction. A sender that is not in the
            // array leaves Dir at −1, so no case below runs and the current page stays, though it
            // still goes through the visit step and the redisplay.
            Button Btn = (Button)sender;
            int Num;
            int Dir = -1;

            for (Num = 0; Num < Btn_Page.Length; Num++)
            {
                if (Btn_Page[Num].Equals(Btn))
                {
                    Dir = Num;
                    break;
                }
            }

            // Back up for WaveData
            int Temp_WaveType = (int)m_WaveData[m_nPage].WaveType;
            // The current page's wave type and all its PWF fields are saved before the index
            // moves. They can then be handed to a destination page that has not been visited yet.
            // Numeric parametric values, the range and the expressions are not part of this
            // backup.
            DataCommon.EnumPWFWaveformID Temp_Waveform = m_WaveData[m_nPage].waveform;
            int Temp_Num = m_WaveData[m_nPage].num;
            string Temp_Waveform_Name = m_WaveData[m_nPage].waveform_name;
            string Temp_Param1 = m_WaveData[m_nPage].param1;
            string Temp_Param2 = m_WaveData[m_nPage].param2;
            string Temp_Param3 = m_WaveData[m_nPage].param3;
            string Temp_Param4 = m_WaveData[m_nPage].param4;
            string Temp_Param5 = m_WaveData[m_nPage].param5;
            string Temp_Param6 = m_WaveData[m_nPage].param6;
            // The Inf flags are saved with the other PWF fields, so the infinite settings of a
            // Staircase_Sine page travel with the waveform to an unvisited page.
            bool Temp_Inf1 = m_WaveData[m_nPage].inf1;
            bool Temp_Inf2 = m_WaveData[m_nPage].inf2;

            // First and Last search for enabled pages and leave m_nPage unchanged when none is
            // enabled. Previous and Next step by one, whatever the enabled state of the page they
            // reach. At either end of the array they return before any copy, redisplay or redraw.
            switch (Dir)
            {
                case 0:	// Page First
                    // The search starts at index 0. With only pages 3 and 7 enabled, First lands
                    // on index 2, which is shown as page 3.
                    for (Num = 0; Num < m_WaveData.Length; Num++)
                    {
                        if (m_WaveData[Num].bEnable)
                        {
                            m_nPage = Num;
                            break;
                        }
                    }
                    // Markers A and B of the main control follow the new page's range, so the main
                    // view highlights the region this page would write on OK.
                    m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
                    m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;
                    break;
                case 1:	// Page Before
                    // At index 0, Previous returns at once. The page, the markers and the display
                    // all stay as they were.
                    if (m_nPage <= 0)
                    {
                        return;
                    }
                    m_nPage--;
                    m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
                    m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;
                    break;
                case 2:	// Page Next
                    // At the last index, 199, Next returns at once. Pages beyond the array cannot
                    // be reached by stepping.
                    if (m_nPage >= m_WaveData.Length - 1)
                    {
                        return;
                    }
                    m_nPage++;
                    m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
                    m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;
                    break;
                case 3:	// Page Last
                    // Last scans downward from index 199. With pages 3 and 7 enabled it lands on
                    // index 6, shown as page 7, and with none enabled it stays where it was.
                    for (Num = m_WaveData.Length - 1; Num >= 0; Num--)
                    {
                        if (m_WaveData[Num].bEnable)
                        {
                            m_nPage = Num;
                            break;
                        }
                    }
                    m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
                    m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;
                    break;
            }

            // An unvisited destination inherits the wave type and all PWF fields of the page just
            // left, and is then marked visited, so later arrivals keep whatever the user sets on
            // it. CheckVisit and InitAllParam also mark pages visited, which stops this copy from
            // overwriting a choice already made on that page.
            if (!m_WaveData[m_nPage].bVisit)
            {
                m_WaveData[m_nPage].WaveType = (CreateMode)Temp_WaveType;
                m_WaveData[m_nPage].bVisit = true;
                m_WaveData[m_nPage].waveform = Temp_Waveform;
                m_WaveData[m_nPage].num = Temp_Num;
                m_WaveData[m_nPage].waveform_name = Temp_Waveform_Name;
                m_WaveData[m_nPage].param1 = Temp_Param1;
                m_WaveData[m_nPage].param2 = Temp_Param2;
                m_WaveData[m_nPage].param3 = Temp_Param3;
                m_WaveData[m_nPage].param4 = Temp_Param4;
                m_WaveData[m_nPage].param5 = Temp_Param5;
                m_WaveData[m_nPage].param6 = Temp_Param6;
                m_WaveData[m_nPage].inf1 = Temp_Inf1;
                m_WaveData[m_nPage].inf2 = Temp_Inf2;
            }

            // Display Each Wave Param
            DispWaveParam();

            // マークポジション用テキストをクリア
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);
            // The main view is repainted with its new markers before the preview is rebuilt for
            // the destination page.
            m_MainWaveCtrl.PictRedraw();

            // The second argument is true here, as on the type change, waveform change, Clear,
            // Open (PWF) and InitAllParam paths. Plain field edits pass false.
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], true, m_WaveData[m_nPage].waveform);

        }//End of Method Btn_Page_Click

        //------------------------------------------------------
        // SAVEボタン押下時
        //------------------------------------------------------
        private void Btn_FileSave_Click(object sender, EventArgs e)
        {
            // セーブ処理へ
            FileSave_Create();

        }//End of Method Btn_FileSave_Click

        //------------------------------------------------------
        // OPENボタン押下時
        //------------------------------------------------------
        private void Btn_FileOpen_Click(object sender, EventArgs e)
        {
            // オープン処理へ
            if (!FileOpen_Create())
            {
                // A cancelled or failed open returns before the redisplay, so the boxes keep
                // showing what they showed before the attempt.
                return;
            }

            // 各ページをディスプレイに表示
            DispWaveParam();

            // Opening does not change m_nPage. The pages read are shown through the page that was
            // current before, which may or may not be one of the pages in the file.
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

        }//End of Method Btn_FileOpen_Click

        //------------------------------------------------------
        // プリントボタン押下時
        //------------------------------------------------------
        private void Btn_Print_Click(object sender, EventArgs e)
        {
            // This local count of enabled pages hides the class constant PageMax inside this
            // method. It serves only to refuse printing when no page is enabled.
            int PageMax = 0;
            int Num;

            for (Num = 0; Num < m_WaveData.Length; Num++)
            {
                if (m_WaveData[Num].bEnable)
                {
                    PageMax++;
                }
            }

            if (PageMax == 0)
            {
                Utility.UserMessage.UserMessageBox(this,
                            ErrorMsgManager.GetErrorMsg(ErrorCode.NoEnableData),
                            EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                return;
            }

            //設定ダイアログ作成
            using (System.Windows.Forms.PrintDialog pdlg = new System.Windows.Forms.PrintDialog())
            {
                // Assigning the document to the dialog makes the printer settings chosen there
                // apply to it. Both objects are disposed when printing returns or when the dialog
                // is cancelled.
                using (System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument())
                {
                    pdlg.Document = pd;

                    if (pdlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    //印刷設定データ読み込み
                    m_Print.Reset();

                    //印刷実行
                    pd.PrintController = new System.Drawing.Printing.StandardPrintController();
                    // Reset, called above, puts DataNum back to 0 and drops the old lines before
                    // Print starts. Print raises PrintPage once per sheet until a handler leaves
                    // HasMorePages false. StandardPrintController prints without the status dialog
                    // that the default controller shows.
                    pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                    pd.Print();
                }
            }

        }//End of Method Btn_Print_Click

        //------------------------------------------------------
        // プリント実行時
        //------------------------------------------------------
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each sheet starts drawing at the top-left corner of the margin area, at the line
            // index where the previous sheet stopped.
            int PointLeft = e.MarginBounds.X;
            int PointTop = e.MarginBounds.Y;

            //印刷データ生成
            MakePrintData(e);

            // MakePrintData rebuilds the full line list on every sheet, while DataNum keeps its
            // value across sheets. Each sheet therefore continues with the entry after the last
            // one drawn, as long as the rebuilt list has the same order.
            while (m_Print.DataNum < m_Print.PrintData.Length)
            {
                // A line is started only if a full font height still fits above the bottom margin.
                // Otherwise the sheet ends with HasMorePages true and DataNum unchanged, so that
                // same line opens the next sheet.
                if (e.MarginBounds.Bottom < PointTop + m_Print.Font.Height)
                {
                    e.HasMorePages = true;
                    return;
                }

                // Each list entry is drawn at the current position. The position then advances by
                // the font height for this printer's Graphics, whatever the entry contains.
                e.Graphics.DrawString(m_Print.PrintData[m_Print.DataNum], //印刷データ
                                      m_Print.Font, m_Print.Brush,   //印刷フォント設定
                                      PointLeft, PointTop);             //書き出し起点設定

                //印刷位置進める
                PointTop += (int)m_Print.Font.GetHeight(e.Graphics);
                m_Print.DataNum++;
            }

            // Reached only once every entry has been drawn. This is what ends the print job.
            e.HasMorePages = false;
        }//End of Method pd_PrintPage

        //------------------------------------------------------
        // CLEARボタン押下時
        //------------------------------------------------------
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // 作成ページをクリアする場合
            // サブウェーブのメモリをクリア
            UCtrl_SubWave.ClearMemory(0, 4194304.0);

            // 情報クリア
            m_WaveData[m_nPage].bVisit = false;
            // The numeric parameters and expressions of the current page go back to their
            // defaults. The range, the enabled state, the wave type and the PWF waveform stay.
            // bVisit was cleared just above, so a later arrival at this page through the
            // navigation buttons copies the type and PWF fields of the page being left.
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamAmplitude] = 65534.0;
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamOffset] = 0.0;
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamPeriod] = 1.0;
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamPhase] = 0.0;
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamSymmetry] = 50.0;
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamDuty] = 50.0;
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamTrtf] = 0.0;
            m_WaveData[m_nPage].ConstExp = "";
            m_WaveData[m_nPage].MathExp = "";

            string str;

            // For each of the six PWF parameters, the default for the page's waveform is read,
            // stored on the page and written back into the shared settings. This keeps the PWF
            // boxes, the page and the settings object in agreement after the clear.
            m_PWFSetting.GetPWFParaDef(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param1, out str);
            m_WaveData[m_nPage].param1 = str;
            m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param1, str);

            m_PWFSetting.GetPWFParaDef(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param2, out str);
            m_WaveData[m_nPage].param2 = str;
            m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param2, str);

            m_PWFSetting.GetPWFParaDef(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param3, out str);
            m_WaveData[m_nPage].param3 = str;
            m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param3, str);

            m_PWFSetting.GetPWFParaDef(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param4, out str);
            m_WaveData[m_nPage].param4 = str;
            m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param4, str);

            m_PWFSetting.GetPWFParaDef(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param5, out str);
            m_WaveData[m_nPage].param5 = str;
            m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param5, str);

            m_PWFSetting.GetPWFParaDef(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param6, out str);
            m_WaveData[m_nPage].param6 = str;
            m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, DataCommon.EnumPWFParaID.param6, str);

            // The Inf flags are cleared on the page. For a Staircase_Sine page the settings object
            // and both check boxes are cleared too, and the first two boxes are re-enabled. For
            // other waveforms the Inf controls are simply hidden.
            m_WaveData[m_nPage].inf1 = false;
            m_WaveData[m_nPage].inf2 = false;

            if (m_WaveData[m_nPage].waveform != DataCommon.EnumPWFWaveformID.Staircase_Sine)
            {
                Lbl_Param_Inf1.Visible = false;
                chkBox_Inf1.Visible = false;
                Lbl_Param_Inf2.Visible = false;
                chkBox_Inf2.Visible = false;
            }
            else
            {
                m_PWFSetting.SetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf1, false);
                m_PWFSetting.SetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf2, false);

                Txt_ParamPWF[0].Enabled = true;
                Lbl_ParamPWF[0].Enabled = true;
                Txt_ParamPWF[1].Enabled = true;
                Lbl_ParamPWF[1].Enabled = true;

                Lbl_Param_Inf1.Visible = true;
                chkBox_Inf1.Visible = true;
                Lbl_Param_Inf2.Visible = true;
                chkBox_Inf2.Visible = true;

                chkBox_Inf1.Checked = false;
                chkBox_Inf2.Checked = false;
            }

            //パラメータ描画
            DispWaveParam();

            // DispWaveParam has already shown the cleared values, so the preview rebuilt here
            // matches what the boxes display.
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], true, m_WaveData[m_nPage].waveform);

        }//End of Method Btn_Clear_Click

        //------------------------------------------------------
        // AllCLEARボタン押下時
        //------------------------------------------------------
        private void Btn_AllClear_Click(object sender, EventArgs e)
        {
            // サブウェーブのメモリをクリア
            UCtrl_SubWave.ClearMemory(0, 4194304.0);

            // Every page is disabled, marked unvisited, set to sine with an empty 0–0 range and
            // given the default numeric parameters and empty expressions. The PWF fields of the
            // pages (waveform, param1–param6 and the Inf flags) are left as they were.
            for (int page = 0; page < PageMax; page++)
            {
                m_WaveData[page].bEnable = false;
                m_WaveData[page].bVisit = false;
                m_WaveData[page].WaveType = Declare.CreateMode.Mode_Sin;
                m_WaveData[page].StartX = 0.0;
                m_WaveData[page].EndX = 0.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamAmplitude] = 65534.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamOffset] = 0.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamPeriod] = 1.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamPhase] = 0.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamSymmetry] = 50.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamDuty] = 50.0;
                m_WaveData[page].Param[Declare.WaveParam.ParamTrtf] = 0.0;
                m_WaveData[page].ConstExp = "";
                m_WaveData[page].MathExp = "";

            }

            // 現在ページを１ページ目にする
            m_nPage = 0;
            // With page 1 current and its range now 0–0, both markers move to address 0.
            m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
            m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

            // パラメータ値のクリア表示
            DispWaveParam();

            // メモリマップ表示
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

            // 再描画
            m_MainWaveCtrl.PictRedraw();

        }//End of Method Btn_AllClear_Click

        //------------------------------------------------------
        // キープレスイベント
        //------------------------------------------------------
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enterキー押下時
            if (e.KeyChar == (char)Keys.Return)
            {
                // タブオーダー順に移動
                this.ProcessTabKey((Control.ModifierKeys != Keys.Shift));
            }
        }//End of Method Txt_KeyPress

        //------------------------------------------------------
        // 数式パラメータ関係
        //------------------------------------------------------
        private void Txt_Param_Leave(object sender, EventArgs e)
        {
            // The sender's position in Txt_Param is the WaveParam value being edited. The switch
            // below uses it both to pick the conversion and as the slot in Param to store into.
            int param;
            double dParam;

            //アイテムのTextBox取得
            for (param = 0; param < Txt_Param.Length; param++)
            {
                if (Txt_Param[param].Equals(sender))
                {
                    break;
                }
            }

            //空文字チェック
            if (Txt_Param[param].TextLength < 1)
            {
                // An emptied box is refilled with zero text and the method returns before storing
                // anything. The page keeps its old value, and the preview is not rebuilt, until
                // the box is left again and that zero text is parsed.
                Txt_Param[param].Text = "0.000000";
                return;
            }

            switch (param)
            {
                case (int)Declare.WaveParam.ParamOffset:

                    //Offset
                    dParam = m_ArbSetting.RInt(m_ArbSetting.UnitToData(Txt_Param[param].Text));

                    // Offset is rounded to a whole data step and clamped to ±32767. An entry that
                    // converts to 40000 is stored and shown as 32767, and one that converts to
                    // −50000 as −32767.
                    if (dParam > 32767.0)
                    {
                        dParam = 32767.0;
                    }
                    else if (dParam < -32767.0)
                    {
                        dParam = -32767.0;
                    }

                    Txt_Param[param].Text = m_ArbSetting.DataToUnit(dParam, (int)UnitDigitType.Default, true);
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;

                case (int)Declare.WaveParam.ParamAmplitude:
                    //Amplitude
                    dParam = m_ArbSetting.RInt(m_ArbSetting.UnitToData(Txt_Param[param].Text, true));
                    // Amplitude goes through the amplitude form of the unit conversions (the extra
                    // true argument), both when parsing and when echoing. It is rounded but not
                    // clamped here.
                    Txt_Param[param].Text = m_ArbSetting.DataToUnit(dParam, (int)UnitDigitType.Default, true, true);
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;

                case (int)Declare.WaveParam.ParamSize:
                    //Size
                    dParam = m_ArbSetting.RInt(m_ArbSetting.UnitToWidth(Txt_Param[param].Text));

                    // Size must keep the range inside the data. With StartX 9000 and DataCont
                    // 10000, a size of 2000 reaches 11000 and is rejected, and the box shows the
                    // stored size again. Negative sizes are rejected the same way, and nothing is
                    // rebuilt on either rejection.
                    if (dParam < 0.0 || dParam + m_WaveData[m_nPage].StartX > m_ArbSetting.DataCont)
                    {
                        // 元の値を表示する
                        Txt_Param[param].Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].Param[(Declare.WaveParam)param],
                                                                        (int)UnitDigitType.FileData, true);
                        return;
                    }

                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;

                    // Txt_EndXにEndXを書き込む
                    double adrEndX = m_WaveData[m_nPage].StartX + dParam;
                    // A size change moves EndX, never StartX. EndX becomes StartX plus the size,
                    // and the end box shows the new value.
                    Txt_EndX.Text = m_ArbSetting.AddrToUnit(adrEndX, (int)UnitDigitType.FileData, true);

                    //マーカポイント
                    m_MainWaveCtrl.MarkPosB = adrEndX;
                    // EndX is read back from MarkPosB after the marker is set. The page therefore
                    // takes the value the main control actually keeps for marker B.
                    m_WaveData[m_nPage].EndX = m_MainWaveCtrl.MarkPosB;
                    m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
                    // The size text is rewritten from the final StartX–EndX width, in the same
                    // form DispWaveParam uses. This way the box matches the range even if marker B
                    // was adjusted.
                    Txt_Param[param].Text = m_ArbSetting.WidthToUnit(m_WaveData[m_nPage].StartX,
                                                                     m_WaveData[m_nPage].EndX,
                                                                     (int)UnitDigitType.FileData, true);

                    //マーカポジション用テキストをクリア
                    m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

                    // Repaint picture
                    m_MainWaveCtrl.PictRedraw();

                    break;

                case (int)Declare.WaveParam.ParamPeriod:
                    //Period
                    dParam = m_ArbSetting.EngVal(Txt_Param[param].Text);
                    // Period, phase, symmetry, duty and Trtf are parsed with EngVal and echoed
                    // with plain ToString. None of them is range-checked here.
                    Txt_Param[param].Text = dParam.ToString();
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;

                case (int)Declare.WaveParam.ParamPhase:
                    //Phase
                    dParam = m_ArbSetting.EngVal(Txt_Param[param].Text);
                    Txt_Param[param].Text = dParam.ToString();
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;

                case (int)Declare.WaveParam.ParamSymmetry:
                    //Symmetry
                    dParam = m_ArbSetting.EngVal(Txt_Param[param].Text);
                    Txt_Param[param].Text = dParam.ToString();
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;

                case (int)Declare.WaveParam.ParamDuty:
                    //Duty
                    dParam = m_ArbSetting.EngVal(Txt_Param[param].Text);
                    Txt_Param[param].Text = dParam.ToString();
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;

                case (int)Declare.WaveParam.ParamTrtf:
                    //Trtf
                    dParam = m_ArbSetting.EngVal(Txt_Param[param].Text);
                    Txt_Param[param].Text = dParam.ToString();
                    m_WaveData[m_nPage].Param[(Declare.WaveParam)param] = dParam;
                    break;
            }

            //任意波形作成用メモリを作成
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

        }//End of Method Txt_Param_Leave

        /// <summary>
        /// Data set when infinite time axis specification
        /// </summary>
        private void chkBox_Inf1_Click(object sender, EventArgs e)
        {
            // Click, not CheckedChanged, drives this check box. Setting Checked from code, as
            // DispWaveParam, SetSettingDataPWF and the type handler do, does not run this handler.
            string str = "";
            if (chkBox_Inf1.Checked)
            {
                // Checking stores the infinite flag for parameter 1 of Staircase_Sine in the
                // shared settings and on the page, shows "Inf" and disables the box and its label.
                // The page's param1 string keeps its last numeric value.
                m_PWFSetting.SetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf1, true);
                Txt_ParamPWF[0].Text = "Inf";                    
                m_WaveData[m_nPage].inf1 = true;
                Txt_ParamPWF[0].Enabled = false;
                Lbl_ParamPWF[0].Enabled = false;
            }
            else
            {
                m_PWFSetting.SetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf1, false);
                // Unchecking reads param1 back from the settings object, so the box and the page
                // get the value held there rather than the "Inf" text.
                m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.param1, out str);
                Txt_ParamPWF[0].Text = str;
                m_WaveData[m_nPage].param1 = str;
                m_WaveData[m_nPage].inf1 = false;
                Txt_ParamPWF[0].Enabled = true;
                Lbl_ParamPWF[0].Enabled = true;
            }

            //任意波形作成用メモリを作成
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

        }//End of Method chkBox_Inf1_Click

        /// <summary>
        /// Data set when infinite amplitude axis specification
        /// </summary>
        private void chkBox_Inf2_Click(object sender, EventArgs e)
        {
            // Same handling as chkBox_Inf1_Click, applied to the second infinite flag and the
            // second PWF box.
            string str = "";
            if (chkBox_Inf2.Checked)
            {
                m_PWFSetting.SetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf2, true);
                Txt_ParamPWF[1].Text = "Inf";
                m_WaveData[m_nPage].inf2 = true;
                Txt_ParamPWF[1].Enabled = false;
                Lbl_ParamPWF[1].Enabled = false;
            }
            else
            {
                m_PWFSetting.SetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf2, false);
                m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.param2, out str);
                Txt_ParamPWF[1].Text = str;
                m_WaveData[m_nPage].param2 = str;
                m_WaveData[m_nPage].inf2 = false;
                Txt_ParamPWF[1].Enabled = true;
                Lbl_ParamPWF[1].Enabled = true;
            }

            //任意波形作成用メモリを作成
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

        }//End of Method chkBox_Inf2_Click

        /// <summary>
        /// PWFのパラメータ入力用テキストボックスLeaveイベント
        /// </summary>
        private void Txt_ParamPWF_Leave(object sender, EventArgs e)
        {
            int param;

            //アイテムのTextBox取得
            for (param = 0; param < Txt_ParamPWF.Length; param++)
            {
                if (Txt_ParamPWF[param].Equals(sender))
                {
                    break;
                }
            }

            //空文字チェック
            if (Txt_ParamPWF[param].TextLength < 1)
            {
                // An emptied box shows "0.00" and the method returns without validation, storage
                // or a preview rebuild. The page and the settings keep their previous value.
                Txt_ParamPWF[param].Text = "0.00";
                return;
            }

            // 入力値から設定値格納用変数へ書き込む(変数内で値チェックあり)
            if (m_PWFSetting.SetSettingPWF(m_WaveData[m_nPage].waveform, (DataCommon.EnumPWFParaID)param, Txt_ParamPWF[param].Text))
            {
                // SetSettingPWF validates the text for the page's waveform. On success the box
                // shows the value as the settings object stores it, and that same text is copied
                // to the page, so the page holds the normalized form that Save and Print write.
                Txt_ParamPWF[param].Text = m_PWFSetting.GetSettingPWF(m_WaveData[m_nPage].waveform, (DataCommon.EnumPWFParaID)param);
                SetWaveDataPWF((DataCommon.EnumPWFParaID)param, Txt_ParamPWF[param].Text);
            }
            else
            {
                // On rejection, the message shows the allowed range built from the default min,
                // max and digit count for this waveform and box. The box then shows the last
                // accepted value again, and the page itself is not changed.
                string min, max;
                DataCommon.tagPWFDataRange DefData;

                m_PWFSetting.GetPWFParamDef(m_WaveData[m_nPage].waveform, param, out DefData);
                Tool.DataToString(out min, DefData.min, (int)DefData.digits);
                Tool.DataToString(out max, DefData.max, (int)DefData.digits);
                Utility.UserMessage.UserMessageBox(this,
                                        String.Format(Resources.CmnMsg_EnterWithinVal, min, max),
                                        Resources.CmnMsgTitle_EnterWithinVal);
                Txt_ParamPWF[param].Text = m_PWFSetting.GetSettingPWF(m_WaveData[m_nPage].waveform, (DataCommon.EnumPWFParaID)param);
            }

            //任意波形作成用メモリを作成
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);

        }//End of Method Txt_ParamPWF_Leave

        //------------------------------------------------------
        // StartXボックス関係
        //------------------------------------------------------
        private void Txt_StartX_Leave(object sender, EventArgs e)
        {
            // An emptied start box is ignored and stays empty until the page is shown again. The
            // stored StartX is unchanged.
            if (Txt_StartX.TextLength < 1)
            {
                return;
            }

            // 単位からアドレスに変換して丸める
            double dAdr = m_ArbSetting.RInt(m_ArbSetting.UnitToAddr(Txt_StartX.Text));

            // 値チェック
            if (dAdr < 0.0 || dAdr > m_ArbSetting.DataCont)
            {
                // 元の値を表示
                Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].StartX, (int)UnitDigitType.FileData, true);
                // An address outside 0…DataCont puts the previous start text back and stops before
                // any store, marker move or redraw.
                return;
            }

            // 表示用データに格納
            m_WaveData[m_nPage].StartX = dAdr;
            // アドレスを単位に変換して表示
            Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].StartX, (int)UnitDigitType.FileData, true);

            // EndXの値があったら上書きしない
            // 単位がうまく表示できないので乗り越える値ならEndXをいじる

            if (dAdr > m_WaveData[m_nPage].EndX)
            {
                // A start beyond the end pulls EndX up to it, leaving a zero-width range. For
                // example, StartX 800 with EndX 500 gives EndX 800 and a size of 0.
                m_WaveData[m_nPage].EndX = m_WaveData[m_nPage].StartX;
                Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].EndX, (int)UnitDigitType.FileData, true);
            }

            // The width is taken after any adjustment and stored as ParamSize, so the size, StartX
            // and EndX stay consistent for Save and Print.
            double dWidth = m_WaveData[m_nPage].EndX - m_WaveData[m_nPage].StartX;

            if (dWidth < 0.0)
            {
                m_WaveData[m_nPage].EndX = m_WaveData[m_nPage].StartX;
                Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].EndX, (int)UnitDigitType.FileData, true);
            }

            // Size
            Txt_Param[(int)Declare.WaveParam.ParamSize].Text = m_ArbSetting.WidthToUnit(
                                                                    m_WaveData[m_nPage].StartX,
                                                                    m_WaveData[m_nPage].EndX,
                                                                    (int)UnitDigitType.FileData, true);
            // 内部データ
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamSize] = dWidth;

            // 任意波形のUndo対策
            CheckVisit();

            //EndXかStartXが変更されたのでマーカポジション変更
            m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;
            // The markers follow the new range. The preview is rebuilt below only for
            // non-expression pages, because expression pages are rebuilt by Compute, OK or AllOK.
            m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;

            //マーカポジション用テキストをクリア
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

            //再描写
            m_MainWaveCtrl.PictRedraw();

            // 数式でない場合はリアルタイムにサブウェーブ描画
            if (m_WaveData[m_nPage].WaveType != CreateMode.Mode_Expression)
            {
                //任意波形作成用メモリを作成
                UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);
            }

        }//End of Method Txt_StartX_Leave

        //------------------------------------------------------
        // EndXボックス関係
        //------------------------------------------------------
        private void Txt_EndX_Leave(object sender, EventArgs e)
        {
            if (Txt_EndX.TextLength < 1)
            {
                return;
            }

            // 単位からアドレスに変換して丸める
            double dAdr = m_ArbSetting.RInt(m_ArbSetting.UnitToAddr(Txt_EndX.Text));

            // 値チェック
            if (dAdr < 0.0 || dAdr > m_ArbSetting.DataCont)
            {
                // 元の値を表示
                Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].EndX, (int)UnitDigitType.FileData, true);
                // An out-of-range end address puts the previous end text back and stops before any
                // store, marker move or redraw.
                return;
            }

            // 表示用データに格納
            m_WaveData[m_nPage].EndX = dAdr;
            // アドレスを単位に変換して表示
            Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].EndX, (int)UnitDigitType.FileData, true);

            // StartXの値があったら上書きしない
            // 単位がうまく表示できないので乗り越える値ならStartXをいじる

            if (dAdr < m_WaveData[m_nPage].StartX)
            {
                // An end before the start pulls StartX down to it. For example, EndX 300 with
                // StartX 500 gives StartX 300 and a width of 0.
                m_WaveData[m_nPage].StartX = m_WaveData[m_nPage].EndX;
                Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].StartX, (int)UnitDigitType.FileData, true);
            }

            double dWidth = m_WaveData[m_nPage].EndX - m_WaveData[m_nPage].StartX;

            if (dWidth < 0.0)
            {
                m_WaveData[m_nPage].StartX = m_WaveData[m_nPage].EndX;
                Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].StartX, (int)UnitDigitType.FileData, true);
            }

            // Size
            Txt_Param[(int)Declare.WaveParam.ParamSize].Text = m_ArbSetting.WidthToUnit(
                                                                    m_WaveData[m_nPage].StartX,
                                                                    m_WaveData[m_nPage].EndX,
                                                                    (int)UnitDigitType.FileData, true);
            // 内部データ
            m_WaveData[m_nPage].Param[Declare.WaveParam.ParamSize] = dWidth;

            // 任意波形のUndo対策
            CheckVisit();

            //EndXかStartXが変更されたのでマーカポジション変更
            m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
            // Marker A is set before B here, the reverse of Txt_StartX_Leave. Both end at the
            // page's final range.
            m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;

            //マーカポジション用テキストをクリア
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

            //再描写
            m_MainWaveCtrl.PictRedraw();

            // 数式でない場合はリアルタイムにサブウェーブ描画
            if (m_WaveData[m_nPage].WaveType != CreateMode.Mode_Expression)
            {
                //任意波形作成用メモリを作成
                UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);
            }

        }//End of Method Txt_EndX_Leave

        //------------------------------------------------------
        // 計算式用関係
        //------------------------------------------------------
        private void Txt_Const_Leave(object sender, EventArgs e)
        {
            // Only stores the trimmed text. Nothing is parsed or rebuilt until Compute, OK or
            // AllOK evaluates the page.
            m_WaveData[m_nPage].ConstExp = Txt_Const.Text.Trim();
        }//End of Method Txt_Const_Leave

        /// <summary>
        /// Like the constant box, the expression is only stored. On Save all its spaces are
        /// removed, and on Print it is wrapped to the margin width.
        /// </summary>
        private void Txt_Expr_Leave(object sender, EventArgs e)
        {
            m_WaveData[m_nPage].MathExp = Txt_Expr.Text.Trim();
        }//End of Method Txt_Expr_Leave

        /// <summary>
        /// Jumping by page number copies nothing from the page being left, unlike the navigation
        /// buttons. Neither the enabled state nor the visited flag of the destination changes.
        /// </summary>
        private void Txt_Page_Leave(object sender, EventArgs e)
        {
            if (Txt_Page.TextLength < 1)
            {
                return;
            }

            // The box is one-based. Text that is not an integer shows the current page again.
            int nPage;
            if (!int.TryParse(Txt_Page.Text, out nPage))
            {
                Txt_Page.Text = m_WaveData[m_nPage].nPage.ToString();
                return;
            }
            // The entered number is turned into an index and then clamped. "5" selects index 4,
            // "0" or "-3" clamp to index 0, and "250" clamps to index 199.
            m_nPage = nPage - 1;

            if (m_nPage >= m_WaveData.Length)
            {
                m_nPage = m_WaveData.Length - 1;
            }
            else if (m_nPage < 0)
            {
                m_nPage = 0;
            }

            // DispWaveParam runs before the markers move, and it writes the clamped page number
            // back into Txt_Page, so "250" is shown as "200".
            DispWaveParam();

            //マーカポイント
            m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
            m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;

            //マーカポジション用テキストをクリア
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

            //再描画
            m_MainWaveCtrl.PictRedraw();

            // 数式でない場合はリアルタイムにサブウェーブ描画
            if (m_WaveData[m_nPage].WaveType != CreateMode.Mode_Expression)
            {
                //任意波形作成用メモリを作成
                UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], false, m_WaveData[m_nPage].waveform);
            }

        }//End of Method Txt_Page_Leave

        //------------------------------------------------------
        // Efectラジオボタン用関係
        //------------------------------------------------------
        private void Radio_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // Only Radio_Enable has a handler. Checking Radio_Disable unchecks Radio_Enable in the
            // same panel, which raises this event with Checked false. DispWaveParam and
            // InitAllParam set both buttons from bEnable, which can re-enter here with the same
            // value.
            if (Radio_Enable.Checked)
            {
                m_WaveData[m_nPage].bEnable = true;
            }
            else
            {
                m_WaveData[m_nPage].bEnable = false;
            }

        }//End of Method Radio_Enable_CheckedChanged

        //------------------------------------------------------
        // Wave Type
        //------------------------------------------------------
        private void Cmb_WaveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type before the change is kept so that a real switch to PWF can be told apart
            // from showing a page that is already PWF. The combo index is cast straight to
            // CreateMode, so the item order must follow that enum.
            CreateMode OldWaveType = m_WaveData[m_nPage].WaveType;
            m_WaveData[m_nPage].WaveType = (CreateMode)Cmb_WaveType.SelectedIndex;

            // Exactly one of the three parameter groups is shown: the expression group, the PWF
            // group, or the numeric parameter group for every other type.
            if (m_WaveData[m_nPage].WaveType == CreateMode.Mode_Expression)
            {
                Grp_Param.Visible = false;
                Grp_Expr.Visible = true;
                Grp_ParamPWF.Visible = false;
            }
            else if (m_WaveData[m_nPage].WaveType == CreateMode.PWF)
            {
                Grp_Param.Visible = false;
                Grp_Expr.Visible = false;
                Grp_ParamPWF.Visible = true;
                // Switching to PWF unchecks both Inf boxes. Since their handlers run on Click
                // only, this changes the check marks but not the stored flags.
                chkBox_Inf1.Checked = false;
                chkBox_Inf2.Checked = false;
            }
            else
            {
                Grp_Param.Visible = true;
                Grp_Expr.Visible = false;
                Grp_ParamPWF.Visible = false;
            }

            // Each numeric type shows its own subset of Txt_Param boxes by WaveParam index, each
            // with its paired label. Expression mode has no case here, so it leaves the visibility
            // of the previous type inside its now hidden group.
            switch (m_WaveData[m_nPage].WaveType)
            {
                case CreateMode.Mode_Sin:
                    // Sine shows indices 0–4 and hides 5–7.
                    Txt_Param[2].Visible = true;
                    Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true;
                    Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true;
                    Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = true;
                    Lbl_Param[3].Visible = true;
                    Txt_Param[4].Visible = true;
                    Lbl_Param[4].Visible = true;
                    Txt_Param[5].Visible = false;
                    Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = false;
                    Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false;
                    Lbl_Param[7].Visible = false;
                    break;

                // Triangle shows the sine set plus index 5.
                case CreateMode.Mode_Triangle:
                    Txt_Param[2].Visible = true;
                    Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true;
                    Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true;
                    Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = true;
                    Lbl_Param[3].Visible = true;
                    Txt_Param[4].Visible = true;
                    Lbl_Param[4].Visible = true;
                    Txt_Param[5].Visible = true;
                    Lbl_Param[5].Visible = true;
                    Txt_Param[6].Visible = false;
                    Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false;
                    Lbl_Param[7].Visible = false;
                    break;

                // Square shows indices 0–4 plus 6 and 7, with index 5 hidden.
                case CreateMode.Mode_Square:
                    Txt_Param[2].Visible = true;
                    Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true;
                    Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true;
                    Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = true;
                    Lbl_Param[3].Visible = true;
                    Txt_Param[4].Visible = true;
                    Lbl_Param[4].Visible = true;
                    Txt_Param[5].Visible = false;
                    Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = true;
                    Lbl_Param[6].Visible = true;
                    Txt_Param[7].Visible = true;
                    Lbl_Param[7].Visible = true;
                    break;

                // Noise shows only indices 0–2.
                case CreateMode.Mode_Noise:
                    Txt_Param[2].Visible = true;
                    Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true;
                    Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true;
                    Lbl_Param[1].Visible = true;

                    Txt_Param[3].Visible = false;
                    Lbl_Param[3].Visible = false;
                    Txt_Param[4].Visible = false;
                    Lbl_Param[4].Visible = false;
                    Txt_Param[5].Visible = false;
                    Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = false;
                    Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false;
                    Lbl_Param[7].Visible = false;
                    break;

                // DC shows only indices 0 and 1. Unlike every other numeric type, index 2 is
                // hidden too.
                case CreateMode.Mode_DC:
                    Txt_Param[2].Visible = false;
                    Lbl_Param[2].Visible = false;
                    Txt_Param[0].Visible = true;
                    Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true;
                    Lbl_Param[1].Visible = true;

                    Txt_Param[3].Visible = false;
                    Lbl_Param[3].Visible = false;
                    Txt_Param[4].Visible = false;
                    Lbl_Param[4].Visible = false;
                    Txt_Param[5].Visible = false;
                    Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = false;
                    Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false;
                    Lbl_Param[7].Visible = false;
                    break;

                case CreateMode.PWF:
                    // Choosing PWF resets the page to the default parametric waveform, discarding
                    // earlier PWF values; showing a page that is already PWF keeps them.
                    if (OldWaveType != CreateMode.PWF)
                    {
                        ClearPWFDATA();
                    }
                    break;
            }

            // CheckVisit marks an unvisited, disabled page as visited. Navigating back to it later
            // then keeps this type instead of copying the type of another page.
            CheckVisit();
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], true, m_WaveData[m_nPage].waveform);

        }//End of Method Cmb_WaveType_SelectedIndexChanged


        //------------------------------------------------------
        // 動作プロセス用関係
        //------------------------------------------------------
        // ファイルオープン
        public bool FileOpen_Create()
        {
            // The current page's type picks the file format. A non-PWF page opens the multi-page
            // list format through the native reader, and a PWF page opens the PWF text format into
            // the current page only.
            string FilePath = "";

            // 数式モードかパラメトリックモードか判定
            if (m_WaveData[m_nPage].WaveType != CreateMode.PWF)
            {

                // 数式モード

                // ファイル選択ダイアログ
                using (System.Windows.Forms.OpenFileDialog fdlg = new System.Windows.Forms.OpenFileDialog())
                {

                    // The dialog is seeded with the stored name up to its first dot, and it
                    // filters on the list-format file pattern.
                    fdlg.FileName = FileName.Split(new char[] { '.' })[0];
                    fdlg.Filter = UCtrlCreate_Res.FILE_FILTER_TEXT;

                    // OKが選択されたかどうか判定
                    if (fdlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    // 選択したファイルパスの取得
                    FilePath = fdlg.FileName;
                }

                // The handle starts as zero, so the catch block can tell whether CreateFile
                // returned one. It is closed on each exit taken after a successful open: header
                // failure, NaN header, normal end and the catch block.
                IntPtr hFile = IntPtr.Zero;

                // 任意波形編集ファイルオープン処理 
                try
                {
                    hFile = DllFunc.CreateFile(FilePath,
                                 DllFunc.DesiredAccess.GENERIC_READ,
                                 DllFunc.ShareMode.FILE_SHARE_READ,
                                 0,
                                 DllFunc.CreationDisposition.OPEN_EXISTING,
                                 DllFunc.FlagsAndAttributes.FILE_ATTRIBUTE_NORMAL,
                                 IntPtr.Zero);

                    // ファイルオープンエラー判定
                    if (hFile.ToInt32() == -1)
                    {
                        // −1 is the invalid-handle value that CreateFile returns on failure. It is
                        // reported as a read failure, with no handle to close.
                        Utility.UserMessage.UserMessageBox(this,
                                    ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                    EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                        return false;
                    }

                    // These values start as NaN so the check below can detect header fields the
                    // native call did not fill. The header supplies the X range and Y range that
                    // the records are scaled by.
                    double fileStartX = double.NaN;
                    double fileEndX = double.NaN;
                    double fileMinY = double.NaN;
                    double fileMaxY = double.NaN;
                    double fileDataCont = double.NaN;

                    //ファイルヘッダース情報読み込み
                    if (DllFunc.ReadWaveListHeader(hFile, ref fileStartX, ref fileEndX,
                                                        ref fileMinY, ref fileMaxY) < 0)
                    {
                        // ハンドルを閉じる
                        if (hFile != IntPtr.Zero)
                        {
                            DllFunc.CloseHandle(hFile);
                            hFile = IntPtr.Zero;
                        }

                        Utility.UserMessage.UserMessageBox(this,
                                    ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                    EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);

                        return false;
                    }

                    if (double.IsNaN(fileStartX) || double.IsNaN(fileEndX)
                        || double.IsNaN(fileMinY) || double.IsNaN(fileMaxY))
                    {
                        // ハンドルを閉じる
                        if (hFile != IntPtr.Zero)
                        {
                            DllFunc.CloseHandle(hFile);
                            hFile = IntPtr.Zero;
                        }

                        Utility.UserMessage.UserMessageBox(this,
                                    ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                    EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                        return false;
                    }

                    // データ数を獲得
                    fileDataCont = m_ArbSetting.DataCont;

                    //必要な変数等を定義
                    TypeWaveData TempWaveData = new TypeWaveData();
                    // Records are scaled against the current DataCont of the settings object, not
                    // a data count stored in the file.
                    TempWaveData.ResetParam();

                    // The expression buffers are created with capacities of 512 and 1024 for the
                    // native reader to fill for each record.
                    StringBuilder ConstExp = new StringBuilder(512);
                    StringBuilder MathExp = new StringBuilder(1024);

                    int WaveType = 0;
                    int nPageNum;
                    bool bOpen = false; // ファイルオープンが行われたかの情報

                    //波形情報を１件ずつ読み込み
                    while (DllFunc.ReadOneWaveList(hFile, ref TempWaveData.nPage, ref WaveType, ref TempWaveData.StartX,
                                                  ref TempWaveData.EndX, ref TempWaveData.Param.Arry[(int)WaveParam.ParamOffset],
                                                  ConstExp, MathExp) == 1)
                    {

                        // Record page numbers are one-based, so page 1 fills m_WaveData[0]. Pages
                        // absent from the file keep their current contents and enabled state.
                        nPageNum = TempWaveData.nPage - 1;

                        // 読み込んだデータを格納
                        m_WaveData[nPageNum].WaveType = (CreateMode)WaveType;
                        m_WaveData[nPageNum].bEnable = true;	// Always True
                        m_WaveData[nPageNum].bVisit = true;		// Always True
                        // X values arrive in file units and are mapped to addresses with the
                        // header's X range. With an X range of 0–1000 and DataCont 10000, a file
                        // StartX of 250 becomes address 2500.
                        m_WaveData[nPageNum].StartX = FileUnitToAddr(TempWaveData.StartX,
                                                                   fileStartX, fileEndX, fileDataCont);
                        m_WaveData[nPageNum].EndX = FileUnitToAddr(TempWaveData.EndX,
                                                                 fileStartX, fileEndX, fileDataCont);
                        // Amplitude is mapped from file units with the header's Y range, and Size
                        // with the X range like StartX. Offset and the remaining parameters are
                        // copied as read.
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamAmplitude]
                                    = FileUnitToData(TempWaveData.Param[Declare.WaveParam.ParamAmplitude], fileMinY, fileMaxY);
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamSize]
                                    = FileUnitToAddr(TempWaveData.Param[Declare.WaveParam.ParamSize],
                                                     fileStartX, fileEndX, fileDataCont);
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamOffset]
                                    = TempWaveData.Param[Declare.WaveParam.ParamOffset];
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamPeriod]
                                    = TempWaveData.Param[Declare.WaveParam.ParamPeriod];
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamPhase]
                                    = TempWaveData.Param[Declare.WaveParam.ParamPhase];
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamSymmetry]
                                    = TempWaveData.Param[Declare.WaveParam.ParamSymmetry];
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamDuty]
                                    = TempWaveData.Param[Declare.WaveParam.ParamDuty];
                        m_WaveData[nPageNum].Param[Declare.WaveParam.ParamTrtf]
                                    = TempWaveData.Param[Declare.WaveParam.ParamTrtf];

                        m_WaveData[nPageNum].ConstExp = ConstExp.ToString();
                        m_WaveData[nPageNum].MathExp = MathExp.ToString();

                        // The record buffer is reset after each record, so the next read starts
                        // from reset values.
                        TempWaveData.Reset();

                        bOpen = true;

                    }//End of Whileループ

                    //ハンドルを閉じる
                    DllFunc.CloseHandle(hFile);
                    hFile = IntPtr.Zero;

                    // 何も読み込めてない場合
                    if (!bOpen)
                    {
                        Utility.UserMessage.UserMessageBox(this,
                                    ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                    EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                        return false;
                    }

                    //マーカポイント
                    m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
                    m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;

                    //ファイル名保存
                    FileName = FilePath;

                    // FileName takes the chosen path only after at least one record has been read.
                    return true;
                }
                catch
                {
                    //ハンドルを閉じる
                    if (hFile != IntPtr.Zero)
                    {
                        // Any exception inside the native read path closes the handle and reports
                        // the failure.
                        DllFunc.CloseHandle(hFile);
                        hFile = IntPtr.Zero;
                    }
                    Utility.UserMessage.UserMessageBox(this,
                                ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                    return false;
                }

            }
            else
            {
                int k;
                // パラメトリックモード
                const int MAX_PARAM = 10;

                // ファイル選択ダイアログ
                using (System.Windows.Forms.OpenFileDialog fdlg = new System.Windows.Forms.OpenFileDialog())
                {

                    fdlg.FileName = FileName.Split(new char[] { '.' })[0];
                    fdlg.Filter = UCtrlCreate_Res.FILE_FILTER_PWF_TEXT;

                    // OKが選択されたかどうか判定
                    if (fdlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    // 選択したファイルパスの取得
                    FilePath = fdlg.FileName;
                }

                string loadData = null;
                // Ten slots are pre-filled with the placeholder string, so lines missing from the
                // file leave the placeholder in place. An eleventh non-comment line overruns the
                // array and raises an exception, which ends in the read-error message.
                string[] FileParam = new string[MAX_PARAM];
                for (k = 0; k < MAX_PARAM; k++)
                {
                    FileParam[k] = UCtrlCreate_Res.CrtFileParam15;
                }

                int num = 0;

                try
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(FilePath))
                    {
                        while (sr.Peek() > -1)
                        {
                            loadData = sr.ReadLine();

                            // Lines whose first character is an apostrophe are skipped. Every
                            // other line, in file order, fills the next slot.
                            if (loadData[0].ToString() == "'")
                            {
                                // 1行目（項目名用のコメント行）は無視する
                                loadData = null;
                            }

                            if (loadData != null)
                            {
                                FileParam[num] = loadData;
                                num++;
                            }

                        }
                        // UpSettingPWF accepts or rejects the whole block. On rejection nothing
                        // below runs, and neither the page nor FileName changes.
                        if (!m_PWFSetting.UpSettingPWF(FileParam))
                        {
                            Utility.UserMessage.UserMessageBox(this,
                                        ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                        EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                            return false;
                        }

                        // Slot 0 is the waveform index. It is also used as the combo index, so
                        // setting the combo raises Cmb_WaveFormSelectedIndexChanged when the index
                        // differs. SetSettingDataPWF then reloads the labels, the boxes and the
                        // page strings from the settings object.
                        int PWF_Waveform = int.Parse(FileParam[0].ToString());
                        m_WaveData[m_nPage].num = PWF_Waveform;
                        m_WaveData[m_nPage].waveform = (DataCommon.EnumPWFWaveformID)PWF_Waveform;
                        Cmb_WaveForm.SelectedIndex = PWF_Waveform;

                        SetSettingDataPWF();
                    }

                    FileName = FilePath;

                    //任意波形作成用メモリを作成
                    UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], true, m_WaveData[m_nPage].waveform);

                    return true;
                }
                catch
                {
                    // Read errors, including a malformed waveform index or a blank line, end here
                    // with the read error.
                    Utility.UserMessage.UserMessageBox(this,
                                ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer),
                                EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                    return false;
                }
            }

        }//End of Method FileOpen_Create

        // ファイルセーブ
        public bool FileSave_Create()
        {
            // Saving needs at least one enabled page. As with Open, the current page's type picks
            // the file format, and either format writes every enabled page.
            int nPageMax = 0;
            int Num;

            // 作成されたページが０なら、セーブファイルが作れないなので戻す
            for (Num = 0; Num < m_WaveData.Length; Num++)
            {
                if (m_WaveData[Num].bEnable)
                {
                    nPageMax++;
                }
            }

            if (nPageMax == 0)
            {
                Utility.UserMessage.UserMessageBox(this,
                            ErrorMsgManager.GetErrorMsg(ErrorCode.NoEnableData),
                            EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);

                return false;
            }

            string FilePath = "";

            // 数式モードかパラメトリックモードか判定
            if (m_WaveData[m_nPage].WaveType != CreateMode.PWF)
            {

                // 数式モード

                // ファイル選択ダイアログ
                using (System.Windows.Forms.SaveFileDialog fdlg = new System.Windows.Forms.SaveFileDialog())
                {

                    fdlg.FileName = FileName.Split(new char[] { '.' })[0];
                    fdlg.Filter = UCtrlCreate_Res.FILE_FILTER_TEXT;

                    // OKが選択されたかどうか判定
                    if (fdlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    // 選択したファイルパスの取得
                    FilePath = fdlg.FileName;
                }

                // Names are indexed by (int)WaveType. There are seven entries, one for each item
                // of Cmb_WaveType.
                string[] strWaveType ={ UCtrlCreate_Res.CrtWaveType00,
                                        UCtrlCreate_Res.CrtWaveType01, UCtrlCreate_Res.CrtWaveType02,
                                        UCtrlCreate_Res.CrtWaveType03, UCtrlCreate_Res.CrtWaveType04,
                                        UCtrlCreate_Res.CrtWaveType05, UCtrlCreate_Res.CrtWaveType06 };

                // One name per parameter index 0–7, each prefixed by two tabs so it follows its
                // value on the same line.
                string[] WaveParamName = { "\t\t" + UCtrlCreate_Res.CrtFileParam05,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam06,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam07,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam08,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam09,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam10,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam11,
                                           "\t\t" + UCtrlCreate_Res.CrtFileParam12};

                // Unit names are indexed by the UnitTypeX and UnitTypeY values of the settings
                // object.
                string[] strFileUnitX ={ UCtrlCreate_Res.UnitNameX00,
                                    UCtrlCreate_Res.UnitNameX01,UCtrlCreate_Res.UnitNameX02 };

                string[] strFileUnitY ={ UCtrlCreate_Res.UnitNameY00,
                                 UCtrlCreate_Res.UnitNameY01,UCtrlCreate_Res.UnitNameY02 };

                string strPrint = "";

                //必要な変数を定義
                TypeWaveData TempWaveData = new TypeWaveData();
                TempWaveData.ResetParam();

                // 任意波形編集ファイルセーブ処理 
                try
                {
                    // The StreamWriter creates the file or overwrites an existing one. Any
                    // exception while opening or writing is caught below and reported as a write
                    // failure.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(FilePath))
                    {
                        // ファイルヘッダを書き込む
                        strPrint = UCtrlCreate_Res.CrtFileHeader00;
                        // The header gives the X unit and its type, the address range 0–DataCont
                        // in units, then the Y unit and its type and the data range ±32767 in
                        // units, framed by CrtFileHeader00.
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader01;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader02;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader03 + '\t' +
                                   m_ArbSetting.CurrentUnitX;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader04 + '\t' +
                                   strFileUnitX[(int)m_ArbSetting.UnitTypeX];
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader05;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader06 + '\t' +
                                   m_ArbSetting.AddrToUnit(0, 0, false) +
                                   ',' + m_ArbSetting.AddrToUnit(m_ArbSetting.DataCont, 0, false);
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader07;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader03 + '\t' +
                                   m_ArbSetting.CurrentUnitY;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader04 + '\t' +
                                   strFileUnitY[(int)m_ArbSetting.UnitTypeY];
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader05;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader08 + '\t' +
                                   m_ArbSetting.DataToUnit(-32767.0, 0, false) + ',' +
                                   m_ArbSetting.DataToUnit(32767.0, 0, false);
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader00;
                        sw.WriteLine(strPrint);

                        // 任意波形編集ファイルの書き込み
                        for (Num = 0; Num < WaveList.Length; Num++)
                        {
                            // すべてのプログラムを強制的にセーブする
                            if (WaveList[Num].bEnable)
                            {
                                // Addresses are converted to unit text and parsed back to double,
                                // so the file holds values in the current X unit. Open maps them
                                // back through the header's X range.
                                TempWaveData.StartX = double.Parse(m_ArbSetting.AddrToUnit(m_WaveData[Num].StartX, 0, false));
                                TempWaveData.EndX = double.Parse(m_ArbSetting.AddrToUnit(m_WaveData[Num].EndX, 0, false));
                                TempWaveData.WaveType = m_WaveData[Num].WaveType;
                                // Offset is written in data steps, exactly as stored, while
                                // amplitude and size are converted to units first.
                                TempWaveData.Param[Declare.WaveParam.ParamOffset] = m_WaveData[Num].Param[Declare.WaveParam.ParamOffset];
                                TempWaveData.Param[Declare.WaveParam.ParamAmplitude] = double.Parse(m_ArbSetting.DataToUnit(m_WaveData[Num].Param[Declare.WaveParam.ParamAmplitude],
                                                                                                                                0, false, true));
                                TempWaveData.Param[Declare.WaveParam.ParamSize] = double.Parse(m_ArbSetting.AddrToUnit(m_WaveData[Num].Param[Declare.WaveParam.ParamSize],
                                                                                                                                0, false));
                                TempWaveData.Param[Declare.WaveParam.ParamPeriod] = m_WaveData[Num].Param[Declare.WaveParam.ParamPeriod];
                                TempWaveData.Param[Declare.WaveParam.ParamPhase] = m_WaveData[Num].Param[Declare.WaveParam.ParamPhase];
                                TempWaveData.Param[Declare.WaveParam.ParamSymmetry] = m_WaveData[Num].Param[Declare.WaveParam.ParamSymmetry];
                                TempWaveData.Param[Declare.WaveParam.ParamDuty] = m_WaveData[Num].Param[Declare.WaveParam.ParamDuty];
                                TempWaveData.Param[Declare.WaveParam.ParamTrtf] = m_WaveData[Num].Param[Declare.WaveParam.ParamTrtf];
                                TempWaveData.ConstExp = m_WaveData[Num].ConstExp;
                                TempWaveData.MathExp = m_WaveData[Num].MathExp;

                                strPrint = UCtrlCreate_Res.CrtFileParam00;
                                sw.WriteLine(strPrint);
                                // Each page block holds the one-based page number, the type number
                                // with its name, the start, the end, the eight parameters, then
                                // the expression and the constant text, and ends with
                                // CrtFileHeader09.
                                strPrint = (Num + 1).ToString() + '\t' + '\t' +
                                           UCtrlCreate_Res.CrtFileParam01;
                                sw.WriteLine(strPrint);
                                strPrint = ((int)TempWaveData.WaveType).ToString() + '\t' + '\t' +
                                           UCtrlCreate_Res.CrtFileParam02 + '\t' +
                                           strWaveType[(int)WaveList[Num].WaveType];
                                sw.WriteLine(strPrint);
                                strPrint = TempWaveData.StartX.ToString() + '\t' + '\t' +
                                           UCtrlCreate_Res.CrtFileParam03;
                                sw.WriteLine(strPrint);
                                strPrint = TempWaveData.EndX.ToString() + '\t' + '\t' +
                                           UCtrlCreate_Res.CrtFileParam04;
                                sw.WriteLine(strPrint);
                                // Param is written in index order 0–7, the same indices Txt_Param
                                // uses and the order WaveParamName lists.
                                for (int i = 0; i < 8; i++)
                                {
                                    strPrint = TempWaveData.Param[(Declare.WaveParam)i].ToString() + WaveParamName[i];
                                    sw.WriteLine(strPrint);
                                }

                                strPrint = "\t\t" + UCtrlCreate_Res.CrtFileParam13;
                                sw.WriteLine(strPrint);

                                // Every space is removed from the text, and an empty result is
                                // written as the placeholder CrtFileParam15, so this line is never
                                // blank.
                                strPrint = TempWaveData.MathExp.Replace(" ", "");       //空文字を除去
                                if (strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }

                                sw.WriteLine(strPrint);

                                strPrint = "\t\t" + UCtrlCreate_Res.CrtFileParam14;
                                sw.WriteLine(strPrint);
                                strPrint = TempWaveData.ConstExp.Replace(" ", "");      //空文字を除去
                                if (strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);

                                strPrint = UCtrlCreate_Res.CrtFileParam16;
                                sw.WriteLine(strPrint);

                                strPrint = UCtrlCreate_Res.CrtFileHeader09;
                                sw.WriteLine(strPrint);
                            }
                        }//Forループ終了
                    }
                }//try文終了
                catch
                {
                    Utility.UserMessage.UserMessageBox(this,
                                ErrorMsgManager.GetErrorMsg(ErrorCode.FileWriteFailer),
                                EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                    return false;
                }

            }
            else
            {

                // パラメトリックモード

                // ファイル選択ダイアログ
                using (System.Windows.Forms.SaveFileDialog fdlg = new System.Windows.Forms.SaveFileDialog())
                {
                    fdlg.FileName = FileName.Split(new char[] { '.' })[0];
                    fdlg.Filter = UCtrlCreate_Res.FILE_FILTER_PWF_TEXT;

                    // OKが選択されたかどうか判定
                    if (fdlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    // 選択したファイルパスの取得
                    FilePath = fdlg.FileName;
                }

                string strPrint = "";

                //必要な変数を定義
                TypeWaveData TempWaveData = new TypeWaveData();
                TempWaveData.ResetParam();

                // 任意波形編集ファイルセーブ処理 
                try
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(FilePath))
                    {
                        // ファイルヘッダを書き込む
                        strPrint = UCtrlCreate_Res.CrtFileHeader00;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader10;
                        sw.WriteLine(strPrint);
                        strPrint = UCtrlCreate_Res.CrtFileHeader00;
                        sw.WriteLine(strPrint);

                        // 任意波形編集ファイルの書き込み
                        for (Num = 0; Num < WaveList.Length; Num++)
                        {
                            // すべてのプログラムを強制的にセーブする
                            if (WaveList[Num].bEnable)
                            {
                                // A PWF block holds num, the waveform name, param1 to param6 and
                                // the two Inf flags, one per line, followed by CrtFileHeader09.
                                // Null or empty strings become the placeholder.
                                TempWaveData.num = m_WaveData[Num].num;
                                TempWaveData.waveform_name = m_WaveData[Num].waveform_name;
                                TempWaveData.param1 = m_WaveData[Num].param1;
                                TempWaveData.param2 = m_WaveData[Num].param2;
                                TempWaveData.param3 = m_WaveData[Num].param3;
                                TempWaveData.param4 = m_WaveData[Num].param4;
                                TempWaveData.param5 = m_WaveData[Num].param5;
                                TempWaveData.param6 = m_WaveData[Num].param6;
                                TempWaveData.inf1 = m_WaveData[Num].inf1;
                                TempWaveData.inf2 = m_WaveData[Num].inf2;

                                // num is the first line of each block. Open reads the first
                                // non-comment line as the waveform index.
                                strPrint = TempWaveData.num.ToString();
                                sw.WriteLine(strPrint);

                                strPrint = string.Format("{0}", TempWaveData.waveform_name);
                                sw.WriteLine(strPrint);
                                // param1
                                strPrint = TempWaveData.param1;
                                if (strPrint == null || strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // param2
                                strPrint = TempWaveData.param2;
                                if (strPrint == null || strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // param3
                                strPrint = TempWaveData.param3;
                                if (strPrint == null || strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // param4
                                strPrint = TempWaveData.param4;
                                if (strPrint == null || strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // param5
                                strPrint = TempWaveData.param5;
                                if (strPrint == null || strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // param6
                                strPrint = TempWaveData.param6;
                                if (strPrint == null || strPrint == "")
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // inf1
                                if (TempWaveData.inf1 == true)
                                {
                                    strPrint = "Inf";
                                }
                                else
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);
                                // inf2
                                if (TempWaveData.inf2 == true)
                                {
                                    strPrint = "Inf";
                                }
                                else
                                {
                                    strPrint = UCtrlCreate_Res.CrtFileParam15;
                                }
                                sw.WriteLine(strPrint);

                                strPrint = UCtrlCreate_Res.CrtFileHeader09;
                                sw.WriteLine(strPrint);
                            }
                        }//Forループ終了
                    }
                }//try文終了
                catch
                {
                    Utility.UserMessage.UserMessageBox(this,
                                ErrorMsgManager.GetErrorMsg(ErrorCode.FileWriteFailer),
                                EnumIconType.ICON_WARNING, EnumBtnType.BTN_OKONLY);
                    return false;
                }

            }

            //ファイル名保存
            FileName = FilePath; ;

            // Reaching this line means the chosen path was written, and FileName now holds it for
            // the next dialog.
            return true;

        }//End of Method FileSave_Create

        // 読み込みデータ格納
        public void SetReference(ArbSetting ArbSet, UCtrlMainWave WaveCtrl)
        {
            // Must be called before the panel is shown. The visibility load returns while either
            // reference is null, and most handlers dereference both without checking.
            m_ArbSetting = ArbSet;
            // The same settings object also serves as the PWF settings, so m_PWFSetting and
            // m_ArbSetting name one object. ClearPWFDATA uses both names for it.
            m_PWFSetting = ArbSet;
            m_MainWaveCtrl = WaveCtrl;
            UCtrl_SubWave.SetReference(m_ArbSetting);

        }//End of Method SetReference

        // 初期値のロード
        private void InitAllParam()
        {
            if (m_MainWaveCtrl == null)
            {
                return;
            }

            //ファイルから読み込まれた値がある場合は、そのページ表示。
            //ない場合は、Page1を作成対象として表示する。
            bool bInit = false;
            // Scans for the first enabled page. With pages 4 and 9 enabled, index 3 is shown.
            m_nPage = 0;
            while (m_nPage < m_WaveData.Length)
            {
                if (m_WaveData[m_nPage].bEnable)
                {
                    bInit = true;
                    break;
                }

                m_nPage++;
            }

            // With no enabled page, page 1 is enabled with a range from marker A to DataCont, and
            // its stored size is set to DataCont.
            if (!bInit)
            {
                //Page1を表示対象とする。
                m_nPage = 0;
                m_WaveData[m_nPage].StartX = m_MainWaveCtrl.MarkPosA;
                m_WaveData[m_nPage].EndX = m_ArbSetting.DataCont;
                m_WaveData[m_nPage].Param[Declare.WaveParam.ParamSize] = m_ArbSetting.DataCont;

                m_WaveData[m_nPage].bEnable = true;
            }
            // The page shown first counts as visited, so coming back to it keeps its own type.
            m_WaveData[m_nPage].bVisit = true;

            //パラメータの表示
            DispWaveParam();

            //ラジオボタンの表示
            Radio_Enable.Checked = m_WaveData[m_nPage].bEnable;
            Radio_Disable.Checked = !m_WaveData[m_nPage].bEnable;

            //コンボボックスの表示
            Cmb_WaveType.SelectedIndex = (int)m_WaveData[m_nPage].WaveType;
            // Both combo indices are set from the page. Each raises its change handler only if the
            // index actually changes, and the waveform handler acts only on PWF pages.
            Cmb_WaveForm.SelectedIndex = (int)m_WaveData[m_nPage].waveform;

            // Group visibility is also set here because the type handler does not run when the
            // combo index is already the page's type.
            if (m_WaveData[m_nPage].WaveType == Declare.CreateMode.Mode_Expression)
            {
                Grp_Param.Visible = false;
                Grp_Expr.Visible = true;
                Grp_ParamPWF.Visible = false;
            }
            else if (m_WaveData[m_nPage].WaveType == Declare.CreateMode.PWF)
            {
                Grp_Param.Visible = false;
                Grp_Expr.Visible = false;
                Grp_ParamPWF.Visible = true;
            }
            else
            {
                Grp_Param.Visible = true;
                Grp_Expr.Visible = false;
                Grp_ParamPWF.Visible = false;
            }

            //マーカポイント
            m_MainWaveCtrl.MarkPosA = m_WaveData[m_nPage].StartX;
            m_MainWaveCtrl.MarkPosB = m_WaveData[m_nPage].EndX;

            // Y軸の表示
            Lbl_MaxY.Text = m_ArbSetting.DataToUnit(32767.0, (int)UnitDigitType.Default, true);
            // The Y labels show the data limits ±32767 and the centre 0, converted to the current
            // Y unit.
            Lbl_MinY.Text = m_ArbSetting.DataToUnit(-32767.0, (int)UnitDigitType.Default, true);

            double dData = 0;
            Lbl_CenterY.Text = m_ArbSetting.DataToUnit(dData, (int)UnitDigitType.Default, true);

            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], true, m_WaveData[m_nPage].waveform);

            //マーカポジション用テキストをクリアして終了
            m_MainWaveCtrl.SetMarkPosText(DataCommon.EnumMenuType.None);

        }//End of Method InitAllParam

        // サブ波形データ格納
        private void DispWaveParam()
        {
            // Amplitude
            Txt_Param[(int)Declare.WaveParam.ParamAmplitude].Text = m_ArbSetting.DataToUnit(
                                                                        m_WaveData[m_nPage].Param[Declare.WaveParam.ParamAmplitude],
                                                                        (int)UnitDigitType.Default, true, true);
            // Offset
            Txt_Param[(int)Declare.WaveParam.ParamOffset].Text = m_ArbSetting.DataToUnit(
                                                                        m_WaveData[m_nPage].Param[Declare.WaveParam.ParamOffset],
                                                                        (int)UnitDigitType.Default, true);
            // Size
            Txt_Param[(int)Declare.WaveParam.ParamSize].Text = m_ArbSetting.WidthToUnit(
                                                                    m_WaveData[m_nPage].StartX,
                                                                    m_WaveData[m_nPage].EndX,
                                                                    (int)UnitDigitType.FileData, true);
            // Period
            Txt_Param[(int)Declare.WaveParam.ParamPeriod].Text = m_WaveData[m_nPage].Param[Declare.WaveParam.ParamPeriod].ToString();
            // Phase
            Txt_Param[(int)Declare.WaveParam.ParamPhase].Text = m_WaveData[m_nPage].Param[Declare.WaveParam.ParamPhase].ToString();
            // Symmetry
            Txt_Param[(int)Declare.WaveParam.ParamSymmetry].Text = m_WaveData[m_nPage].Param[Declare.WaveParam.ParamSymmetry].ToString();
            // Duty
            Txt_Param[(int)Declare.WaveParam.ParamDuty].Text = m_WaveData[m_nPage].Param[Declare.WaveParam.ParamDuty].ToString();
            // Trtf
            Txt_Param[(int)Declare.WaveParam.ParamTrtf].Text = m_WaveData[m_nPage].Param[Declare.WaveParam.ParamTrtf].ToString();

            // StartX
            Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].StartX, (int)UnitDigitType.FileData, true);

            // EndX
            Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData[m_nPage].EndX, (int)UnitDigitType.FileData, true);

            // Page
            Txt_Page.Text = m_WaveData[m_nPage].nPage.ToString();

            // 数式式
            Txt_Const.Text = m_WaveData[m_nPage].ConstExp;
            // Text assigned to boxes here does not raise Leave, so nothing is validated or stored
            // by it. The size box above is rebuilt from the StartX–EndX width rather than from the
            // stored ParamSize.
            Txt_Expr.Text = m_WaveData[m_nPage].MathExp;

            // Radio
            Radio_Enable.Checked = m_WaveData[m_nPage].bEnable;
            // The radio and combo assignments raise their handlers when the value changes. The
            // type handler then updates group visibility, marks the page visited and rebuilds the
            // preview.
            Radio_Disable.Checked = !m_WaveData[m_nPage].bEnable;

            // コンボ
            Cmb_WaveType.SelectedIndex = (int)m_WaveData[m_nPage].WaveType;


            // "Inf" replaces the first two PWF values only on a Staircase_Sine page with the flag
            // set. Otherwise the stored strings are shown and the boxes are enabled.
            if (m_WaveData[m_nPage].waveform == DataCommon.EnumPWFWaveformID.Staircase_Sine && m_WaveData[m_nPage].inf1)
            {
                Txt_ParamPWF[0].Text = "Inf";
                Txt_ParamPWF[0].Enabled = false;
                Lbl_ParamPWF[0].Enabled = false;
                chkBox_Inf1.Checked = true;
            }
            else
            {
                Txt_ParamPWF[0].Text = m_WaveData[m_nPage].param1;
                Txt_ParamPWF[0].Enabled = true;
                Lbl_ParamPWF[0].Enabled = true;
                chkBox_Inf1.Checked = false;
            }

            if (m_WaveData[m_nPage].waveform == DataCommon.EnumPWFWaveformID.Staircase_Sine && m_WaveData[m_nPage].inf2)
            {
                Txt_ParamPWF[1].Text = "Inf";
                Txt_ParamPWF[1].Enabled = false;
                Lbl_ParamPWF[1].Enabled = false; 
                chkBox_Inf2.Checked = true;
            }
            else
            {
                Txt_ParamPWF[1].Text = m_WaveData[m_nPage].param2;
                Txt_ParamPWF[1].Enabled = true;
                Lbl_ParamPWF[1].Enabled = true;
                chkBox_Inf2.Checked = false;
            }

            // Boxes 3–6 always receive the stored strings. Whether they are visible is decided by
            // SetSettingDataPWF and ClearPWFDATA.
            Txt_ParamPWF[2].Text = m_WaveData[m_nPage].param3;
            Txt_ParamPWF[3].Text = m_WaveData[m_nPage].param4;
            Txt_ParamPWF[4].Text = m_WaveData[m_nPage].param5;
            Txt_ParamPWF[5].Text = m_WaveData[m_nPage].param6;

        }//End of Method DispWaveParam

        // ビジットのチェック
        private void CheckVisit()
        {
            // Visitフラグがオフ、かつデータが有効でない場合
            if (!m_WaveData[m_nPage].bVisit && !m_WaveData[m_nPage].bEnable)
            {
                // Undoのためのフラグ切り替え
                m_WaveData[m_nPage].bVisit = true;
            }
        }//End of Method CheckVisit

        // 印刷用のデータ生成
        private void MakePrintData(PrintPageEventArgs e)
        {
            // Strings which shows WaveType
            string[] strWaveType ={ UCtrlCreate_Res.CrtWaveType00,
                                    UCtrlCreate_Res.CrtWaveType01, UCtrlCreate_Res.CrtWaveType02,
                                    UCtrlCreate_Res.CrtWaveType03, UCtrlCreate_Res.CrtWaveType04,
                                    UCtrlCreate_Res.CrtWaveType05, UCtrlCreate_Res.CrtWaveType06 };

            // Unit names for the printout are indexed the same way as in FileSave_Create.
            string[] strFileUnitX ={ UCtrlCreate_Res.UnitNameX00,
                                 UCtrlCreate_Res.UnitNameX01,UCtrlCreate_Res.UnitNameX02 };

            string[] strFileUnitY ={ UCtrlCreate_Res.UnitNameY00,
                                 UCtrlCreate_Res.UnitNameY01,UCtrlCreate_Res.UnitNameY02 };

            // Each entry becomes one printed line, and pd_PrintPage draws the entries in list
            // order.
            List<string> Data = new List<string>();

            // 必要なコメント等を挿入していく
            string strPrint = UCtrlCreate_Res.CrtFileHeader00 + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader01 + "\n\n";
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader02 + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader03 + "\t\t\t" +
                       strFileUnitX[(int)m_ArbSetting.UnitTypeX] + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader04 + "\t\t" + m_ArbSetting.CurrentUnitX + '\n';
            Data.Add(strPrint);

            // Trailing zeros are trimmed from the formatted range values, so "1.500000" prints as
            // "1.5".
            strPrint = UCtrlCreate_Res.CrtFileHeader05 + "\t\t" +
                       (m_ArbSetting.AddrToUnit(0, (int)UnitDigitType.FileData, true))
                       .TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '0' }) +
                       ", " + (m_ArbSetting.AddrToUnit(m_ArbSetting.DataCont, (int)UnitDigitType.FileData, true))
                       .TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '0' }) + "\n\n";

            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader07 + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader03 + "\t\t\t" +
                       strFileUnitY[(int)m_ArbSetting.UnitTypeY] + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader04 + "\t\t" + m_ArbSetting.CurrentUnitY + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader05 + "\t\t" +
                       (m_ArbSetting.DataToUnit(-32767.0, (int)UnitDigitType.FileData, true))
                       .TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '0' }) + ", " +
                       (m_ArbSetting.DataToUnit(32767.0, (int)UnitDigitType.FileData, true))
                       .TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '0' }) + '\n';
            Data.Add(strPrint);

            strPrint = UCtrlCreate_Res.CrtFileHeader00 + '\n';
            Data.Add(strPrint);

            // Only enabled pages are printed, in ascending page order, and each starts with a
            // CrtFileHeader09 separator line.
            for (int Num = 0; Num < m_WaveData.Length; Num++)
            {
                if (m_WaveData[Num].bEnable)
                {
                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    Data.Add(strPrint);

                    // 書き込む情報を記載していく
                    strPrint = UCtrlCreate_Res.CrtPrintParam00 + "\t\t\t" +
                               m_WaveData[Num].nPage + "\n\n";
                    Data.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParam01 + "\t\t\t" +
                               strWaveType[(int)m_WaveData[Num].WaveType] + "\n";
                    Data.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParam02 + "\t\t\t" +
                               m_ArbSetting.AddrToUnit(m_WaveData[Num].StartX, (int)UnitDigitType.FileData, true) +
                               '\n';
                    Data.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParam03 + "\t\t\t" +
                               m_ArbSetting.AddrToUnit(m_WaveData[Num].EndX, (int)UnitDigitType.FileData, true) +
                               '\n';
                    Data.Add(strPrint);

                    // A non-PWF page prints offset, size and amplitude converted to units, and
                    // period, phase, symmetry, duty and Trtf as plain numbers. The constant and
                    // expression text follow, wrapped to the margin.
                    if (m_WaveData[Num].WaveType != CreateMode.PWF)
                    {
                        // 書き込む情報を記載していく
                        strPrint = UCtrlCreate_Res.CrtPrintParam04 + "\t\t\t" +
                                   m_ArbSetting.DataToUnit(m_WaveData[Num].Param[WaveParam.ParamOffset],
                                                            (int)UnitDigitType.Default, true) +
                                   '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam05 + "\t\t\t" +
                                   m_ArbSetting.AddrToUnit(m_WaveData[Num].Param[WaveParam.ParamSize],
                                                        (int)UnitDigitType.FileData, true) +
                                   '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam06 + "\t\t" +
                                   m_ArbSetting.DataToUnit(m_WaveData[Num].Param[WaveParam.ParamAmplitude],
                                                        (int)UnitDigitType.Default, true, true) + '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam07 + "\t\t\t" +
                                   m_WaveData[Num].Param[WaveParam.ParamPeriod] + '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam08 + "\t\t\t" +
                                   m_WaveData[Num].Param[WaveParam.ParamPhase] + '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam09 + "\t\t" +
                                   m_WaveData[Num].Param[WaveParam.ParamSymmetry] + '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam10 + "\t\t\t" +
                                   m_WaveData[Num].Param[WaveParam.ParamDuty] + '\n';
                        Data.Add(strPrint);

                        strPrint = UCtrlCreate_Res.CrtPrintParam11 + "\t\t" +
                                   m_WaveData[Num].Param[WaveParam.ParamTrtf] + '\n';
                        Data.Add(strPrint);

                        strPrint = m_WaveData[Num].ConstExp;
                        // The constant text is normalized to '\n' breaks and split. The first line
                        // follows the label, later lines are indented by three tabs, and each line
                        // goes through DevideString for wrapping.
                        strPrint = strPrint.Replace("\r\n", "\n");
                        string[] RetArray = strPrint.Split(new char[] { '\n' });
                        for (int k = 0; k < RetArray.Length; k++)
                        {
                            if (k == 0)
                            {
                                RetArray[0] = UCtrlCreate_Res.CrtPrintParam12 + "\t\t" + RetArray[0];
                            }

                            if (k != 0)
                            {
                                RetArray[k] = "\t\t\t" + RetArray[k];
                            }

                            DevideString(RetArray[k], ref Data, e);

                        }

                        // The expression is printed as one string behind its label and wrapped by
                        // DevideString.
                        strPrint = UCtrlCreate_Res.CrtPrintParam13 + "\t\t\t" + m_WaveData[Num].MathExp;
                        DevideString(strPrint, ref Data, e);


                        strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                        Data.Add(strPrint);
                    }
                    else
                    {
                        // PWFの場合
                        SetPrintPWF(m_WaveData[Num].waveform, Num, Data);
                    }
                }
            }

            // The new array replaces PrintData each time, and DataNum in m_Print indexes into this
            // freshly built array.
            m_Print.PrintData = Data.ToArray();

        }//End of Method MakePrintData

        // 印刷用に値を切り替え(PWFの場合)
        private void SetPrintPWF(DataCommon.EnumPWFWaveformID waveform, int page, List<string> DataArray)
        {
            // Each waveform prints its name and only the parameters it uses, in param order, then
            // the CrtFileHeader09 separator. A waveform without a case prints nothing, not even
            // the separator.
            string strPrint;

            switch (waveform)
            {
                case DataCommon.EnumPWFWaveformID.Unbalanced_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF01_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF01_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Clipped_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF02_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF03_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF04_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Staircase_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    // Staircase_Sine prints the infinite text in place of the stored value for
                    // each flagged parameter.
                    if (m_WaveData[page].inf1)
                    {
                        strPrint = UCtrlCreate_Res.CrtPrintParamPWF05_p1 + "\t\t\t" +
                                   UCtrlCreate_Res.CrtPrintParamPWF05_inf +
                                   '\n';
                        DataArray.Add(strPrint);
                    }
                    else
                    {
                        strPrint = UCtrlCreate_Res.CrtPrintParamPWF05_p1 + "\t\t\t" +
                                    m_WaveData[page].param1 + '\n';
                        DataArray.Add(strPrint);
                    }

                    if (m_WaveData[page].inf2)
                    {
                        strPrint = UCtrlCreate_Res.CrtPrintParamPWF05_p2 + "\t\t\t" +
                                   UCtrlCreate_Res.CrtPrintParamPWF05_inf +
                                   '\n';
                        DataArray.Add(strPrint);
                    }
                    else
                    {
                        strPrint = UCtrlCreate_Res.CrtPrintParamPWF05_p2 + "\t\t\t" +
                                    m_WaveData[page].param2 + '\n';
                        DataArray.Add(strPrint);
                    }

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF06_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF06_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF07_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF07_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF08_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF08_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                // The two Chattering waveforms print four parameters each.
                case DataCommon.EnumPWFWaveformID.Chattering_On_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF09_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF09_p2 + "\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF09_p3 + "\t\t\t" +
                                m_WaveData[page].param3 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF09_p4 + "\t\t\t" +
                                m_WaveData[page].param4 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Chattering_Off_Sine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF10_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF10_p2 + "\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF10_p3 + "\t\t\t" +
                                m_WaveData[page].param3 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF10_p4 + "\t\t\t" +
                                m_WaveData[page].param4 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Gaussian_Pulse:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF11_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Lorentz_Pulse:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF12_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Haversine:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF13_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Half_Sine_Pulse:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF14_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Trapezoid_Pulse:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF15_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF15_p2 + "\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Sin_x_x:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF16_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Exponential_Rise:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF17_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Exponential_Fall:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF18_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Second_LPF_Step:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF19_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF19_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Damped_Oscillation:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF20_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF20_p2 + "\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Oscillation_Surge:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF21_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF21_p2 + "\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF21_p3 + "\t\t\t" +
                                m_WaveData[page].param3 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Pulse_Surge:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF22_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF22_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;
                // Trapezoid_with_Offset prints five parameters.
                case DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF23_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF23_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF23_p3 + "\t\t" +
                                m_WaveData[page].param3 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF23_p4 + "\t\t\t" +
                                m_WaveData[page].param4 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF23_p5 + "\t\t\t" +
                                m_WaveData[page].param5 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF24_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF24_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF24_p3 + "\t\t\t" +
                                m_WaveData[page].param3 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                // Double_Pulse is the only waveform that prints all six parameters.
                case DataCommon.EnumPWFWaveformID.Double_Pulse:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF25_p1 + "\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF25_p2 + "\t\t\t" +
                                m_WaveData[page].param2 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF25_p3 + "\t\t" +
                                m_WaveData[page].param3 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF25_p4 + "\t\t\t" +
                                m_WaveData[page].param4 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF25_p5 + "\t\t" +
                                m_WaveData[page].param5 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF25_p6 + "\t\t" +
                                m_WaveData[page].param6 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                case DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp:

                    strPrint = UCtrlCreate_Res.CrtWaveForm + "\t\t" +
                            m_WaveData[page].waveform_name + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtPrintParamPWF26_p1 + "\t\t\t" +
                                m_WaveData[page].param1 + '\n';
                    DataArray.Add(strPrint);

                    strPrint = UCtrlCreate_Res.CrtFileHeader09 + '\n';
                    DataArray.Add(strPrint);

                    break;

                // Waveforms with no case add no lines at all for this page.
                default:
                    break;
            }
        }

        // 印刷幅に合わせて文字列を分割してDataArrayに格納する
        private void DevideString(string strData, ref List<string> DataArray, PrintPageEventArgs e)
        {
            // Builds lines character by character. After each character, the line is measured with
            // the print font against the margin width.
            int i = 0;
            string CurrentLine = "";

            while (true)
            {
                // データを１文字ずつ代入する

                if (i >= strData.Length)
                {
                    // 終点だったらループを止める
                    i = 0;
                    break;
                }

                // 一文字ずつ入力しているか
                CurrentLine += strData[i++].ToString();

                // 指定の文字数を超えていないか
                if ((int)e.Graphics.MeasureString(CurrentLine, m_Print.Font).Width > e.MarginBounds.Width)
                {
                    // The line that first exceeds the width is closed before its last character,
                    // which starts the continuation line.
                    CurrentLine = CurrentLine.Substring(0, CurrentLine.Length - 1) + '\n';
                    // Once the line becomes too wide, it is closed without its last character.
                    // That character then starts a continuation line behind three tabs, and the
                    // tabs count toward the width of the next measurement.
                    DataArray.Add(CurrentLine);

                    CurrentLine = "\t\t\t" + strData[i - 1];
                }
            }

            // The unfinished remainder is always added, so an empty input adds one empty entry.
            // The last entry has no trailing '\n'.
            DataArray.Add(CurrentLine);

        }//End of Method DevideString

        // 単位の割り振りをしなおす(ファイルにある値を内部データに変換)
        // 内部データ格納用変数、ファイル情報のX方向の最小値、最大値、データ数
        public static double FileUnitToAddr(double dFileData, double dStartX, double dEndX, double dDataCont)
        {
            // 1ドットの落ちる値を求める
            double Amari = (dEndX - dStartX) / dDataCont;
            // X軸を計算するだけで内部データは求まる
            return (dFileData - dStartX) / Amari;
        }

        // 内部データ格納用変数、ファイル情報のYの最小値、最大値
        public static double FileUnitToData(double dFileData, double dMinY, double dMaxY)
        {
            // 1目盛りの約大きさを求める
            double KokaYouki = (dMaxY - dMinY) / 65534;

            // Divides by one Y step of the file range split into 65534 parts. With a range of
            // −10…10 a step is 20/65534, so file value 10 maps to 32767 and −10 to −32767.
            // FileUnitToAddr above maps the X axis the same way: (value − StartX) divided by (EndX
            // − StartX)/DataCont.
            return dFileData / KokaYouki;	// Y軸を計算して内部データが求まる
        }

        #region [DataAccessMethod]

        // privateなメンバーへのアクセス用

        // 描画用
        private void OnSetText(Declare.TypeWaveData WaveData, DrugMode Mode)
        {
            // Called back through the delegate handed to UCtrl_SubWave. The mode says which pair
            // of values changed, and only those boxes are rewritten. Nothing is stored here, since
            // the values arrive already in WaveData.
            if (Mode == DrugMode.PERIOD_AMP)
            {
                // The format "0.#####0" always shows six decimals, so 1.5 becomes "1.500000".
                Txt_Param[(int)Declare.WaveParam.ParamPeriod].Text = WaveData.Param[Declare.WaveParam.ParamPeriod].ToString("0.#####0");
                Txt_Param[(int)Declare.WaveParam.ParamAmplitude].Text = m_ArbSetting.DataToUnit(WaveData.Param[Declare.WaveParam.ParamAmplitude],
                                                                                                (int)UnitDigitType.Default, true, true);
                return;
            }
            else if (Mode == DrugMode.OFF_PHASE)
            {
                Txt_Param[(int)Declare.WaveParam.ParamPhase].Text = WaveData.Param[Declare.WaveParam.ParamPhase].ToString("0.#####0");
                Txt_Param[(int)Declare.WaveParam.ParamOffset].Text = m_ArbSetting.DataToUnit(WaveData.Param[Declare.WaveParam.ParamOffset], (int)UnitDigitType.Default, true);
                return;
            }
            else if (Mode == DrugMode.SYM_DUTY)
            {

                // For the symmetry/duty mode, a triangle updates only symmetry, and every other
                // type updates duty and Trtf.
                if (WaveData.WaveType == Declare.CreateMode.Mode_Triangle)
                {
                    Txt_Param[(int)Declare.WaveParam.ParamSymmetry].Text = WaveData.Param[Declare.WaveParam.ParamSymmetry].ToString("0.#####0");
                    return;
                }
                else
                {
                    Txt_Param[(int)Declare.WaveParam.ParamDuty].Text = WaveData.Param[Declare.WaveParam.ParamDuty].ToString("0.#####0");
                    Txt_Param[(int)Declare.WaveParam.ParamTrtf].Text = WaveData.Param[Declare.WaveParam.ParamTrtf].ToString("0.#####0");
                    return;
                }
            }
        }//End of Method OnSetText

        /// <summary>
        /// コンボボックスSelectedIndexChanged
        /// </summary>
        private void Cmb_WaveFormSelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored unless the page is PWF, because InitAllParam sets this combo's index for
            // every page.
            if ( m_WaveData[m_nPage].WaveType != Declare.CreateMode.PWF)
            {
                return;
            }

            // アイテムの更新
            m_WaveData[m_nPage].num = Cmb_WaveForm.SelectedIndex;
            // The combo index is cast straight to EnumPWFWaveformID and also stored as num, so the
            // 26 items must follow that enum's order.
            m_WaveData[m_nPage].waveform = (DataCommon.EnumPWFWaveformID)Cmb_WaveForm.SelectedIndex;
            // The defaults for the new waveform are loaded into the settings before
            // SetSettingDataPWF reads values back from them.
            m_PWFSetting.SetPWFParamDef(m_WaveData[m_nPage].waveform);

            SetSettingDataPWF();

            CheckVisit();
            UCtrl_SubWave.MakeWave(m_WaveData[m_nPage], true, m_WaveData[m_nPage].waveform);

        }//End of Method Cmb_WaveFormSelectedIndexChanged


        /// <summary>
        /// PWFの画面の初期化
        /// </summary>
        private void SetSettingDataPWF()
        {
            // Rebuilds the PWF group for the page's waveform from the settings object. All boxes
            // are hidden, the page strings emptied and the Inf controls reset. The case for the
            // waveform then fills the labels, the box texts and the page strings, and ParamN
            // decides how many boxes show.
            DataCommon.tagPWFDataRange DefData;
            // 代表波形名の取得
            m_PWFSetting.GetPWFParamDef(m_WaveData[m_nPage].waveform, (int)DataCommon.EnumPWFParaID.param1, out DefData);
            // waveform_name is taken from the param1 range entry of the defaults, and it is the
            // name that Save and Print write.
            m_WaveData[m_nPage].waveform_name = DefData.waveform;

            //PWF用コントロールの表示初期化
            Lbl_ParamPWFwave.Visible = true;
            Cmb_WaveForm.Visible = true;            
            Txt_ParamPWF[0].Enabled = true;
            Lbl_ParamPWF[0].Enabled = true;
            Txt_ParamPWF[1].Enabled = true;
            Lbl_ParamPWF[1].Enabled = true;            

            Txt_ParamPWF[0].Visible = false;
            Lbl_ParamPWF[0].Visible = false;
            Txt_ParamPWF[1].Visible = false;
            Lbl_ParamPWF[1].Visible = false;
            Txt_ParamPWF[2].Visible = false;
            Lbl_ParamPWF[2].Visible = false;
            Txt_ParamPWF[3].Visible = false;
            Lbl_ParamPWF[3].Visible = false;
            Txt_ParamPWF[4].Visible = false;
            Lbl_ParamPWF[4].Visible = false;
            Txt_ParamPWF[5].Visible = false;
            Lbl_ParamPWF[5].Visible = false;
            // The page strings are emptied first, so parameters the new waveform does not use stay
            // empty, and Save writes them as the placeholder.
            m_WaveData[m_nPage].param1 = "";
            m_WaveData[m_nPage].param2 = "";
            m_WaveData[m_nPage].param3 = "";
            m_WaveData[m_nPage].param4 = "";
            m_WaveData[m_nPage].param5 = "";
            m_WaveData[m_nPage].param6 = "";

            Lbl_Param_Inf1.Visible = false;
            chkBox_Inf1.Visible = false;
            chkBox_Inf1.Checked = false;
            Lbl_Param_Inf2.Visible = false;
            chkBox_Inf2.Visible = false;
            chkBox_Inf2.Checked = false;
            m_WaveData[m_nPage].inf1 = false;
            m_WaveData[m_nPage].inf2 = false;

            int ParamN = 0;
            string str = "";

            // 波形によってコントロールの表示と値を変える
            switch (m_WaveData[m_nPage].waveform)
            {
                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Unbalanced_Sine:
                    // Labels come from the name defaults and values from the current settings.
                    // Each value is also copied to the page so Save and Print see it.
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Clipped_Sine:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Clipped_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Clipped_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Staircase_Sine:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;

                    // 無限設定が存在していたなら、反映する
                    if (m_PWFSetting.GetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf1))
                    {
                        Txt_ParamPWF[0].Text = "Inf";
                        m_WaveData[m_nPage].inf1 = true;
                        Txt_ParamPWF[0].Enabled = false;
                        Lbl_ParamPWF[0].Enabled = false;
                        chkBox_Inf1.Checked = true;
                    }
                    else
                    {
                        m_WaveData[m_nPage].inf1 = false;
                    }

                    if (m_PWFSetting.GetSettingPWFInf(DataCommon.EnumPWFWaveformID.Staircase_Sine, DataCommon.EnumPWFParaID.inf2))
                    {
                        Txt_ParamPWF[1].Text = "Inf";
                        m_WaveData[m_nPage].inf2 = true;
                        Txt_ParamPWF[1].Enabled = false;
                        Lbl_ParamPWF[1].Enabled = false;
                        chkBox_Inf2.Checked = true;
                    }
                    else
                    {
                        m_WaveData[m_nPage].inf2 = false;
                    }

                    // Only Staircase_Sine shows the Inf check boxes and their labels.
                    Lbl_Param_Inf1.Visible = true;
                    chkBox_Inf1.Visible = true;
                    Lbl_Param_Inf2.Visible = true;
                    chkBox_Inf2.Visible = true;

                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 4
                case DataCommon.EnumPWFWaveformID.Chattering_On_Sine:
                    ParamN = 4;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param3, out str);
                    Lbl_ParamPWF[2].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param4, out str);
                    Lbl_ParamPWF[3].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param3, out str);
                    Txt_ParamPWF[2].Text = str;
                    m_WaveData[m_nPage].param3 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_On_Sine, DataCommon.EnumPWFParaID.param4, out str);
                    Txt_ParamPWF[3].Text = str;
                    m_WaveData[m_nPage].param4 = str;
                    break;

                // Parameter 4
                case DataCommon.EnumPWFWaveformID.Chattering_Off_Sine:
                    ParamN = 4;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param3, out str);
                    Lbl_ParamPWF[2].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param4, out str);
                    Lbl_ParamPWF[3].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param3, out str);
                    Txt_ParamPWF[2].Text = str;
                    m_WaveData[m_nPage].param3 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Chattering_Off_Sine, DataCommon.EnumPWFParaID.param4, out str);
                    Txt_ParamPWF[3].Text = str;
                    m_WaveData[m_nPage].param4 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Gaussian_Pulse:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Gaussian_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Gaussian_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Lorentz_Pulse:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Lorentz_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Lorentz_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Haversine:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Haversine, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Haversine, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Half_Sine_Pulse:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Half_Sine_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Half_Sine_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Trapezoid_Pulse:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_Pulse, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_Pulse, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;

                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Sin_x_x:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Sin_x_x, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Sin_x_x, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Exponential_Rise:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Exponential_Rise, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Exponential_Rise, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Exponential_Fall:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Exponential_Fall, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Exponential_Fall, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Second_LPF_Step:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Second_LPF_Step, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Second_LPF_Step, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Second_LPF_Step, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Second_LPF_Step, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Damped_Oscillation:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Damped_Oscillation, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Damped_Oscillation, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Damped_Oscillation, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Damped_Oscillation, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 3
                case DataCommon.EnumPWFWaveformID.Oscillation_Surge:
                    ParamN = 3;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Oscillation_Surge, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Oscillation_Surge, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Oscillation_Surge, DataCommon.EnumPWFParaID.param3, out str);
                    Lbl_ParamPWF[2].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Oscillation_Surge, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Oscillation_Surge, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Oscillation_Surge, DataCommon.EnumPWFParaID.param3, out str);
                    Txt_ParamPWF[2].Text = str;
                    m_WaveData[m_nPage].param3 = str;
                    break;

                // Parameter 2
                case DataCommon.EnumPWFWaveformID.Pulse_Surge:
                    ParamN = 2;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Pulse_Surge, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Pulse_Surge, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Pulse_Surge, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Pulse_Surge, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    break;

                // Parameter 5
                case DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset:
                    ParamN = 5;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param3, out str);
                    Lbl_ParamPWF[2].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param4, out str);
                    Lbl_ParamPWF[3].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param5, out str);
                    Lbl_ParamPWF[4].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param3, out str);
                    Txt_ParamPWF[2].Text = str;
                    m_WaveData[m_nPage].param3 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param4, out str);
                    Txt_ParamPWF[3].Text = str;
                    m_WaveData[m_nPage].param4 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset, DataCommon.EnumPWFParaID.param5, out str);
                    Txt_ParamPWF[4].Text = str;
                    m_WaveData[m_nPage].param5 = str;
                    break;

                // Parameter 3
                case DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse:
                    ParamN = 3;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse, DataCommon.EnumPWFParaID.param3, out str);
                    Lbl_ParamPWF[2].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse, DataCommon.EnumPWFParaID.param3, out str);
                    Txt_ParamPWF[2].Text = str;
                    m_WaveData[m_nPage].param3 = str;
                    break;

                // Parameter 6
                case DataCommon.EnumPWFWaveformID.Double_Pulse:
                    ParamN = 6;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param2, out str);
                    Lbl_ParamPWF[1].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param3, out str);
                    Lbl_ParamPWF[2].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param4, out str);
                    Lbl_ParamPWF[3].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param5, out str);
                    Lbl_ParamPWF[4].Text = str;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param6, out str);
                    Lbl_ParamPWF[5].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param2, out str);
                    Txt_ParamPWF[1].Text = str;
                    m_WaveData[m_nPage].param2 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param3, out str);
                    Txt_ParamPWF[2].Text = str;
                    m_WaveData[m_nPage].param3 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param4, out str);
                    Txt_ParamPWF[3].Text = str;
                    m_WaveData[m_nPage].param4 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param5, out str);
                    Txt_ParamPWF[4].Text = str;
                    m_WaveData[m_nPage].param5 = str;
                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Double_Pulse, DataCommon.EnumPWFParaID.param6, out str);
                    Txt_ParamPWF[5].Text = str;
                    m_WaveData[m_nPage].param6 = str;
                    break;

                // Parameter 1
                case DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp:
                    ParamN = 1;
                    m_PWFSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp, DataCommon.EnumPWFParaID.param1, out str);
                    Lbl_ParamPWF[0].Text = str;

                    m_PWFSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp, DataCommon.EnumPWFParaID.param1, out str);
                    Txt_ParamPWF[0].Text = str;
                    m_WaveData[m_nPage].param1 = str;
                    break;
            }

            // パラメータの数によって表示するTextBoxなどの数を変える
            // PWFのWidthなどは表示する必要がないのでパラメータは全て表示する

            Lbl_ParamPWF[0].Visible = true;
            // Box 1 is shown even when no case matched and ParamN stayed 0. Cases 2–6 show that
            // many boxes, so Oscillation_Surge, with 3, shows boxes 1–3.
            Txt_ParamPWF[0].Visible = true;

            switch (ParamN)
            {
                // ParamN=1の場合は何もせずに終了

                case 2:
                    Lbl_ParamPWF[1].Visible = true;
                    Txt_ParamPWF[1].Visible = true;
                    break;

                case 3:
                    Lbl_ParamPWF[1].Visible = true;
                    Txt_ParamPWF[1].Visible = true;
                    Lbl_ParamPWF[2].Visible = true;
                    Txt_ParamPWF[2].Visible = true;
                    break;

                case 4:
                    Lbl_ParamPWF[1].Visible = true;
                    Txt_ParamPWF[1].Visible = true;
                    Lbl_ParamPWF[2].Visible = true;
                    Txt_ParamPWF[2].Visible = true;
                    Lbl_ParamPWF[3].Visible = true;
                    Txt_ParamPWF[3].Visible = true;
                    break;

                case 5:
                    Lbl_ParamPWF[1].Visible = true;
                    Txt_ParamPWF[1].Visible = true;
                    Lbl_ParamPWF[2].Visible = true;
                    Txt_ParamPWF[2].Visible = true;
                    Lbl_ParamPWF[3].Visible = true;
                    Txt_ParamPWF[3].Visible = true;
                    Lbl_ParamPWF[4].Visible = true;
                    Txt_ParamPWF[4].Visible = true;
                    break;

                case 6:
                    Lbl_ParamPWF[1].Visible = true;
                    Txt_ParamPWF[1].Visible = true;
                    Lbl_ParamPWF[2].Visible = true;
                    Txt_ParamPWF[2].Visible = true;
                    Lbl_ParamPWF[3].Visible = true;
                    Txt_ParamPWF[3].Visible = true;
                    Lbl_ParamPWF[4].Visible = true;
                    Txt_ParamPWF[4].Visible = true;
                    Lbl_ParamPWF[5].Visible = true;
                    Txt_ParamPWF[5].Visible = true;
                    break;

                default:
                    break;
            }

        }//End of Method SetSettingDataPWF

        /// <summary>
        /// PWFモード選択時のPWF用データ初期化
        /// </summary>
        public void ClearPWFDATA()
        {
            // アイテムの更新
            m_WaveData[m_nPage].num = 0;
            // Resets the current page to Unbalanced_Sine with num 0, clears the PWF values of the
            // settings object and loads that waveform's defaults before reading them back.
            m_WaveData[m_nPage].waveform = DataCommon.EnumPWFWaveformID.Unbalanced_Sine;
            m_PWFSetting.ClearPWFParamData();
            m_PWFSetting.SetPWFParamDef(m_WaveData[m_nPage].waveform);

            // 代表波形名の取得
            DataCommon.tagPWFDataRange DefData;
            m_PWFSetting.GetPWFParamDef(m_WaveData[m_nPage].waveform, (int)DataCommon.EnumPWFParaID.param1, out DefData);
            m_WaveData[m_nPage].waveform_name = DefData.waveform;

            //PWF用コントロールの表示初期化
            Lbl_ParamPWFwave.Visible = true;
            Cmb_WaveForm.Visible = true;
            // The waveform combo and two boxes are shown, while boxes 3–6 and the Inf controls are
            // hidden, matching the two parameters of Unbalanced_Sine.
            Txt_ParamPWF[0].Visible = true;
            Lbl_ParamPWF[0].Visible = true;
            Txt_ParamPWF[1].Visible = true;
            Lbl_ParamPWF[1].Visible = true;
            Txt_ParamPWF[2].Visible = false;
            Lbl_ParamPWF[2].Visible = false;
            Txt_ParamPWF[3].Visible = false;
            Lbl_ParamPWF[3].Visible = false;
            Txt_ParamPWF[4].Visible = false;
            Lbl_ParamPWF[4].Visible = false;
            Txt_ParamPWF[5].Visible = false;
            Lbl_ParamPWF[5].Visible = false;

            Lbl_Param_Inf1.Visible = false;
            chkBox_Inf1.Visible = false;
            Lbl_Param_Inf2.Visible = false;
            chkBox_Inf2.Visible = false;

            string str = "";

            // 波形の値を初期化
            m_ArbSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param1, out str);
            Lbl_ParamPWF[0].Text = str;
            m_ArbSetting.GetPWFParaNameDef(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param2, out str);
            Lbl_ParamPWF[1].Text = str;

            m_ArbSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param1, out str);
            Txt_ParamPWF[0].Text = str;
            m_WaveData[m_nPage].param1 = str;
            m_ArbSetting.GetPWFParaVal(DataCommon.EnumPWFWaveformID.Unbalanced_Sine, DataCommon.EnumPWFParaID.param2, out str);
            Txt_ParamPWF[1].Text = str;
            m_WaveData[m_nPage].param2 = str;
        }//End of Method ClearPWFDATA

        /// <summary>
        /// 入力値をメインのm_WaveDataに書き込む
        /// </summary>
        private void SetWaveDataPWF(DataCommon.EnumPWFParaID param, string strVal)
        {
            // IDs other than param1–param6, such as the Inf IDs, store nothing.
            switch (param)
            {
                case DataCommon.EnumPWFParaID.param1:
                    m_WaveData[m_nPage].param1 = strVal;
                    break;
                case DataCommon.EnumPWFParaID.param2:
                    m_WaveData[m_nPage].param2 = strVal;
                    break;
                case DataCommon.EnumPWFParaID.param3:
                    m_WaveData[m_nPage].param3 = strVal;
                    break;
                case DataCommon.EnumPWFParaID.param4:
                    m_WaveData[m_nPage].param4 = strVal;
                    break;
                case DataCommon.EnumPWFParaID.param5:
                    m_WaveData[m_nPage].param5 = strVal;
                    break;
                case DataCommon.EnumPWFParaID.param6:
                    m_WaveData[m_nPage].param6 = strVal;
                    break;
            }
        }//End of Method SetWaveDataPWF

        #endregion [DataAccessMethod]

        /// <summary>
        /// Forwards to UCtrl_SubWave.FreeMemory.
        /// </summary>
        public void FreeMemory()
        {
            UCtrl_SubWave.FreeMemory();
        }

        //------------------------------------------------------
        // プロパティ
        //------------------------------------------------------
        public TypeWaveData[] WaveList
        {
            // Returns the live page array itself. FileSave_Create reads it through this property,
            // and writes through it change m_WaveData.
            get
            {
                return m_WaveData;
            }
        }//End of Property WaveList

        /// <summary>
        /// このコントロールを使用しているクラスのファイル名
        /// </summary>
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }


        #region UCtrlCreate_Designer.cs

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when disposing. base.Dispose then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and attaches most events. The handlers for the parameter
        /// boxes, the PWF boxes and the page buttons are attached in the constructor instead.
        /// Cmb_WaveType gets 7 items and Cmb_WaveForm 26, and the handlers cast their indices to
        /// CreateMode and EnumPWFWaveformID. Txt_Const accepts Enter as a new line.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlCreate));
            this.Lbl_Const = new System.Windows.Forms.Label();
            this.Txt_Const = new System.Windows.Forms.TextBox();
            this.Txt_Expr = new System.Windows.Forms.TextBox();
            this.Lbl_Expr = new System.Windows.Forms.Label();
            this.Grp_Expr = new System.Windows.Forms.GroupBox();
            this.Btn_Comp = new CustomControl.CustomButton();
            this.Grp_Param = new System.Windows.Forms.GroupBox();
            this.Txt_Param2 = new System.Windows.Forms.TextBox();
            this.Txt_Param1 = new System.Windows.Forms.TextBox();
            this.Txt_Param0 = new System.Windows.Forms.TextBox();
            this.Txt_Param4 = new System.Windows.Forms.TextBox();
            this.Txt_Param5 = new System.Windows.Forms.TextBox();
            this.Lbl_Param2 = new System.Windows.Forms.Label();
            this.Lbl_Param6 = new System.Windows.Forms.Label();
            this.Lbl_Param5 = new System.Windows.Forms.Label();
            this.Lbl_Param1 = new System.Windows.Forms.Label();
            this.Txt_Param7 = new System.Windows.Forms.TextBox();
            this.Txt_Param3 = new System.Windows.Forms.TextBox();
            this.Lbl_Param3 = new System.Windows.Forms.Label();
            this.Lbl_Param4 = new System.Windows.Forms.Label();
            this.Txt_Param6 = new System.Windows.Forms.TextBox();
            this.Lbl_Param7 = new System.Windows.Forms.Label();
            this.Lbl_Param8 = new System.Windows.Forms.Label();
            this.Cmb_WaveType = new System.Windows.Forms.ComboBox();
            this.Txt_StartX = new System.Windows.Forms.TextBox();
            this.Lbl_Scope = new System.Windows.Forms.Label();
            this.Lbl_To = new System.Windows.Forms.Label();
            this.Lbl_WaveType = new System.Windows.Forms.Label();
            this.Txt_Page = new System.Windows.Forms.TextBox();
            this.Txt_EndX = new System.Windows.Forms.TextBox();
            this.Radio_Enable = new System.Windows.Forms.RadioButton();
            this.Radio_Disable = new System.Windows.Forms.RadioButton();
            this.Lbl_MaxY = new System.Windows.Forms.Label();
            this.Lbl_CenterY = new System.Windows.Forms.Label();
            this.Lbl_MinY = new System.Windows.Forms.Label();
            this.Panel_Effect = new System.Windows.Forms.Panel();
            this.Grp_ParamPWF = new System.Windows.Forms.GroupBox();
            this.chkBox_Inf2 = new System.Windows.Forms.CheckBox();
            this.chkBox_Inf1 = new System.Windows.Forms.CheckBox();
            this.Lbl_Param_Inf2 = new System.Windows.Forms.Label();
            this.Lbl_Param_Inf1 = new System.Windows.Forms.Label();
            this.Lbl_ParamPWF6 = new System.Windows.Forms.Label();
            this.Txt_ParamPWF6 = new System.Windows.Forms.TextBox();
            this.Cmb_WaveForm = new System.Windows.Forms.ComboBox();
            this.Txt_ParamPWF2 = new System.Windows.Forms.TextBox();
            this.Txt_ParamPWF1 = new System.Windows.Forms.TextBox();
            this.Txt_ParamPWF3 = new System.Windows.Forms.TextBox();
            this.Txt_ParamPWF4 = new System.Windows.Forms.TextBox();
            this.Lbl_ParamPWF1 = new System.Windows.Forms.Label();
            this.Lbl_ParamPWF4 = new System.Windows.Forms.Label();
            this.Lbl_ParamPWF3 = new System.Windows.Forms.Label();
            this.Lbl_ParamPWFwave = new System.Windows.Forms.Label();
            this.Txt_ParamPWF5 = new System.Windows.Forms.TextBox();
            this.Lbl_ParamPWF2 = new System.Windows.Forms.Label();
            this.Lbl_ParamPWF5 = new System.Windows.Forms.Label();
            this.Btn_Print = new CustomControl.CustomButton();
            this.Btn_AllClear = new CustomControl.CustomButton();
            this.Btn_Clear = new CustomControl.CustomButton();
            this.Btn_FileOpen = new CustomControl.CustomButton();
            this.Btn_FileSave = new CustomControl.CustomButton();
            this.UCtrl_SubWave = new SubWaveControl.UCtrlSubWave();
            this.Btn_Page4 = new CustomControl.CustomButton();
            this.Btn_Page3 = new CustomControl.CustomButton();
            this.Btn_Page1 = new CustomControl.CustomButton();
            this.Btn_Page2 = new CustomControl.CustomButton();
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Btn_AllOK = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Grp_Expr.SuspendLayout();
            this.Grp_Param.SuspendLayout();
            this.Panel_Effect.SuspendLayout();
            this.Grp_ParamPWF.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Const
            // 
            resources.ApplyResources(this.Lbl_Const, "Lbl_Const");
            this.Lbl_Const.Name = "Lbl_Const";
            // 
            // Txt_Const
            // 
            this.Txt_Const.AcceptsReturn = true;
            resources.ApplyResources(this.Txt_Const, "Txt_Const");
            this.Txt_Const.Name = "Txt_Const";
            this.Txt_Const.Leave += new System.EventHandler(this.Txt_Const_Leave);
            // 
            // Txt_Expr
            // 
            resources.ApplyResources(this.Txt_Expr, "Txt_Expr");
            this.Txt_Expr.Name = "Txt_Expr";
            this.Txt_Expr.Leave += new System.EventHandler(this.Txt_Expr_Leave);
            // 
            // Lbl_Expr
            // 
            resources.ApplyResources(this.Lbl_Expr, "Lbl_Expr");
            this.Lbl_Expr.Name = "Lbl_Expr";
            // 
            // Grp_Expr
            // 
            this.Grp_Expr.Controls.Add(this.Btn_Comp);
            this.Grp_Expr.Controls.Add(this.Lbl_Expr);
            this.Grp_Expr.Controls.Add(this.Txt_Expr);
            this.Grp_Expr.Controls.Add(this.Txt_Const);
            this.Grp_Expr.Controls.Add(this.Lbl_Const);
            resources.ApplyResources(this.Grp_Expr, "Grp_Expr");
            this.Grp_Expr.Name = "Grp_Expr";
            this.Grp_Expr.TabStop = false;
            // 
            // Btn_Comp
            // 
            resources.ApplyResources(this.Btn_Comp, "Btn_Comp");
            this.Btn_Comp.Name = "Btn_Comp";
            this.Btn_Comp.UseVisualStyleBackColor = true;
            this.Btn_Comp.Click += new System.EventHandler(this.Btn_Comp_Click);
            // 
            // Grp_Param
            // 
            this.Grp_Param.Controls.Add(this.Txt_Param2);
            this.Grp_Param.Controls.Add(this.Txt_Param1);
            this.Grp_Param.Controls.Add(this.Txt_Param0);
            this.Grp_Param.Controls.Add(this.Txt_Param4);
            this.Grp_Param.Controls.Add(this.Txt_Param5);
            this.Grp_Param.Controls.Add(this.Lbl_Param2);
            this.Grp_Param.Controls.Add(this.Lbl_Param6);
            this.Grp_Param.Controls.Add(this.Lbl_Param5);
            this.Grp_Param.Controls.Add(this.Lbl_Param1);
            this.Grp_Param.Controls.Add(this.Txt_Param7);
            this.Grp_Param.Controls.Add(this.Txt_Param3);
            this.Grp_Param.Controls.Add(this.Lbl_Param3);
            this.Grp_Param.Controls.Add(this.Lbl_Param4);
            this.Grp_Param.Controls.Add(this.Txt_Param6);
            this.Grp_Param.Controls.Add(this.Lbl_Param7);
            this.Grp_Param.Controls.Add(this.Lbl_Param8);
            resources.ApplyResources(this.Grp_Param, "Grp_Param");
            this.Grp_Param.Name = "Grp_Param";
            this.Grp_Param.TabStop = false;
            // 
            // Txt_Param2
            // 
            resources.ApplyResources(this.Txt_Param2, "Txt_Param2");
            this.Txt_Param2.Name = "Txt_Param2";
            // 
            // Txt_Param1
            // 
            resources.ApplyResources(this.Txt_Param1, "Txt_Param1");
            this.Txt_Param1.Name = "Txt_Param1";
            // 
            // Txt_Param0
            // 
            resources.ApplyResources(this.Txt_Param0, "Txt_Param0");
            this.Txt_Param0.Name = "Txt_Param0";
            // 
            // Txt_Param4
            // 
            resources.ApplyResources(this.Txt_Param4, "Txt_Param4");
            this.Txt_Param4.Name = "Txt_Param4";
            // 
            // Txt_Param5
            // 
            resources.ApplyResources(this.Txt_Param5, "Txt_Param5");
            this.Txt_Param5.Name = "Txt_Param5";
            // 
            // Lbl_Param2
            // 
            resources.ApplyResources(this.Lbl_Param2, "Lbl_Param2");
            this.Lbl_Param2.Name = "Lbl_Param2";
            // 
            // Lbl_Param6
            // 
            resources.ApplyResources(this.Lbl_Param6, "Lbl_Param6");
            this.Lbl_Param6.Name = "Lbl_Param6";
            // 
            // Lbl_Param5
            // 
            resources.ApplyResources(this.Lbl_Param5, "Lbl_Param5");
            this.Lbl_Param5.Name = "Lbl_Param5";
            // 
            // Lbl_Param1
            // 
            resources.ApplyResources(this.Lbl_Param1, "Lbl_Param1");
            this.Lbl_Param1.Name = "Lbl_Param1";
            // 
            // Txt_Param7
            // 
            resources.ApplyResources(this.Txt_Param7, "Txt_Param7");
            this.Txt_Param7.Name = "Txt_Param7";
            // 
            // Txt_Param3
            // 
            resources.ApplyResources(this.Txt_Param3, "Txt_Param3");
            this.Txt_Param3.Name = "Txt_Param3";
            // 
            // Lbl_Param3
            // 
            resources.ApplyResources(this.Lbl_Param3, "Lbl_Param3");
            this.Lbl_Param3.Name = "Lbl_Param3";
            // 
            // Lbl_Param4
            // 
            resources.ApplyResources(this.Lbl_Param4, "Lbl_Param4");
            this.Lbl_Param4.Name = "Lbl_Param4";
            // 
            // Txt_Param6
            // 
            resources.ApplyResources(this.Txt_Param6, "Txt_Param6");
            this.Txt_Param6.Name = "Txt_Param6";
            // 
            // Lbl_Param7
            // 
            resources.ApplyResources(this.Lbl_Param7, "Lbl_Param7");
            this.Lbl_Param7.Name = "Lbl_Param7";
            // 
            // Lbl_Param8
            // 
            resources.ApplyResources(this.Lbl_Param8, "Lbl_Param8");
            this.Lbl_Param8.Name = "Lbl_Param8";
            // 
            // Cmb_WaveType
            // 
            this.Cmb_WaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_WaveType.FormattingEnabled = true;
            this.Cmb_WaveType.Items.AddRange(new object[] {
            resources.GetString("Cmb_WaveType.Items"),
            resources.GetString("Cmb_WaveType.Items1"),
            resources.GetString("Cmb_WaveType.Items2"),
            resources.GetString("Cmb_WaveType.Items3"),
            resources.GetString("Cmb_WaveType.Items4"),
            resources.GetString("Cmb_WaveType.Items5"),
            resources.GetString("Cmb_WaveType.Items6")});
            resources.ApplyResources(this.Cmb_WaveType, "Cmb_WaveType");
            this.Cmb_WaveType.Name = "Cmb_WaveType";
            this.Cmb_WaveType.SelectedIndexChanged += new System.EventHandler(this.Cmb_WaveType_SelectedIndexChanged);
            // 
            // Txt_StartX
            // 
            resources.ApplyResources(this.Txt_StartX, "Txt_StartX");
            this.Txt_StartX.Name = "Txt_StartX";
            this.Txt_StartX.Leave += new System.EventHandler(this.Txt_StartX_Leave);
            // 
            // Lbl_Scope
            // 
            resources.ApplyResources(this.Lbl_Scope, "Lbl_Scope");
            this.Lbl_Scope.Name = "Lbl_Scope";
            // 
            // Lbl_To
            // 
            resources.ApplyResources(this.Lbl_To, "Lbl_To");
            this.Lbl_To.Name = "Lbl_To";
            // 
            // Lbl_WaveType
            // 
            resources.ApplyResources(this.Lbl_WaveType, "Lbl_WaveType");
            this.Lbl_WaveType.Name = "Lbl_WaveType";
            // 
            // Txt_Page
            // 
            resources.ApplyResources(this.Txt_Page, "Txt_Page");
            this.Txt_Page.Name = "Txt_Page";
            this.Txt_Page.Leave += new System.EventHandler(this.Txt_Page_Leave);
            // 
            // Txt_EndX
            // 
            resources.ApplyResources(this.Txt_EndX, "Txt_EndX");
            this.Txt_EndX.Name = "Txt_EndX";
            this.Txt_EndX.Leave += new System.EventHandler(this.Txt_EndX_Leave);
            // 
            // Radio_Enable
            // 
            resources.ApplyResources(this.Radio_Enable, "Radio_Enable");
            this.Radio_Enable.Name = "Radio_Enable";
            this.Radio_Enable.TabStop = true;
            this.Radio_Enable.UseVisualStyleBackColor = true;
            this.Radio_Enable.CheckedChanged += new System.EventHandler(this.Radio_Enable_CheckedChanged);
            // 
            // Radio_Disable
            // 
            resources.ApplyResources(this.Radio_Disable, "Radio_Disable");
            this.Radio_Disable.Name = "Radio_Disable";
            this.Radio_Disable.TabStop = true;
            this.Radio_Disable.UseVisualStyleBackColor = true;
            // 
            // Lbl_MaxY
            // 
            resources.ApplyResources(this.Lbl_MaxY, "Lbl_MaxY");
            this.Lbl_MaxY.Name = "Lbl_MaxY";
            // 
            // Lbl_CenterY
            // 
            resources.ApplyResources(this.Lbl_CenterY, "Lbl_CenterY");
            this.Lbl_CenterY.Name = "Lbl_CenterY";
            // 
            // Lbl_MinY
            // 
            resources.ApplyResources(this.Lbl_MinY, "Lbl_MinY");
            this.Lbl_MinY.Name = "Lbl_MinY";
            // 
            // Panel_Effect
            // 
            this.Panel_Effect.Controls.Add(this.Radio_Disable);
            this.Panel_Effect.Controls.Add(this.Radio_Enable);
            resources.ApplyResources(this.Panel_Effect, "Panel_Effect");
            this.Panel_Effect.Name = "Panel_Effect";
            // 
            // Grp_ParamPWF
            // 
            this.Grp_ParamPWF.Controls.Add(this.chkBox_Inf2);
            this.Grp_ParamPWF.Controls.Add(this.chkBox_Inf1);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_Param_Inf2);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_Param_Inf1);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWF6);
            this.Grp_ParamPWF.Controls.Add(this.Txt_ParamPWF6);
            this.Grp_ParamPWF.Controls.Add(this.Cmb_WaveForm);
            this.Grp_ParamPWF.Controls.Add(this.Txt_ParamPWF2);
            this.Grp_ParamPWF.Controls.Add(this.Txt_ParamPWF1);
            this.Grp_ParamPWF.Controls.Add(this.Txt_ParamPWF3);
            this.Grp_ParamPWF.Controls.Add(this.Txt_ParamPWF4);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWF1);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWF4);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWF3);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWFwave);
            this.Grp_ParamPWF.Controls.Add(this.Txt_ParamPWF5);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWF2);
            this.Grp_ParamPWF.Controls.Add(this.Lbl_ParamPWF5);
            resources.ApplyResources(this.Grp_ParamPWF, "Grp_ParamPWF");
            this.Grp_ParamPWF.Name = "Grp_ParamPWF";
            this.Grp_ParamPWF.TabStop = false;
            // 
            // chkBox_Inf2
            // 
            resources.ApplyResources(this.chkBox_Inf2, "chkBox_Inf2");
            this.chkBox_Inf2.Name = "chkBox_Inf2";
            this.chkBox_Inf2.UseVisualStyleBackColor = true;
            this.chkBox_Inf2.Click += new System.EventHandler(this.chkBox_Inf2_Click);
            // 
            // chkBox_Inf1
            // 
            resources.ApplyResources(this.chkBox_Inf1, "chkBox_Inf1");
            this.chkBox_Inf1.Name = "chkBox_Inf1";
            this.chkBox_Inf1.UseVisualStyleBackColor = true;
            this.chkBox_Inf1.Click += new System.EventHandler(this.chkBox_Inf1_Click);
            // 
            // Lbl_Param_Inf2
            // 
            resources.ApplyResources(this.Lbl_Param_Inf2, "Lbl_Param_Inf2");
            this.Lbl_Param_Inf2.Name = "Lbl_Param_Inf2";
            // 
            // Lbl_Param_Inf1
            // 
            resources.ApplyResources(this.Lbl_Param_Inf1, "Lbl_Param_Inf1");
            this.Lbl_Param_Inf1.Name = "Lbl_Param_Inf1";
            // 
            // Lbl_ParamPWF6
            // 
            resources.ApplyResources(this.Lbl_ParamPWF6, "Lbl_ParamPWF6");
            this.Lbl_ParamPWF6.Name = "Lbl_ParamPWF6";
            // 
            // Txt_ParamPWF6
            // 
            resources.ApplyResources(this.Txt_ParamPWF6, "Txt_ParamPWF6");
            this.Txt_ParamPWF6.Name = "Txt_ParamPWF6";
            // 
            // Cmb_WaveForm
            // 
            this.Cmb_WaveForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_WaveForm.FormattingEnabled = true;
            this.Cmb_WaveForm.Items.AddRange(new object[] {
            resources.GetString("Cmb_WaveForm.Items"),
            resources.GetString("Cmb_WaveForm.Items1"),
            resources.GetString("Cmb_WaveForm.Items2"),
            resources.GetString("Cmb_WaveForm.Items3"),
            resources.GetString("Cmb_WaveForm.Items4"),
            resources.GetString("Cmb_WaveForm.Items5"),
            resources.GetString("Cmb_WaveForm.Items6"),
            resources.GetString("Cmb_WaveForm.Items7"),
            resources.GetString("Cmb_WaveForm.Items8"),
            resources.GetString("Cmb_WaveForm.Items9"),
            resources.GetString("Cmb_WaveForm.Items10"),
            resources.GetString("Cmb_WaveForm.Items11"),
            resources.GetString("Cmb_WaveForm.Items12"),
            resources.GetString("Cmb_WaveForm.Items13"),
            resources.GetString("Cmb_WaveForm.Items14"),
            resources.GetString("Cmb_WaveForm.Items15"),
            resources.GetString("Cmb_WaveForm.Items16"),
            resources.GetString("Cmb_WaveForm.Items17"),
            resources.GetString("Cmb_WaveForm.Items18"),
            resources.GetString("Cmb_WaveForm.Items19"),
            resources.GetString("Cmb_WaveForm.Items20"),
            resources.GetString("Cmb_WaveForm.Items21"),
            resources.GetString("Cmb_WaveForm.Items22"),
            resources.GetString("Cmb_WaveForm.Items23"),
            resources.GetString("Cmb_WaveForm.Items24"),
            resources.GetString("Cmb_WaveForm.Items25")});
            resources.ApplyResources(this.Cmb_WaveForm, "Cmb_WaveForm");
            this.Cmb_WaveForm.Name = "Cmb_WaveForm";
            this.Cmb_WaveForm.SelectedIndexChanged += new System.EventHandler(this.Cmb_WaveFormSelectedIndexChanged);
            // 
            // Txt_ParamPWF2
            // 
            resources.ApplyResources(this.Txt_ParamPWF2, "Txt_ParamPWF2");
            this.Txt_ParamPWF2.Name = "Txt_ParamPWF2";
            // 
            // Txt_ParamPWF1
            // 
            resources.ApplyResources(this.Txt_ParamPWF1, "Txt_ParamPWF1");
            this.Txt_ParamPWF1.Name = "Txt_ParamPWF1";
            // 
            // Txt_ParamPWF3
            // 
            resources.ApplyResources(this.Txt_ParamPWF3, "Txt_ParamPWF3");
            this.Txt_ParamPWF3.Name = "Txt_ParamPWF3";
            // 
            // Txt_ParamPWF4
            // 
            resources.ApplyResources(this.Txt_ParamPWF4, "Txt_ParamPWF4");
            this.Txt_ParamPWF4.Name = "Txt_ParamPWF4";
            // 
            // Lbl_ParamPWF1
            // 
            resources.ApplyResources(this.Lbl_ParamPWF1, "Lbl_ParamPWF1");
            this.Lbl_ParamPWF1.Name = "Lbl_ParamPWF1";
            // 
            // Lbl_ParamPWF4
            // 
            resources.ApplyResources(this.Lbl_ParamPWF4, "Lbl_ParamPWF4");
            this.Lbl_ParamPWF4.Name = "Lbl_ParamPWF4";
            // 
            // Lbl_ParamPWF3
            // 
            resources.ApplyResources(this.Lbl_ParamPWF3, "Lbl_ParamPWF3");
            this.Lbl_ParamPWF3.Name = "Lbl_ParamPWF3";
            // 
            // Lbl_ParamPWFwave
            // 
            resources.ApplyResources(this.Lbl_ParamPWFwave, "Lbl_ParamPWFwave");
            this.Lbl_ParamPWFwave.Name = "Lbl_ParamPWFwave";
            // 
            // Txt_ParamPWF5
            // 
            resources.ApplyResources(this.Txt_ParamPWF5, "Txt_ParamPWF5");
            this.Txt_ParamPWF5.Name = "Txt_ParamPWF5";
            // 
            // Lbl_ParamPWF2
            // 
            resources.ApplyResources(this.Lbl_ParamPWF2, "Lbl_ParamPWF2");
            this.Lbl_ParamPWF2.Name = "Lbl_ParamPWF2";
            // 
            // Lbl_ParamPWF5
            // 
            resources.ApplyResources(this.Lbl_ParamPWF5, "Lbl_ParamPWF5");
            this.Lbl_ParamPWF5.Name = "Lbl_ParamPWF5";
            // 
            // Btn_Print
            // 
            resources.ApplyResources(this.Btn_Print, "Btn_Print");
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.UseVisualStyleBackColor = true;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_AllClear
            // 
            resources.ApplyResources(this.Btn_AllClear, "Btn_AllClear");
            this.Btn_AllClear.Name = "Btn_AllClear";
            this.Btn_AllClear.UseVisualStyleBackColor = true;
            this.Btn_AllClear.Click += new System.EventHandler(this.Btn_AllClear_Click);
            // 
            // Btn_Clear
            // 
            resources.ApplyResources(this.Btn_Clear, "Btn_Clear");
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.UseVisualStyleBackColor = true;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_FileOpen
            // 
            resources.ApplyResources(this.Btn_FileOpen, "Btn_FileOpen");
            this.Btn_FileOpen.Name = "Btn_FileOpen";
            this.Btn_FileOpen.UseVisualStyleBackColor = true;
            this.Btn_FileOpen.Click += new System.EventHandler(this.Btn_FileOpen_Click);
            // 
            // Btn_FileSave
            // 
            resources.ApplyResources(this.Btn_FileSave, "Btn_FileSave");
            this.Btn_FileSave.Name = "Btn_FileSave";
            this.Btn_FileSave.UseVisualStyleBackColor = true;
            this.Btn_FileSave.Click += new System.EventHandler(this.Btn_FileSave_Click);
            // 
            // UCtrl_SubWave
            // 
            this.UCtrl_SubWave.BackColor = System.Drawing.Color.White;
            this.UCtrl_SubWave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UCtrl_SubWave.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.UCtrl_SubWave, "UCtrl_SubWave");
            this.UCtrl_SubWave.Name = "UCtrl_SubWave";
            this.UCtrl_SubWave.Paint += new System.Windows.Forms.PaintEventHandler(this.UCtrl_SubWave_Paint);
            this.UCtrl_SubWave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCtrl_SubWave_MouseDown);
            this.UCtrl_SubWave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCtrl_SubWave_MouseMove);
            this.UCtrl_SubWave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCtrl_SubWave_MouseUp);
            // 
            // Btn_Page4
            // 
            resources.ApplyResources(this.Btn_Page4, "Btn_Page4");
            this.Btn_Page4.Image = CS_WF198x.Properties.Resources.btnCtrl_FF_mini;
            this.Btn_Page4.Name = "Btn_Page4";
            this.Btn_Page4.OffImage = CS_WF198x.Properties.Resources.btnCtrl_FF_mini;
            this.Btn_Page4.OnImage = CS_WF198x.Properties.Resources.btnCtrl_FF_mini;
            this.Btn_Page4.UseVisualStyleBackColor = true;
            // 
            // Btn_Page3
            // 
            resources.ApplyResources(this.Btn_Page3, "Btn_Page3");
            this.Btn_Page3.Image = CS_WF198x.Properties.Resources.btnCtrl_F_mini;
            this.Btn_Page3.Name = "Btn_Page3";
            this.Btn_Page3.OffImage = CS_WF198x.Properties.Resources.btnCtrl_F_mini;
            this.Btn_Page3.OnImage = CS_WF198x.Properties.Resources.btnCtrl_F_mini;
            this.Btn_Page3.UseVisualStyleBackColor = true;
            // 
            // Btn_Page1
            // 
            this.Btn_Page1.Image = CS_WF198x.Properties.Resources.btnCtrl_RR_mini;
            resources.ApplyResources(this.Btn_Page1, "Btn_Page1");
            this.Btn_Page1.Name = "Btn_Page1";
            this.Btn_Page1.OffImage = CS_WF198x.Properties.Resources.btnCtrl_RR_mini;
            this.Btn_Page1.OnImage = CS_WF198x.Properties.Resources.btnCtrl_RR_mini;
            this.Btn_Page1.UseVisualStyleBackColor = true;
            // 
            // Btn_Page2
            // 
            this.Btn_Page2.Image = CS_WF198x.Properties.Resources.btnCtrl_R_mini;
            resources.ApplyResources(this.Btn_Page2, "Btn_Page2");
            this.Btn_Page2.Name = "Btn_Page2";
            this.Btn_Page2.OffImage = CS_WF198x.Properties.Resources.btnCtrl_R_mini;
            this.Btn_Page2.OnImage = CS_WF198x.Properties.Resources.btnCtrl_R_mini;
            this.Btn_Page2.UseVisualStyleBackColor = true;
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_AllOK
            // 
            resources.ApplyResources(this.Btn_AllOK, "Btn_AllOK");
            this.Btn_AllOK.Name = "Btn_AllOK";
            this.Btn_AllOK.UseVisualStyleBackColor = true;
            this.Btn_AllOK.Click += new System.EventHandler(this.Btn_AllOK_Click);
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // UCtrlCreate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Grp_ParamPWF);
            this.Controls.Add(this.Grp_Param);
            this.Controls.Add(this.Grp_Expr);
            this.Controls.Add(this.Btn_Print);
            this.Controls.Add(this.Txt_StartX);
            this.Controls.Add(this.Cmb_WaveType);
            this.Controls.Add(this.Btn_AllClear);
            this.Controls.Add(this.Btn_Clear);
            this.Controls.Add(this.Btn_FileOpen);
            this.Controls.Add(this.Btn_FileSave);
            this.Controls.Add(this.Lbl_MinY);
            this.Controls.Add(this.Lbl_CenterY);
            this.Controls.Add(this.Lbl_MaxY);
            this.Controls.Add(this.UCtrl_SubWave);
            this.Controls.Add(this.Btn_Page4);
            this.Controls.Add(this.Btn_Page3);
            this.Controls.Add(this.Btn_Page1);
            this.Controls.Add(this.Btn_Page2);
            this.Controls.Add(this.Txt_EndX);
            this.Controls.Add(this.Txt_Page);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_AllOK);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Lbl_WaveType);
            this.Controls.Add(this.Lbl_To);
            this.Controls.Add(this.Lbl_Scope);
            this.Controls.Add(this.Panel_Effect);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCtrlCreate";
            this.VisibleChanged += new System.EventHandler(this.UCtrlCreate_VisibleChanged);
            this.Grp_Expr.ResumeLayout(false);
            this.Grp_Expr.PerformLayout();
            this.Grp_Param.ResumeLayout(false);
            this.Grp_Param.PerformLayout();
            this.Panel_Effect.ResumeLayout(false);
            this.Panel_Effect.PerformLayout();
            this.Grp_ParamPWF.ResumeLayout(false);
            this.Grp_ParamPWF.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Lbl_Const;
        private System.Windows.Forms.TextBox Txt_Const;
        private System.Windows.Forms.TextBox Txt_Expr;
        private System.Windows.Forms.Label Lbl_Expr;
        private CustomControl.CustomButton Btn_Comp;
        private System.Windows.Forms.GroupBox Grp_Expr;
        private System.Windows.Forms.TextBox Txt_Param0;
        private System.Windows.Forms.TextBox Txt_Param1;
        private System.Windows.Forms.TextBox Txt_Param2;
        private System.Windows.Forms.TextBox Txt_Param3;
        private System.Windows.Forms.TextBox Txt_Param4;
        private System.Windows.Forms.TextBox Txt_Param5;
        private System.Windows.Forms.TextBox Txt_Param6;
        private System.Windows.Forms.TextBox Txt_Param7;
        private System.Windows.Forms.Label Lbl_Param3;
        private System.Windows.Forms.Label Lbl_Param1;
        private System.Windows.Forms.Label Lbl_Param5;
        private System.Windows.Forms.Label Lbl_Param4;
        private System.Windows.Forms.Label Lbl_Param6;
        private System.Windows.Forms.Label Lbl_Param8;
        private System.Windows.Forms.Label Lbl_Param7;
        private System.Windows.Forms.Label Lbl_Param2;
        private System.Windows.Forms.GroupBox Grp_Param;
        /// <summary>
        /// The selected index equals the CreateMode value of the current page.
        /// </summary>
        private System.Windows.Forms.ComboBox Cmb_WaveType;
        private System.Windows.Forms.TextBox Txt_StartX;
        private System.Windows.Forms.Label Lbl_Scope;
        private System.Windows.Forms.Label Lbl_To;
        private System.Windows.Forms.Label Lbl_WaveType;
        private CustomControl.CustomButton Btn_OK;
        private CustomControl.CustomButton Btn_AllOK;
        private CustomControl.CustomButton Btn_Cancel;
        private System.Windows.Forms.TextBox Txt_Page;
        private System.Windows.Forms.TextBox Txt_EndX;
        /// <summary>
        /// The only radio button with a handler, which keeps bEnable in step with both buttons.
        /// </summary>
        private System.Windows.Forms.RadioButton Radio_Enable;
        private System.Windows.Forms.RadioButton Radio_Disable;
        private CustomControl.CustomButton Btn_Page2;
        private CustomControl.CustomButton Btn_Page1;
        private CustomControl.CustomButton Btn_Page3;
        private CustomControl.CustomButton Btn_Page4;
        /// <summary>
        /// Preview of the current page. It holds the memory that MakeWave fills and that
        /// AcceptWaveData receives through MemHndl.
        /// </summary>
        private SubWaveControl.UCtrlSubWave UCtrl_SubWave;
        private System.Windows.Forms.Label Lbl_MaxY;
        private System.Windows.Forms.Label Lbl_CenterY;
        private System.Windows.Forms.Label Lbl_MinY;
        private CustomControl.CustomButton Btn_FileSave;
        private CustomControl.CustomButton Btn_FileOpen;
        private CustomControl.CustomButton Btn_Clear;
        private CustomControl.CustomButton Btn_AllClear;
        private System.Windows.Forms.Panel Panel_Effect;
        private CustomControl.CustomButton Btn_Print;
        private System.Windows.Forms.GroupBox Grp_ParamPWF;
        private System.Windows.Forms.Label Lbl_ParamPWF6;
        private System.Windows.Forms.TextBox Txt_ParamPWF6;
        /// <summary>
        /// The selected index equals the page's EnumPWFWaveformID value and is also stored as num.
        /// </summary>
        private System.Windows.Forms.ComboBox Cmb_WaveForm;
        private System.Windows.Forms.TextBox Txt_ParamPWF2;
        private System.Windows.Forms.TextBox Txt_ParamPWF1;
        private System.Windows.Forms.TextBox Txt_ParamPWF3;
        private System.Windows.Forms.TextBox Txt_ParamPWF4;
        private System.Windows.Forms.Label Lbl_ParamPWF1;
        private System.Windows.Forms.Label Lbl_ParamPWF4;
        private System.Windows.Forms.Label Lbl_ParamPWF3;
        private System.Windows.Forms.Label Lbl_ParamPWFwave;
        private System.Windows.Forms.TextBox Txt_ParamPWF5;
        private System.Windows.Forms.Label Lbl_ParamPWF2;
        private System.Windows.Forms.Label Lbl_ParamPWF5;
        private System.Windows.Forms.Label Lbl_Param_Inf2;
        private System.Windows.Forms.Label Lbl_Param_Inf1;
        /// <summary>
        /// The Inf check boxes react to Click only, so setting Checked from code leaves the stored
        /// flags alone.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBox_Inf1;
        private System.Windows.Forms.CheckBox chkBox_Inf2;

        #endregion

        #region PrintDataCls.cs

        /// <summary>
        /// Holds the print state between PrintPage events: a font and brush created once, the line
        /// array, and DataNum, the index of the next line to draw. Reset clears the counters and
        /// the lines but keeps the font and brush.
        /// </summary>
        class PrintDataCls
        {
            //印刷フォント
            private System.Drawing.Font _font;
            //印刷文字色
            private System.Drawing.SolidBrush _brush;
            //印刷枚数カウント
            private int _nCurrentPage;
            //印刷文字数カウント
            private int _nDataNumber;
            //印刷位置
            private int _nCurrentPos;
            //アイテム格納
            private string[] _strPrintData;

            /// <summary>
            /// 印刷クラス初期化
            /// </summary>
            public PrintDataCls()
            {
                //フォント宣言
                _font = new System.Drawing.Font("Microsoft Sans Serif", 10);
                _brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                _nCurrentPage = 0;
                _nDataNumber = 0;
                _nCurrentPos = 0;
                _strPrintData = null;
            }

            /// <summary>
            /// インスタンス初期化
            /// </summary>
            public void Reset()
            {
                _nCurrentPage = 0;
                _nDataNumber = 0;
                _nCurrentPos = 0;
                _strPrintData = null;
            }

            /// <summary>
            /// フォント取得
            /// </summary>
            public System.Drawing.Font Font
            {
                get { return _font; }
            }

            /// <summary>
            /// カラー取得
            /// </summary>
            public System.Drawing.SolidBrush Brush
            {
                get { return _brush; }
            }

            /// <summary>
            /// 印刷枚数カウント
            /// </summary>
            public int CurPage
            {
                get { return _nCurrentPage; }
                set { _nCurrentPage = value; }
            }

            /// <summary>
            /// 印刷文字数カウント
            /// </summary>
            public int DataNum
            {
                // pd_PrintPage advances this after each drawn line and reads it to resume on the
                // next sheet.
                get { return _nDataNumber; }
                set { _nDataNumber = value; }
            }

            /// <summary>
            /// 印刷位置
            /// </summary>
            public int CurPos
            {
                get { return _nCurrentPos; }
                set { _nCurrentPos = value; }
            }

            /// <summary>
            /// アイテム情報
            /// </summary>
            public string[] PrintData
            {
                get { return _strPrintData; }
                set { _strPrintData = value; }
            }
        }

        #endregion

    }//End of Class UCtrlCreate

}//End of Namespace CreateWaveControl

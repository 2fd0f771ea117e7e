/*
 * Hosts the main waveform editor and swaps tool panels in over it: Create, Spline, Calc,
 * CalcCreate and Elastic. While a tool is open, the menu and toolbar are disabled, and each tool's
 * close button calls OnPushButton to restore the layout. Waveforms are saved and loaded in three
 * forms. The .wdb form goes through native calls with a 352-byte settings block. Plain text goes
 * through LoadWaveData and SaveWaveData. The memory file has a header, an 8192-byte preview, the
 * data and a checksum footer, and is read by converting it to a temporary work.txt. Transfers pack
 * big-endian bytes into m_bySendData and request ArbSet. Received data comes back through the
 * handler that m_CmnData holds.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using CustomControl;
using Declare;
using DataCommon;
using RCComm;
using MainWaveControl;
using SubWaveControl;
using CreateWaveControl;
using SplineControl;
using CalcCreateControl;
using CalcControl;
using ElasticControl;
using Utility;
using DataArbMain;
using CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain;

namespace ArbMain
{
    public partial class DlgArbMain : Form
    {

        public const Boolean START_END_CONNECT_COMMAND = true;    // 起動時：true=終了時：true
        public const Boolean START_END_CONNECT_FILE = true;       // 起動時：true=終了時：true

        /// <summary>
        /// Shared data passed in by the constructor and handed on to every window opened through
        /// File &gt; New. The transfer fields (ArbAddress, ArbSize, ArbTransferType, ArbName) are
        /// written here before a command is requested, and the shared receive handler also lives
        /// here.
        /// </summary>
        protected DataCommonMgr m_CmnData = null;
        /// <summary>
        /// Communication manager; this form only calls CommandRequest on it, with ArbSet, ArbClr or
        /// ArbGet.
        /// </summary>
        protected RemoteControlMgr m_Comm = null;
        protected CS_WF198x.DlgProgress m_dlgProgress = null;
        /// <summary>
        /// Windows opened from this one through File &gt; New. DlgArbMain_FormClosed removes each
        /// one when it closes, so the list only holds open children.
        /// </summary>
        protected List<DlgArbMain> m_ArbPopups = new List<DlgArbMain>();
        /// <summary>
        /// Waveform settings owned by this window and handed by reference to the main wave and to
        /// every tool through SetReference. DataCont, the sample count, drives transfer, text save
        /// and memory-file save.
        /// </summary>
        private ArbSetting m_ArbSetting = new ArbSetting();
        /// <summary>
        /// Called with the focused TextBox each time any text box found by RegTextBoxEnterEvent
        /// gets focus.
        /// </summary>
        private TextEnterHdrInfo m_TextEnterHdr = new TextEnterHdrInfo();
        /// <summary>
        /// "Untitled" marks a waveform that has never been saved; FileSave_Overwrite checks for
        /// this exact string to fall back to Save As.
        /// </summary>
        private string m_strFileName = "Untitled";
        /// <summary>
        /// One-slot text buffer for the Edit menu when a text box has focus. Only Cut fills it, and
        /// Undo and Paste read it back; it is empty until the first Cut.
        /// </summary>
        private string m_strUndo = "";
        /// <summary>
        /// Send buffer of 8 MiB, reused by every transfer. An array transfer uses 2 bytes per
        /// sample, so 4194304 samples fill it exactly; a control-point transfer uses 6 bytes per
        /// point. Bytes past what a transfer writes keep earlier contents.
        /// </summary>
        byte[] m_bySendData = new byte[8 * 1024 * 1024];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="CmnData">共通データ</param>
        /// <param name="Comm">通信処理クラス</param>
        public DlgArbMain(DataCommonMgr CmnData, RemoteControlMgr Comm)
        {
            // The designer controls must exist before anything below touches them.
            InitializeComponent();
            m_CmnData = CmnData;
            m_Comm = Comm;

            // Every tool panel starts hidden, so the window opens with only the function panel,
            // the menu, the toolbar and the main wave.
            UCtrl_Create.Visible = false;
            UCtrl_Spline.Visible = false;
            UCtrl_Calc.Visible = false;
            UCtrl_CalcCreate.Visible = false;
            UCtrl_Elastic.Visible = false;
            // Each tool's close button is routed to OnPushButton, the single place that restores
            // the main layout.
            UCtrl_Create.m_CloseBtnHdr = new UCtrlButtonHdrInfo(this, OnPushButton);
            UCtrl_Spline.m_CloseBtnHdr = new UCtrlButtonHdrInfo(this, OnPushButton);
            UCtrl_Calc.m_CloseBtnHdr = new UCtrlButtonHdrInfo(this, OnPushButton);
            // Calc's create button opens CalcCreate on top of Calc instead of closing Calc.
            UCtrl_Calc.m_CreateButtonHdr = OnPushCreate;
            UCtrl_CalcCreate.m_CloseBtnHdr = new UCtrlButtonHdrInfo(this, OnPushButton);
            UCtrl_Elastic.m_CloseBtnHdr = new UCtrlButtonHdrInfo(this, OnPushButton);
            // The main wave reports undo state changes so OnUndoFlagChanged can enable the
            // matching Edit items.
            UCtrl_MainWave.m_UndoFlagHdr = new UndoFlagChangeEventHdrInfo(OnUndoFlagChanged);
            // Runs once, after all controls exist, and walks the whole control tree; a text box
            // added later would not get the Enter handler.
            RegTextBoxEnterEvent(this);
            UCtrl_MainWave.SetReference(m_ArbSetting, UCtrl_Spline);
            ChangeOnlineState();
            ErrorMsgManager.CreateHashtable();
            // The title becomes "<designer text> <Untitled>". SetFileName later cuts the title at
            // the '<', so this format must be kept.
            this.Text = string.Format("{0} <{1}>", this.Text, m_strFileName);
            // This points the shared receive handler at this window. Each window opened from File
            // > New assigns it again, a read from memory takes it back, and a closing window gives
            // it up.
            m_CmnData.m_RecieveWaveformHdr = new RecieveWaveformHdr(RecieveWaveform);
        }

        /// <summary>
        /// 自動メッセージ：閉じる
        /// </summary>
        private void DlgArbMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 終了確認ダイアログ表示
            DialogResult eRet = UserMessage.UserMessageBox(this, DlgArbMain_Res.ArbAskMsg_EndConfirm,
                                                    DlgArbMain_Res.ArbAskMsgTitle_EndConfirm,
                                                    EnumIconType.ICON_QUESTION,
                                                    EnumBtnType.BTN_OK_CAN);
            // Any result other than OK, including closing the message box, cancels the close and
            // leaves the window as it was.
            if (eRet != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }

            // バックアップメモリ解放
            UCtrl_MainWave.FreeMemory();
            // Backup memory is released only after the user has confirmed, because a cancelled
            // close keeps the window in use.
            UCtrl_Create.FreeMemory();
            UCtrl_CalcCreate.FreeMemory();
            UCtrl_Calc.FreeMemory();
            // A closing window gives the shared receive handler back.
            if (m_CmnData.m_RecieveWaveformHdr != null && m_CmnData.m_RecieveWaveformHdr.Target == this)
            {
                // The handler is cleared only when it still points at this window. If window A
                // opened window B and B registered last, closing A leaves B's handler in place.
                m_CmnData.m_RecieveWaveformHdr = null;
            }
        }


        /// <summary>
        /// テキストボックス：Enterイベント
        /// </summary>
        private void Txt_Enter(object sender, System.EventArgs e)
        {
            // Guards against a null handler; the field is created at construction, so it is
            // normally set.
            if (m_TextEnterHdr != null)
            {
                // The cast holds because RegTextBoxEnterEvent attaches Txt_Enter only to TextBox
                // controls.
                m_TextEnterHdr.Invoke((TextBox)sender);
            }
        }


        /// <summary>
        /// ボタン押下：Create
        /// </summary>
        private void Btn_Create_Click(object sender, System.EventArgs e)
        {
            // The function-panel buttons and the Wave menu items share the Show* helpers, so both
            // paths open a tool the same way.
            ShowCreateCtrl();
        }

        /// <summary>
        /// ボタン押下：スプライン
        /// </summary>
        private void Btn_Spline_Click(object sender, System.EventArgs e)
        {
            ShowSplineCtrl();
        }

        /// <summary>
        /// ボタン押下：演算
        /// </summary>
        private void Btn_Calc_Click(object sender, System.EventArgs e)
        {
            ShowCalcCtrl();
        }

        /// <summary>
        /// ボタン押下：Elastic
        /// </summary>
        private void Btn_Elastic_Click(object sender, System.EventArgs e)
        {
            ShowElasticCtrl();
        }

        /// <summary>
        ///ファイル：新規作成
        /// </summary>
        /// 
        private void Menu01_00_Click(object sender, System.EventArgs e)
        {
            // The new window is centred on the application main frame, not on this window.
            Form parent = m_CmnData.MainFrame;

            // The child shares the same data and communication objects, and its constructor takes
            // over the shared receive handler.
            DlgArbMain dlg = new DlgArbMain(m_CmnData, m_Comm);
            dlg.FormClosed += DlgArbMain_FormClosed;
            dlg.StartPosition = FormStartPosition.Manual;
            // Centring example: a parent at Left 100 and Width 1000 with a child Width of 600
            // gives Left 100 + (1000 - 600) / 2 = 300. Top is worked out the same way.
            dlg.Left = parent.Left + (parent.Width - dlg.Width) / 2;
            dlg.Top = parent.Top + (parent.Height - dlg.Height) / 2;
            dlg.Show();
            // Tracked so DlgArbMain_FormClosed can find and drop it when it closes.
            m_ArbPopups.Add(dlg);

        }

        private void DlgArbMain_FormClosed(object sender, EventArgs e)
        {
            // Linear search by reference equality. The loop breaks after the first match because
            // RemoveAt shifts the later indices.
            for (int i = 0; i < m_ArbPopups.Count; i++)
            {
                if (sender.Equals(m_ArbPopups[i]))
                {
                    if (!m_ArbPopups[i].IsDisposed)
                    {
                        // The IsDisposed check keeps Dispose from running twice on a form that is
                        // already disposed.
                        m_ArbPopups[i].Dispose();
                    }
                    m_ArbPopups[i] = null;
                    m_ArbPopups.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// ファイル：開く（波形ファイル）
        /// </summary>
        private void Menu01_01_Click(object sender, System.EventArgs e)
        {
            // A cancelled dialog or a failed load returns early and leaves the marker text and
            // display untouched.
            if (!FileOpen_MainWave())
            {
                return;
            }
            // After a load the marker text, the display-area label and the picture are refreshed
            // in that order, so the redraw uses the new labels.
            UCtrl_MainWave.SetMarkPosText(EnumMenuType.Width);
            UCtrl_MainWave.SetDispAreaLabel(ZoomX.Change);
            UCtrl_MainWave.PictRedraw();
        }

        /// <summary>
        /// ファイル：上書き保存
        /// </summary>
        private void Menu01_02_Click(object sender, System.EventArgs e)
        {
            // Also reached from Tool_02; a never-saved waveform goes to the binary Save As dialog.
            FileSave_Overwrite();
        }

        /// <summary>
        /// ファイル：名前をつけて保存(Byte)
        /// </summary>
        private void Menu01_03_Click(object sender, System.EventArgs e)
        {
            // Save As with the binary filter; on success SetFileName puts the new path in the
            // title.
            FileSave_Org();
        }

        /// <summary>
        /// ファイル：名前をつけて保存(Text)
        /// </summary>
        private void Menu01_04_Click(object sender, System.EventArgs e)
        {
            // Save As with the text filter; the waveform is then written through SaveTxtProcess.
            FileSave_Txt();
        }

        /// <summary>
        /// ファイル：開く（メモリファイル）
        /// </summary>
        private void Menu01_05_Click(object sender, System.EventArgs e)
        {
            // Also reached from Tool_06; opens a memory file through the work.txt conversion in
            // FileOpen_ArbMemory.
            FileOpen_ArbMemory();
        }

        /// <summary>
        /// ファイル：印刷
        /// </summary>
        private void Menu01_06_Click(object sender, System.EventArgs e)
        {
            // Printing is handled entirely by the main wave control.
            UCtrl_MainWave.PrintWave();
        }

        /// <summary>
        /// ファイル：閉じる
        /// </summary>
        private void Menu01_07_Click(object sender, System.EventArgs e)
        {
            // 終了（バックアップメモリはFormClosingで解放）
            Close();
        }

        /// <summary>
        /// ファイル：メモリ保存
        /// </summary>
        private void Menu01_08_Click(object sender, System.EventArgs e)
        {
            // Also reached from Tool_07; writes the memory-file format built by the SaveArbMemory*
            // helpers.
            FileSave_ArbMemory();
        }

        /// <summary>
        /// 編集：アンドゥ
        /// </summary>
        private void Menu02_01_Click(object sender, System.EventArgs e)
        {
            // When a text box in the main wave has focus, Undo replaces its whole text with the
            // last cut text instead of undoing a wave edit.
            if (UCtrl_MainWave.ActiveControl is TextBox)
            {   // 有効コントロールがテキストボックスの場合
                (UCtrl_MainWave.ActiveControl as TextBox).Text = m_strUndo;
                return;
            }
            // Otherwise the wave-level undo runs; OnUndoFlagChanged decides whether this item or
            // Menu02_02 is enabled.
            UCtrl_MainWave.EditUndoClickProcess();
        }

        /// <summary>
        /// 編集：元に戻す
        /// </summary>
        private void Menu02_02_Click(object sender, System.EventArgs e)
        {
            // Same body as Menu02_01_Click; the two differ only in when OnUndoFlagChanged enables
            // them.
            if (UCtrl_MainWave.ActiveControl is TextBox)
            {   // 有効コントロールがテキストボックスの場合
                (UCtrl_MainWave.ActiveControl as TextBox).Text = m_strUndo;
                return;
            }
            UCtrl_MainWave.EditUndoClickProcess();
        }

        /// <summary>
        /// 編集：切り取り
        /// </summary>
        private void Menu02_03_Click(object sender, System.EventArgs e)
        {
            if (UCtrl_MainWave.ActiveControl is TextBox)
            {   // 有効コントロールがテキストボックスの場合
                // Cut keeps the removed text in m_strUndo rather than on the system clipboard, so
                // only this form's Paste and Undo can use it.
                TextBox txtBox = UCtrl_MainWave.ActiveControl as TextBox;
                m_strUndo = txtBox.SelectedText;
                // Setting SelectedText to an empty string deletes the selection in place.
                txtBox.SelectedText = "";
                return;
            }
            // With no text box focused, the cut is applied to the waveform.
            UCtrl_MainWave.EditCutClickProcess();
        }

        /// <summary>
        /// 編集：コピー
        /// </summary>
        private void Menu02_04_Click(object sender, System.EventArgs e)
        {
            // Copy always goes to the waveform, even when a text box has focus.
            UCtrl_MainWave.EditCopyClickProcess();
        }

        /// <summary>
        /// 編集：貼り付け
        /// </summary>
        private void Menu02_05_Click(object sender, System.EventArgs e)
        {
            // Paste puts m_strUndo in place of the current selection, or at the caret when nothing
            // is selected.
            if (UCtrl_MainWave.ActiveControl is TextBox)
            {   // 有効コントロールがテキストボックスの場合
                (UCtrl_MainWave.ActiveControl as TextBox).SelectedText = m_strUndo;
                return;
            }
            UCtrl_MainWave.EditPasteClickProcess();
        }

        /// <summary>
        /// 編集：削除
        /// </summary>
        private void Menu02_06_Click(object sender, System.EventArgs e)
        {
            // Delete clears the whole text box, not only the selection.
            if (UCtrl_MainWave.ActiveControl is TextBox)
            {   // 有効コントロールがテキストボックスの場合
                (UCtrl_MainWave.ActiveControl as TextBox).Clear();
                return;
            }
            // With no text box focused, the delete is applied to the waveform.
            UCtrl_MainWave.EditDeleteClickProcess();
        }

        /// <summary>
        /// 波形作成：波形作成
        /// </summary>
        private void Menu03_01_Click(object sender, System.EventArgs e)
        {
            // Same path as the Create button on the function panel.
            ShowCreateCtrl();
        }

        /// <summary>
        /// 波形作成：スプライン
        /// </summary>
        private void Menu03_02_Click(object sender, System.EventArgs e)
        {
            // Same path as the Spline button on the function panel.
            ShowSplineCtrl();
        }

        /// <summary>
        /// 波形作成：演算
        /// </summary>
        private void Menu03_03_Click(object sender, System.EventArgs e)
        {
            // Same path as the Calc button on the function panel.
            ShowCalcCtrl();
        }

        /// <summary>
        /// 波形作成：Elastic
        /// </summary>
        private void Menu03_04_Click(object sender, System.EventArgs e)
        {
            // Same path as the Elastic button on the function panel.
            ShowElasticCtrl();
        }

        /// <summary>
        /// 波形作成：転送
        /// </summary>
        private void Menu03_05_Click(object sender, System.EventArgs e)
        {
            int MemHndl_X_pos = 0;
            int MemHndl_Y_pos = 0;
            // Starts at DataCont and is passed by ref to ConvCPdata. The value left after that
            // call is used as the control-point count below.
            int iSplineCont = m_ArbSetting.DataCont;

            // Native X and Y point buffers sized to SplineMaxNum. They are allocated before the
            // try, and the finally frees them on every exit.
            MemHndl_X_pos = DllFunc.W_AllocMemory32(UCtrl_Spline.SplineMaxNum);
            MemHndl_Y_pos = DllFunc.W_AllocMemory(UCtrl_Spline.SplineMaxNum);
            int nCtrlpret = -1;
            // ConvCPdata turns the main wave memory into control points. A result of 0 means it
            // succeeded; any other value blocks the control-point branch further down.
            nCtrlpret = DllFunc.ConvCPdata(UCtrl_MainWave.MemHndl, MemHndl_X_pos, MemHndl_Y_pos, ref iSplineCont);

            try
            {
                using (DlgWaveMemOperation dlg = new DlgWaveMemOperation(EnumArbOpeCmd.Transfer))
                {
                    // The dialog gets the conversion result before it is shown.
                    dlg.SetCtrlPConvertCheck(nCtrlpret);
                    // A cancel returns here, and the finally still frees both native buffers.
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    if (dlg.TransferType == EnumArbTransferType.ARRAY)
                    {
                        // Array transfer: DataCont samples at 2 bytes each, so up to 4194304
                        // samples fit in m_bySendData.
                        int iData = m_ArbSetting.DataCont;

                        // The dialog gets the sample count, and ArbSize is then taken from the
                        // dialog's MemorySize, not straight from DataCont.
                        dlg.SetMemorySize(iData);
                        short  sData = -1;

                        for (int i = 0; i < iData; i++)
                        {
                            sData = UCtrl_MainWave.GetWaveData(i);
                            // Each sample is stored big-endian: high byte at 2i, low byte at 2i+1.
                            // Example: 4660 (0x1234) gives bytes 0x12, 0x34, and -2 gives 0xFF,
                            // 0xFE.
                            m_bySendData[i * 2] = (byte)((sData & 65280) >> 8);
                            m_bySendData[i * 2 + 1] = (byte)(sData & 255);
                        }
                        m_CmnData.ArbSize = dlg.MemorySize;
                    }
                    else
                    {
                        uint uiPointX;
                        short iPointY;
                        // dbAmp scales a sample index to the 32-bit address range. Both operands
                        // are integers, so the quotient is truncated before it becomes a double.
                        // DataCont 1000 gives 4294967, not 4294967.295.
                        double dbAmp = 4294967295L / m_ArbSetting.DataCont;
                        int iMin = 0;

                        // Without a successful conversion nothing is sent, even though the dialog
                        // was confirmed; the finally still runs.
                        if (nCtrlpret != 0)
                        { return; }

                        // Runs iSplineCont + 1 times. Points 0 to n-1 come from the buffers, and
                        // one extra closing point is added at index n.
                        for (int icont = 0; icont <= iSplineCont; icont++)
                        {
                            if (icont == iSplineCont)
                            {
                                // The closing point sits at the top of the address range and takes
                                // point 0's level. iMin counts it in ArbSize.
                                uiPointX = uint.MaxValue;
                                iPointY = (short)DllFunc.W_GetWaveData(MemHndl_Y_pos, 0, iSplineCont);
                                iMin = 1;
                            }
                            else
                            {
                                // Example: with DataCont 1000 and a point at sample 500, X = 500 ×
                                // 4294967 = 2147483500.
                                uiPointX = (uint)(DllFunc.W_GetWaveData32(MemHndl_X_pos, icont, iSplineCont) * dbAmp);
                                iPointY = (short)DllFunc.W_GetWaveData(MemHndl_Y_pos, icont, iSplineCont);
                            }
                            // Each point uses 6 bytes: X as 4 bytes big-endian, then Y as 2 bytes
                            // big-endian. X 0x01020304 and Y 0x0506 give 01 02 03 04 05 06.
                            m_bySendData[6 * icont] = (byte)((uiPointX & 0xff000000) >> 24);
                            m_bySendData[6 * icont + 1] = (byte)((uiPointX & 0x00ff0000) >> 16);
                            m_bySendData[6 * icont + 2] = (byte)((uiPointX & 0x0000ff00) >> 8);
                            m_bySendData[6 * icont + 3] = (byte)(uiPointX & 0x000000ff);
                            m_bySendData[6 * icont + 4] = (byte)((iPointY & 0xff00) >> 8);
                            m_bySendData[6 * icont + 5] = (byte)(iPointY & 0x000000ff);
                        }
                        // Counts points, including the closing point; for example, 10 converted
                        // points send 11.
                        m_CmnData.ArbSize = iSplineCont + iMin;
                    }

                    // All Arb fields must be set before CreateArbSetCommand reads them, and the
                    // command is built before the request is queued.
                    m_CmnData.ArbAddress = dlg.MemoryNo;
                    m_CmnData.ArbTransferType = dlg.TransferType;
                    m_CmnData.ArbName = dlg.MemoryName;
                    m_CmnData.CreateArbSetCommand(m_bySendData);
                    m_Comm.CommandRequest(EnumCmdReqType.ArbSet);
                }
            }
            finally
            {
                // Runs on every exit from the try, including the early returns for a cancelled
                // dialog and a failed conversion.
                DllFunc.W_FreeMemory32(MemHndl_X_pos);
                DllFunc.W_FreeMemory(MemHndl_Y_pos);
            }
        }

        /// <summary>
        /// 波形作成：クリア
        /// </summary>
        private void Menu03_06_Click(object sender, System.EventArgs e)
        {
            using (DlgWaveMemOperation dlg = new DlgWaveMemOperation(EnumArbOpeCmd.Clear))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Clear needs only the memory number picked in the dialog.
                m_CmnData.ArbAddress = dlg.MemoryNo;
                m_Comm.CommandRequest(EnumCmdReqType.ArbClr);
            }
        }

        /// <summary>
        /// 波形作成：使用メモリ数取得
        /// </summary>
        private void Menu03_07_Click(object sender, System.EventArgs e)
        {
            using (DlgWaveMemOperation dlg = new DlgWaveMemOperation(EnumArbOpeCmd.Read))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The memory number must be stored before the request is made.
                m_CmnData.ArbAddress = dlg.MemoryNo;
                // The window that asks receives the wave.
                m_CmnData.m_RecieveWaveformHdr = new RecieveWaveformHdr(RecieveWaveform);
                // The handler was registered just above, so this window is the target when the
                // ArbGet result comes back.
                m_Comm.CommandRequest(EnumCmdReqType.ArbGet);
            }
        }

        /// <summary>
        /// オプション：波形長＆データ分解能
        /// </summary>
        private void Menu04_02_Click(object sender, System.EventArgs e)
        {
            using (DlgArbConfig dlg = new DlgArbConfig())
            {
                // The config dialog edits m_ArbSetting through its reference.
                dlg.SetReference(m_ArbSetting);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {   // OKボタンがクリックされた場合
                    // On OK the new length reaches CalcCreate and the zoom returns to the default.
                    // The marker text and picture are then redrawn in that order.
                    UCtrl_CalcCreate.SetDataCont(m_ArbSetting);
                    UCtrl_MainWave.SetDispAreaLabel(ZoomX.Default);
                    UCtrl_MainWave.SetMarkPosText(EnumMenuType.Width);
                    UCtrl_MainWave.PictRedraw();
                }
            }
        }

        /// <summary>
        /// オプション：グリッド表示
        /// </summary>
        private void Menu04_03_Click(object sender, System.EventArgs e)
        {
            // With CheckOnClick, WinForms flips Checked before raising Click, so this reads the
            // state the user just chose.
            UCtrl_MainWave.GridFlag = Menu04_03.Checked;
            UCtrl_MainWave.PictRedraw();
        }

        /// <summary>
        /// ヘルプ：ヘルプ表示
        /// </summary>
        private void Menu05_01_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        ///イベント：メインメニューの有効フラグ変更
        /// </summary>
        private void Bar_Menu_EnabledChanged(Object sender, EventArgs e)
        {
            // Only the File and Edit items follow the menu bar's enabled state; the Wave and
            // Options items are left as they are.
            ChangeMenuEnabled(Menu01, Bar_Menu.Enabled);
            ChangeMenuEnabled(Menu02, Bar_Menu.Enabled);
            if (Bar_Menu.Enabled)
            {
                // ChangeMenuEnabled has just enabled both undo items, so the undo flag is applied
                // again to set the right pair.
                OnUndoFlagChanged(UCtrl_MainWave.UndoFlag);
            }
        }

        /// <summary>
        /// 関数：メニューの有効化・無効化
        /// </summary>
        private void ChangeMenuEnabled(ToolStripMenuItem Menu, Boolean bEnable)
        {
            // A top-level item with no drop-down has nothing to change.
            if (!Menu.HasDropDownItems)
            {
                return;
            }
            foreach (ToolStripItem item in Menu.DropDownItems)
            {
                // The type check skips separators and changes only real menu items.
                if (item is ToolStripMenuItem)
                {
                    item.Enabled = bEnable;
                }
            }
        }

        /// <summary>
        /// 関数：オンライン状態通知
        /// </summary>
        public void ChangeOnlineState()
        {
        }

        /// <summary>
        /// 関数：ファイル名セット
        /// </summary>
        private void SetFileName(string strFile)
        {
            m_strFileName = strFile;
            // The title is rebuilt from the text before the first '<', minus the space in front of
            // it. "Editor <Untitled>" with strFile "C:\w.wdb" becomes "Editor <C:\w.wdb>". The
            // title therefore must keep the " <" that the constructor added.
            this.Text = string.Format("{0} <{1}>", this.Text.Substring(0, this.Text.IndexOf('<') - 1), strFile);
        }

        /// <summary>
        /// 関数：波形作成ツールの表示
        /// </summary>
        private void ShowCreateCtrl()
        {
            // The tool gets the current settings and the main wave before it is shown, so it works
            // on live data.
            UCtrl_Create.SetReference(m_ArbSetting, UCtrl_MainWave);
            UCtrl_Create.Visible = true;
            UCtrl_Create.BringToFront();
            Panel_Func.Visible = false;
            // Clears the Create tool's working data each time the tool opens.
            UCtrl_Create.ClearPWFDATA();
            // The main wave, menu and toolbar stay disabled until OnPushButton restores them.
            UCtrl_MainWave.Enabled = false;
            Bar_Menu.Enabled = false;
            Bar_Tool.Enabled = false;
        }

        /// <summary>
        /// 関数：スプラインツールの表示
        /// </summary>
        private void ShowSplineCtrl()
        {
            // The spline tool and the main wave are linked in both directions.
            UCtrl_Spline.SetReference(m_ArbSetting, UCtrl_MainWave);
            UCtrl_MainWave.SetReference(m_ArbSetting, UCtrl_Spline);
            UCtrl_Spline.Visible = true;
            // Unlike the other tools, the main wave is not disabled here and stays usable
            // alongside the spline tool.
            UCtrl_Spline.Enabled = true;
            UCtrl_Spline.BringToFront();
            Panel_Func.Visible = false;
            Bar_Menu.Enabled = false;
            Bar_Tool.Enabled = false;
        }

        /// <summary>
        /// 関数：演算ツールの表示
        /// </summary>
        private void ShowCalcCtrl()
        {
            // Same pattern as Create: references first, then show, hide the function panel and
            // lock the main UI.
            UCtrl_Calc.SetReference(m_ArbSetting, UCtrl_MainWave);
            UCtrl_Calc.Visible = true;
            UCtrl_Calc.BringToFront();
            Panel_Func.Visible = false;
            UCtrl_MainWave.Enabled = false;
            Bar_Menu.Enabled = false;
            Bar_Tool.Enabled = false;
        }

        /// <summary>
        /// 関数：Elasticツールの表示
        /// </summary>
        private void ShowElasticCtrl()
        {
            // Same pattern as Create, without a data reset.
            UCtrl_Elastic.SetReference(m_ArbSetting, UCtrl_MainWave);
            UCtrl_Elastic.Visible = true;
            UCtrl_Elastic.BringToFront();
            Panel_Func.Visible = false;
            UCtrl_MainWave.Enabled = false;
            Bar_Menu.Enabled = false;
            Bar_Tool.Enabled = false;
        }

        #region ファイルセーブ処理（上書き，名前をつけて，テキスト）
        /// <summary>
        /// 関数：ファイルセーブ処理（上書き）
        /// </summary>
        private void FileSave_Overwrite()
        {
            // A never-saved waveform has no path to overwrite, so this goes to the binary Save As
            // dialog.
            if (m_strFileName == "Untitled")
            {
                FileSave_Org();
                return;
            }

            // The comparison is exact, so only a lowercase ".wdb" extension takes the binary path;
            // any other name is saved as text.
            if (Path.GetExtension(m_strFileName) == ".wdb")
            {
                SaveWdbProcess(m_strFileName);
                return;
            }
            SaveTxtProcess(m_strFileName);
        }

        /// <summary>
        /// 関数：ファイルセーブ処理（名前をつけて）
        /// </summary>
        private Boolean FileSave_Org()
        {
            using (SaveFileDialog SaveDialog = new SaveFileDialog())
            {
                // The suggested name keeps only the text before the first '.', so "wave.wdb" is
                // offered as "wave".
                SaveDialog.FileName = m_strFileName.Split('.')[0];
                SaveDialog.Filter = DlgArbMain_Res.FILE_FILTER_BIN;
                if (SaveDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                // Returns whether the binary save succeeded; SaveWdbProcess updates the title only
                // on success.
                return SaveWdbProcess(SaveDialog.FileName);
            }
        }

        /// <summary>
        /// 関数：ファイルセーブ処理（テキスト）
        /// </summary>
        private Boolean FileSave_Txt()
        {
            using (SaveFileDialog SaveDialog = new SaveFileDialog())
            {
                SaveDialog.FileName = m_strFileName.Split('.')[0];
                SaveDialog.Filter = DlgArbMain_Res.FILE_FILTER_TEXT;
                if (SaveDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // Returns whether the text save succeeded; SaveTxtProcess updates the title only
                // on success.
                return SaveTxtProcess(SaveDialog.FileName);
            }
        }
        #endregion

        #region ファイルオープン処理（波形ファイル，インポート）
        /// <summary>
        /// 関数：ファイルオープン処理（波形ファイル）
        /// </summary>
        private Boolean FileOpen_MainWave()
        {
            using (OpenFileDialog OpenDialog = new OpenFileDialog())
            {
                OpenDialog.FileName = m_strFileName.Split('.')[0];
                OpenDialog.Filter = DlgArbMain_Res.FILE_FILTER_BINTEXT;
                if (OpenDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                // The extension of the chosen file picks the reader: ".wdb" goes to the binary
                // reader, and anything else is read as text.
                string strExt = Path.GetExtension(OpenDialog.FileName);

                if (strExt == ".wdb")
                {
                    return OpenWdbProcess(OpenDialog.FileName);
                }
                return OpenTxtProcess(OpenDialog.FileName);
            }
        }


        /// <summary>
        /// 関数：ファイルオープン処理（インポート）
        /// </summary>
        private Boolean FileOpen_Import()
        {
            try
            {
                // 構造体定義
                Session session = new Session();

                // Plugin DLLs are looked up in the PlugIn folder next to the executable.
                string szDefExt = "0105";
                string szInitDir = Path.GetDirectoryName(Application.ExecutablePath) + "\\PlugIn\\";
                string szFilter = "*.dll";

                // 起動またはリフレッシュ実行 
                int iPlNum = 0;
                // The call fails only when it reports an error and finds no plugins; an error with
                // plugins present still goes on.
                int iRes = DllFunc.OpenPlugin(szInitDir, szFilter, szDefExt, 256, ref iPlNum);
                if (iRes != 0 && iPlNum == 0)
                {
                    ErrorMsgManager.ShowErrMessageBox(ErrorCode.NoPluginDll);
                    return false;
                }

                // プラグインファイル選択ダイアログ
                int iSel = 0;
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    int outType = 0;
                    StringBuilder sbFilter = new StringBuilder();
                    StringBuilder sbExt = new StringBuilder();
                    dlg.Filter = "";
                    // Builds one filter pair per plugin as "name |*.ext|". The trailing '|' is
                    // then removed, giving "A |*.a|B |*.b".
                    for (int i = 0; i < iPlNum; i++)
                    {
                        DllFunc.GetPluginName(i, sbFilter);
                        DllFunc.GetPluginType(i, ref outType, sbExt);
                        dlg.Filter += string.Format("{0} |*.{1}|", sbFilter, sbExt);
                    }
                    dlg.Filter = dlg.Filter.Remove(dlg.Filter.Length - 1);    // 最後の"|"を削除する
                    dlg.FilterIndex = 0;
                    dlg.FileName = "";
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    // OpenFileDialog.FilterIndex is 1-based, and the chosen index is passed to the
                    // plugin calls as it is.
                    iSel = dlg.FilterIndex;
                    session.strFileName = dlg.FileName;
                }

                // プラグイン実行
                int iIndex = 0;
                int iWavenum = 0;
                // If the plugin cannot begin, the file is rejected and the plugin is closed before
                // returning.
                if (DllFunc.BeginPlugin(iSel, ref iIndex, session, ref iWavenum) != 0)
                {
                    ErrorMsgManager.ShowErrMessageBox(ErrorCode.WrongFileFormat);
                    DllFunc.ClosePlugin();
                    return false;
                }
                if (session.nDefaultSp > 0)
                {
                    // Moves to the session's default start position only when one is set.
                    DllFunc.SeekPlugin(iSel, iIndex, session.nDefaultSp);
                }
                // データ取得
                int bufcount = 500;
                // Number of 500-sample blocks, rounded up: 1200 samples gives 2 full blocks plus
                // 1, so 3.
                int buf_num = session.nDataCount / 500;
                if (session.nDataCount % 500 != 0)
                {
                    buf_num++;
                }
                // The working buffer holds at most 4194304 samples, the same limit as the main
                // wave memory.
                short[] waveBuf = new short[4194304];
                short[] waveData = new short[500];

                double amp = 0;
                // For longer data the samples are thinned to fit. Sample k is kept when (int)(amp
                // × k) equals the number kept so far. With 8388608 samples amp is 0.5, so k = 0,
                // 2, 4 and so on are kept.
                if (session.nDataCount > 4194304)
                {
                    amp = (double)(4194304) / session.nDataCount;
                    int wave_num = 0;
                    for (int nCount = 0; nCount < buf_num - 1; nCount++)
                    {
                        DllFunc.ExecutePlugin(iSel, iIndex, ref waveData[0], ref bufcount, 0);
                        for (int i = 0; i < bufcount; i++)
                        {
                            // bufcount × nCount + i is the global sample index; it holds only
                            // while every earlier block returned a full 500.
                            if ((int)(amp * (bufcount * nCount + i)) == wave_num)
                            {
                                waveBuf[wave_num] = waveData[i];
                                wave_num++;
                                if (wave_num >= 4194304)
                                { break; }
                            }
                        }
                        // ExecutePlugin can lower bufcount through ref, so it is reset to 500
                        // before the next block.
                        if (bufcount != 500)
                        {
                            bufcount = 500;
                        }
                    }
                    // The array is pinned so its address stays fixed while native code reads it;
                    // the handle is freed as soon as AcceptWaveData returns.
                    GCHandle gch = GCHandle.Alloc(waveBuf, GCHandleType.Pinned);
                    int ptr = gch.AddrOfPinnedObject().ToInt32();
                    UCtrl_MainWave.AcceptWaveData(ptr, 0, 0, iWavenum);
                    gch.Free();

                }
                else
                {
                    for (int nCount = 0; nCount < buf_num - 1; nCount++)
                    {
                        DllFunc.ExecutePlugin(iSel, iIndex, ref waveData[0], ref bufcount, 0);
                        for (int i = 0; i < bufcount; i++)
                        {
                            // Without thinning, each block is copied straight to its global
                            // offset.
                            waveBuf[(bufcount * nCount) + i] = waveData[i];
                        }
                        if (bufcount != 500)
                        {
                            bufcount = 500;
                        }
                    }
                    GCHandle gch = GCHandle.Alloc(waveBuf, GCHandleType.Pinned);
                    int ptr = gch.AddrOfPinnedObject().ToInt32();
                    UCtrl_MainWave.AcceptWaveData(ptr, 0, 0, session.nDataCount);
                    gch.Free();
                }
                DllFunc.EndPlugin(iSel, iIndex);
                // Imported data has no file of its own, so the title goes back to "Untitled".
                SetFileName("Untitled");
            }
            catch
            {
                // Any exception during import ends in false with no message.
                return false;
            }
            return true;
        }
        #endregion

        #region メモリファイル関連
        /// <summary>
        /// 関数：ファイルオープン処理（メモリファイルヘッダ）
        /// </summary>
        private bool LoadArbMemoryHeader(ref BinaryReader reader, ref UInt16 file_sum, ref string err_reason)
        {
            try
            {
                // The first 16 bytes must be one of the two accepted model strings. Every header
                // read is added into file_sum for the footer check.
                string strModel = Utility.Tool.ReadMemoryStr(ref reader, ref file_sum, 16);
                if ((strModel != "WF1983") && (strModel != "WF1984"))
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                    return false;
                }
                // Only header version 2 is accepted, which is the value SaveArbMemoryHeader
                // writes.
                Int32 iHeadVer = Utility.Tool.ReadMemoryInt32(ref reader, ref file_sum);
                if (iHeadVer != 2)
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                    return false;
                }
                // These three fields are read only to move past them and add them to file_sum;
                // their values are not checked.
                Int32 file_size = Utility.Tool.ReadMemoryInt32(ref reader, ref file_sum);
                Int32 entry_num = Utility.Tool.ReadMemoryInt32(ref reader, ref file_sum);
                Int32 entry_off = Utility.Tool.ReadMemoryInt32(ref reader, ref file_sum);
            }
            catch
            {
                err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the data-size and type fields and checks them. It then writes the samples or
        /// control points to work.txt as text, adding every byte read into data_sum.
        /// </summary>
        private bool LoadArbMemoryData(ref BinaryReader reader, out int length, ref UInt16 data_sum, ref string err_reason, ref EnumArbTransferType type)
        {
            length = 0;
            try
            {
                Int32 data_size = Utility.Tool.ReadMemoryInt32(ref reader, ref data_sum);
                Int32 data_type = Utility.Tool.ReadMemoryInt32(ref reader, ref data_sum);

                if (data_type == (int)EnumArbTransferTypeTxt.ArrayPoint)
                {
                    type = EnumArbTransferType.ARRAY;
                }
                else if (data_type == (int)EnumArbTransferTypeTxt.ControllPoint)
                {
                    type = EnumArbTransferType.CTRL_POINT;
                }
                else
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WaveTypeFile;
                    return false;
                }

                // The size may be at most 8388608 bytes, which is 4194304 samples of 2 bytes.
                if (data_size > 8388608)
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WaveSizeFile;
                    return false;
                }
                if (type == EnumArbTransferType.ARRAY)
                {
                    // Array entries are 2 bytes and control points 8 bytes (4-byte X, 4-byte Y).
                    // 32768 bytes gives 16384 samples or 4096 points.
                    length = data_size / 2;
                }
                else
                {
                    length = data_size / 8;
                }
                // Skips the 8192-byte preview block that SaveArbMemoryData writes, while still
                // adding it to data_sum.
                Utility.Tool.SkipMemory(ref reader, ref data_sum, 8192);
                // work.txt is opened relative to the current directory and overwritten. Array data
                // gives one value per line; control points give "X,Y" lines, which the spline
                // readers split on ','.
                StreamWriter sw = new StreamWriter("work.txt", false, Encoding.GetEncoding("shift-jis"));
                try
                {
                    if (data_type == (int)EnumArbTransferTypeTxt.ArrayPoint)
                    {
                        for (int i = 0; i < length; i++)
                        {
                            sw.WriteLine(Utility.Tool.ReadMemoryInt16(ref reader, ref data_sum));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < length; i++)
                        {
                            sw.WriteLine(Utility.Tool.ReadMemoryUInt32(ref reader, ref data_sum) + "," + Utility.Tool.ReadMemoryInt32(ref reader, ref data_sum));
                        }
                    }
                }
                finally
                {
                    // The writer is disposed even when a read throws, so work.txt is closed before
                    // the caller deletes it.
                    if (sw != null)
                    {
                        ((IDisposable)sw).Dispose();
                    }
                }
            }
            catch
            {
                err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The footer holds three 16-bit words: the data checksum, the fixed value 42330, and the
        /// file checksum. They are read into a dummy sum so that they do not change the sums they
        /// are checked against.
        /// </summary>
        private bool LoadArbMemoryFooter(ref BinaryReader reader, UInt16 data_sum, UInt16 file_sum, ref string err_reason)
        {
            UInt16 dummy = 0;
            try
            {
                if ((UInt16)Utility.Tool.ReadMemoryInt16(ref reader, ref dummy) != data_sum)
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                    return false;
                }
                // UInt16 addition wraps modulo 65536, matching how SaveArbMemoryFooter builds the
                // file checksum.
                file_sum += data_sum;
                if ((UInt16)Utility.Tool.ReadMemoryInt16(ref reader, ref dummy) != 42330)
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                    return false;
                }
                file_sum += 42330;
                if ((UInt16)Utility.Tool.ReadMemoryInt16(ref reader, ref dummy) != file_sum)
                {
                    err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                    return false;
                }
            }
            catch
            {
                err_reason = DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs header, data and footer in that order on one reader. Each stage starts where the
        /// previous one stopped, and the first failure ends the chain.
        /// </summary>
        private bool ConvMemToTxt(string src_path, out int length, ref string err_reason, ref EnumArbTransferType type)
        {
            BinaryReader reader = null;
            UInt16 data_sum = 0;
            UInt16 file_sum = 0;
            length = 0;

            try
            {
                // The reader owns the FileStream, so closing the reader in the finally also closes
                // the file.
                reader = new BinaryReader(new FileStream(src_path, FileMode.Open, FileAccess.Read));

                if (!LoadArbMemoryHeader(ref reader, ref file_sum, ref err_reason))
                {
                    return false;
                }
                if (!LoadArbMemoryData(ref reader, out length, ref data_sum, ref err_reason, ref type))
                {
                    return false;
                }
                if (!LoadArbMemoryFooter(ref reader, data_sum, file_sum, ref err_reason))
                {
                    return false;
                }
            }
            catch
            {
                // An exception outside the stage methods returns false and leaves err_reason as it
                // was.
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// 関数：ファイルオープン処理（メモリファイル）
        /// </summary>
        private bool FileOpen_ArbMemory()
        {
            // len receives the count that LoadWaveData reports; length comes from the file's
            // data-size field.
            int len = 0;
            int length;
            string err_reason = "";
            EnumArbTransferType type = EnumArbTransferType.ARRAY;

            try
            {
                using (OpenFileDialog OpenDialog = new OpenFileDialog())
                {
                    OpenDialog.Filter = DlgArbMain_Res.FILE_FILTER_MEM;
                    if (OpenDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    // Validates the memory file and writes work.txt; on failure the reason set by
                    // the failing stage is shown.
                    if (!ConvMemToTxt(OpenDialog.FileName, out length, ref err_reason, ref type))
                    {
                        UserMessage.UserMessageBox(this, err_reason, EnumBtnType.BTN_OKONLY);
                        return false;
                    }
                    // Clears the full 4194304-sample memory first, so no old data is left past the
                    // end of a shorter file.
                    UCtrl_MainWave.ClearMemory(0, 4194304);
                    if (type == EnumArbTransferType.ARRAY)
                    {
                        // Array data is loaded from work.txt as length samples from index 0.
                        if (DllFunc.LoadWaveData("work.txt", UCtrl_MainWave.MemHndl, 0, length, ref len) != 0)
                        {
                            UserMessage.UserMessageBox(this, DlgArbMain_Res.ArbErrMsg_FileReadFailer, EnumBtnType.BTN_OKONLY);
                            return false;
                        }
                    }
                    else
                    {
                        double[] SplineDatax = UCtrl_Spline.SplineDataX;
                        double[] SplineDatay = UCtrl_Spline.SplineDataY;

                        // The point count must be smaller than the spline array, which leaves room
                        // for the curve data.
                        if (length >= SplineDatax.Length)
                        {
                            UserMessage.UserMessageBox(
                                this,
                                DlgArbMain_Res.SplErrMsg_SplinePointOver,
                                DlgArbMain_Res.SplErrMsgTitle_SplinePointOver,
                                EnumBtnType.BTN_OKONLY);
                            return false;
                        }

                        using (StreamReader sr = new StreamReader("work.txt", Encoding.GetEncoding("Shift_JIS")))
                        {
                            int i = 0;
                            // lMlength, from GetMainData, sets the sample scale for the X values
                            // read below.
                            int lMlength = m_ArbSetting.GetMainData();
                            while (sr.Peek() != -1)
                            {
                                string[] str = sr.ReadLine().Split(',');
                                // X on the 0 to 4294967295 scale is mapped to 0 to lMlength. With
                                // lMlength 16384, X 1073741824 gives about 4096.
                                double lPointx = long.Parse(str[0]) / 4294967295.0 * lMlength;
                                double dPointy = int.Parse(str[1]);

                                SplineDatax[i] = double.Parse(m_ArbSetting.AddrToUnit(lPointx, 11, false));
                                SplineDatay[i] = double.Parse(m_ArbSetting.DataToUnit(dPointy, 8, false));

                                SplineDatax[i] = lPointx;
                                SplineDatay[i] = dPointy;
                                i++;
                            }

                            // SplineCount holds the last index, not the count, so the
                            // interpolation call is given SplineCount + 1 points.
                            UCtrl_Spline.SplineCount = i - 1;
                            // Passing ref to element 0 gives the native call the start of each
                            // array; the interpolated curve is written into the main wave memory.
                            DllFunc.Spline_Hokan_Line(UCtrl_MainWave.MemHndl, (double)0, lMlength,
                                        ref SplineDatax[0], ref SplineDatay[0],
                                        UCtrl_Spline.SplineCount + 1, lMlength,
                                        32767);
                        }
                    }
                    //現在表示範囲以上のデータ数のファイルであった場合に元の表示範囲に戻す
                    UCtrl_MainWave.ChangeZoomXSetting();
                    // Marker text, area label and picture are refreshed in the same order as after
                    // a normal file open.
                    UCtrl_MainWave.SetMarkPosText(EnumMenuType.Width);
                    UCtrl_MainWave.SetDispAreaLabel(ZoomX.Change);
                    UCtrl_MainWave.PictRedraw();
                }
            }
            catch
            {
                UserMessage.UserMessageBox(this, DlgArbMain_Res.ArbErrMsg_FileReadFailer, EnumBtnType.BTN_OKONLY);
                return false;
            }
            finally
            {
                // Runs on every path, including a cancelled dialog; File.Delete does not throw
                // when work.txt does not exist.
                File.Delete("work.txt");
            }
            return true;
        }

        /// <summary>
        /// Writes the header that LoadArbMemoryHeader reads back, adding each byte into file_sum.
        /// </summary>
        private void SaveArbMemoryHeader(ref BinaryWriter writer, ref UInt16 file_sum,
                                        EnumArbTransferType type, int CtrlPointNum)
        {
            try
            {
                switch (m_CmnData.Model)
                {
                    case EnumModel.WF1983:
                        // The model string is padded with NUL characters to the 16 bytes that the
                        // reader expects.
                        Utility.Tool.WriteMemoryStr(ref writer, "WF1983".PadRight(16, '\0'), ref file_sum);
                        break;
                    case EnumModel.WF1984:
                        Utility.Tool.WriteMemoryStr(ref writer, "WF1984".PadRight(16, '\0'), ref file_sum);
                        break;
                }

                // Header version 2 is the only value LoadArbMemoryHeader accepts.
                Utility.Tool.WriteMemoryInt32(ref writer, 0x00000002, ref file_sum);
                Utility.Tool.WriteMemoryInt32(ref writer, 0x00000005, ref file_sum);

                if (type == EnumArbTransferType.ARRAY)
                {
                    // Size field = data bytes + 0x2008, which is 8200: the 8-byte size and type
                    // fields plus the 8192-byte preview. DataCont 16384 gives 32768 + 8200 =
                    // 40968. The reader reads this field but does not check it.
                    Utility.Tool.WriteMemoryInt32(ref writer, (uint)((m_ArbSetting.GetDataCont() * 2) + 0x2008), ref file_sum);
                }
                else
                {
                    Utility.Tool.WriteMemoryInt32(ref writer, (uint)((CtrlPointNum * 8) + 0x2008), ref file_sum);
                }

                Utility.Tool.WriteMemoryInt32(ref writer, 0x00000000, ref file_sum);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the data size and type, the 4096-sample preview, then either every sample or
        /// every control point. All of these bytes go into data_sum.
        /// </summary>
        private void SaveArbMemoryData(ref BinaryWriter writer, ref UInt16 data_sum,
                                        EnumArbTransferType type, int MemHndl_X, int MemHndl_Y, int CtrlPointNum)
        {
            int i;
            int step = 0;
            int Data;
            try
            {
                int DataLength = m_ArbSetting.GetDataCont();

                uint data_size;
                uint data_type;
                if (type == EnumArbTransferType.ARRAY)
                {
                    // These sizes match the divisors in LoadArbMemoryData: 2 bytes per sample, 8
                    // per control point.
                    data_size = (uint)(DataLength * 2);
                    data_type = (uint)EnumArbTransferTypeTxt.ArrayPoint;
                }
                else
                {
                    data_size = (uint)(CtrlPointNum * 8);
                    data_type = (uint)EnumArbTransferTypeTxt.ControllPoint;
                }

                Utility.Tool.WriteMemoryInt32(ref writer, data_size, ref data_sum);

                Utility.Tool.WriteMemoryInt32(ref writer, data_type, ref data_sum);

                // ARBメモリの圧縮＆ファイル書き込み
                double fpoint;
                uint i0, i1;
                short d0, d1;
                // This writes the preview block: exactly 4096 linearly interpolated samples (8192
                // bytes), which is the block LoadArbMemoryData skips. With DataLength 16384, fpoint
                // is 4 * step, so i0 equals i1 and each sample is copied. With DataLength 6000 at
                // step 1, fpoint is 1.46, which blends samples 1 and 2.
                for (i = 0; i < 4096; i++)
                {
                    fpoint = ((double)DataLength / 4096) * step;
                    i0 = (uint)Math.Floor(fpoint);
                    i1 = (uint)Math.Ceiling(fpoint);

                    d0 = UCtrl_MainWave.GetWaveData((int)i0);
                    d1 = UCtrl_MainWave.GetWaveData((int)i1);

                    if ((uint)i0 >= DataLength)
                    {
                        break;
                    }
                    if (i0 == i1)
                    {
                        Data = d0;
                    }
                    else
                    {
                        Data = (short)(d0 + ((d1 - d0) * (fpoint - i0)) / (i1 - i0));
                    }

                    // Max & Min値で制限
                    if (Data > 32767)
                    {
                        Utility.Tool.WriteMemoryInt16(ref writer, (short)32767, ref data_sum);
                    }
                    else if (Data < -32767)
                    {
                        Utility.Tool.WriteMemoryInt16(ref writer, (short)(-32767), ref data_sum);
                    }
                    else
                    {
                        Utility.Tool.WriteMemoryInt16(ref writer, (short)Data, ref data_sum);
                    }

                    step++;
                }

                if (type == EnumArbTransferType.ARRAY)
                {
                    // The full waveform follows the preview, 2 bytes per sample from index 0.
                    for (i = 0; i < DataLength; i++)
                    {
                        Utility.Tool.WriteMemoryInt16(ref writer, UCtrl_MainWave.GetWaveData(i), ref data_sum);
                    }
                }
                else
                {
                    uint PointX;
                    int PointY;

                    // Same truncating integer division as in the transfer path, so saved X values
                    // match the transferred ones.
                    double dbAmp = 4294967295L / m_ArbSetting.DataCont;
                    for (i = 0; i < CtrlPointNum; i++)
                    {
                        // CtrlPointNum already includes the closing point, so the last entry gets
                        // the top address and point 0's level, as in the transfer.
                        if (i == CtrlPointNum - 1)
                        {
                            PointX = uint.MaxValue;
                            PointY = DllFunc.W_GetWaveData(MemHndl_Y, 0, CtrlPointNum);
                        }
                        else
                        {
                            PointX = (uint)(DllFunc.W_GetWaveData32(MemHndl_X, i, CtrlPointNum) * dbAmp);
                            PointY = DllFunc.W_GetWaveData(MemHndl_Y, i, CtrlPointNum);
                        }
                        // Both X and Y are written as 32-bit values; the reader reads X as UInt32
                        // and Y as Int32.
                        Utility.Tool.WriteMemoryInt32(ref writer, PointX, ref data_sum);
                        Utility.Tool.WriteMemoryInt32(ref writer, PointY, ref data_sum);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void SaveArbMemoryFooter(ref BinaryWriter writer, UInt16 data_sum, UInt16 file_sum)
        {
            int i;
            UInt16 dummy_sum = 0;
            try
            {
                // Footer words go into a dummy sum so they stay out of data_sum and file_sum. The
                // file checksum is header sum + data_sum + 42330, as the reader expects.
                Utility.Tool.WriteMemoryInt16(ref writer, data_sum, ref dummy_sum);
                Utility.Tool.WriteMemoryInt16(ref writer, (UInt16)42330, ref dummy_sum);
                file_sum += data_sum;
                file_sum += 42330;

                Utility.Tool.WriteMemoryInt16(ref writer, file_sum, ref dummy_sum);

                // 13 zero words (26 bytes) pad the end; the reader stops after the third footer
                // word and never reads them.
                for (i = 0; i < 13; i++)
                {
                    Utility.Tool.WriteMemoryInt16(ref writer, (short)0, ref dummy_sum);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 関数：ファイルセーブ処理（メモリファイル）
        /// </summary>
        private bool FileSave_ArbMemory()
        {
            BinaryWriter writer = null;
            UInt16 data_sum = 0;
            UInt16 file_sum = 0;
            EnumArbTransferType type = EnumArbTransferType.CTRL_POINT;
            int spPointXList = 0;
            int spPointYList = 0;
            int spsCont = m_ArbSetting.DataCont;

            // The conversion runs before the dialog, because its result decides whether the
            // control-point format is offered.
            spPointXList = DllFunc.W_AllocMemory32(UCtrl_Spline.SplineMaxNum);
            spPointYList = DllFunc.W_AllocMemory(UCtrl_Spline.SplineMaxNum);
            int nCtrlpret = -1;
            nCtrlpret = DllFunc.ConvCPdata(UCtrl_MainWave.MemHndl, spPointXList, spPointYList, ref spsCont);

            // Adds the closing point to the count. If the total goes past SplineMaxNum, the
            // control-point option is withdrawn.
            spsCont++;
            if (spsCont > UCtrl_Spline.SplineMaxNum)
            {// エリアオーバ
                nCtrlpret = -1;
            }

            try
            {
                using (SaveFileDialog SaveDialog = new SaveFileDialog())
                {
                    SaveDialog.Filter = DlgArbMain_Res.FILE_FILTER_MEM_ARRAY;
                    // The control-point filter is added only after a successful conversion, so it
                    // is always the second entry.
                    if (nCtrlpret == 0)
                    {
                        SaveDialog.Filter += "|" + DlgArbMain_Res.FILE_FILTER_MEM_CTRLP;
                    }
                    if (SaveDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    // FilterIndex is 1-based: 1 is the array filter and 2 the control-point
                    // filter.
                    if (SaveDialog.FilterIndex == 1)
                        type = EnumArbTransferType.ARRAY;
                    else
                        type = EnumArbTransferType.CTRL_POINT;

                    // FileMode.Create overwrites an existing file.
                    writer = new BinaryWriter(new FileStream(SaveDialog.FileName, FileMode.Create, FileAccess.Write));

                    // Header, data and footer must be written in this order; the two sums built by
                    // the first two calls feed the footer.
                    SaveArbMemoryHeader(ref writer, ref file_sum, type, spsCont);

                    SaveArbMemoryData(ref writer, ref data_sum, type, spPointXList, spPointYList, spsCont);

                    SaveArbMemoryFooter(ref writer, data_sum, file_sum);
                }
            }
            catch
            {
                UserMessage.UserMessageBox(this, DlgArbMain_Res.ArbErrMsg_FileWriteFailer, EnumBtnType.BTN_OKONLY);
                return false;
            }
            finally
            {
                // The writer is closed before the native buffers are freed, and both steps run on
                // every exit, including cancel.
                if (writer != null)
                {
                    writer.Close();
                }

                DllFunc.W_FreeMemory32(spPointXList);
                DllFunc.W_FreeMemory(spPointYList);
            }
            return true;
        }
        #endregion

        #region ファイル情報の保存/読込(.wdb)
        /// <summary>
        /// 関数：ファイル情報の保存(.wdb)
        /// </summary>
        /// <param name="strFileName">ファイル情報の保存(.wdb)</param>
        private Boolean SaveWdbProcess(String strFileName)
        {
            if (strFileName == null || strFileName == "")
            {
                return false;
            }

            // 352-byte settings block handed to the native writer. The offsets used below must
            // match those that CheckWdbSetting reads.
            byte[] byData = new byte[352];

            try
            {
                BitConverter.GetBytes(m_ArbSetting.DataCont).CopyTo(byData, 80);	                        // デジタルデータ波形ポイント数(2^Xの状態を保存)
                BitConverter.GetBytes(4194304).CopyTo(byData, 90);			                                // デジタルデータ波形内 波形ポイント数（波形メモリ幅）
                BitConverter.GetBytes(65534).CopyTo(byData, 94);		                                    // デジタルデータ波形内　１波形のレベル数（波形メモリ高さ）
                // Order matters: the 4-byte value written at 98 spills into bytes 100 to 101, so
                // the write at offset 100 must come after it.
                BitConverter.GetBytes(-32767).CopyTo(byData, 98);			                                // デジタルデータ波形内　最小値
                BitConverter.GetBytes(32767).CopyTo(byData, 100);			                                // デジタルデータ波形内　最大値
                BitConverter.GetBytes(m_ArbSetting.Freq).CopyTo(byData, 138);                               // Freq値保存
                BitConverter.GetBytes(1e-08).CopyTo(byData, 146);                                           // 時間分解能保存
                BitConverter.GetBytes(1e-08).CopyTo(byData, 154);                                           // 電圧分解能保存
                BitConverter.GetBytes(1d / m_ArbSetting.Freq).CopyTo(byData, 170);                          // 時間軸長保存
                BitConverter.GetBytes(6.666666666666667e-08).CopyTo(byData, 178);                           //電圧幅長保存
                BitConverter.GetBytes(1e+08).CopyTo(byData, 186);                                           // 時間スケール保存
                BitConverter.GetBytes(m_ArbSetting.Volt).CopyTo(byData, 206);                               // Amplitude値保存
                BitConverter.GetBytes(0d).CopyTo(byData, 214);                                              // Offset値保存
                BitConverter.GetBytes(21d).CopyTo(byData, 222);                                             // Condition値保存
                BitConverter.GetBytes((Int16)m_ArbSetting.UnitTypeX).CopyTo(byData, 274);                   // 表示単位X保存
                BitConverter.GetBytes(m_ArbSetting.UserMinX).CopyTo(byData, 276);                           // 任意単位最小値保存
                BitConverter.GetBytes(m_ArbSetting.UserMaxX).CopyTo(byData, 284);                           // 任意単位最大値保存
                BitConverter.GetBytes((Int16)m_ArbSetting.UnitTypeY).CopyTo(byData, 292);                   // 表示単位Y保存
                BitConverter.GetBytes(m_ArbSetting.UserMinY).CopyTo(byData, 294);                           // 任意単位最小値保存
                BitConverter.GetBytes(m_ArbSetting.UserMaxY).CopyTo(byData, 302);                           // 任意単位最大値保存
                // Both names use the default ANSI code page. CheckWdbSetting reads back 8 bytes
                // from offsets 310 and 318.
                Encoding.GetEncoding(0).GetBytes(m_ArbSetting.UserNameX).CopyTo(byData, 310);               // 任意単位X保存
                Encoding.GetEncoding(0).GetBytes(m_ArbSetting.UserNameY).CopyTo(byData, 318);               // 任意単位Y保存

                // ファイルの書き込み
                unsafe
                {
                    // Fixed keeps byData in place during the call.
                    fixed (byte* pData = byData)
                    {
                        // Any nonzero return from the native writer counts as a failure.
                        if (DllFunc.Save0105File(strFileName, (IntPtr)pData, UCtrl_MainWave.MemHndl) != 0)
                        {
                            ErrorMsgManager.ShowErrMessageBox(ErrorCode.FileWriteFailer);
                            return false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            // The title and the tools' file names change only after a successful write.
            SetFileName(strFileName);
            UCtrl_Create.FileName = strFileName;
            UCtrl_Spline.FileName = strFileName;
            return true;
        }

        /// <summary>
        /// 関数：ファイルセーブ処理（テキスト）
        /// </summary>
        /// <param name="strFileName">ファイルセーブ処理（テキスト）</param>
        private Boolean SaveTxtProcess(String strFileName)
        {
            if (strFileName == null || strFileName == "")
            {
                return false;
            }
            try
            {
                // Writes DataCont samples from index 0 as text; a nonzero return counts as a
                // failure.
                if (DllFunc.SaveWaveData(strFileName, UCtrl_MainWave.MemHndl, 0, m_ArbSetting.DataCont) != 0)
                {
                    ErrorMsgManager.ShowErrMessageBox(ErrorCode.FileWriteFailer);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            // As with the binary save, the names are updated only on success.
            SetFileName(strFileName);
            UCtrl_Create.FileName = strFileName;
            UCtrl_Spline.FileName = strFileName;
            return true;
        }

        /// <summary>
        /// 関数：ファイルオープン処理（.wdb）
        /// </summary>
        private unsafe Boolean OpenWdbProcess(String strFileName)
        {
            // A null settings object stops the load before any memory is touched.
            if (strFileName == null || strFileName == "" || m_ArbSetting == null)
            {
                return false;
            }
            UCtrl_MainWave.SetUndoData();                           // 変更前に作業用ファイルにバックアップを作る

            byte[] byData = new byte[352];
            try
            {
                fixed (byte* pData = byData)
                {
                    double dClearData = 0;
                    // The memory is cleared before the native read fills it, so a shorter file
                    // leaves zeros behind it.
                    UCtrl_MainWave.ClearMemory(dClearData, 4194304);
                    // The address is valid only while the fixed block keeps byData pinned.
                    if (DllFunc.Read0105File(strFileName, (IntPtr)pData, UCtrl_MainWave.MemHndl) != 0)
                    {
                        ErrorMsgManager.ShowErrMessageBox(ErrorCode.FileReadFailer);
                        return false;
                    }

                    WdbSystemSetting WdbBuf = new WdbSystemSetting();
                    // The settings buffer is reset, then filled and checked. The settings are
                    // applied only if the check passes, while the wave data just read stays in
                    // memory either way.
                    m_ArbSetting.ResetBufData();
                    if (CheckWdbSetting(byData, ref WdbBuf))
                    {
                        m_ArbSetting.BufToMainData();
                    }
                }
            }
            catch
            {
                return false;
            }
            SetFileName(strFileName);
            UCtrl_Create.FileName = strFileName;
            UCtrl_Spline.FileName = strFileName;
            // Unlike a text load, the .wdb loader resets the markers and zoom to default and
            // redraws.
            UCtrl_MainWave.SetMarkPosText(EnumMenuType.None);
            UCtrl_MainWave.SetDispAreaLabel(ZoomX.Default);
            UCtrl_MainWave.PictRedraw();
            return true;
        }

        /// <summary>
        /// 関数：ファイルオープン処理（.txt）
        /// </summary>
        private Boolean OpenTxtProcess(String strFileName)
        {
            int len = 0;
            if (strFileName == null || strFileName == "")
            {
                return false;
            }
            // The undo backup is taken before the clear and load overwrite the wave memory.
            UCtrl_MainWave.SetUndoData();                           // 変更前に作業用ファイルにバックアップを作る
            try
            {
                double dClearData = 0;
                UCtrl_MainWave.ClearMemory(dClearData, 4194304);
                
                // Loads at most 4194304 samples from index 0. This method does not redraw;
                // Menu01_01_Click does that.
                if (DllFunc.LoadWaveData(strFileName, UCtrl_MainWave.MemHndl, 0, 4194304, ref len) != 0)
                {
                    ErrorMsgManager.ShowErrMessageBox(ErrorCode.FileReadFailer);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            // The names are updated only after the load succeeds.
            SetFileName(strFileName);
            UCtrl_Create.FileName = strFileName;
            UCtrl_Spline.FileName = strFileName;
            return true;
        }
        #endregion


        #region 波形データ受信イベント
        /// <summary>
        /// Shared receive handler: the incoming wave is read from work.txt, length gives the sample
        /// or point count, and format gives the transfer type.
        /// </summary>
        private void RecieveWaveform(int length, int format)
        {
            int len = 0;

            try
            {
                // Any format other than the two transfer types is refused before memory is
                // cleared.
                if (format != (int)EnumArbTransferType.ARRAY && format != (int)EnumArbTransferType.CTRL_POINT)
                {
                    UserMessage.UserMessageBox(
                        this,
                        DlgArbMain_Res.ArbErrMsg_WaveType,
                        DlgArbMain_Res.ArbErrMsgTitle_WaveType,
                        EnumBtnType.BTN_OKONLY);
                    return;
                }

                // Cleared only after the format check, so a refused format keeps the current wave.
                UCtrl_MainWave.ClearMemory(0, 4194304);

                if (format == (int)EnumArbTransferType.ARRAY)
                {
                    // Array data may be at most 4194304 samples, the size of the main wave memory.
                    if (length > 4194304)
                    {
                        UserMessage.UserMessageBox(
                            this,
                            DlgArbMain_Res.ArbErrMsg_WaveSize,
                            DlgArbMain_Res.ArbErrMsgTitle_WaveSize,
                            EnumBtnType.BTN_OKONLY);
                        return;
                    }
                    if ((DllFunc.LoadWaveData("work.txt",
                                            UCtrl_MainWave.MemHndl, 0, length, ref len)) != 0)
                    {
                        ErrorMsgManager.ShowErrMessageBox(ErrorCode.FileReadFailer);
                        return;
                    }
                }
                else
                {
                    double[] SplineDatax = UCtrl_Spline.SplineDataX;
                    double[] SplineDatay = UCtrl_Spline.SplineDataY;

                    // Same control-point handling as FileOpen_ArbMemory: check the count, parse
                    // "X,Y" lines, then interpolate into the main wave.
                    if (length >= SplineDatax.Length)
                    {
                        UserMessage.UserMessageBox(
                            this,
                            DlgArbMain_Res.SplErrMsg_SplinePointOver,
                            DlgArbMain_Res.SplErrMsgTitle_SplinePointOver,
                            EnumBtnType.BTN_OKONLY);
                        return;
                    }

                    using (StreamReader sr = new StreamReader("work.txt", Encoding.GetEncoding("Shift_JIS")))
                    {
                        int i = 0;
                        int lMlength = m_ArbSetting.GetMainData();
                        while (sr.Peek() != -1)
                        {
                            string[] str = sr.ReadLine().Split(',');
                            // Example: X 4294967295 maps to lMlength, and X 0 maps to 0.
                            double lPointx = long.Parse(str[0]) / 4294967295.0 * lMlength;
                            double dPointy = int.Parse(str[1]);

                            SplineDatax[i] = double.Parse(m_ArbSetting.AddrToUnit(lPointx, 11, false));
                            SplineDatay[i] = double.Parse(m_ArbSetting.DataToUnit(dPointy, 8, false));

                            SplineDatax[i] = lPointx;
                            SplineDatay[i] = dPointy;
                            i++;
                        }

                        // SplineCount is the last index, so the interpolation call is given
                        // SplineCount + 1 points.
                        UCtrl_Spline.SplineCount = i - 1;
                        DllFunc.Spline_Hokan_Line(UCtrl_MainWave.MemHndl, (double)0, lMlength,
                                    ref SplineDatax[0], ref SplineDatay[0],
                                    UCtrl_Spline.SplineCount + 1, lMlength,
                                    32767);
                    }
                }
                //現在表示範囲以上のデータ数のファイルであった場合に元の表示範囲に戻す
                UCtrl_MainWave.ChangeZoomXSetting();
                // Refreshes marker text, area label and picture after the new data is in place.
                UCtrl_MainWave.SetMarkPosText(EnumMenuType.Width);
                UCtrl_MainWave.SetDispAreaLabel(ZoomX.Change);
                UCtrl_MainWave.PictRedraw();
            }
            catch
            {
                // Errors are swallowed here, and no message is shown.
                return;
            }
            finally
            {
                // work.txt is removed on every exit, including the early returns above.
                File.Delete("work.txt");
            }
        }
        #endregion

        /// <summary>
        /// 関数：ファイル情報チェック
        /// </summary>
        private Boolean CheckWdbSetting(byte[] byData, ref WdbSystemSetting WdbBuf)
        {
            try
            {
                // Reads back the same offsets that SaveWdbProcess writes. The minimum and maximum
                // levels are read as 16-bit values at 98 and 100.
                WdbBuf.m_dWdbDataCont = BitConverter.ToInt32(byData, 80);			    // デジタルデータ波形ポイント数(2^Xの状態を保存)
                WdbBuf.m_nWdbMemoryWidth = BitConverter.ToInt32(byData, 90);			        // デジタルデータ波形内 波形ポイント数（波形メモリ幅）
                WdbBuf.m_nWdbMemoryHeight = BitConverter.ToInt32(byData, 94);		            // デジタルデータ波形内　１波形のレベル数（波形メモリ高さ）
                WdbBuf.m_shWdbMemoryMin = BitConverter.ToInt16(byData, 98);			    // デジタルデータ波形内　最小値
                WdbBuf.m_shWdbMemoryMax = BitConverter.ToInt16(byData, 100);			    // デジタルデータ波形内　最大値
                WdbBuf.m_dWdbFreq = BitConverter.ToDouble(byData, 138);                // Freq値保存
                WdbBuf.m_dWdbAmplitude = BitConverter.ToDouble(byData, 206);           // Amplitude値保存
                WdbBuf.m_shWdbUserUnitX = BitConverter.ToInt16(byData, 274);                // 表示単位X保存
                WdbBuf.m_dWdbUserStartX = BitConverter.ToDouble(byData, 276);               // 任意単位最小値保存
                WdbBuf.m_dWdbUserEndX = BitConverter.ToDouble(byData, 284);            // 任意単位最大値保存
                WdbBuf.m_shWdbUserUnitY = BitConverter.ToInt16(byData, 292);                // 表示単位Y保存
                WdbBuf.m_dWdbUserMinY = BitConverter.ToDouble(byData, 294);            // 任意単位最小値保存
                WdbBuf.m_dWdbUserMaxY = BitConverter.ToDouble(byData, 302);            // 任意単位最大値保存
                // The 8-byte names are trimmed of spaces and then of NULs, so "mV" followed by six
                // NULs becomes "mV".
                WdbBuf.m_strWdbUserNameX = Encoding.GetEncoding(0).GetString(byData, 310, 8).Trim(' ').Trim((char)0);     // 任意単位X保存
                WdbBuf.m_strWdbUserNameY = Encoding.GetEncoding(0).GetString(byData, 318, 8).Trim(' ').Trim((char)0);     // 任意単位Y保存
            }
            catch
            {
                // A block that cannot be read is treated as failing the check.
                return false;
            }

            // The settings object has the final say on whether the read values are applied.
            return m_ArbSetting.CheckWdbData(WdbBuf);
        }
        /// <summary>
        /// テキストボックスにEnterイベントを付ける。
        /// </summary>
        private void RegTextBoxEnterEvent(Control parent)
        {
            // Recursive walk: text boxes get the handler, and every other control is searched for
            // nested ones, down through panels and user controls.
            if (parent == null) { return; }
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Enter += Txt_Enter;
                }
                else
                {
                    RegTextBoxEnterEvent(ctrl);
                }
            }
        }


        /// <summary>
        /// ボタン押下処理
        /// </summary>
        private void OnPushButton(UserControl uctrl, Button btn)
        {
            // Closing CalcCreate goes back to Calc, not to the main layout, and re-enables the
            // Calc that OnPushCreate disabled.
            if (uctrl.Equals(UCtrl_CalcCreate))
            {
                UCtrl_Calc.Enabled = true;
                UCtrl_Calc.Visible = true;
                UCtrl_Calc.BringToFront();
                uctrl.Visible = false;
                return;
            }

            // Every other tool's close restores the function panel, the main wave, the menu and
            // the toolbar.
            Panel_Func.BringToFront();
            Panel_Func.Visible = true;
            Panel_Func.Enabled = true;
            UCtrl_MainWave.Enabled = true;
            Bar_Menu.Enabled = true;
            Bar_Tool.Enabled = true;
            uctrl.Visible = false;
            // Marker text is reset once a tool closes, and focus returns to the function panel.
            UCtrl_MainWave.SetMarkPosText(EnumMenuType.None);
            Panel_Func.Focus();
        }

        /// <summary>
        /// Createボタン押下
        /// </summary>
        private void OnPushCreate(UCtrlSubWave ctrl)
        {
            // CalcCreate gets the settings, the main wave and the sub-wave control passed in by
            // Calc. Calc is disabled under it until OnPushButton closes CalcCreate.
            UCtrl_CalcCreate.SetReference(m_ArbSetting, UCtrl_MainWave, ctrl);
            UCtrl_Calc.Enabled = false;
            UCtrl_CalcCreate.Visible = true;
            UCtrl_CalcCreate.BringToFront();
        }

        /// <summary>
        /// アンドゥフラグ変更時イベント
        /// </summary>
        private void OnUndoFlagChanged(Undo undoFlag)
        {
            // Default enables only Menu02_01, Cancel enables only Menu02_02, and Disable turns
            // both off. Any other value leaves the items as they are.
            switch (undoFlag)
            {
                // 何もない状態
                case Undo.Default:
                    Menu02_01.Enabled = true;
                    Menu02_02.Enabled = false;
                    break;
                // ﾜｰｸが無い状態
                case Undo.Cancel:
                    Menu02_01.Enabled = false;
                    Menu02_02.Enabled = true;
                    break;
                // 共に無い状態
                case Undo.Disable:
                    Menu02_01.Enabled = false;
                    Menu02_02.Enabled = false;
                    break;
            }
        }
    }
}

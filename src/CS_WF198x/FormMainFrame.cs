/*
 * Runs the main window: it builds the common, remote and sequence data managers and the
 * communication manager, points their notice delegates at handlers here, then hands the same
 * instances to the Remote and Sequence views, the operation panel and the status lamps. The
 * constructor's order matters: managers first (common before the others, which take it), then
 * notice wiring, then the screens' data, then layout, and only then tab setup and the first view.
 * Common-data notices fan out to the status label, the lamps, the sequence CH1/CH2 enable states
 * and the operation panel. Communication notices drive at most one modeless progress dialog. The
 * sequence view's requests drive at most one sequence view window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataCommon;

namespace CS_WF198x
{
    /// <summary>
    /// メインフレーム
    /// Creates the data managers and the communication worker, hosts the Remote and Sequence
    /// views with the operation panel and the status lamps, and routes the managers' notices to
    /// the screens that show them.
    /// </summary>
    public class FormMainFrame : Form
    {
        #region フィールド
        // データマネージャ
        private DataCommonMgr m_CmnData = new DataCommonMgr();
        private DataRemote.DataRemoteMgr m_RmtData = new DataRemote.DataRemoteMgr();
        private DataSequence.DataSequenceMgr m_SeqData = new DataSequence.DataSequenceMgr();
        /// <summary>
        /// Gets all three data managers in its Initialize call, so it must be created and
        /// initialized after them.
        /// </summary>
        private RCComm.RemoteControlMgr m_Comm = new RCComm.RemoteControlMgr();

        // 画面
        private FormRemote m_FormRemote = new FormRemote();
        private FormSequence m_FormSequence = new FormSequence();
        private UCtrlOperation m_UCtrlOperation = new UCtrlOperation();
        private UCtrlStatus m_UCtrlStatus = new UCtrlStatus();
        private ToolStrip Bar_View = new ToolStrip();
        private ToolStripButton Btn_Remote = new ToolStripButton();
        private ToolStripButton Btn_Sequence = new ToolStripButton();
        private ToolStripButton Btn_CommSetting = new ToolStripButton();
        private StatusStrip Bar_Status = new StatusStrip();
        private ToolStripStatusLabel Lbl_ComState = new ToolStripStatusLabel();

        // 通信中の進捗表示、シーケンス表示
        private DlgProgress m_DlgProgress = null;
        /// <summary>
        /// Kept between showings and made again only after the window has been closed and disposed.
        /// </summary>
        private DlgSequenceView m_DlgSequenceView = null;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMainFrame()
        {
            // データマネージャ初期化(設定ファイル読み込み、通信スレッド開始)
            m_CmnData.Initialize(this);
            // Common data is initialized first because the remote and sequence managers receive it
            // by ref here.
            m_RmtData.Initialize(this, ref m_CmnData);
            m_SeqData.Initialize(this, ref m_CmnData);
            m_Comm.Initialize(this, m_CmnData, m_RmtData, m_SeqData);

            // 通知先の登録
            m_CmnData.m_ChangeDataHdr = new ChangeCmnDataHdr(OnChangeCmnData);
            m_RmtData.m_ChangeRmtDataHdr = new DataRemote.ChangeRmtDataHdr(OnChangeRmtData);
            m_SeqData.m_SeqRunUpdateEvent = new DataSequence.UpdateSequenceHdr(OnSeqRunUpdate);
            // Parameter-update notices go straight to the sequence view's full redraw, not through
            // a handler of this form.
            m_SeqData.m_SeqPrmUpdateEvent = new DataSequence.UpdateSequenceHdr(m_FormSequence.UpdateDispAll);
            m_Comm.m_CommProgressStart = new RCComm.CommProgressStartHdr(OnCommProgressStart);
            m_Comm.m_CommProgressNotice = new RCComm.CommProgressNoticeHdr(OnCommProgressNotice);
            m_Comm.m_CommErrorNotice = new RCComm.CommErrorNoticeHdr(OnCommErrorNotice);
            m_FormSequence.m_SequenceViewShowHdr = new FormSequence.SequenceViewShowHdr(OnSequenceViewShow);
            m_FormSequence.m_SequenceViewUpdateHdr = new FormSequence.SequenceViewUpdateHdr(OnSequenceViewUpdate);
            m_FormSequence.m_SequenceViewClearHdr = new FormSequence.SequenceViewClearHdr(OnSequenceViewClear);

            // 各画面にデータを渡す(Loadより前)
            m_FormRemote.SetDataInstance(ref m_CmnData, ref m_RmtData, ref m_Comm);
            m_FormSequence.SetDataInstance(ref m_CmnData, ref m_SeqData, ref m_Comm);
            m_UCtrlOperation.SetDataInstance(ref m_CmnData, ref m_SeqData, ref m_Comm);
            m_UCtrlStatus.SetDataInstance(ref m_CmnData);

            // Layout runs after SetDataInstance and reads m_CmnData.ComState for the status label,
            // so the common data must already be initialized.
            InitializeLayout();
            // 機種に合わせてCH2タブを外す
            m_FormRemote.UpdateTabPage(EnumDataCmnNoticeID.InitState);
            m_FormSequence.SeqTabChange();
            // ShowView only sets visibility and button checks; it neither asks the current view to
            // give up its edits nor writes m_CmnData.ControlType.
            ShowView(EnumControlType.Remote);
        }

        /// <summary>
        /// 画面配置: view buttons on top, the operation panel and the lamps on the left, the
        /// active view in the rest.
        /// </summary>
        private void InitializeLayout()
        {
            this.Text = "CS_WF198x";
            this.Icon = Properties.Resources.iconCS_WF198x;
            this.ClientSize = new Size(1240, 760);
            this.StartPosition = FormStartPosition.CenterScreen;

            Btn_Remote.Text = EnumTextMgr.GetDispText(EnumControlType.Remote);
            Btn_Remote.Image = Properties.Resources.Main_TabRemote;
            // The anonymous delegates ignore sender and event args and only pass the view type.
            Btn_Remote.Click += delegate { ChangeView(EnumControlType.Remote); };
            Btn_Sequence.Text = EnumTextMgr.GetDispText(EnumControlType.Sequence);
            Btn_Sequence.Image = Properties.Resources.Main_TabSequence;
            Btn_Sequence.Click += delegate { ChangeView(EnumControlType.Sequence); };
            Btn_CommSetting.Text = "Communication Setting";
            // Right alignment places the settings button at the far end of the bar, away from the
            // two view buttons.
            Btn_CommSetting.Alignment = ToolStripItemAlignment.Right;
            Btn_CommSetting.Click += delegate { ShowCommSetting(); };
            Bar_View.GripStyle = ToolStripGripStyle.Hidden;
            Bar_View.Items.AddRange(new ToolStripItem[] { Btn_Remote, Btn_Sequence, Btn_CommSetting });

            Bar_Status.Items.Add(Lbl_ComState);
            // Starting text only; later changes arrive through the ComState notice in
            // OnChangeCmnData.
            Lbl_ComState.Text = EnumTextMgr.GetDispText(m_CmnData.ComState);

            Panel left = new Panel();
            left.Dock = DockStyle.Left;
            left.Width = 230;
            m_UCtrlStatus.Dock = DockStyle.Bottom;
            m_UCtrlStatus.Height = 60;
            m_UCtrlOperation.Dock = DockStyle.Fill;
            // The status control is added last, so it claims its 60-pixel bottom strip first and
            // the operation panel fills what is left of the 230-pixel-wide panel.
            left.Controls.Add(m_UCtrlOperation);
            left.Controls.Add(m_UCtrlStatus);

            m_FormRemote.Dock = DockStyle.Fill;
            m_FormSequence.Dock = DockStyle.Fill;
            // Both views share the fill area; only one is visible at a time, and ShowView sets
            // which.
            m_FormSequence.Visible = false;

            // Fill controls first: docking lays out the last added control first.
            this.Controls.Add(m_FormRemote);
            this.Controls.Add(m_FormSequence);
            this.Controls.Add(left);
            // Added after the fill views, so the tool bar and the status bar (Top and Bottom by
            // default) take their edges before the views fill the remaining space.
            this.Controls.Add(Bar_View);
            this.Controls.Add(Bar_Status);
        }

        /// <summary>
        /// 表示切替: the view being left is asked first; it refuses while an editor is open, a
        /// sequence is not in edit mode, or unsaved changes are kept.
        /// </summary>
        private void ChangeView(EnumControlType type)
        {
            // Clicking the button of the view already shown does nothing, and the current view is
            // not asked to give up its edits.
            if (m_CmnData.ControlType == type)
            {
                return;
            }
            // Any type other than Remote is treated as the Sequence view here.
            bool bAbort = (m_CmnData.ControlType == EnumControlType.Remote) ? m_FormRemote.EditAbort() : m_FormSequence.EditAbort(true);
            if (!bAbort)
            {
                return;
            }
            // The stored type changes only after the view being left has agreed.
            m_CmnData.ControlType = type;
            ShowView(type);
        }

        private void ShowView(EnumControlType type)
        {
            m_FormRemote.Visible = (type == EnumControlType.Remote);
            m_FormSequence.Visible = (type == EnumControlType.Sequence);
            Btn_Remote.Checked = (type == EnumControlType.Remote);
            Btn_Sequence.Checked = (type == EnumControlType.Sequence);
            if (type == EnumControlType.Remote)
            {
                m_FormRemote.SelectView();
            }
            else
            {
                m_FormSequence.SelectView();
            }
            // The operation panel is redrawn after every switch.
            m_UCtrlOperation.UpdateDisp();
        }

        /// <summary>
        /// 通信設定ダイアログ: the dialog saves the settings itself (SetCommInfo) when OK is
        /// confirmed; a model change comes back as the SysSetting notice.
        /// </summary>
        private void ShowCommSetting()
        {
            // The using block disposes the dialog after the modal call returns; its result is not
            // used here.
            using (DlgCommSetting dlg = new DlgCommSetting(ref m_CmnData))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 共通データ変更通知
        /// </summary>
        private void OnChangeCmnData(EnumDataCmnNoticeID id)
        {
            switch (id)
            {
                case EnumDataCmnNoticeID.SysSetting:
                    // Both managers switch to the new model before the tab pages are rebuilt, so
                    // the views read data of the new model.
                    m_RmtData.ChangeModelDataType(m_CmnData.Model);
                    m_SeqData.ChangeModelDataType(m_CmnData.Model);
                    m_FormRemote.UpdateTabPage(id);
                    m_FormSequence.UpdateTabPage(id);
                    break;
                case EnumDataCmnNoticeID.WarnState:
                    m_UCtrlStatus.Refresh();
                    break;
                case EnumDataCmnNoticeID.ComState:
                    Lbl_ComState.Text = EnumTextMgr.GetDispText(m_CmnData.ComState);
                    m_UCtrlStatus.Refresh();
                    break;
            }
            // CH1 and CH2 enable states are recomputed for these four notices only; WarnState
            // refreshes just the lamps.
            if (id == EnumDataCmnNoticeID.SysSetting || id == EnumDataCmnNoticeID.ComState || id == EnumDataCmnNoticeID.OpeState || id == EnumDataCmnNoticeID.RunState)
            {
                m_FormSequence.UpdateEnableChangeCH1();
                m_FormSequence.UpdateEnableChangeCH2();
            }
            // Every notice, including IDs not handled above, ends with the operation panel being
            // redrawn.
            m_UCtrlOperation.UpdateDisp();
        }

        /// <summary>
        /// リモートデータ変更通知
        /// </summary>
        private void OnChangeRmtData(DataRemote.EnumDataRmtNoticeID id)
        {
            // The notice ID is ignored; any remote-data change redraws the whole setting display.
            m_FormRemote.UpdateSetting();
        }

        /// <summary>
        /// シーケンス実行ステップ更新通知
        /// </summary>
        private void OnSeqRunUpdate()
        {
            m_FormSequence.UpdateRunSequence();
            // Also redraws the sequence view window when one is open.
            OnSequenceViewUpdate();
        }

        /// <summary>
        /// 通信進捗開始: one dialog at a time, closed by a negative position.
        /// </summary>
        private void OnCommProgressStart(RCComm.EnumCommProgType type, int max)
        {
            // Any dialog still shown is closed first, so starting a new transfer never leaves two
            // progress dialogs.
            OnCommProgressNotice(-1);
            m_DlgProgress = new DlgProgress(EnumTextMgr.GetDispText(type), max);
            m_DlgProgress.Show(this);
        }

        private void OnCommProgressNotice(int pos)
        {
            // A dialog the user already closed is forgotten, so later notices do nothing.
            if (m_DlgProgress == null || m_DlgProgress.IsDisposed)
            {
                m_DlgProgress = null;
                return;
            }
            m_DlgProgress.OnProgressNotice(pos);
            // A negative position, for example the -1 sent here on start and on error, is first
            // passed to the dialog, and the reference is then dropped.
            if (pos < 0)
            {
                m_DlgProgress = null;
            }
        }

        /// <summary>
        /// 通信エラー通知
        /// </summary>
        private void OnCommErrorNotice(string strErrMsg, string strErrMsgTitle)
        {
            // The progress dialog is closed before the warning box is shown.
            OnCommProgressNotice(-1);
            Utility.UserMessage.UserMessageBox(this, strErrMsg, strErrMsgTitle, Utility.EnumIconType.ICON_WARNING);
        }

        /// <summary>
        /// シーケンス表示: one view window, made again after it was closed.
        /// </summary>
        private void OnSequenceViewShow()
        {
            // A new window is made when there never was one or the previous one was closed and
            // disposed.
            if (m_DlgSequenceView == null || m_DlgSequenceView.IsDisposed)
            {
                m_DlgSequenceView = new DlgSequenceView(ref m_CmnData, ref m_SeqData, ref m_Comm);
            }
            m_DlgSequenceView.Show(this);
            // Activate brings an existing window to the front when it is already shown.
            m_DlgSequenceView.Activate();
        }

        private void OnSequenceViewUpdate()
        {
            // Updates are ignored while no sequence view window is open.
            if (m_DlgSequenceView != null && !m_DlgSequenceView.IsDisposed)
            {
                m_DlgSequenceView.UpdateDispAll();
            }
        }

        private void OnSequenceViewClear()
        {
            // Clearing is likewise skipped when the window is absent or disposed.
            if (m_DlgSequenceView != null && !m_DlgSequenceView.IsDisposed)
            {
                m_DlgSequenceView.Clear_SequenceView();
            }
        }

        /// <summary>
        /// 終了処理: the worker is stopped while the window handle still exists (it may still
        /// post to this form), then the data managers save and stop; common last, as it holds the
        /// log thread.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_Comm.Exit();
            m_SeqData.Exit();
            m_RmtData.Exit();
            m_CmnData.Exit();
            // The base call raises FormClosed to other subscribers only after all managers have
            // stopped.
            base.OnFormClosed(e);
        }
        #endregion
    }
}

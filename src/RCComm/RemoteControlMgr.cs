/*
 * Runs one worker thread that owns a USBTMC or LAN link to an instrument and carries out requests
 * posted from other threads. CommandRequest stores a request code and sets an event. ThreadProc
 * then wakes, opens the link on demand through ConnectAndTargetCheck and dispatches through
 * CommandRequestProc to the output, arbitrary-waveform, remote-setting or sequence handlers.
 * Afterwards it re-reads status into the shared DataCommonMgr. While the link is online and
 * outputs or alarms are active, the loop also polls without requests. Failures travel as
 * RemoteCommErrorException to ThreadProc, which may disconnect and notifies the form through
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DataCommon;
using Properties = CS_WF198x.Properties;

namespace RCComm
{
    /// <summary>
    /// Call Initialize with the form and the three data managers before CommandRequest; Initialize
    /// starts the worker and Exit stops it. The connect, monitoring and command methods are called
    /// from ThreadProc, so m_Comm is driven from the worker thread. Results reach the UI through
    /// the data managers and the three delegate fields.
    /// </summary>
    public class RemoteControlMgr
    {
        /// <summary>
        /// Each size is a multiple of 1048576 (1, 2 and 3 times) plus the same fixed 29
        /// (16+4+4+4+1); for example DATA_COUNT_1M is 1048605.
        /// </summary>
        public const int DATA_COUNT_1M = 1048576 + 16 + 4 + 4 + 4 + 1;
        public const int DATA_COUNT_2M = 2097152 + 16 + 4 + 4 + 4 + 1;
        public const int DATA_COUNT_3M = 3145728 + 16 + 4 + 4 + 4 + 1;

        /// <summary>
        /// Worker running ThreadProc. It is null before Initialize, after Exit, or when creating
        /// the thread failed, and CommandRequest refuses requests while it is null.
        /// </summary>
        protected Thread m_Thread;
        /// <summary>
        /// Manual-reset stop signal. Exit sets it and waits for the worker, then resets it so that
        /// a later Initialize can start a new worker that does not stop at once.
        /// </summary>
        protected ManualResetEvent m_evThreadEnd   = new ManualResetEvent(false);
        /// <summary>
        /// Manual-reset flag that stays set while the link is online. ConnectAndTargetCheck sets it
        /// after the first successful status read, and DisconnectProc resets it. It lets the
        /// polling wait in ThreadProc return at once, and CommandRequest reads it to reject
        /// Disconnect while offline.
        /// </summary>
        protected ManualResetEvent m_evConnect     = new ManualResetEvent(false);
        /// <summary>
        /// Manual-reset flag meaning a request in m_CmdReq is pending. CommandRequest sets it and
        /// refuses new requests while it is set; the worker resets it in ThreadProc's finally block
        /// after taking the request.
        /// </summary>
        protected ManualResetEvent m_evCmdReq      = new ManualResetEvent(false);

        /// <summary>
        /// Transport kind captured when m_Comm is created. DisconnectProc and ReqBinCommad branch
        /// on it, so it describes the open link rather than the current setting in m_pCmnData.
        /// </summary>
        protected EnumRemoteCtrlIF m_CommType;
        /// <summary>
        /// Open transport, or null when disconnected. ConnectAndTargetCheck creates and initializes
        /// it; DisconnectProc ends it and sets it back to null.
        /// </summary>
        protected RCCommBase m_Comm;
        /// <summary>
        /// Request code handed from CommandRequest to CommandRequestProc. It is reset to Unknown
        /// together with m_evCmdReq once the worker has taken the request.
        /// </summary>
        protected EnumCmdReqType m_CmdReq = EnumCmdReqType.Unknown;

        /// <summary>
        /// m_Model, m_Serialno and m_CommInfo remember which target the open link belongs to.
        /// ConnectAndTargetCheck compares them with the current settings on every call and drops
        /// the link when any differs, so a change of model, serial number or address takes effect
        /// on the next check.
        /// </summary>
        protected EnumModel m_Model;
        protected CommInfo m_CommInfo = new CommInfo(EnumVenderID.MELTETIX, EnumProductID.WF1983, EnumRemoteCtrlIF.VISA_USBTMC, "192.168.0.2", "");
        protected string m_Serialno = "";

        /// <summary>
        /// Form used as the BeginInvoke target for every UI notification. While it is null,
        /// progress and error notices are dropped.
        /// </summary>
        protected Form m_frmMain;
        /// <summary>
        /// m_pCmnData holds the connection settings, the command strings and the monitored output,
        /// overload, overheat and operation flags. m_pRmtData and m_pSeqData supply and receive the
        /// remote settings and the sequence data.
        /// </summary>
        protected DataCommon.DataCommonMgr m_pCmnData;
        protected DataRemote.DataRemoteMgr m_pRmtData;
        protected DataSequence.DataSequenceMgr m_pSeqData;

        /// <summary>
        /// Callbacks for progress start, progress position and error messages. They are raised on
        /// the form's thread through BeginInvoke and skipped when left null.
        /// </summary>
        public CommProgressStartHdr m_CommProgressStart;
        public CommProgressNoticeHdr m_CommProgressNotice;
        public CommErrorNoticeHdr m_CommErrorNotice;

        //********************************************************************************
        public RemoteControlMgr()
        {
        }
		
        //********************************************************************************
        ~RemoteControlMgr()
        {
            // Exit joins the worker first, so the thread has ended before the events it waits on
            // are closed.
            Exit();
			
            m_evCmdReq.Close();
            m_evThreadEnd.Close();
        }

        //********************************************************************************
        /// <summary>
        /// メインThread
        /// </summary>
        protected void ThreadProc()
        {
            // Counts passes since the last periodic status check. It rises by one per pass, and
            // the check runs once the count has reached 5, after which it restarts at 0. Starting
            // from 0, passes one to five raise it to 5 and pass six runs the check, so the check
            // runs on every sixth pass. A disconnect error also resets it.
            int nStatusCheck        = 0;                               // 連続しているMonitoring有無。接続チェック用も

            // handles1 wakes on stop or on the link being online. Because m_evConnect stays set
            // while online, this wait returns at once and turns the loop into a poll. handles2
            // wakes only on stop or on a new request.
            WaitHandle[] handles1 = new WaitHandle[]
            {
                m_evThreadEnd,
                m_evConnect,
            };
            WaitHandle[] handles2 = new WaitHandle[]
            {
                m_evThreadEnd,
                m_evCmdReq,
            };
            while (true)
            {
                // Polling is chosen while any cached output flag is on, an overload or overheat
                // bit is set, or the operation-status test with the hold and run bits combined
                // passes. Otherwise the worker sleeps until a request or stop arrives. These flags
                // are the values last stored by the monitoring methods.
                if (m_pCmnData.OutpState || m_pCmnData.OutpStateCH2 || m_pCmnData.OutpStateCH3 || m_pCmnData.OutpStateCH4 ||
                    m_pCmnData.IsOvldStatus(EnumOvldStatusBit.CH1_OverLoad) || m_pCmnData.IsOvldStatus(EnumOvldStatusBit.CH1_ISENSE_OverLimit) || m_pCmnData.IsOvldStatus(EnumOvldStatusBit.CH2_OverLoad) ||
                    m_pCmnData.IsOvldStatus(EnumOvldStatusBit.CH3_OverLoad) || m_pCmnData.IsOvldStatus(EnumOvldStatusBit.CH4_OverLoad) || m_pCmnData.IsOverHeat(EnumOverHeatBit.OverHeat) ||
                    m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold | EnumOpeStatusBit.Seq_Run))
                {
                    WaitHandle.WaitAny(handles1);
                }
                else
                {
                    WaitHandle.WaitAny(handles2);
                }

                // 終了要求確認
                if (m_evThreadEnd.WaitOne(100))
                {
                    break;
                }

                // Records whether this pass consumed a request. The finally block then clears
                // m_CmdReq and m_evCmdReq only in that case, so a request set after the check is
                // not erased.
                bool bReqTaken = false;
                try
                {
                    bool bCheckAlow = false;

                    // The periodic check verifies or reopens the link and then refreshes the
                    // status.
                    if (nStatusCheck >= 5)
                    {
                        nStatusCheck = 0;

                        // Both return statements in ConnectAndTargetCheck return false, so this
                        // status refresh runs whenever the check completes without throwing. A
                        // throw skips it and lands in the catch block.
                        if (!ConnectAndTargetCheck())
                        {
                            Monitoring_StatusCheck(); // 自動連続測定の為
                        }

                        bCheckAlow = true;
                    }
                    else
                    {
                        nStatusCheck++;
                    }

                    // The request event is manual-reset, so this short wait only tests whether a
                    // request is pending. A pending request is taken even when the pass was woken
                    // by polling.
                    if (m_evCmdReq.WaitOne(10))
                    {
                        bReqTaken = true;
                        // When the periodic check already ran in this pass, the link is not
                        // checked twice. Otherwise the check here is what opens the link for the
                        // first request after start or after a disconnect.
                        if (!bCheckAlow)
                        {
                            ConnectAndTargetCheck();
                        }

                        // Reached only after ConnectAndTargetCheck returned without throwing, so
                        // m_Comm is non-null when the request handlers start.
                        CommandRequestProc();
                    }
                }
                catch (RemoteCommErrorException ex)
                {
                    // Only exceptions built with the disconnect flag drop the link. Others, such
                    // as a rejected command or a failed condition read, keep the link open and
                    // only show the message.
                    if (ex.CommDisconnect)
                    {
                        nStatusCheck = 0;
                        DisconnectProc();
                    }

                    if (m_frmMain != null && m_CommErrorNotice != null)
                    {
                        // Posted asynchronously to the UI thread so the worker does not block on
                        // the form; the message and title come from the exception.
                        m_frmMain.BeginInvoke( m_CommErrorNotice, ex.Message, ex.GuideTitle);
                    }
                }
                finally
                {
                    // Clears the request taken in this pass whether it succeeded or failed. A
                    // failed command is not retried, and CommandRequest accepts new requests once
                    // the event is reset. A request that arrived after the check waits for the
                    // next pass.
                    if (bReqTaken)
                    {
                        m_CmdReq = EnumCmdReqType.Unknown;
                        m_evCmdReq.Reset();
                    }
                }
            }

            // 終了要求受信時は、接続を切断する
            DisconnectProc();
        }

        /// <summary>
        /// Stores the form and the data managers, then replaces any running worker with a new one.
        /// The managers must be set before Start, because ThreadProc reads m_pCmnData on its first
        /// pass.
        /// </summary>
        public void Initialize(Form main, DataCommon.DataCommonMgr cmn, DataRemote.DataRemoteMgr rmt, DataSequence.DataSequenceMgr seq)
        {
            m_frmMain  = main;
            m_pCmnData = cmn;
            m_pRmtData = rmt;
            m_pSeqData = seq;

            // 念のためすべて解放しておく
            lock (this)
            {
                // Exit takes the same lock. C# locks are re-entrant, so this nested call stops a
                // previous worker without deadlock.
                Exit();

                try
                {
                    // Thread生成
                    m_Thread = new Thread(this.ThreadProc);
                    // The worker inherits the caller's UI culture, so the resource strings used in
                    // its messages match the UI language.
                    m_Thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    m_Thread.Start();
                }
                catch (Exception)
                {
                    // If the thread cannot be created or started, m_Thread stays null and
                    // CommandRequest returns false for every request.
                    m_Thread = null;
                }
            }
        }
            
        //********************************************************************************
        /// <summary>
        /// 終了処理
        /// </summary>
        public void Exit()
        {
            // 念のためすべて解放しておく
            lock (this)
            {
                // Does nothing when no worker exists, so it can be called repeatedly, including
                // from the finalizer.
                if (m_Thread != null)
                {
                    // Event解放
                    m_evThreadEnd.Set();
                    // Join blocks until ThreadProc leaves its loop and runs DisconnectProc. A
                    // request already in progress finishes its exchange before the stop event is
                    // tested.
                    m_Thread.Join();
                    // Reset afterwards so that the event is clear for the next worker Initialize
                    // starts.
                    m_evThreadEnd.Reset();
                    m_Thread = null;
                }
            }


        }

        //********************************************************************************
        /// <summary>
        /// 送信依頼
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public bool CommandRequest(EnumCmdReqType req)
        {
            // Returns true only when the request was queued. Callers get false when no worker
            // runs, when a request is still pending, or when Disconnect is asked while offline.
            lock (this)
            {
                if (m_Thread == null)
                {
                    return false;
                }

                // Only one request is held at a time. While the worker has not cleared m_evCmdReq,
                // the new request is dropped and the form is told that communication is in
                // progress.
                if (m_evCmdReq.WaitOne(10))
                {
                    if (m_frmMain != null && m_CommErrorNotice != null) {
                        // 通信中しばらくお待ちください
                        m_frmMain.BeginInvoke( m_CommErrorNotice, Properties.Resources.CmnMsg_CommProgress, Properties.Resources.CmnMsgTitle_CommProgress);
                    }
                    return false;
                }

                // Disconnect is refused while m_evConnect is clear, since there is no online link
                // to close.
                if (req == EnumCmdReqType.Disconnect)
                {
                    if (!m_evConnect.WaitOne(10))
                    {
                        return false;
                    }
                }

                // The code is stored before the event is set, so the worker, which reads m_CmdReq
                // after seeing the event, picks up this value.
                m_CmdReq = req;

                m_evCmdReq.Set();

                return true;
            }
        }

        //********************************************************************************
        /// <summary>
        /// 対象確認＆通信開始
        /// </summary>
        /// <returns></returns>
        protected bool ConnectAndTargetCheck()
        {
            // Makes sure a link to the configured target is open and online. It drops a link whose
            // target settings changed, opens and identifies a new one when m_Comm is null, and on
            // the first success reads the status, marks the link online and sets m_evConnect.
            // Failures are thrown as RemoteCommErrorException.
            string msg = "";
            string send = "";
            string recv = "";
            string condata = "";
            string serialno = "";
            CommInfo info = default(CommInfo);

            // Reads the current connection settings into info so they can be compared with the
            // cached target.
            m_pCmnData.GetComInfo(ref info);

            // 対象装置照合
            if (m_Model != m_pCmnData.Model ||
                    m_Serialno != m_pCmnData.SerialNo ||
                    m_CommInfo != info)
            {
                // Any difference closes the open link and marks the state offline, so the block
                // below reconnects to the new target in this same call.
                DisconnectProc();
            }

            // The cache is updated even when nothing changed, so the next call compares against
            // the settings in use now.
            m_Model = m_pCmnData.Model;
            m_Serialno = m_pCmnData.SerialNo;
            m_CommInfo = info;

            // Runs only when no link exists. It creates the transport for the configured
            // interface, initializes it, clears the device, sends *CLS and verifies the identity
            // reply.
            if (m_Comm == null)
            {
                m_CommType = m_pCmnData.RemoteCtrlIF;
                m_pCmnData.GetComInfo(ref m_CommInfo);

                // 通信インスタンスの生成
                if (m_CommType == EnumRemoteCtrlIF.VISA_USBTMC)
                {
                    m_Comm = new RCCommUSBTMC();

                    // For USBTMC the address is the vendor ID and product ID as four-digit
                    // hexadecimal plus the serial; for example vid 10, pid 255 and serial A1 give
                    // 0x000A,0x00FF,A1.
                    msg = string.Format("0x{0:X4},0x{1:X4},{2}", (ushort)m_CommInfo.vid, (ushort)m_CommInfo.pid, m_CommInfo.serialno);
                }
                else if (m_CommType == EnumRemoteCtrlIF.LAN)
                {
                    m_Comm = new RCCommTCPIP();

                    msg = m_CommInfo.ipaddress;
                }

                // 通信インスタンスの初期化
                if (m_Comm == null || m_Comm.Init(msg, out serialno) != RCCommBase.RC_SUCCESS)
                {
                    // Also reached when the interface is neither USBTMC nor LAN, because m_Comm
                    // then stays null and Init is not called. The disconnect flag makes ThreadProc
                    // run DisconnectProc.
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommError, Properties.Resources.CmnMsg_CommError, true);
                }

                // DeviceClear
                if (m_Comm.Clear() != RCCommBase.RC_SUCCESS)
                {
                    m_pCmnData.AddLogCommEvent("[Connect] Clear Error!");
                    // This throw has no disconnect flag, so ThreadProc keeps the initialized
                    // m_Comm. The next call then skips this block because m_Comm is not null.
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommError, Properties.Resources.CmnMsg_CommError);
                }

                Thread.Sleep(10);

                // *CLSコマンド送信
                if (ReqCommand("*CLS", false, ref condata) != RCCommBase.RC_SUCCESS)
                {
                    m_pCmnData.AddLogCommEvent("[Connect] *CLS Command Error!");
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommError, Properties.Resources.CmnMsg_CommError, true);
                }

                Thread.Sleep(10);

                // 対象機器チェック
                send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.Idn);
                // The identity query text comes from m_pCmnData. A failed exchange is reported as
                // a timeout and drops the link.
                if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }

                char[] chrSeparate = { ',' };
                string[] arrayMake = recv.Split(chrSeparate);
                // The reply is split on commas, and the second field, trimmed, must equal the
                // command text for the configured model. For example, the reply MAKER,XYZ,123
                // passes only when that text is XYZ. A reply with fewer than two fields also
                // fails.
                if (arrayMake == null || arrayMake.Length < 2 || arrayMake[1].Trim() != (EnumTextMgr.GetCmdPrmText(m_pCmnData.Model)))
                {
                    m_pCmnData.AddLogCommEvent("[Init] *IDN? Check Error! Recieve={0}", recv);
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_DevChkError, string.Format(Properties.Resources.CmnMsg_DevChkError, recv), true);
                }
                if (m_CommType == EnumRemoteCtrlIF.LAN) {
                    // Over LAN the serial number is taken from the third reply field. Over USBTMC
                    // it is the value Init returned through serialno.
                    serialno = arrayMake[2];
                }
            }

            // An online link needs no further work. ComState is set to Online only below and back
            // to Offline in DisconnectProc.
            if (m_pCmnData.ComState == EnumComState.Online)
            {
                return false;
            }

            // Status is read before the state becomes Online, so a failed first read leaves the
            // link marked offline.
            Monitoring_Normal();

            // 通信開始
            m_pCmnData.OnlineSerialNo = serialno;
            m_pCmnData.ComState = EnumComState.Online;

            // Setting this event lets ThreadProc's polling wait return while outputs or alarms are
            // active.
            m_evConnect.Set();

            return false;
        }

        //********************************************************************************
        /// <summary>
        /// 通信終了
        /// </summary>
        private void DisconnectProc()
        {
            // Reset first, so the polling wait in ThreadProc blocks instead of looping on a closed
            // link. With m_Comm already null, only the state below is cleared.
            m_evConnect.Reset();

            if (m_Comm != null)
            {
                if (m_CommType == EnumRemoteCtrlIF.LAN)
                {
                    // LAN通信の場合は機器をローカル状態にする
                    string send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.GoToLocal);
                    // Only LAN links send the go-to-local command before closing; the result of
                    // that send does not affect the End call that follows.
                    m_Comm.SendStr(send + "\n");
                }
                m_Comm.End();
                m_Comm = null;
            }

            // 通信終了
            m_pCmnData.OnlineSerialNo = "";
            // The serial is cleared and the state set to Offline whether or not a link was open,
            // so the UI sees the disconnect in every case.
            m_pCmnData.ComState = EnumComState.Offline;
        }

        //********************************************************************************
        /// <summary>
        /// 監視処理（Normal）
        /// </summary>
        protected void Monitoring_Normal()
        {
            // Reads output, condition and operation status and stores them in m_pCmnData.
            // ThreadProc's choice of wait and the ArbClr and ArbSet checks use these cached
            // values. Each query must succeed and parse as a number; otherwise a
            // RemoteCommErrorException is thrown and the remaining queries are skipped.
            uint uiVal = 0;
            int nCurrentStep = 0;
            string send;
            string recv;

            // OUTPUTと過負荷状態はmonitoring
            send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output));
            // The reply is parsed as unsigned, and any nonzero value counts as on: 1 gives true
            // and 0 gives false. A non-numeric reply is treated as a timeout and drops the link.
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            m_pCmnData.OutpState = (uiVal == 0) ? false : true;

            // Output 2 is read only on WF1984. Other models use CH1 only.
            switch (m_Model)
            {
                // Only WF1984 has its second output read here. On other models OutpStateCH2 keeps
                // the value it had.
                case EnumModel.WF1984:
                    uiVal = 0;
                    send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output2));
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    m_pCmnData.OutpStateCH2 = (uiVal == 0) ? false : true;
                    break;
            }

            uiVal = 0;
            send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.CONDition);
            // Condition-read failures are thrown without the disconnect flag, so the link stays
            // open and only an error is shown.
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout);
            m_pCmnData.OvldStatus = uiVal;

            uiVal = 0;
            send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.CONDition);
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout);
            m_pCmnData.OverHeat = uiVal;

            // Sequenceの場合は停止とExecute Start/Resume/Branchの変化、停止は状態のわからなくとも送ってラッチする
            uint uiOpeStat = m_pCmnData.OpeStatus;
            // The previous operation status was saved in uiOpeStat before this query overwrites
            // it, so the sequence branch below can detect a change.
            send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.OpeState);
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            m_pCmnData.OpeStatus = uiVal;

            if (m_pCmnData.ControlType == EnumControlType.Sequence)
            {
                // While a sequence runs, or when the status has just changed and shows hold, the
                // current step is queried and stored with the current time in ticks. Example: the
                // previous status had the run bit and the new one has only the hold bit. The
                // status changed and hold is set, so the step is read once more.
                if (m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run) ||
                        (uiOpeStat != m_pCmnData.OpeStatus && m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold)))
                {
                    // Sequence実行中の場合は、試験ステップだけみる
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.RunStep);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !int.TryParse(recv, out nCurrentStep))
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    m_pSeqData.UpdateSequenceRunState(nCurrentStep, DateTime.Now.Ticks);
                }
                else if (!m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold) && uiOpeStat != m_pCmnData.OpeStatus)
                {
                    // When the status changed to neither run nor hold, for example from run to
                    // idle, the step is reported as -1 with time 0. An unchanged idle status sends
                    // nothing, so this happens once per stop.
                    m_pSeqData.UpdateSequenceRunState(-1, 0);
                }
            }
        }

        //********************************************************************************
        /// <summary>
        /// モニタリング(状態チェック）
        /// </summary>
        protected void Monitoring_StatusCheck()
        {
            // Performs the same queries in the same order, with the same error handling, as
            // Monitoring_Normal. ThreadProc calls it on its periodic check, while
            // Monitoring_Normal runs after connecting and after each request.
            uint uiVal = 0;
            int nCurrentStep = 0;
            string send;
            string recv;

            // OUTPUTと過負荷、過熱状態はmonitoring
            bool nortOutState = m_pCmnData.OutpState;
            send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output));
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal)) {
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            }
            m_pCmnData.OutpState = (uiVal == 0) ? false : true;

            // As in Monitoring_Normal, only WF1984 reads the second output.
            switch (m_Model)
            {
                case EnumModel.WF1984:
                    uiVal = 0;
                    send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output2));
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    m_pCmnData.OutpStateCH2 = (uiVal == 0) ? false : true;
                    break;
            }

            uiVal = 0;
            send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.CONDition);
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout);
            m_pCmnData.OvldStatus = uiVal;

            uiVal = 0;
            send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.CONDition);
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout);
            m_pCmnData.OverHeat = uiVal;

            // Sequenceの場合は停止とExecute Start/Resume/Branchの変化、停止は状態のわからなくとも送ってラッチする
            uint uiOpeStat = m_pCmnData.OpeStatus;
            send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.OpeState);
            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !uint.TryParse(recv, out uiVal))
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            m_pCmnData.OpeStatus = uiVal;

            // Same step tracking as in Monitoring_Normal: the step is read while running or on a
            // change into hold, and -1 is reported on a change to any other state.
            if (m_pCmnData.ControlType == EnumControlType.Sequence)
            {
                if (m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run) ||
                        (uiOpeStat != m_pCmnData.OpeStatus && m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold)))
                {
                    // Sequence実行中の場合は、試験ステップだけみる
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.RunStep);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS || !int.TryParse(recv, out nCurrentStep))
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    m_pSeqData.UpdateSequenceRunState(nCurrentStep, DateTime.Now.Ticks);
                }
                else if (!m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold) && uiOpeStat != m_pCmnData.OpeStatus)
                {
                    m_pSeqData.UpdateSequenceRunState(-1, 0);
                }
            }
        }

        //********************************************************************************
        /// <summary>
        /// 送信データの解析＆送信処理
        /// </summary>
        protected void CommandRequestProc()
        {
            // The pending request code is copied once, and the dispatch below uses this copy.
            EnumCmdReqType type = m_CmdReq;

            // Unknown returns early, so no status read follows.
            if (type == EnumCmdReqType.Unknown)
            {
                return;
            }

            // Disconnect closes the link and returns without the final status read; with m_Comm
            // null, that read would throw a timeout error.
            if (type == EnumCmdReqType.Disconnect)
            {
                DisconnectProc();
                return;
            }

            // In sequence control, output requests are extended: on WF1984, OutpOn and OutpOff are
            // also sent to the second channel.
            if (m_pCmnData.ControlType == EnumControlType.Sequence) {
                if (type == EnumCmdReqType.OutpOn) {
                    // CommonCommand returns true for every output request or throws, so bChk is
                    // true here and the fallback below is not taken for output requests.
                    bool bChk = CommonCommand(type);
                    if (m_pCmnData.Model == EnumModel.WF1984) {
                        // The second channel's request runs after the first channel has been
                        // confirmed; its return value is not used.
                        CommonCommand(EnumCmdReqType.OutpOnCH2);
                    }
                    if (!bChk) {
                        if (m_pCmnData.ControlType == EnumControlType.Remote) {
                            RemoteCommand(type);
                        }
                        else if (m_pCmnData.ControlType == EnumControlType.Sequence) {
                            SequenceCommand(type);
                        }
                    }
                }
                else if (type == EnumCmdReqType.OutpOff) {
                    bool bChk = CommonCommand(type);
                    if (m_pCmnData.Model == EnumModel.WF1984) {
                        CommonCommand(EnumCmdReqType.OutpOffCH2);
                    }
                    if (!bChk) {
                        if (m_pCmnData.ControlType == EnumControlType.Remote) {
                            RemoteCommand(type);
                        }
                        else if (m_pCmnData.ControlType == EnumControlType.Sequence) {
                            SequenceCommand(type);
                        }
                    }
                }
                else {
                    // Requests that CommonCommand does not handle go to RemoteCommand or
                    // SequenceCommand, according to the current control type. Under any other
                    // control type they do nothing.
                    if (!CommonCommand(type)) {
                        if (m_pCmnData.ControlType == EnumControlType.Remote) {
                            RemoteCommand(type);
                        }
                        else if (m_pCmnData.ControlType == EnumControlType.Sequence) {
                            SequenceCommand(type);
                        }
                    }
                }
            }
            else {
                if (!CommonCommand(type)) {
                    if (m_pCmnData.ControlType == EnumControlType.Remote) {
                        RemoteCommand(type);
                    }
                    else if (m_pCmnData.ControlType == EnumControlType.Sequence) {
                        SequenceCommand(type);
                    }
                }
            }

            // Reads the status back after each handled request so the cached flags reflect its
            // effect. This is skipped when a handler throws.
            Monitoring_Normal();
        }

        //********************************************************************************
        /// <summary>
        /// READY状態にする
        /// </summary>
        protected void ReadyState()
        {
            // Turns off each output whose cached flag is on, one channel at a time. For each
            // channel it sends the off command, then polls the output query until the reply is 0.
            string send, recv;
            string cerr = "";

            if (m_pCmnData.OutpState)
            {
                // ﾘﾄﾗｲｱﾌﾞﾙ状態でわかりにくいが念のため同期処理
                System.Threading.Thread.BeginCriticalRegion();

                // OUTPUT Off
                send = string.Format("{0} 0", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output));
                cerr = "";
                // The off command's result is not acted on; the polling below decides success.
                ReqCommand(send, false, ref cerr);

                // OUTPUT確認
                send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output));
                // recv starts at 1 so the loop runs at least once.
                recv = "1";
                int nCount = 0;

                // Allows up to 20 queries, each after a 100 ms sleep. After the 20th query nCount
                // is 20, and a reply other than 0 then throws, so a channel gets about 2 seconds
                // plus query time. The reply must be exactly 0, after ReqInquiry has removed a
                // trailing newline.
                while (recv != "0")
                {
                    // タイムオーバーは強制終了
                    if (nCount >= 20)
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CannotOutpOFF, Properties.Resources.CmnMsg_CannotOutpOFF, true);
                    System.Threading.Thread.Sleep(100);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS) {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }

                    nCount++;
                }
                System.Threading.Thread.EndCriticalRegion();
            }
            // Channels 2 to 4 repeat the same steps with their own output command. A throw on any
            // channel leaves the later channels untouched.
            if (m_pCmnData.OutpStateCH2)
            {
                // ﾘﾄﾗｲｱﾌﾞﾙ状態でわかりにくいが念のため同期処理
                System.Threading.Thread.BeginCriticalRegion();

                // OUTPUT Off
                send = string.Format("{0} 0", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output2));
                cerr = "";
                ReqCommand(send, false, ref cerr);

                // OUTPUT確認
                send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output2));
                recv = "1";
                int nCount = 0;

                while (recv != "0")
                {
                    // タイムオーバーは強制終了
                    if (nCount >= 20)
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CannotOutpOFF, Properties.Resources.CmnMsg_CannotOutpOFF, true);
                    System.Threading.Thread.Sleep(100);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                    {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }

                    nCount++;
                }
                System.Threading.Thread.EndCriticalRegion();
            }
            if (m_pCmnData.OutpStateCH3)
            {
                // ﾘﾄﾗｲｱﾌﾞﾙ状態でわかりにくいが念のため同期処理
                System.Threading.Thread.BeginCriticalRegion();

                // OUTPUT Off
                send = string.Format("{0} 0", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output3));
                cerr = "";
                ReqCommand(send, false, ref cerr);

                // OUTPUT確認
                send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output3));
                recv = "1";
                int nCount = 0;

                while (recv != "0")
                {
                    // タイムオーバーは強制終了
                    if (nCount >= 20)
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CannotOutpOFF, Properties.Resources.CmnMsg_CannotOutpOFF, true);
                    System.Threading.Thread.Sleep(100);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                    {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }

                    nCount++;
                }
                System.Threading.Thread.EndCriticalRegion();
            }
            if (m_pCmnData.OutpStateCH4)
            {
                // ﾘﾄﾗｲｱﾌﾞﾙ状態でわかりにくいが念のため同期処理
                System.Threading.Thread.BeginCriticalRegion();

                // OUTPUT Off
                send = string.Format("{0} 0", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output4));
                cerr = "";
                ReqCommand(send, false, ref cerr);

                // OUTPUT確認
                send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output4));
                recv = "1";
                int nCount = 0;

                while (recv != "0")
                {
                    // タイムオーバーは強制終了
                    if (nCount >= 20)
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CannotOutpOFF, Properties.Resources.CmnMsg_CannotOutpOFF, true);
                    System.Threading.Thread.Sleep(100);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                    {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }

                    nCount++;
                }
                System.Threading.Thread.EndCriticalRegion();
            }
        }



        //********************************************************************************
        /// <summary>
        /// Remote Command
        /// </summary>
        protected void RemoteCommand(EnumCmdReqType type)
        {
            // Applies a remote-setting request in three steps: an optional download of the edited
            // settings, then the mode or memory command, then an upload of all settings. prog
            // labels the progress display and stays MemRecall for RmtSync.
            EnumCommProgType prog = EnumCommProgType.MemRecall;
            string send = "";
            string recv = "";

            // Edit⇒Remoteの場合は、編集結果を反映する
            if (type == EnumCmdReqType.RmtUpdate || type == EnumCmdReqType.RmtMemSav)
            {
                // RmtUpdate and RmtMemSav push the edited settings first, so a store saves the
                // edited values.
                RemoteDataDownload();   // 再取得はやめてみる
            }

            // 動作モードコマンドは実行する
            int nRet;
            // Update and refresh switch the mode with the mode command and 0, and leave send
            // empty. No progress display and no second command follow before the upload.
            if (type == EnumCmdReqType.RmtUpdate || type == EnumCmdReqType.RmtRefresh)
            {
                send = "";
                nRet = ReqCommand(string.Format("{0} 0", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Mode)), false, ref recv);
                if (nRet == RCCommBase.RC_RESP)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recv);
                }
                else if (nRet != RCCommBase.RC_SUCCESS)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }
            }
            else if (type == EnumCmdReqType.RmtMemRst)
            {
                prog = EnumCommProgType.MemReset;
                // When the data manager has no command for the operation, the method returns
                // without sending or uploading anything.
                if (!m_pRmtData.GetCommandOpe(EnumRmtOpeCmd.Reset, out send))
                {
                    return;
                }
            }
            else if (type == EnumCmdReqType.RmtMemRcl)
            {
                prog = EnumCommProgType.MemRecall;
                if (!m_pRmtData.GetCommandOpe(EnumRmtOpeCmd.Recall, out send))
                {
                    return;
                }
            }
            else if (type == EnumCmdReqType.RmtMemSav)
            {
                prog = EnumCommProgType.MemStore;
                if (!m_pRmtData.GetCommandOpe(EnumRmtOpeCmd.Store, out send))
                {
                    return;
                }
            }
            else if (type == EnumCmdReqType.RmtSync)
            {
                if (!m_pRmtData.GetCommandOpe(EnumRmtOpeCmd.Sync, out send))
                {
                    return;
                }
            }
            else
            {
                // ありえない命令の場合
                return;
            }

            if (send != "")
            {
                // The progress display gets a maximum of 100 and jumps to 30 during the single
                // command. It is set to -1 when the command ends, whether it succeeded or failed.
                ProgressStart(prog, 100);
                ProgressNotice(30);

                // ReqCommand follows the command with the error query; on RC_RESP, recv carries
                // the instrument's error text, which becomes the message.
                nRet = ReqCommand(send, true, ref recv);

                if (nRet == RCCommBase.RC_RESP)
                {
                    ProgressNotice(-1);
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recv);
                }
                else if (nRet != RCCommBase.RC_SUCCESS)
                {
                    ProgressNotice(-1);
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }

                ProgressNotice(-1);
            }


            // After any mode or memory command, every readable setting is read back so the remote
            // data shows the instrument's current values.
            RemoteDataUpload();
        }

        //********************************************************************************
        /// <summary>
        /// Remoteデータ送信
        /// </summary>
        /// <returns></returns>
        protected void RemoteDataDownload()
        {
            // Writes each channel-1 setting that has a write command, and for WF1984 then each
            // channel-2 setting. The first failure throws and ends the method, leaving later
            // settings unsent.
            int nRet = -1;
            string send = "";
            string recv = "";
            string recvError = "";

            // Enum.GetValues returns the EnumCommonDataID members in the order of their underlying
            // values. IDs without a write command are skipped.
            foreach (DataRemote.EnumCommonDataID val in Enum.GetValues(typeof(DataRemote.EnumCommonDataID)))
            {
                // OFF/ONの場合は取得不可
                if (!m_pRmtData.GetCommandCommon(val, false, out send))
                    continue;

                // Response/Brock送信の場合は別処理
                if (val == DataRemote.EnumCommonDataID.fctn)
                {
                    // fctn is handled as a query: the text from GetCommandCommon is sent as an
                    // inquiry, and the reply is stored back into the remote data without an error
                    // check.
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                    {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }
                    int nRsp = 0;
                    m_pRmtData.SetSettingCommon(val, recv, nRsp, false);
                }
                else
                {
                    nRet = ReqCommand(send, false, ref recvError);

                    if (nRet == RCCommBase.RC_RESP)
                    {
                        // The error text is prefixed with the channel, the data ID, a space and a
                        // newline, so the message names the setting the instrument rejected.
                        recvError = "CH1:" + val + " \n"+recvError ;
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recvError);
                    }
                    else if (nRet != RCCommBase.RC_SUCCESS)
                    {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }
                }
            }


            // Only WF1984 has channel-2 settings written; other models stop after channel 1.
            switch (m_Model)
            {
                case EnumModel.WF1984:
                    foreach (DataRemote.EnumCommonDataID val in Enum.GetValues(typeof(DataRemote.EnumCommonDataID)))
                    {
                        if (!m_pRmtData.GetCommandCommonCH2(val, false, out send))
                            continue;
                        if (val == DataRemote.EnumCommonDataID.fctn)
                        {
                            if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                            {
                                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                            }
                            int nRsp = 0;
                            m_pRmtData.SetSettingCommonCH2(val, recv, nRsp, false);
                        }
                        else
                        {
                            nRet = ReqCommand(send, false, ref recvError);

                            if (nRet == RCCommBase.RC_RESP)
                            {
                                recvError = "CH2:" + val + " \n" + recvError;
                                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recvError);
                            }
                            else if (nRet != RCCommBase.RC_SUCCESS)
                            {
                                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                            }
                        }
                    }
                    break;
            }
        }

        //********************************************************************************
        /// <summary>
        /// Remoteデータ受信
        /// </summary>
        /// <returns></returns>
        protected void RemoteDataUpload()
        {
            // Reads each channel-1 setting that has a query command, and for WF1984 each channel-2
            // setting, storing each reply in the remote data with a response value of 0. Any
            // failed query drops the link.
            string send = "";
            string recv = "";

            foreach (DataRemote.EnumCommonDataID val in Enum.GetValues(typeof(DataRemote.EnumCommonDataID)))
            {
                // directは取得コマンドなし
                if (val == DataRemote.EnumCommonDataID.period || !m_pRmtData.GetCommandCommon(val, true, out send))
                    continue;

                if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }
                int nRsp=0;
                m_pRmtData.SetSettingCommon(val, recv, nRsp,false);
            }


            switch (m_Model)
            {
                case EnumModel.WF1984:
                    foreach (DataRemote.EnumCommonDataID val in Enum.GetValues(typeof(DataRemote.EnumCommonDataID)))
                    {
                        // directは取得コマンドなし
                        if (val == DataRemote.EnumCommonDataID.period || !m_pRmtData.GetCommandCommonCH2(val, true, out send))
                            continue;

                        if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                        {
                            throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                        }

                        int nRsp=0;
                        m_pRmtData.SetSettingCommonCH2(val, recv, nRsp,false);
                    }
                    break;
            }
        }

        //********************************************************************************
        /// <summary>
        /// Sequenceコマンド
        /// </summary>
        /// <param name="type"></param>
        protected void SequenceCommand(EnumCmdReqType type)
        {
            int nRet;
            string send = "";
            string recv = "";

            // Picks one sequence command text for the request. Types without a case leave send
            // empty, and only the refresh case does more afterwards.
            switch (type)
            {
                // Sequence系
                // Edit/ControlはUI(data)に対しての処理
                case EnumCmdReqType.SeqChangeMode:
                    // Leaving Edit requires the whole sequence to be written first; the compile
                    // command is then sent below. RunStatus changes to Control before that send: a
                    // rejected compile sets it back to Edit, while a transport failure leaves
                    // Control set.
                    if (m_pCmnData.RunStatus == EnumRunStatus.Edit)
                    {
                        // Edit⇒Controlの場合は、一括通信で設定データを送信する必要がある
                        SequenceDataDownload();

                        // さらにCOMPILE送信
                        send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Compile);

                        // ControlStatusになる前の場合は反映させない
                        m_pCmnData.RunStatus = EnumRunStatus.Control;
                    }
                    else
                    {
                        // Going from Control back to Edit only changes the UI state; nothing is
                        // sent.
                        m_pCmnData.RunStatus = EnumRunStatus.Edit;
                    }
                    break;
                case EnumCmdReqType.SeqStart:
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Start);
                    break;
                case EnumCmdReqType.SeqHold:
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Hold);
                    break;
                case EnumCmdReqType.SeqResume:
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Resume);
                    break;
                case EnumCmdReqType.SeqStop:
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Stop);
                    break;
                case EnumCmdReqType.SeqImmStop:
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.ImmStop);
                    break;
                case EnumCmdReqType.SeqBranch:
                    send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.EvBranch);
                    break;
                case EnumCmdReqType.SeqRefresh:
                    //データの取得
                    send = "";
                    break;
            }

            // Monitoringと同じスレッドだが、通信が終わるまで操作はしない
            if (!string.IsNullOrEmpty(send))
            {
                // A rejected command (RC_RESP) throws with the instrument's error text and puts
                // RunStatus back to Edit. Any other failure throws with the disconnect flag.
                nRet = ReqCommand(send, false, ref recv);
                if (nRet == RCCommBase.RC_RESP)
                {
                    m_pCmnData.RunStatus = EnumRunStatus.Edit;
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recv);
                }
                else if (nRet != RCCommBase.RC_SUCCESS)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }
            }

            // 一括取得
            if (type == EnumCmdReqType.SeqRefresh)
            {
                // Refresh sends no command and reads the whole sequence back from the instrument.
                SequenceDataUpload();
            }
        }

        //********************************************************************************
        /// <summary>
        /// Sequences down load
        /// </summary>
        /// <returns></returns>
        protected void SequenceDataDownload()
        {
            // Switches the instrument into setting mode with the mode command and 1, then sends
            // the full sequence text from m_pSeqData as one binary transfer. Progress starts with
            // a maximum of -1 and is closed before an instrument error is thrown.
            int nRet = -1;

            string send = "";
            string recv = "";

            RemoteCommErrorException ex = null;

            int nRsp=0;
            ProgressStart(EnumCommProgType.SeqSet, -1);


            // Setting Mode送る
            send = string.Format("{0} 1", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Mode));
            nRet = ReqCommand(send, false, ref recv);
            if (nRet == RCCommBase.RC_RESP)
            {
                ProgressNotice(-1);
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recv);
            }
            else if (nRet != RCCommBase.RC_SUCCESS)
            {
                ProgressNotice(-1);
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            }

            // Setting送信
            send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Setting);
            // The sequence text is encoded as ASCII, so the encoder replaces any non-ASCII
            // character.
            byte[] data = Encoding.ASCII.GetBytes(send);

            nRet = ReqBinCommad(ref data, ref recv);

            // An instrument error is held in ex until the progress notice has been sent, and is
            // thrown afterwards.
            if (nRet == RCCommBase.RC_RESP)
            {
                ex = new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recv);
            }
            if (nRsp >= 0)
            {
                ProgressNotice(-1);
            }
            if (ex != null)
            {
                throw ex;
            }

        }

        //********************************************************************************
        /// <summary>
        /// Sequences up
        /// </summary>
        /// <returns></returns>
        protected void SequenceDataUpload()
        { 
            // Reads the whole sequence back as a binary block and rebuilds m_pSeqData from it.
            ProgressStart(EnumCommProgType.SeqGet, -1);
            int nDigit, nLength;
            string send = m_pSeqData.GetSeqCommand(DataSequence.EnumSeqPrmCmd.Recieve);
            byte[] recv;
            // ReqBinInquiry returns either RC_ERROR or RC_SUCCESS, so this test covers every
            // failure.
            if (ReqBinInquiry(send, out recv) == RCCommBase.RC_ERROR)
            {
                ProgressNotice(-1);
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            }

            // The stored sequence is cleared and refilled with 1024 empty steps before the block
            // is checked, so a malformed reply still leaves an empty step table. ParseSequence
            // then fills the steps by index.
            m_pSeqData.ClearSeqParam();
            m_pSeqData.ClearStepData();

            const int SETTING_MEMORY_COUNT = 1024;
            for (int i = 0; i < SETTING_MEMORY_COUNT; i++)
            {
                m_pSeqData.AddStepData();
            }

            // ブロックヘッダ(桁数＋データ長)を読み取り、本体を取り出す
            if (!TryGetBlockHeader(recv, out nDigit, out nLength))
            {
                ProgressNotice(-1);
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            }

            // The body begins 25 + nDigit bytes into recv. Example: byte 24 is 3 and bytes 25 to
            // 27 read 512, so 512 bytes are copied from offset 28. TryGetBlockHeader has already
            // confirmed they lie inside recv.
            byte[] num = new byte[nLength];
            Array.Copy(recv, 25 + nDigit, num, 0, nLength);

            // The body is decoded as ASCII text with one setting per line.
            ParseSequence(Encoding.ASCII.GetString(num));

            // UpdateSequenceParam runs once, after all lines have been applied.
            m_pSeqData.UpdateSequenceParam();

            ProgressNotice(-1);
        }

        //********************************************************************************
        /// <summary>
        /// 共通パラメータ設定
        /// </summary>
        private void SetComnParam(DataSequence.EnumSeqParampDataID id, string val, int chan)
        {
            // Maps one sequence-wide setting token to the matching m_pSeqData setter. Tokens that
            // match no case are ignored, and the setting keeps its previous value. For per-channel
            // settings, chan picks channel 1 or 2, and any other number sets nothing.
            switch (id)
            {
                case DataSequence.EnumSeqParampDataID.start_step:
                    // int.Parse expects a decimal integer and throws FormatException otherwise.
                    m_pSeqData.SettingStartStep(int.Parse(val));
                    break;
                case DataSequence.EnumSeqParampDataID.sync_out:
                    switch (val)
                    {
                        case "SYNC":
                            m_pSeqData.SettingSyncOut(EnumSeqParamSyncOut.Sync);
                            break;
                        case "SSYN":
                            m_pSeqData.SettingSyncOut(EnumSeqParamSyncOut.StepCodeLSB);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.ext_ctrl:
                    switch (val)
                    {
                        case "OFF":
                            m_pSeqData.SettingExtCtrl(EnumSeqParamExtCtrl.Disable);
                            break;
                        case "ON":
                            m_pSeqData.SettingExtCtrl(EnumSeqParamExtCtrl.Enable);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.mio_pin14:
                    switch (val)
                    {
                        case "STAR":
                            m_pSeqData.SettingMulti(EnumSeqParamMulti.Start);
                            break;
                        case "SBR":
                            m_pSeqData.SettingMulti(EnumSeqParamMulti.StateBranch);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.trig_pol:
                    switch (val)
                    {
                        case "OFF":
                            m_pSeqData.SettingTrigMode(EnumSeqParamTrigMode.Off);
                            break;
                        case "POS":
                            m_pSeqData.SettingTrigMode(EnumSeqParamTrigMode.Positive);
                            break;
                        case "NEG":
                            m_pSeqData.SettingTrigMode(EnumSeqParamTrigMode.Negative);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.trig_level:
                    // TTL selects the fixed level with value 0. Any other token is parsed with
                    // double.Parse under the worker thread's current culture; for example, 1.5
                    // gives a variable level of 1.5 where the decimal separator is a point.
                    if (val == "TTL")
                    {
                        m_pSeqData.SettingTrigLevel(EnumSeqParamTrigLevel.TTL);
                        m_pSeqData.SettingTrigData(0);
                    }
                    else
                    {
                        m_pSeqData.SettingTrigLevel(EnumSeqParamTrigLevel.Variable);
                        m_pSeqData.SettingTrigData(double.Parse(val));
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.noise_bw:
                    switch (val)
                    {
                        // Codes 1 to 7 map in ascending order to the seven bandwidth settings,
                        // from 100 kHz up to Full.
                        case "1":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.kHz_100);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.kHz_100);
                            break;
                        case "2":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.kHz_300);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.kHz_300);
                            break;
                        case "3":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.MhHz_1);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.MhHz_1);
                            break;
                        case "4":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.MHz_3);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.MHz_3);
                            break;
                        case "5":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.MHz_10);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.MHz_10);
                            break;
                        case "6":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.MHz_30);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.MHz_30);
                            break;
                        case "7":
                            if (chan == 1) m_pSeqData.SettingNoiseCH1(EnumSeqParamNoiseBW.Full);
                            if (chan == 2) m_pSeqData.SettingNoiseCH2(EnumSeqParamNoiseBW.Full);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.ext_add:
                    switch (val)
                    {
                        case "OFF":
                            if (chan == 1) m_pSeqData.SettingExtAddCH1(EnumSeqParamExtAdd.Off);
                            if (chan == 2) m_pSeqData.SettingExtAddCH2(EnumSeqParamExtAdd.Off);
                            break;
                        case "X0.4":
                            if (chan == 1) m_pSeqData.SettingExtAddCH1(EnumSeqParamExtAdd.x04);
                            if (chan == 2) m_pSeqData.SettingExtAddCH2(EnumSeqParamExtAdd.x04);
                            break;
                        case "X2":
                            if (chan == 1) m_pSeqData.SettingExtAddCH1(EnumSeqParamExtAdd.x2);
                            if (chan == 2) m_pSeqData.SettingExtAddCH2(EnumSeqParamExtAdd.x2);
                            break;
                        case "X10":
                            if (chan == 1) m_pSeqData.SettingExtAddCH1(EnumSeqParamExtAdd.x10);
                            if (chan == 2) m_pSeqData.SettingExtAddCH2(EnumSeqParamExtAdd.x10);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.outp_ctrl:
                    switch (val)
                    {
                        case "OFF":
                            if (chan == 1) m_pSeqData.SettingStepOffCH1(EnumSeqOffOn.Off);
                            if (chan == 2) m_pSeqData.SettingStepOffCH2(EnumSeqOffOn.Off);
                            break;
                        case "ON":
                            if (chan == 1) m_pSeqData.SettingStepOffCH1(EnumSeqOffOn.On);
                            if (chan == 2) m_pSeqData.SettingStepOffCH2(EnumSeqOffOn.On);
                            break;
                    }
                    break;
                case DataSequence.EnumSeqParampDataID.load:
                    // INF selects high impedance with value 0. Other tokens are parsed as
                    // integers; for example, 50 gives a variable load of 50.
                    if (val == "INF")
                    {
                        if (chan == 1)
                        {
                            m_pSeqData.SettingLoadCH1(EnumSeqParamLoad.High_Z);
                            m_pSeqData.SettingLoadDataCH1(0);
                        }
                        if (chan == 2)
                        {
                            m_pSeqData.SettingLoadCH2(EnumSeqParamLoad.High_Z);
                            m_pSeqData.SettingLoadDataCH2(0);
                        }
                    }
                    else
                    {
                        if (chan == 1)
                        {
                            m_pSeqData.SettingLoadCH1(EnumSeqParamLoad.Variable);
                            m_pSeqData.SettingLoadDataCH1(int.Parse(val));
                        }
                        if (chan == 2)
                        {
                            m_pSeqData.SettingLoadCH2(EnumSeqParamLoad.Variable);
                            m_pSeqData.SettingLoadDataCH2(int.Parse(val));
                        }
                    }
                    break;
                // trig_thld and load_val are accepted and ignored.
                case DataSequence.EnumSeqParampDataID.trig_thld: break;
                case DataSequence.EnumSeqParampDataID.load_val: break;
            }
        }

        //********************************************************************************
        /// <summary>
        /// TIME
        /// </summary>
        private void SetStepParam(int step, DataSequence.EnumCmnDataID id, string val)
        {
            // Converts the instrument's text tokens for a step field into the numeric strings the
            // sequence data expects, then stores the value for that step. Example: step_mode STOP
            // becomes 1 and Auto_Hold ON becomes 1. Unmatched tokens, and fields without a case
            // such as time, pass through unchanged.
            switch (id)
            {
                case DataSequence.EnumCmnDataID.step_mode:
                    switch (val)
                    {
                        case "CONT": val = "0"; break;
                        case "STOP": val = "1"; break;
                    }
                    break;
                case DataSequence.EnumCmnDataID.Auto_Hold:
                case DataSequence.EnumCmnDataID.end_phase_enable:
                case DataSequence.EnumCmnDataID.event_branch_enable:
                case DataSequence.EnumCmnDataID.state_branch_enable:
                case DataSequence.EnumCmnDataID.jump_step_enable:
                    switch (val)
                    {
                        case "OFF": val = "0"; break;
                        case "ON": val = "1"; break;
                    }
                    break;
                // For the jump count switch, INF becomes 0 and ON becomes 1.
                case DataSequence.EnumCmnDataID.jump_num_enable:
                    switch (val)
                    {
                        case "INF": val = "0"; break;
                        case "ON": val = "1"; break;
                    }
                    break;
            }
            m_pSeqData.SetStepCommonData(step, id, val);
        }

        //********************************************************************************
        /// <summary>
        /// TIME
        /// </summary>
        public void SetChanParam(int step, DataSequence.EnumAreaDataID id, string val, int chan)
        {
            // Converts channel-field tokens into numeric strings and stores the value for the
            // given step and channel. Waveform names SIN to USER become 0 to 5, the mode tokens
            // CONS, KEEP and SWE become 0 to 2, and the six range tokens become 0 to 5. Unmatched
            // tokens pass unchanged.
            switch (id)
            {
                case DataSequence.EnumAreaDataID.wave:
                    switch (val)
                    {
                        case "SIN": val = "0"; break;
                        case "SQU": val = "1"; break;
                        case "RAMP": val = "2"; break;
                        case "NOIS": val = "3"; break;
                        case "DC": val = "4"; break;
                        case "USER": val = "5"; break;
                    }
                    break;
                case DataSequence.EnumAreaDataID.freq_mode:
                case DataSequence.EnumAreaDataID.amplt_mode:
                case DataSequence.EnumAreaDataID.offset_mode:
                case DataSequence.EnumAreaDataID.phase_start_mode:
                case DataSequence.EnumAreaDataID.duty_mode:
                    switch (val)
                    {
                        case "CONS": val = "0"; break;
                        case "KEEP": val = "1"; break;
                        case "SWE": val = "2"; break;
                    }
                    break;
                case DataSequence.EnumAreaDataID.duty_extend:
                    switch (val)
                    {
                        case "OFF": val = "0"; break;
                        case "ON": val = "1"; break;
                    }
                    break;
                case DataSequence.EnumAreaDataID.amplt_range:
                    switch (val)
                    {
                        case "NORMFS": val = "0"; break;
                        case "NORMPFS": val = "1"; break;
                        case "NORMMFS": val = "2"; break;
                        case "INVFS": val = "3"; break;
                        case "INVPFS": val = "4"; break;
                        case "INVMFS": val = "5"; break;
                    }
                    break;
            }

            // Channels 1 to 4 map to the channel enum; any other number stores nothing.
            switch (chan)
            {
                case 1:
                    m_pSeqData.SetStepAreaData(step, id, val, EnumChannelType.Ch1);
                    break;
                case 2:
                    m_pSeqData.SetStepAreaData(step, id, val, EnumChannelType.ch2);
                    break;
                case 3:
                    m_pSeqData.SetStepAreaData(step, id, val, EnumChannelType.ch3);
                    break;
                case 4:
                    m_pSeqData.SetStepAreaData(step, id, val, EnumChannelType.ch4);
                    break;
            }

        }


        //********************************************************************************
        /// <summary>
        /// Set Condition param 
        /// </summary>
        private void ParseSequence(string strRecv)
        {
            // Applies the sequence text line by line, with each line's symbol picking the handler.
            // SEQ and TRGTH set sequence-wide values; NOISEBW#, EXTADD#, OUTPUT# and LOAD# set
            // per-channel values; STEP#n sets the step fields; CHAN#n#c sets channel c of step n.
            // Lines with any other symbol are skipped.
            int index1 = 0, index2 = 0, chan;
            string sym;
            List<string> val;

            System.IO.StringReader sr = new System.IO.StringReader(strRecv);
            // Peek returns -1 at the end of the text, which ends the loop.
            while (sr.Peek() > -1)
            {
                GetSymbolAndValue(sr.ReadLine(), out sym, out val);

                if (sym == "SEQ")
                {
                    // A SEQ line must carry at least five values: start step, sync output,
                    // external control, pin 14 function and trigger polarity. A shorter list
                    // throws ArgumentOutOfRangeException.
                    m_pSeqData.SettingStartStep(int.Parse(val[0]));

                    SetComnParam(DataSequence.EnumSeqParampDataID.start_step, val[0], 0);
                    SetComnParam(DataSequence.EnumSeqParampDataID.sync_out, val[1], 0);
                    SetComnParam(DataSequence.EnumSeqParampDataID.ext_ctrl, val[2], 0);
                    SetComnParam(DataSequence.EnumSeqParampDataID.mio_pin14, val[3], 0);
                    SetComnParam(DataSequence.EnumSeqParampDataID.trig_pol, val[4], 0);
                }
                else if (sym == "TRGTH")
                {
                    SetComnParam(DataSequence.EnumSeqParampDataID.trig_level, val[0], 0);
                }
                else if (new Regex("NOISEBW#[0-9]").IsMatch(sym))
                {
                    // The regular expressions are not anchored, so they match the pattern anywhere
                    // in the symbol. The channel is the text after the prefix; for example,
                    // NOISEBW#2 gives Substring(8), which is 2.
                    chan = int.Parse(sym.Substring(8));
                    SetComnParam(DataSequence.EnumSeqParampDataID.noise_bw, val[0], chan);
                }
                else if (new Regex("EXTADD#[0-9]").IsMatch(sym))
                {
                    chan = int.Parse(sym.Substring(7));
                    SetComnParam(DataSequence.EnumSeqParampDataID.ext_add, val[0], chan);
                }
                else if (new Regex("OUTPUT#[0-9]").IsMatch(sym))
                {
                    chan = int.Parse(sym.Substring(7));
                    SetComnParam(DataSequence.EnumSeqParampDataID.outp_ctrl, val[0], chan);
                }
                else if (new Regex("LOAD#[0-9]").IsMatch(sym))
                {
                    chan = int.Parse(sym.Substring(5));
                    SetComnParam(DataSequence.EnumSeqParampDataID.load, val[0], chan);
                }
                // STEP
                else if (new Regex("STEP#[0-9]+").IsMatch(sym))
                {
                    // STEP#12 gives step 12. The line must carry at least 14 values, which are
                    // stored in the fixed field order below.
                    index1 = int.Parse(sym.Substring(5));

                    SetStepParam(index1, DataSequence.EnumCmnDataID.time, val[0]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.step_mode, val[1]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.Auto_Hold, val[2]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.step_code, val[3]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.state_branch_enable, val[4]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.state_branch, val[5]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.event_branch_enable, val[6]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.event_branch, val[7]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.jump_step_enable, val[8]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.jump_step, val[9]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.jump_num_enable, val[10]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.jump_num, val[11]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.end_phase_enable, val[12]);
                    SetStepParam(index1, DataSequence.EnumCmnDataID.end_phase, val[13]);
                }
                // AREA
                else if (new Regex("CHAN#[0-9]+#[0-9]").IsMatch(sym))
                {
                    // CHAN#5#2 splits on # into CHAN, 5 and 2, giving step 5 and channel 2. The
                    // line must carry at least 16 values.
                    index1 = int.Parse(sym.Split('#')[1]);
                    index2 = int.Parse(sym.Split('#')[2]);

                    SetChanParam(index1, DataSequence.EnumAreaDataID.wave, val[0], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.arb, val[1], index2);
                    // The range arrives as two fields that are joined before mapping; for example,
                    // NORM and PFS give NORMPFS, which SetChanParam maps to 1.
                    SetChanParam(index1, DataSequence.EnumAreaDataID.amplt_range, val[2] + val[3], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.duty_extend, val[4], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.freq, val[5], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.freq_mode, val[6], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.amplt, val[7], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.amplt_mode, val[8], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.offset, val[9], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.offset_mode, val[10], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.phase_start, val[11], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.phase_start_mode, val[12], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.duty, val[13], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.duty_mode, val[14], index2);
                    SetChanParam(index1, DataSequence.EnumAreaDataID.symm, val[15], index2);

                }
            }
        }
        
        //********************************************************************************
        /// <summary>
        /// 文字列を解析する。
        /// Symbolと値を取り出す
        /// </summary>
        /// <param name="line"></param>
        /// <param name="symbol"></param>
        /// <param name="value"></param>
        private void GetSymbolAndValue(string line, out string symbol, out List<string> value)
        {
            //空白のトリム
            line = line.Replace(" ", "");

            // Every space is removed, not only leading and trailing ones, and the line is then
            // split at its first equals sign. Example: STEP#1 = 0.5, CONT gives symbol STEP#1 with
            // the values 0.5 and CONT. A line without an equals sign becomes the symbol, with an
            // empty value list.
            int index = line.IndexOf("=");
            if (index < 0)
            {
                symbol = line;
                value = new List<string>();
            }
            else
            {
                symbol = line.Substring(0, index);
                // Values are split on every comma, so A=1,,2 yields 1, an empty string and 2.
                value = line.Substring(index + 1).Split(',').ToList();
            }
        }

        /// <summary>
        /// Handles requests that are common to all control types, and returns true when it took the
        /// request: output on or off per channel, arbitrary-waveform clear, set and get, and Ready.
        /// It returns false for anything else so the caller can route the request to remote or
        /// sequence handling. Failures are thrown, not returned.
        /// </summary>
        protected bool CommonCommand(EnumCmdReqType type)
        {
            int nRet;
            string send = "";
            string recv = "";
            string chkStr = "*";
            string recverr = "";

            string msg = CS_WF198x.Properties.Resources.CmnMsgTitle_ErrorCheckResp;

            // OUTPUT系
            if (type == EnumCmdReqType.OutpOn || type == EnumCmdReqType.OutpOff ||
                    type == EnumCmdReqType.OutpOnCH2 || type == EnumCmdReqType.OutpOffCH2 ||
                    type == EnumCmdReqType.OutpOnCH3 || type == EnumCmdReqType.OutpOffCH3 ||
                    type == EnumCmdReqType.OutpOnCH4 || type == EnumCmdReqType.OutpOffCH4)
            {
                // The output command is the channel's output command followed by ON or OFF, for
                // the channel named in the request.
                switch (type) {
                    case EnumCmdReqType.OutpOn:
                    case EnumCmdReqType.OutpOff:
                        send = string.Format("{0} {1}", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output), ((type == EnumCmdReqType.OutpOn) ? "ON" : "OFF"));
                        break;
                    case EnumCmdReqType.OutpOnCH2:
                    case EnumCmdReqType.OutpOffCH2:
                        send = string.Format("{0} {1}", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output2), ((type == EnumCmdReqType.OutpOnCH2) ? "ON" : "OFF"));
                        break;
                    case EnumCmdReqType.OutpOnCH3:
                    case EnumCmdReqType.OutpOffCH3:
                        send = string.Format("{0} {1}", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output3), ((type == EnumCmdReqType.OutpOnCH3) ? "ON" : "OFF"));
                        break;
                    case EnumCmdReqType.OutpOnCH4:
                    case EnumCmdReqType.OutpOffCH4:
                        send = string.Format("{0} {1}", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output4), ((type == EnumCmdReqType.OutpOnCH4) ? "ON" : "OFF"));
                        break;
                    default: break;
                }

                // An instrument error throws with the error text under the error-check title; any
                // other failure drops the link.
                nRet = ReqCommand(send, false, ref recverr);

                if (nRet == RCCommBase.RC_RESP)
                {
                    throw new RemoteCommErrorException(msg, recverr);
                }
                else if (nRet != RCCommBase.RC_SUCCESS)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }

                // The confirmation query expects 1 after ON and 0 after OFF.
                switch (type) {
                    case EnumCmdReqType.OutpOn:
                    case EnumCmdReqType.OutpOff:
                        chkStr = (type == EnumCmdReqType.OutpOn) ? "1" : "0";
                        send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output));
                        break;
                    case EnumCmdReqType.OutpOnCH2:
                    case EnumCmdReqType.OutpOffCH2:
                        chkStr = (type == EnumCmdReqType.OutpOnCH2) ? "1" : "0";
                        send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output2));
                        break;
                    case EnumCmdReqType.OutpOnCH3:
                    case EnumCmdReqType.OutpOffCH3:
                        chkStr = (type == EnumCmdReqType.OutpOnCH3) ? "1" : "0";
                        send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output3));
                        break;
                    case EnumCmdReqType.OutpOnCH4:
                    case EnumCmdReqType.OutpOffCH4:
                        chkStr = (type == EnumCmdReqType.OutpOnCH4) ? "1" : "0";
                        send = string.Format("{0}?", m_pCmnData.GetCommonCmd(EnumCmnCmdType.Output4));
                        break;
                    default: break;
                }

                // recv starts empty, so at least one query is made. As in ReadyState, up to 20
                // queries 100 ms apart are allowed. The timeout error uses the cannot-turn-off
                // message for ON requests too.
                int nCount = 0;

                while (recv != chkStr)
                {
                    // タイムオーバーは強制終了
                    if (nCount >= 20)
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CannotOutpOFF, Properties.Resources.CmnMsg_CannotOutpOFF, true);
                    System.Threading.Thread.Sleep(100);
                    if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                    {
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }

                    nCount++;
                }

                return true;
            }
            // アーブ系
            else if (type == EnumCmdReqType.ArbClr)
            {
                // Clearing is refused while any cached output flag is on. This check uses the
                // values from the last status read, not a fresh query.
                if (m_pCmnData.OutpState || m_pCmnData.OutpStateCH2 || m_pCmnData.OutpStateCH3 || m_pCmnData.OutpStateCH4)
                {
                    // 出力ONの時は、クリアできない
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_TurnOutpOff, Properties.Resources.CmnMsg_TurnOutpOff);
                }

                send = m_pCmnData.GetArbClearCommand();
            }
            else if (type == EnumCmdReqType.ArbSet)
            {
                if (m_pCmnData.OutpState || m_pCmnData.OutpStateCH2 || m_pCmnData.OutpStateCH3 || m_pCmnData.OutpStateCH4)
                {
                    // 出力ONの時は、送信できない
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_TurnOutpOff, Properties.Resources.CmnMsg_TurnOutpOff);
                }

                byte[] data = null;
                // When the data manager provides no command and data, nothing is sent and the
                // request still counts as handled.
                if (m_pCmnData.GetArbSetCmdAndData(out data))
                {
                    ProgressStart(EnumCommProgType.WaveSet, -1);

                    nRet = ReqBinCommad(ref data, ref recverr);

                    if (nRet == RCCommBase.RC_RESP)
                    {
                        ProgressNotice(-1);
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recverr);
                    }
                    else if (nRet != RCCommBase.RC_SUCCESS)
                    {
                        ProgressNotice(-1);
                        throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                    }

                    ProgressNotice(-1);
                }
                return true;    // 送信前に解放しないように先に終わる
            }
            else if (type == EnumCmdReqType.ArbGet)
            {
                // ARBアドレスやデータを先に取得しておく
                send = "";
            }
            else if (type == EnumCmdReqType.Ready)
            {
                // Ready turns off all active outputs through ReadyState and is handled entirely
                // there.
                ReadyState();
                return true;
            }
            else
            {
                // 他マッチしない場合は、共通処理対象外
                return false;
            }


            // 共通通信
            if (send != "")
            {
                // Shared send for the clear command. ArbGet leaves send empty and skips it.
                nRet = ReqCommand(send, false, ref recverr);
                if (nRet == RCCommBase.RC_RESP)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_ErrorCheckResp, recverr);
                }
                else if (nRet != RCCommBase.RC_SUCCESS)
                {
                    throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
                }
            }


            if (type == EnumCmdReqType.ArbGet)
            {
                // ArbGet reads the waveform after the common part.
                ArbDataUpload();
            }

            return true;
        }

        //********************************************************************************
        /// <summary>
        /// Arb up down
        /// </summary>
        protected void ArbDataUpload()
        {
            // Queries one arbitrary waveform at m_pCmnData.ArbAddress and stores it. The block
            // body starts with two 4-byte big-endian integers, a number and a data count, followed
            // by the waveform bytes.
            ProgressStart(EnumCommProgType.WaveGet, -1);

            // The address is appended to the waveform query command after a space.
            string send = string.Format("{0} {1}", m_pCmnData.GetCommonCmd(EnumCmnCmdType.ArbGet), m_pCmnData.ArbAddress);
            byte[] recv;

            if (ReqBinInquiry(send, out recv) == RCCommBase.RC_ERROR)
            {
                ProgressNotice(-1);
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            }

            // ブロックヘッダ(桁数＋データ長)
            int DateFormat, nLength;
            // DateFormat receives the digit width from the header. The body must hold at least 8
            // bytes so that both integers exist; a shorter or malformed block is reported as a
            // timeout.
            if (!TryGetBlockHeader(recv, out DateFormat, out nLength) || nLength < 8)
            {
                ProgressNotice(-1);
                throw new RemoteCommErrorException(Properties.Resources.CmnMsgTitle_CommTimeout, Properties.Resources.CmnMsg_CommTimeout, true);
            }

            // offset
            byte[] num = new byte[4];
            // Reversing the four bytes puts the big-endian field into the order BitConverter reads
            // on a little-endian machine; for example, 00 00 00 02 becomes 02 00 00 00 and reads
            // as 2.
            Array.Copy(recv, 25 + DateFormat, num, 0, 4);
            Array.Reverse(num);
            int arbnum = BitConverter.ToInt32(num, 0);

            //Data count
            num = new byte[4];
            Array.Copy(recv, 29 + DateFormat, num, 0, 4);
            Array.Reverse(num);
            int datacount = BitConverter.ToInt32(num, 0);

            // Example: a body length of 1032 leaves 1024 waveform bytes, copied from offset 33
            // plus the digit width.
            num = new byte[nLength - 8];
            Array.Copy(recv, 33 + DateFormat, num, 0, nLength - 8);

            // A number of 0 passes true to SetArbRecvData, and any other value passes false. The
            // waveform is then updated with the count and the number.
            m_pCmnData.SetArbRecvData(num, (arbnum == 0) ? true : false);
            m_pCmnData.UpdateWaveform(datacount, arbnum);
            ProgressNotice(-1);
        }






        //********************************************************************************
        /// <summary>
        /// Send request to instrument
        /// </summary>
        /// <param name="send"></param>
        private int ReqCommand(string send, bool bWaitBusyOff, ref string strErrCheckResp)
        {
            // Sends one command line, then the error query, and classifies the result. It returns
            // RC_ERROR when a send or receive fails, RC_RESP with the whole reply in
            // strErrCheckResp when the first comma field is not exactly 0, and RC_SUCCESS
            // otherwise. Example: 0,ok succeeds, and -113,bad returns RC_RESP with that text.
            string recv = "";

            // Cleared first, so callers see an empty string unless RC_RESP is returned.
            strErrCheckResp = "";

            // Command送信
            if (m_Comm.SendStr(send + "\n") != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }

            // Command Error Checkを送る
            // *CHECK?を送らないのは、通信不良と仕様による再送を分別が出来ないため
            // SYStem:ERRor?では#の部分で分別する

            recv = "";
            // The error query is sent even for commands that have no reply, so every command costs
            // two sends and one receive.
            string send2 = m_pCmnData.GetCommonCmd(EnumCmnCmdType.ErrCheck);
            if (m_Comm.SendStr(send2 + "\n") != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }
            if (m_Comm.ReceiveStr(out recv) != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }
            // At most one trailing newline is removed, and only from a reply longer than one
            // character; 0 followed by a newline becomes 0.
            if (recv.Length > 1 && recv[recv.Length - 1] == '\n')
            {
                recv = recv.Substring(0, recv.Length - 1);
            }

            char[] chrSeparate = { ',' };
            string[] arrayMake = recv.Split(chrSeparate);
            if (arrayMake.Length < 1)
            {
                // レスポンスは数字は取得出来るはず。取得できなければMissとする
                return RCCommBase.RC_ERROR;
            }
            else if (arrayMake[0] != "0")
            {
                // errerCode or errorMsg
                strErrCheckResp = recv;
                return RCCommBase.RC_RESP;
            }

            return RCCommBase.RC_SUCCESS;
        }

        //********************************************************************************
        /// <summary>
        /// Send inquiry to instrument
        /// </summary>
        /// <param name="send"></param>
        private int ReqInquiry(string send, out string recv)
        {
            // Sends a query line and returns its reply with one trailing newline removed; no error
            // query follows. It returns RC_ERROR when no link is open or when the send or receive
            // fails.
            recv = "";
            if (m_Comm == null)
                return RCCommBase.RC_ERROR;
            if (m_Comm.SendStr(send + "\n") != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }

            System.Threading.Thread.Sleep(4);

            if (m_Comm.ReceiveStr(out recv) != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }

            // 末尾の改行を除去
            if (recv.Length > 1 && recv[recv.Length - 1] == '\n')
            {
                // Example: 1 followed by a newline becomes 1, while a lone newline is kept because
                // its length is 1.
                recv = recv.Substring(0, recv.Length - 1);
            }

            return RCCommBase.RC_SUCCESS;
        }

        //********************************************************************************
        /// <summary>
        /// Send Binary Command to instrument
        /// </summary>
        /// <param name="send"></param>
        private int ReqBinCommad(ref byte[] byBinData, ref string strErrCheckResp)
        {
            // Sends a ready-made binary block, then checks it in a way that depends on the
            // transport. Over LAN it makes an identity-query round trip and does not read the
            // reply text. Over other transports it sends the error query and classifies the reply
            // as ReqCommand does.
            strErrCheckResp = "";

            // Command送信
            if (m_Comm.SendBinData(ref byBinData) != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }

            var recv = "";

            string send;

            // Send IDN
            if (m_CommType == EnumRemoteCtrlIF.LAN)
            {
                // On LAN the method returns RC_SUCCESS once the identity reply arrives, whatever
                // its content.
                send = m_pCmnData.GetCommonCmd(EnumCmnCmdType.Idn);
                if (ReqInquiry(send, out recv) != RCCommBase.RC_SUCCESS)
                {
                    return RCCommBase.RC_ERROR;
                }
            }

            recv = "";
            // Command Error Checkを送る
            // *CHECK?を送らないのは、通信不良と仕様による再送を分別が出来ないため
            // SYStem:ERRor?では#の部分で分別する
            if (m_CommType != EnumRemoteCtrlIF.LAN)
            {

                // The reply from the error query is handled the same way as in ReqCommand: one
                // trailing newline is removed and the first comma field is checked against 0.
                recv = "";
                string send2 = m_pCmnData.GetCommonCmd(EnumCmnCmdType.ErrCheck);
                if (m_Comm.SendStr(send2) != RCCommBase.RC_SUCCESS)
                {
                    return RCCommBase.RC_ERROR;
                }
                if (m_Comm.ReceiveStr(out recv) != RCCommBase.RC_SUCCESS)
                {
                    return RCCommBase.RC_ERROR;
                }
                if (recv.Length > 1 && recv[recv.Length - 1] == '\n')
                {
                    recv = recv.Substring(0, recv.Length - 1);
                }

                char[] chrSeparate = { ',' };
                string[] arrayMake = recv.Split(chrSeparate);
                if (arrayMake.Length < 1)
                {
                    // レスポンスは数字は取得出来るはず。取得できなければMissとする
                    return RCCommBase.RC_ERROR;
                }
                else if (arrayMake[0] != "0")
                {
                    // errerCode or errorMsg
                    strErrCheckResp = recv;
                    return RCCommBase.RC_RESP;
                }
            }

            return RCCommBase.RC_SUCCESS;
        }

        //********************************************************************************
        /// <summary>
        /// Send binary inquiry to instrument
        /// </summary>
        /// <param name="send"></param>
        private int ReqBinInquiry(string send, out byte[] recv)
        {
            // Sends a query line and receives a raw byte block. It returns RC_ERROR when no link
            // is open or when either step fails, and RC_SUCCESS otherwise, so callers test only
            // for RC_ERROR.
            recv = new byte[0];

            if (m_Comm == null)
                return RCCommBase.RC_ERROR;
            if (m_Comm.SendStr(send + "\n") != RCCommBase.RC_SUCCESS)
                return RCCommBase.RC_ERROR;

            if (m_Comm.ReceiveBinData(out recv) != RCCommBase.RC_SUCCESS)
                return RCCommBase.RC_ERROR;

            return RCCommBase.RC_SUCCESS;
        }

        //********************************************************************************
        /// <summary>
        /// Check communication status (check status byte)
        /// </summary>
        /// <param name="status"></param>
        private int CheckStatusByte(ref byte status)
        {
            // Maps any non-success result of ReadStatusByte to RC_ERROR; status holds whatever the
            // transport wrote.
            if (m_Comm.ReadStatusByte(ref status) != RCCommBase.RC_SUCCESS)
            {
                return RCCommBase.RC_ERROR;
            }

            return RCCommBase.RC_SUCCESS;
        }

        //********************************************************************************
        /// <summary>
        /// ブロックヘッダ(桁数＋データ長)を読み取り、受信データ内に収まるか確認する
        /// </summary>
        private bool TryGetBlockHeader(byte[] recv, out int nDigit, out int nLength)
        {
            // Reads the header of a block reply that starts at byte 24: one ASCII digit giving the
            // width of the length field, then that many ASCII digits giving the body length. It
            // returns false unless the whole body fits inside recv.
            nDigit = 0;
            nLength = 0;
            if (recv == null || recv.Length < 25)
                return false;
            // Subtracting 48, the code of the character 0, turns the digit character into its
            // value. The character 0 or any non-digit byte gives a value outside 1 to 9 and is
            // rejected.
            nDigit = recv[24] - 48;
            if (nDigit < 1 || nDigit > 9 || recv.Length < 25 + nDigit)
                return false;
            // Example: width 3 and the digits 512 give nLength 512. A width of at most 9 keeps the
            // value within int, and a negative parsed value is rejected.
            if (!int.TryParse(Encoding.ASCII.GetString(recv, 25, nDigit), out nLength) || nLength < 0)
                return false;
            // The body starts at 25 + nDigit, so with width 3 and length 512, recv needs at least
            // 540 bytes.
            return nLength <= recv.Length - 25 - nDigit;
        }

        /// <summary>
        /// Posts the progress-start callback to the form's thread. max is 100 for the remote memory
        /// commands and -1 for the binary transfers.
        /// </summary>
        private void ProgressStart(EnumCommProgType type, int max)
        {
            if (m_frmMain != null && m_CommProgressStart != null)
            {
                m_frmMain.BeginInvoke( m_CommProgressStart, type, max);
            }
        }

        /// <summary>
        /// Posts a progress position. Callers pass 30 for the intermediate step and -1 when an
        /// operation ends, whether it succeeded or failed.
        /// </summary>
        private void ProgressNotice(int pos)
        {
            if (m_frmMain != null && m_CommProgressNotice != null)
            {
                m_frmMain.BeginInvoke( m_CommProgressNotice, pos);
            }
        }

    }
}

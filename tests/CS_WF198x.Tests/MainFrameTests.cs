using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataCommon;
using InstrumentStandIn;
using Xunit;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// The main window's own jobs, run through FormMainFrame as Program.Main starts it, with the
    /// instrument stand-in on 127.0.0.1 where the job talks to the instrument.
    /// </summary>
    [Collection("ui")]
    public class MainFrameTests
    {
        /// <summary>
        /// Reads a non-public instance field by name from the runtime type of o. Private fields
        /// declared on a base class are not found this way, so GetField returns null and GetValue
        /// then throws NullReferenceException; a field of another type fails the cast with
        /// InvalidCastException.
        /// </summary>
        internal static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Pumps the UI until the condition holds (the worker thread posts its notices).
        /// </summary>
        internal static bool Until(Func<bool> cond, int ms = 8000)
        {
            // Polls about every 20 ms and runs the message loop in between, so a notice the worker
            // posted with BeginInvoke gets a chance to run; with the default 8000 ms that is at
            // most about 400 polls. The final cond() counts a condition that only becomes true at
            // the deadline.
            var sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return cond();
        }

        /// <summary>
        /// Saves the communication settings a user would choose in the dialog.
        /// </summary>
        internal static void Configure(TestEnv env, EnumModel model, EnumRemoteCtrlIF rif)
        {
            // Saves the settings through a manager of its own and exits it before the window or
            // the managers under test are built, so they start from what was saved.
            var cmn = new DataCommonMgr();
            cmn.Initialize(env.Frame);
            cmn.SetCommInfo(model, "", "", rif, "127.0.0.1", "");
            cmn.Exit();
        }

        [Fact]
        public void StartShowsRemoteViewOperationPanelAndLampsAndExitEndsTheWorker()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                inst.Start();
                Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
                var frm = new FormMainFrame();
                frm.Show();
                Assert.True(Until(() => inst.WaitForCommand("*IDN?", 0)));
                var remote = Get<FormRemote>(frm, "m_FormRemote");
                var ope = Get<UCtrlOperation>(frm, "m_UCtrlOperation");
                Assert.True(remote.Visible);
                Assert.False(Get<FormSequence>(frm, "m_FormSequence").Visible);
                Assert.True(Get<ToolStripButton>(frm, "Btn_Remote").Checked);
                Assert.True(ope.Controls.Find("UCtrl_OpeRmt", true)[0].Visible);
                Assert.True(Get<UCtrlStatus>(frm, "m_UCtrlStatus").Visible);

                var comm = Get<RCComm.RemoteControlMgr>(frm, "m_Comm");
                frm.Close();
                Application.DoEvents();
                Assert.Null(Get<System.Threading.Thread>(comm, "m_Thread"));
                Assert.True(inst.WaitForCommand(":SYSTem:GTL", 3000));
            }
        }

        /// <summary>
        /// With WF1983 the remote view shows one channel tab and the CH2 output button is hidden;
        /// switching the saved model to WF1984 and back must add and then remove the second channel
        /// without reopening the window.
        /// </summary>
        [Fact]
        public void ModelChangeShowsOrHidesTheSecondChannel()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1983"))
            {
                inst.Start();
                Configure(env, EnumModel.WF1983, EnumRemoteCtrlIF.LAN);
                var frm = new FormMainFrame();
                frm.Show();
                var cmn = Get<DataCommonMgr>(frm, "m_CmnData");
                var tabs = (TabControl)Get<FormRemote>(frm, "m_FormRemote").Controls.Find("Tab_ChannelChange", true)[0];
                var ch2 = Get<UCtrlOperation>(frm, "m_UCtrlOperation").Controls.Find("Btn_OutputCH2", true)[0];
                Assert.True(Until(() => cmn.ComState == EnumComState.Online));
                Assert.Single(tabs.TabPages);
                Assert.False(ch2.Visible);

                // What DlgCommSetting applies when OK is confirmed.
                inst.Model = "WF1984";
                cmn.SetCommInfo(EnumModel.WF1984, "", "", EnumRemoteCtrlIF.LAN, "127.0.0.1", "");
                Assert.True(Until(() => tabs.TabPages.Count == 2));
                Assert.True(Until(() => ch2.Visible));

                cmn.SetCommInfo(EnumModel.WF1983, "", "", EnumRemoteCtrlIF.LAN, "127.0.0.1", "");
                Assert.True(Until(() => tabs.TabPages.Count == 1));
                Assert.True(Until(() => !ch2.Visible));
                frm.Close();
            }
        }

        [Fact]
        public void SwitchViewsFollowsControlTypeAndOperationPanel()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                inst.Start();
                Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
                var frm = new FormMainFrame();
                frm.Show();
                var cmn = Get<DataCommonMgr>(frm, "m_CmnData");
                var ope = Get<UCtrlOperation>(frm, "m_UCtrlOperation");
                // PerformClick raises the toolbar button's click as a user would. The panel switch
                // is waited for through Until, because it may appear only after queued work has
                // run.
                Get<ToolStripButton>(frm, "Btn_Sequence").PerformClick();
                Assert.True(Until(() => ope.Controls.Find("UCtrl_OpeSeq", true)[0].Visible));
                Assert.Equal(EnumControlType.Sequence, cmn.ControlType);
                Assert.True(Get<FormSequence>(frm, "m_FormSequence").Visible);
                Assert.False(Get<FormRemote>(frm, "m_FormRemote").Visible);

                Get<ToolStripButton>(frm, "Btn_Remote").PerformClick();
                Assert.True(Until(() => ope.Controls.Find("UCtrl_OpeRmt", true)[0].Visible));
                Assert.Equal(EnumControlType.Remote, cmn.ControlType);
                Assert.True(Get<FormRemote>(frm, "m_FormRemote").Visible);
                frm.Close();
            }
        }

        [Fact]
        public void NothingListeningGivesTheCommunicationErrorNotice()
        {
            using (var env = new TestEnv())
            {
                Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
                var cmn = new DataCommonMgr();
                cmn.Initialize(env.Frame);
                var rmt = new DataRemote.DataRemoteMgr();
                rmt.Initialize(env.Frame, ref cmn);
                var seq = new DataSequence.DataSequenceMgr();
                seq.Initialize(env.Frame, ref cmn);
                var comm = new RCComm.RemoteControlMgr();
                comm.Initialize(env.Frame, cmn, rmt, seq);
                string title = null;
                comm.m_CommErrorNotice = (msg, t) => title = t;
                // CommandRequest returning true only shows the request was accepted. The longer 15
                // s wait leaves time for the connect attempt to fail before the error notice
                // arrives and the state falls back to Offline.
                Assert.True(comm.CommandRequest(RCComm.EnumCmdReqType.RmtRefresh));
                Assert.True(Until(() => title != null, 15000));
                Assert.Equal(EnumComState.Offline, cmn.ComState);
                // The communication manager is exited before the common manager it was given.
                comm.Exit();
                cmn.Exit();
            }
        }
    }
}

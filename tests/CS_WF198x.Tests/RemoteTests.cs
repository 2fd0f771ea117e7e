using System;
using DataCommon;
using DataRemote;
using InstrumentStandIn;
using RCComm;
using Xunit;
using static CS_WF198x.Tests.MainFrameTests;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// The Remote panel's jobs through the managers as FormMainFrame joins them, against the
    /// instrument stand-in on 127.0.0.1.
    /// </summary>
    [Collection("ui")]
    public class RemoteTests : IDisposable
    {
        readonly TestEnv env = new TestEnv();
        readonly Instrument inst = new Instrument("WF1984");
        readonly DataCommonMgr cmn = new DataCommonMgr();
        readonly DataRemoteMgr rmt = new DataRemoteMgr();
        readonly DataSequence.DataSequenceMgr seq = new DataSequence.DataSequenceMgr();
        readonly RemoteControlMgr comm = new RemoteControlMgr();
        /// <summary>
        /// Holds the message of the last error notice; null means none has arrived.
        /// </summary>
        string error;

        public RemoteTests()
        {
            inst.Start();
            Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
            // The remote and sequence managers receive the same manager object through a local
            // copy, so a reassignment made through the ref parameter would change c, not cmn.
            DataCommonMgr c = cmn;
            cmn.Initialize(env.Frame);
            rmt.Initialize(env.Frame, ref c);
            seq.Initialize(env.Frame, ref c);
            comm.Initialize(env.Frame, cmn, rmt, seq);
            comm.m_CommErrorNotice = (msg, title) => error = msg;
        }

        public void Dispose()
        {
            comm.Exit();
            cmn.Exit();
            inst.Dispose();
            env.Dispose();
        }

        /// <summary>
        /// Posts a request as the panel's buttons do and waits until the worker has done it.
        /// </summary>
        void Request(EnumCmdReqType req)
        {
            // While m_evCmdReq is signalled a request is still pending; WaitOne(0) tests it
            // without blocking. The test waits for any earlier request to clear, posts the new
            // one, and waits up to 20 s until the worker resets the event.
            var pending = Get<System.Threading.ManualResetEvent>(comm, "m_evCmdReq");
            Assert.True(Until(() => !pending.WaitOne(0)));
            Assert.True(comm.CommandRequest(req));
            Assert.True(Until(() => !pending.WaitOne(0), 20000));
            // Until with a condition that is never true simply pumps for 100 ms, so notices posted
            // after the request can still run.
            Until(() => false, 100);
        }

        double Value(EnumCommonDataID id, bool ch2 = false)
        {
            string s;
            if (ch2) rmt.GetSettingCommonCH2(id, out s); else rmt.GetSettingCommon(id, out s);
            return rmt.EngVal(s);
        }

        [Fact]
        public void ReadShowsWhatTheInstrumentHolds()
        {
            inst.Set(":SOURce1:FREQuency", "2000");
            inst.Set(":SOURce1:PULSe:DCYCle", "25");
            inst.Set(":SOURce1:FUNCtion:SQUare:DCYCle", "25");
            inst.Set(":SOURce2:VOLTage", "2.5");
            Request(EnumCmdReqType.RmtRefresh);
            Assert.Equal(2000, Value(EnumCommonDataID.freq), 3);
            Assert.Equal(25, Value(EnumCommonDataID.duty), 3);
            Assert.Equal(100, Value(EnumCommonDataID.duty_high), 3);
            Assert.Equal(2.5, Value(EnumCommonDataID.ampl, true), 3);
        }

        [Fact]
        public void UpdateSendsEditedValuesAndRefusesOutOfRange()
        {
            Assert.True(rmt.SetSettingCommon(EnumCommonDataID.freq, rmt.EngVal("1.5k").ToString(), 0, false));
            Assert.True(rmt.SetSettingCommonCH2(EnumCommonDataID.ampl, rmt.EngVal("1.2").ToString(), 0, false));
            // A refused value returns false and leaves 1.5k in place, so the update still sends
            // 1500 and no error arrives. The final 3 in the Assert.Equal calls is the number of
            // decimal places compared.
            Assert.False(rmt.SetSettingCommon(EnumCommonDataID.freq, rmt.EngVal("100M").ToString(), 0, false));
            Request(EnumCmdReqType.RmtUpdate);
            Assert.Equal(1500, double.Parse(inst.Get(":SOURce1:FREQuency")), 3);
            Assert.Equal(1.2, double.Parse(inst.Get(":SOURce2:VOLTage")), 3);
            Assert.Null(error);
        }

        [Fact]
        public void OutputsSwitchTheInstrumentOutputs()
        {
            Request(EnumCmdReqType.OutpOn);
            Request(EnumCmdReqType.OutpOnCH2);
            Assert.Equal("1", inst.Get(":OUTPut1"));
            Assert.Equal("1", inst.Get(":OUTPut2"));
            Assert.True(cmn.OutpState && cmn.OutpStateCH2);
            Request(EnumCmdReqType.OutpOff);
            Assert.Equal("0", inst.Get(":OUTPut1"));
            Assert.False(cmn.OutpState);
        }

        [Fact]
        public void SyncAndMemoryClearReachTheInstrument()
        {
            Request(EnumCmdReqType.RmtSync);
            Assert.True(inst.WaitForCommand(":SOURce:PHASe:INITiate", 1000));
            inst.Set(":SOURce1:FREQuency", "2000");
            Request(EnumCmdReqType.RmtRefresh);
            Assert.Equal(2000, Value(EnumCommonDataID.freq), 3);
            Request(EnumCmdReqType.RmtMemRst);
            Assert.True(inst.WaitForCommand("*RST", 1000));
            // After *RST the test expects a freshly read frequency of 1000.
            Assert.Equal(1000, Value(EnumCommonDataID.freq), 3);
        }

        [Fact]
        public void StatusLampsFollowTheInstrumentAndClearWhenDisconnected()
        {
            // 1 | 16 is 17, so bits 0 and 4 are set; the test expects these to show as the CH1
            // overload and overheat lamps. In the same way, 1 << 10 (1024) is expected to show as
            // the CH2 overload lamp.
            inst.QuestionableCondition = 1 | 16;
            Request(EnumCmdReqType.RmtRefresh);
            Assert.True(cmn.IsOvldStatus(EnumOvldStatusBit.CH1_OverLoad));
            Assert.True(cmn.IsOverHeat(EnumOverHeatBit.OverHeat));
            inst.QuestionableCondition = 0;
            // No request is made here, yet the lamps must clear within the Until wait.
            Assert.True(Until(() => !cmn.IsOvldStatus(EnumOvldStatusBit.CH1_OverLoad) && !cmn.IsOverHeat(EnumOverHeatBit.OverHeat)));

            inst.QuestionableCondition = 1 << 10;
            Request(EnumCmdReqType.RmtRefresh);
            Assert.True(cmn.IsOvldStatus(EnumOvldStatusBit.CH2_OverLoad));
            Request(EnumCmdReqType.Disconnect);
            Assert.Equal(EnumComState.Offline, cmn.ComState);
            Assert.False(cmn.IsOvldStatus(EnumOvldStatusBit.CH2_OverLoad));
        }

        [Fact]
        public void InstrumentErrorIsReported()
        {
            Request(EnumCmdReqType.RmtRefresh);
            // The error is queued only after a refresh, so it is picked up during the update and
            // its code -222 must appear in the notice text.
            inst.QueueError("-222,\"Data out of range\"");
            Request(EnumCmdReqType.RmtUpdate);
            Assert.True(Until(() => error != null));
            Assert.Contains("-222", error);
        }
    }
}

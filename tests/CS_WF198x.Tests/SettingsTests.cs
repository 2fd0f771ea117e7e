/*
 * Three facts check that settings come back as they were: the common manager's model and link
 * settings, written by Exit and read by a new Initialize, and the remote and sequence managers'
 * settings, saved to a file and loaded back. Each fact makes its own TestEnv, so the managers
 * write under a fresh temporary folder and post to a fresh form. A common manager is initialized
 * first in each fact, because the remote and sequence managers are handed it by ref.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataCommon;
using Xunit;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// The settings each data manager keeps in its files come back as they were saved.
    /// </summary>
    [Collection("ui")]
    public class SettingsTests
    {
        [Fact]
        public void CommonSettingsSavedAtExitAreReadAtInitialize()
        {
            using (var env = new TestEnv())
            {
                // The log of an earlier run is kept when this run logs.
                string log = Application.StartupPath + "\\Log\\" + "\\RemoteComm.log";
                // A line written before Initialize stands for an earlier run's log; the asserts
                // after Exit show it stays first, so this run's entry is added after it rather
                // than replacing the file.
                Directory.CreateDirectory(Application.StartupPath + "\\Log\\");
                File.WriteAllText(log, "earlier run\r\n");
                var cmn = new DataCommonMgr();
                cmn.Initialize(env.Frame);

                // The communication setting dialog: WF1983 changed to WF1984 and confirmed.
                var dlg = new DlgCommSetting(ref cmn);
                // The handler runs once the dialog is on screen, so its controls exist when the
                // model is picked and OK is clicked, and ShowDialog then returns OK.
                dlg.Shown += delegate
                {
                    ((ComboBox)dlg.Controls.Find("Cmb_Model", true)[0]).SelectedValue = "WF1984";
                    ((Button)dlg.Controls.Find("Btn_OK", true)[0]).PerformClick();
                };
                // The SequenceTests helper is given OK as its answer; exactly one text must be
                // recorded while the dialog runs.
                using (var boxes = new SequenceTests.Boxes(DialogResult.OK))
                {
                    Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                    Assert.Single(boxes.Texts);
                }
                Assert.Equal(EnumModel.WF1984, cmn.Model);
                Assert.Equal("0x0075", cmn.ProductID);

                // These values, not the dialog's, are what Exit has to write and the next manager
                // has to read back.
                cmn.SetCommInfo(EnumModel.WF1984, "", "", EnumRemoteCtrlIF.LAN, "127.0.0.1", "A12");
                cmn.AddLogCommEvent("this run");
                cmn.Exit();
                Assert.Equal(new[] { "earlier run" }, File.ReadAllLines(log).Take(1));
                Assert.EndsWith("this run", File.ReadAllLines(log).Last());
                File.Delete(log);

                // A second manager on the same TestEnv can only get these values from what the
                // first one's Exit left in the temporary folder.
                var again = new DataCommonMgr();
                again.Initialize(env.Frame);
                Assert.Equal(EnumModel.WF1984, again.Model);
                Assert.Equal(EnumRemoteCtrlIF.LAN, again.RemoteCtrlIF);
                Assert.Equal("127.0.0.1", again.IPAddress);
                Assert.Equal("A12", again.SerialNo);
                again.Exit();
            }
        }

        [Fact]
        public void RemoteSettingsFileLoadsBack()
        {
            using (var env = new TestEnv())
            {
                var cmn = new DataCommonMgr();
                cmn.Initialize(env.Frame);
                var rmt = new DataRemote.DataRemoteMgr();
                rmt.Initialize(env.Frame, ref cmn);
                Assert.True(rmt.SetSettingCommon(DataRemote.EnumCommonDataID.freq, "2500", 0, false));
                Assert.True(rmt.SetSettingCommon(DataRemote.EnumCommonDataID.ofs, "1.5", 0, false));
                string freq, ofs, err = "";
                rmt.GetSettingCommon(DataRemote.EnumCommonDataID.freq, out freq);
                rmt.GetSettingCommon(DataRemote.EnumCommonDataID.ofs, out ofs);
                string path = env.File("remote.xml");
                Assert.True(rmt.SaveFileSetting(path));

                // Checking that the frequency differs after the clear proves that the later
                // equality comes from the file and not from values left in memory.
                rmt.ClearSettingData();
                string cleared, freq2, ofs2;
                rmt.GetSettingCommon(DataRemote.EnumCommonDataID.freq, out cleared);
                Assert.NotEqual(freq, cleared);
                // err is used as the assert message, so a failed load shows its reason.
                Assert.True(rmt.LoadFileSetting(path, ref err), err);
                rmt.GetSettingCommon(DataRemote.EnumCommonDataID.freq, out freq2);
                rmt.GetSettingCommon(DataRemote.EnumCommonDataID.ofs, out ofs2);
                Assert.Equal(freq, freq2);
                Assert.Equal(ofs, ofs2);

                string junk = env.File("junk.xml"), reason = "";
                System.IO.File.WriteAllText(junk, "not a settings file");
                Assert.False(rmt.LoadFileSetting(junk, ref reason));
                Assert.NotEmpty(reason);
                cmn.Exit();
            }
        }

        [Fact]
        public void SequenceFileWithTwoStepsLoadsBack()
        {
            using (var env = new TestEnv())
            {
                var cmn = new DataCommonMgr();
                cmn.Initialize(env.Frame);
                var seq = new DataSequence.DataSequenceMgr();
                seq.Initialize(env.Frame, ref cmn);
                Assert.True(seq.AddStepData());
                Assert.True(seq.AddStepData());
                Assert.True(seq.SetStepCommonData(1, DataSequence.EnumCmnDataID.time, "0.25"));
                string path = env.File("seq.xml");
                Assert.True(seq.SaveFileSetting(path));

                var other = new DataSequence.DataSequenceMgr();
                other.Initialize(env.Frame, ref cmn);
                string err = "", time;
                Assert.True(other.LoadFileSetting(path, ref err), err);
                Assert.Equal(2, other.StepDataCount);
                other.GetStepCommonData(1, DataSequence.EnumCmnDataID.time, out time);
                string saved;
                // The expected time is read back from the saving manager rather than written as
                // 0.25, so the check does not depend on how stored times are formatted.
                seq.GetStepCommonData(1, DataSequence.EnumCmnDataID.time, out saved);
                Assert.Equal(saved, time);
                cmn.Exit();
            }
        }
    }
}

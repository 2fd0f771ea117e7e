/*
 * Drives the waveform editor end to end through its menu items and private handlers, reaching
 * non-public methods by reflection with Call and answering modal dialogs with Answer's polling
 * timer. Each test runs inside Editor, which starts an Instrument for model WF1984, configures LAN
 * remote control, shows the main frame, waits for it to go Online and opens the editor from the
 * Remote view before handing the newest DlgArbMain to the job. Most tests load a 1024-sample wave
 * with Load and compare what is read back with Samples. An Answer timer has to be started before
 * the call that opens its dialog, because that call blocks until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArbMain;
using DataArbMain;
using DataCommon;
using InstrumentStandIn;
using MainWaveControl;
using Xunit;
using static CS_WF198x.Tests.MainFrameTests;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// The waveform editor's jobs, opened from the main window as a user opens it, with the
    /// instrument stand-in on 127.0.0.1. Modal dialogs are answered by a timer, as a user would.
    /// </summary>
    [Collection("ui")]
    public class ArbEditorTests
    {
        /// <summary>
        /// Only non-public instance methods are found, by name alone. The args array itself is
        /// handed to Invoke, so a value a method writes back to a ref or out parameter lands in the
        /// caller's array; ConvMemToTxt and the memory-file writers below are read that way.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Runs act once on the first visible open form of type T (a modal dialog a menu shows).
        /// </summary>
        static Timer Answer<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            // The Tick runs on the UI thread. The message loop of a modal dialog still dispatches
            // it, so the timer fires while ShowDialog holds the test's call.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // which narrows the match when the form type alone is too broad: the print test
                // passes Form with a filter for modal forms that have an AcceptButton.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (which == null || which(x)));
                if (f == null) return;
                // Stopped before act runs, so each Answer acts on exactly one dialog. A dialog
                // that never appears leaves the timer polling.
                t.Stop();
                act(f);
            };
            t.Start();
            return t;
        }

        static void ClickOk(Utility.DlgMessageBox box)
        {
            // Btn_01 is pressed as OK; the File > Close test presses Btn_02 to answer Cancel.
            Get<Button>(box, "Btn_01").PerformClick();
        }

        /// <summary>
        /// Starts the program on the stand-in, opens the editor from the Remote view (Tool >
        /// Waveform editor) and runs the job in it; the main window is closed on every path.
        /// </summary>
        static void Editor(Action<TestEnv, Instrument, DlgArbMain> job)
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                inst.Start();
                // The configuration is written before FormMainFrame is constructed.
                Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
                var frm = new FormMainFrame();
                try
                {
                    frm.Show();
                    // The editor is opened only once the communication state has reached Online.
                    Assert.True(Until(() => Get<DataCommonMgr>(frm, "m_CmnData").ComState == EnumComState.Online));
                    var remote = Get<FormRemote>(frm, "m_FormRemote");
                    Menu(remote, "Menu_04_02");
                    // The editor the menu item just opened is the last entry of the Remote view's
                    // m_ArbPopups.
                    job(env, inst, Get<List<DlgArbMain>>(remote, "m_ArbPopups").Last());
                }
                finally { frm.Close(); }
            }
        }

        static void Menu(Control dlg, string item) { Get<ToolStripMenuItem>(dlg, item).PerformClick(); }

        /// <summary>
        /// A data count of 1024 (Options > Length and units) and a text file of the samples opened.
        /// </summary>
        static void Load(TestEnv env, DlgArbMain dlg, short[] wave)
        {
            // The data count is set first so that the 1024 lines of the file fill the whole wave.
            SetDataCont(dlg, 1024);
            File.WriteAllLines(env.File("w0.txt"), wave.Select(v => v.ToString()));
            Assert.True((bool)Call(dlg, "OpenTxtProcess", env.File("w0.txt")));
        }

        static UCtrlMainWave Wave(DlgArbMain dlg) { return Get<UCtrlMainWave>(dlg, "UCtrl_MainWave"); }

        static short[] Samples(DlgArbMain dlg, int n)
        {
            // One GetWaveData call for each index from 0 to n-1.
            return Enumerable.Range(0, n).Select(i => Wave(dlg).GetWaveData(i)).ToArray();
        }

        /// <summary>
        /// What the configuration dialog commits for a data count (Options > Length and units, OK).
        /// </summary>
        static void SetDataCont(DlgArbMain dlg, int n)
        {
            // SetDataCont alone does not change the length; BufToMainData commits it, after which
            // GetMainData returns the new count.
            var set = Get<ArbSetting>(dlg, "m_ArbSetting");
            set.SetDataCont(n);
            set.BufToMainData();
        }

        static short[] Sine(int n)
        {
            // One full period over n samples at amplitude 30000, inside ±32767. For n = 1024, i =
            // 256 gives 30000 and i = 512 rounds to 0.
            return Enumerable.Range(0, n).Select(i => (short)Math.Round(30000 * Math.Sin(2 * Math.PI * i / n))).ToArray();
        }

        [Fact]
        public void EditorOpensFromRemoteAndSequenceAndFileNewOpensASecond()
        {
            Editor((env, inst, dlg) =>
            {
                Assert.True(dlg.Visible);
                // File > New from an editor opens a second editor, listed in the first one's
                // m_ArbPopups; Single also checks there is only one.
                Menu(dlg, "Menu01_00");
                DlgArbMain second = Get<List<DlgArbMain>>(dlg, "m_ArbPopups").Single();
                Assert.True(second.Visible);
                second.Dispose();
                dlg.Dispose();

                // Both editors are disposed, so the main frame is reached through the first
                // editor's m_CmnData to check that the sequence window opens its own editor.
                var frm = Get<DataCommonMgr>(dlg, "m_CmnData").MainFrame;
                Get<ToolStripButton>(frm, "Btn_Sequence").PerformClick();
                var seq = Get<FormSequence>(frm, "m_FormSequence");
                Assert.True(Until(() => seq.Visible));
                Get<ToolStripButton>(seq, "Tool_04").PerformClick();
                Assert.True(Get<List<DlgArbMain>>(seq, "m_ArbPopups").Single().Visible);
            });
        }

        [Fact]
        public void TextAndBinaryFilesGiveBackTheSamplesAndANonWaveFileShowsTheLoadError()
        {
            Editor((env, inst, dlg) =>
            {
                short[] sine = Sine(1024);
                Load(env, dlg, sine);
                Assert.Equal(sine, Samples(dlg, 1024));
                // Both formats are written while the data count is still 1024.
                Assert.True((bool)Call(dlg, "SaveWdbProcess", env.File("w.wdb")));
                Assert.True((bool)Call(dlg, "SaveTxtProcess", env.File("w.txt")));

                // The .wdb settings block brings the data count back.
                SetDataCont(dlg, 4096);
                // The count was moved to 4096 first, so reading 1024 afterwards shows it came from
                // the file.
                Assert.True((bool)Call(dlg, "OpenWdbProcess", env.File("w.wdb")));
                Assert.Equal(1024, Get<ArbSetting>(dlg, "m_ArbSetting").GetMainData());
                Assert.Equal(sine, Samples(dlg, 1024));
                // A shorter file leaves zeros after it, not the samples of an earlier file.
                File.WriteAllLines(env.File("short.txt"), sine.Take(512).Select(v => v.ToString()));
                Assert.True((bool)Call(dlg, "OpenTxtProcess", env.File("short.txt")));
                // new short[512] is 512 zeros, compared with samples 512 to 1023.
                Assert.Equal(new short[512], Samples(dlg, 1024).Skip(512));
                Assert.True((bool)Call(dlg, "OpenTxtProcess", env.File("w.txt")));
                Assert.Equal(sine, Samples(dlg, 1024));

                File.WriteAllText(env.File("no.txt"), "hello\nno wave here\n");
                string shown = null;
                // Started before the call because OpenTxtProcess shows the error box modally and
                // returns false only after ClickOk closes it.
                Answer<Utility.DlgMessageBox>(b => { shown = Get<Label>(b, "Lbl_Message").Text; ClickOk(b); });
                Assert.False((bool)Call(dlg, "OpenTxtProcess", env.File("no.txt")));
                Assert.Equal(ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer), shown);
            });
        }

        [Fact]
        public void MemoryFileWithFewerThan4096PointsOpensAgain()
        {
            Editor((env, inst, dlg) =>
            {
                short[] sine = Sine(1024);
                Load(env, dlg, sine);
                // What File > Save memory file writes for the array filter.
                using (var w = new BinaryWriter(File.Create(env.File("m.mem"))))
                {
                    // Kept as arrays so that any value the methods write back to their ref
                    // parameter at index 1 can be read afterwards; data[1] and head[1] are then
                    // passed to SaveArbMemoryFooter.
                    object[] head = { w, (ushort)0, EnumArbTransferType.ARRAY, 0 };
                    Call(dlg, "SaveArbMemoryHeader", head);
                    object[] data = { w, (ushort)0, EnumArbTransferType.ARRAY, 0, 0, 0 };
                    Call(dlg, "SaveArbMemoryData", data);
                    Call(dlg, "SaveArbMemoryFooter", w, data[1], head[1]);
                }
                // CTRL_POINT goes in as the type, so the ARRAY read back from args[3] at 1081 must
                // come from the file. args[1] receives the point count and args[2] the error text,
                // used as the assertion message.
                object[] args = { env.File("m.mem"), 0, "", EnumArbTransferType.CTRL_POINT };
                Assert.True((bool)Call(dlg, "ConvMemToTxt", args), (string)args[2]);
                Assert.Equal(1024, args[1]);
                Assert.Equal(EnumArbTransferType.ARRAY, args[3]);
                // work.txt is written relative to the current directory and deleted after the
                // check.
                Assert.Equal(sine.Select(v => v.ToString()), File.ReadAllLines("work.txt"));
                File.Delete("work.txt");

                // A plain text wave file is not a memory file, so the conversion fails with the
                // WrongFileFormat message in bad[2].
                object[] bad = { env.File("w0.txt"), 0, "", EnumArbTransferType.ARRAY };
                Assert.False((bool)Call(dlg, "ConvMemToTxt", bad));
                Assert.Equal(ErrorMsgManager.GetErrorMsg(ErrorCode.WrongFileFormat), bad[2]);
            });
        }

        [Fact]
        public void MarkersCutPasteDeleteUndoRedoZoomScrollAndCursor()
        {
            Editor((env, inst, dlg) =>
            {
                short[] sine = Sine(1024);
                Load(env, dlg, sine);
                UCtrlMainWave w = Wave(dlg);
                w.SetMarkPosText(EnumMenuType.Width);

                // Typed marker: Enter moves on like Tab, and leaving the box applies it (Leave needs
                // real focus, which a display without a window manager does not give).
                var txtA = Get<TextBox>(w, "Txt_MarkA0");
                w.ActiveControl = txtA;
                txtA.Text = "0.25";                                    // user units 0..1 (the default)
                // OnKeyPress with '\r' stands for the Enter key; focus must then leave the box.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(txtA, new object[] { new KeyPressEventArgs('\r') });
                Assert.NotSame(txtA, w.ActiveControl);
                Call(w, "Txt_MarkA0_Leave", txtA, EventArgs.Empty);   // what the focus change raises
                // 0.25 of the 0..1 user range over 1024 samples is address 256.
                Assert.Equal(256, w.MarkPosA);

                // Dragged marker B: press on its line, move, release; the cursor readout follows.
                var pic = Get<PictureBox>(w, "Pic_Wave");
                // The press at y = 5 lands on marker B's line at its client x position, which
                // starts a marker drag.
                int bx = (int)(double)Call(w, "GetMarkClientPosX", DrugMark.B);
                int to = pic.ClientSize.Width / 2;
                Call(w, "Pic_Wave_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, bx, 5, 0));
                Call(w, "Pic_Wave_MouseMove", pic, new MouseEventArgs(MouseButtons.Left, 0, to, 50, 0));
                Call(w, "Pic_Wave_MouseUp", pic, new MouseEventArgs(MouseButtons.Left, 1, to, 50, 0));
                // to is half the picture width, about address 512; the range allows for
                // pixel-to-address rounding.
                Assert.InRange(w.MarkPosB, 509, 515);
                var set = Get<ArbSetting>(dlg, "m_ArbSetting");
                Assert.Equal(set.AddrToUnit((double)Call(w, "ClientPosToAddr", to), 8, true), Get<Label>(w, "Lbl_XPos").Text);
                Assert.Equal(set.DataToUnit((double)Call(w, "ClientPosToData", 50), 8, true), Get<Label>(w, "Lbl_YPos").Text);

                pic.Focus();
                // With A at 256 and B at 512, cut removes samples 256 to 511, so sample 512 moves
                // to 256 and B follows to 256.
                w.MarkPosB = 512;
                Menu(dlg, "Menu02_03");          // cut
                Assert.Equal(sine[512], w.GetWaveData(256));
                Assert.Equal(256, w.MarkPosB);
                Menu(dlg, "Menu02_05");          // paste
                Assert.Equal(sine, Samples(dlg, 1024));
                Menu(dlg, "Menu02_06");          // delete
                Assert.Equal(sine[512], w.GetWaveData(256));
                Menu(dlg, "Menu02_01");          // undo
                Assert.Equal(sine, Samples(dlg, 1024));
                Assert.True(Get<ToolStripMenuItem>(dlg, "Menu02_02").Enabled);
                Menu(dlg, "Menu02_02");          // redo
                Assert.Equal(sine[512], w.GetWaveData(256));
                // Copy does not replace the undo entry, so the following undo still reverts the
                // delete.
                Menu(dlg, "Menu02_04");          // copy keeps the undo of the delete
                Menu(dlg, "Menu02_01");
                Assert.Equal(sine, Samples(dlg, 1024));

                Get<ComboBox>(w, "Cmb_ZoomX").SelectedIndex = 2;
                // Zoom index 2 shows 256 of the 1024 samples.
                Assert.Equal(256, w.DispArea.Width);
                Get<HScrollBar>(w, "Scrl_Horizontal").Value = 512;
                Assert.Equal(512, w.DispArea.X);
                // Zoomed in on 512..768: B typed inside the view stays there; in scope mode an A
                // typed past B moves the pair with its width.
                var txtB = Get<TextBox>(w, "Txt_MarkB0");
                txtB.Text = "0.5625";
                Call(w, "Txt_MarkB0_Leave", txtB, EventArgs.Empty);
                // 0.5625 × 1024 = 576.
                Assert.Equal(576, w.MarkPosB);
                txtA.Text = "0.5";
                Call(w, "Txt_MarkA0_Leave", txtA, EventArgs.Empty);
                Get<CheckBox>(w, "Chk_Scope").Checked = true;
                txtA.Text = "0.625";
                Call(w, "Txt_MarkA0_Leave", txtA, EventArgs.Empty);
                // A at 512 and B at 576 give a width of 64; in scope mode A typed as 0.625 (640)
                // takes B to 704.
                Assert.Equal(new[] { 640d, 704d }, new[] { w.MarkPosA, w.MarkPosB });
                Get<ComboBox>(w, "Cmb_ZoomY").SelectedIndex = 1;
                // Y zoom index 1 gives a display height of 32767.
                Assert.Equal(32767, w.DispArea.Height);
            });
        }

        [Fact]
        public void ConfigurationOkIsShownAndCancelKeepsTheOldValues()
        {
            Editor((env, inst, dlg) =>
            {
                var set = Get<ArbSetting>(dlg, "m_ArbSetting");
                var config = Get<ToolStripMenuItem>(dlg, "Menu04_02");
                // The Leave handler is called so the typed count is taken in before the button is
                // pressed.
                Action<DlgArbConfig, string, Button> edit = (c, count, button) =>
                {
                    Get<ComboBox>(c, "Cmb_UnitX").SelectedIndex = (int)EnumArbUnitTypeX.Addr;
                    Get<TextBox>(c, "Txt_DataCont").Text = count;
                    Call(c, "Txt_DataCont_Leave", c, EventArgs.Empty);
                    button.PerformClick();
                };

                Answer<DlgArbConfig>(c => edit(c, "1024", Get<Button>(c, "Btn_OK")));
                config.PerformClick();
                Assert.Equal(1024, set.GetMainData());
                // With Addr units the X unit label reads [Word], and the view spans the new data
                // count.
                Assert.Equal("[Word]", Get<Label>(Wave(dlg), "Lbl_UnitX1").Text);
                Assert.Equal(1024, Wave(dlg).DispArea.Width);

                // Units and count are both changed, but Cancel must leave DataCont at 1024 and the
                // X unit at Addr.
                Answer<DlgArbConfig>(c => { Get<ComboBox>(c, "Cmb_UnitX").SelectedIndex = (int)EnumArbUnitTypeX.User; edit(c, "2048", Get<Button>(c, "Btn_Cancel")); });
                config.PerformClick();
                Assert.Equal(1024, set.DataCont);
                Assert.Equal(EnumArbUnitTypeX.Addr, set.UnitTypeX);

                // User X from 1 to 2: half that span is half the data.
                set.UnitTypeX = EnumArbUnitTypeX.User;
                set.SetUserMaxX(2);
                set.SetUserMinX(1);
                set.BufToMainData();
                // The user span 1..2 is 1 wide, so 0.5 of it is half of 1024 samples.
                Assert.Equal(512, set.UnitToWidth("0.5"));
            });
        }

        [Fact]
        public void WaveGoesToInstrumentMemoryAsArrayAndControlPointsComesBackAndIsCleared()
        {
            Editor((env, inst, dlg) =>
            {
                // Rises by 80 per sample from -20480 and peaks at 20480 at i = 512, then falls,
                // keeping every value inside ±32767.
                short[] tri = Enumerable.Range(0, 1024).Select(i => (short)(i < 512 ? -20480 + 80 * i : 20480 - 80 * (i - 512))).ToArray();
                Load(env, dlg, tri);
                Action<DlgWaveMemOperation, int, string, int> send = (d, no, name, type) =>
                {
                    Get<ComboBox>(d, "Cmb_ArbAddr").SelectedIndex = no - 1;
                    Get<TextBox>(d, "Txt_MemName").Text = name;
                    // Transfer type index 0 sends the samples as an array, index 1 as control
                    // points.
                    Get<ComboBox>(d, "Cmb_TransferType").SelectedIndex = type;
                    Get<Button>(d, "Btn_OK").PerformClick();
                };

                Answer<DlgWaveMemOperation>(d => send(d, 1, "Tri", 0));
                Menu(dlg, "Menu03_05");
                Assert.True(Until(() => inst.GetArbData(1) != null));
                Assert.Equal("Tri", inst.GetArbName(1).Trim());
                Answer<DlgWaveMemOperation>(d => send(d, 2, "TriCP", 1));
                Menu(dlg, "Menu03_05");
                Assert.True(Until(() => inst.GetArbData(2) != null));
                // The assertion expects 26 bytes, 8 plus 6 for each of three points, matching the
                // triangle's corners at 0, 512 and 1023.
                Assert.Equal(8 + 3 * 6, inst.GetArbData(2).Length);

                foreach (int no in new[] { 1, 2 })
                {
                    // The wave is cleared first, so sample 512 reads 0 until the read from memory
                    // arrives.
                    Wave(dlg).EditDeleteClickProcess();
                    Assert.Equal(0, Wave(dlg).GetWaveData(512));
                    Answer<DlgWaveMemOperation>(d => { Get<ComboBox>(d, "Cmb_ArbAddr").SelectedIndex = no - 1; Get<Button>(d, "Btn_OK").PerformClick(); });
                    Menu(dlg, "Menu03_07");
                    // The read completes asynchronously, so the test waits for the peak near 20480
                    // to reappear.
                    Assert.True(Until(() => Wave(dlg).GetWaveData(512) > 20400));
                    // Control points come back through a 32-bit X scale: within a step of 1.
                    Assert.All(Samples(dlg, 1024).Zip(tri, (a, b) => Math.Abs(a - b)), d => Assert.InRange(d, 0, no - 1));
                }

                Answer<DlgWaveMemOperation>(d => Get<Button>(d, "Btn_OK").PerformClick());
                Menu(dlg, "Menu03_06");
                Assert.True(inst.WaitForCommand(":TRAC:DELete 1", 5000));
            });
        }

        [Fact]
        public void NamesTheTransferDialogRefusesKeepItOpen()
        {
            Editor((env, inst, dlg) =>
            {
                var refused = new List<bool>();
                Answer<DlgWaveMemOperation>(d =>
                {
                    var name = Get<TextBox>(d, "Txt_MemName");
                    // A 21-character name and one with a non-ASCII character; each must leave the
                    // dialog open with DialogResult None and the whole name selected.
                    foreach (string s in new[] { new string('A', 21), "Caf\u00e9" })
                    {
                        name.Text = s;
                        Get<Button>(d, "Btn_OK").PerformClick();
                        refused.Add(d.Visible && d.DialogResult == DialogResult.None && name.SelectionLength == s.Length);
                    }
                    Get<Button>(d, "Btn_Cancel").PerformClick();
            });
            Menu(dlg, "Menu03_05");
            Assert.Equal(new[] { true, true }, refused);
            // No refused name may reach the instrument as trace data.
            Assert.DoesNotContain(inst.Received, c => c.StartsWith(":TRAC:DATA"));
            });
        }

        [Fact]
        public void AReadGoesToTheAskingEditorAfterAnotherHasClosed()
        {
            Editor((env, inst, first) =>
            {
                SetDataCont(first, 1024);
                // The test expects the first sample of this memory to read back as 12345.
                inst.SetArbData(3, "W", new byte[] { 0, 0, 0, 0, 0, 0, 0, 1, 0x30, 0x39 });
                Menu(first, "Menu01_00");
                DlgArbMain second = Get<List<DlgArbMain>>(first, "m_ArbPopups").Single();
                // Closing the second editor shows a message box, answered OK, and the window is
                // disposed.
                Answer<Utility.DlgMessageBox>(ClickOk);
                second.Close();
                Assert.True(second.IsDisposed);
                // File > Close answered Cancel keeps the window and its wave memory.
                Answer<Utility.DlgMessageBox>(b => Get<Button>(b, "Btn_02").PerformClick());
                Menu(first, "Menu01_07");
                // A nonzero MemHndl shows the wave memory was kept.
                Assert.True(first.Visible && Wave(first).MemHndl != 0);

                Answer<DlgWaveMemOperation>(d => { Get<ComboBox>(d, "Cmb_ArbAddr").SelectedIndex = 2; Get<Button>(d, "Btn_OK").PerformClick(); });
                Menu(first, "Menu03_07");
                // The read reply still reaches the first editor after the second one has closed.
                Assert.True(Until(() => Wave(first).GetWaveData(0) == 12345));
            });
        }

        [Fact]
        public void PrintGoesToPrintDocumentPrint()
        {
            Editor((env, inst, dlg) =>
            {
                // The print dialog is found as a modal form with an AcceptButton and accepted.
                Answer<Form>(f => f.AcceptButton.PerformClick(), f => f.Modal && f.AcceptButton != null);
                // These machines have no printer: the job ends in PrintDocument.Print().
                var e = Assert.Throws<System.Drawing.Printing.InvalidPrinterException>(() => Wave(dlg).PrintWave());
                // The stack trace shows the exception came from PrintDocument.Print.
                Assert.Contains("PrintDocument.Print", e.StackTrace);
            });
        }
    }
}

/*
 * The arbitrary-wave editor is opened on real managers, and its Create, Calculation, Spline and
 * Elastic tools are driven through their own controls; samples and markers are then read from the
 * main wave control. Editor builds the managers, shows the dialog and runs a UI timer that answers
 * message boxes and file dialogs while a fact waits inside a click or a modal loop. It records
 * each message text, so facts can assert which errors appeared. Samples are read at fractions of
 * DataCont, so the expectations hold for any data length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArbMain;
using CalcControl;
using CalcCreateControl;
using CreateWaveControl;
using DataCommon;
using Declare;
using ElasticControl;
using MainWaveControl;
using SplineControl;
using Xunit;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// The waveform editor's tools (Create, Calculation, Spline, Elastic) driven through their own
    /// controls as DlgArbMain joins them. Message boxes and file dialogs are answered as a user
    /// would: OK, or the file named in FilePath.
    /// </summary>
    [Collection("ui")]
    public class ToolsTests
    {
        /// <summary>
        /// These flags reach the private file-dialog fields, the main wave's mouse handlers and
        /// Control.OnLeave.
        /// </summary>
        const BindingFlags NonPublic = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The editor as the Remote view's Tool menu opens it, on managers made as FormMainFrame
        /// makes them.
        /// </summary>
        sealed class Editor : IDisposable
        {
            /// <summary>
            /// Field initializers run in declaration order, so the temporary folder and the form
            /// exist before the managers that use them are made.
            /// </summary>
            readonly TestEnv env = new TestEnv();
            readonly DataCommonMgr cmn = new DataCommonMgr();
            readonly RCComm.RemoteControlMgr comm = new RCComm.RemoteControlMgr();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            /// inside a modal dialog's loop or DoEvents; this is how Answer reaches a dialog that
            /// blocks a click.
            /// </summary>
            readonly Timer answer = new Timer { Interval = 100 };
            public readonly DlgArbMain Dlg;
            public readonly UCtrlMainWave Main;
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// The next file dialog that appears takes this path, and then it is reset to null, so
            /// it must be set again before each file dialog.
            /// </summary>
            public string FilePath;
            public int FilterIndex = 1;

            public Editor()
            {
                // c and cmn name the same manager, but only the local is passed by ref; if
                // Initialize reassigned it, comm and the dialog would still get cmn.
                DataCommonMgr c = cmn;
                c.Initialize(env.Frame);
                var rmt = new DataRemote.DataRemoteMgr();
                rmt.Initialize(env.Frame, ref c);
                var seq = new DataSequence.DataSequenceMgr();
                seq.Initialize(env.Frame, ref c);
                comm.Initialize(env.Frame, cmn, rmt, seq);
                // Show rather than ShowDialog, so the constructor returns and the facts can drive
                // the dialog on the same thread.
                Dlg = new DlgArbMain(cmn, comm);
                Dlg.Show();
                Main = Tool<UCtrlMainWave>("UCtrl_MainWave");
                answer.Tick += Answer;
                answer.Start();
            }

            public T Tool<T>(string name)
            {
                return MainFrameTests.Get<T>(Dlg, name);
            }

            public int DataCont
            {
                get { return Tool<DataArbMain.ArbSetting>("m_ArbSetting").DataCont; }
            }

            /// <summary>The main wave's sample at a fraction of the data length.</summary>
            public short At(double x)
            {
                // The fraction is multiplied and then truncated: with a length of 8000, At(0.125)
                // reads sample 1000.
                return Main.GetWaveData((int)(x * DataCont));
            }

            public void Click(string name)
            {
                Tool<Button>(name).PerformClick();
            }

            void Answer(object sender, EventArgs e)
            {
                // The open forms are copied first, because a click can close a form while the loop
                // is still walking them.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f is Utility.DlgMessageBox && f.Visible)
                    {
                        // The text is stored before Btn_01 is clicked, since the click may close
                        // the box.
                        Messages.Add(f.Controls.Find("Lbl_Message", true)[0].Text);
                        ((Button)f.Controls.Find("Btn_01", true)[0]).PerformClick();
                    }
                    else if (f.GetType().FullName.Contains("DialogForm") && FilePath != null)
                    {
                        // The dialog form keeps its FileDialog in a private owner field; through
                        // it the filter, the file name and the open or save button are set and
                        // clicked as a user would.
                        var d = f.GetType().GetField("owner", NonPublic).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", NonPublic).GetValue(d)).SelectedIndex = FilterIndex - 1;
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", NonPublic).GetValue(d)).Text = FilePath;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", NonPublic).GetValue(d)).PerformClick();
                        // Resetting stops later ticks from answering a second dialog with the same
                        // path; a dialog that appears while FilePath is null stays open.
                        FilePath = null;
                    }
                }
            }

            public void Dispose()
            {
                // The dialog closes and the timer stops before the managers exit; env goes last
                // because it deletes the folder and the form the managers were given.
                Dlg.Close();
                answer.Stop();
                comm.Exit();
                cmn.Exit();
                env.Dispose();
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches every descendant and the first match is taken; a name with no
            // match throws an index error.
            return (T)parent.Controls.Find(name, true)[0];
        }

        static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            // DoEvents runs whatever the click posted, such as BeginInvoke notices and timer
            // ticks, before the fact checks anything.
            Application.DoEvents();
        }

        /// <summary>Types into a box and leaves it, which is when the tools take a value.</summary>
        static void Type(Control parent, string name, string text)
        {
            var box = Find<TextBox>(parent, name);
            box.Text = text;
            // OnLeave is protected, so reflection raises Leave without moving focus.
            typeof(Control).GetMethod("OnLeave", NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        static void Select(Control parent, string name, int index)
        {
            Find<ComboBox>(parent, name).SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>Create: a sine over the whole data from marker A, written with OK.</summary>
        static void CreateSine(Editor ed)
        {
            // The later asserts rely on these defaults giving one full-scale sine period over the
            // whole data, with its peak at 0.25 and its trough at 0.75.
            ed.Click("Btn_Create");
            Click(ed.Tool<UCtrlCreate>("UCtrl_Create"), "Btn_OK");
        }

        [Fact]
        public void CreateOKWritesThePageAndAllOKWritesEveryEnabledPageWithItsOwnShape()
        {
            using (var ed = new Editor())
            {
                var crt = ed.Tool<UCtrlCreate>("UCtrl_Create");
                ed.Click("Btn_Create");
                // Only the end moves, so page 1 is one period on 0..0.5: its peak is at 0.125, and
                // 0.75 stays zero.
                Type(crt, "Txt_EndX", "0.5");
                Click(crt, "Btn_OK");
                Assert.False(crt.Visible);
                Assert.InRange(ed.At(0.125), 32700, 32767);
                Assert.Equal(0, ed.At(0.75));

                // Page 2: a parametric multi-cycle sine, 10 cycles over the data, on 0.6..1.
                ed.Click("Btn_Create");
                // Btn_Page3 brings up page 2. The enable radio matters because All OK writes only
                // enabled pages.
                Click(crt, "Btn_Page3");
                Find<RadioButton>(crt, "Radio_Enable").Checked = true;
                Type(crt, "Txt_EndX", "1");
                Type(crt, "Txt_StartX", "0.6");
                Select(crt, "Cmb_WaveType", (int)CreateMode.PWF);
                Select(crt, "Cmb_WaveForm", (int)EnumPWFWaveformID.Multi_Cycle_Sine);
                // The cycles count over the whole data, so one period is 0.1. From 0.6, a quarter
                // period puts a peak at 0.625 and three quarters put a trough at 0.675.
                Type(crt, "Txt_ParamPWF1", "10");

                // Back on page 1: it keeps its own type, and the markers show its range.
                Click(crt, "Btn_Page1");
                Assert.Equal((int)CreateMode.Mode_Sin, Find<ComboBox>(crt, "Cmb_WaveType").SelectedIndex);
                Assert.Equal(0, ed.Main.MarkPosA);
                Assert.Equal(ed.DataCont / 2, ed.Main.MarkPosB);

                // A page number that is no number leaves the page; page 2 shown again keeps its shape.
                Type(crt, "Txt_Page", "two");
                // Text that is no page number is refused, and the box reverts to the current page.
                Assert.Equal("1", Find<TextBox>(crt, "Txt_Page").Text);
                Click(crt, "Btn_Page3");
                Click(crt, "Btn_Page1");

                // Page 1's peak at 0.125 must survive beside page 2's cycles, and no message may
                // be raised.
                Click(crt, "Btn_AllOK");
                Assert.InRange(ed.At(0.125), 32700, 32767);
                Assert.InRange(ed.At(0.625), 32700, 32767);
                Assert.InRange(ed.At(0.675), -32767, -32700);
                Assert.Empty(ed.Messages);
            }
        }

        [Fact]
        public void CreateRefusesAnExpressionWithASyntaxErrorWithItsMessage()
        {
            using (var ed = new Editor())
            {
                var crt = ed.Tool<UCtrlCreate>("UCtrl_Create");
                ed.Click("Btn_Create");
                Select(crt, "Cmb_WaveType", (int)CreateMode.Mode_Expression);
                // The closing parenthesis is missing. Until waits because Answer may only see the
                // box on a later tick.
                Type(crt, "Txt_Expr", "sin(2*pi*x");
                Click(crt, "Btn_Comp");
                Assert.True(MainFrameTests.Until(() => ed.Messages.Count == 1));
                Assert.Equal(ErrorMsgManager.GetErrorMsg(ErrorCode.EvalParenthErr), ed.Messages[0]);

                Type(crt, "Txt_Expr", "0.5*sin(2*pi*x)");
                Click(crt, "Btn_OK");
                // At 0.25, half amplitude gives 0.5 × 32767 ≈ 16383; the message count stays at
                // one, so OK raised nothing new.
                Assert.InRange(ed.At(0.25), 16300, 16400);
                Assert.Single(ed.Messages);
            }
        }

        [Fact]
        public void CreatePageListFileSavedAndOpenedRestoresThePages()
        {
            using (var ed = new Editor())
            {
                var crt = ed.Tool<UCtrlCreate>("UCtrl_Create");
                string file = Path.Combine(Path.GetTempPath(), "pages_" + Guid.NewGuid().ToString("N") + ".txt");
                ed.Click("Btn_Create");
                Type(crt, "Txt_EndX", "0.5");
                Click(crt, "Btn_Page3");
                Find<RadioButton>(crt, "Radio_Enable").Checked = true;
                Type(crt, "Txt_EndX", "1");
                Type(crt, "Txt_StartX", "0.5");
                Select(crt, "Cmb_WaveType", (int)CreateMode.Mode_Triangle);
                ed.FilePath = file;
                Click(crt, "Btn_FileSave");
                Assert.True(File.Exists(file));

                // After the clear, page 2's triangle and its start at half the data can only come
                // from the file.
                Click(crt, "Btn_AllClear");
                ed.FilePath = file;
                Click(crt, "Btn_FileOpen");
                Click(crt, "Btn_Page3");
                Assert.Equal((int)CreateMode.Mode_Triangle, Find<ComboBox>(crt, "Cmb_WaveType").SelectedIndex);
                Assert.Equal(ed.DataCont / 2, ed.Main.MarkPosA);

                // A save that cannot be written and a parametric file with a blank line say so.
                ed.FilePath = Path.Combine(file, "pages.txt");
                Click(crt, "Btn_FileSave");
                Select(crt, "Cmb_WaveType", (int)CreateMode.PWF);
                // A parametric file with a blank middle line must be refused. The two error texts
                // are asserted in the order they were raised.
                File.WriteAllLines(file + ".pwf", new[] { "0", "", "1" });
                ed.FilePath = file + ".pwf";
                Click(crt, "Btn_FileOpen");
                Assert.Equal(new[] { ErrorMsgManager.GetErrorMsg(ErrorCode.FileWriteFailer), ErrorMsgManager.GetErrorMsg(ErrorCode.FileReadFailer) }, ed.Messages);
                // The page goes back to triangle so that All OK writes the loaded shape: its peak
                // is at 0.625, a quarter into the half-length period that starts at 0.5.
                Select(crt, "Cmb_WaveType", (int)CreateMode.Mode_Triangle);
                Click(crt, "Btn_AllOK");
                Assert.InRange(ed.At(0.125), 32700, 32767);
                Assert.InRange(ed.At(0.625), 32700, 32767);
                File.Delete(file);
                File.Delete(file + ".pwf");
            }
        }

        [Fact]
        public void CalculationCombinesASecondWaveFromCreateAndFromTheClipboardOKWritesCancelNot()
        {
            using (var ed = new Editor())
            {
                CreateSine(ed);
                // With B at half the data, only 0..0.5 is changed, which is why 0.75 keeps the
                // sine's trough after the subtraction.
                ed.Main.MarkPosB = ed.DataCont / 2;
                ed.Tool<ToolStripMenuItem>("Menu02_04").PerformClick();
                var calc = ed.Tool<UCtrlCalc>("UCtrl_Calc");
                var cc = ed.Tool<UCtrlCalcCreate>("UCtrl_CalcCreate");

                // A DC of 0.5 made with Create, subtracted.
                ed.Click("Btn_Calc");
                Click(calc, "Btn_Create");
                // The calculation's create panel appears only after the click is processed, so the
                // fact waits for it before choosing DC.
                Assert.True(MainFrameTests.Until(() => cc.Visible));
                Select(cc, "Cmb_WaveType", (int)CreateMode.Mode_DC);
                Type(cc, "Txt_Param0", "0.5");
                Click(cc, "Btn_OK");
                Select(calc, "Cmb_OpeSelect", (int)Operation.Minus);
                Click(calc, "Btn_OK");
                // At 0.25, the sine's 32767 minus the DC of about 16384 leaves about 16383.
                Assert.InRange(ed.At(0.25), 16300, 16400);
                Assert.InRange(ed.At(0.75), -32767, -32700);

                // The copied sine added from the clipboard: Cancel keeps the wave, OK writes.
                ed.Click("Btn_Calc");
                Click(calc, "Btn_ClipBoard");
                Click(calc, "Btn_Cancel");
                Assert.InRange(ed.At(0.25), 16300, 16400);
                ed.Click("Btn_Calc");
                Click(calc, "Btn_ClipBoard");
                Click(calc, "Btn_OK");
                // At 0.125, 23170 − 16384 + 23170 ≈ 29956; at 0.25, 16383 + 32767 passes full
                // scale and is held at 32767.
                Assert.InRange(ed.At(0.125), 29800, 30100);
                Assert.Equal(32767, ed.At(0.25));
            }
        }

        [Fact]
        public void SplinePointsAreAddedMovedAndInterpolatedInEachModeAndOKWritesThem()
        {
            using (var ed = new Editor())
            {
                var sp = ed.Tool<UCtrlSpline>("UCtrl_Spline");
                int n = ed.DataCont;
                ed.Click("Btn_Spline");
                Assert.True(ed.Main.SpMode);

                // What the main view hands on at the mouse-up of a Ctrl+click.
                sp.UpdateDataGrid(0, 0, SplineSelect.New);
                sp.UpdateDataGrid(n / 4, 20000, SplineSelect.New);
                sp.UpdateDataGrid(n / 2, -20000, SplineSelect.New);
                sp.UpdateDataGrid(n, 0, SplineSelect.New);
                Assert.Equal(4, Find<DataGridView>(sp, "Grid_Spline").Rows.Count);
                // In the starting mode, n/8 lies halfway between (0,0) and (n/4,20000), and its
                // sample is about 10000.
                Assert.InRange(ed.Main.GetWaveData(n / 8), 9990, 10010);

                // A plain drag moves point 2 down by 40 px.
                var pic = Find<PictureBox>(ed.Main, "Pic_Wave");
                // The view's own conversions give point 2's client position, so the press lands on
                // the point at any size of the picture box.
                int x = (int)Math.Round(ed.Main.AddrToClientPos(n / 4));
                int y = (int)Math.Round(ed.Main.DataToClientPos(20000));
                // Press, move and release are invoked in order on the private handlers; y grows
                // downward on screen, so 40 px more lowers the value.
                foreach (var (h, dy) in new[] { ("Pic_Wave_MouseDown", 0), ("Pic_Wave_MouseMove", 40), ("Pic_Wave_MouseUp", 40) })
                {
                    typeof(UCtrlMainWave).GetMethod(h, NonPublic).Invoke(ed.Main,
                        new object[] { pic, new MouseEventArgs(MouseButtons.Left, 1, x, y + dy, 0) });
                }
                double moved = sp.SplineDataY[1];
                // Y must fall below 20000 while X stays within a five-hundredth of the data, which
                // is the slack for pixel rounding; the wave must pass through the moved point.
                Assert.InRange(moved, 10000, 19000);
                Assert.InRange(sp.SplineDataX[1], n / 4 - n / 500, n / 4 + n / 500);
                Assert.InRange(ed.Main.GetWaveData((int)sp.SplineDataX[1]), moved - 1, moved + 1);

                // Each mode is sampled at the same address, and the values must differ, which
                // shows that changing the mode recomputes the wave.
                short linear = ed.Main.GetWaveData(n / 8);
                Select(sp, "Cmb_Mode", (int)SplineMode.S_Spline);
                short sSpline = ed.Main.GetWaveData(n / 8);
                Select(sp, "Cmb_Mode", (int)SplineMode.C_Spline);
                short cSpline = ed.Main.GetWaveData(n / 8);
                Assert.NotEqual(linear, sSpline);
                Assert.NotEqual(sSpline, cSpline);

                Click(sp, "Btn_OK");
                Assert.False(sp.Visible);
                Assert.False(ed.Main.SpMode);
                Assert.Equal(cSpline, ed.Main.GetWaveData(n / 8));
                Assert.Empty(ed.Messages);
            }
        }

        [Fact]
        public void SplineTooFewPointsAndTwoPointsOnOneXGiveTheirMessages()
        {
            using (var ed = new Editor())
            {
                var sp = ed.Tool<UCtrlSpline>("UCtrl_Spline");
                ed.Click("Btn_Spline");
                // A single point is too few, so OK raises a box and the tool stays open.
                sp.UpdateDataGrid(100, 0, SplineSelect.New);
                Click(sp, "Btn_OK");
                Assert.True(MainFrameTests.Until(() => ed.Messages.Count == 1));
                Assert.True(sp.Visible);
                // A second point at the same X raises the other box, and afterwards the tool
                // reports no points.
                sp.UpdateDataGrid(100, 5000, SplineSelect.New);
                Assert.True(MainFrameTests.Until(() => ed.Messages.Count == 2));
                Assert.Equal(0, sp.SplineCount);
                Assert.Equal(new[] { ErrorMsgManager.GetErrorMsg(ErrorCode.NoSplinePoint),
                                     ErrorMsgManager.GetErrorMsg(ErrorCode.SplineSameLR) }, ed.Messages);
            }
        }

        [Fact]
        public void SplineMemoryFileSavedAsControlPointsOpensWithItsPointsInTheTool()
        {
            using (var ed = new Editor())
            {
                var sp = ed.Tool<UCtrlSpline>("UCtrl_Spline");
                int n = ed.DataCont;
                string file = Path.Combine(Path.GetTempPath(), "cp_" + Guid.NewGuid().ToString("N") + ".mem");
                ed.Click("Btn_Spline");
                sp.UpdateDataGrid(0, 0, SplineSelect.New);
                sp.UpdateDataGrid(n / 4, 20000, SplineSelect.New);
                sp.UpdateDataGrid(n / 2, -20000, SplineSelect.New);
                sp.UpdateDataGrid(n, 0, SplineSelect.New);
                Click(sp, "Btn_OK");
                ed.FilePath = file;
                // The second filter is used for the save, and it stays selected for the open
                // dialog as well.
                ed.FilterIndex = 2;
                ed.Tool<ToolStripMenuItem>("Menu01_08").PerformClick();
                Assert.True(File.Exists(file));

                // The tool's points cleared and another wave written before the file is opened.
                ed.Click("Btn_Spline");
                // With the points cleared and a sine written over the wave, both the points and
                // the sample at n/8 can only come back from the file.
                Click(sp, "Btn_Clear");
                Click(sp, "Btn_Cancel");
                CreateSine(ed);
                ed.FilePath = file;
                ed.Tool<ToolStripMenuItem>("Menu01_05").PerformClick();
                Assert.Equal(3, sp.SplineCount);
                // X goes out scaled by the integer 0xFFFFFFFF / DataCont, so it comes back a little short.
                Assert.InRange(sp.SplineDataX[1], n / 4 - n / 1000, n / 4);
                Assert.Equal(20000, sp.SplineDataY[1]);
                // About 10000 at n/8 is the value between the loaded points, not the sine's 23170,
                // so opening the file rewrites the wave as well.
                Assert.InRange(ed.Main.GetWaveData(n / 8), 9990, 10010);
                Assert.Empty(ed.Messages);
                File.Delete(file);
            }
        }

        [Fact]
        public void ElasticStretchesAToBOntoNewXAndLevelsAndCancelRestoresTheWave()
        {
            using (var ed = new Editor())
            {
                var el = ed.Tool<UCtrlElastic>("UCtrl_Elastic");
                int n = ed.DataCont;
                CreateSine(ed);
                ed.Main.MarkPosB = n / 2;
                ed.Main.MarkPosA = n / 4;
                // The whole wave is copied so that Cancel can be checked sample by sample.
                short[] before = Enumerable.Range(0, n).Select(ed.Main.GetWaveData).ToArray();

                // The quarter period from the peak down to zero stretched onto 0.25..0.75.
                ed.Click("Btn_Elastic");
                Type(el, "Txt_EndX", "0.75");
                // Marker B moves to three quarters. The quarter period now spans 0.25..0.75, so
                // 0.5 maps back to 0.375, where sin(135°) × 32767 ≈ 23170.
                Assert.Equal(3 * n / 4, ed.Main.MarkPosB);
                Assert.InRange(ed.At(0.5), 23000, 23300);

                Find<RadioButton>(el, "Rdo_MaxMin").Checked = true;
                Type(el, "Txt_Max", "0.5");
                Type(el, "Txt_Min", "-0.5");
                // The levels of ±0.5 give about ±16383, measured on n/4..n/2.
                Assert.InRange(ed.Main.ScopeMax(n / 4, n / 2), 16300, 16400);
                Assert.InRange(ed.Main.ScopeMin(n / 4, n / 2), -16400, -16300);

                Find<RadioButton>(el, "Rdo_AmpOffs").Checked = true;
                Type(el, "Txt_Amp", "0.4");
                Type(el, "Txt_Offs", "0.3");
                // The checks fit a peak-to-peak amplitude: 0.3 + 0.4/2 = 0.5 gives about 16383,
                // and 0.3 − 0.2 = 0.1 gives about 3277.
                Assert.InRange(ed.Main.ScopeMax(n / 4, n / 2), 16300, 16400);
                Assert.InRange(ed.Main.ScopeMin(n / 4, n / 2), 3200, 3350);

                Click(el, "Btn_Cancel");
                // Cancel must put back every sample and both markers.
                Assert.Equal(before, Enumerable.Range(0, n).Select(ed.Main.GetWaveData).ToArray());
                Assert.Equal(n / 4, ed.Main.MarkPosA);
                Assert.Equal(n / 2, ed.Main.MarkPosB);
            }
        }
    }
}

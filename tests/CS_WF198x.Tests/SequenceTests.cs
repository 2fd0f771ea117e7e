using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataCommon;
using DataSequence;
using InstrumentStandIn;
using Xunit;
using static CS_WF198x.Tests.MainFrameTests;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// The Sequence view's jobs, run through FormMainFrame with the instrument stand-in.
    /// </summary>
    [Collection("ui")]
    public class SequenceTests
    {
        /// <summary>
        /// Answers the program's message boxes as they open and keeps their texts.
        /// </summary>
        internal sealed class Boxes : IDisposable
        {
            /// <summary>
            /// Holds the message label of each box in the order the boxes were answered, so a test
            /// can count how many boxes its action raised.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// A WinForms timer ticks on the UI thread, so it keeps firing inside the message loop
            /// of a modal box that blocks the test's own call.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };

            /// <summary>
            /// The answer is the DialogResult of the button to press. If a visible box has no
            /// visible button with that result, First throws inside the tick.
            /// </summary>
            public Boxes(DialogResult answer)
            {
                timer.Tick += delegate
                {
                    // ToArray takes a snapshot first because clicking a button closes its box, and
                    // that changes OpenForms during enumeration. Hidden boxes are skipped.
                    foreach (var box in Application.OpenForms.OfType<Utility.DlgMessageBox>().Where(f => f.Visible).ToArray())
                    {
                        // Expects every box to contain a control named Lbl_Message; the [0] index
                        // throws if none is found.
                        Texts.Add(box.Controls.Find("Lbl_Message", true)[0].Text);
                        box.Controls.OfType<Button>().First(b => b.Visible && b.DialogResult == answer).PerformClick();
                    }
                };
                // Answering starts at construction and stops at Dispose. A box opened after the
                // using block ends is not answered and would block the test.
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Invokes a non-public instance method by name. GetMethod with no parameter types throws
        /// on an overloaded name and returns null for a missing one. An exception inside the target
        /// reaches the test wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// The main window on the Sequence view, online with the stand-in (WF1984, LAN).
        /// </summary>
        static FormMainFrame StartOnSequence(TestEnv env, Instrument inst, out FormSequence view, out DataSequenceMgr seq)
        {
            inst.Start();
            Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
            var frm = new FormMainFrame();
            frm.Show();
            // Requires the common data manager to report Online before the view is used.
            Assert.True(Until(() => Get<DataCommonMgr>(frm, "m_CmnData").ComState == EnumComState.Online));
            // The worker refuses a second request, so switching views waits until it has no
            // request in hand.
            Idle(frm);
            Get<ToolStripButton>(frm, "Btn_Sequence").PerformClick();
            // Both are read after the click, so they are whatever instances the frame holds once
            // the Sequence view is shown.
            view = Get<FormSequence>(frm, "m_FormSequence");
            seq = Get<DataSequenceMgr>(frm, "m_SeqData");
            return frm;
        }

        /// <summary>
        /// Waits until the communication worker has no request in hand (a second one is refused).
        /// </summary>
        static void Idle(FormMainFrame frm)
        {
            var comm = Get<RCComm.RemoteControlMgr>(frm, "m_Comm");
            // WaitOne(0) tests the event without blocking. A set event means a request is still
            // pending, so the loop waits until it is reset.
            Assert.True(Until(() => !Get<System.Threading.ManualResetEvent>(comm, "m_evCmdReq").WaitOne(0)));
        }

        /// <summary>
        /// Types a value into a cell as a user does: select, edit, leave.
        /// </summary>
        static void Type(DataGridView grid, int row, int col, string text)
        {
            grid.CurrentCell = grid[col, row];
            // BeginEdit(true) selects the cell's whole text, so the assigned text replaces the old
            // value rather than adding to it.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Ending the edit commits the value and runs the grid's validation, which is where a
            // rejected value raises a message box.
            grid.EndEdit();
            // Lets queued messages run, so any follow-up work from the commit is done before the
            // test reads the data.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the step's common value as a string. The call's own result is ignored, so a
        /// failed read comes back as whatever the out value holds.
        /// </summary>
        static string Cmn(DataSequenceMgr seq, int step, EnumCmnDataID id)
        {
            string s;
            seq.GetStepCommonData(step, id, out s);
            return s;
        }

        /// <summary>
        /// Same as Cmn for area data. The CH2 counterpart GetStepAreaDataCH2 is called directly
        /// where a test needs it.
        /// </summary>
        static string Area(DataSequenceMgr seq, int step, EnumAreaDataID id)
        {
            string s;
            seq.GetStepAreaData(step, id, out s);
            return s;
        }

        [Fact]
        public void StepEditing()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                FormSequence view;
                DataSequenceMgr seq;
                // Three Btn_LineAdd clicks give steps 0 to 2, each with default values (time 1.0,
                // as the later asserts show).
                var frm = StartOnSequence(env, inst, out view, out seq);
                var add = Get<Button>(view, "Btn_LineAdd");
                var cmn = Get<DataGridView>(view, "Grid_StepCommon");
                var ch1 = Get<DataGridView>(view, "Grid_StepArea");
                add.PerformClick();
                add.PerformClick();
                add.PerformClick();
                Assert.Equal(3, seq.StepDataCount);

                // Column 0 of the common grid holds the step time and column 2 of the area grid
                // the frequency, as the asserts below read them back.
                Type(cmn, 1, 0, "2.5");
                Type(ch1, 2, 2, "5000");
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    // Both values are refused, one box each. Step 2 keeps its time of 1.0, and
                    // step 1's area cell in column 3 keeps its value.
                    Type(cmn, 2, 0, "-5");
                    Type(ch1, 1, 3, "");
                    Assert.Equal(2, boxes.Texts.Count);
                }
                Assert.Equal(2.5, double.Parse(Cmn(seq, 1, EnumCmnDataID.time)));
                Assert.Equal(1.0, double.Parse(Cmn(seq, 2, EnumCmnDataID.time)));
                Assert.Equal(5000.0, double.Parse(Area(seq, 2, EnumAreaDataID.freq)));

                // PageDown on row 1 swaps steps 1 and 2: the 2.5 s step moves to index 2, and step
                // 2's 5000 Hz moves up to index 1.
                cmn.CurrentCell = cmn[0, 1];
                Get<Button>(view, "Btn_PageDown").PerformClick();
                Assert.Equal(2.5, double.Parse(Cmn(seq, 2, EnumCmnDataID.time)));
                cmn.CurrentCell = cmn[0, 2];
                // Insert at row 2 puts a default step at index 2 and pushes the 2.5 s step to
                // index 3, for 4 steps.
                Get<Button>(view, "Btn_LineInsert").PerformClick();
                Assert.Equal(4, seq.StepDataCount);
                Assert.Equal(2.5, double.Parse(Cmn(seq, 3, EnumCmnDataID.time)));
                cmn.CurrentCell = cmn[0, 0];
                // Deleting step 0 shifts the rest up, so the 5000 Hz step goes from index 1 to 0
                // and the 2.5 s step ends at index 2.
                Get<Button>(view, "Btn_LineDelete").PerformClick();
                Assert.Equal(3, seq.StepDataCount);
                Assert.Equal(5000.0, double.Parse(Area(seq, 0, EnumAreaDataID.freq)));

                cmn.Focus();
                cmn.CurrentCell = cmn[0, 2];
                // Copies row 2 (time 2.5) and pastes it over row 0; the view's copy and paste
                // handlers act on the focused grid and its current cell.
                Call(view, "GridDataCopy");
                cmn.CurrentCell = cmn[0, 0];
                Call(view, "GridDataPaste");
                Assert.Equal(2.5, double.Parse(Cmn(seq, 0, EnumCmnDataID.time)));
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    // A paste into column 1 of the data copied from column 0 raises exactly one
                    // box.
                    cmn.CurrentCell = cmn[1, 1];
                    Call(view, "GridDataPaste");
                    Assert.Single(boxes.Texts);
                }

                // A jump names the step number the grid shows (the last here, 2) and follows that
                // step when steps move, are inserted or are deleted.
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    // Three steps are shown, so 2 is accepted as a jump target and 3 is refused
                    // with one box.
                    Assert.True(seq.SetStepCommonData(0, EnumCmnDataID.jump_step_enable, "1"));
                    Assert.True(seq.SetStepCommonData(0, EnumCmnDataID.jump_step, "2"));
                    Assert.False(seq.SetStepCommonData(0, EnumCmnDataID.jump_step, "3"));
                    Assert.Single(boxes.Texts);
                }
                using (var boxes = new Boxes(DialogResult.Yes))
                {
                    // Each call moves the current cell, presses a button, then checks the jump
                    // step number held by step 0.
                    Action<int, string, string> edit = (row, button, jump) =>
                    {
                        cmn.CurrentCell = cmn[0, row];
                        Get<Button>(view, button).PerformClick();
                        Assert.Equal(jump, Cmn(seq, 0, EnumCmnDataID.jump_step));
                    };
                    // Trace: PageDown on row 1 swaps rows 1 and 2, so target 2 becomes 1. PageUp
                    // on row 2 brings it back to 2. Insert at row 2 pushes it to 3. Deleting that
                    // inserted row 2 returns it to 2.
                    edit(1, "Btn_PageDown", "1");
                    edit(2, "Btn_PageUp", "2");
                    edit(2, "Btn_LineInsert", "3");
                    edit(2, "Btn_LineDelete", "2");
                    // Yes answers any box that might appear, but the edits must raise none.
                    Assert.Empty(boxes.Texts);
                }

                // Clear a range of CH1 cells: the confirmation box takes the focus from the grid.
                Assert.True(seq.SetStepAreaData(0, EnumAreaDataID.freq, "4000", EnumChannelType.ch2));
                ch1.Focus();
                ch1.CurrentCell = ch1[2, 0];
                // Adds row 1 to the selection, so the clear covers the frequency cells of steps 0
                // and 1.
                ch1[2, 1].Selected = true;
                using (new Boxes(DialogResult.Yes))
                {
                    Call(view, "GridDataInit");
                }
                // The cleared CH1 frequency returns to 1000 while CH2 keeps its 4000.
                Assert.Equal(1000.0, double.Parse(Area(seq, 0, EnumAreaDataID.freq)));
                string ch2freq;
                seq.GetStepAreaDataCH2(0, EnumAreaDataID.freq, out ch2freq);
                Assert.Equal(4000.0, double.Parse(ch2freq));
                frm.Close();
            }
        }

        [Fact]
        public void FilesNewSaveOpenImport()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                FormSequence view;
                DataSequenceMgr seq;
                var frm = StartOnSequence(env, inst, out view, out seq);
                var add = Get<Button>(view, "Btn_LineAdd");
                add.PerformClick();
                add.PerformClick();
                // Step 1's CH1 frequency becomes 3000; it is saved with a start step of 2 and the
                // Negative trigger mode.
                Type(Get<DataGridView>(view, "Grid_StepArea"), 1, 2, "3000");
                seq.SettingStartStep(2);
                seq.SettingTrigMode(EnumSeqParamTrigMode.Negative);
                string file = env.File("a.xml");
                Assert.True(seq.SaveFileSetting(file));

                // New asks about the unsaved edit; No drops it.
                using (var boxes = new Boxes(DialogResult.No))
                {
                    // The New handler sees the unsaved edit and asks once; answering No discards
                    // the steps.
                    Call(view, "Menu_01_01_Click", null, EventArgs.Empty);
                    Assert.Single(boxes.Texts);
                }
                Assert.Equal(0, seq.StepDataCount);

                // Open as FileOpen_SeqData does, then Save: the file keeps its common settings.
                string err = "";
                // Loads the way FileOpen_SeqData does; err is passed as the assertion message so a
                // failure shows the reason.
                Assert.True(seq.LoadFileSetting(file, ref err), err);
                view.UpdateDispAll();
                Assert.Equal(3000.0, double.Parse(Area(seq, 1, EnumAreaDataID.freq)));
                // Sets the view's open file path to the saved file, then runs the Save handler;
                // the reload below checks that start step 2 and the Negative mode are still in the
                // file.
                typeof(FormSequence).GetField("m_strOpenFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, file);
                Call(view, "Menu_01_03_Click", null, EventArgs.Empty);
                Assert.True(seq.LoadFileSetting(file, ref err), err);
                Assert.Equal(2, seq.GetStartStep());
                Assert.Equal(EnumSeqParamTrigMode.Negative, seq.GetTrigMode());

                // An import file written from ImportFileSetting's reader.
                string imp = env.File("import.txt");
                // Keeps the [FILE], [SYSTEM] and [DATA] sections, with one ST_SETVAL and one
                // SE_SETVAL entry for a single step; the SE_SETVAL entry's 2000 is what the assert
                // below reads as step 0's frequency.
                System.IO.File.WriteAllLines(imp, new[] {
                    "[FILE]", "PROGID=198x", "[SYSTEM]", "SS_MODEL=WF1968", "SS_CNT=1", "[DATA]",
                    "ST_SETVAL#0=1.5,0,0,0,0,0,1,0,1,0,1,0,1,1,0",
                    "SE_SETVAL#0,0=0,0,0,0,0,0,0,2000,0,0,1.5,0,0,0,0,0,0.5,0,0,0,0,0,50,0,0,0,0" });
                int devices;
                // The device count must be readable before the import; its value is not checked.
                Assert.True(seq.GetImportFileDeviceCount(imp, out devices, ref err), err);
                Assert.True(seq.ImportFileSetting(imp, ref err), err);
                Assert.Equal(1, seq.StepDataCount);
                Assert.Equal(2000.0, double.Parse(Area(seq, 0, EnumAreaDataID.freq)));
                // An import-format file is refused by the settings loader.
                Assert.False(seq.LoadFileSetting(imp, ref err));
                System.IO.File.AppendAllLines(imp, new[] { "CM_START=first" });
                // With the extra CM_START line the import fails, and the one step imported before
                // stays in place.
                Assert.False(seq.ImportFileSetting(imp, ref err));
                Assert.Equal(1, seq.StepDataCount);
                frm.Close();
            }
        }

        [Fact]
        public void MemoryFileKeepsStepTimesAndRefusesAnotherFile()
        {
            using (var env = new TestEnv())
            {
                // No main window here: the two managers are built directly on the environment's
                // frame, and seq receives cmn by reference.
                Configure(env, EnumModel.WF1984, EnumRemoteCtrlIF.LAN);
                var cmn = new DataCommonMgr();
                cmn.Initialize(env.Frame);
                var seq = new DataSequenceMgr();
                seq.Initialize(env.Frame, ref cmn);
                seq.AddStepData();
                Assert.True(seq.SetStepCommonData(0, EnumCmnDataID.time, "2.5"));
                Assert.True(seq.SetStepAreaData(0, EnumAreaDataID.amplt, "1", EnumChannelType.Ch1));
                Assert.True(seq.SetStepAreaData(0, EnumAreaDataID.offset, "0.5", EnumChannelType.Ch1));
                Assert.True(seq.SetStepAreaData(0, EnumAreaDataID.offset, "0.25", EnumChannelType.ch2));
                string mem = env.File("a.wfseq"), xml = env.File("a.xml"), err = "";
                // Saving the memory image does not change the step count.
                Assert.True(seq.SaveFileMemory(mem));
                Assert.Equal(1, seq.StepDataCount);
                Assert.True(seq.SaveFileSetting(xml));

                // Step 1's CH1 output range (1 V + 0.5 V: the 2 V range, 1) follows its offsets.
                byte[] image = System.IO.File.ReadAllBytes(mem);
                // The search pattern is the two offsets (0.5 for CH1, 0.25 for CH2) followed by
                // two Int32 values of 8, in BitConverter's byte order.
                byte[] offsets = BitConverter.GetBytes(0.5).Concat(BitConverter.GetBytes(0.25))
                    .Concat(BitConverter.GetBytes(8)).Concat(BitConverter.GetBytes(8)).ToArray();
                // First throws if the pattern never occurs. at is the first matching position.
                int at = Enumerable.Range(0, image.Length - offsets.Length).First(i => new ArraySegment<byte>(image, i, offsets.Length).SequenceEqual(offsets));
                // Reads the Int32 found 8 bytes past the end of the pattern, which must be 1.
                Assert.Equal(1, BitConverter.ToInt32(image, at + offsets.Length + 8));

                // Reloading the image restores step 0's time of 2.5 and the model.
                Assert.True(seq.LoadFileMemory(mem, ref err), err);
                Assert.Equal(2.5, double.Parse(Cmn(seq, 0, EnumCmnDataID.time)));
                Assert.Equal(EnumModel.WF1984, seq.Model);

                // A settings XML file is refused as a memory file, and the error text must have
                // its {0} placeholder filled in.
                Assert.False(seq.LoadFileMemory(xml, ref err));
                Assert.DoesNotContain("{0}", err);
                cmn.Exit();
            }
        }
        /// <summary>
        /// Runs the action on the named dialog once it is shown (it is modal: the caller waits).
        /// </summary>
        static void OnDialog(string name, Action<Form> act)
        {
            // The timer disposes itself before running the action, so the action runs once even if
            // the dialog closes later. OnDialog must be called before the call that opens the
            // modal dialog, because that call does not return until the dialog closes.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Matches on the form's Name property, not its title, and only once the form is
                // visible.
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && f.Visible);
                if (dlg != null)
                {
                    timer.Dispose();
                    act(dlg);
                }
            };
            timer.Start();
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. [0] throws when no control has the name, and the cast
            // throws when it has another type.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CommonSettingsOkKeepsAndCancelLeaves()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                FormSequence view;
                DataSequenceMgr seq;
                var frm = StartOnSequence(env, inst, out view, out seq);
                OnDialog("DigSeqCommon", dlg =>
                {
                    Find<TextBox>(dlg, "Txt_StartStep").Text = "3";
                    // Assigning Text in code moves no focus, so the Leave handler that takes the
                    // typed start step is called directly.
                    Call(dlg, "Txt_StartStep_Leave", null, EventArgs.Empty);
                    // These assignments count on each combo box listing its items in the order of
                    // the enum values.
                    Find<ComboBox>(dlg, "Cmb_TrigMode").SelectedIndex = (int)EnumSeqParamTrigMode.Positive;
                    Find<ComboBox>(dlg, "Cmb_SyncOut").SelectedIndex = (int)EnumSeqParamSyncOut.StepCodeLSB;
                    Find<ComboBox>(dlg, "Cmb_LoadCH2").SelectedIndex = (int)EnumSeqParamLoad.Variable;
                    Find<CheckBox>(dlg, "checkBoxCH1").Checked = true;
                    Find<Button>(dlg, "Btn_Seq_OK").PerformClick();
                });
                // The handler shows DigSeqCommon modally and returns after the OnDialog action
                // presses OK.
                Call(view, "Menu_04_02_Click", null, EventArgs.Empty);
                Assert.Equal(3, seq.GetStartStep());
                Assert.Equal(EnumSeqParamTrigMode.Positive, seq.GetTrigMode());
                Assert.Equal(EnumSeqParamSyncOut.StepCodeLSB, seq.GetSyncOut());
                Assert.Equal(EnumSeqParamLoad.Variable, seq.GetLoadCH2());
                Assert.Equal(EnumSeqOffOn.On, seq.GetStepOffCH1());

                string shown = null;
                OnDialog("DigSeqCommon", dlg =>
                {
                    shown = Find<TextBox>(dlg, "Txt_StartStep").Text;
                    Find<ComboBox>(dlg, "Cmb_TrigMode").SelectedIndex = (int)EnumSeqParamTrigMode.Negative;
                    Find<Button>(dlg, "Btn_Seq_Cancel").PerformClick();
                });
                Call(view, "Menu_04_02_Click", null, EventArgs.Empty);
                // The dialog opens again with the start step kept from the first OK. The Cancel
                // leaves the trigger mode at Positive despite the Negative choice.
                Assert.Equal("3", shown);
                Assert.Equal(EnumSeqParamTrigMode.Positive, seq.GetTrigMode());

                // Saved with the sequence.
                string file = env.File("s.xml"), err = "";
                typeof(FormSequence).GetField("m_strOpenFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, file);
                Call(view, "Menu_01_03_Click", null, EventArgs.Empty);
                // Params are cleared before reloading, so the start step 3 and Positive mode that
                // come back must have come from the file.
                seq.ClearSeqParam();
                Assert.True(seq.LoadFileSetting(file, ref err), err);
                Assert.Equal(3, seq.GetStartStep());
                Assert.Equal(EnumSeqParamTrigMode.Positive, seq.GetTrigMode());
                frm.Close();
            }
        }

        [Fact]
        public void SequenceViewShowsFollowsAndOffersCh2()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                FormSequence view;
                DataSequenceMgr seq;
                var frm = StartOnSequence(env, inst, out view, out seq);
                var add = Get<Button>(view, "Btn_LineAdd");
                add.PerformClick();
                add.PerformClick();
                var ch1 = Get<DataGridView>(view, "Grid_StepArea");
                Type(ch1, 1, 2, "5000");
                // The sequence view opens without blocking; the test then waits for the frame's
                // m_DlgSequenceView to appear and become visible.
                Call(view, "Menu_04_03_Click", null, EventArgs.Empty);
                DlgSequenceView dlg = null;
                Assert.True(Until(() => (dlg = Get<DlgSequenceView>(frm, "m_DlgSequenceView")) != null && dlg.Visible));
                var chart = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(dlg, "Chart_area01");
                // True when series 0 of the first chart area has a point at the given Y value.
                Func<double, bool> plotted = y => chart.Series[0].Points.Any(p => Get<double>(p, "Y") == y);
                Assert.True(plotted(5000));
                Assert.Contains("Ch2", Get<ComboBox>(dlg, "Cmb_Area1").Items.Cast<object>());

                Type(ch1, 0, 2, "7000");
                // Until is used because the chart is redrawn after the cell edit commits.
                Assert.True(Until(() => plotted(7000)));

                // A target chosen and cleared again must not leave the view deaf to its settings.
                var target = Get<ComboBox>(dlg, "Cmb_ViewSetting_Target");
                target.SelectedIndex = -1;
                target.SelectedIndex = 0;
                Get<ComboBox>(dlg, "Cmb_ViewSetting_Content").SelectedIndex = 1;
                Assert.Contains("Ampl", Get<Label>(dlg, "Lbl_ContentArea1").Text);

                // Ch2 kept by a hidden view, shown again after the model became WF1983: Ch1.
                Get<ComboBox>(dlg, "Cmb_Area1").SelectedIndex = 2;
                dlg.Hide();
                inst.Model = "WF1983";
                Get<DataCommonMgr>(frm, "m_CmnData").SetCommInfo(EnumModel.WF1983, "", "", EnumRemoteCtrlIF.LAN, "127.0.0.1", "");
                dlg.Show();
                Assert.Equal("Ch1", Get<ComboBox>(dlg, "Cmb_Area1").SelectedItem);
                frm.Close();
            }
        }

        [Fact]
        public void OnTheInstrumentTransferRunAndReadBack()
        {
            using (var env = new TestEnv())
            using (var inst = new Instrument("WF1984"))
            {
                FormSequence view;
                DataSequenceMgr seq;
                var frm = StartOnSequence(env, inst, out view, out seq);
                var cmn = Get<DataCommonMgr>(frm, "m_CmnData");
                var ope = Get<UCtrlOperation>(frm, "m_UCtrlOperation");
                Func<string, Button> btn = name => Find<Button>(ope, name);
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    // With no steps, pressing Btn_Mode shows one message box instead of leaving
                    // Edit; steps are added before the next press.
                    btn("Btn_Mode").PerformClick();
                    Assert.Single(boxes.Texts);
                }

                seq.AddStepData();
                seq.AddStepData();
                // Step 1 gets step mode 1, step 0 gets CH1 wave 1 and duty_extend 1, and external
                // control is enabled. The same values are checked again after the read-back.
                seq.SetStepCommonData(1, EnumCmnDataID.step_mode, "1");
                seq.SetStepAreaData(0, EnumAreaDataID.wave, "1", EnumChannelType.Ch1);
                seq.SetStepAreaData(0, EnumAreaDataID.duty_extend, "1", EnumChannelType.Ch1);
                seq.SettingExtCtrl(EnumSeqParamExtCtrl.Enable);
                view.UpdateDispAll();
                btn("Btn_Mode").PerformClick();
                Assert.True(Until(() => cmn.RunStatus != EnumRunStatus.Edit));
                Assert.Contains("NCHAN=2", inst.SequenceText);

                Action<string, string> press = (name, cmd) =>
                {
                    Idle(frm);
                    Assert.True(Until(() => btn(name).Enabled), name);
                    btn(name).PerformClick();
                    Assert.True(inst.WaitForCommand(":TRIG:SEL:EXEC " + cmd, 3000), cmd);
                };
                // The sequence view is opened so its chart can show the running step.
                Call(view, "Menu_04_03_Click", null, EventArgs.Empty);
                press("Btn_Start", "STAR");
                inst.CurrentStep = 1;
                var grid = Get<DataGridView>(view, "Grid_StepCommon");
                Assert.True(Until(() => grid[0, 1].Style.BackColor == Get<System.Drawing.Color>(view, "m_GridRunStepBackColor")));
                var chart = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(Get<DlgSequenceView>(frm, "m_DlgSequenceView"), "Chart_area01");
                Assert.Equal(1, chart.Series[3].Points.Count);   // the running step's band
                press("Btn_Branch", "EBR");
                press("Btn_Hold", "HOLD");
                press("Btn_Stop", "STOP");

                // Back to Edit, drop the steps, read the sequence from the instrument.
                Idle(frm);
                // Returning to Edit waits until Stop is disabled and Mode is enabled again.
                Assert.True(Until(() => !btn("Btn_Stop").Enabled && btn("Btn_Mode").Enabled));
                btn("Btn_Mode").PerformClick();
                Assert.True(Until(() => cmn.RunStatus == EnumRunStatus.Edit));
                // The steps and params are cleared, so any values that come back after the read
                // can only have come from the instrument.
                seq.ClearSeqParam();
                seq.ClearStepData();
                Idle(frm);
                Call(view, "Menu_04_04_Click", null, EventArgs.Empty);
                // The read runs in the background, so the test polls until more than one step is
                // loaded and step 1's mode is back to 1.
                Assert.True(Until(() => seq.StepDataCount > 1 && Cmn(seq, 1, EnumCmnDataID.step_mode) == "1"));
                Assert.Equal("1", Area(seq, 0, EnumAreaDataID.duty_extend));
                Assert.Equal(EnumSeqParamExtCtrl.Enable, seq.GetExlCtrl());
                frm.Close();
            }
        }
    }
}

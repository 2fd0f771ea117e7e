/*
 * Handles the sequence editor's grid, menu, toolbar and button events, and the public calls the
 * host uses to activate, refresh and leave this view. Most menu, toolbar and button handlers
 * forward to editing and file methods on the same form, or send a command through
 * m_pComm.CommandRequest. The cell-change handlers keep the common step grid on the same row as
 * either channel's area grid and set up the control-mode radio group for the selected parameter.
 * SetDataInstance must run first, because nearly every handler reads m_pCmnData, m_pSeqData or
 * m_pComm. UpdateDispAll rebuilds the settings, the common grid and both area grids from
 * m_pSeqData, and m_ArbPopups tracks the ARB editor windows opened here so that DeactiveView,
 * EditAbort and UpdateDispAll can dispose them, block on them or notify them.
 */
using DataCommon;
using DataSequence;
using RCComm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Utility;
using ArbMain;
using NationalInstruments.Visa;
using CS_WF198x;
using CS_WF198x.src._12.UI_Sequence.DigSeqCommon;
using CS_WF198x.src._12.UI_Sequence.FormSequence;

namespace CS_WF198x
{
    public partial class FormSequence : UserControl
    {
        /// <summary>
        /// Runs when the channel 1 area grid's current cell moves. It first selects the matching
        /// step row in the common grid, then decides whether the control-mode group Grp_07 is
        /// usable for this cell and which radio button is checked. The group is disabled when
        /// either grid has no current cell, when the parameter is not enabled for the area, or when
        /// GetCell_SeqCtrlMode cannot supply a mode for the cell.
        /// </summary>
        private void Grid_StepArea_CurrentCellChanged(object sender, EventArgs e)
        {
            if (Grid_StepCommon.CurrentCell == null || Grid_StepArea.CurrentCell == null)
            {
                Grp_07.Enabled = false;
            }
            else
            {
                // While online, if IsOpeStatus reports the combined hold/run bits, the method
                // returns before touching the selection or the group, so they keep whatever state
                // they already had.
                if (this.m_pCmnData.ComState == EnumComState.Online && this.m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold | EnumOpeStatusBit.Seq_Run))
                    return;
                // Row and column come from the area grid. The column is later mapped to a
                // parameter, and the row is the step number shared with the common grid.
                int rowIndex = this.Grid_StepArea.CurrentCell.RowIndex;
                int columnIndex = this.Grid_StepArea.CurrentCell.ColumnIndex;
                // The Rows.Count guard skips syncing when the area grid is on a row the common
                // grid does not have. The inequality avoids reselecting a row that is already
                // current.
                if (Grid_StepCommon.Rows.Count > rowIndex && this.Grid_StepCommon.CurrentCell.RowIndex != rowIndex)
                {
                    // Moving the common grid's current cell to column 0 of the same row and then
                    // marking the current row Selected highlights the whole step row.
                    Grid_StepCommon.CurrentCell = this.Grid_StepCommon.Rows[rowIndex].Cells[0];
                    Grid_StepCommon.CurrentRow.Selected = true;
                }
                // Row syncing still happens online, but mode editing continues only when offline
                // or in Edit run status. In any other online state the group is left as it was.
                if (this.m_pCmnData.ComState == EnumComState.Online && this.m_pCmnData.RunStatus != EnumRunStatus.Edit)
                    return;
                // The column index is looked up in s_GridTblArea, so the grid's column order must
                // match that table's order for the right parameter to be found.
                EnumAreaDataID paramid = (EnumAreaDataID)s_GridTblArea[columnIndex].paramid;
                if (!this.m_pSeqData.GetDataEnableArea(paramid))
                {
                    Grp_07.Enabled = false;
                }
                else
                {
                    EnumSeqCtrlMode ctrl_mode;
                    if (!GetCell_SeqCtrlMode(rowIndex, columnIndex, out ctrl_mode))
                    {
                        this.Grp_07.Enabled = false;
                    }
                    else
                    {
                        // These five parameters allow only the constant mode, so Keep and Sweep
                        // are disabled and only Const can be chosen.
                        switch (paramid)
                        {
                            case EnumAreaDataID.freq:
                                this.Radio_Keep.Enabled = false;
                                this.Radio_Sweep.Enabled = false;
                                break;
                            case EnumAreaDataID.arb:
                                this.Radio_Keep.Enabled = false;
                                this.Radio_Sweep.Enabled = false;
                                break;
                            case EnumAreaDataID.amplt_range:
                                this.Radio_Keep.Enabled = false;
                                this.Radio_Sweep.Enabled = false;
                                break;
                            case EnumAreaDataID.symm:
                                this.Radio_Keep.Enabled = false;
                                this.Radio_Sweep.Enabled = false;
                                break;
                            case EnumAreaDataID.duty_extend:
                                this.Radio_Keep.Enabled = false;
                                this.Radio_Sweep.Enabled = false;
                                break;
                            // All other parameters allow every mode, except that on the first step
                            // row (rowIndex 0) Keep is disabled.
                            default:
                                this.Radio_Keep.Enabled = true;
                                this.Radio_Sweep.Enabled = true;
                                if (rowIndex == 0)
                                {
                                    this.Radio_Keep.Enabled = false;
                                    break;
                                }
                                break;
                        }
                        // The group is enabled only after the per-parameter radio enables are set.
                        // The cell's mode then checks one radio, and a mode value outside these
                        // three leaves the current check unchanged.
                        this.Grp_07.Enabled = true;
                        switch (ctrl_mode)
                        {
                            case EnumSeqCtrlMode.Const:
                                this.Radio_Const.Checked = true;
                                break;
                            case EnumSeqCtrlMode.Keep:
                                this.Radio_Keep.Checked = true;
                                break;
                            case EnumSeqCtrlMode.Sweep:
                                this.Radio_Sweep.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Channel 2 counterpart of Grid_StepArea_CurrentCellChanged. It drives Grp_08 and the CH2
        /// radios from Grid_StepAreaCH2, s_GridTblAreaCH2 and the CH2 enable and mode lookups. It
        /// shares Grid_StepCommon, so moving the cell in either channel's grid selects the same
        /// common step row.
        /// </summary>
        private void Grid_StepArea_CurrentCellChangedCH2(object sender, EventArgs e)
        {
            if (Grid_StepCommon.CurrentCell == null || Grid_StepAreaCH2.CurrentCell == null)
            {
                Grp_08.Enabled = false;
            }
            else
            {
                // Same online hold/run early return as channel 1. Nothing is synced or changed
                // while it holds.
                if (this.m_pCmnData.ComState == EnumComState.Online && this.m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold | EnumOpeStatusBit.Seq_Run))
                    return;
                int rowIndex = this.Grid_StepAreaCH2.CurrentCell.RowIndex;
                int columnIndex = this.Grid_StepAreaCH2.CurrentCell.ColumnIndex;
                // The common grid row follows the channel 2 grid only when that row exists there
                // and is not already current.
                if (Grid_StepCommon.Rows.Count > rowIndex && this.Grid_StepCommon.CurrentCell.RowIndex != rowIndex)
                {
                    Grid_StepCommon.CurrentCell = this.Grid_StepCommon.Rows[rowIndex].Cells[0];
                    Grid_StepCommon.CurrentRow.Selected = true;
                }
                // Past this point only offline or Edit status may change the CH2 mode group.
                if (this.m_pCmnData.ComState == EnumComState.Online && this.m_pCmnData.RunStatus != EnumRunStatus.Edit)
                    return;
                // The column-to-parameter lookup and the enable check both use the channel 2 table
                // and data, so CH2 columns must follow the order of s_GridTblAreaCH2.
                EnumAreaDataID paramid = (EnumAreaDataID)s_GridTblAreaCH2[columnIndex].paramid;
                if (!this.m_pSeqData.GetDataEnableAreaCH2(paramid))
                {
                    Grp_08.Enabled = false;
                }
                else
                {
                    EnumSeqCtrlMode ctrl_mode;
                    if (!GetCell_SeqCtrlModeCH2(rowIndex, columnIndex, out ctrl_mode))
                    {
                        this.Grp_08.Enabled = false;
                    }
                    else
                    {
                        // Same per-parameter rule as channel 1: five constant-only parameters, and
                        // no Keep on the first step row.
                        switch (paramid)
                        {
                            case EnumAreaDataID.freq:
                                this.Radio_KeepCH2.Enabled = false;
                                this.Radio_SweepCH2.Enabled = false;
                                break;
                            case EnumAreaDataID.arb:
                                this.Radio_KeepCH2.Enabled = false;
                                this.Radio_SweepCH2.Enabled = false;
                                break;
                            case EnumAreaDataID.amplt_range:
                                this.Radio_KeepCH2.Enabled = false;
                                this.Radio_SweepCH2.Enabled = false;
                                break;
                            case EnumAreaDataID.symm:
                                this.Radio_KeepCH2.Enabled = false;
                                this.Radio_SweepCH2.Enabled = false;
                                break;
                            case EnumAreaDataID.duty_extend:
                                this.Radio_KeepCH2.Enabled = false;
                                this.Radio_SweepCH2.Enabled = false;
                                break;
                            default:
                                this.Radio_KeepCH2.Enabled = true;
                                this.Radio_SweepCH2.Enabled = true;
                                if (rowIndex == 0)
                                {
                                    this.Radio_KeepCH2.Enabled = false;
                                    break;
                                }
                                break;
                        }
                        // Enabled last, after the radio enables. The mode read from the CH2 cell
                        // then decides which CH2 radio is checked.
                        this.Grp_08.Enabled = true;
                        switch (ctrl_mode)
                        {
                            case EnumSeqCtrlMode.Const:
                                this.Radio_ConstCH2.Checked = true;
                                break;
                            case EnumSeqCtrlMode.Keep:
                                this.Radio_KeepCH2.Checked = true;
                                break;
                            case EnumSeqCtrlMode.Sweep:
                                this.Radio_SweepCH2.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The add, insert, delete, up and down buttons call the same line-editing methods as
        /// Menu_02_05 to Menu_02_09, so a change to those methods affects both the buttons and the
        /// menu.
        /// </summary>
        private void Btn_LineAdd_Click(object sender, EventArgs e)
        {
            this.LineAdd();
        }

        private void Btn_LineInsert_Click(object sender, EventArgs e)
        {
            this.LineInsert();
        }

        private void Btn_LineDelete_Click(object sender, EventArgs e)
        {
            this.LineDelete();
        }

        private void Btn_PageUp_Click(object sender, EventArgs e)
        {
            this.LineUp();
        }

        private void Btn_PageDown_Click(object sender, EventArgs e)
        {
            this.LineDown();
        }

        /// <summary>
        /// BeginInvoke posts m_TextBoxEnterHdr to the control's message queue with the entered
        /// TextBox as its argument. The handler therefore runs after the Enter event has finished
        /// processing, not inside it.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke((Delegate)this.m_TextBoxEnterHdr, (Object)(TextBox)sender);
        }

        /// <summary>
        /// Menu_01_01, 01_02, 01_04, 01_06 and 01_07 each forward to a single file method. Tool_01,
        /// Tool_02, Tool_05 and Tool_07 call the same methods.
        /// </summary>
        private void Menu_01_01_Click(object sender, EventArgs e)
        {
            this.FileMake_SeqData();
        }

        private void Menu_01_02_Click(object sender, EventArgs e)
        {
            FileOpen_SeqData();
        }

        /// <summary>
        /// When m_strOpenFilePath is empty, no file path is known yet, so saving falls back to
        /// FileSave_SeqData. Otherwise SaveSeqSetting first hands m_SeqSetting to m_pSeqData, then
        /// SaveFileSetting writes to the already open path, and a false return shows the save error
        /// box.
        /// </summary>
        private void Menu_01_03_Click(object sender, EventArgs e)
        {
            if (m_strOpenFilePath == "")
            {
                this.FileSave_SeqData();
            }
            else
            {
                // Must come before SaveFileSetting so the written file reflects the current
                // m_SeqSetting rather than an earlier copy.
                this.m_pSeqData.SaveSeqSetting(this.m_SeqSetting);
                if (!this.m_pSeqData.SaveFileSetting(this.m_strOpenFilePath))
                    Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_SaveFileError, FormSequence_Res.MsgTitle_SaveFileError);
            }
        }

        private void Menu_01_04_Click(object sender, EventArgs e)
        {
            this.FileSave_SeqData();
        }

        private void Menu_01_05_Click(object sender, EventArgs e)
        {
            // Exit goes through the shared common data object. If SetDataInstance has not supplied
            // it yet, the item does nothing.
            if (this.m_pCmnData == null)
                return;
            this.m_pCmnData.ApplicatinEnd();
        }

        private void Menu_01_06_Click(object sender, EventArgs e)
        {
            this.FileOpen_SeqMemory();
        }

        private void Menu_01_07_Click(object sender, EventArgs e)
        {
            this.FileSave_SeqMemory();
        }

        /// <summary>
        /// Copy and paste act through GridDataCopy and GridDataPaste, which decide which grid's
        /// data is used.
        /// </summary>
        private void Menu_02_01_Click(object sender, EventArgs e)
        {
            GridDataCopy();
        }

        private void Menu_02_02_Click(object sender, EventArgs e)
        {
            GridDataPaste();
        }

        /// <summary>
        /// Select All acts only on focused grids. The common grid works for any model, the channel
        /// 1 area grid is included for WF1983 and WF1984, and the channel 2 area grid only for
        /// WF1984. For any other model only the common grid can be selected.
        /// </summary>
        private void Menu_02_03_Click(object sender, EventArgs e)
        {
            if (Grid_StepCommon.Focused)
                Grid_StepCommon.SelectAll();
            switch (this.m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    if (!Grid_StepArea.Focused)
                        break;
                    Grid_StepArea.SelectAll();
                    break;
                case EnumModel.WF1984:
                    if (Grid_StepArea.Focused)
                        Grid_StepArea.SelectAll();
                    if (!Grid_StepAreaCH2.Focused)
                        break;
                    Grid_StepAreaCH2.SelectAll();
                    break;
            }
        }

        private void Menu_02_04_Click(object sender, EventArgs e)
        {
            // Resets grid data through GridDataInit.
            this.GridDataInit();
        }

        private void Menu_02_05_Click(object sender, EventArgs e)
        {
            this.LineAdd();
        }

        private void Menu_02_06_Click(object sender, EventArgs e)
        {
            this.LineInsert();
        }

        private void Menu_02_07_Click(object sender, EventArgs e)
        {
            this.LineDelete();
        }

        private void Menu_02_08_Click(object sender, EventArgs e)
        {
            this.LineUp();
        }

        private void Menu_02_09_Click(object sender, EventArgs e)
        {
            this.LineDown();
        }

        /// <summary>
        /// Each Run menu item sends one command request through m_pComm. These handlers make no
        /// run-status check before sending.
        /// </summary>
        private void Menu_03_01_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqStart);
        }

        private void Menu_03_02_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqStop);
        }

        private void Menu_03_03_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqHold);
        }

        private void Menu_03_04_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqBranch);
        }

        private void Menu_03_06_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.OutpOn);
        }

        private void Menu_03_07_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.OutpOff);
        }

        private void Menu_03_08_Click(object sender, EventArgs e)
        {
            // In Edit run status the mode change is refused when there are no steps or when
            // CheckStepTerminal fails; each case shows an OK-only message and sends nothing. In
            // any other status the request is sent with no checks.
            if (this.m_pCmnData.RunStatus == EnumRunStatus.Edit)
            {
                if (this.m_pSeqData.StepDataCount <= 0)
                {
                    Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_NoStepData, FormSequence_Res.MsgTitle_NoStepData, EnumBtnType.BTN_OKONLY);
                    return;
                }
                if (!this.m_pSeqData.CheckStepTerminal())
                {
                    Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_TerminalStepEnd, FormSequence_Res.MsgTitle_TerminalStepEnd, EnumBtnType.BTN_OKONLY);
                    return;
                }
            }
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqChangeMode);
        }

        private void Menu_04_01_Click(object sender, EventArgs e)
        {
            // Menu_04_01 and Menu_04_03 post the same sequence-view handler. A null handler makes
            // the item do nothing, and BeginInvoke defers the call until the click has been
            // handled.
            if (m_SequenceViewShowHdr == null)
                return;
            this.BeginInvoke((Delegate)this.m_SequenceViewShowHdr);
        }

        private void Menu_04_02_Click(object sender, EventArgs e)
        {
            // The using block disposes the common-settings dialog once the modal ShowDialog
            // returns.
            using (DigSeqCommon digSeqCommon = new DigSeqCommon(this.m_pSeqData))
            {
                // SetSeqParamData runs before SetReference so the dialog receives m_SeqSetting
                // refreshed from the current data.
                this.SetSeqParamData();
                digSeqCommon.SetReference(this.m_SeqSetting);
                digSeqCommon.ShowDialog(this);
            }
        }

        private void Menu_04_03_Click(object sender, EventArgs e)
        {
            if (m_SequenceViewShowHdr == null)
                return;
            this.BeginInvoke((Delegate)this.m_SequenceViewShowHdr);
        }

        private void Menu_04_04_Click(object sender, EventArgs e)
        {
            // Menu_04_04 and Tool_06 both send the same refresh command.
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqRefresh);
        }

        private void Tool_01_Click(object sender, EventArgs e)
        {
            this.FileMake_SeqData();
        }

        private void Tool_02_Click(object sender, EventArgs e)
        {
            FileOpen_SeqData();
        }

        private void Tool_03_Click(object sender, EventArgs e)
        {
            // Same overwrite-save logic as Menu_01_03: fall back to FileSave_SeqData without an
            // open path, otherwise store the settings and write to m_strOpenFilePath.
            if (m_strOpenFilePath == "")
            {
                this.FileSave_SeqData();
            }
            else
            {
                this.m_pSeqData.SaveSeqSetting(this.m_SeqSetting);
                if (!this.m_pSeqData.SaveFileSetting(this.m_strOpenFilePath))
                    Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_SaveFileError, FormSequence_Res.MsgTitle_SaveFileError);
            }
        }

        /// <summary>
        /// Opens a modeless ARB editor centred on the main frame. For example, a frame with Left
        /// 100 and Width 1000 and a dialog 600 wide give Left = 100 + (1000 - 600) / 2 = 300.
        /// Integer division drops any odd half pixel, and a dialog wider than the frame gets a Left
        /// smaller than the frame's.
        /// </summary>
        private void Tool_04_Click(object sender, EventArgs e)
        {
            Form mainFrame = this.m_pCmnData.MainFrame;
            DlgArbMain dlgArbMain = new DlgArbMain(this.m_pCmnData, this.m_pComm);
            // The FormClosed handler is attached before Show so the close of this window is always
            // seen by DlgArbMain_FormClosed.
            dlgArbMain.FormClosed += new FormClosedEventHandler(this.DlgArbMain_FormClosed);
            // Manual start position is needed; otherwise the form's default start position would
            // override the computed Left and Top when it is shown.
            dlgArbMain.StartPosition = FormStartPosition.Manual;
            dlgArbMain.Left = mainFrame.Left + (mainFrame.Width - dlgArbMain.Width) / 2;
            dlgArbMain.Top = mainFrame.Top + (mainFrame.Height - dlgArbMain.Height) / 2;
            dlgArbMain.Show();
            // Recorded in m_ArbPopups so DeactiveView can dispose it, EditAbort can refuse while
            // it is open, and UpdateDispAll can tell it the online state changed.
            this.m_ArbPopups.Add(dlgArbMain);
        }

        private void Tool_05_Click(object sender, EventArgs e)
        {
            this.FileOpen_SeqMemory();
        }

        private void Tool_06_Click(object sender, EventArgs e)
        {
            this.m_pComm.CommandRequest(EnumCmdReqType.SeqRefresh);
        }

        private void Tool_07_Click(object sender, EventArgs e)
        {
            this.FileSave_SeqMemory();
        }

        /// <summary>
        /// Stores the shared common data, sequence data and remote-control managers. The ref
        /// parameters are only read, so the caller's variables are left unchanged. This must run
        /// before the view handles events, because most handlers dereference these fields without a
        /// null check.
        /// </summary>
        public void SetDataInstance(ref DataCommonMgr pCmnData, ref DataSequenceMgr pSeqData, ref RemoteControlMgr pComm)
        {
            this.m_pCmnData = pCmnData;
            this.m_pSeqData = pSeqData;
            this.m_pComm = pComm;
        }

        /// <summary>
        /// Reacts only to SysSetting. The single-channel model drops the channel 2 tab. The
        /// two-channel model re-inserts it at index 1, but only when the previous model was
        /// single-channel, so the tab is never inserted twice.
        /// </summary>
        public void UpdateTabPage(EnumDataCmnNoticeID id)
        {
            switch (this.m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    if (id != EnumDataCmnNoticeID.SysSetting)
                        break;
                    this.Tab_ChannelSeq.TabPages.Remove(this.tab_SeqPage2);
                    break;
                case EnumModel.WF1984:
                    if (id != EnumDataCmnNoticeID.SysSetting || this.m_pCmnData.BeforeModel != EnumModel.WF1983)
                        break;
                    this.Tab_ChannelSeq.TabPages.Insert(1, this.tab_SeqPage2);
                    break;
            }
        }

        public void SelectView()
        {
            // Re-enables the menu bar that DeactiveView disabled, then refreshes both channels'
            // enable states for the newly shown view.
            Bar_Menu.Enabled = true;
            this.UpdateEnableChangeCH1();
            this.UpdateEnableChangeCH2();
        }

        /// <summary>
        /// Disposes every ARB editor still open, clears the list so windows are not tracked across
        /// activations, and disables the menu bar until SelectView runs again.
        /// </summary>
        public void DeactiveView()
        {
            for (int index = 0; index < this.m_ArbPopups.Count; ++index)
            {
                if (this.m_ArbPopups != null && !this.m_ArbPopups[index].IsDisposed)
                    this.m_ArbPopups[index].Dispose();
                // The slot is nulled before Clear, so nothing keeps a reference to the disposed
                // dialog through the list.
                this.m_ArbPopups[index] = (DlgArbMain)null;
            }
            this.m_ArbPopups.Clear();
            this.Bar_Menu.Enabled = false;
        }

        /// <summary>
        /// Decides whether editing can be left. It returns true only when the run status is Edit,
        /// no ARB editor opened here is still open, and any unsaved change was saved or discarded
        /// by the user. When bDeactive is true, a successful call also deactivates the view.
        /// </summary>
        public bool EditAbort(bool bDeactive)
        {
            // Outside Edit status the user is told to stop the sequence first, and false is
            // returned without asking about unsaved data.
            if (this.m_pCmnData.RunStatus != EnumRunStatus.Edit)
            {
                Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_StopSequenceAndEditMode, FormSequence_Res.MsgTitle_StopSequenceAndEditMode, EnumBtnType.BTN_OKONLY);
                return false;
            }
            // A form shown modelessly is disposed when it closes, so an undisposed entry means
            // that ARB editor window is still open and the user must close it before continuing.
            if (this.m_ArbPopups != null)
            {
                for (int index = 0; index < this.m_ArbPopups.Count; ++index)
                {
                    if (!this.m_ArbPopups[index].IsDisposed)   
                    {
                        Utility.UserMessage.UserMessageBox(this, FormSequence_Res.Msg_CloseArbEdit, FormSequence_Res.MsgTitle_CloseArbEdit, EnumIconType.ICON_WARNING);
                        return false;
                    }
                }
            }
            // Asks only when m_bModified is set. Yes saves and stops with false if the save fails,
            // No discards, and Cancel or any other result keeps editing.
            if (this.m_bModified)
            {
                DialogResult dialogResult = Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_ChangeSeqData, FormSequence_Res.MsgTitle_ChangeSeqData, EnumIconType.ICON_QUESTION, EnumBtnType.BTN_YESNO_CAN);
                if (dialogResult == DialogResult.Yes)
                {
                    if (!this.FileSave_SeqData())
                        return false;
                    // Both Yes and No clear the modified flag and the open path, so a later
                    // overwrite save starts with no file path.
                    this.m_bModified = false;
                    this.m_strOpenFilePath = "";
                }
                else
                {
                    if (dialogResult == DialogResult.Cancel)
                        return false;
                    if (dialogResult == DialogResult.No)
                    {
                        this.m_bModified = false;
                        this.m_strOpenFilePath = "";
                    }
                    else
                        return false;
                }
            }
            // Deactivation happens only after every check passed, so a false return never closes
            // the ARB editors.
            if (bDeactive)
                this.DeactiveView();
            return true;
        }

        /// <summary>
        /// Removes the channel 2 tab for the WF1983 model. Nothing happens when no sequence data is
        /// attached or for other models.
        /// </summary>
        public void SeqTabChange()
        {
            if (this.m_pSeqData == null)
                return;
            switch (this.m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    this.Tab_ChannelSeq.TabPages.Remove(this.tab_SeqPage2);
                    break;
            }
        }

        /// <summary>
        /// Refreshes the whole view from m_pSeqData. The settings are loaded first, then the common
        /// grid and both area grids are refilled, then icons, enable states and grid enable styling
        /// are applied. Last, each ARB editor still open is told to update its online state.
        /// </summary>
        public void UpdateDispAll()
        {
            this.UpdateSequenceSetting();
            // UpdateFlag is false only while the three grids are refilled, so anything that reads
            // it during the refill sees false. It is set back to true before the icon and enable
            // updates.
            this.UpdateFlag = false;
            this.UpdateCommonGrid();
            this.UpdateAreaGrid();
            this.UpdateAreaGridCH2();
            this.UpdateFlag = true;
            this.UpdateIcon(EnumChannelType.Ch1);
            this.UpdateIcon(EnumChannelType.ch2);
            this.UpdateEnableChangeCH1();
            this.UpdateEnableChangeCH2();
            this.UpdateGridEnable();
            this.UpdateGridEnableCH2();
            for (int index = 0; index < this.m_ArbPopups.Count; ++index)
            {
                if (this.m_ArbPopups != null && !this.m_ArbPopups[index].IsDisposed)
                    this.m_ArbPopups[index].ChangeOnlineState();
            }
        }

        public void ClearStepData()
        {
            if (this.m_pSeqData == null)
                return;
            // Clears every step in the sequence data and redraws the view.
            this.m_pSeqData.ClearStepData();
            this.UpdateDispAll();
            // m_bModified is reset after UpdateDispAll, so the cleared state ends marked as
            // unmodified whatever the redraw did to the flag.
            this.m_bModified = false;
        }

        public void UpdateRunSequence()
        {
            // RunStep is read from the sequence data, and the row at that index gets the
            // running-step colour.
            int runStep = this.m_pSeqData.RunStep;
            this.UpdateRunStepGridColor(runStep);
        }

        private void UpdateIcon(EnumChannelType ch)
        {
            // Refresh repaints the chosen channel's area grid. Any other channel value does
            // nothing.
            switch (ch)
            {
                case EnumChannelType.Ch1:
                    this.Grid_StepArea.Refresh();
                    break;
                case EnumChannelType.ch2:
                    this.Grid_StepAreaCH2.Refresh();
                    break;
            }
        }

        private void UpdateSequenceSetting()
        {
            // The settings DigSeqCommon shows and Save writes follow the data (open, new, read).
            this.SetSeqParamData();
            this.m_SeqSetting.BufToMainData();
        }

        /// <summary>
        /// Fills Grid_StepCommon from the step common data, one row per step, then sets each cell's
        /// read-only state and colours. It processes every column of s_GridTblCommon except the
        /// last and ends by redrawing the sequence view. It does nothing if no sequence data is
        /// attached.
        /// </summary>
        private void UpdateCommonGrid()
        {
            if (this.m_pSeqData == null)
                return;
            try
            {
                // Any exception from setting the row count is swallowed, and filling continues.
                Grid_StepCommon.RowCount = this.m_pSeqData.StepDataCount;
            }
            catch
            {
            }

            string data;
            for (int cmnRow = 0; cmnRow < this.m_pSeqData.StepDataCount; ++cmnRow)
            {
                // Because the loop stops at Length - 1, the final table column is not filled or
                // styled here.
                for (int index = 0; index < s_GridTblCommon.Length - 1; ++index)
                {
                    m_pSeqData.GetStepCommonData(cmnRow, (EnumCmnDataID)s_GridTblCommon[index].paramid, out data);
                    switch (s_GridTblCommon[index].celltype)
                    {
                        case EnumGridCtrlType.TextBox:
                            // On the first step the event branch, state branch, jump step and jump
                            // number columns are shown blank, whatever value is stored.
                            if (cmnRow == 0)
                            {
                                var gridParamId = (EnumCmnDataID)s_GridTblCommon[index].paramid;
                                switch (gridParamId)
                                {
                                    case EnumCmnDataID.event_branch:
                                    case EnumCmnDataID.state_branch:
                                    case EnumCmnDataID.jump_step:
                                    case EnumCmnDataID.jump_num:
                                        Grid_StepCommon.Rows[cmnRow].Cells[index].Value = (Object)"";
                                        break;
                                    default:
                                        Grid_StepCommon.Rows[cmnRow].Cells[index].Value = (Object)data;
                                        break;
                                }
                            }
                            else
                            {
                                Grid_StepCommon.Rows[cmnRow].Cells[index].Value = (Object)data;
                            }
                            break;
                        // Combo columns store an item index as text. It is parsed and used as a
                        // position in the cell's Items list, so "2" shows the third item. A value
                        // that does not parse skips this column entirely, including the enable
                        // styling below.
                        case EnumGridCtrlType.CmbBox:
                            {
                                int num = 0;
                                try
                                {
                                    num = Convert.ToInt32(data);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.Grid_StepCommon.Rows[cmnRow].Cells[index];
                                cell.Value = (object)cell.Items[num].ToString();
                                // On the first step the Auto_Hold and step_mode combos are shown
                                // blank after their item is set.
                                if (cmnRow == 0)
                                {
                                    var gridParamId = (EnumCmnDataID)s_GridTblCommon[index].paramid;
                                    switch (gridParamId)
                                    {
                                        case EnumCmnDataID.Auto_Hold:
                                            cell.Value = (Object)"";
                                            break;
                                        case EnumCmnDataID.step_mode:
                                            cell.Value = (Object)"";
                                            break;
                                    }
                                }
                            }
                            break;
                        // Cell types other than text and combo get neither a value nor enable
                        // styling.
                        default:
                            continue;
                    }

                    // enable設定
                    if (s_GridTblCommon[index].paramid == 0 ||
                            s_GridTblCommon[index].paramid == 13) {
                        // The numeric paramid decides where the enable value comes from. Values 0
                        // and 13 are always enabled.
                        data = "1";
                    } else if (s_GridTblCommon[index].paramid == 2) {
                        // For paramid 2, enablement follows this step's end_phase_enable value.
                        m_pSeqData.GetStepCommonData(cmnRow, EnumCmnDataID.end_phase_enable, out data);
                    } else if (s_GridTblCommon[index].paramid == 14) {
                        // paramid 14 is always disabled.
                        data = "0";
                    } else if (s_GridTblCommon[index].paramid == 1) {
                        // paramid 1 (and 12 below) is disabled on the first step and enabled on
                        // every other step.
                        if (cmnRow == 0) {
                            data = "0";
                        } else {
                            data = "1";
                        }
                    } else if (s_GridTblCommon[index].paramid == 4) {
                        // paramid 4, 6 and 8 are disabled on the first step; on other steps each
                        // reads its own enable flag from the step data.
                        if (cmnRow == 0) {
                            data = "0";
                        } else {
                            m_pSeqData.GetStepCommonData(cmnRow, EnumCmnDataID.event_branch_enable, out data);
                        }
                    } else if (s_GridTblCommon[index].paramid == 6) {
                        if (cmnRow == 0) {
                            data = "0";
                        } else {
                            m_pSeqData.GetStepCommonData(cmnRow, EnumCmnDataID.state_branch_enable, out data);
                        }
                    } else if (s_GridTblCommon[index].paramid == 8) {
                        if (cmnRow == 0) {
                            data = "0";
                        } else {
                            m_pSeqData.GetStepCommonData(cmnRow, EnumCmnDataID.jump_step_enable, out data);
                        }
                    } else if (s_GridTblCommon[index].paramid == 10) {
                        // paramid 10 needs jump_step_enable to be "1" before jump_num_enable is
                        // read. With jump_step off the cell is disabled whatever jump_num_enable
                        // holds.
                        if (cmnRow == 0) {
                            data = "0";
                        } else {
                            m_pSeqData.GetStepCommonData(cmnRow, EnumCmnDataID.jump_step_enable, out data);
                            if (data == "1") {
                                m_pSeqData.GetStepCommonData(cmnRow, EnumCmnDataID.jump_num_enable, out data);
                            } else {
                                data = "0";
                            }
                        }
                    } else if (s_GridTblCommon[index].paramid == 12) {
                        if (cmnRow == 0) {
                            data = "0";
                        } else {
                            data = "1";
                        }
                    } else {
                        // Any other paramid keeps whatever read-only state and colours the cell
                        // already had.
                        continue;
                    }
                    // First-row cells other than paramid 0, 2 and 13 become read-only with every
                    // colour set to m_GridNotUsedBackColor, so the text matches the background and
                    // is hidden. This check comes first, so on row 0 it wins even where the enable
                    // value is "1".
                    if (cmnRow == 0 &&
                            s_GridTblCommon[index].paramid != 0 &&
                            s_GridTblCommon[index].paramid != 2 &&
                            s_GridTblCommon[index].paramid != 13) {
                        Grid_StepCommon.Rows[cmnRow].Cells[index].ReadOnly = true;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.BackColor = this.m_GridNotUsedBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.ForeColor = this.m_GridNotUsedBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.SelectionBackColor = this.m_GridNotUsedBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.SelectionForeColor = this.m_GridNotUsedBackColor;
                    }
                    else if (data == "0")
                    {
                        Grid_StepCommon.Rows[cmnRow].Cells[index].ReadOnly = true;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.BackColor = this.m_GridDisableBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.ForeColor = this.m_GridDisableBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.SelectionBackColor = this.m_GridDisableBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.SelectionForeColor = this.m_GridDisableBackColor;
                    }
                    else
                    {
                        // Any other enable value makes the cell editable and restores the
                        // selection colours that the disabled styles overwrote.
                        Grid_StepCommon.Rows[cmnRow].Cells[index].ReadOnly = false;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.SelectionBackColor = this.m_GridSelBackColor;
                        Grid_StepCommon.Rows[cmnRow].Cells[index].Style.SelectionForeColor = this.m_GridSelForeColor;
                        // Even rows use the base colours and odd rows the alternate ones; for
                        // example, the fourth step (row 3) gets m_GridAlternateBackColor.
                        if (cmnRow % 2 == 0)
                        {
                            Grid_StepCommon.Rows[cmnRow].Cells[index].Style.BackColor = this.m_GridBackColor;
                            Grid_StepCommon.Rows[cmnRow].Cells[index].Style.ForeColor = this.m_GridForeColor;
                        }
                        else
                        {
                            Grid_StepCommon.Rows[cmnRow].Cells[index].Style.BackColor = this.m_GridAlternateBackColor;
                            Grid_StepCommon.Rows[cmnRow].Cells[index].Style.ForeColor = this.m_GridAlternateForeColor;
                        }
                    }
                }
            }

            // The sequence view is redrawn after the common grid is filled. UpdateAreaGrid also
            // calls it, so UpdateDispAll redraws it more than once.
            UpdateSequenceView();
        }

        /// <summary>
        /// Reports whether an area parameter is shown for a wave type on channels Ch1 to ch4; false
        /// means the value is blanked in the grid. It returns false when there are no steps. Any
        /// parameter, wave type or channel not listed returns true.
        /// </summary>
        private bool CheckSeqDispType(EnumAreaDataID id, EnumWaveType type, EnumChannelType ch)
        {
            if (this.m_pSeqData.StepDataCount == 0)
                return false;

            switch (ch)
            {
                case EnumChannelType.Ch1:
                case EnumChannelType.ch2:
                case EnumChannelType.ch3:
                case EnumChannelType.ch4:
                    switch (type)
                    {
                        // Sin hides arb, symm, duty and duty_extend. duty_mode is listed but still
                        // shown.
                        case EnumWaveType.Sin:
                            switch (id)
                            {
                                case EnumAreaDataID.duty_mode:
                                    break;
                                case EnumAreaDataID.arb:
                                    return false;
                                case EnumAreaDataID.symm:
                                    return false;
                                case EnumAreaDataID.duty:
                                    return false;
                                case EnumAreaDataID.duty_extend:
                                    return false;
                            }
                            break;
                        // Squ hides arb and symm but shows duty, while Ramp hides arb, duty and
                        // duty_extend but shows symm. For example, Ramp with duty returns false,
                        // and Squ with duty returns true.
                        case EnumWaveType.Squ:
                            if (id == EnumAreaDataID.arb)
                                return false;
                            if (id == EnumAreaDataID.symm)
                                return false;
                            break;
                        case EnumWaveType.Ramp:
                            if (id == EnumAreaDataID.arb)
                                return false;
                            if (id == EnumAreaDataID.duty)
                                return false;
                            if (id == EnumAreaDataID.duty_extend)
                                return false;
                            break;
                        // Noise hides arb, freq, phase_start, symm, duty and duty_extend.
                        // phase_start_mode and duty_mode are listed but still shown.
                        case EnumWaveType.Noise:
                            switch (id)
                            {
                                case EnumAreaDataID.phase_start_mode:
                                    break;
                                case EnumAreaDataID.duty_mode:
                                    break;
                                case EnumAreaDataID.arb:
                                    return false;
                                case EnumAreaDataID.freq:
                                    return false;
                                case EnumAreaDataID.phase_start:
                                    return false;
                                case EnumAreaDataID.symm:
                                    return false;
                                case EnumAreaDataID.duty:
                                    return false;
                                case EnumAreaDataID.duty_extend:
                                    return false;
                            }
                            break;
                        // DC hides arb, freq, amplt, amplt_range, phase_start, symm, duty and
                        // duty_extend. Parameters not named here stay shown.
                        case EnumWaveType.DC:
                            switch (id)
                            {
                                case EnumAreaDataID.arb:
                                    return false;
                                case EnumAreaDataID.freq:
                                    return false;
                                case EnumAreaDataID.amplt:
                                    return false;
                                case EnumAreaDataID.amplt_range:
                                    return false;
                                case EnumAreaDataID.phase_start:
                                    return false;
                                case EnumAreaDataID.symm:
                                    return false;
                                case EnumAreaDataID.duty:
                                    return false;
                                case EnumAreaDataID.duty_extend:
                                    return false;
                            }
                            break;
                        // ARB shows the arb parameter but hides symm, duty and duty_extend.
                        case EnumWaveType.ARB:
                            switch (id)
                            {
                                case EnumAreaDataID.symm:
                                    return false;
                                case EnumAreaDataID.duty:
                                    return false;
                                case EnumAreaDataID.duty_extend:
                                    return false;
                            }
                            break;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Fills the channel 1 area grid with one row per step from every column of s_GridTblArea,
        /// blanking values that the step's wave type does not use, then redraws the sequence view.
        /// Unlike the common grid fill, no read-only or colour styling is applied here. It does
        /// nothing if no sequence data is attached.
        /// </summary>
        private void UpdateAreaGrid()
        {
            if (this.m_pSeqData == null)
                return;
            try
            {
                // As with the common grid, an exception from setting the row count is swallowed.
                Grid_StepArea.RowCount = this.m_pSeqData.StepDataCount;
            }
            catch
            {
            }

            string data;
            for (int row = 0; row < this.m_pSeqData.StepDataCount; ++row)
            {
                for (int index = 0; index < s_GridTblArea.Length; ++index)
                {
                    m_pSeqData.GetStepAreaData(row, (EnumAreaDataID)s_GridTblArea[index].paramid, out data);
                    if (this.m_pSeqData.StepDataCount == 0)
                        data = "";
                    switch (s_GridTblArea[index].celltype)
                    {
                        case EnumGridCtrlType.TextBox:
                            Grid_StepArea.Rows[row].Cells[index].Value = (object)data;
                            EnumAreaDataID paramid1 = (EnumAreaDataID)s_GridTblArea[index].paramid;
                            EnumWaveType type1;
                            // The stored text is shown first and cleared only when GetWave
                            // succeeds and CheckSeqDispType rejects the parameter. If the wave
                            // cannot be read, the value stays visible.
                            if (this.m_pSeqData.GetWave(row, out type1) && !this.CheckSeqDispType(paramid1, type1, EnumChannelType.Ch1))
                            {
                                Grid_StepArea.Rows[row].Cells[index].Value = (object)"";
                                break;
                            }
                            break;
                        case EnumGridCtrlType.CmbBox:
                            {
                                // Combo values are item indexes parsed from text. A value that
                                // does not parse leaves this cell unchanged and moves to the next
                                // column.
                                int num = 0;
                                try
                                {
                                    num = Convert.ToInt32(data);
                                }
                                catch
                                {
                                    continue;
                                }

                                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.Grid_StepArea.Rows[row].Cells[index];
                                cell.Value = (object)cell.Items[num].ToString();
                                EnumAreaDataID paramid2 = (EnumAreaDataID)s_GridTblArea[index].paramid;
                                EnumWaveType type2;
                                // The chosen item is blanked under the same wave-type rule as text
                                // cells, again only when the step's wave can be read.
                                if (this.m_pSeqData.GetWave(row, out type2) && !this.CheckSeqDispType(paramid2, type2, EnumChannelType.Ch1))
                                {
                                    cell.Value = (object)"";
                                }
                            }
                            break;
                    }
                }
            }
            this.UpdateSequenceView();
        }
    }
}

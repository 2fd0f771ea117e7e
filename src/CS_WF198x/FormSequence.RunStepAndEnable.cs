/*
 * Recolours the three step grids to show which step is running and which cells are disabled or
 * unused, and scrolls them to that step. It also switches the CH1 or CH2 view between an editable
 * state and a locked one, based on the connection and run state, and sets the grids, radio groups,
 * line buttons, tool bar and menus to match. UpdateEnableChangeCH1 and UpdateEnableChangeCH2 both
 * hand the current common-grid row to BtnEnable for the line buttons. The recolouring reads the
 * colour fields that LoadInitSetting copies from the common grid's designer styles, so those
 * fields hold the designer colours only once it has run. Two small helpers read a stored step
 * value as a number and check whether a parameter applies to a waveform type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CS_WF198x
{
    public partial class FormSequence : UserControl
    {
        /// <summary>
        /// Recolours all three step grids for the given running step, and then scrolls them so that
        /// step is in view. A negative nRunStep means no step is running, and the grids get their
        /// editing colours back.
        /// </summary>
        private void UpdateRunStepGridColor(int nRunStep)
        {
            // Every GetStepCommonData call below writes its result into this one variable. Each
            // flag is therefore read straight after its own call, before the next call overwrites
            // the value.
            string col_data;
            {
                // These are the enable flags for one row, in this order: end phase, jump step,
                // event branch, state branch, jump count. Any stored value other than "0",
                // including an empty string, counts as enabled.
                bool[] sta = new bool[5];
                // The grid row index i is also the step index passed to GetStepCommonData, so row
                // i shows the flags of step i.
                for (int i = 0; i < Grid_StepCommon.RowCount; i++)
                {
                    // The five flags are read once per row, before the column loop, so every
                    // column of the row is tested against the same set.
                    m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.end_phase_enable, out col_data);
                    sta[0] = (col_data == "0") ? false : true;
                    m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.jump_step_enable, out col_data);
                    sta[1] = (col_data == "0") ? false : true;
                    m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.event_branch_enable, out col_data);
                    sta[2] = (col_data == "0") ? false : true;
                    m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.state_branch_enable, out col_data);
                    sta[3] = (col_data == "0") ? false : true;
                    m_pSeqData.GetStepCommonData(i, DataSequence.EnumCmnDataID.jump_num_enable, out col_data);
                    sta[4] = (col_data == "0") ? false : true;
                    // j indexes s_GridTblCommon directly, with no length check, so the table needs
                    // an entry for every common-grid column.
                    for (int j = 0; j < Grid_StepCommon.ColumnCount; j++)
                    {
                        // The running step is painted in the run colours. This only matches a row
                        // when nRunStep is within 0..RowCount-1, so a negative nRunStep means
                        // nothing is running.
                        if (i == nRunStep)
                        {
                            // Columns whose paramid is 2, 8, 4, 6 or 10 depend on the matching
                            // enable flag. When that flag is off, fore and back colours are set to
                            // the same grey so the value cannot be read, even on the running step.
                            if (s_GridTblCommon[j].paramid == 2 && !sta[0])
                            {
                                // The selection colours are set to the same grey as well. Without
                                // that, selecting a hidden cell would paint it in selection
                                // colours and show its value.
                                Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridDisableBackColor;
                            }
                            else if ((s_GridTblCommon[j].paramid == 8 && !sta[1])
                              || (s_GridTblCommon[j].paramid == 4 && !sta[2])
                              || (s_GridTblCommon[j].paramid == 6 && !sta[3])
                              || (s_GridTblCommon[j].paramid == 10 && !sta[4]))
                            {
                                // This branch paints the same way as the one above. The mapping is
                                // paramid 8 to jump step, 4 to event branch, 6 to state branch and
                                // 10 to jump count. For example, a paramid 6 column on a row whose
                                // state_branch_enable reads "0" is greyed.
                                Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridDisableBackColor;
                            }
                            else
                            {
                                // The run colours are the fixed SpringGreen back and Black fore
                                // set in LoadInitSetting. The selection colours match them, so the
                                // running row looks the same whether or not a cell in it is
                                // selected.
                                Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridRunStepBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridRunStepForeColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridRunStepBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridRunStepForeColor;
                            }
                        }
                        else if (nRunStep >= 0)
                        {
                            // On steps other than the running one, a cell whose enable flag is off
                            // is hidden in slate grey. Otherwise the cell keeps the even/odd row
                            // colours, and the selection colours are set equal to them so a
                            // selected cell does not stand out while a step is running.
                            if ((s_GridTblCommon[j].paramid == 2 && !sta[0])
                               || (s_GridTblCommon[j].paramid == 8 && !sta[1])
                               || (s_GridTblCommon[j].paramid == 4 && !sta[2])
                               || (s_GridTblCommon[j].paramid == 6 && !sta[3])
                               || (s_GridTblCommon[j].paramid == 10 && !sta[4]))
                            {
                                Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridDisableBackColor;
                            }
                            else
                            {
                                // Parity follows the row index: row 0 gets the default cell
                                // colours and row 1 the alternating ones. Cell-level styles
                                // override the grid's alternating-row style, so both cases have to
                                // be set explicitly to look like the designer layout.
                                if (i % 2 == 0)
                                {
                                    Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridBackColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridForeColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridBackColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridForeColor;
                                }
                                else
                                {
                                    Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridAlternateBackColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridAlternateForeColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridAlternateBackColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridAlternateForeColor;
                                }
                            }
                        }
                        else
                        {
                            // With no step running (nRunStep negative), the disabled cells are
                            // still greyed. Enabled cells get the normal selection colours back,
                            // so the user can see the selected cell again while editing.
                            if ((s_GridTblCommon[j].paramid == 2 && !sta[0])
                              || (s_GridTblCommon[j].paramid == 8 && !sta[1])
                              || (s_GridTblCommon[j].paramid == 4 && !sta[2])
                              || (s_GridTblCommon[j].paramid == 6 && !sta[3])
                              || (s_GridTblCommon[j].paramid == 10 && !sta[4]))
                            {
                                Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridDisableBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridDisableBackColor;
                            }
                            else
                            {
                                // The selection colours go back to the designer default captured
                                // in LoadInitSetting. This undoes the flattening the running
                                // branch applied to them.
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionBackColor = m_GridSelBackColor;
                                Grid_StepCommon.Rows[i].Cells[j].Style.SelectionForeColor = m_GridSelForeColor;
                                if (i % 2 == 0)
                                {
                                    Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridBackColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridForeColor;
                                }
                                else
                                {
                                    Grid_StepCommon.Rows[i].Cells[j].Style.BackColor = m_GridAlternateBackColor;
                                    Grid_StepCommon.Rows[i].Cells[j].Style.ForeColor = m_GridAlternateForeColor;
                                }
                            }
                        }
                    }
                }
            }
            // Second pass, over the CH1 area grid. Unlike the common grid, nothing here depends on
            // per-step flags: a cell's look depends only on its column, its row parity and the run
            // state.
            for (int i = 0; i < Grid_StepArea.RowCount; i++)
            {
                for (int j = 0; j < Grid_StepArea.ColumnCount; j++)
                {
                    // enable depends only on j, but it is recomputed for every cell, so
                    // GetDataEnableArea is called once per cell (RowCount times ColumnCount).
                    bool enable = true;
                    // Area columns are enabled per column, not per row. A column the sequence does
                    // not use is shown in light grey in every row, including the running step.
                    if (!m_pSeqData.GetDataEnableArea((DataSequence.EnumAreaDataID)s_GridTblArea[j].paramid))
                    {
                        enable = false;
                    }
                    // Three cases, as in the common grid: the running row, any other row while a
                    // step runs (nRunStep >= 0), and no step running.
                    if (i == nRunStep)
                    {
                        if (!enable)
                        {
                            // All four colours are the same LightGray, so an unused column shows
                            // no value in any state, even when selected.
                            Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {
                            // Enabled cells on the running row get the fixed run colours, with the
                            // selection colours set equal to them.
                            Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridRunStepBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridRunStepForeColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridRunStepBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridRunStepForeColor;
                        }
                    }
                    else if (nRunStep >= 0)
                    {
                        if (!enable)
                        {
                            Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {
                            // The selection colours match the row colours here, so a selected cell
                            // is not highlighted while a step runs.
                            if (i % 2 == 0)
                            {
                                Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridBackColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridForeColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridBackColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridForeColor;
                            }
                            else
                            {
                                Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridAlternateBackColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridAlternateForeColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridAlternateBackColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridAlternateForeColor;
                            }
                        }
                    }
                    else
                    {
                        if (!enable)
                        {
                            Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {
                            // With no step running, the normal selection highlight comes back for
                            // enabled area cells.
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionBackColor = m_GridSelBackColor;
                            Grid_StepArea.Rows[i].Cells[j].Style.SelectionForeColor = m_GridSelForeColor;
                            if (i % 2 == 0)
                            {
                                Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridBackColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridForeColor;
                            }
                            else
                            {
                                Grid_StepArea.Rows[i].Cells[j].Style.BackColor = m_GridAlternateBackColor;
                                Grid_StepArea.Rows[i].Cells[j].Style.ForeColor = m_GridAlternateForeColor;
                            }
                        }
                    }
                }
            }
            // Third pass, over the CH2 area grid. It is coloured even while the CH1 view is the
            // one being edited, so all three grids change together.
            for (int i = 0; i < Grid_StepAreaCH2.RowCount; i++)
            {
                for (int j = 0; j < Grid_StepAreaCH2.ColumnCount; j++)
                {
                    // enable is recomputed for every cell from the CH2 table, one
                    // GetDataEnableAreaCH2 call per cell.
                    bool enable = true;
                    // This has the same rules as the CH1 area grid, but it reads the CH2 enable
                    // table and the CH2 column table.
                    if (!m_pSeqData.GetDataEnableAreaCH2((DataSequence.EnumAreaDataID)s_GridTblAreaCH2[j].paramid))
                    {
                        enable = false;
                    }
                    if (i == nRunStep)
                    {
                        if (!enable)
                        {
                            // As in CH1, unused CH2 columns are painted LightGray in all four
                            // colour properties.
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridRunStepBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridRunStepForeColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridRunStepBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridRunStepForeColor;
                        }
                    }
                    else if (nRunStep >= 0)
                    {
                        if (!enable)
                        {
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {
                            // Row parity picks the default or alternating colours, with selection
                            // equal to them while a step runs.
                            if (i % 2 == 0)
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridForeColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridForeColor;
                            }
                            else
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridAlternateBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridAlternateForeColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridAlternateBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridAlternateForeColor;
                            }
                        }
                    }
                    else
                    {
                        if (!enable)
                        {
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {
                            // The designer's selection colours are restored for enabled CH2 cells
                            // when no step runs.
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionBackColor = m_GridSelBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[j].Style.SelectionForeColor = m_GridSelForeColor;
                            if (i % 2 == 0)
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridForeColor;
                            }
                            else
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.BackColor = m_GridAlternateBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[j].Style.ForeColor = m_GridAlternateForeColor;
                            }
                        }
                    }
                }
            }
            // Scroll so the running step sits three rows below the top of each grid. For example,
            // nRunStep 10 puts row 7 first, which keeps a few earlier steps in view. At 3 or
            // below, the code scrolls to the top instead, which also avoids a negative row index.
            if (nRunStep > 3)
            {
                // WinForms throws if FirstDisplayedScrollingRowIndex is set past the last row.
                // Because nRunStep-3 is used on all three grids, nRunStep needs to be a row that
                // exists in each of them.
                Grid_StepCommon.FirstDisplayedScrollingRowIndex = nRunStep - 3;
                Grid_StepArea.FirstDisplayedScrollingRowIndex = nRunStep - 3;
                Grid_StepAreaCH2.FirstDisplayedScrollingRowIndex = nRunStep - 3;
            }
            else
            {
                // The CH1 and CH2 area grids are indexed with the common grid's row count, so this
                // block assumes all three grids hold the same number of rows. Setting CurrentCell
                // on an empty grid would throw, which is why the row count is checked first.
                if (Grid_StepCommon.RowCount > 0)
                {
                    Grid_StepCommon.FirstDisplayedScrollingRowIndex = 0;
                    // Only this branch moves the current cell, to the top-left cell of each grid.
                    // The scrolling branch above leaves the current cells where they were.
                    Grid_StepCommon.CurrentCell = Grid_StepCommon.Rows[0].Cells[0];

                    Grid_StepArea.FirstDisplayedScrollingRowIndex = 0;
                    Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[0];

                    Grid_StepAreaCH2.FirstDisplayedScrollingRowIndex = 0;
                    Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[0].Cells[0];
                }
            }
        }
        /// <summary>
        /// Refreshes the read-only state, button, menu and radio state for the CH1 view from the
        /// connection state and the run state. Editing is allowed only when there is no connection
        /// or the run status is Edit.
        /// </summary>
        public void UpdateEnableChangeCH1()
        {
            // Layout is suspended while the many ReadOnly, ScrollBars and Enabled changes below
            // are made, so the control does not lay itself out again after each one.
            this.SuspendLayout();
            bool useable = false;
            if ((m_pCmnData.ComState == DataCommon.EnumComState.Offline)
                || (m_pCmnData.RunStatus == DataCommon.EnumRunStatus.Edit))
            {
                useable = true;
            }
            if (!useable)
            {
                // With scroll bars removed and ReadOnly set, the user can neither edit nor scroll
                // the grids. Code can still position them, as UpdateRunStepGridColor does through
                // FirstDisplayedScrollingRowIndex.
                Grid_StepCommon.ScrollBars = ScrollBars.None;
                Grid_StepCommon.ReadOnly = true;
                Grid_StepArea.ScrollBars = ScrollBars.None;
                Grid_StepArea.ReadOnly = true;
            }
            else
            {
                // Both scroll bars and editing are restored. In this view the CH2 area grid is not
                // touched.
                Grid_StepCommon.ScrollBars = ScrollBars.Both;
                Grid_StepCommon.ReadOnly = false;
                Grid_StepArea.ScrollBars = ScrollBars.Both;
                Grid_StepArea.ReadOnly = false;
                // UpdateFlag is cleared while the common grid is rebuilt and set again afterwards.
                // The order matters: UpdateGridEnable runs only after the flag is set again.
                UpdateFlag = false;
                UpdateCommonGrid();
                UpdateFlag = true;
                UpdateGridEnable();
            }
            // x and y come from the common grid's current cell, or -1 when there is none. With -1,
            // the checks below fail and both radio groups end up disabled.
            int x, y;
            if (Grid_StepCommon.CurrentCell != null)
            {
                x = Grid_StepCommon.CurrentCell.ColumnIndex;
                y = Grid_StepCommon.CurrentCell.RowIndex;
            }
            else
            {
                x = -1;
                y = -1;
            }
            // The branch/jump group is enabled only when the current common cell is one of the
            // columns with paramid 2, 4, 6, 8 or 10. The bounds check guards the table lookup when
            // the current column is beyond s_GridTblCommon.
            if (useable && x >= 0 && x < s_GridTblCommon.Length)
            {
                // These five paramids are the same ones that UpdateRunStepGridColor greys by their
                // enable flags. So Grp_04 is offered exactly on the columns that carry an enable
                // flag.
                if ((s_GridTblCommon[x].paramid == 2)
                    || (s_GridTblCommon[x].paramid == 4)
                    || (s_GridTblCommon[x].paramid == 6)
                    || (s_GridTblCommon[x].paramid == 10)
                    || (s_GridTblCommon[x].paramid == 8))
                {
                    Grp_04.Enabled = true;
                }
                else
                {
                    Grp_04.Enabled = false;
                }
            }
            else
            {
                Grp_04.Enabled = false;
            }
            // Grp_07 is disabled first, and it is enabled again only when every check below
            // passes. If any check fails, the group stays disabled.
            Grp_07.Enabled = false;
            // x is reused for the area grid's current column, while y keeps its value from the
            // common grid.
            if (Grid_StepArea.CurrentCell != null) x = Grid_StepArea.CurrentCell.ColumnIndex;
            else x = -1;
            // y still holds the row of the common grid's current cell, not the row of the area
            // grid's cell. If the common grid has no current cell, y is -1 when the mode is read.
            if (useable && x >= 0 && x < s_GridTblArea.Length)
            {
                // The column table and the cast to EnumAreaDataID are the same ones used for
                // colouring. A column painted as not used there fails GetDataEnableArea here too.
                DataSequence.EnumAreaDataID id = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                DataCommon.EnumSeqCtrlMode mode;
                // If either call returns false, nothing in this block runs. Grp_07 stays disabled
                // and the radio checks are left as they were.
                if (m_pSeqData.GetDataEnableArea(id) && GetCell_SeqCtrlMode(y, x, out mode))
                {
                    // Waveform type, arb, amplitude range, symmetry and duty extend allow only
                    // Const, so Keep and Sweep are disabled for these.
                    if (id == DataSequence.EnumAreaDataID.wave)
                    {
                        // The five special ids all give the same result. Radio_Const is never
                        // disabled on its own; it follows Grp_07's Enabled, set below, because a
                        // disabled container disables its child controls.
                        Radio_Keep.Enabled = false;
                        Radio_Sweep.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.arb)
                    {
                        Radio_Keep.Enabled = false;
                        Radio_Sweep.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.amplt_range)
                    {
                        Radio_Keep.Enabled = false;
                        Radio_Sweep.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.symm)
                    {
                        Radio_Keep.Enabled = false;
                        Radio_Sweep.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.duty_extend)
                    {
                        Radio_Keep.Enabled = false;
                        Radio_Sweep.Enabled = false;
                    }
                    else
                    {
                        // Any other area parameter offers all three modes. For example, on row 2
                        // Keep and Sweep are enabled, while on row 0 only Sweep is.
                        Radio_Keep.Enabled = true;
                        Radio_Sweep.Enabled = true;
                        // Keep is never offered on the first step, because there is no earlier
                        // step whose value could be kept.
                        if (y == 0) Radio_Keep.Enabled = false;
                    }
                    Grp_07.Enabled = true;
                    // The stored mode picks which radio is checked. Any other mode value returns
                    // from the method at once, which leaves the line buttons, tool bar and menus
                    // below as they were.
                    if (mode == DataCommon.EnumSeqCtrlMode.Const)
                    {
                        Radio_Const.Checked = true;
                    }
                    else if (mode == DataCommon.EnumSeqCtrlMode.Keep)
                    {
                        Radio_Keep.Checked = true;
                    }
                    else if (mode == DataCommon.EnumSeqCtrlMode.Sweep)
                    {
                        Radio_Sweep.Checked = true;
                    }
                    else return;
                }
            }
            // Without an editable state, or without current cells in both grids, all line buttons
            // simply follow useable. Otherwise BtnEnable sets them according to the step count and
            // the current row.
            if (!useable || Grid_StepCommon.CurrentCell == null || Grid_StepArea.CurrentCell == null)
            {
                // Here all five line buttons share one state. Their menu twins (Menu_02_05 to
                // Menu_02_09) are set only by BtnEnable, so this branch leaves them unchanged.
                Btn_LineAdd.Enabled = useable;
                Btn_LineInsert.Enabled = useable;
                Btn_LineDelete.Enabled = useable;
                Btn_PageUp.Enabled = useable;
                Btn_PageDown.Enabled = useable;
            }
            else
            {
                // useable is true on this path, so BtnEnable's own Offline/Edit guard passes and
                // it sets the buttons for the common grid's current row.
                BtnEnable(Grid_StepCommon.CurrentCell.RowIndex);
            }
            // The tool bar and the Menu_01/Menu_02 items simply follow useable.
            Bar_Tool.Enabled = useable;
            Menu_01.Enabled = useable;
            Menu_02.Enabled = useable;
            Menu_02_01.Enabled = useable;
            Menu_02_02.Enabled = useable;
            Menu_02_03.Enabled = useable;
            Menu_02_04.Enabled = useable;
            // The Menu_03 run-control items do not follow useable. Each one asks
            // GetOperationEnable for its own sequence operation, so they can stay enabled while
            // editing is locked.
            Menu_03_01.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Start);
            Menu_03_02.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Stop);
            Menu_03_03.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Hold);
            Menu_03_04.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.branch);
            // When output control is available, exactly one of the two output menu items is
            // enabled, and which one depends on OutpState.
            if (!m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Output))
            {
                Menu_03_06.Enabled = false;
                Menu_03_07.Enabled = false;
            }
            else
            {
                // For example, with OutpState true Menu_03_06 is disabled and Menu_03_07 enabled;
                // with OutpState false it is the other way round.
                Menu_03_06.Enabled = !m_pCmnData.OutpState;
                Menu_03_07.Enabled = !Menu_03_06.Enabled;
            }

            // The mode item is also decided by GetOperationEnable alone.
            Menu_03_08.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Mode);
            this.ResumeLayout();
        }

        /// <summary>
        /// This mirrors UpdateEnableChangeCH1 for the CH2 area grid and its controls. Grid_StepArea
        /// is left as it is.
        /// </summary>
        public void UpdateEnableChangeCH2()
        {
            this.SuspendLayout();
            bool useable = false;
            if ((m_pCmnData.ComState == DataCommon.EnumComState.Offline)
                || (m_pCmnData.RunStatus == DataCommon.EnumRunStatus.Edit))
            {
                useable = true;
            }
            if (!useable)
            {
                // The common grid is locked or unlocked as in CH1, but the area grid handled here
                // is the CH2 one.
                Grid_StepCommon.ScrollBars = ScrollBars.None;
                Grid_StepCommon.ReadOnly = true;
                Grid_StepAreaCH2.ScrollBars = ScrollBars.None;
                Grid_StepAreaCH2.ReadOnly = true;
            }
            else
            {
                Grid_StepCommon.ScrollBars = ScrollBars.Both;
                Grid_StepCommon.ReadOnly = false;
                Grid_StepAreaCH2.ScrollBars = ScrollBars.Both;
                Grid_StepAreaCH2.ReadOnly = false;
                // The flag order is the same as in CH1, but afterwards UpdateGridEnableCH2 runs
                // instead of UpdateGridEnable.
                UpdateFlag = false;
                UpdateCommonGrid();
                UpdateFlag = true;
                UpdateGridEnableCH2();
            }
            int x, y;
            if (Grid_StepCommon.CurrentCell != null)
            {
                x = Grid_StepCommon.CurrentCell.ColumnIndex;
                y = Grid_StepCommon.CurrentCell.RowIndex;
            }
            else
            {
                x = -1;
                y = -1;
            }
            // Grp_04 is decided from the common grid exactly as in CH1, using the same five
            // paramids.
            if (useable && x >= 0 && x < s_GridTblCommon.Length)
            {
                if ((s_GridTblCommon[x].paramid == 2)
                    || (s_GridTblCommon[x].paramid == 4)
                    || (s_GridTblCommon[x].paramid == 6)
                    || (s_GridTblCommon[x].paramid == 10)
                    || (s_GridTblCommon[x].paramid == 8))
                {
                    Grp_04.Enabled = true;
                }
                else
                {
                    Grp_04.Enabled = false;
                }
            }
            else
            {
                Grp_04.Enabled = false;
            }
            // Grp_08 is the CH2 counterpart of Grp_07: disabled first, and enabled again only when
            // the CH2 column is enabled and its mode can be read.
            Grp_08.Enabled = false;
            if (Grid_StepAreaCH2.CurrentCell != null) x = Grid_StepAreaCH2.CurrentCell.ColumnIndex;
            else x = -1;
            // The bounds check is against s_GridTblAreaCH2, because CH2 has its own column table.
            if (useable && x >= 0 && x < s_GridTblAreaCH2.Length)
            {
                DataSequence.EnumAreaDataID id = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                DataCommon.EnumSeqCtrlMode mode;
                // The enable flag comes from the CH2 table and the mode from
                // GetCell_SeqCtrlModeCH2. y is still the common grid's current row.
                if (m_pSeqData.GetDataEnableAreaCH2(id) && GetCell_SeqCtrlModeCH2(y, x, out mode))
                {
                    if (id == DataSequence.EnumAreaDataID.wave)
                    {
                        Radio_KeepCH2.Enabled = false;
                        Radio_SweepCH2.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.arb)
                    {
                        Radio_KeepCH2.Enabled = false;
                        Radio_SweepCH2.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.amplt_range)
                    {
                        Radio_KeepCH2.Enabled = false;
                        Radio_SweepCH2.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.symm)
                    {
                        Radio_KeepCH2.Enabled = false;
                        Radio_SweepCH2.Enabled = false;
                    }
                    else if (id == DataSequence.EnumAreaDataID.duty_extend)
                    {
                        Radio_KeepCH2.Enabled = false;
                        Radio_SweepCH2.Enabled = false;
                    }
                    else
                    {
                        Radio_KeepCH2.Enabled = true;
                        Radio_SweepCH2.Enabled = true;
                        // As in CH1, Keep is removed on the first step.
                        if (y == 0) Radio_KeepCH2.Enabled = false;
                    }
                    Grp_08.Enabled = true;
                    if (mode == DataCommon.EnumSeqCtrlMode.Const)
                    {
                        Radio_ConstCH2.Checked = true;
                    }
                    else if (mode == DataCommon.EnumSeqCtrlMode.Keep)
                    {
                        Radio_KeepCH2.Checked = true;
                    }
                    else if (mode == DataCommon.EnumSeqCtrlMode.Sweep)
                    {
                        Radio_SweepCH2.Checked = true;
                    }
                    else return;
                }
            }
            // The fallback branch checks for a current cell in the CH2 area grid instead of the
            // CH1 area grid.
            if (!useable || Grid_StepCommon.CurrentCell == null || Grid_StepAreaCH2.CurrentCell == null)
            {
                Btn_LineAdd.Enabled = useable;
                Btn_LineInsert.Enabled = useable;
                Btn_LineDelete.Enabled = useable;
                Btn_PageUp.Enabled = useable;
                Btn_PageDown.Enabled = useable;
            }
            else
            {
                // The line buttons are based on the common grid's row, as in CH1.
                BtnEnable(Grid_StepCommon.CurrentCell.RowIndex);
            }
            Bar_Tool.Enabled = useable;
            Menu_01.Enabled = useable;
            Menu_02.Enabled = useable;
            Menu_02_01.Enabled = useable;
            Menu_02_02.Enabled = useable;
            Menu_02_03.Enabled = useable;
            Menu_02_04.Enabled = useable;
            Menu_03_01.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Start);
            Menu_03_02.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Stop);
            Menu_03_03.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Hold);
            Menu_03_04.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.branch);
            if (!m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Output))
            {
                Menu_03_06.Enabled = false;
                Menu_03_07.Enabled = false;
            }
            else
            {
                // The output menu pair is decided exactly as in CH1.
                Menu_03_06.Enabled = !m_pCmnData.OutpState;
                Menu_03_07.Enabled = !Menu_03_06.Enabled;
            }

            Menu_03_08.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence, DataCommon.EnumOperationType.Mode);
            this.ResumeLayout();
        }

        /// <summary>
        /// Sets the line buttons and their menu twins for the given row. It does nothing while
        /// connected and not in Edit, and those controls are left unchanged in that case.
        /// </summary>
        private void BtnEnable(int nRow)
        {
            // This guard is the opposite of useable in the two UpdateEnableChange methods. Called
            // from there it always passes, but any other caller in a locked state changes nothing.
            if ((m_pCmnData.ComState != DataCommon.EnumComState.Offline) && (m_pCmnData.RunStatus != DataCommon.EnumRunStatus.Edit)) return;
            // Add and insert stop at MAX_STEP_NUM steps.
            if (m_pSeqData.StepDataCount < DataSequence.DataSequenceMgr.MAX_STEP_NUM)
            {
                Btn_LineAdd.Enabled = true;
                Btn_LineInsert.Enabled = true;
            }
            else
            {
                Btn_LineAdd.Enabled = false;
                Btn_LineInsert.Enabled = false;
            }
            // Delete needs at least one step. With zero steps, page down is off as well, because
            // nRow < -1 cannot hold for a row index of 0 or more.
            Btn_LineDelete.Enabled = (m_pSeqData.StepDataCount > 0) ? true : false;
            // Page down needs a following step and page up needs an earlier one. For example, with
            // 5 steps, row 4 can only page up.
            Btn_PageDown.Enabled = (nRow < m_pSeqData.StepDataCount - 1) ? true : false;
            // Row 0 has no earlier step, so page up is off there. nRow is not checked against the
            // step count.
            Btn_PageUp.Enabled = (nRow > 0) ? true : false;

            // The menu items copy the button states, so these lines have to stay after all the
            // button assignments above.
            Menu_02_05.Enabled = Btn_LineAdd.Enabled;
            Menu_02_06.Enabled = Btn_LineInsert.Enabled;
            Menu_02_07.Enabled = Btn_LineDelete.Enabled;
            Menu_02_08.Enabled = Btn_PageUp.Enabled;
            Menu_02_09.Enabled = Btn_PageDown.Enabled;
        }

        /// <summary>
        /// Base colours are taken from the common grid's designer styles so that recoloured cells
        /// can be put back to them. The run, disabled and not-used colours are fixed.
        /// </summary>
        private void LoadInitSetting()
        {
            // Every base colour is taken from Grid_StepCommon, and UpdateRunStepGridColor also
            // applies these colours to both area grids. The designer styles of the area grids are
            // never read.
            m_GridHdrBackColor = Grid_StepCommon.RowHeadersDefaultCellStyle.BackColor;
            m_GridBackColor = Grid_StepCommon.DefaultCellStyle.BackColor;
            m_GridAlternateBackColor = Grid_StepCommon.AlternatingRowsDefaultCellStyle.BackColor;
            m_GridSelBackColor = Grid_StepCommon.DefaultCellStyle.SelectionBackColor;
            // The run, disabled and not-used colours are fixed here rather than taken from a
            // designer style.
            m_GridRunStepBackColor = Color.SpringGreen;
            m_GridHdrForeColor = Grid_StepCommon.RowHeadersDefaultCellStyle.ForeColor;
            m_GridForeColor = Grid_StepCommon.DefaultCellStyle.ForeColor;
            m_GridAlternateForeColor = Grid_StepCommon.AlternatingRowsDefaultCellStyle.ForeColor;
            m_GridSelForeColor = Grid_StepCommon.DefaultCellStyle.SelectionForeColor;
            m_GridRunStepForeColor = Color.Black;
            m_GridDisableBackColor = Color.SlateGray;
            m_GridNotUsedBackColor = Color.LightGray;
            m_GridParamForeColor = Color.LightGray;
            m_GridEditForeColor = Color.LightGray;
        }

        /// <summary>
        /// Reads the stored text of an area value for one step and converts it to a number. Any
        /// exception thrown by the conversion makes the method return 0, so callers cannot tell a
        /// stored zero from text that does not convert.
        /// </summary>
        private double GetStepAreaToDouble(int step, DataSequence.EnumAreaDataID id)
        {
            string str = ""; double rtn = 0d;
            // The out argument replaces the initial value of str, so its initial value has no
            // effect.
            m_pSeqData.GetStepAreaData(step, id, out str);
            try
            {
                rtn = Convert.ToDouble(str);
            }
            catch
            {
                // The catch block has no exception type, so any conversion failure ends up here
                // and yields 0.
                return 0f;
            }
            return rtn;
        }

        /// <summary>
        /// Tells whether a parameter applies to the waveform type. Duty does not apply to Sin, Ramp
        /// or ARB. Noise has no frequency, start phase or duty. DC also has no amplitude. Squ and
        /// any other type accept every parameter.
        /// </summary>
        private bool CheckSeqIconBtn(DataCommon.EnumWaveType type, DataSequence.EnumAreaDataID id)
        {
            // Wave types that are not listed in the switch skip it and reach the final return
            // true.
            switch (type)
            {
                case DataCommon.EnumWaveType.Sin:
                case DataCommon.EnumWaveType.Ramp:
                    if (id == DataSequence.EnumAreaDataID.duty)
                    {
                        return false;
                    }
                    // For Sin and Ramp, any id other than duty breaks out of the switch and ends
                    // up at the final return true.
                    break;

                case DataCommon.EnumWaveType.Squ:
                    // Squ returns true at once, without looking at id.
                    return true;

                case DataCommon.EnumWaveType.Noise:
                    // For example, Noise with amplt returns true, while Noise with freq returns
                    // false.
                    if (id == DataSequence.EnumAreaDataID.freq
                       || id == DataSequence.EnumAreaDataID.phase_start
                       || id == DataSequence.EnumAreaDataID.duty)
                    {
                        return false;
                    }
                    break;

                case DataCommon.EnumWaveType.DC:
                    // DC is the only type that also rejects amplt. For example, DC with amplt
                    // returns false, while Noise with amplt returns true.
                    if (id == DataSequence.EnumAreaDataID.freq
                        || id == DataSequence.EnumAreaDataID.amplt
                        || id == DataSequence.EnumAreaDataID.phase_start
                        || id == DataSequence.EnumAreaDataID.duty)
                    {
                        return false;
                    }
                    break;

                case DataCommon.EnumWaveType.ARB:
                    // ARB rejects only duty, the same as Sin and Ramp.
                    if (id == DataSequence.EnumAreaDataID.duty)
                    {
                        return false;
                    }
                    break;
            }
            // Reached on every path that did not return false: unlisted wave types, and listed
            // types whose id was not rejected.
            return true;
        }
    }
}

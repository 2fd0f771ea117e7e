/*
 * Fills the channel 1 step grid (Grid_StepArea) and the channel 2 step grid (Grid_StepAreaCH2)
 * from m_pSeqData, and sets each cell's editability and colours. Column x of each grid maps to
 * entry x of s_GridTblArea or s_GridTblAreaCH2; the entry's paramid picks the step field to read
 * and its celltype says how to show it. The value-filling methods first resize the grid to
 * StepDataCount, write strings or combo indexes, blank cells whose parameter CheckSeqDispType
 * rejects for the step's wave type, then call UpdateSequenceView. The enable methods then lock and
 * grey cells that are rejected or disabled area-wide, and restore striped colours on the rest.
 */
using System;
using System.Windows.Forms;
using CS_WF198x.Properties;

namespace CS_WF198x
{
    public partial class FormSequence : UserControl
    {
        /// <summary>
        /// Refreshes every row of the channel 2 grid, with row i showing step i. Unlike the
        /// single-step overload below, the wave type of each row is read from the data with
        /// GetWaveCH2 rather than passed in by the caller.
        /// </summary>
        private void UpdateAreaGridCH2()
        {
            // Without sequence data nothing is written, and the sequence view is not refreshed
            // either.
            if (m_pSeqData == null)
            {
                return;
            }
            // Any exception from resizing the grid is swallowed, so the loops below run against
            // whatever row count the grid actually holds.
            try
            {
                Grid_StepAreaCH2.RowCount = m_pSeqData.StepDataCount;
            }
            catch
            {
            }

            String strVal = "";
            // When StepDataCount is 0 this loop does not run, so only the resize and the view
            // refresh take effect.
            for (int i = 0; i < m_pSeqData.StepDataCount; i++)
            {
                for (int x = 0; x < s_GridTblAreaCH2.Length; x++)
                {
                    // The column's paramid, cast to EnumAreaDataID, selects which field of step i
                    // is read. The value always comes back as a string, even for combo columns.
                    m_pSeqData.GetStepAreaDataCH2(i, (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid, out strVal);
                    if (m_pSeqData.StepDataCount == 0)
                    {
                        strVal = "";
                    }
                    // Text columns show the stored string as-is, before the applicability check
                    // below may clear it.
                    if (s_GridTblAreaCH2[x].celltype == EnumGridCtrlType.TextBox)
                    {
                        Grid_StepAreaCH2.Rows[i].Cells[x].Value = strVal;
                        DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                        DataCommon.EnumWaveType type;
                        // If GetWaveCH2 returns false, the step's wave type is unknown and the
                        // cell keeps the value just written.
                        if (m_pSeqData.GetWaveCH2(i, out type))
                        {
                            // When the parameter does not apply to this wave type on channel 2,
                            // the cell is emptied so an unused parameter shows no value.
                            if (CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2) == false)
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[x].Value = "";
                            }
                        }
                    }
                    else if (s_GridTblAreaCH2[x].celltype == EnumGridCtrlType.CmbBox)
                    {
                        // For combo columns the stored string is an item index. For example, "2"
                        // gives val 2, and the cell then shows the text of Items[2].
                        int val = 0;
                        try
                        {
                            // A string that is not an integer, such as an empty one, throws here.
                            // The continue then skips the cell entirely, leaving its previous
                            // value and bypassing the applicability check.
                            val = Convert.ToInt32(strVal);
                        }
                        catch
                        {
                            continue;
                        }
                        // The cast depends on the grid column at x really being a combo box column
                        // whenever the table entry says CmbBox, so the table and the grid's column
                        // layout must stay in the same order.
                        DataGridViewComboBoxCell cmbBox = (DataGridViewComboBoxCell)Grid_StepAreaCH2.Rows[i].Cells[x];
                        // The parsed number must lie between 0 and Items.Count - 1. The cell's
                        // Value is set to the item's text, not to the index.
                        cmbBox.Value = cmbBox.Items[val].ToString();
                        DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                        DataCommon.EnumWaveType type;
                        if (m_pSeqData.GetWaveCH2(i, out type))
                        {
                            if (CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2) == false)
                            {
                                cmbBox.Value = "";
                            }
                        }
                    }
                }
            }
            // The sequence view is refreshed once, after all rows have been written.
            UpdateSequenceView();
        }

        /// <summary>
        /// Refreshes only row `step` of the channel 1 grid. It uses the wave type passed by the
        /// caller instead of reading it from the data, so the caller must supply that step's
        /// current type. The grid is still resized first so that, with step between 0 and
        /// StepDataCount - 1, Rows[step] exists.
        /// </summary>
        private void UpdateAreaGrid(DataCommon.EnumWaveType type, int step)
        {
            if (m_pSeqData == null)
            {
                return;
            }
            try
            {
                // As in the full refresh, a failed resize is ignored and Rows[step] below relies
                // on the grid already having enough rows.
                Grid_StepArea.RowCount = m_pSeqData.StepDataCount;
            }
            catch
            {
            }
            String strVal = "";
            for (int x = 0; x < s_GridTblArea.Length; x++)
            {
                // Each column's field is read from the same step, because only one row is rebuilt
                // here.
                m_pSeqData.GetStepAreaData(step, (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid, out strVal);
                // This check is reachable here because the step index is not tied to a loop. With
                // no steps, text cells become empty, and combo cells fail to parse "" and are
                // skipped.
                if (m_pSeqData.StepDataCount == 0)
                {
                    strVal = "";
                }
                if (s_GridTblArea[x].celltype == EnumGridCtrlType.TextBox)
                {
                    Grid_StepArea.Rows[step].Cells[x].Value = strVal;
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                    // There is no GetWave lookup here: the passed type alone decides whether the
                    // cell is blanked, on channel 1.
                    if (CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.Ch1) == false)
                    {
                        Grid_StepArea.Rows[step].Cells[x].Value = "";
                    }
                }
                else if (s_GridTblArea[x].celltype == EnumGridCtrlType.CmbBox)
                {
                    int val = 0;
                    try
                    {
                        val = Convert.ToInt32(strVal);
                    }
                    catch
                    {
                        continue;
                    }
                    DataGridViewComboBoxCell cmbBox = (DataGridViewComboBoxCell)Grid_StepArea.Rows[step].Cells[x];
                    // As in the full refresh, the parsed index must be a valid position in the
                    // combo's Items, and the shown value is the item's text.
                    cmbBox.Value = cmbBox.Items[val].ToString();
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                    if (CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.Ch1) == false)
                    {
                        cmbBox.Value = "";
                    }
                }
            }

            // The sequence view is refreshed after this single row has been rewritten.
            UpdateSequenceView();
        }
        /// <summary>
        /// Channel 2 counterpart of the single-step refresh. It follows the same steps with the CH2
        /// table, grid and data getter, and checks applicability against EnumChannelType.ch2.
        /// </summary>
        private void UpdateAreaGridCH2(DataCommon.EnumWaveType type, int step)
        {
            if (m_pSeqData == null)
            {
                return;
            }
            try
            {
                Grid_StepAreaCH2.RowCount = m_pSeqData.StepDataCount;
            }
            catch
            {
            }
            String strVal = "";
            for (int x = 0; x < s_GridTblAreaCH2.Length; x++)
            {
                m_pSeqData.GetStepAreaDataCH2(step, (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid, out strVal);
                // With no steps the value is blanked, so text cells clear and combo cells are
                // skipped by the parse failure below.
                if (m_pSeqData.StepDataCount == 0)
                {
                    strVal = "";
                }
                if (s_GridTblAreaCH2[x].celltype == EnumGridCtrlType.TextBox)
                {
                    Grid_StepAreaCH2.Rows[step].Cells[x].Value = strVal;
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                    // The caller's type decides blanking here; the wave stored for the step is not
                    // consulted.
                    if (CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2) == false)
                    {
                        Grid_StepAreaCH2.Rows[step].Cells[x].Value = "";
                    }
                }
                else if (s_GridTblAreaCH2[x].celltype == EnumGridCtrlType.CmbBox)
                {
                    int val = 0;
                    try
                    {
                        val = Convert.ToInt32(strVal);
                    }
                    catch
                    {
                        continue;
                    }
                    DataGridViewComboBoxCell cmbBox = (DataGridViewComboBoxCell)Grid_StepAreaCH2.Rows[step].Cells[x];
                    cmbBox.Value = cmbBox.Items[val].ToString();
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                    if (CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2) == false)
                    {
                        cmbBox.Value = "";
                    }
                }
            }

            // The sequence view is refreshed once the channel 2 row is done.
            UpdateSequenceView();
        }

        /// <summary>
        /// Sets editability and colours for every cell of the channel 1 grid, column by column. A
        /// cell is editable only when both tests pass: its parameter is enabled area-wide
        /// (GetDataEnableArea) and CheckSeqDispType accepts it for the row's wave type. Otherwise
        /// the cell is made read-only and all four colours are set to m_GridNotUsedBackColor, so
        /// its text cannot be seen even when the cell is selected.
        /// </summary>
        private void UpdateGridEnable()
        {
            bool AreaEnable = true;
            bool Enable = true;

            for (int x = 0; x < s_GridTblArea.Length; x++)
            {
                // Both flags are reset for each column so one column's result never carries into
                // the next.
                AreaEnable = true;
                Enable = true;
                // The area-wide flag depends only on the column, so it is computed once and
                // applied to every row.
                if (m_pSeqData.GetDataEnableArea((DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid) == false)
                {
                    AreaEnable = false;
                }


                // The loop runs over the grid's current RowCount rather than StepDataCount, so it
                // styles exactly the rows that the last fill method produced.
                for (int i = 0; i < Grid_StepArea.RowCount; i++)
                {

                    // Text and combo columns are judged the same way; the cell type does not
                    // change the outcome.
                    if (s_GridTblArea[x].celltype == EnumGridCtrlType.TextBox)
                    {
                        DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                        DataCommon.EnumWaveType type;
                        // Unlike the fill methods, a row whose wave type cannot be read is treated
                        // as not applicable and gets locked.
                        if (m_pSeqData.GetWave(i, out type))
                        {
                            Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.Ch1);
                        }
                        else
                        {
                            Enable = false;
                        }
                    }
                    else
                    {
                        DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                        DataCommon.EnumWaveType type;
                        if (m_pSeqData.GetWave(i, out type))
                        {
                            Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.Ch1);
                        }
                        else
                        {
                            Enable = false;
                        }
                    }

                    // Whether the check fails per wave type or area-wide, the cell gets the same
                    // locked, not-used look.
                    if (Enable == false)
                    {
                        Grid_StepArea.Rows[i].Cells[x].ReadOnly = true;
                        Grid_StepArea.Rows[i].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                        Grid_StepArea.Rows[i].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                        Grid_StepArea.Rows[i].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                        Grid_StepArea.Rows[i].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                    }
                    else
                    {
                        if (AreaEnable == false)
                        {
                            Grid_StepArea.Rows[i].Cells[x].ReadOnly = true;
                            Grid_StepArea.Rows[i].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepArea.Rows[i].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {

                            // Re-enabling a cell also restores its selection colours, undoing any
                            // earlier not-used paint on it.
                            Grid_StepArea.Rows[i].Cells[x].ReadOnly = false;
                            Grid_StepArea.Rows[i].Cells[x].Style.SelectionBackColor = m_GridSelBackColor;
                            Grid_StepArea.Rows[i].Cells[x].Style.SelectionForeColor = m_GridSelForeColor;
                            // The stripe follows row parity: rows 0 and 2 get m_GridBackColor and
                            // m_GridForeColor, and row 1 gets the alternate pair.
                            if ((i % 2) == 0)
                            {
                                Grid_StepArea.Rows[i].Cells[x].Style.BackColor = m_GridBackColor;
                                Grid_StepArea.Rows[i].Cells[x].Style.ForeColor = m_GridForeColor;
                            }
                            else
                            {
                                Grid_StepArea.Rows[i].Cells[x].Style.BackColor = m_GridAlternateBackColor;
                                Grid_StepArea.Rows[i].Cells[x].Style.ForeColor = m_GridAlternateForeColor;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Channel 2 counterpart of the full-grid enable pass, using GetDataEnableAreaCH2,
        /// GetWaveCH2 and EnumChannelType.ch2. Enable is not reset per column here, but every row
        /// assigns it before use, so the result is the same.
        /// </summary>
        private void UpdateGridEnableCH2()
        {
            bool AreaEnable = true;
            bool Enable = true;

            for (int x = 0; x < s_GridTblAreaCH2.Length; x++)
            {
                AreaEnable = true;
                if (m_pSeqData.GetDataEnableAreaCH2((DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid) == false)
                {
                    AreaEnable = false;
                }


                // This pass also covers exactly the rows the channel 2 grid currently has.
                for (int i = 0; i < Grid_StepAreaCH2.RowCount; i++)
                {

                    if (s_GridTblAreaCH2[x].celltype == EnumGridCtrlType.TextBox)
                    {
                        DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                        DataCommon.EnumWaveType type;
                        if (m_pSeqData.GetWaveCH2(i, out type))
                        {
                            Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2);
                        }
                        else
                        {
                            Enable = false;
                        }
                    }
                    else
                    {
                        DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                        DataCommon.EnumWaveType type;
                        if (m_pSeqData.GetWaveCH2(i, out type))
                        {
                            Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2);
                        }
                        else
                        {
                            Enable = false;
                        }
                    }

                    // A cell whose wave type cannot be read, or whose parameter does not apply to
                    // it, is locked and hidden in the not-used colour.
                    if (Enable == false)
                    {
                        Grid_StepAreaCH2.Rows[i].Cells[x].ReadOnly = true;
                        Grid_StepAreaCH2.Rows[i].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                        Grid_StepAreaCH2.Rows[i].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                        Grid_StepAreaCH2.Rows[i].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                        Grid_StepAreaCH2.Rows[i].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                    }
                    else
                    {
                        if (AreaEnable == false)
                        {
                            Grid_StepAreaCH2.Rows[i].Cells[x].ReadOnly = true;
                            Grid_StepAreaCH2.Rows[i].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                        }
                        else
                        {

                            Grid_StepAreaCH2.Rows[i].Cells[x].ReadOnly = false;
                            Grid_StepAreaCH2.Rows[i].Cells[x].Style.SelectionBackColor = m_GridSelBackColor;
                            Grid_StepAreaCH2.Rows[i].Cells[x].Style.SelectionForeColor = m_GridSelForeColor;
                            // Even rows take the base colours and odd rows the alternate ones,
                            // matching the channel 1 striping.
                            if ((i % 2) == 0)
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[x].Style.BackColor = m_GridBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[x].Style.ForeColor = m_GridForeColor;
                            }
                            else
                            {
                                Grid_StepAreaCH2.Rows[i].Cells[x].Style.BackColor = m_GridAlternateBackColor;
                                Grid_StepAreaCH2.Rows[i].Cells[x].Style.ForeColor = m_GridAlternateForeColor;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single-row version of the channel 1 enable pass for row `step`, using the caller's wave
        /// type instead of GetWave. The stripe is chosen by step parity, so a row styled here
        /// matches the look the full pass would give it.
        /// </summary>
        private void UpdateGridEnable(DataCommon.EnumWaveType type, int step)
        {
            bool AreaEnable = true;
            bool Enable = true;

            for (int x = 0; x < s_GridTblArea.Length; x++)
            {
                AreaEnable = true;
                Enable = true;
                // The area-wide test is the same for every row, so a disabled parameter locks this
                // cell whatever the wave type.
                if (m_pSeqData.GetDataEnableArea((DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid) == false)
                {
                    AreaEnable = false;
                }


                // Both cell types call the same check with the passed type on channel 1.
                if (s_GridTblArea[x].celltype == EnumGridCtrlType.TextBox)
                {
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                        Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.Ch1);
                }
                else
                {
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblArea[x].paramid;
                        Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.Ch1);
                }

                if (Enable == false)
                {
                    // Rows[step] must already exist; this method does not resize the grid.
                    Grid_StepArea.Rows[step].Cells[x].ReadOnly = true;
                    Grid_StepArea.Rows[step].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                    Grid_StepArea.Rows[step].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                    Grid_StepArea.Rows[step].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                    Grid_StepArea.Rows[step].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                }
                else
                {
                    if (AreaEnable == false)
                    {
                        Grid_StepArea.Rows[step].Cells[x].ReadOnly = true;
                        Grid_StepArea.Rows[step].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                        Grid_StepArea.Rows[step].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                        Grid_StepArea.Rows[step].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                        Grid_StepArea.Rows[step].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                    }
                    else
                    {

                        Grid_StepArea.Rows[step].Cells[x].ReadOnly = false;
                        Grid_StepArea.Rows[step].Cells[x].Style.SelectionBackColor = m_GridSelBackColor;
                        Grid_StepArea.Rows[step].Cells[x].Style.SelectionForeColor = m_GridSelForeColor;
                        // For example, step 3 is odd and gets m_GridAlternateBackColor and
                        // m_GridAlternateForeColor.
                        if ((step % 2) == 0)
                        {
                            Grid_StepArea.Rows[step].Cells[x].Style.BackColor = m_GridBackColor;
                            Grid_StepArea.Rows[step].Cells[x].Style.ForeColor = m_GridForeColor;
                        }
                        else
                        {
                            Grid_StepArea.Rows[step].Cells[x].Style.BackColor = m_GridAlternateBackColor;
                            Grid_StepArea.Rows[step].Cells[x].Style.ForeColor = m_GridAlternateForeColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single-row channel 2 enable pass. It combines GetDataEnableAreaCH2 with CheckSeqDispType
        /// for the caller's type on ch2, and locks or re-stripes row `step` the same way as the
        /// channel 1 version.
        /// </summary>
        private void UpdateGridEnableCH2(DataCommon.EnumWaveType type, int step)
        {
            bool AreaEnable = true;
            bool Enable = true;

            for (int x = 0; x < s_GridTblAreaCH2.Length; x++)
            {
                AreaEnable = true;
                if (m_pSeqData.GetDataEnableAreaCH2((DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid) == false)
                {
                    AreaEnable = false;
                }


                // Text and combo columns get the same applicability check.
                if (s_GridTblAreaCH2[x].celltype == EnumGridCtrlType.TextBox)
                {
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                        Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2);
                }
                else
                {
                    DataSequence.EnumAreaDataID enumAreaDataID = (DataSequence.EnumAreaDataID)s_GridTblAreaCH2[x].paramid;
                        Enable = CheckSeqDispType(enumAreaDataID, type, DataCommon.EnumChannelType.ch2);
                }

                if (Enable == false)
                {
                    // A parameter that does not apply is locked and painted entirely in the
                    // not-used colour, including when selected.
                    Grid_StepAreaCH2.Rows[step].Cells[x].ReadOnly = true;
                    Grid_StepAreaCH2.Rows[step].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                    Grid_StepAreaCH2.Rows[step].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                    Grid_StepAreaCH2.Rows[step].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                    Grid_StepAreaCH2.Rows[step].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                }
                else
                {
                    if (AreaEnable == false)
                    {
                        Grid_StepAreaCH2.Rows[step].Cells[x].ReadOnly = true;
                        Grid_StepAreaCH2.Rows[step].Cells[x].Style.BackColor = m_GridNotUsedBackColor;
                        Grid_StepAreaCH2.Rows[step].Cells[x].Style.ForeColor = m_GridNotUsedBackColor;
                        Grid_StepAreaCH2.Rows[step].Cells[x].Style.SelectionBackColor = m_GridNotUsedBackColor;
                        Grid_StepAreaCH2.Rows[step].Cells[x].Style.SelectionForeColor = m_GridNotUsedBackColor;
                    }
                    else
                    {

                        Grid_StepAreaCH2.Rows[step].Cells[x].ReadOnly = false;
                        Grid_StepAreaCH2.Rows[step].Cells[x].Style.SelectionBackColor = m_GridSelBackColor;
                        Grid_StepAreaCH2.Rows[step].Cells[x].Style.SelectionForeColor = m_GridSelForeColor;
                        // Striping again follows the step index, so even steps take the base
                        // colours and odd steps the alternate ones.
                        if ((step % 2) == 0)
                        {
                            Grid_StepAreaCH2.Rows[step].Cells[x].Style.BackColor = m_GridBackColor;
                            Grid_StepAreaCH2.Rows[step].Cells[x].Style.ForeColor = m_GridForeColor;
                        }
                        else
                        {
                            Grid_StepAreaCH2.Rows[step].Cells[x].Style.BackColor = m_GridAlternateBackColor;
                            Grid_StepAreaCH2.Rows[step].Cells[x].Style.ForeColor = m_GridAlternateForeColor;
                        }
                    }
                }
            }
        }
    }
}

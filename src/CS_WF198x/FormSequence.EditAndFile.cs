/*
 * Edits the step data held in m_pSeqData through three grids (Grid_StepCommon for step-wide
 * parameters, Grid_StepArea and Grid_StepAreaCH2 for the per-channel area parameters), and resets
 * it or loads it from files. Each edit reads either the current cell or the selected cells of a
 * grid. It turns them into a row index, or a row range plus a list of parameter IDs, and calls the
 * matching m_pSeqData method. It then refreshes the grids through UpdateDispAll or the per-grid
 * update methods and sets m_bModified. Line moves on the WF1983 and WF1984 models also shift the
 * area grids' current row, so the selection follows the moved step. The file loaders refresh the
 * display, reset the current cell to the first row and clear m_bModified, but only after a
 * successful load.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CS_WF198x.src._12.UI_Sequence.FormSequence;
using DataCommon;
using DataSequence;

namespace CS_WF198x
{
    public partial class FormSequence : UserControl
    {
        /// <summary>
        /// <para>【機能】Areaグリッドのコントロールモード取得</para>
        /// </summary>
        /// <param name="nRow">[I] 対象行</param>
        /// <param name="nCol">[I] 対象列</param>
        /// <param name="seqCtrlMode">[O] コントロールモード</param>
        /// <returns>{true:取得許可, false:取得不可}</returns>
        private bool GetCell_SeqCtrlMode(int nRow, int nCol, out EnumSeqCtrlMode seqCtrlMode)
        {
            EnumAreaDataID id;  // コントロールモードに対するデータID
            // Filled from the step data for the chosen mode ID. Only the texts "0", "1" and "2"
            // map to a mode; any other text makes the method return false.
            string strMode;     

            // The out value is set before any check, so every early false return leaves the caller
            // with Const rather than an unassigned value.
            seqCtrlMode = EnumSeqCtrlMode.Const;

            // 引数チェック
            if ((nRow < 0) || (nCol < 0) ||
                (Grid_StepArea.RowCount <= nRow) || (Grid_StepArea.ColumnCount <= nCol))
            {
                // The indices must be rejected here because s_GridTblArea is indexed by nCol below
                // and nRow is passed on to m_pSeqData. A negative or too-large value returns false
                // with seqCtrlMode still Const.
                return false;
            }

            // パラメータIDチェック
            if (s_GridTblArea[nCol].paramid == (byte)EnumAreaDataID.freq)
            {
                // データ波形種類取得
                EnumWaveType type;
                // The wave type of the step in row nRow decides, through CheckSeqIconBtn, whether
                // this column has a mode to report. If the type cannot be read, no mode is
                // reported.
                if (!m_pSeqData.GetWave(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.freq))
                {
                    return false;
                }
                // Each value column maps to its companion mode ID. For example, a freq column
                // reads the freq_mode entry of the same step.
                id = EnumAreaDataID.freq_mode;
            }
            else if (s_GridTblArea[nCol].paramid == (byte)EnumAreaDataID.amplt)
            {
                EnumWaveType type;
                if (!m_pSeqData.GetWave(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.amplt))
                {
                    return false;
                }
                id = EnumAreaDataID.amplt_mode;
            }
            else if (s_GridTblArea[nCol].paramid == (byte)EnumAreaDataID.offset)
            {
                // Offset is the one value column read without a wave type check, so its mode is
                // looked up for any waveform.
                id = EnumAreaDataID.offset_mode;
            }
            else if (s_GridTblArea[nCol].paramid == (byte)EnumAreaDataID.phase_start)
            {
                EnumWaveType type;
                if (!m_pSeqData.GetWave(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.phase_start))
                {
                    return false;
                }
                id = EnumAreaDataID.phase_start_mode;
            }
            else if (s_GridTblArea[nCol].paramid == (byte)EnumAreaDataID.duty)
            {
                EnumWaveType type;
                if (!m_pSeqData.GetWave(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.duty))
                {
                    return false;
                }
                id = EnumAreaDataID.duty_mode;
            }
            else
            {
                // A column whose parameter is none of freq, amplt, offset, phase_start or duty has
                // no control mode, so false is returned.
                return false;
            }

            //ﾃﾞｰﾀ取得
            m_pSeqData.GetStepAreaData(nRow, id, out strMode);
            // Only the text decides the result. Example: a stored "1" gives Keep and true, while a
            // null or unlisted text such as "3" falls to default and returns false with
            // seqCtrlMode still Const.
            switch (strMode)
            {
                case "0":
                    seqCtrlMode = EnumSeqCtrlMode.Const;
                    break;
                case "1":
                    seqCtrlMode = EnumSeqCtrlMode.Keep;
                    break;
                case "2":
                    seqCtrlMode = EnumSeqCtrlMode.Sweep;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Areaグリッドのコントロールモード取得
        /// </summary>
        /// <param name="nRow">対象行</param>
        /// <param name="nCol">対象列</param>
        /// <param name="seqCtrlMode">コントロールモード</param>
        /// <returns></returns>
        private bool GetCell_SeqCtrlModeCH2(int nRow, int nCol, out EnumSeqCtrlMode seqCtrlMode)
        {
            EnumAreaDataID id;  // コントロールモードに対するデータID
            string strMode;

            // Follows the same steps as GetCell_SeqCtrlMode, but uses the Ch2 grid, its column
            // table s_GridTblAreaCH2 and the CH2 accessors of m_pSeqData. CheckSeqIconBtn is
            // shared by both channels.
            seqCtrlMode = EnumSeqCtrlMode.Const;

            // 引数チェック
            if ((nRow < 0) || (nCol < 0) ||
                (Grid_StepAreaCH2.RowCount <= nRow) || (Grid_StepAreaCH2.ColumnCount <= nCol))
            {
                // The bounds come from Grid_StepAreaCH2, because nCol indexes s_GridTblAreaCH2 and
                // not the Ch1 table.
                return false;
            }

            // パラメータIDチェック
            if (s_GridTblAreaCH2[nCol].paramid == (byte)EnumAreaDataID.freq)
            {
                // データ波形種類取得
                EnumWaveType type;
                // The wave type is read from the Ch2 step data of the same row, so the two
                // channels can differ in which columns report a mode.
                if (!m_pSeqData.GetWaveCH2(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.freq))
                {
                    return false;
                }
                id = EnumAreaDataID.freq_mode;
            }
            else if (s_GridTblAreaCH2[nCol].paramid == (byte)EnumAreaDataID.amplt)
            {
                EnumWaveType type;
                if (!m_pSeqData.GetWaveCH2(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.amplt))
                {
                    return false;
                }
                id = EnumAreaDataID.amplt_mode;
            }
            else if (s_GridTblAreaCH2[nCol].paramid == (byte)EnumAreaDataID.offset)
            {
                // As on Ch1, offset skips the wave type check.
                id = EnumAreaDataID.offset_mode;
            }
            else if (s_GridTblAreaCH2[nCol].paramid == (byte)EnumAreaDataID.phase_start)
            {
                EnumWaveType type;
                if (!m_pSeqData.GetWaveCH2(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.phase_start))
                {
                    return false;
                }
                id = EnumAreaDataID.phase_start_mode;
            }
            else if (s_GridTblAreaCH2[nCol].paramid == (byte)EnumAreaDataID.duty)
            {
                EnumWaveType type;
                if (!m_pSeqData.GetWaveCH2(nRow, out type))
                {
                    return false;
                }
                // 波形種類チェック（アイコン表示ボタン表示してない時は、値取得するだけ無駄）
                if (!CheckSeqIconBtn(type, EnumAreaDataID.duty))
                {
                    return false;
                }
                id = EnumAreaDataID.duty_mode;
            }
            else
            {
                return false;
            }

            //ﾃﾞｰﾀ取得
            m_pSeqData.GetStepAreaDataCH2(nRow, id, out strMode);
            // Uses the same mapping as Ch1: "0" gives Const, "1" gives Keep, "2" gives Sweep, and
            // any other text returns false.
            switch (strMode)
            {
                case "0":
                    seqCtrlMode = EnumSeqCtrlMode.Const;
                    break;
                case "1":
                    seqCtrlMode = EnumSeqCtrlMode.Keep;
                    break;
                case "2":
                    seqCtrlMode = EnumSeqCtrlMode.Sweep;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// メニューアイテムのチェック状態変更
        /// </summary>
        /// <param name="Menu">メニューリスト</param>
        /// <param name="bEnable">有効無効</param>
        private void ChangeMenuEnabled(ToolStripMenuItem Menu, bool bEnable)
        {
            // A menu item without a drop-down has nothing to change. The item itself is never
            // enabled or disabled here, only its children.
            if (!Menu.HasDropDownItems)
            {
                return;
            }
            foreach (ToolStripItem subMenu in Menu.DropDownItems)
            {
                // Only direct children that are menu items change. Separators and other
                // ToolStripItem kinds keep their state, and the children of a child item are not
                // visited.
                if (subMenu is ToolStripMenuItem)
                {
                    subMenu.Enabled = bEnable;
                }
            }
        }

        /// <summary>
        /// 信号リセットハンドラ
        /// </summary>
        private void ClearSequneceVie()
        {
            // With no handler registered, nothing is queued and the call does nothing.
            if (null != m_SequenceViewClearHdr)
            {
                // BeginInvoke queues the handler on the control's UI thread and returns without
                // waiting.
                BeginInvoke(m_SequenceViewClearHdr);
            }
        }

        /// <summary>
        /// 信号更新ハンドラ
        /// </summary>
        private void UpdateSequenceView()
        {
            // The update handler is queued the same way as the clear handler; the caller does not
            // wait for it to run.
            if (null != m_SequenceViewUpdateHdr)
            {
                BeginInvoke(m_SequenceViewUpdateHdr);
            }
        }
        /// <summary>
        /// LineAdd ボタン 信号出力
        /// </summary>

        private bool LineAdd()
        {
            // The display is refreshed and m_bModified is set even when AddStepData returns false.
            // The caller must therefore use the returned value to learn whether a step was added.
            bool bResult = m_pSeqData.AddStepData();
            UpdateDispAll();
            m_bModified = true;
            return bResult;
        }

        /// <summary>
        /// LineInsert ボタン 信号出力
        /// </summary>

        private bool LineInsert()
        {
            bool bResult;
            // With no steps there is no row to insert at, so a step is appended instead and no
            // current cell is needed.
            if (m_pSeqData.StepDataCount < 1)
            {
                // This path works even when Grid_StepCommon has no current cell, unlike the insert
                // path below.
                bResult = m_pSeqData.AddStepData();
            }
            else
            {
                // Otherwise the insert position comes from the current row of Grid_StepCommon.
                // With no current cell, or a row index below 0, nothing changes and m_bModified
                // keeps its value.
                if (Grid_StepCommon.CurrentCell == null)
                {
                    return false;
                }
                if (Grid_StepCommon.CurrentCell.RowIndex < 0)
                {
                    return false;
                }
                bResult = m_pSeqData.InsertStepData(Grid_StepCommon.CurrentCell.RowIndex);
            }
            // The refresh and the modified flag follow both the append path and the insert path,
            // whatever bResult is.
            UpdateDispAll();
            m_bModified = true;
            return bResult;
        }

        /// <summary>
        /// LineDelete ボタン 信号出力
        /// </summary>

        private bool LineDelete()
        {
            // The step to delete is the current row of Grid_StepCommon. Each guard below returns
            // false before any data or display change.
            if (Grid_StepCommon.CurrentCell == null)
            {
                return false;
            }
            if (Grid_StepCommon.CurrentCell.RowIndex < 0)
            {
                return false;
            }
            // The empty check comes after the current-cell checks, so a deletion needs both a
            // current row and at least one step.
            if (m_pSeqData.StepDataCount < 1)
            {
                return false;
            }
            bool bResult = m_pSeqData.DeleteStepData(Grid_StepCommon.CurrentCell.RowIndex);
            // The display is refreshed and m_bModified is set whether or not DeleteStepData
            // succeeded.
            UpdateDispAll();
            m_bModified = true;
            return bResult;
        }

        /// <summary>
        /// LineUp ボタン 信号出力
        /// </summary>

        private bool LineUp()
        {

            if (Grid_StepCommon.CurrentCell == null)
            {
                return false;
            }
            // Row 0 has no row above it, so a row index below 1 ends the move with false. Example:
            // current row 0 returns false, while current row 2 moves step 2.
            if (Grid_StepCommon.CurrentCell.RowIndex < 1)
            {
                return false;
            }
     
            int nRow=0;
            switch(m_pCmnData.Model)
            {
            case EnumModel.WF1983:
                nRow = Grid_StepCommon.CurrentCell.RowIndex;
                // The area grid's current cell is put on the row above, in column 0, before the
                // data moves. Example: moving step 3 makes area row 2 current and selected.
                Grid_StepArea.CurrentCell = Grid_StepArea.Rows[nRow - 1].Cells[0];
                Grid_StepArea.CurrentRow.Selected = true;
                break;
            // The two-channel model also moves the Ch2 grid's current cell, keeping both channel
            // grids on the same row.
            case EnumModel.WF1984:
                nRow = Grid_StepCommon.CurrentCell.RowIndex;
                Grid_StepArea.CurrentCell = Grid_StepArea.Rows[nRow - 1].Cells[0];
                Grid_StepArea.CurrentRow.Selected = true;
                Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[nRow - 1].Cells[0];
                Grid_StepAreaCH2.CurrentRow.Selected = true;
                break;
            }

            // nRow is the step's index before the move. The display and the modified flag are
            // updated whatever MoveUpStepData returns.
            bool bResult = m_pSeqData.MoveUpStepData(nRow);
            UpdateDispAll();
            m_bModified = true;
            return bResult;
        }

        /// <summary>
        /// LineDown ボタン 信号出力
        /// </summary>

        private bool LineDown()
        {
            if (Grid_StepCommon.CurrentCell == null)
            {
                return false;
            }
            // The last row cannot move down. With 5 rows, current row 4 returns false, while row 3
            // is moved.
            if (Grid_StepCommon.CurrentCell.RowIndex >= Grid_StepCommon.RowCount - 1)
            {
                return false;
            }
     
            int nRow = 0;
            switch(m_pCmnData.Model)
            {
            case EnumModel.WF1983:
                nRow = Grid_StepCommon.CurrentCell.RowIndex;
                // Mirrors LineUp: the area selection goes to the row below before MoveDownStepData
                // runs. Example: moving step 1 makes area row 2 current.
                Grid_StepArea.CurrentCell = Grid_StepArea.Rows[nRow + 1].Cells[0];
                Grid_StepArea.CurrentRow.Selected = true;
                break;
            case EnumModel.WF1984:
                nRow = Grid_StepCommon.CurrentCell.RowIndex;
                Grid_StepArea.CurrentCell = Grid_StepArea.Rows[nRow + 1].Cells[0];
                Grid_StepArea.CurrentRow.Selected = true;
                // On WF1984 the Ch2 grid follows to the same row below.
                Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[nRow + 1].Cells[0];
                Grid_StepAreaCH2.CurrentRow.Selected = true;
                break;
            }

            // Like LineUp, this refreshes and marks the data modified regardless of the result.
            bool bResult = m_pSeqData.MoveDownStepData(nRow);
            UpdateDispAll();
            m_bModified = true;
            return bResult;
        }

        /// <summary>
        /// データグリッドコピー
        /// </summary>

        private bool GridDataCopy()
        {
            // Each of the three grids is checked on its own, and only a focused grid contributes a
            // copy. The method returns true whether or not anything was copied.
            if (Grid_StepCommon.Focused)
            {
                // Rows are scanned top down, so nStart and nEnd end up as the first and last rows
                // that hold any selected cell. Both stay -1 when nothing is selected.
                int nStart = -1, nEnd = -1;
                List<EnumCmnDataID> ids = new List<EnumCmnDataID>();
                for (int j = 0; j < Grid_StepCommon.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepCommon.ColumnCount; i++)
                    {
                        if (Grid_StepCommon[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            // Parameter IDs come only from the selected cells of the first
                            // selected row, in column order; later rows only widen the range.
                            // Example: columns 1 and 2 selected in row 3 plus column 1 in row 5
                            // give nStart 3, nEnd 5 and the IDs of columns 1 and 2.
                            if (j == nStart)
                            {
                                ids.Add((EnumCmnDataID)s_GridTblCommon[i].paramid);
                                // These five step parameters each have a separate enable ID. That
                                // ID is added right after the parameter so both reach GridCmnCopy
                                // together.
                                if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.end_phase)
                                {
                                    ids.Add(EnumCmnDataID.end_phase_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.event_branch)
                                {
                                    ids.Add(EnumCmnDataID.event_branch_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.state_branch)
                                {
                                    ids.Add(EnumCmnDataID.state_branch_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.jump_step)
                                {
                                    ids.Add(EnumCmnDataID.jump_step_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.jump_num)
                                {
                                    ids.Add(EnumCmnDataID.jump_num_enable);
                                }

                            }
                        }
                    }
                }
                // With no selection, -1, -1 and an empty list are passed on unchanged.
                this.m_pSeqData.GridCmnCopy(nStart, nEnd, ids);
            }

            if (Grid_StepArea.Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumAreaDataID> ids = new List<EnumAreaDataID>();
                for (int j = 0; j < Grid_StepArea.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepArea.ColumnCount; i++)
                    {
                        if (Grid_StepArea[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;
                        }
                    }
                }

                nStart = -1;
                nEnd = -1;
                // The range and IDs used for the Ch1 copy come from this scan, built the same way
                // as for the common grid.
                for (int j = 0; j < Grid_StepArea.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepArea.ColumnCount; i++)
                    {
                        if (Grid_StepArea[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;
                            
                            if (j == nStart)
                            {
                                ids.Add((EnumAreaDataID)s_GridTblArea[i].paramid);
                                // Each value column brings its companion mode ID. For example, a
                                // selected freq cell puts both freq and freq_mode into the list.
                                if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.freq)
                                {
                                    ids.Add(EnumAreaDataID.freq_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.amplt)
                                {
                                    ids.Add(EnumAreaDataID.amplt_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.offset)
                                {
                                    ids.Add(EnumAreaDataID.offset_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.phase_start)
                                {
                                    ids.Add(EnumAreaDataID.phase_start_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.duty)
                                {
                                    ids.Add(EnumAreaDataID.duty_mode);
                                }
                            }
                        }
                    }
                }
                // The Ch2 branch below calls the same GridAreaCopy; only the channel argument
                // tells the two apart.
                this.m_pSeqData.GridAreaCopy(nStart, nEnd, ids, EnumChannelType.Ch1);
            }
            if (Grid_StepAreaCH2.Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumAreaDataID> ids = new List<EnumAreaDataID>();
                for (int j = 0; j < Grid_StepAreaCH2.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepAreaCH2.ColumnCount; i++)
                    {
                        if (Grid_StepAreaCH2[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;
                        }
                    }
                }

                nStart = -1;
                nEnd = -1;
                // The Ch2 range and IDs are built from Grid_StepAreaCH2 and s_GridTblAreaCH2, so
                // column positions follow the Ch2 table.
                for (int j = 0; j < Grid_StepAreaCH2.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepAreaCH2.ColumnCount; i++)
                    {
                        if (Grid_StepAreaCH2[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumAreaDataID)s_GridTblAreaCH2[i].paramid);
                                if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.freq)
                                {
                                    ids.Add(EnumAreaDataID.freq_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.amplt)
                                {
                                    ids.Add(EnumAreaDataID.amplt_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.offset)
                                {
                                    ids.Add(EnumAreaDataID.offset_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.phase_start)
                                {
                                    ids.Add(EnumAreaDataID.phase_start_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.duty)
                                {
                                    ids.Add(EnumAreaDataID.duty_mode);
                                }
                            }
                        }
                    }
                }
                this.m_pSeqData.GridAreaCopy(nStart, nEnd, ids, EnumChannelType.ch2);
            }
            return true;
        }

        /// <summary>
        /// データグリッドペースト
        /// </summary>

        private bool GridDataPaste()
        {
            // Paste rebuilds the range and IDs from the current selection exactly as copy does.
            // GridCmnPaste receives the target rows and the IDs selected now, not those chosen at
            // copy time.
            if (Grid_StepCommon.Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumCmnDataID> ids = new List<EnumCmnDataID>();
                for (int j = 0; j < Grid_StepCommon.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepCommon.ColumnCount; i++)
                    {
                        if (Grid_StepCommon[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumCmnDataID)s_GridTblCommon[i].paramid);
                                if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.end_phase)
                                {
                                    ids.Add(EnumCmnDataID.end_phase_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.event_branch)
                                {
                                    ids.Add(EnumCmnDataID.event_branch_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.state_branch)
                                {
                                    ids.Add(EnumCmnDataID.state_branch_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.jump_step)
                                {
                                    ids.Add(EnumCmnDataID.jump_step_enable);
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.jump_num)
                                {
                                    ids.Add(EnumCmnDataID.jump_num_enable);
                                }
                            }
                        }
                    }
                }
                this.m_pSeqData.GridCmnPaste(nStart, nEnd, ids);
                // UpdateFlag is false only while UpdateCommonGrid refills the grid and is set back
                // right after, so any code reading it sees false during the refresh.
                UpdateFlag = false;
                UpdateCommonGrid();
                UpdateFlag = true;
                // m_bModified is set for every focused grid that received a paste, without
                // checking what the paste changed.
                m_bModified = true;
            }
            if (Grid_StepArea.Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumAreaDataID> ids = new List<EnumAreaDataID>();
                for (int j = 0; j < Grid_StepArea.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepArea.ColumnCount; i++)
                    {
                        if (Grid_StepArea[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumAreaDataID)s_GridTblArea[i].paramid);
                                if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.freq)
                                {
                                    ids.Add(EnumAreaDataID.freq_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.amplt)
                                {
                                    ids.Add(EnumAreaDataID.amplt_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.offset)
                                {
                                    ids.Add(EnumAreaDataID.offset_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.phase_start)
                                {
                                    ids.Add(EnumAreaDataID.phase_start_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.duty)
                                {
                                    ids.Add(EnumAreaDataID.duty_mode);
                                }
                            }
                        }
                    }
                }
                // The Ch1 paste calls GridAreaPaste without a channel argument, while the Ch2
                // branch uses GridAreaPasteCH2.
                this.m_pSeqData.GridAreaPaste(nStart, nEnd, ids);
                UpdateFlag = false;
                UpdateAreaGrid();
                UpdateFlag = true;
                // The grid enable states and the Ch1 icons are refreshed after the values, outside
                // the span where UpdateFlag is false.
                UpdateGridEnable();
                UpdateIcon(EnumChannelType.Ch1);
                m_bModified = true;
            }
            if (Grid_StepAreaCH2.Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumAreaDataID> ids = new List<EnumAreaDataID>();
                for (int j = 0; j < Grid_StepAreaCH2.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepAreaCH2.ColumnCount; i++)
                    {
                        if (Grid_StepAreaCH2[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumAreaDataID)s_GridTblAreaCH2[i].paramid);
                                if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.freq)
                                {
                                    ids.Add(EnumAreaDataID.freq_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.amplt)
                                {
                                    ids.Add(EnumAreaDataID.amplt_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.offset)
                                {
                                    ids.Add(EnumAreaDataID.offset_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.phase_start)
                                {
                                    ids.Add(EnumAreaDataID.phase_start_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.duty)
                                {
                                    ids.Add(EnumAreaDataID.duty_mode);
                                }
                            }
                        }
                    }
                }
                // The Ch2 refresh uses the CH2 update methods and the ch2 icons, in the same order
                // as Ch1.
                this.m_pSeqData.GridAreaPasteCH2(nStart, nEnd, ids);
                UpdateFlag = false;
                UpdateAreaGridCH2();
                UpdateFlag = true;
                UpdateGridEnableCH2();
                UpdateIcon(EnumChannelType.ch2);
                m_bModified = true;
            }
            // Always true, even when no grid had focus and nothing was pasted.
            return true;
        }

        /// <summary>
        /// データグリッドクリア
        /// </summary>

        private bool GridDataInit()
        {
            // One Yes/No confirmation covers the reset of whichever grid has focus. Any other
            // answer leaves the data untouched and returns false.
            // Mono gives the focus back to the grid only after the box has closed: note it first
            bool bCmnFocused = Grid_StepCommon.Focused, bCh1Focused = Grid_StepArea.Focused, bCh2Focused = Grid_StepAreaCH2.Focused;
            if (Utility.UserMessage.UserMessageBox(Parent, FormSequence_Res.Msg_SettingInit, FormSequence_Res.MsgTitle_SettingInit, Utility.EnumBtnType.BTN_YESNO) != DialogResult.Yes)
            {
                return false;
            }

            if (bCmnFocused)
            {
                // The range and ID list are built the same way as in copy and paste.
                int nStart = -1, nEnd = -1;
                List<EnumCmnDataID> ids = new List<EnumCmnDataID>();
                for (int j = 0; j < Grid_StepCommon.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepCommon.ColumnCount; i++)
                    {
                        if (Grid_StepCommon[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumCmnDataID)s_GridTblCommon[i].paramid);
                                if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.end_phase)
                                {
                                    ids.Add(EnumCmnDataID.end_phase_enable);
                                    // When any of the five enable-paired columns is in the first
                                    // selected row, the radio pair is also reset:
                                    // Radio_PhaseDisable is checked and Radio_PhaseEnable cleared,
                                    // whichever of the five it is.
                                    Radio_PhaseEnable.Checked = false;
                                    Radio_PhaseDisable.Checked = true;
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.event_branch)
                                {
                                    ids.Add(EnumCmnDataID.event_branch_enable);
                                    Radio_PhaseEnable.Checked = false;
                                    Radio_PhaseDisable.Checked = true;
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.state_branch)
                                {
                                    ids.Add(EnumCmnDataID.state_branch_enable);
                                    Radio_PhaseEnable.Checked = false;
                                    Radio_PhaseDisable.Checked = true;
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.jump_step)
                                {
                                    ids.Add(EnumCmnDataID.jump_step_enable);
                                    Radio_PhaseEnable.Checked = false;
                                    Radio_PhaseDisable.Checked = true;
                                }
                                else if (s_GridTblCommon[i].paramid == (byte)EnumCmnDataID.jump_num)
                                {
                                    ids.Add(EnumCmnDataID.jump_num_enable);
                                    Radio_PhaseEnable.Checked = false;
                                    Radio_PhaseDisable.Checked = true;
                                }

                            }
                        }
                    }
                }
                // With no selection, the range stays -1, -1 and the ID list stays empty when
                // passed to GridCmnClear.
                this.m_pSeqData.GridCmnClear(nStart, nEnd, ids);
                UpdateCommonGrid();
                m_bModified = true;
            }

            if (bCh1Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumAreaDataID> ids = new List<EnumAreaDataID>();
                for (int j = 0; j < Grid_StepArea.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepArea.ColumnCount; i++)
                    {
                        if (Grid_StepArea[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumAreaDataID)s_GridTblArea[i].paramid);
                                if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.freq)
                                {
                                    ids.Add(EnumAreaDataID.freq_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.amplt)
                                {
                                    ids.Add(EnumAreaDataID.amplt_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.offset)
                                {
                                    ids.Add(EnumAreaDataID.offset_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.phase_start)
                                {
                                    ids.Add(EnumAreaDataID.phase_start_mode);
                                }
                                else if (s_GridTblArea[i].paramid == (byte)EnumAreaDataID.duty)
                                {
                                    ids.Add(EnumAreaDataID.duty_mode);
                                }
                            }
                        }
                    }
                }
                // The Ch1 clear passes Ch1 to GridAreaClear; the Ch2 branch below calls the same
                // method with ch2.
                this.m_pSeqData.GridAreaClear(nStart, nEnd, ids, EnumChannelType.Ch1);
                UpdateFlag = false;
                UpdateAreaGrid();
                UpdateFlag = true;
                // The enable states and icons are recomputed after the cleared values are shown.
                UpdateGridEnable();
                UpdateIcon(EnumChannelType.Ch1);
                m_bModified = true;
            }
            if (bCh2Focused)
            {
                int nStart = -1, nEnd = -1;
                List<EnumAreaDataID> ids = new List<EnumAreaDataID>();
                for (int j = 0; j < Grid_StepAreaCH2.RowCount; j++)
                {
                    for (int i = 0; i < Grid_StepAreaCH2.ColumnCount; i++)
                    {
                        if (Grid_StepAreaCH2[i, j].Selected)
                        {
                            if (nStart == -1)
                            {
                                nStart = j;
                            }
                            nEnd = j;

                            if (j == nStart)
                            {
                                ids.Add((EnumAreaDataID)s_GridTblAreaCH2[i].paramid);
                                if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.freq)
                                {
                                    ids.Add(EnumAreaDataID.freq_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.amplt)
                                {
                                    ids.Add(EnumAreaDataID.amplt_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.offset)
                                {
                                    ids.Add(EnumAreaDataID.offset_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.phase_start)
                                {
                                    ids.Add(EnumAreaDataID.phase_start_mode);
                                }
                                else if (s_GridTblAreaCH2[i].paramid == (byte)EnumAreaDataID.duty)
                                {
                                    ids.Add(EnumAreaDataID.duty_mode);
                                }
                            }
                        }
                    }
                }
                this.m_pSeqData.GridAreaClear(nStart, nEnd, ids, EnumChannelType.ch2);
                UpdateFlag = false;
                UpdateAreaGridCH2();
                UpdateFlag = true;
                UpdateGridEnableCH2();
                UpdateIcon(EnumChannelType.ch2);
                m_bModified = true;
            }
            // Returns true once the user has answered Yes, even if no grid was focused.
            return true;
        }
        /// <summary>
        /// ファイル メイク シーケンスデータ
        /// </summary>

        private bool FileMake_SeqData()
        {
            // EditAbort(false) decides first. When it returns false, nothing is cleared and false
            // is returned.
            if (!EditAbort(false))
            {
                return false;
            }
            //ユーザー管理ﾃﾞｰﾀ関連クリア
            m_strOpenFilePath = "";
            // The parameters and the steps are both cleared before the single UpdateDispAll, so
            // the display is rebuilt once from the empty data.
            m_pSeqData.ClearSeqParam();
            m_pSeqData.ClearStepData();
            UpdateDispAll();       // Updata Data
            // m_bModified is not changed by this method.
            return true;
        }

        /// <summary>
        /// ファイル オープン シーケンスデータ
        /// </summary>

        private bool FileOpen_SeqData()
        {
            // 読み込みﾀﾞｲｱﾛｸﾞ表示
            
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // FilterIndex below is 1-based and refers to the entries of this filter string, so
                // the order of those entries decides which loader runs.
                dialog.Filter = FormSequence_Res.FILEOPEN_FILTER_DATA;

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                // The loaders fill strErrStep, which is inserted into the error message on
                // failure.
                string strErrStep = "";
                bool bResult = true;
                // ファイル読み込み
                if (dialog.FilterIndex == 1)
                {
                    // Filter entry 1 loads the file through LoadFileSetting.
                    bResult = m_pSeqData.LoadFileSetting(dialog.FileName, ref strErrStep);
                }
                else if (dialog.FilterIndex == 2)
                {
                    int devIndex;
                    // Filter entry 2 first calls GetImportFileDeviceCount and imports only when
                    // that call succeeds. Both calls write their error text to the same
                    // strErrStep.
                    bResult = m_pSeqData.GetImportFileDeviceCount(dialog.FileName, out devIndex, ref strErrStep);
                    if (bResult)
                    {
                        bResult = m_pSeqData.ImportFileSetting(dialog.FileName, ref strErrStep);  // 外部のデバイスデータを取り込む
                    }
                }
                // On failure the message is shown and false is returned before the path, the
                // display or m_bModified change, so m_strOpenFilePath keeps the previous file.
                if(!bResult)
                {
                    Utility.UserMessage.UserMessageBox(Parent, string.Format(FormSequence_Res.Msg_LoadFileError, strErrStep),
                            FormSequence_Res.MsgTitle_LoadFileError);
                
                    return false;
                }
                // Only a file loaded through entry 1 becomes m_strOpenFilePath; an imported file
                // leaves it empty.
                if (dialog.FilterIndex == 1)
                {
                    m_strOpenFilePath = dialog.FileName;
                }
                else
                {
                    m_strOpenFilePath = "";
                }

                // The grids are rebuilt from the loaded data before the current cell is set, so
                // the row counts checked below are the new ones.
                UpdateDispAll();

                switch(m_pCmnData.Model)
                {
                case EnumModel.WF1983:
                    if (Grid_StepArea.RowCount > 0)
                    {
                        // Setting column 1 and then column 0 makes the current cell change even
                        // when row 0, column 0 was already current. This needs at least two
                        // columns.
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[1];
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[0];
                    }
                    else
                    {
                        // An empty grid gets no current cell.
                        Grid_StepArea.CurrentCell = null;
                    }
                    break;
                case EnumModel.WF1984:
                    if (Grid_StepArea.RowCount > 0)
                    {
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[1];
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[0];
                    }
                    else
                    {
                        Grid_StepArea.CurrentCell = null;
                    }
                    // On WF1984 the Ch2 grid is reset the same way, checked against its own row
                    // count.
                    if (Grid_StepAreaCH2.RowCount > 0)
                    {
                        Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[0].Cells[1];
                        Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[0].Cells[0];
                    }
                    else
                    {
                        Grid_StepAreaCH2.CurrentCell = null;
                    }
                    break;
                }
                // A successful load counts as unmodified data.
                m_bModified = false;
                return true;
            }
        }

        /// <summary>
        /// ファイル オープン シーケンスメモリ
        /// </summary>

        private bool FileOpen_SeqMemory()
        {
            // 読み込みﾀﾞｲｱﾛｸﾞ表示
            
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Follows the same flow as FileOpen_SeqData, but with the WFSEQ filter and
                // LoadFileMemory for every filter entry.
                dialog.Filter = FormSequence_Res.FILEOPEN_FILTER_DATA_WFSEQ;

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                string strErrStep = "";

                // A failed load shows the same error message as FileOpen_SeqData and returns
                // before anything else changes.
                if (!m_pSeqData.LoadFileMemory(dialog.FileName, ref strErrStep))
                {
                    Utility.UserMessage.UserMessageBox(Parent, string.Format(FormSequence_Res.Msg_LoadFileError, strErrStep),
                            FormSequence_Res.MsgTitle_LoadFileError);
               
                    return false;
                }
                // Only the first filter entry keeps the path, so a file opened through any other
                // entry is not remembered.
                if (dialog.FilterIndex == 1)
                {
                    m_strOpenFilePath = dialog.FileName;
                }
                else
                {
                    m_strOpenFilePath = "";
                }

                UpdateDispAll();

                // The current cell is reset exactly as in FileOpen_SeqData.
                switch(m_pCmnData.Model)
                {
                case EnumModel.WF1983:
                    if (Grid_StepArea.RowCount > 0)
                    {
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[1];
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[0];
                    }
                    else
                    {
                        Grid_StepArea.CurrentCell = null;
                    }
                    break;
                case EnumModel.WF1984:
                    if (Grid_StepArea.RowCount > 0)
                    {
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[1];
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[0].Cells[0];
                    }
                    else
                    {
                        Grid_StepArea.CurrentCell = null;
                    }
                    if (Grid_StepAreaCH2.RowCount > 0)
                    {
                        Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[0].Cells[1];
                        Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[0].Cells[0];
                    }
                    else
                    {
                        Grid_StepAreaCH2.CurrentCell = null;
                    }
                    break;
                }
                // As in FileOpen_SeqData, only a successful load clears m_bModified.
                m_bModified = false;
                return true;
            }
        }
    }
}

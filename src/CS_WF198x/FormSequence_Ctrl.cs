/*
 * Saves the sequence through a save dialog in one of two file formats, copies global parameters
 * from m_pSeqData into m_SeqSetting, and handles edits in three step grids. Both save paths hand
 * m_SeqSetting to m_pSeqData before writing. On success they record the chosen path and clear
 * m_bModified. In each grid, a dirty cell is committed at once, and a value change in a combo-box
 * column is then passed to that grid's CellEndEdit handler. Dispose releases the designer
 * components and every arbitrary-waveform popup.
 */
using System;
using DataSequence;
using System.Windows.Forms;
using CS_WF198x.src._12.UI_Sequence.FormSequence;

namespace CS_WF198x
{
    public partial class FormSequence : UserControl
    {
        /// <summary>
        /// 파일 저장 - Sequence
        /// </summary>
        private bool FileSave_SeqMemory()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = FormSequence_Res.FILESAVE_FILTER_DATA_WFSEQ;
                // Cancelling the dialog returns false before any data is touched, so the open path
                // and the modified flag stay as they were.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                string strFilePath = dlg.FileName;

                // m_SeqSetting goes into m_pSeqData before the write so the file holds the current
                // settings. This call runs even if the write below fails.
                m_pSeqData.SaveSeqSetting(m_SeqSetting);

                // On a failed write a message box opens with Parent as owner and false is
                // returned. m_strOpenFilePath and m_bModified are left unchanged, so the sequence
                // still counts as unsaved.
                if (!m_pSeqData.SaveFileMemory(strFilePath))
                {
                    Utility.UserMessage.UserMessageBox(this.Parent, FormSequence_Res.Msg_SaveFileError, FormSequence_Res.MsgTitle_SaveFileError);
                    return false;
                }

                // These two fields are set only after a successful write, so the control tracks
                // the last path it actually saved to.
                m_strOpenFilePath = strFilePath;
                m_bModified = false;
            }

            return true;
        }

        /// <summary>
        /// 파일 저장 - Sequence
        /// </summary>
        private bool FileSave_SeqData()
        {
            using (var dlg = new SaveFileDialog())
            {
                // Same steps as FileSave_SeqMemory except for the dialog filter and the writer,
                // which here is SaveFileSetting instead of SaveFileMemory.
                dlg.Filter = FormSequence_Res.FILESAVE_FILTER_DATA;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                string strFilePath = dlg.FileName;

                m_pSeqData.SaveSeqSetting(m_SeqSetting);

                if (!m_pSeqData.SaveFileSetting(strFilePath))
                {
                    Utility.UserMessage.UserMessageBox(this.Parent, FormSequence_Res.Msg_SaveFileError, FormSequence_Res.MsgTitle_SaveFileError);
                    return false;
                }

                m_strOpenFilePath = strFilePath;
                m_bModified = false;
            }

            return true;
        }

        /// <summary>
        /// Globla Parameter Setting
        /// </summary>
        private void SetSeqParamData()
        {
            // Each value is read from m_pSeqData and written into the matching setter of
            // m_SeqSetting: start step, trigger, control, noise, load, external and step-off
            // options, with separate CH1 and CH2 values where they exist.
            m_SeqSetting.SetStartStep(m_pSeqData.GetStartStep());
            m_SeqSetting.SetTrigMode(m_pSeqData.GetTrigMode());
            m_SeqSetting.SetTrigLevel(m_pSeqData.GetTrigLevel());
            m_SeqSetting.SetExlCtrl(m_pSeqData.GetExlCtrl());
            m_SeqSetting.SetMulti(m_pSeqData.GetMulti());
            m_SeqSetting.SetSyncOut(m_pSeqData.GetSyncOut());
            m_SeqSetting.SetNoiseCH1(m_pSeqData.GetNoiseCH1());
            m_SeqSetting.SetNoiseCH2(m_pSeqData.GetNoiseCH2());
            m_SeqSetting.SetLoadCH1(m_pSeqData.GetLoadCH1());
            m_SeqSetting.SetLoadCH2(m_pSeqData.GetLoadCH2());
            m_SeqSetting.SetExtAddCH1(m_pSeqData.GetExtAddCH1());
            m_SeqSetting.SetExtAddCH2(m_pSeqData.GetExtAddCH2());
            m_SeqSetting.SetStepOffCH1(m_pSeqData.GetStepOffCH1());
            m_SeqSetting.SetStepOffCH2(m_pSeqData.GetStepOffCH2());
            m_SeqSetting.SetTrigData(m_pSeqData.GetTrigData());
            m_SeqSetting.SetLoadDataCH1(m_pSeqData.GetLoadDataCH1());
            m_SeqSetting.SetLoadDataCH2(m_pSeqData.GetLoadDataCH2());
        }

        private void Grid_StepCommon_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void Grp_07_Enter(object sender, EventArgs e)
        {

        }

        private void Grid_StepArea_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {


        }

        private void Grid_StepCommon_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Committing while the cell is still dirty makes CellValueChanged fire right away, for
            // example when a combo-box pick is made, instead of only when focus leaves the cell.
            // When UpdateFlag is false, nothing is committed.
            if (grid.IsCurrentCellDirty && UpdateFlag == true)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_StepCommon_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (UpdateFlag && s_GridTblCommon != null)
            {
                // The column index selects the GridTable entry, so s_GridTblCommon must have one
                // entry per grid column. Only CmbBox columns are passed on to the end-edit handler
                // here.
                GridTable gridTbl = s_GridTblCommon[e.ColumnIndex];
                if (gridTbl.celltype == EnumGridCtrlType.CmbBox)
                {
                    Grid_StepCommon_CellEndEdit(sender, e);
                }
            }
        }

        private void Grid_StepArea_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.IsCurrentCellDirty && UpdateFlag)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_StepArea_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (UpdateFlag && s_GridTblArea != null)
            {
                // Same commit-then-forward pattern as the common grid, using s_GridTblArea and
                // Grid_StepArea_CellEndEdit.
                GridTable gridTbl = s_GridTblArea[e.ColumnIndex];
                if (gridTbl.celltype == EnumGridCtrlType.CmbBox)
                {
                    Grid_StepArea_CellEndEdit(sender, e);
                }
            }
        }
        private void Grid_StepAreaCH2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.IsCurrentCellDirty && UpdateFlag)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_StepAreaCH2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (UpdateFlag && s_GridTblAreaCH2 != null)
            {
                // The CH2 grid looks up its own table, s_GridTblAreaCH2, and forwards to
                // Grid_StepArea_CellEndEditCH2.
                GridTable gridTbl = s_GridTblAreaCH2[e.ColumnIndex];
                if (gridTbl.celltype == EnumGridCtrlType.CmbBox)
                {
                    Grid_StepArea_CellEndEditCH2(sender, e);
                }
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Popups that are not yet disposed are disposed. Every slot is then set to null and
            // the list is cleared, so the control keeps no references to them.
            for (int i = 0; i < m_ArbPopups.Count; i++)
            {
                if (m_ArbPopups != null && !m_ArbPopups[i].IsDisposed)
                {
                    m_ArbPopups[i].Dispose();
                }
                m_ArbPopups[i] = null;
            }
            m_ArbPopups.Clear();

            // The base class is disposed last, after the components and popups owned by this
            // control.
            base.Dispose(disposing);
        }
    }
}

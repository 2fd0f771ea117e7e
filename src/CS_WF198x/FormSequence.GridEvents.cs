/*
 * Handles painting, scrolling, focus, editing and radio-button events for three step grids.
 * Grid_StepCommon holds common data, Grid_StepArea holds Ch1 area data and Grid_StepAreaCH2 holds
 * ch2 area data; the same events also drive the menu items and the mode combo. An edited cell is
 * read as text or as a combo item index and written to m_pSeqData, using the tables
 * s_GridTblCommon, s_GridTblArea and s_GridTblAreaCH2 to map a column index to a parameter id and
 * cell type. The handler then refreshes the grids and icons and sets m_bModified. The shared
 * UpdateFlag is cleared while a handler writes to the data and grids, and set back before each
 * later return, so the area edit handlers ignore edit events raised in between. Vertical scroll
 * and the current row are kept aligned across the grids, and m_pCmnData's online state, run status
 * and operation bits decide whether a grid may take focus or be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataCommon;
using DataSequence;

namespace CS_WF198x
{
    /// <summary>
    /// データグリッドビューのカスタマイズを行ったFormControlにするためにFormを派生可能にしたい
    /// </summary>
	public partial class FormSequence : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// データグリッドビューのヘッダを自描画
        /// </summary>
		private void Grid_StepArea_CellPaintingCH2(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView pGrid = (DataGridView)sender;

            // A negative column index is the row header and a negative row index is the column
            // header, so both header kinds take this branch; the top-left corner, where both are
            // negative, takes it as well.
            if (e.ColumnIndex < 0 ||									// 行ヘッダー部
                e.RowIndex < 0)											// 列ヘッダー部
            {
                Rectangle pRect = e.CellBounds;

                // Filling the whole cell with m_GridHdrBackColor and drawing a 3D border replaces
                // the default header look; the later e.Paint call skips Background, so this fill
                // is not painted over.
                using (SolidBrush brush = new SolidBrush(m_GridHdrBackColor))
                {
                    e.Graphics.FillRectangle(brush, pRect);


                    ControlPaint.DrawBorder3D(e.Graphics, pRect);		// 3D境界線を引く


                    // Centres the caption horizontally and vertically inside the full cell
                    // rectangle.
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    RectangleF rect = RectangleF.FromLTRB(pRect.Left, pRect.Top, pRect.Right, pRect.Bottom);

                    //文字の描画
                    using (SolidBrush foreBrush = new SolidBrush(m_GridHdrForeColor))
                    {
                        // Only row-header cells get text from this code: the corner shows "Step"
                        // and each other row header shows its zero-based row index. Column headers
                        // get their caption from the e.Paint call below, which still includes the
                        // content parts.
                        if (e.ColumnIndex < 0)
                        {
                            if (e.RowIndex < 0)
                            {
                                e.Graphics.DrawString("Step", e.CellStyle.Font, foreBrush, rect, sf);
                            }
                            else
                            {
                                // The number is RowIndex itself, so the first step row is labelled
                                // 0 and row 5 is labelled 5.
                                e.Graphics.DrawString((e.RowIndex).ToString(), e.CellStyle.Font, foreBrush, rect, sf);


                            }
                        }
                    }
                }
            }
            //データ部
            else
            {
                // The data-cell background is filled here by hand. The selection colour is used
                // only when the selection background is part of this paint and the cell is in the
                // Selected state; otherwise the normal cell style colour is used.
                Color backColor;
                if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground &&
                    (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    //選択されている時の背景色
                    backColor = e.CellStyle.SelectionBackColor;
                }
                else
                {
                    //選択されていない時の背景色
                    backColor = e.CellStyle.BackColor;
                }

                using (SolidBrush backBrush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(backBrush, e.CellBounds);
                }

                EnumSeqCtrlMode eSeqCtrl;
                // An icon is drawn only when GetCell_SeqCtrlModeCH2 returns true for the cell and
                // the column's parameter id from s_GridTblAreaCH2 is enabled for ch2 in
                // m_pSeqData. The icon is placed 3 pixels in from the cell's top-left corner.
                if (GetCell_SeqCtrlModeCH2(e.RowIndex, e.ColumnIndex, out eSeqCtrl) &&
                    m_pSeqData.GetDataEnableAreaCH2((EnumAreaDataID)s_GridTblAreaCH2[e.ColumnIndex].paramid))
                {
                    //小さいアイコンを描画する
                    Point ptIcon = new Point(e.CellBounds.Left + 3, e.CellBounds.Top + 3);
                    // The mode's numeric value is used directly as the image index; for example, a
                    // mode whose value is 2 draws Img_01.Images[2].
                    e.Graphics.DrawImage(Img_01.Images[(int)eSeqCtrl], ptIcon);
                }
            }

            //DataGridViewPaintPartsを使用して、背景を描画しない設定をする
            DataGridViewPaintParts newPaintParts = (e.PaintParts &
                    ~DataGridViewPaintParts.Background);

            // Background is always removed from the parts handed to e.Paint because it was filled
            // above. For every data cell, both branches also remove ContentBackground, so the cell
            // content is drawn over the custom fill and icon without its own background. Header
            // cells keep their content background.
            if (e.ColumnIndex >= 0 &&
                e.RowIndex >= 0 &&
                s_GridTblAreaCH2[e.ColumnIndex].celltype == EnumGridCtrlType.CmbBox &&
                Grid_StepAreaCH2.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == true)
            {
                //コンテンツ背景を非表示にする
                newPaintParts = (e.PaintParts &
                        ~DataGridViewPaintParts.Background &
                        ~DataGridViewPaintParts.ContentBackground);
            }
            else if (e.ColumnIndex >= 0 &&
                e.RowIndex >= 0)
            {
                //コンテンツ背景を非表示にする
                newPaintParts &= ~DataGridViewPaintParts.ContentBackground;
            }

            // Lets the grid draw the remaining parts, such as border and content, clipped to
            // e.ClipBounds and on top of what was drawn by hand above.
            e.Paint(e.ClipBounds, newPaintParts);

            // Marks the cell as painted so the grid does not run its default painting afterwards
            // and cover the custom header and icon drawing.
            e.Handled = true;
        }

        /// <summary>
        /// 手動スクロール時にすべてのグリッドをスクロールさせる
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {

            // 垂直スクロールではないならば無視
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
            {
                // Horizontal scrolling is left to each grid on its own; only the first visible row
                // is shared.
                return;
            }

            // 呼び出し元が可変項目ならば共通項目を合わせる
            if (sender.Equals(Grid_StepArea))
            {
                // Scrolling the Ch1 area grid moves only the common grid to the same first visible
                // row; the ch2 area grid is not changed from this branch.
                Grid_StepCommon.FirstDisplayedScrollingRowIndex = Grid_StepArea.FirstDisplayedScrollingRowIndex;
            }
            else if (sender.Equals(Grid_StepAreaCH2))
            {
                // Scrolling the ch2 area grid likewise moves only the common grid.
                Grid_StepCommon.FirstDisplayedScrollingRowIndex = Grid_StepAreaCH2.FirstDisplayedScrollingRowIndex;
            }
            // 呼び出し元が共通項目ならば可変項目を合わせる
            else if (sender.Equals(Grid_StepCommon))
            {
                // Scrolling the common grid drives both area grids. DataGridView throws for a
                // FirstDisplayedScrollingRowIndex outside its row range, so these assignments rely
                // on each area grid having at least as many rows as the common grid.
                Grid_StepArea.FirstDisplayedScrollingRowIndex = Grid_StepCommon.FirstDisplayedScrollingRowIndex;
                Grid_StepAreaCH2.FirstDisplayedScrollingRowIndex = Grid_StepCommon.FirstDisplayedScrollingRowIndex;
            }

        }

        /// <summary>
        /// 行を描画する際に呼び出される
        /// </summary>
        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            //フォーカス枠を描画しない
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// 描画する際に呼び出される
        /// </summary>
        private void Grid_RowPrePaintCH2(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            //フォーカス枠を描画しない
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// セルの1行が描画された後発生する
        /// </summary>
		private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Using "as" turns a sender that is not a DataGridView into null, which returns below
            // instead of throwing.
            DataGridView pGrid = sender as DataGridView;
            if (pGrid == null)										// 処理対象が異常？
            {
                return;
            }

            // CurrentCellAddress is (-1,-1) when there is no current cell, so the row comparison
            // also covers that case. Together with the Focus part removed in Grid_RowPrePaint,
            // this makes the focus frame appear only around the current cell of a focused grid,
            // drawn once on the row that holds it.
            if (!pGrid.Focused || e.RowIndex < 0 ||					// グリッドにフォーカスがないまたは行ヘッダー部または
               pGrid.CurrentCellAddress.Y != e.RowIndex)			// カレントセルがないまたは処理行と異なる
            {
                return;
            }

            // With cutOverflow false, the full cell rectangle is returned even when the cell is
            // partly scrolled out of view.
            Rectangle Rect = pGrid.GetCellDisplayRectangle(				// カレントセルの矩形範囲を取得
                pGrid.CurrentCellAddress.X, e.RowIndex, false);
            ControlPaint.DrawFocusRectangle(e.Graphics, Rect);			// フォーカス矩形を描画
        }

        /// <summary>
        /// セルの1行が描画された後発生する
        /// </summary>
        private void Grid_RowPostPaintCH2(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Same rule as Grid_RowPostPaint, applied to the rows of the grid that raises the
            // event.
            DataGridView pGrid = sender as DataGridView;
            if (pGrid == null)										// 処理対象が異常？
            {
                return;
            }

            if (!pGrid.Focused || e.RowIndex < 0 ||					// グリッドにフォーカスがないまたは行ヘッダー部または
               pGrid.CurrentCellAddress.Y != e.RowIndex)			// カレントセルがないまたは処理行と異なる
            {
                return;
            }

            Rectangle Rect = pGrid.GetCellDisplayRectangle(				// カレントセルの矩形範囲を取得
                pGrid.CurrentCellAddress.X, e.RowIndex, false);
            ControlPaint.DrawFocusRectangle(e.Graphics, Rect);			// フォーカス矩形を描画

        }

        /// <summary>
        /// Copies Bar_Menu's Enabled value to Menu_01, Menu_02 and Menu_03, so the three items
        /// follow the bar each time its enabled state changes.
        /// </summary>
        private void Bar_Menu_EnabledChanged(object sender, EventArgs e)
        {
            // メニューに合わせる
            Menu_01.Enabled = Bar_Menu.Enabled;
            Menu_02.Enabled = Bar_Menu.Enabled;
            Menu_03.Enabled = Bar_Menu.Enabled;
        }

        /// <summary>
        /// メニューが選択状態を変更したときに呼び出される
        /// </summary>
        private void Menu_EnabledChanged(object sender, EventArgs e)
        {
            // A null sender casts to null and returns below; for any other sender, the item's new
            // Enabled value is passed on to ChangeMenuEnabled.
            ToolStripMenuItem pMenu = (ToolStripMenuItem)sender;

            //IsNull  nullでない時
            if (pMenu == null)
            {
                return;
            }

            ChangeMenuEnabled(pMenu, pMenu.Enabled);


        }

        /// <summary>
        /// Online, if the run status is not Edit or a sequence is running or held, focus is moved
        /// to Bar_Menu so the common grid cannot be entered. Offline, the grid keeps focus.
        /// </summary>
        private void Grid_StepCommon_Enter(object sender, EventArgs e)
        {
            if (m_pCmnData.ComState == EnumComState.Online)
            {
                if (m_pCmnData.RunStatus != EnumRunStatus.Edit ||
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run) ||		// Sequence実行中
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold))		// Sequence中断中
                {
                    Bar_Menu.Focus();
                }
            }
        }

        /// <summary>
        /// Same focus rule as the common grid, applied to the Ch1 area grid.
        /// </summary>
        private void Grid_StepArea_Enter(object sender, EventArgs e)
        {
            if (m_pCmnData.ComState == EnumComState.Online)
            {
                if (m_pCmnData.RunStatus != EnumRunStatus.Edit ||
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run) ||		// Sequence実行中
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold))		// Sequence中断中
                {
                    Bar_Menu.Focus();
                }
            }
        }

        /// <summary>
        /// Same focus rule, applied to the ch2 area grid.
        /// </summary>
        private void Grid_StepArea_EnterCH2(object sender, EventArgs e)
        {
            if (m_pCmnData.ComState == EnumComState.Online)
            {
                if (m_pCmnData.RunStatus != EnumRunStatus.Edit ||
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run) ||		// Sequence実行中
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold))		// Sequence中断中
                {
                    Bar_Menu.Focus();
                }
            }
        }

        /// <summary>
        /// データ入力終了時に呼び出される
        /// </summary>
        private void Grid_StepCommon_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Stores an edited common-grid cell as common data for the step at that row, then
            // redraws the common grid. Edits outside the column table, on the header row, or with
            // no sequence data are dropped.
            if (
                    e.ColumnIndex < 0 || s_GridTblCommon.Length <= e.ColumnIndex ||     // 配列外（グループボックスの枠線なんだけど…）ならば無視
                    e.RowIndex < 0 ||                    // ヘッダー行ならば無視
                    m_pSeqData == null                   // データがなければ無視
                )
            {
                return;
            }

            // 入力フォーマットチェックさせないため
            UpdateFlag = false;

            // The sender is cast directly, so this handler must only be attached to DataGridView
            // controls.
            DataGridView pGrid = (DataGridView)sender;



            // paramData is replaced below for text and combo cells; other cell types return before
            // it is used.
            String paramData = "";

            // Textboxのときは、入力した値を取得
            if (s_GridTblCommon[e.ColumnIndex].celltype == EnumGridCtrlType.TextBox)
            {
                // A text cell's Value is passed through as the stored string; an empty cell whose
                // Value is null passes null on to SetStepCommonData.
                paramData = (String)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
            // Comboboxのときは、indexを取得
            else if (s_GridTblCommon[e.ColumnIndex].celltype == EnumGridCtrlType.CmbBox)
            {
                DataGridViewComboBoxCell pCell = (DataGridViewComboBoxCell)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Combo cells store the position of the selected item rather than its text. For
                // example, choosing the third item stores "2", and a Value not found in Items
                // stores "-1".
                paramData = pCell.Items.IndexOf(pCell.Value).ToString();
            }
            // どちらでもないときは、確定しているのでValidで入っている値を取得するしていた
            else
            {
                // Other cell types are not stored; UpdateFlag is set back first so that later
                // edits are still processed.
                UpdateFlag = true;
                return;
            }

            // The column table's paramid gives the common data id that the value is stored under
            // for this step row.
            m_pSeqData.SetStepCommonData(e.RowIndex, (EnumCmnDataID)s_GridTblCommon[e.ColumnIndex].paramid, paramData);

            // グリッドを更新
            UpdateCommonGrid();

            //変更フラグON
            m_bModified = true;

            // UpdateFlag is set back only after UpdateCommonGrid, so the grid refresh runs while
            // the flag is false.
            UpdateFlag = true;
        }

        /// <summary>
        /// データ入力終了時に呼び出される
        /// </summary>
        private void Grid_StepArea_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The table is checked here, before its Length is read in the next condition.
            if (
                    s_GridTblArea == null   //なぜnull!?
                )
            {
                return;
            }

            if (
                    e.ColumnIndex < 0 || s_GridTblArea.Length <= e.ColumnIndex ||     // 配列外（グループボックスの枠線なんだけど…）ならば無視
                    e.RowIndex < 0 ||                    // ヘッダー行ならば無視
                    m_pSeqData == null ||                // データがなければ無視
                    !UpdateFlag                          // grid being refilled: Mono raises CellLeave from RowCount re-entrantly
                )
            {
                return;
            }

            // 入力フォーマットチェックさせないため
            UpdateFlag = false;

            // The sender is cast directly, so this handler must only be attached to DataGridView
            // controls.
            DataGridView pGrid = (DataGridView)sender;

            String paramData = "";

            // Textboxのときは、入力した値を取得
            if (s_GridTblArea[e.ColumnIndex].celltype == EnumGridCtrlType.TextBox)
            {
                // Text and combo cells are read the same way as in the common-grid handler: the
                // string Value, or the item index as text.
                paramData = (String)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
            // Comboboxのときは、indexを取得
            else if (s_GridTblArea[e.ColumnIndex].celltype == EnumGridCtrlType.CmbBox)
            {
                DataGridViewComboBoxCell pCell = (DataGridViewComboBoxCell)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                paramData = pCell.Items.IndexOf(pCell.Value).ToString();
            }
            // どちらでもないときは、確定しているのでValidで入っている値を取得するしていた
            else
            {
                // Other cell types are not stored; UpdateFlag is set back so later edits are
                // processed.
                UpdateFlag = true;
                return;
            }


            //Waveを更新
            EnumWaveType wave;
            // Starts from the step's stored Ch1 wave, so an edit in any column other than the wave
            // column keeps the current wave, and that wave is passed on to SetStepAreaData and the
            // refreshes.
            m_pSeqData.GetWave(e.RowIndex, out wave);

            String strWave = "";

            //先頭列はWAVEに関する列
            if (e.ColumnIndex == (int)Grid_SeqWaveform.Cmb_Wave)
            {
                // EditedFormattedValue is the text shown in the combo box, matched here against
                // the wave display names. An unknown text leaves by the default case, storing
                // nothing and setting UpdateFlag back.
                strWave = (String)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;

                switch (strWave)
                {
                    case "Sine":
                        wave = EnumWaveType.Sin;
                        break;
                    case "Square":
                        wave = EnumWaveType.Squ;
                        break;
                    case "Ramp":
                        wave = EnumWaveType.Ramp;
                        // For Ramp and ARB, CheckFreqAreaData is called on Ch1 with the new wave
                        // before the wave is saved and before the area value is stored.
                        m_pSeqData.CheckFreqAreaData(e.RowIndex, wave, EnumChannelType.Ch1);
                        break;
                    case "Noise":
                        wave = EnumWaveType.Noise;
                        break;
                    case "DC":
                        wave = EnumWaveType.DC;
                        break;
                    case "ARB":
                        wave = EnumWaveType.ARB;
                        m_pSeqData.CheckFreqAreaData(e.RowIndex, wave, EnumChannelType.Ch1);
                        break;
                    default:
                        UpdateFlag = true;
                        return;
                }

                // The new wave is saved before SetStepAreaData, so the area value below is stored
                // after the wave change.
                m_pSeqData.SetWave(wave, e.RowIndex);
            }

            // Stores the value under the column's area data id for Ch1, together with the new wave
            // when the wave column was edited and the stored wave otherwise.
            m_pSeqData.SetStepAreaData(
                e.RowIndex,                                             // 行かな？
                (EnumAreaDataID)s_GridTblArea[e.ColumnIndex].paramid,   // データID
                paramData,                                               // データ
                wave,                                                   // wave様々？
                (EnumChannelType)EnumChannelType.Ch1);                         // チャンネル種別

            
            // グリッドを更新
            UpdateAreaGrid(wave, e.RowIndex);
            // Refresh order after the store: the area grid row for this wave, the Ch1 enable
            // state, the per-row enable state, and then the Ch1 icons.
            UpdateEnableChangeCH1();
            UpdateGridEnable(wave, e.RowIndex);
            UpdateIcon((EnumChannelType)EnumChannelType.Ch1);

            //変更フラグON
            m_bModified = true;

            // Set back last, so every refresh above runs while UpdateFlag is false.
            UpdateFlag = true;
        }

        /// <summary>
        /// Ch2 counterpart of Grid_StepArea_CellEndEdit: it reads the wave through GetWaveCH2 and
        /// SetWaveCH2, checks against s_GridTblAreaCH2, and stores with EnumChannelType.ch2.
        /// </summary>
        private void Grid_StepArea_CellEndEditCH2(object sender, DataGridViewCellEventArgs e)
        {
            if (
                    s_GridTblAreaCH2 == null   //なぜnull!?
                )
            {
                return;
            }

            if (
                    e.ColumnIndex < 0 || s_GridTblAreaCH2.Length <= e.ColumnIndex ||     // 配列外（グループボックスの枠線なんだけど…）ならば無視
                    e.RowIndex < 0 ||                    // ヘッダー行ならば無視
                    m_pSeqData == null ||                // データがなければ無視
                    !UpdateFlag                          // grid being refilled: Mono raises CellLeave from RowCount re-entrantly
                )
            {
                return;
            }

            // 入力フォーマットチェックさせないため
            UpdateFlag = false;

            DataGridView pGrid = (DataGridView)sender;

            String paramData = "";

            // Textboxのときは、入力した値を取得
            if (s_GridTblAreaCH2[e.ColumnIndex].celltype == EnumGridCtrlType.TextBox)
            {
                paramData = (String)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
            // Comboboxのときは、indexを取得
            else if (s_GridTblAreaCH2[e.ColumnIndex].celltype == EnumGridCtrlType.CmbBox)
            {
                DataGridViewComboBoxCell pCell = (DataGridViewComboBoxCell)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                paramData = pCell.Items.IndexOf(pCell.Value).ToString();
            }
            // どちらでもないときは、確定しているのでValidで入っている値を取得するしていた
            else
            {
                UpdateFlag = true;
                return;
            }

            //Waveを更新
            EnumWaveType wave;
            // Starts from the step's stored ch2 wave, so edits outside the wave column keep it.
            m_pSeqData.GetWaveCH2(e.RowIndex, out wave);

            String strWave = "";

            //先頭列はWAVEに関する列
            if (e.ColumnIndex == (int)Grid_SeqWaveform.Cmb_Wave)
            {
                strWave = (String)pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;

                switch (strWave)
                {
                    case "Sine":
                        wave = EnumWaveType.Sin;
                        break;
                    case "Square":
                        wave = EnumWaveType.Squ;
                        break;
                    case "Ramp":
                        wave = EnumWaveType.Ramp;
                        // Ramp and ARB run CheckFreqAreaData for ch2 before the wave is saved.
                        m_pSeqData.CheckFreqAreaData(e.RowIndex, wave, EnumChannelType.ch2);
                        break;
                    case "Noise":
                        wave = EnumWaveType.Noise;
                        break;
                    case "DC":
                        wave = EnumWaveType.DC;
                        break;
                    case "ARB":
                        wave = EnumWaveType.ARB;
                        m_pSeqData.CheckFreqAreaData(e.RowIndex, wave, EnumChannelType.ch2);
                        break;
                    default:
                        UpdateFlag = true;
                        return;
                }

                m_pSeqData.SetWaveCH2(wave, e.RowIndex);
            }

            // The same SetStepAreaData call as for Ch1, told by the channel argument to store into
            // ch2.
            m_pSeqData.SetStepAreaData(
                e.RowIndex,                                             // 行かな？
                (EnumAreaDataID)s_GridTblAreaCH2[e.ColumnIndex].paramid,   // データID
                paramData,                                               // データ
                wave,                                                   // wave様々？
                EnumChannelType.ch2);                         // チャンネル種別

            // グリッドを更新
            UpdateAreaGridCH2(wave, e.RowIndex);
            // Ch2 refreshes follow the same order as Ch1: area grid, enable state, per-row enable
            // state, then icons.
            UpdateEnableChangeCH2();
            UpdateGridEnableCH2(wave, e.RowIndex);
            UpdateIcon((EnumChannelType)EnumChannelType.ch2);

            //変更フラグON
            m_bModified = true;

            UpdateFlag = true;
        }


        private void SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        // シーケンス制御
        private void RadioPhaseEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Raised by both Radio_PhaseEnable and Radio_PhaseDisable. The button being unchecked
            // returns at the Checked test, so each click is handled once, by the newly checked
            // button.
            if (m_pSeqData == null)
            {
                return;
            }

            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            // Models other than WF1983 and WF1984 skip these current-cell checks.
            switch ((EnumModel)m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    if (Grid_StepArea.CurrentCell == null)
                    {
                        return;
                    }
                    break;
                case EnumModel.WF1984:
                    if (Grid_StepArea.CurrentCell == null)
                    {
                        return;
                    }
                    if (Grid_StepAreaCH2.CurrentCell == null)
                    {
                        return;
                    }
                    break;
               
            }

            //カレント行取得
            int row = Grid_StepCommon.CurrentCell.RowIndex;
            int col = Grid_StepCommon.CurrentCell.ColumnIndex;
            // The common grid's current cell must lie on an existing step row and inside
            // s_GridTblCommon.
            if (row < 0 || m_pSeqData.StepDataCount <= row ||
                col < 0 || s_GridTblCommon.Length <= col)
            {
                return;
            }

            // The flag that gets edited is the enable flag paired with the current column; for
            // example, a current column of jump_num edits jump_num_enable. Any other column
            // returns without a change.
            EnumCmnDataID colId = (EnumCmnDataID)s_GridTblCommon[col].paramid;

            if (colId == EnumCmnDataID.end_phase)
            {
                colId = EnumCmnDataID.end_phase_enable;
            }
            else if (colId == EnumCmnDataID.event_branch)
            {

                colId = EnumCmnDataID.event_branch_enable;
            }
            else if (colId == EnumCmnDataID.state_branch)
            {

                colId = EnumCmnDataID.state_branch_enable;
            }
            else if (colId == EnumCmnDataID.jump_step)
            {

                colId = EnumCmnDataID.jump_step_enable;
            }
            else if (colId == EnumCmnDataID.jump_num)
            {

                colId = EnumCmnDataID.jump_num_enable;
            }
            else
            {
                return;
            }

            String val = "";
            //有効フラグを設定
            if (sender.Equals(Radio_PhaseEnable))
            {
                // Enable is stored as "1" and Disable as "0", as strings.
                val = "1";
            }
            else if (sender.Equals(Radio_PhaseDisable))
            {
                val = "0";
            }
            else
            {
                return;
            }

            //指定列の値取得
            String curVal;

            // The stored flag is read first so that an unchanged choice leaves the data and
            // m_bModified untouched.
            m_pSeqData.GetStepCommonData(row, colId, out curVal);



            //現在値と変更がないかチェック
            if (curVal == val)
            {
                return;
            }

            //行、列を指定して値を更新
            m_pSeqData.SetStepCommonData(row, colId, val);

            // JUMP回数はJUMP先と同じ
            if (colId == EnumCmnDataID.jump_step_enable)
            {
                // Turning jump_step_enable off also writes "0" to jump_num_enable on the same row;
                // turning it on leaves the jump count flag as it was.
                colId = EnumCmnDataID.jump_num_enable;
                // JUMP先が無効なら同じ行のJUMP回数も無効にする
                if (val == "0")
                {
                    m_pSeqData.SetStepCommonData(row, colId, val);
                }
            }

            //グリッドビュー更新
            UpdateCommonGrid();
            // Set only after a real change has been stored and the common grid redrawn.
            m_bModified = true;
        }

        /// <summary>
        /// Sets the sequence control mode (Const, Keep or Sweep) of the Ch1 area column under the
        /// current cell from the radio button that became checked, then refreshes the icons and the
        /// sequence view.
        /// </summary>
        private void RadioSeqCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (m_pSeqData == null)
            {
                return;
            }

            if (Grid_StepArea.CurrentCell == null)
            {
                return;
            }

            //カレント行取得
            int row = Grid_StepArea.CurrentCell.RowIndex;
            int col = Grid_StepArea.CurrentCell.ColumnIndex;
            if (row < 0 || m_pSeqData.StepDataCount <= row ||
                col < 0 || s_GridTblArea.Length <= col)
            {
                return;
            }

            // Value columns map to their mode columns: freq to freq_mode, amplt to amplt_mode,
            // offset to offset_mode, phase_start to phase_start_mode and duty to duty_mode; any
            // other column returns.
            EnumAreaDataID colId = (EnumAreaDataID)s_GridTblArea[col].paramid;

            if (colId == EnumAreaDataID.freq)
            {
                colId = EnumAreaDataID.freq_mode;
            }
            else if (colId == EnumAreaDataID.amplt)
            {

                colId = EnumAreaDataID.amplt_mode;
            }
            else if (colId == EnumAreaDataID.offset)
            {

                colId = EnumAreaDataID.offset_mode;
            }
            else if (colId == EnumAreaDataID.phase_start)
            {

                colId = EnumAreaDataID.phase_start_mode;
            }
            else if (colId == EnumAreaDataID.duty)
            {

                colId = EnumAreaDataID.duty_mode;
            }
            else
            {
                return;
            }

            // This Checked test comes after the column mapping, so the button being unchecked
            // still returns before anything is stored.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            //シーケンス制御の値
            EnumSeqCtrlMode newVal = EnumSeqCtrlMode.Const;

            //指定された項目をチェック
            //Con
            if (sender.Equals(Radio_Const))
            {
                newVal = EnumSeqCtrlMode.Const;
            }
            //Keep
            else if (sender.Equals(Radio_Keep))
            {
                //Keepはシーケンス0行目だけとびんデフォルトにもどす
                if (row == (int)DefData.SEQ_INIT_STEP_POS)
                {

                    // Keep is not stored on the initial step row. newVal is still Const at this
                    // point, so the first two tests are false and Radio_Const is checked; that
                    // raises this handler again for Radio_Const, and nothing else is done in this
                    // call.
                    if (newVal != EnumSeqCtrlMode.Const && newVal != EnumSeqCtrlMode.Sweep)
                    {
                        Radio_Const.Checked = true;
                    }
                    else if (newVal == EnumSeqCtrlMode.Sweep)
                    {
                        Radio_Sweep.Checked = true;
                    }
                    else
                    {
                        Radio_Const.Checked = true;
                    }

                    return;
                }

                //設定
                newVal = EnumSeqCtrlMode.Keep;
            }
            //Sweep
            else if (sender.Equals(Radio_Sweep))
            {
                newVal = EnumSeqCtrlMode.Sweep;
            }
            else
            {
                return;
            }


            //指定行（ステップ）、列（AREAデータID）の値取得
            String curVal;
            // The stored mode is text, and Convert.ToInt16 parses it for the comparison. For
            // example, "1" equals a mode whose byte value is 1, and a null string converts to 0.
            m_pSeqData.GetStepAreaData(row, colId, out curVal);


            //現在値と変更がないかチェック
            if ((byte)newVal == System.Convert.ToInt16(curVal))
            {
                return;
            }

            //再度指定行（ステップ）、列（AREAデータID）の値取得
            curVal = Convert.ToString((byte)newVal);
            // curVal is an out argument, so the value assigned just above is replaced by the
            // stored value before the second comparison.
            m_pSeqData.GetStepAreaData(row, colId, out curVal);

            if ((byte)newVal == System.Convert.ToInt16(curVal))
            {
                return;
            }

            //指定行、列を指定して値を更新
            curVal = Convert.ToString((byte)newVal);
            // The mode is stored as its byte value in text form; for example, a mode with value 2
            // is stored as "2".
            m_pSeqData.SetStepAreaData(row, colId, curVal, (EnumChannelType)EnumChannelType.Ch1);

            UpdateIcon((EnumChannelType)EnumChannelType.Ch1);   //アイコンを更新

            // The sequence view is redrawn after the icons so it reflects the new mode.
            UpdateSequenceView();           //シーケンスビュー更新

            m_bModified = true;
        }

        /// <summary>
        /// Ch2 counterpart of RadioSeqCtrl_CheckedChanged: it uses Grid_StepAreaCH2,
        /// s_GridTblAreaCH2, the CH2 radio buttons, GetStepAreaDataCH2 and the ch2 channel, with a
        /// single compare before storing.
        /// </summary>
        private void RadioSeqCtrl_CheckedChangedCH2(object sender, EventArgs e)
        {
            if (m_pSeqData == null)
            {
                return;
            }

            if (Grid_StepAreaCH2.CurrentCell == null)
            {
                return;
            }

            //カレント行取得
            int row = Grid_StepAreaCH2.CurrentCell.RowIndex;
            int col = Grid_StepAreaCH2.CurrentCell.ColumnIndex;
            if (row < 0 || m_pSeqData.StepDataCount <= row ||
                col < 0 || s_GridTblAreaCH2.Length <= col)
            {
                return;
            }

            EnumAreaDataID colId = (EnumAreaDataID)s_GridTblAreaCH2[col].paramid;

            if (colId == EnumAreaDataID.freq)
            {
                colId = EnumAreaDataID.freq_mode;
            }
            else if (colId == EnumAreaDataID.amplt)
            {

                colId = EnumAreaDataID.amplt_mode;
            }
            else if (colId == EnumAreaDataID.offset)
            {

                colId = EnumAreaDataID.offset_mode;
            }
            else if (colId == EnumAreaDataID.phase_start)
            {

                colId = EnumAreaDataID.phase_start_mode;
            }
            else if (colId == EnumAreaDataID.duty)
            {

                colId = EnumAreaDataID.duty_mode;
            }
            else
            {
                return;
            }

            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            //シーケンス制御の値
            EnumSeqCtrlMode newVal = EnumSeqCtrlMode.Const;

            //指定された項目をチェック
            //Con
            if (sender.Equals(Radio_ConstCH2))
            {
                newVal = EnumSeqCtrlMode.Const;
            }
            //Keep
            else if (sender.Equals(Radio_KeepCH2))
            {
                //Keepはシーケンス0行目だけとびんデフォルトにもどす
                if (row == (int)DefData.SEQ_INIT_STEP_POS)
                {

                    // As for Ch1, newVal is still Const here, so this ends by checking
                    // Radio_ConstCH2, which raises the handler again for that button.
                    if (newVal != EnumSeqCtrlMode.Const && newVal != EnumSeqCtrlMode.Sweep)
                    {
                        Radio_ConstCH2.Checked = true;
                    }
                    else if (newVal == EnumSeqCtrlMode.Sweep)
                    {
                        Radio_SweepCH2.Checked = true;
                    }
                    else
                    {
                        Radio_ConstCH2.Checked = true;
                    }

                    return;
                }

                //設定
                newVal = EnumSeqCtrlMode.Keep;
            }
            //Sweep
            else if (sender.Equals(Radio_SweepCH2))
            {
                newVal = EnumSeqCtrlMode.Sweep;
            }
            else
            {
                return;
            }


            //指定行（ステップ）、列（AREAデータID）の値取得
            String curVal;
            // Reads the ch2 mode text; it is parsed the same way as for Ch1 before the comparison.
            m_pSeqData.GetStepAreaDataCH2(row, colId, out curVal);


            //現在値と変更がないかチェック
            if ((byte)newVal == System.Convert.ToInt16(curVal))
            {
                return;
            }

            //指定行、列を指定して値を更新
            curVal = Convert.ToString((byte)newVal);
            m_pSeqData.SetStepAreaData(row, colId, curVal, (EnumChannelType)EnumChannelType.ch2);

            UpdateIcon((EnumChannelType)EnumChannelType.ch2);   //アイコンを更新

            UpdateSequenceView();           //シーケンスビュー更新
            m_bModified = true;
        }


        /// <summary>
        /// A mode change clears every step's data and the sequence view, redraws the whole screen,
        /// and resets m_bModified to false.
        /// </summary>
        private void Cmb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_pSeqData == null)
            {
                return;
            }

            // The sender is cast directly, so a sender that is not a ComboBox throws here.
            ComboBox Cmb_Mode = (ComboBox)sender;
            if (Cmb_Mode == null)
            {
                return;
            }

            //全ステップのデータをクリア
            m_pSeqData.ClearStepData();

            //シーケンスビューのデータをクリア
            ClearSequneceVie();

            //画面更新
            UpdateDispAll();

            m_bModified = false;
        }
        #region 更新

        /// <summary>
        /// 選択が行われると呼び出される
        /// </summary>
        private void Grid_StepCommon_CurrentCellChanged(object sender, EventArgs e)
        {
            // When the current cell of the common grid moves, this handler aligns the area grids
            // to the same row and sets up Grp_04 and the enable/disable radios for the flag of the
            // selected column.
            DataGridView pGrid = (DataGridView)sender;

            // Grp_04 is disabled and nothing else happens when any grid the model uses has no
            // current cell; WF1984 also needs the ch2 grid.
            switch ((EnumModel)m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    if (Grid_StepCommon.CurrentCell == null ||
                   Grid_StepArea.CurrentCell == null)
                    {
                        //カレントセルが見つからない場合、設定を無効にして処理を抜ける
                        Grp_04.Enabled = false;
                        return;
                    }
                    break;
                case EnumModel.WF1984:
                    if (Grid_StepCommon.CurrentCell == null ||
                 Grid_StepArea.CurrentCell == null ||
                 Grid_StepAreaCH2.CurrentCell == null)
                    {
                        //カレントセルが見つからない場合、設定を無効にして処理を抜ける
                        Grp_04.Enabled = false;
                        return;
                    }
                    break;
            }

            // While a sequence is running or held online, the handler returns before the row sync
            // and leaves Grp_04 as it was.
            if (m_pCmnData.ComState == EnumComState.Online)
            {
                if (m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run) ||		// Sequence実行中
                   m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold))		// Sequence中断中
                {
                    return;
                }
            }

            // Each area grid's current cell moves to column 0 of the same row, but only if that
            // row exists and the grid is not already on it; that avoids re-setting the current
            // cell when nothing changed.
            int row = Grid_StepCommon.CurrentCell.RowIndex;
            int col = Grid_StepCommon.CurrentCell.ColumnIndex;
            switch ((EnumModel)m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    if (Grid_StepArea.Rows.Count > row && Grid_StepArea.CurrentCell.RowIndex != row)
                    {
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[row].Cells[0];
                        Grid_StepArea.CurrentRow.Selected = true;
                    }
                    break;
                case EnumModel.WF1984:
                    if (Grid_StepArea.Rows.Count > row && Grid_StepArea.CurrentCell.RowIndex != row)
                    {
                        Grid_StepArea.CurrentCell = Grid_StepArea.Rows[row].Cells[0];
                        Grid_StepArea.CurrentRow.Selected = true;
                    }
                    if (Grid_StepAreaCH2.Rows.Count > row && Grid_StepAreaCH2.CurrentCell.RowIndex != row)
                    {
                        Grid_StepAreaCH2.CurrentCell = Grid_StepAreaCH2.Rows[row].Cells[0];
                        Grid_StepAreaCH2.CurrentRow.Selected = true;
                    }
                    break;
            }

            //同じStepを選択した場合、前の行に合わせる

            if (m_pCmnData.ComState == EnumComState.Online &&
                m_pCmnData.RunStatus != EnumRunStatus.Edit)						// 入力不可状態
            {
                // Online in any status other than Edit, the rows stay aligned but the buttons and
                // radios are not updated.
                return;
            }

            //ボタンをUpdate
            BtnEnable(row);

            // The Disable label is reset on every call; only the jump count column changes it, to
            // "Infinity".
            Radio_PhaseDisable.Text = "Disable";

            String val;
            // The column's paramid chooses which enable flag to read. The end phase flag is read
            // for every row, including the initial step.
            if (s_GridTblCommon[col].paramid == (int)Grid_CommonParam.Tbx_EndPhase)
            {
                // CH1の設定をしてしまっているが、Step画面は共通なので問題ない
                m_pSeqData.GetStepCommonData(row, EnumCmnDataID.end_phase_enable, out val);
            }
            else if (s_GridTblCommon[col].paramid == (int)Grid_CommonParam.Tbx_EvBranch)
            {
                // No.0の時は無効とする
                if (row == (int)DefData.SEQ_INIT_STEP_POS)
                {
                    // The initial step row (DefData.SEQ_INIT_STEP_POS) cannot set this flag, so
                    // Grp_04 is disabled and both radios are cleared.
                    Grp_04.Enabled = false;
                    Radio_PhaseEnable.Checked = false;
                    Radio_PhaseDisable.Checked = false;
                    return;
                }
                m_pSeqData.GetStepCommonData(row, EnumCmnDataID.event_branch_enable, out val);
            }
            else if (s_GridTblCommon[col].paramid == (int)Grid_CommonParam.Tbx_StBranch)
            {
                // No.0の時は無効とする
                if (row == (int)DefData.SEQ_INIT_STEP_POS)
                {
                    Grp_04.Enabled = false;
                    Radio_PhaseEnable.Checked = false;
                    Radio_PhaseDisable.Checked = false;
                    return;
                }
                m_pSeqData.GetStepCommonData(row, EnumCmnDataID.state_branch_enable, out val);
            }
            else if (s_GridTblCommon[col].paramid == (int)Grid_CommonParam.Tbx_Jump)
            {
                // No.0の時は無効とする
                if (row == (int)DefData.SEQ_INIT_STEP_POS)
                {
                    Grp_04.Enabled = false;
                    Radio_PhaseEnable.Checked = false;
                    Radio_PhaseDisable.Checked = false;
                    return;
                }
                m_pSeqData.GetStepCommonData(row, EnumCmnDataID.jump_step_enable, out val);
            }
            else if (s_GridTblCommon[col].paramid == (int)Grid_CommonParam.Tbx_JumpStep)
            {
                // For the jump count column, the disable choice is shown as "Infinity".
                Radio_PhaseDisable.Text = "Infinity";

                // No.0の時は無効とする
                if (row == (int)DefData.SEQ_INIT_STEP_POS)
                {
                    Grp_04.Enabled = false;
                    Radio_PhaseEnable.Checked = false;
                    Radio_PhaseDisable.Checked = false;
                    return;
                }
                // JUMP先によって有効無効が決まる
                m_pSeqData.GetStepCommonData(row, EnumCmnDataID.jump_step_enable, out val);
                // The jump count can only be edited when jump step is enabled on this row;
                // otherwise Grp_04 is disabled and the radios keep their state.
                if (val == "0")
                {
                    Grp_04.Enabled = false;
                    return;
                }
                m_pSeqData.GetStepCommonData(row, EnumCmnDataID.jump_num_enable, out val);
            }
            else
            {
                // Columns without an enable flag disable Grp_04 and clear both radios.
                Grp_04.Enabled = false;
                Radio_PhaseEnable.Checked = false;
                Radio_PhaseDisable.Checked = false;
                return;
            }

            // Reached only with val read from one of the enable flags above.
            Grp_04.Enabled = true;

            // A "0" flag makes the cell read-only and fills it with the fixed disabled text.
            // UpdateFlag is cleared around the Value write so handlers that check it ignore this
            // change.
            if (val == "0")	// current data = 'Disable'.
            {
                Radio_PhaseDisable.Checked = true;
                pGrid.CurrentCell.ReadOnly = true;
                UpdateFlag = false;
                pGrid.CurrentCell.Value = "設定無効";
                UpdateFlag = true;
            }
            else          // current data = 'Enable'.
            {
                // A set flag makes the cell writable again and restores its colours. Even rows use
                // m_GridBackColor and odd rows use m_GridAlternateBackColor; for example, row 3
                // gets the alternate colours.
                Radio_PhaseEnable.Checked = true;
                pGrid.CurrentCell.ReadOnly = false;
                pGrid.CurrentCell.Style.SelectionBackColor = m_GridSelBackColor;
                pGrid.CurrentCell.Style.SelectionForeColor = m_GridSelForeColor;
                if (row % 2 == 0)
                {
                    pGrid.CurrentCell.Style.BackColor = m_GridBackColor;
                    pGrid.CurrentCell.Style.ForeColor = m_GridForeColor;
                }
                else
                {
                    pGrid.CurrentCell.Style.BackColor = m_GridAlternateBackColor;
                    pGrid.CurrentCell.Style.ForeColor = m_GridAlternateForeColor;
                }
            }


        }
        #endregion
    }
}

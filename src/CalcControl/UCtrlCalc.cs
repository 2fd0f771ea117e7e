/*
 * Lets the user combine the marked segment of the main waveform with a second waveform and preview
 * the result before writing it back. The source panel draws the main control's memory from its
 * marker position. The destination and result panels hold their own buffers, drawn from offset 0
 * with the same marker width. Painting the result panel recomputes it first, so any Refresh of
 * that panel after a clipboard paste, an operation change or becoming visible gives a fresh
 * calculation. SetReference must run before the control is shown; until then the handlers return
 * early and draw nothing.
 */
using ArbMain;
using DataArbMain;
using MainWaveControl;
using SubWaveControl;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalcControl
{
    public partial class UCtrlCalc : UserControl
    {
        private ArbSetting m_ArbSetting = null;
        private UCtrlMainWave m_MainWaveCtrl = null;
        /// <summary>
        /// The combo box index is cast straight to this enum, so the combo box items must stay in
        /// the enum's order.
        /// </summary>
        private Operation m_Operation = Operation.Plus;

        public UCtrlCalc()
        {
            InitializeComponent();
        }

        #region イベントハンドラ
        /// <summary>
        /// VisibleChangedイベントハンドラ(UCtrlCalc コントロール)
        /// </summary>
        private void UCtrlCalc_VisibleChanged(object sender, EventArgs e)
        {
            // The reset only runs when the control is shown; hiding it leaves the buffers as they
            // are.
            if (!Visible || (m_MainWaveCtrl == null) || (m_ArbSetting == null))
            {
                return;
            }
            // Destination and result are zero-filled over DataCont samples, so each visit starts
            // with an empty second operand.
            UCtrl_DstWave.ClearMemory(0.0, m_ArbSetting.DataCont);
            UCtrl_RsltWave.ClearMemory(0.0, m_ArbSetting.DataCont);
            // The control is already visible here, so this raises SelectedIndexChanged, which sets
            // m_Operation to (Operation)0 and refreshes the result panel.
            this.Cmb_OpeSelect.SelectedIndex = 0;
            this.UCtrl_SrcWave.Refresh();
            this.UCtrl_DstWave.Refresh();
            this.CalcProcess();
        }

        /// <summary>
        /// Paintイベントハンドラ(UCtrl_SrcWave コントロール)
        /// </summary>
        private void UCtrl_SrcWave_Paint(object sender, PaintEventArgs e)
        {
            if (m_MainWaveCtrl == null)
            {
                return;
            }
            UCtrl_SrcWave.DrawWave_Calc(e.Graphics, m_MainWaveCtrl.MemHndl, m_MainWaveCtrl.MarkPosA, m_MainWaveCtrl.MarkWidth);
        }

        /// <summary>
        /// Paintイベントハンドラ(UCtrl_DstWave コントロール)
        /// </summary>
        private void UCtrl_DstWave_Paint(object sender, PaintEventArgs e)
        {
            if (m_MainWaveCtrl == null)
            {
                return;
            }
            UCtrl_DstWave.DrawWave_Calc(e.Graphics, UCtrl_DstWave.MemHndl, 0.0, m_MainWaveCtrl.MarkWidth);
        }

        /// <summary>
        /// Paintイベントハンドラ(UCtrl_RsltWave コントロール)
        /// </summary>
        private void UCtrl_RsltWave_Paint(object sender, PaintEventArgs e)
        {
            if (m_MainWaveCtrl == null)
            {
                return;
            }
            // Recomputing inside Paint keeps the preview in step with whatever changed, at the
            // cost of a full calculation on every repaint.
            this.CalcProcess();
            UCtrl_RsltWave.DrawWave_Calc(e.Graphics, UCtrl_RsltWave.MemHndl, 0.0, m_MainWaveCtrl.MarkWidth);
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_Create コントロール)
        /// </summary>
        private void Btn_Create_Click(object sender, EventArgs e)
        {
            if (m_CreateButtonHdr != null)
            {
                // Posted rather than called, so the create handler runs after this click has
                // finished; it receives the destination panel to fill.
                this.BeginInvoke(m_CreateButtonHdr, new object[] { UCtrl_DstWave });
            }
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_ClipBoard コントロール)
        /// </summary>
        private void Btn_ClipBoard_Click(object sender, EventArgs e)
        {
            int index = 0;

            // The main wave control's window handle is passed as an int; the index returned
            // through ref is not used here.
            UCtrl_DstWave.GetClipBoard((int)m_MainWaveCtrl.Handle, ref index);
            UCtrl_DstWave.Refresh();
            // Refreshing the result repaints it, and its Paint handler recalculates against the
            // new destination data.
            UCtrl_RsltWave.Refresh();
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_OK コントロール)
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // CopyWaveData runs before AcceptWaveData replaces the main wave's marked region with
            // the result buffer, starting at MarkPosA for MarkWidth samples.
            m_MainWaveCtrl.CopyWaveData(true);
            m_MainWaveCtrl.AcceptWaveData(UCtrl_RsltWave.MemHndl, 0.0, m_MainWaveCtrl.MarkPosA, m_MainWaveCtrl.MarkWidth);
            m_MainWaveCtrl.UndoFlag = Undo.Default;
            if (m_CloseBtnHdr != null)
            {
                // OK and Cancel share the same close wrapper; the button passed in lets the
                // receiver tell them apart.
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }
        }

        /// <summary>
        /// Click イベント ハンドラ(Btn_Cancel コントロール)
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            if (m_CloseBtnHdr != null)
            {
                m_CloseBtnHdr.Invoke(this, (Button)sender);
            }
        }

        /// <summary>
        /// SelectedIndexChanged イベント ハンドラ(Cmb_OpeSelect コントロール)
        /// </summary>
        private void Cmb_OpeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while the control is hidden are ignored, so m_Operation only follows
            // the combo box while it is shown.
            if (!this.Visible)
            {
                return;
            }
            m_Operation = (Operation)this.Cmb_OpeSelect.SelectedIndex;
            UCtrl_RsltWave.Refresh();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// メンバー(参照)設定メソッド
        /// </summary>
        public void SetReference(ArbSetting ArbSet, UCtrlMainWave MainWaveCtrl)
        {
            m_ArbSetting = ArbSet;
            m_MainWaveCtrl = MainWaveCtrl;
            UCtrl_DstWave.SetReference(m_ArbSetting);
            UCtrl_RsltWave.SetReference(m_ArbSetting);
            UCtrl_SrcWave.SetReference(m_ArbSetting);
        }

        /// <summary>
        /// 計算処理メソッド
        /// </summary>
        private void CalcProcess()
        {
            // This guard keeps the Paint path from calculating while the control is hidden or
            // before SetReference has been called.
            if (!this.Visible || m_MainWaveCtrl == null)
            {
                return;
            }
            this.UCtrl_RsltWave.CalcWave(m_MainWaveCtrl.MemHndl, UCtrl_DstWave.MemHndl, m_MainWaveCtrl.MarkPosA, m_MainWaveCtrl.MarkWidth, m_Operation);
        }

        /// <summary>
        /// アンマネージメモリ開放メソッド
        /// </summary>
        public void FreeMemory()
        {
            UCtrl_RsltWave.FreeMemory();
            UCtrl_DstWave.FreeMemory();
            UCtrl_SrcWave.FreeMemory();
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Public so the owner can attach handlers; both stay null until set, and the click
        /// handlers check for that.
        /// </summary>
        public UCtrlButtonHdrInfo m_CloseBtnHdr = null;
        public UCtrlCreateButtonHdr m_CreateButtonHdr = null;
        #endregion
    }
}

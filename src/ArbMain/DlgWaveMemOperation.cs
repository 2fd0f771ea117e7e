/*
 * Shows a modal dialog where the user picks an arbitrary-waveform memory number from 1 to 4096
 * and, for the Transfer command only, also enters a memory name and a transfer type. The
 * constructor records the command, and Load fills the combo boxes. Their SelectedIndexChanged
 * handlers copy each selection into the fields that the caller reads through MemoryNo, MemoryName
 * and TransferType after the dialog closes. OK checks the name, pads it and sets DialogResult; if
 * any check fails the dialog stays open. SetCtrlPConvertCheck has to be called before the dialog
 * loads, or the transfer-type list is already built without it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ArbMain
{
    /// <summary>
    /// 任意波形メモリ操作ダイアログ
    /// </summary>
    public partial class DlgWaveMemOperation : Form
    {
        private DataCommon.EnumArbOpeCmd m_Type;

        /// <summary>
        /// For the Skip command InitializeComponent is not run and m_Type keeps its default value,
        /// so the instance has no controls created.
        /// </summary>
        public DlgWaveMemOperation(DataCommon.EnumArbOpeCmd type)
        {
            if (type != DataCommon.EnumArbOpeCmd.Skip)
            {
                InitializeComponent();
                m_Type = type;
            }
        }

        private void DlgWaveMemOperation_Load(object sender, EventArgs e)
        {
            // Items are boxed ints from 1 to 4096. Btn_OK_Click checks the same bounds, and
            // Cmb_ArbAddr_SelectedIndexChanged casts each item back to int.
            for (int i = 1; i <= 4096; i++)
            {
                Cmb_ArbAddr.Items.Add(i);
            }
            // Setting index 0 raises SelectedIndexChanged, so m_nMemoryNo becomes 1 instead of
            // staying at -1.
            Cmb_ArbAddr.SelectedIndex = 0;

            if (m_Type == DataCommon.EnumArbOpeCmd.Transfer)
            {
                Cmb_TransferType.Items.Add(DataCommon.EnumTextMgr.GetDispText(DataCommon.EnumArbTransferType.ARRAY));
                // The control-point type is listed only when the value passed to
                // SetCtrlPConvertCheck is 0. With the default of -1, only ARRAY is offered.
                if (m_CtrlPConvertCheck == 0)
                {
                    Cmb_TransferType.Items.Add(DataCommon.EnumTextMgr.GetDispText(DataCommon.EnumArbTransferType.CTRL_POINT));
                }
                // This also raises the change handler, which sets m_TransferType from index 0.
                Cmb_TransferType.SelectedIndex = 0;
            }

            this.Text = DataCommon.EnumTextMgr.GetDispText(m_Type);

            if (m_Type == DataCommon.EnumArbOpeCmd.Transfer)
            {
                Lbl_MemName.Show();
                Txt_MemName.Show();
                Lbl_TransferType.Show();
                Cmb_TransferType.Show();
            }
            else
            {
                Lbl_MemName.Hide();
                Txt_MemName.Hide();
                Lbl_TransferType.Hide();
                Cmb_TransferType.Hide();
            }
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Rejects the initial -1 and anything outside the listed range. Returning leaves the
            // dialog open with no message.
            if (m_nMemoryNo < 1 || m_nMemoryNo > 4096)
            {
                return;
            }

            // For names over 20 characters, the text is focused and selected so the user can
            // retype it, and the dialog stays open.
            if (Txt_MemName.Text.Length > 20)
            {
                Txt_MemName.Focus();
                Txt_MemName.SelectAll();
                return;
            }

            try
            {
                // With exception fallbacks, GetBytes throws on any non-ASCII character instead of
                // substituting one. The catch below turns that into a rejection, and the bytes
                // themselves are discarded.
                Encoding ascii = Encoding.GetEncoding("us-ascii", EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
                ascii.GetBytes(Txt_MemName.Text);
            }
            catch
            {
                Txt_MemName.Focus();
                Txt_MemName.SelectAll();
                return;
            }

            // Left-aligns the name in a field 20 wide. For example, "ABC" becomes "ABC" followed
            // by 17 spaces, and an empty box gives 20 spaces.
            m_strMemoryName = string.Format("{0,-20}", Txt_MemName.Text);
            // Btn_OK has no DialogResult of its own, so this assignment is what closes the modal
            // dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void Cmb_ArbAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nMemoryNo = (int)Cmb_ArbAddr.SelectedItem;
        }

        private void Cmb_TransferType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is cast directly to the enum, so item n maps to the enum value whose
            // underlying number is n. The displayed text is not used.
            m_TransferType = (DataCommon.EnumArbTransferType)Cmb_TransferType.SelectedIndex;
        }
    }
}

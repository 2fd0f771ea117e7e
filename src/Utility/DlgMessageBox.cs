/*
 * Shows a modal message box with a caption, a message, one of several system icons and one to
 * three buttons chosen by an EnumBtnType. Callers construct it, call SetDispParam, call
 * ShowDialog, and then read the DialogResult. Load applies the stored parameters, draws the icon
 * into a 32x32 bitmap, and sets each button's text, visibility, result and horizontal position.
 * Closing is gated by m_bCloseOK: FormClosing cancels every close until Btn_Click sets the flag,
 * so the dialog can only end through one of its buttons. FormClosed then disposes the icon bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 汎用メッセージダイアログ
    /// </summary>
    public partial class DlgMessageBox : Form
    {
        /// <summary>
        /// Until SetDispParam is called, the dialog keeps the field defaults from the designer
        /// file: title "ガイダンス", the warning icon, an empty message, and the enum's default button
        /// type.
        /// </summary>
        public DlgMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示パラメータの設定
        /// </summary>
        /// <param name="strGuideMsg">表示メッセージ</param>
        /// <param name="strTitle">キャプションに表示するメッセージ</param>
        /// <param name="icon">使用アイコンタイプ</param>
        /// <param name="btn">使用ボタンタイプ</param>
        public void SetDispParam(string strGuideMsg, string strTitle, EnumIconType icon, EnumBtnType btn)
        {
            // These values are only stored here and take effect in Load, so setting them after the
            // dialog is shown changes nothing on screen.
            m_strGuideMsg = strGuideMsg;
            m_strTitle = strTitle;
            m_IconType = icon;
            m_BtnType = btn;
        }

        private void DlgMessageBox_Load(object sender, EventArgs e)
        {
            // Closes the close gate again every time the form loads, so an earlier button click
            // cannot let a later close through.
            m_bCloseOK = false;
            this.Text = m_strTitle;
            Lbl_Message.Text = m_strGuideMsg;

            // Application is the fallback icon when m_IconType matches none of the cases below.
            Icon icon = SystemIcons.Application;
            switch (m_IconType)
            {
                case EnumIconType.ICON_ASTERISK:
                    icon = SystemIcons.Asterisk;
                    break;
                case EnumIconType.ICON_ERROR:
                    icon = SystemIcons.Error;
                    break;
                case EnumIconType.ICON_EXCLAMATION:
                    icon = SystemIcons.Exclamation;
                    break;
                case EnumIconType.ICON_HAND:
                    icon = SystemIcons.Hand;
                    break;
                case EnumIconType.ICON_INFOMATION:
                    icon = SystemIcons.Information;
                    break;
                case EnumIconType.ICON_QUESTION:
                    icon = SystemIcons.Question;
                    break;
                case EnumIconType.ICON_WARNING:
                    icon = SystemIcons.Warning;
                    break;
                case EnumIconType.ICON_WINLOGO:
                    icon = SystemIcons.WinLogo;
                    break;
                case EnumIconType.ICON_APPLICATION:
                    icon = SystemIcons.Application;
                    break;
            }

            // The icon is drawn at 0,0 into the fixed 32x32 bitmap, and that bitmap is shown as
            // the picture box's background. The Graphics object is disposed straight after
            // drawing.
            Graphics g = Graphics.FromImage(m_bmpIcon);
            g.DrawIcon(icon, 0, 0);
            g.Dispose();
            icon.Dispose();
            Pic_Icon.BackgroundImage = m_bmpIcon;

            // Each case sets all three buttons, and any unused button is hidden, cleared and given
            // DialogResult.None so it cannot return a result. Only the X coordinate changes; Y
            // stays as the designer placed it.
            switch (m_BtnType)
            {
                case EnumBtnType.BTN_OKONLY:
                    Btn_01.Visible = true;
                    Btn_01.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_OK;
                    Btn_01.DialogResult = DialogResult.OK;
                    // Centres a single button on the form's outer width. For example, a 300-wide
                    // form and an 80-wide button give x = 150 - 40 = 110, so the button spans 110
                    // to 190.
                    Btn_01.Location = new Point(Size.Width / 2 - Btn_01.Width / 2, Btn_01.Location.Y);
                    Btn_02.Visible = false;
                    Btn_02.Text = "";
                    Btn_02.DialogResult = DialogResult.None;
                    Btn_03.Visible = false;
                    Btn_03.Text = "";
                    Btn_03.DialogResult = DialogResult.None;
                    break;

                case EnumBtnType.BTN_OK_CAN:
                    Btn_01.Visible = true;
                    Btn_01.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_OK;
                    Btn_01.DialogResult = DialogResult.OK;
                    // Places two buttons 10 pixels apart around the centre. With a 300-wide form
                    // and 80-wide buttons, OK sits at 150 - 80 - 5 = 65 and Cancel at 155.
                    Btn_01.Location = new Point(Size.Width / 2 - Btn_01.Width - 5, Btn_01.Location.Y);
                    Btn_02.Visible = true;
                    Btn_02.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_CANCEL;
                    Btn_02.DialogResult = DialogResult.Cancel;
                    Btn_02.Location = new Point(Size.Width / 2 + 5, Btn_02.Location.Y);
                    Btn_03.Visible = false;
                    Btn_03.Text = "";
                    Btn_03.DialogResult = DialogResult.None;
                    break;

                case EnumBtnType.BTN_ABORT:
                    Btn_01.Visible = true;
                    Btn_01.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_ABORT;
                    Btn_01.DialogResult = DialogResult.Abort;
                    // For three buttons the middle one is centred and the outer ones sit 10 pixels
                    // beyond its edges. With a 300-wide form and 80-wide buttons: Abort at 150 -
                    // 40 - 80 - 10 = 20, Retry at 110, Ignore at 150 + 40 + 10 = 200.
                    Btn_01.Location = new Point(Size.Width / 2 - Btn_02.Width / 2 - Btn_01.Width - 10, Btn_01.Location.Y);
                    Btn_02.Visible = true;
                    Btn_02.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_RETRY;
                    Btn_02.DialogResult = DialogResult.Retry;
                    Btn_02.Location = new Point(Size.Width / 2 - Btn_02.Width / 2, Btn_02.Location.Y);
                    Btn_03.Visible = true;
                    Btn_03.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_IGNORE;
                    Btn_03.DialogResult = DialogResult.Ignore;
                    Btn_03.Location = new Point(Size.Width / 2 + Btn_02.Width / 2 + 10, Btn_03.Location.Y);
                    break;

                case EnumBtnType.BTN_YESNO_CAN:
                    Btn_01.Visible = true;
                    Btn_01.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_YES;
                    Btn_01.DialogResult = DialogResult.Yes;
                    // Uses the same three-button layout as the abort case: Yes on the left, No
                    // centred, Cancel on the right.
                    Btn_01.Location = new Point(Size.Width / 2 - Btn_02.Width / 2 - Btn_01.Width - 10, Btn_01.Location.Y);
                    Btn_02.Visible = true;
                    Btn_02.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_NO;
                    Btn_02.DialogResult = DialogResult.No;
                    Btn_02.Location = new Point(Size.Width / 2 - Btn_02.Width / 2, Btn_02.Location.Y);
                    Btn_03.Visible = true;
                    Btn_03.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_CANCEL;
                    Btn_03.DialogResult = DialogResult.Cancel;
                    Btn_03.Location = new Point(Size.Width / 2 + Btn_02.Width / 2 + 10, Btn_03.Location.Y);
                    break;

                case EnumBtnType.BTN_YESNO:
                    Btn_01.Visible = true;
                    Btn_01.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_YES;
                    Btn_01.DialogResult = DialogResult.Yes;
                    // Uses the same two-button arithmetic as OK/Cancel.
                    Btn_01.Location = new Point(Size.Width / 2 - Btn_01.Width - 5, Btn_01.Location.Y);
                    Btn_02.Visible = true;
                    Btn_02.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_NO;
                    Btn_02.DialogResult = DialogResult.No;
                    Btn_02.Location = new Point(Size.Width / 2 + 5, Btn_02.Location.Y);
                    Btn_03.Visible = false;
                    Btn_03.Text = "";
                    Btn_03.DialogResult = DialogResult.None;
                    break;

                case EnumBtnType.BTN_RETRY_CAN:
                    Btn_01.Visible = true;
                    Btn_01.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_RETRY;
                    Btn_01.DialogResult = DialogResult.Retry;
                    // Uses the same two-button layout again: Retry on the left, Cancel on the
                    // right.
                    Btn_01.Location = new Point(Size.Width / 2 - Btn_01.Width - 5, Btn_01.Location.Y);
                    Btn_02.Visible = true;
                    Btn_02.Text = CS_WF198x.src._60.Util.DlgMessageBox.DlgMessageBox_Res.BTN_CANCEL;
                    Btn_02.DialogResult = DialogResult.Cancel;
                    Btn_02.Location = new Point(Size.Width / 2 + 5, Btn_02.Location.Y);
                    Btn_03.Visible = false;
                    Btn_03.Text = "";
                    Btn_03.DialogResult = DialogResult.None;
                    break;

                // A button type not listed above leaves all three buttons exactly as the designer
                // created them.
                default:
                    break;
            }
        }

        /// <summary>
        /// Any close, Alt+F4 included, is refused until a button click sets m_bCloseOK. (Mono
        /// reports the close that a button's DialogResult starts as UserClosing too.)
        /// </summary>
        private void DlgMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bCloseOK)
            {
                e.Cancel = true;
            }
        }

        private void DlgMessageBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The bitmap is still Pic_Icon's background image at this point. The caller's Dispose
            // releases the form and its controls later.
            m_bmpIcon.Dispose();
        }

        /// <summary>
        /// Shared by all three buttons. On .NET it runs before the modal loop acts on the
        /// button's DialogResult, so the close is allowed; Mono tries the close before this
        /// handler (and refuses it), so the result is set again once the close is allowed.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            m_bCloseOK = true;
            DialogResult = ((Button)sender).DialogResult;
        }
    }
}

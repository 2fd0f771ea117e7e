/*
 * Declares the callback signatures FormSequence uses to update, show and clear its sequence view,
 * plus a private callback that takes a TextBox.
 */
using System.Windows.Forms;
using CS_WF198x.UI_Sequence;

namespace CS_WF198x
{
    public partial class FormSequence : UserControl
    {
        public delegate void SequenceViewUpdateHdr();           // データ更新のシーケンス表示
        public delegate void SequenceViewShowHdr();             // シーケンス表示切り替え
        public delegate void SequenceViewClearHdr();            // シーケンス表示クリア

        private delegate void TextBoxEnterHdr(TextBox ctrl);

    }
}

using System.Windows.Forms;

namespace CS_WF198x
{
    public enum EnumGridCtrlType : byte
    {
        TextBox=0,
        CmbBox,
        Button,
        ChkBox,
        Image,
        /// <summary>
        /// TermCnt is the count of the types before it (5), not a control type.
        /// </summary>
        TermCnt,
    }
}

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

namespace CS_WF198x
{
    /// <summary>
    /// Parameter IDs of the common grid's columns that have an enable flag
    /// (EnumCmnDataID.end_phase, event_branch, state_branch, jump_step, jump_num).
    /// </summary>
    public enum Grid_CommonParam : byte
    {
        Tbx_EndPhase = 2,
        Tbx_EvBranch = 4,
        Tbx_StBranch = 6,
        Tbx_Jump     = 8,
        Tbx_JumpStep = 10,
    }

    /// <summary>
    /// Column indexes of the CH1/CH2 grids.
    /// </summary>
    public enum Grid_SeqWaveform : byte
    {
        Cmb_Wave = 0,
    }

    /// <summary>
    /// Fixed positions of the sequence grids.
    /// </summary>
    public static class DefData
    {
        public const int SEQ_INIT_STEP_POS = 0;     // 先頭ステップの行
    }
}

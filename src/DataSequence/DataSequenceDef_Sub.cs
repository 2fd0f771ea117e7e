/*
 * Byte-backed enums for sequence commands and for the IDs of parameter, common and area data
 * items. Each enum is numbered from 0x00 with no gaps.
 */
using System.Xml.Serialization;

namespace DataSequence
{
    public enum EnumSeqPrmCmd : byte
    {
        Setting         = 0x00,
        Compile         = 0x01,
        Edit            = 0x02,
        Start           = 0x03,
        Hold            = 0x04,
        Resume          = 0x05,
        Stop            = 0x06,
        ImmStop         = 0x07,
        EvBranch        = 0x08,
        RunStep         = 0x09,
        Recieve         = 0x0a,
    }

    public enum EnumSeqParampDataID : byte
    {
        start_step          = 0x00,
        trig_pol            = 0x01,
        trig_level          = 0x02,
        trig_thld           = 0x03,
        ext_ctrl            = 0x04,
        mio_pin14           = 0x05,
        sync_out            = 0x06,
        noise_bw            = 0x07,
        load                = 0x08,
        load_val            = 0x09,
        ext_add             = 0x0a,
        outp_ctrl           = 0x0b,
    }

    public enum EnumCmnDataID : byte
    {
        /// <summary>
        /// From end_phase to jump_num_enable, each value ID is followed by its _enable ID one
        /// higher, for example end_phase at 0x02 and end_phase_enable at 0x03.
        /// </summary>
        time                = 0x00,
        Auto_Hold           = 0x01,
        end_phase           = 0x02,
        end_phase_enable    = 0x03,
        event_branch        = 0x04,
        event_branch_enable = 0x05,
        state_branch        = 0x06,
        state_branch_enable = 0x07,
        jump_step           = 0x08,
        jump_step_enable    = 0x09,
        jump_num            = 0x0a,
        jump_num_enable     = 0x0b,
        step_mode           = 0x0c,
        step_code           = 0x0d,
        /// <summary>
        /// Non takes 0x0e, the value right after step_code.
        /// </summary>
        Non                 = 0x0e,
    }

    public enum EnumAreaDataID : byte
    {
        /// <summary>
        /// wave and arb take 0x00 and 0x01, and the numeric settings follow from 0x02. freq, amplt,
        /// offset, phase_start and duty are each directly followed by their _mode ID, while symm at
        /// 0x0b has none.
        /// </summary>
        wave                = 0x00,   // wave
        arb                 = 0x01,   // arb

        freq                = 0x02,   // Freq
        freq_mode           = 0x03,   // Freq mode
        amplt               = 0x04,   // Amplt
        amplt_mode          = 0x05,   // Amplt mode
        amplt_range         = 0x06,   // Amplt range
        offset              = 0x07,   // Offset
        offset_mode         = 0x08,   // Offset mode
        phase_start         = 0x09,   // Phase start
        phase_start_mode    = 0x0a,   // Phase start mode
        symm                = 0x0b,   // Symm 
        duty                = 0x0c,   // Duty 
        duty_mode           = 0x0d,   // Duty mode
        duty_extend         = 0x0e,   // Duty extend
    }
}

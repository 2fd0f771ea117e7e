using System;

namespace DataRemote
{
    /// <summary>
    /// Range and command tables indexed by the integer value of EnumCommonDataID or EnumRmtOpeCmd,
    /// so each enum needs exactly one slot in every array of its size.
    /// </summary>
    public class tagDataTable
    {
        public DataCommon.tagDataRange[] cmn_rng;
        public DataCommon.tagDataRange[] cmn_rngch2;
        /// <summary>
        /// Each command array is sized from the count of its enum, so adding an enum member adds a
        /// slot that stays null until a string is assigned.
        /// </summary>
        public string[] cmd_ope = new string[Enum.GetValues(typeof(DataCommon.EnumRmtOpeCmd)).Length];
        public string[] cmn_cmd = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];
        public string[] cmn_cmdch2 = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];
        public string[] meas_cmd = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];
        public string[] meas_cmdch2 = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];

        public tagDataTable()
        {
            cmn_rng = new DataCommon.tagDataRange[Enum.GetValues(typeof(EnumCommonDataID)).Length];
            // The two channels use identical ranges; a change to one channel's row normally needs
            // the same change in the matching row of cmn_rngch2.
            cmn_rng[(int)EnumCommonDataID.FreqHigh] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 6000000000000000, 8 );
            cmn_rng[(int)EnumCommonDataID.FreqLow]  = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 0, 8 );
            cmn_rng[(int)EnumCommonDataID.VoltHigh] = new DataCommon.tagDataRange( -10500, 0, 10500, 0, 10500, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.VoltLow]  = new DataCommon.tagDataRange( -10500, 0, 10500, 0, -10500, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.PhaseHigh] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 1800000, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.PhaseLow]  = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, -1800000, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.DutyHigh] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 1000000, 0, 4 );
            cmn_rng[(int)EnumCommonDataID.DutyLow]  = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 0, 0, 4 );

            // Freq differs from FreqHigh only in its sixth argument, which is 100000000000 here
            // and 6000000000000000 for FreqHigh.
            cmn_rng[(int)EnumCommonDataID.Freq] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 100000000000, 8 );
            // Period is the only entry with a nonzero second argument, 1667, and the only one
            // using 11 as its last argument.
            cmn_rng[(int)EnumCommonDataID.Period] = new DataCommon.tagDataRange( 0, 1667, 0, 100000000, 0, 100000000, 11 );
            // Fctn, Polarity and AmptdRange are held as strings, so their ranges are left all
            // zero.
            cmn_rng[(int)EnumCommonDataID.Fctn] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rng[(int)EnumCommonDataID.Polarity] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rng[(int)EnumCommonDataID.AmptdRange] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            // Amptd, Offs, Phase and Duty are Int32 fields in tagCommonData, so any bound here
            // must stay within Int32 range.
            cmn_rng[(int)EnumCommonDataID.Amptd] = new DataCommon.tagDataRange( 0, 0, 210000, 0, 1000, 0, 4 );
            cmn_rng[(int)EnumCommonDataID.Offs] = new DataCommon.tagDataRange( -105000, 0, 105000, 0, 0, 0, 4 );
            cmn_rng[(int)EnumCommonDataID.Phase] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 0, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.Duty] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 500000, 0, 4 );


            // Same row order and values as cmn_rng, rebuilt as a separate array so each channel
            // has its own entries.
            cmn_rngch2 = new DataCommon.tagDataRange[Enum.GetValues(typeof(EnumCommonDataID)).Length];
            cmn_rngch2[(int)EnumCommonDataID.FreqHigh] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 6000000000000000, 8 );
            cmn_rngch2[(int)EnumCommonDataID.FreqLow] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 0, 8 );
            cmn_rngch2[(int)EnumCommonDataID.VoltHigh] = new DataCommon.tagDataRange( -10500, 0, 10500, 0, 10500, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.VoltLow] = new DataCommon.tagDataRange( -10500, 0, 10500, 0, -10500, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.PhaseHigh] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 1800000, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.PhaseLow] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, -1800000, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.DutyHigh] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 1000000, 0, 4 );
            cmn_rngch2[(int)EnumCommonDataID.DutyLow] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 0, 0, 4 );

            cmn_rngch2[(int)EnumCommonDataID.Freq] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 100000000000, 8 );
            cmn_rngch2[(int)EnumCommonDataID.Period] = new DataCommon.tagDataRange( 0, 1667, 0, 100000000, 0, 100000000, 11 );
            cmn_rngch2[(int)EnumCommonDataID.Fctn] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rngch2[(int)EnumCommonDataID.Polarity] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rngch2[(int)EnumCommonDataID.AmptdRange] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rngch2[(int)EnumCommonDataID.Amptd] = new DataCommon.tagDataRange( 0, 0, 210000, 0, 1000, 0, 4 );
            cmn_rngch2[(int)EnumCommonDataID.Offs] = new DataCommon.tagDataRange( -105000, 0, 105000, 0, 0, 0, 4 );
            cmn_rngch2[(int)EnumCommonDataID.Phase] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 0, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.Duty] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 500000, 0, 4 );

            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.CommonReset]     = "*RST";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.CommonClearStat] = "*CLS";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.RecallState]     = "*RCL";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.SaveState]       = "*SAV";
            // Not tied to a channel number, unlike the per-channel commands below.
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.PhaseStart]      = ":SOURce:PHASe:INITiate"; // 同期させる

            cmn_cmd[(int)EnumCommonDataID.FreqHigh] = ":SOURce1:FREQuency:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.FreqLow] = ":SOURce1:FREQuency:LIMit:LOW";
            cmn_cmd[(int)EnumCommonDataID.VoltHigh] = ":SOURce1:VOLTage:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.VoltLow] = ":SOURce1:VOLTage:LIMit:LOW";
            cmn_cmd[(int)EnumCommonDataID.PhaseHigh] = ":SOURce1:PHASe:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.PhaseLow] = ":SOURce1:PHASe:LIMit:LOW";
            cmn_cmd[(int)EnumCommonDataID.DutyHigh] = ":SOURce1:PULSe:DCYCle:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.DutyLow] = ":SOURce1:PULSe:DCYCle:LIMit:LOW";

            // Period gets no set or query command in any table, so its slot stays null; code
            // sending these commands must skip it.
            cmn_cmd[(int)EnumCommonDataID.Freq] = ":SOURce1:FREQuency";
            //[9]
            cmn_cmd[(int)EnumCommonDataID.Fctn] = ":SOUR1:FUNC";
            cmn_cmd[(int)EnumCommonDataID.Polarity] = ":OUTPut1:POLarity";
            // Scale is spelled in mixed case, unlike the other keywords.
            cmn_cmd[(int)EnumCommonDataID.AmptdRange] = ":OUTPut1:Scale";

            cmn_cmd[(int)EnumCommonDataID.Amptd] = ":SOURce1:VOLTage";
            cmn_cmd[(int)EnumCommonDataID.Offs] = ":SOURce1:VOLTage:OFFSet";
            cmn_cmd[(int)EnumCommonDataID.Phase] = ":SOURce1:PHASe";
            cmn_cmd[(int)EnumCommonDataID.Duty] = ":SOURce1:FUNCtion:SQUare:DCYCle";


            // Query strings are the set commands with a trailing '?', at the same index.
            meas_cmd[(int)EnumCommonDataID.FreqHigh] = ":SOURce1:FREQuency:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.FreqLow] = ":SOURce1:FREQuency:LIMit:LOW?";
            meas_cmd[(int)EnumCommonDataID.VoltHigh] = ":SOURce1:VOLTage:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.VoltLow] = ":SOURce1:VOLTage:LIMit:LOW?";
            meas_cmd[(int)EnumCommonDataID.PhaseHigh] = ":SOURce1:PHASe:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.PhaseLow] = ":SOURce1:PHASe:LIMit:LOW?";
            meas_cmd[(int)EnumCommonDataID.DutyHigh] = ":SOURce1:PULSe:DCYCle:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.DutyLow] = ":SOURce1:PULSe:DCYCle:LIMit:LOW?";

            meas_cmd[(int)EnumCommonDataID.Freq] = ":SOURce1:FREQuency?";
            //[9]
            meas_cmd[(int)EnumCommonDataID.Fctn] = ":SOUR1:FUNC?";
            meas_cmd[(int)EnumCommonDataID.Polarity] = ":OUTPut1:POLarity?";
            // This query, and its channel 2 counterpart, end with a trailing space after the '?',
            // unlike the other queries.
            meas_cmd[(int)EnumCommonDataID.AmptdRange] = ":OUTPut1:Scale? ";

            meas_cmd[(int)EnumCommonDataID.Amptd] = ":SOURce1:VOLTage?";
            meas_cmd[(int)EnumCommonDataID.Offs] = ":SOURce1:VOLTage:OFFSet?";
            meas_cmd[(int)EnumCommonDataID.Phase] = ":SOURce1:PHASe?";
            meas_cmd[(int)EnumCommonDataID.Duty] = ":SOURce1:FUNCtion:SQUare:DCYCle?";



            // Same as the channel 1 commands with SOURce1/OUTPut1/SOUR1 changed to channel 2;
            // edits to one channel's commands should be mirrored in the other.
            cmn_cmdch2[(int)EnumCommonDataID.FreqHigh] = ":SOURce2:FREQuency:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.FreqLow] = ":SOURce2:FREQuency:LIMit:LOW";
            cmn_cmdch2[(int)EnumCommonDataID.VoltHigh] = ":SOURce2:VOLTage:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.VoltLow] = ":SOURce2:VOLTage:LIMit:LOW";
            cmn_cmdch2[(int)EnumCommonDataID.PhaseHigh] = ":SOURce2:PHASe:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.PhaseLow] = ":SOURce2:PHASe:LIMit:LOW";
            cmn_cmdch2[(int)EnumCommonDataID.DutyHigh] = ":SOURce2:PULSe:DCYCle:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.DutyLow] = ":SOURce2:PULSe:DCYCle:LIMit:LOW";

            cmn_cmdch2[(int)EnumCommonDataID.Freq] = ":SOURce2:FREQuency";
            //[9]
            cmn_cmdch2[(int)EnumCommonDataID.Fctn] = ":SOUR2:FUNC";
            cmn_cmdch2[(int)EnumCommonDataID.Polarity] = ":OUTPut2:POLarity";
            cmn_cmdch2[(int)EnumCommonDataID.AmptdRange] = ":OUTPut2:Scale";

            cmn_cmdch2[(int)EnumCommonDataID.Amptd] = ":SOURce2:VOLTage";
            cmn_cmdch2[(int)EnumCommonDataID.Offs] = ":SOURce2:VOLTage:OFFSet";
            cmn_cmdch2[(int)EnumCommonDataID.Phase] = ":SOURce2:PHASe";
            cmn_cmdch2[(int)EnumCommonDataID.Duty] = ":SOURce2:FUNCtion:SQUare:DCYCle";


            meas_cmdch2[(int)EnumCommonDataID.FreqHigh] = ":SOURce2:FREQuency:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.FreqLow] = ":SOURce2:FREQuency:LIMit:LOW?";
            meas_cmdch2[(int)EnumCommonDataID.VoltHigh] = ":SOURce2:VOLTage:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.VoltLow] = ":SOURce2:VOLTage:LIMit:LOW?";
            meas_cmdch2[(int)EnumCommonDataID.PhaseHigh] = ":SOURce2:PHASe:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.PhaseLow] = ":SOURce2:PHASe:LIMit:LOW?";
            meas_cmdch2[(int)EnumCommonDataID.DutyHigh] = ":SOURce2:PULSe:DCYCle:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.DutyLow] = ":SOURce2:PULSe:DCYCle:LIMit:LOW?";

            meas_cmdch2[(int)EnumCommonDataID.Freq] = ":SOURce2:FREQuency?";
            //[9]
            meas_cmdch2[(int)EnumCommonDataID.Fctn] = ":SOUR2:FUNC?";
            meas_cmdch2[(int)EnumCommonDataID.Polarity] = ":OUTPut2:POLarity?";
            meas_cmdch2[(int)EnumCommonDataID.AmptdRange] = ":OUTPut2:Scale? ";

            meas_cmdch2[(int)EnumCommonDataID.Amptd] = ":SOURce2:VOLTage?";
            meas_cmdch2[(int)EnumCommonDataID.Offs] = ":SOURce2:VOLTage:OFFSet?";
            meas_cmdch2[(int)EnumCommonDataID.Phase] = ":SOURce2:PHASe?";
            meas_cmdch2[(int)EnumCommonDataID.Duty] = ":SOURce2:FUNCtion:SQUare:DCYCle?";

        }
        /// <summary>
        /// Checks only that each array exists and matches its enum's length; the contents of the
        /// entries are not inspected.
        /// </summary>
        public bool CheckValidate()
        {
            int sz;
            // The count is read again before each comparison, so each check reflects the current
            // enum size.
            sz = Enum.GetValues(typeof(EnumCommonDataID)).Length;
            if ((cmn_rng == null) || (cmn_rng.Length != sz)) 
            {
                return false;
            }
            sz = Enum.GetValues(typeof(EnumCommonDataID)).Length;
            if ((cmn_rngch2 == null) || (cmn_rngch2.Length != sz))
            {
                return false;
            }

            if ((cmd_ope == null) || (cmd_ope.Length != Enum.GetValues(typeof(DataCommon.EnumRmtOpeCmd)).Length))
            {
                return false;
            }
            if ((cmn_cmd == null) || (cmn_cmd.Length != Enum.GetValues(typeof(EnumCommonDataID)).Length))
            {
                return false;
            }
            if ((cmn_cmdch2 == null) || (cmn_cmdch2.Length != Enum.GetValues(typeof(EnumCommonDataID)).Length))
            {
                return false;
            }
            if ((meas_cmd == null) || (meas_cmd.Length != Enum.GetValues(typeof(EnumCommonDataID)).Length))
            {
                return false;
            }
            if ((meas_cmdch2 == null) || (meas_cmdch2.Length != Enum.GetValues(typeof(EnumCommonDataID)).Length))
            {
                return false;
            }

            return true;
        }
    }
}

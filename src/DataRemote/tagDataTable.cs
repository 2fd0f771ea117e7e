/*
 * Builds lookup tables for a two-channel device: per-channel value ranges, common operation
 * commands, and SCPI-style set and query strings for each setting. Each table is an array with one
 * slot per enum member, indexed by casting the member to int. This lets one setting ID pick its
 * range, its set command and its query from parallel arrays. The constructor fills all of them
 * once, and CheckValidate then confirms that each array is present and correctly sized. The
 * channel 1 and channel 2 tables differ only in the channel number inside the command paths.
 */
using System;

namespace DataRemote
{
    public class tagDataTable
    {
        /// <summary>
        /// Range entries per setting for channel 1 and channel 2. They stay null until the
        /// constructor runs, unlike the string tables below, which field initializers allocate.
        /// </summary>
        public DataCommon.tagDataRange[] cmn_rng;
        public DataCommon.tagDataRange[] cmn_rngch2;
        /// <summary>
        /// Sized from the enum member counts at field initialization, before the constructor body
        /// writes any entries. A slot that gets no assignment below stays null.
        /// </summary>
        public string[] cmd_ope = new string[Enum.GetValues(typeof(DataCommon.EnumRmtOpeCmd)).Length];
        public string[] cmn_cmd = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];
        public string[] cmn_cmdch2 = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];
        public string[] meas_cmd = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];
        public string[] meas_cmdch2 = new string[Enum.GetValues(typeof(EnumCommonDataID)).Length];

        /// <summary>
        /// Fills the tables in a fixed order: both range tables, the operation commands, channel 1
        /// set and query strings, then channel 2 set and query strings. Adding a member to
        /// EnumCommonDataID grows every array automatically. Its slots stay null, though, until a
        /// line is added in each of the six per-setting blocks.
        /// </summary>
        public tagDataTable()
        {
            // Entries are written in the same order as the fields of tagCommonData, and period_inf
            // has no entry. The seven constructor arguments are interpreted by tagDataRange.
            cmn_rng = new DataCommon.tagDataRange[Enum.GetValues(typeof(EnumCommonDataID)).Length];
            cmn_rng[(int)EnumCommonDataID.freq_high] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 6000000000000000, 8 );
            cmn_rng[(int)EnumCommonDataID.freq_low]  = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 0, 8 );
            cmn_rng[(int)EnumCommonDataID.volt_high] = new DataCommon.tagDataRange( -10500, 0, 10500, 0, 10500, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.volt_low]  = new DataCommon.tagDataRange( -10500, 0, 10500, 0, -10500, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.phase_high] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 1800000, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.phase_low]  = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, -1800000, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.duty_high] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 1000000, 0, 4 );
            cmn_rng[(int)EnumCommonDataID.duty_low]  = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 0, 0, 4 );

            cmn_rng[(int)EnumCommonDataID.freq] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 100000000000, 8 );
            cmn_rng[(int)EnumCommonDataID.period] = new DataCommon.tagDataRange( 0, 1667, 0, 100000000, 0, 100000000, 11 );
            // The three settings held as strings in tagCommonData (fctn, polarity, amptd_rng) get
            // ranges of all zeros.
            cmn_rng[(int)EnumCommonDataID.fctn] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rng[(int)EnumCommonDataID.polarity] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rng[(int)EnumCommonDataID.amptd_rng] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rng[(int)EnumCommonDataID.ampl] = new DataCommon.tagDataRange( 0, 0, 210000, 0, 1000, 0, 4 );
            cmn_rng[(int)EnumCommonDataID.ofs] = new DataCommon.tagDataRange( -105000, 0, 105000, 0, 0, 0, 4 );
            cmn_rng[(int)EnumCommonDataID.phase] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 0, 0, 3 );
            cmn_rng[(int)EnumCommonDataID.duty] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 500000, 0, 4 );


            // Channel 2 repeats the channel 1 ranges argument for argument. The two arrays are
            // separate objects, so editing one leaves the other unchanged, and a limit change must
            // be made in both blocks to keep them equal.
            cmn_rngch2 = new DataCommon.tagDataRange[Enum.GetValues(typeof(EnumCommonDataID)).Length];
            cmn_rngch2[(int)EnumCommonDataID.freq_high] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 6000000000000000, 8 );
            cmn_rngch2[(int)EnumCommonDataID.freq_low] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 0, 8 );
            cmn_rngch2[(int)EnumCommonDataID.volt_high] = new DataCommon.tagDataRange( -10500, 0, 10500, 0, 10500, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.volt_low] = new DataCommon.tagDataRange( -10500, 0, 10500, 0, -10500, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.phase_high] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 1800000, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.phase_low] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, -1800000, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.duty_high] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 1000000, 0, 4 );
            cmn_rngch2[(int)EnumCommonDataID.duty_low] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 0, 0, 4 );

            cmn_rngch2[(int)EnumCommonDataID.freq] = new DataCommon.tagDataRange( 0, 0, 0, 6000000000000000, 0, 100000000000, 8 );
            cmn_rngch2[(int)EnumCommonDataID.period] = new DataCommon.tagDataRange( 0, 1667, 0, 100000000, 0, 100000000, 11 );
            cmn_rngch2[(int)EnumCommonDataID.fctn] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rngch2[(int)EnumCommonDataID.polarity] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rngch2[(int)EnumCommonDataID.amptd_rng] = new DataCommon.tagDataRange( 0, 0, 0, 0, 0, 0, 0 );
            cmn_rngch2[(int)EnumCommonDataID.ampl] = new DataCommon.tagDataRange( 0, 0, 210000, 0, 1000, 0, 4 );
            cmn_rngch2[(int)EnumCommonDataID.ofs] = new DataCommon.tagDataRange( -105000, 0, 105000, 0, 0, 0, 4 );
            cmn_rngch2[(int)EnumCommonDataID.phase] = new DataCommon.tagDataRange( -1800000, 0, 1800000, 0, 0, 0, 3 );
            cmn_rngch2[(int)EnumCommonDataID.duty] = new DataCommon.tagDataRange( 0, 0, 1000000, 0, 500000, 0, 4 );

            // Indexed by EnumRmtOpeCmd. The first four are IEEE 488.2 common commands, while Sync
            // is a path with no channel number, unlike the per-setting commands.
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.Reset]     = "*RST";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.Cls] = "*CLS";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.Recall]     = "*RCL";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.Store]       = "*SAV";
            cmd_ope[(int)DataCommon.EnumRmtOpeCmd.Sync]      = ":SOURce:PHASe:INITiate"; // 同期させる

            // Channel 1 set commands use SOURce1 or OUTPut1 in the path. Most use the full SCPI
            // keyword spelling, while fctn uses the short form SOUR1:FUNC, which SCPI treats as
            // the same keywords.
            cmn_cmd[(int)EnumCommonDataID.freq_high] = ":SOURce1:FREQuency:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.freq_low] = ":SOURce1:FREQuency:LIMit:LOW";
            cmn_cmd[(int)EnumCommonDataID.volt_high] = ":SOURce1:VOLTage:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.volt_low] = ":SOURce1:VOLTage:LIMit:LOW";
            cmn_cmd[(int)EnumCommonDataID.phase_high] = ":SOURce1:PHASe:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.phase_low] = ":SOURce1:PHASe:LIMit:LOW";
            cmn_cmd[(int)EnumCommonDataID.duty_high] = ":SOURce1:PULSe:DCYCle:LIMit:HIGH";
            cmn_cmd[(int)EnumCommonDataID.duty_low] = ":SOURce1:PULSe:DCYCle:LIMit:LOW";

            // No period command is assigned here or in the other three command tables, so that
            // slot stays null while its range entry is set. A lookup for period in any command
            // table returns null.
            cmn_cmd[(int)EnumCommonDataID.freq] = ":SOURce1:FREQuency";
            //[9]
            cmn_cmd[(int)EnumCommonDataID.fctn] = ":SOUR1:FUNC";
            cmn_cmd[(int)EnumCommonDataID.polarity] = ":OUTPut1:POLarity";
            cmn_cmd[(int)EnumCommonDataID.amptd_rng] = ":OUTPut1:Scale";

            cmn_cmd[(int)EnumCommonDataID.ampl] = ":SOURce1:VOLTage";
            cmn_cmd[(int)EnumCommonDataID.ofs] = ":SOURce1:VOLTage:OFFSet";
            cmn_cmd[(int)EnumCommonDataID.phase] = ":SOURce1:PHASe";
            cmn_cmd[(int)EnumCommonDataID.duty] = ":SOURce1:FUNCtion:SQUare:DCYCle";


            // Channel 1 query strings mirror the set table slot for slot, so the same ID indexes
            // both. Each query is the set path followed by ?. For example, freq maps to
            // :SOURce1:FREQuency in cmn_cmd and to :SOURce1:FREQuency? here.
            meas_cmd[(int)EnumCommonDataID.freq_high] = ":SOURce1:FREQuency:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.freq_low] = ":SOURce1:FREQuency:LIMit:LOW?";
            meas_cmd[(int)EnumCommonDataID.volt_high] = ":SOURce1:VOLTage:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.volt_low] = ":SOURce1:VOLTage:LIMit:LOW?";
            meas_cmd[(int)EnumCommonDataID.phase_high] = ":SOURce1:PHASe:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.phase_low] = ":SOURce1:PHASe:LIMit:LOW?";
            meas_cmd[(int)EnumCommonDataID.duty_high] = ":SOURce1:PULSe:DCYCle:LIMit:HIGH?";
            meas_cmd[(int)EnumCommonDataID.duty_low] = ":SOURce1:PULSe:DCYCle:LIMit:LOW?";

            meas_cmd[(int)EnumCommonDataID.freq] = ":SOURce1:FREQuency?";
            //[9]
            meas_cmd[(int)EnumCommonDataID.fctn] = ":SOUR1:FUNC?";
            meas_cmd[(int)EnumCommonDataID.polarity] = ":OUTPut1:POLarity?";
            meas_cmd[(int)EnumCommonDataID.amptd_rng] = ":OUTPut1:Scale? ";

            meas_cmd[(int)EnumCommonDataID.ampl] = ":SOURce1:VOLTage?";
            meas_cmd[(int)EnumCommonDataID.ofs] = ":SOURce1:VOLTage:OFFSet?";
            meas_cmd[(int)EnumCommonDataID.phase] = ":SOURce1:PHASe?";
            meas_cmd[(int)EnumCommonDataID.duty] = ":SOURce1:FUNCtion:SQUare:DCYCle?";



            // Channel 2 set commands match channel 1 slot for slot, with SOURce2 and OUTPut2 in
            // place of SOURce1 and OUTPut1. For example, ampl becomes :SOURce2:VOLTage.
            cmn_cmdch2[(int)EnumCommonDataID.freq_high] = ":SOURce2:FREQuency:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.freq_low] = ":SOURce2:FREQuency:LIMit:LOW";
            cmn_cmdch2[(int)EnumCommonDataID.volt_high] = ":SOURce2:VOLTage:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.volt_low] = ":SOURce2:VOLTage:LIMit:LOW";
            cmn_cmdch2[(int)EnumCommonDataID.phase_high] = ":SOURce2:PHASe:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.phase_low] = ":SOURce2:PHASe:LIMit:LOW";
            cmn_cmdch2[(int)EnumCommonDataID.duty_high] = ":SOURce2:PULSe:DCYCle:LIMit:HIGH";
            cmn_cmdch2[(int)EnumCommonDataID.duty_low] = ":SOURce2:PULSe:DCYCle:LIMit:LOW";

            cmn_cmdch2[(int)EnumCommonDataID.freq] = ":SOURce2:FREQuency";
            //[9]
            cmn_cmdch2[(int)EnumCommonDataID.fctn] = ":SOUR2:FUNC";
            cmn_cmdch2[(int)EnumCommonDataID.polarity] = ":OUTPut2:POLarity";
            cmn_cmdch2[(int)EnumCommonDataID.amptd_rng] = ":OUTPut2:Scale";

            cmn_cmdch2[(int)EnumCommonDataID.ampl] = ":SOURce2:VOLTage";
            cmn_cmdch2[(int)EnumCommonDataID.ofs] = ":SOURce2:VOLTage:OFFSet";
            cmn_cmdch2[(int)EnumCommonDataID.phase] = ":SOURce2:PHASe";
            cmn_cmdch2[(int)EnumCommonDataID.duty] = ":SOURce2:FUNCtion:SQUare:DCYCle";


            // Channel 2 queries follow the same pattern. A setting ID, a channel and set-or-query
            // together select one entry across cmn_cmd, meas_cmd, cmn_cmdch2 and meas_cmdch2.
            meas_cmdch2[(int)EnumCommonDataID.freq_high] = ":SOURce2:FREQuency:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.freq_low] = ":SOURce2:FREQuency:LIMit:LOW?";
            meas_cmdch2[(int)EnumCommonDataID.volt_high] = ":SOURce2:VOLTage:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.volt_low] = ":SOURce2:VOLTage:LIMit:LOW?";
            meas_cmdch2[(int)EnumCommonDataID.phase_high] = ":SOURce2:PHASe:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.phase_low] = ":SOURce2:PHASe:LIMit:LOW?";
            meas_cmdch2[(int)EnumCommonDataID.duty_high] = ":SOURce2:PULSe:DCYCle:LIMit:HIGH?";
            meas_cmdch2[(int)EnumCommonDataID.duty_low] = ":SOURce2:PULSe:DCYCle:LIMit:LOW?";

            meas_cmdch2[(int)EnumCommonDataID.freq] = ":SOURce2:FREQuency?";
            //[9]
            meas_cmdch2[(int)EnumCommonDataID.fctn] = ":SOUR2:FUNC?";
            meas_cmdch2[(int)EnumCommonDataID.polarity] = ":OUTPut2:POLarity?";
            meas_cmdch2[(int)EnumCommonDataID.amptd_rng] = ":OUTPut2:Scale? ";

            meas_cmdch2[(int)EnumCommonDataID.ampl] = ":SOURce2:VOLTage?";
            meas_cmdch2[(int)EnumCommonDataID.ofs] = ":SOURce2:VOLTage:OFFSet?";
            meas_cmdch2[(int)EnumCommonDataID.phase] = ":SOURce2:PHASe?";
            meas_cmdch2[(int)EnumCommonDataID.duty] = ":SOURce2:FUNCtion:SQUare:DCYCle?";

        }
        /// <summary>
        /// Checks only that each table exists and holds one slot per member of its enum, returning
        /// false at the first failure. Slot contents are not examined, so null slots such as period
        /// pass. The constructor and initializers always build correctly sized arrays, so false can
        /// only come after a public table field has been reassigned.
        /// </summary>
        public bool CheckValidate()
        {
            int sz;
            sz = Enum.GetValues(typeof(EnumCommonDataID)).Length;
            if ((cmn_rng == null) || (cmn_rng.Length != sz)) 
            {
                return false;
            }
            // Recomputed with the same value, since the channel 2 range table must match the same
            // member count.
            sz = Enum.GetValues(typeof(EnumCommonDataID)).Length;
            if ((cmn_rngch2 == null) || (cmn_rngch2.Length != sz))
            {
                return false;
            }

            // Operation commands are sized by EnumRmtOpeCmd, not EnumCommonDataID, so they are
            // checked against their own count.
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

            // Reached only when all seven arrays pass.
            return true;
        }
    }
}

/*
 * Holds a fixed table of parameter settings for a set of named waveforms, and a small struct that
 * stores a user unit's minimum, maximum and name. tagPWFParaDataTable builds everything in its
 * constructor: each waveform gets one array, sized by the number of EnumPWFParaID values and
 * filled slot by slot with tagPWFDataRange entries. CheckValidate gives a quick test of the
 * table's shape after it has been built or replaced. tagUserUnit exposes its three fields through
 * an indexer keyed by EnumUserUnitID, which turns the two doubles into strings and back. The two
 * types share no state and need no particular call order.
 */
namespace DataArbMain
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using NationalInstruments.Visa;
    using DataCommon;

    /// <summary>
    /// One public array field per waveform. Each array is a per-parameter list of tagPWFDataRange
    /// rows, indexed by position, and every row gets its values from the constructor below.
    /// </summary>
    public class tagPWFParaDataTable
    {
        /// <summary>
        /// Sizes every array from the count of EnumPWFParaID values and then writes slots 0 to 5 by
        /// literal index. That enum needs at least six members, or the first such write throws
        /// IndexOutOfRangeException. If it has more than six, the extra slots keep the array's
        /// default value. Changing how many parameters a waveform has means editing its block here,
        /// because no loop or shared helper fills the slots.
        /// </summary>
        public tagPWFParaDataTable()
        {
            this.Unbalanced_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            // In every row across the table, the third number lies between the first two. Here
            // 10000 sits inside -10000..10000, and in the next row 5000 does too. Only slot 0 of
            // each waveform carries a non-empty last string, and that string matches the
            // waveform's display title.
            this.Unbalanced_Sine[0] = new tagPWFDataRange(-10000, 10000, 10000, 2, "Amptd1", "Unbalanced Sine");
            this.Unbalanced_Sine[1] = new tagPWFDataRange(-10000, 10000, 5000, 2, "Amptd2", "");
            // A slot the waveform doesn't use gets zeros for the three numbers and empty strings
            // for both texts. Code that reads the table can tell a used slot by its non-empty
            // label.
            this.Unbalanced_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Unbalanced_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Unbalanced_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Unbalanced_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Clipped_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Clipped_Sine[0] = new tagPWFDataRange(0, 9999, 2000, 2, "Clip", "Clipped Sine");
            this.Clipped_Sine[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Clipped_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Clipped_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Clipped_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Clipped_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.CF_Ctrl_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.CF_Ctrl_Sine[0] = new tagPWFDataRange(141, 1000, 300, 2, "CF", "CF Ctrl Sine");
            this.CF_Ctrl_Sine[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.CF_Ctrl_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.CF_Ctrl_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.CF_Ctrl_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.CF_Ctrl_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Angle_Ctrl_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Angle_Ctrl_Sine[0] = new tagPWFDataRange(-18000, 18000, 12000, 2, "Angle", "Angle Ctrl Sine");
            this.Angle_Ctrl_Sine[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Angle_Ctrl_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Angle_Ctrl_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Angle_Ctrl_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Angle_Ctrl_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Staircase_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            // The fourth argument is 0 only in the rows labelled X Steps, Y Steps, ChatterN and
            // ZeroCross, and 2 in every other row, including the unused ones.
            this.Staircase_Sine[0] = new tagPWFDataRange(2, 1024, 1024, 0, "X Steps", "Staircase Sine");
            this.Staircase_Sine[1] = new tagPWFDataRange(2, 256, 4, 0, "Y Steps", "");
            this.Staircase_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Staircase_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Staircase_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Staircase_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Multi_Cycle_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Multi_Cycle_Sine[0] = new tagPWFDataRange(1, 5000, 300, 2, "Cycles", "Multi-Cycle Sine");
            // The Phase range is symmetric around zero (-36000..36000) and its third value is 0,
            // which is the midpoint of that range.
            this.Multi_Cycle_Sine[1] = new tagPWFDataRange(-36000, 36000, 0, 2, "Phase", "");
            this.Multi_Cycle_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Multi_Cycle_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Multi_Cycle_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Multi_Cycle_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.On_Ph_Ctrl_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.On_Ph_Ctrl_Sine[0] = new tagPWFDataRange(0, 36000, 9000, 2, "OnPhase", "On-Ph Ctrl Sine");
            this.On_Ph_Ctrl_Sine[1] = new tagPWFDataRange(0, 5000, 1000, 2, "SlopeT", "");
            this.On_Ph_Ctrl_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.On_Ph_Ctrl_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.On_Ph_Ctrl_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.On_Ph_Ctrl_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Off_Ph_Ctrl_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Off_Ph_Ctrl_Sine[0] = new tagPWFDataRange(0, 36000, 27000, 2, "OffPhase", "Off-Ph Ctrl Sine");
            this.Off_Ph_Ctrl_Sine[1] = new tagPWFDataRange(0, 5000, 1000, 2, "SlopeT", "");
            this.Off_Ph_Ctrl_Sine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Off_Ph_Ctrl_Sine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Off_Ph_Ctrl_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Off_Ph_Ctrl_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Chattering_On_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Chattering_On_Sine[0] = new tagPWFDataRange(0, 36000, 3000, 2, "OnPhase", "Chattering-On Sine");
            // The chattering waveforms each use four slots: a phase, the ChatterN count, then Ton
            // and Toff, which share the same 0..2000 range. The On and Off variants differ only in
            // the label and third value of slot 0.
            this.Chattering_On_Sine[1] = new tagPWFDataRange(0, 20, 3, 0, "ChatterN", "");
            this.Chattering_On_Sine[2] = new tagPWFDataRange(0, 2000, 200, 2, "Ton", "");
            this.Chattering_On_Sine[3] = new tagPWFDataRange(0, 2000, 600, 2, "Toff", "");
            this.Chattering_On_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Chattering_On_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Chattering_Off_Sine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Chattering_Off_Sine[0] = new tagPWFDataRange(0, 36000, 23000, 2, "OffPhase", "Chattering-Off Sine");
            this.Chattering_Off_Sine[1] = new tagPWFDataRange(0, 20, 3, 0, "ChatterN", "");
            this.Chattering_Off_Sine[2] = new tagPWFDataRange(0, 2000, 200, 2, "Ton", "");
            this.Chattering_Off_Sine[3] = new tagPWFDataRange(0, 2000, 600, 2, "Toff", "");
            this.Chattering_Off_Sine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Chattering_Off_Sine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Gaussian_Pulse = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Gaussian_Pulse[0] = new tagPWFDataRange(1, 10000, 1000, 2, "Sigma", "Gaussian Pulse");
            this.Gaussian_Pulse[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Gaussian_Pulse[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Gaussian_Pulse[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Gaussian_Pulse[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Gaussian_Pulse[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Lorentz_Pulse = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Lorentz_Pulse[0] = new tagPWFDataRange(1, 10000, 300, 2, "HalfWidth", "Lorentz Pulse");
            this.Lorentz_Pulse[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Lorentz_Pulse[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Lorentz_Pulse[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Lorentz_Pulse[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Lorentz_Pulse[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Haversine = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Haversine[0] = new tagPWFDataRange(1, 10000, 10000, 2, "Width", "Haversine");
            this.Haversine[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Haversine[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Haversine[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Haversine[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Haversine[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Half_Sine_Pulse = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Half_Sine_Pulse[0] = new tagPWFDataRange(1, 10000, 10000, 2, "Width", "Half-Sine Pulse");
            this.Half_Sine_Pulse[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Half_Sine_Pulse[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Half_Sine_Pulse[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Half_Sine_Pulse[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Half_Sine_Pulse[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Trapezoid_Pulse = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Trapezoid_Pulse[0] = new tagPWFDataRange(0, 5000, 2000, 2, "RiseFall", "Trapezoid Pulse");
            this.Trapezoid_Pulse[1] = new tagPWFDataRange(0, 10000, 2000, 2, "UpperBase", "");
            this.Trapezoid_Pulse[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Trapezoid_Pulse[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Trapezoid_Pulse[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Trapezoid_Pulse[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Sin_x_x = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Sin_x_x[0] = new tagPWFDataRange(1, 50, 20, 0, "ZeroCross", "Sin(x)/x");
            this.Sin_x_x[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Sin_x_x[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Sin_x_x[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Sin_x_x[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Sin_x_x[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Exponential_Rise = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Exponential_Rise[0] = new tagPWFDataRange(1, 10000, 1000, 2, "TC", "Exponential Rise");
            this.Exponential_Rise[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Rise[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Rise[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Rise[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Rise[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Exponential_Fall = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Exponential_Fall[0] = new tagPWFDataRange(1, 10000, 1000, 2, "TC", "Exponential Fall");
            this.Exponential_Fall[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Fall[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Fall[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Fall[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Exponential_Fall[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Second_LPF_Step = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            // Both rows have a non-zero lower bound (100 and 50), so zero can't fall inside either
            // range. In most other used rows the lower bound is 0 or 1.
            this.Second_LPF_Step[0] = new tagPWFDataRange(100, 5000, 1000, 2, "Fn", "2nd Ord LPF Step");
            this.Second_LPF_Step[1] = new tagPWFDataRange(50, 5000, 500, 2, "Q", "");
            this.Second_LPF_Step[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Second_LPF_Step[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Second_LPF_Step[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Second_LPF_Step[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Damped_Oscillation = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Damped_Oscillation[0] = new tagPWFDataRange(1, 5000, 1000, 2, "OscFreq", "Damped Oscillation");
            // DampTC here spans -10000..10000, so it may go negative. The Oscillation_Surge row
            // with the same label starts at 1.
            this.Damped_Oscillation[1] = new tagPWFDataRange(-10000, 10000, 1000, 2, "DampTC", "");
            this.Damped_Oscillation[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Damped_Oscillation[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Damped_Oscillation[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Damped_Oscillation[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Oscillation_Surge = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Oscillation_Surge[0] = new tagPWFDataRange(1, 5000, 1000, 2, "OscFreq", "Oscillation Surge");
            this.Oscillation_Surge[1] = new tagPWFDataRange(1, 10000, 2000, 2, "DampTC", "");
            this.Oscillation_Surge[2] = new tagPWFDataRange(1, 10000, 1000, 2, "TrailTC", "");
            this.Oscillation_Surge[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Oscillation_Surge[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Oscillation_Surge[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Pulse_Surge = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Pulse_Surge[0] = new tagPWFDataRange(1, 10000, 500, 2, "Tr", "Pulse Surge");
            this.Pulse_Surge[1] = new tagPWFDataRange(1, 10000, 4000, 2, "Td", "");
            this.Pulse_Surge[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Pulse_Surge[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Pulse_Surge[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Pulse_Surge[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Trapezoid_with_Offset = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            // Five of the six slots are used here, all with the range 0..10000. Only slot 5 is
            // left empty.
            this.Trapezoid_with_Offset[0] = new tagPWFDataRange(0, 10000, 1500, 2, "Delay", "Trapezoid with Offset");
            this.Trapezoid_with_Offset[1] = new tagPWFDataRange(0, 10000, 1500, 2, "Rise", "");
            this.Trapezoid_with_Offset[2] = new tagPWFDataRange(0, 10000, 2000, 2, "UpperBase", "");
            this.Trapezoid_with_Offset[3] = new tagPWFDataRange(0, 10000, 3000, 2, "Fall", "");
            this.Trapezoid_with_Offset[4] = new tagPWFDataRange(0, 10000, 6000, 2, "Offset", "");
            this.Trapezoid_with_Offset[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

            this.Half_Sine_Edge_Pulse = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            this.Half_Sine_Edge_Pulse[0] = new tagPWFDataRange(0, 10000, 1000, 2, "LE", "Half-Sine Edge Pulse");
            this.Half_Sine_Edge_Pulse[1] = new tagPWFDataRange(0, 10000, 2000, 2, "TE", "");
            this.Half_Sine_Edge_Pulse[2] = new tagPWFDataRange(0, 10000, 4000, 2, "Duty", "");
            this.Half_Sine_Edge_Pulse[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Half_Sine_Edge_Pulse[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Half_Sine_Edge_Pulse[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");


            this.Double_Pulse = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            // This is the only waveform that fills all six slots. Because of that, it is the first
            // block to change if EnumPWFParaID ever shrinks below six members.
            this.Double_Pulse[0] = new tagPWFDataRange(0, 10000, 1500, 2, "LowerBase1", "Double Pulse");
            this.Double_Pulse[1] = new tagPWFDataRange(0, 10000, 500, 2, "LE", "");
            this.Double_Pulse[2] = new tagPWFDataRange(0, 10000, 500, 2, "UpperBase1", "");
            this.Double_Pulse[3] = new tagPWFDataRange(0, 10000, 500, 2, "TE", "");
            this.Double_Pulse[4] = new tagPWFDataRange(0, 10000, 1000, 2, "LowerBase2", "");
            this.Double_Pulse[5] = new tagPWFDataRange(0, 10000, 2000, 2, "UpperBase2", "");

            this.Bottom_Referenced_Ramp = new tagPWFDataRange[Enum.GetValues(typeof(EnumPWFParaID)).Length];
            // The last block the constructor fills. Like most single-parameter waveforms, it uses
            // slot 0 alone.
            this.Bottom_Referenced_Ramp[0] = new tagPWFDataRange(0, 10000, 3000, 2, "Symm", "Bottom Referenced Ramp");
            this.Bottom_Referenced_Ramp[1] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Bottom_Referenced_Ramp[2] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Bottom_Referenced_Ramp[3] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Bottom_Referenced_Ramp[4] = new tagPWFDataRange(0, 0, 0, 2, "", "");
            this.Bottom_Referenced_Ramp[5] = new tagPWFDataRange(0, 0, 0, 2, "", "");

        }

        /// <summary>
        /// All 26 fields are public and writable, and each is set exactly once by the constructor.
        /// Outside code can replace or resize any of them afterwards, and only Unbalanced_Sine is
        /// covered by CheckValidate.
        /// </summary>
        public tagPWFDataRange[] Unbalanced_Sine;
        public tagPWFDataRange[] Clipped_Sine;
        public tagPWFDataRange[] CF_Ctrl_Sine;
        public tagPWFDataRange[] Angle_Ctrl_Sine;
        public tagPWFDataRange[] Staircase_Sine;
        public tagPWFDataRange[] Multi_Cycle_Sine;
        public tagPWFDataRange[] On_Ph_Ctrl_Sine;
        public tagPWFDataRange[] Off_Ph_Ctrl_Sine;
        public tagPWFDataRange[] Chattering_On_Sine;
        public tagPWFDataRange[] Chattering_Off_Sine;
        public tagPWFDataRange[] Gaussian_Pulse;
        public tagPWFDataRange[] Lorentz_Pulse;
        public tagPWFDataRange[] Haversine;
        public tagPWFDataRange[] Half_Sine_Pulse;
        public tagPWFDataRange[] Trapezoid_Pulse;
        public tagPWFDataRange[] Sin_x_x;
        public tagPWFDataRange[] Exponential_Rise;
        public tagPWFDataRange[] Exponential_Fall;
        public tagPWFDataRange[] Second_LPF_Step;
        public tagPWFDataRange[] Damped_Oscillation;
        public tagPWFDataRange[] Oscillation_Surge;
        public tagPWFDataRange[] Pulse_Surge;
        public tagPWFDataRange[] Trapezoid_with_Offset;
        public tagPWFDataRange[] Half_Sine_Edge_Pulse;
        public tagPWFDataRange[] Double_Pulse;
        public tagPWFDataRange[] Bottom_Referenced_Ramp;

        /// <summary>
        /// Returns true when Unbalanced_Sine exists and its length matches the current
        /// EnumPWFParaID count. The other 25 arrays aren't inspected, so a true result says nothing
        /// about their state.
        /// </summary>
        public bool CheckValidate()
        {
            // A null array fails here first, which keeps the Length read on the next check from
            // throwing NullReferenceException.
            if (Unbalanced_Sine == null)
                return false;
            // This catches a table whose arrays were sized against a different number of enum
            // members than the current EnumPWFParaID has.
            if (Unbalanced_Sine.Length != Enum.GetValues(typeof(EnumPWFParaID)).Length)
                return false;
            return true;
        }
    }


    /// <summary>
    /// Being a struct, this is copied on assignment. Setting a value through the indexer changes
    /// only the instance it is called on, and any other copy keeps its old values. A default
    /// instance has 0 for both doubles and a null name.
    /// </summary>
    public struct tagUserUnit
    {
        /// <summary>
        /// The range bounds are stored as doubles, and the indexer reads and writes them as text.
        /// Nothing here checks that dMinVal is not greater than dMaxVal.
        /// </summary>
        public double dMinVal;
        public double dMaxVal;
        public string strName;

        /// <summary>
        /// Lets callers read and write the three fields by EnumUserUnitID, using strings only. This
        /// suits code that moves them to and from text fields. Min and Max go through number
        /// formatting and parsing, while Name is passed through unchanged.
        /// </summary>
        public string this[EnumUserUnitID id]
        {
            get
            {
                switch (id)
                {
                    case EnumUserUnitID.Min:
                        // The "R" pattern gives text that parses back to the same double. For
                        // example, 12.34 gives "12.34", 0.5 gives "0.5" and 0 gives "0", so
                        // text read back through the setter matches the stored double.
                        return string.Format("{0:R}", dMinVal);

                    case EnumUserUnitID.Max:
                        // Uses the same round-trip format as Min, so both bounds format alike and
                        // parse back to the same double under the same culture.
                        return string.Format("{0:R}", dMaxVal);

                    case EnumUserUnitID.Name:
                        // Returns the stored reference as it is. On a default instance that is
                        // null rather than an empty string.
                        return strName;
                }

                // Reached only for an id that matches none of the three cases. The getter then
                // returns this fixed text instead of throwing, so a caller can't tell it apart
                // from a Name that really equals "err".
                return "err";
            }
            // An id outside the three cases makes the setter do nothing at all. No field changes
            // and no exception is raised.
            set
            {
                switch (id)
                {
                    case EnumUserUnitID.Min: this.dMinVal = Convert.ToDouble(value); break;
                    case EnumUserUnitID.Max: this.dMaxVal = Convert.ToDouble(value); break;
                    // The name is stored as given, with no trimming, conversion or null check.
                    case EnumUserUnitID.Name: this.strName = value; break;
                }
            }
        }
    }
}

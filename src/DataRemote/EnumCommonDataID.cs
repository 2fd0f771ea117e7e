using System.IO.Ports;
using System.Xml.Serialization;
using DataCommon;

namespace DataRemote
{
    /// <summary>
    /// Implicit values from 0; the limit pairs come first, high before low, followed by the current
    /// settings.
    /// </summary>
    public enum EnumCommonDataID : byte
    {
        freq_high, // freq high limit
        freq_low, // frequency lower limit
        volt_high, // arch high limit
        volt_low, // arch lower limit
        phase_high,  // high limit position
        phase_low,  // phase lower limit
        duty_high, // The upper limit of the duty
        duty_low, // Duty lower limit
        freq, // frequency
        period, // arch
        fctn, // waveform
        polarity,  //polarity
        /// <summary>
        /// Amplitude range setting, placed just before the amplitude itself.
        /// </summary>
        amptd_rng,
        ampl,  //amplitude
        ofs,  // offset
        phase,  // phase
        duty,  // duty
	}
}

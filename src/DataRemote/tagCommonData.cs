/*
 * Holds one channel's settings as a value type that XmlSerializer maps to named elements: limit
 * pairs for frequency, voltage, phase and duty, then the working values. Clear returns every field
 * to a known empty state, and tagDataSetting holds two copies, one per channel.
 */
using System;
using System.Xml.Serialization;

namespace DataRemote
{
    public struct tagCommonData
    {
        [XmlElement("FREQ_HIGH")]
        public System.Int64 freq_high;
        [XmlElement("FREQ_LOW")]
        public System.Int64 freq_low;
        [XmlElement("VOLT_HIGH")]
        public System.Int32 volt_high;
        [XmlElement("VOLT_LOW")]
        public System.Int32 volt_low;
        [XmlElement("PHASE_HIGH")]
        public System.Int32 phase_high;
        [XmlElement("PHASE_LOW")]
        public System.Int32 phase_low;
        [XmlElement("DUTY_HIGH")]
        public System.Int32 duty_high;
        [XmlElement("DUTY_LOW")]
        public System.Int32 duty_low;

        [XmlElement("FREQ")]
        public System.Int64 freq;
        [XmlElement("PERIOD")]
        public System.Decimal period;
        /// <summary>
        /// This field has no XmlElement attribute, so XmlSerializer writes it under its own field
        /// name, period_inf.
        /// </summary>
        public System.Boolean period_inf;
        [XmlElement("FCTN")]
        public System.String fctn;
        [XmlElement("POLARITY")]
        public System.String polarity;
        [XmlElement("AMPTD_RNG")]
        public System.String amptd_rng;
        [XmlElement("AMPTD")]
        public System.Int32 ampl;
        [XmlElement("OFFS")]
        public System.Int32 offs;
        [XmlElement("PHASE")]
        public System.Int32 phase;
        [XmlElement("DUTY")]
        public System.Int32 duty;

        /// <summary>
        /// Strings are set to empty text rather than left null. After a call, the string fields
        /// therefore differ from those of a default-initialized struct.
        /// </summary>
        public void Clear()
        {
            freq_high = 0;
            freq_low = 0;
            volt_high = 0;
            volt_low = 0;
            phase_high = 0;
            phase_low = 0;
            duty_high = 0;
            duty_low = 0;

            freq = 0;
            period = 0;
            period_inf = false;
            fctn = "";
            polarity = "";
            amptd_rng = "";
            ampl = 0;
            offs = 0;
            phase = 0;
            duty = 0;
        }
    }
}

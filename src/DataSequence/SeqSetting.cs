/*
 * Holds one set of sequence parameters for two channels in two records: an editable buffer and a
 * committed main copy. Every typed property, Set method and GetBuf method reads or writes only the
 * buffer. BufToMainData copies the whole buffer into the main copy, and MainDataToBuf copies it
 * back, so callers edit, then commit or revert. The constructor loads defaults into the buffer and
 * commits them, so both copies start equal. EngVal and Val turn text with an optional engineering
 * suffix into a double, and LocalFmt turns a double back into text cut to a given length.
 */
using System;

namespace DataSequence
{
    public class SeqSetting
    {
        /// <summary>
        /// SetStartStep and the SetLoadData methods check their upper bound with START_STEP_MAX and
        /// LOAD_MAX but their lower bound with the literal 1. SetTrigData uses the literals -5.0
        /// and 5.0. So editing the MIN or TRIG_DATA constants does not change those checks.
        /// </summary>
        public const int START_STEP_MIN = 1;
        public const int START_STEP_MAX = 1023;
        public const int TRIG_DATA_MIN = -5;
        public const int TRIG_DATA_MAX = 5;
        public const int LOAD_MIN = 1;
        public const int LOAD_MAX = 10000;

        /// <summary>
        /// Committed copy, written only by BufToMainData and read only by MainDataToBuf.
        /// </summary>
        private tagSeqUnitData m_SeqSetting;
        /// <summary>
        /// Working copy that every property, Set and GetBuf member reads or writes.
        /// </summary>
        private tagSeqUnitData m_SeqBuffer;

        /// <summary>
        /// Order matters here: defaults go into the buffer first and are then committed, so a
        /// MainDataToBuf right after construction restores the defaults.
        /// </summary>
        public SeqSetting()
        {
            ResetBufData();
            BufToMainData();
        }

        /// <summary>
        /// Resets only the buffer; the main copy keeps its values until BufToMainData runs. Each
        /// default lies inside the range its Set method enforces, e.g. StartStep 1 within 1..1023
        /// and load 50 within 1..10000.
        /// </summary>
        public void ResetBufData()
        {
            m_SeqBuffer.StartStep = 1;
            m_SeqBuffer.TrigMode = DataCommon.EnumSeqParamTrigMode.Off;
            m_SeqBuffer.TrigLevel = DataCommon.EnumSeqParamTrigLevel.TTL;
            m_SeqBuffer.TrigData = 0.0;
            m_SeqBuffer.ExlCtrl = DataCommon.EnumSeqParamExtCtrl.Disable;
            m_SeqBuffer.Multi = DataCommon.EnumSeqParamMulti.Start;
            m_SeqBuffer.SyncOut = DataCommon.EnumSeqParamSyncOut.Sync;
            m_SeqBuffer.NoiseCH1 = DataCommon.EnumSeqParamNoiseBW.MHz_30;
            m_SeqBuffer.NoiseCH2 = DataCommon.EnumSeqParamNoiseBW.MHz_30;
            m_SeqBuffer.LoadCH1 = DataCommon.EnumSeqParamLoad.High_Z;
            m_SeqBuffer.LoadCH2 = DataCommon.EnumSeqParamLoad.High_Z;
            m_SeqBuffer.LoadDataCH1 = 50;
            m_SeqBuffer.LoadDataCH2 = 50;
            m_SeqBuffer.ExtAddCH1 = DataCommon.EnumSeqParamExtAdd.Off;
            m_SeqBuffer.ExtAddCH2 = DataCommon.EnumSeqParamExtAdd.Off;
            m_SeqBuffer.StepOffCH1 = DataCommon.EnumSeqOffOn.Off;
            m_SeqBuffer.StepOffCH2 = DataCommon.EnumSeqOffOn.Off;
        }

        /// <summary>
        /// Copies every field of the buffer to the main copy. A field added to the record must also
        /// be added here and in MainDataToBuf, or it will not survive a commit or a revert.
        /// </summary>
        public void BufToMainData()
        {
            m_SeqSetting.StartStep = m_SeqBuffer.StartStep;
            m_SeqSetting.TrigMode = m_SeqBuffer.TrigMode;
            m_SeqSetting.TrigLevel = m_SeqBuffer.TrigLevel;
            m_SeqSetting.TrigData = m_SeqBuffer.TrigData;
            m_SeqSetting.ExlCtrl = m_SeqBuffer.ExlCtrl;
            m_SeqSetting.Multi = m_SeqBuffer.Multi;
            m_SeqSetting.SyncOut = m_SeqBuffer.SyncOut;
            m_SeqSetting.NoiseCH1 = m_SeqBuffer.NoiseCH1;
            m_SeqSetting.NoiseCH2 = m_SeqBuffer.NoiseCH2;
            m_SeqSetting.LoadCH1 = m_SeqBuffer.LoadCH1;
            m_SeqSetting.LoadCH2 = m_SeqBuffer.LoadCH2;
            m_SeqSetting.LoadDataCH1 = m_SeqBuffer.LoadDataCH1;
            m_SeqSetting.LoadDataCH2 = m_SeqBuffer.LoadDataCH2;
            m_SeqSetting.ExtAddCH1 = m_SeqBuffer.ExtAddCH1;
            m_SeqSetting.ExtAddCH2 = m_SeqBuffer.ExtAddCH2;
            m_SeqSetting.StepOffCH1 = m_SeqBuffer.StepOffCH1;
            m_SeqSetting.StepOffCH2 = m_SeqBuffer.StepOffCH2;
        }

        /// <summary>
        /// Discards uncommitted edits by overwriting the whole buffer with the committed values.
        /// </summary>
        public void MainDataToBuf()
        {
            m_SeqBuffer.StartStep = m_SeqSetting.StartStep;
            m_SeqBuffer.TrigMode = m_SeqSetting.TrigMode;
            m_SeqBuffer.TrigLevel = m_SeqSetting.TrigLevel;
            m_SeqBuffer.TrigData = m_SeqSetting.TrigData;
            m_SeqBuffer.ExlCtrl = m_SeqSetting.ExlCtrl;
            m_SeqBuffer.Multi = m_SeqSetting.Multi;
            m_SeqBuffer.SyncOut = m_SeqSetting.SyncOut;
            m_SeqBuffer.NoiseCH1 = m_SeqSetting.NoiseCH1;
            m_SeqBuffer.NoiseCH2 = m_SeqSetting.NoiseCH2;
            m_SeqBuffer.LoadCH1 = m_SeqSetting.LoadCH1;
            m_SeqBuffer.LoadCH2 = m_SeqSetting.LoadCH2;
            m_SeqBuffer.LoadDataCH1 = m_SeqSetting.LoadDataCH1;
            m_SeqBuffer.LoadDataCH2 = m_SeqSetting.LoadDataCH2;
            m_SeqBuffer.ExtAddCH1 = m_SeqSetting.ExtAddCH1;
            m_SeqBuffer.ExtAddCH2 = m_SeqSetting.ExtAddCH2;
            m_SeqBuffer.StepOffCH1 = m_SeqSetting.StepOffCH1;
            m_SeqBuffer.StepOffCH2 = m_SeqSetting.StepOffCH2;
        }

        /// <summary>
        /// Read-only, so SetStartStep is the only public way to write the step and its range check
        /// cannot be bypassed. Like every getter here, it returns the buffer value, not the
        /// committed one.
        /// </summary>
        public int StartStep => m_SeqBuffer.StartStep;

        /// <summary>
        /// Accepts 1 through START_STEP_MAX inclusive: 1023 is stored, while 0 or 1024 returns
        /// false and leaves the buffer unchanged.
        /// </summary>
        public bool SetStartStep(int dStartStep)
        {
            if (dStartStep > START_STEP_MAX || dStartStep < 1)
                return false;

            m_SeqBuffer.StartStep = dStartStep;
            return true;
        }

        /// <summary>
        /// Returns the same buffer value as the StartStep property.
        /// </summary>
        public int GetBufStartStep()
        {
            return m_SeqBuffer.StartStep;
        }

        /// <summary>
        /// Enum-typed properties have public setters that write the buffer directly, doing the same
        /// as the matching Set method. Neither path checks that the value is a defined member of
        /// the enum.
        /// </summary>
        public DataCommon.EnumSeqParamTrigMode TrigMode
        {
            get { return m_SeqBuffer.TrigMode; }
            set { m_SeqBuffer.TrigMode = value; }
        }

        /// <summary>
        /// Always returns true, since no value is rejected.
        /// </summary>
        public bool SetTrigMode(DataCommon.EnumSeqParamTrigMode dTrigMode)
        {
            m_SeqBuffer.TrigMode = dTrigMode;
            return true;
        }

        public DataCommon.EnumSeqParamTrigMode GetBufTrigMode()
        {
            return m_SeqBuffer.TrigMode;
        }

        public DataCommon.EnumSeqParamTrigLevel TrigLevel
        {
            get { return m_SeqBuffer.TrigLevel; }
            set { m_SeqBuffer.TrigLevel = value; }
        }

        public bool SetTrigLevel(DataCommon.EnumSeqParamTrigLevel dTrigLevel)
        {
            m_SeqBuffer.TrigLevel = dTrigLevel;
            return true;
        }

        public DataCommon.EnumSeqParamTrigLevel GetBufTrigLevel()
        {
            return m_SeqBuffer.TrigLevel;
        }

        public DataCommon.EnumSeqParamExtCtrl ExlCtrl
        {
            get { return m_SeqBuffer.ExlCtrl; }
            set { m_SeqBuffer.ExlCtrl = value; }
        }

        public bool SetExlCtrl(DataCommon.EnumSeqParamExtCtrl dExlCtrl)
        {
            m_SeqBuffer.ExlCtrl = dExlCtrl;
            return true;
        }

        public DataCommon.EnumSeqParamExtCtrl GetBufExlCtrl()
        {
            return m_SeqBuffer.ExlCtrl;
        }

        public DataCommon.EnumSeqParamMulti Multi
        {
            get { return m_SeqBuffer.Multi; }
            set { m_SeqBuffer.Multi = value; }
        }

        public bool SetMulti(DataCommon.EnumSeqParamMulti dMulti)
        {
            m_SeqBuffer.Multi = dMulti;
            return true;
        }

        public DataCommon.EnumSeqParamMulti GetBufMulti()
        {
            return m_SeqBuffer.Multi;
        }

        public DataCommon.EnumSeqParamSyncOut SyncOut
        {
            get { return m_SeqBuffer.SyncOut; }
            set { m_SeqBuffer.SyncOut = value; }
        }

        public bool SetSyncOut(DataCommon.EnumSeqParamSyncOut dSyncOut)
        {
            m_SeqBuffer.SyncOut = dSyncOut;
            return true;
        }

        public DataCommon.EnumSeqParamSyncOut GetBufSyncOut()
        {
            return m_SeqBuffer.SyncOut;
        }

        /// <summary>
        /// Channel 1 and channel 2 fields follow the same pattern and are stored separately; no
        /// member touches the other channel's field.
        /// </summary>
        public DataCommon.EnumSeqParamNoiseBW NoiseCH1
        {
            get { return m_SeqBuffer.NoiseCH1; }
            set { m_SeqBuffer.NoiseCH1 = value; }
        }

        public bool SetNoiseCH1(DataCommon.EnumSeqParamNoiseBW dNoiseCH1)
        {
            m_SeqBuffer.NoiseCH1 = dNoiseCH1;
            return true;
        }

        public DataCommon.EnumSeqParamNoiseBW GetBufNoiseCH1()
        {
            return m_SeqBuffer.NoiseCH1;
        }

        public DataCommon.EnumSeqParamNoiseBW NoiseCH2
        {
            get { return m_SeqBuffer.NoiseCH2; }
            set { m_SeqBuffer.NoiseCH2 = value; }
        }

        public bool SetNoiseCH2(DataCommon.EnumSeqParamNoiseBW dNoiseCH2)
        {
            m_SeqBuffer.NoiseCH2 = dNoiseCH2;
            return true;
        }

        public DataCommon.EnumSeqParamNoiseBW GetBufNoiseCH2()
        {
            return m_SeqBuffer.NoiseCH2;
        }

        public DataCommon.EnumSeqParamLoad LoadCH1
        {
            get { return m_SeqBuffer.LoadCH1; }
            set { m_SeqBuffer.LoadCH1 = value; }
        }

        public bool SetLoadCH1(DataCommon.EnumSeqParamLoad dLoadCH1)
        {
            m_SeqBuffer.LoadCH1 = dLoadCH1;
            return true;
        }

        public DataCommon.EnumSeqParamLoad GetBufLoadCH1()
        {
            return m_SeqBuffer.LoadCH1;
        }

        public DataCommon.EnumSeqParamLoad LoadCH2
        {
            get { return m_SeqBuffer.LoadCH2; }
            set { m_SeqBuffer.LoadCH2 = value; }
        }

        public bool SetLoadCH2(DataCommon.EnumSeqParamLoad dLoadCH2)
        {
            m_SeqBuffer.LoadCH2 = dLoadCH2;
            return true;
        }

        public DataCommon.EnumSeqParamLoad GetBufLoadCH2()
        {
            return m_SeqBuffer.LoadCH2;
        }

        public DataCommon.EnumSeqParamExtAdd ExtAddCH1
        {
            get { return m_SeqBuffer.ExtAddCH1; }
            set { m_SeqBuffer.ExtAddCH1 = value; }
        }

        public bool SetExtAddCH1(DataCommon.EnumSeqParamExtAdd dExtAddCH1)
        {
            m_SeqBuffer.ExtAddCH1 = dExtAddCH1;
            return true;
        }

        public DataCommon.EnumSeqParamExtAdd GetBufExtAddCH1()
        {
            return m_SeqBuffer.ExtAddCH1;
        }

        public DataCommon.EnumSeqParamExtAdd ExtAddCH2
        {
            get { return m_SeqBuffer.ExtAddCH2; }
            set { m_SeqBuffer.ExtAddCH2 = value; }
        }

        public bool SetExtAddCH2(DataCommon.EnumSeqParamExtAdd dExtAddCH2)
        {
            m_SeqBuffer.ExtAddCH2 = dExtAddCH2;
            return true;
        }

        public DataCommon.EnumSeqParamExtAdd GetBufExtAddCH2()
        {
            return m_SeqBuffer.ExtAddCH2;
        }

        /// <summary>
        /// Per-channel step-off flags are stored without checks, like the other enum fields.
        /// </summary>
        public DataCommon.EnumSeqOffOn StepOffCH1
        {
            get { return m_SeqBuffer.StepOffCH1; }
            set { m_SeqBuffer.StepOffCH1 = value; }
        }

        public bool SetStepOffCH1(DataCommon.EnumSeqOffOn dStepOffCH1)
        {
            m_SeqBuffer.StepOffCH1 = dStepOffCH1;
            return true;
        }

        public DataCommon.EnumSeqOffOn GetBufStepOffCH1()
        {
            return m_SeqBuffer.StepOffCH1;
        }

        public DataCommon.EnumSeqOffOn StepOffCH2
        {
            get { return m_SeqBuffer.StepOffCH2; }
            set { m_SeqBuffer.StepOffCH2 = value; }
        }

        public bool SetStepOffCH2(DataCommon.EnumSeqOffOn dStepOffCH2)
        {
            m_SeqBuffer.StepOffCH2 = dStepOffCH2;
            return true;
        }

        public DataCommon.EnumSeqOffOn GetBufStepOffCH2()
        {
            return m_SeqBuffer.StepOffCH2;
        }

        /// <summary>
        /// Read-only like StartStep, so SetTrigData is the only public writer of this value.
        /// </summary>
        public double TrigData => m_SeqBuffer.TrigData;

        /// <summary>
        /// Accepts -5.0 to 5.0 inclusive: 5.0 is stored, while 5.01 returns false and leaves the
        /// buffer as is. NaN fails both comparisons, so it passes the check and is stored.
        /// </summary>
        public bool SetTrigData(double dTrigData)
        {
            if (dTrigData > 5.0 || dTrigData < -5.0)
                return false;

            m_SeqBuffer.TrigData = dTrigData;
            return true;
        }

        public double GetBufTrigData()
        {
            return m_SeqBuffer.TrigData;
        }

        public int LoadDataCH1 => m_SeqBuffer.LoadDataCH1;

        /// <summary>
        /// Accepts 1 to LOAD_MAX inclusive, the same rule as SetLoadDataCH2; the default of 50
        /// passes it.
        /// </summary>
        public bool SetLoadDataCH1(int dLoad)
        {
            if (dLoad > LOAD_MAX || dLoad < 1)
                return false;

            m_SeqBuffer.LoadDataCH1 = dLoad;
            return true;
        }

        public int GetBufLoadDataCH1()
        {
            return m_SeqBuffer.LoadDataCH1;
        }

        public int LoadDataCH2 => m_SeqBuffer.LoadDataCH2;

        public bool SetLoadDataCH2(int dLoad)
        {
            if (dLoad > LOAD_MAX || dLoad < 1)
                return false;

            m_SeqBuffer.LoadDataCH2 = dLoad;
            return true;
        }

        public int GetBufLoadDataCH2()
        {
            return m_SeqBuffer.LoadDataCH2;
        }

        /// <summary>
        /// Scales the number parsed by Val by 10^((index-6)*3), where index is the last character's
        /// position in the suffix string; the space sits at index 6, so it gives a factor of 1.
        /// "4.7k" finds k at 7 and yields 4.7 × 10^3 = 4700, and "10m" finds m at 5 and yields
        /// 0.01. A last character not in the string gives -1, so the plain Val result is returned.
        /// </summary>
        public double EngVal(string strData)
        {
            // strData == "" is false for null, so null falls to the second test and also returns
            // 0.0 before Substring is reached.
            if (strData == "" || strData == null)
                return 0.0;

            int oldVal = ("afpnum kMGT".IndexOf(strData.Substring(strData.Length - 1)));

            if (oldVal > 0)
                return Val(strData) * Math.Pow(10.0, (oldVal - 6) * 3);
            else
                return Val(strData);
        }

        /// <summary>
        /// Reads as much of a number as it can and ignores the rest, so "4.7k" gives 4.7 and text
        /// with no digits gives 0.0. Digits build an integer in v while the count of fraction
        /// digits is kept. The decimal point and exponent are applied at the end as one power of
        /// ten.
        /// </summary>
        private double Val(string strData)
        {
            if (strData == null)
                return 0.0;

            int i = 0;
            int j = strData.Length;

            // Skips leading white space, including the full-width space; i stops at the first
            // other character. All-blank text makes i reach j and returns 0.0.
            for (i = 0; i < j; i++)
            {
                char ch = strData[i];
                switch (ch)
                {
                    case ' ':  /* white space chars */
                    case '　':
                    case '\t':
                    case '\n':
                    case '\r':
                        continue;
                    default:
                        break;
                }
                break;
            }

            if (i >= j)
                return 0.0;

            /* sign */
            bool sign = false;
            // Consumes one leading sign; a minus is only recorded here and is applied to the
            // result at the very end.
            char ch2 = strData[i];

            if (ch2 == '+')
                i++;
            else if (ch2 == '-')
            {
                sign = true;
                i++;
            }

            int decdigit = 0;
            double v;
            bool dot;
            bool exp;

            /* integer part */
            int ndigit;
            ndigit = 0;
            v = 0.0;

            dot = false;
            exp = false;

            // White space between mantissa digits is skipped, so "1 2" reads as 12. ndigit counts
            // the digits taken into v, and decdigit records ndigit at the point, so ndigit -
            // decdigit later gives the number of fraction digits.
            bool done = false;
            while (i < j && !done)
            {
                ch2 = strData[i];

                switch (ch2)
                {
                    case ' ':  /* white space chars */
                    case '　':
                    case '\t':
                    case '\n':
                    case '\r':
                        i++;
                        break;

                    // Zeros before the first nonzero digit of the integer part are dropped without
                    // counting, since they add nothing to v. After the point they are counted
                    // because they shift the scale; "0.05" ends with v = 5 and two fraction
                    // digits.
                    case '0':  /* single digit */
                        i++;
                        if ((ndigit != 0) | dot)
                        {
                            ndigit++;
                            v = v * 10.0 + Double.Parse(ch2.ToString());
                        }
                        break;

                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        i++;
                        ndigit++;
                        v = v * 10.0 + Double.Parse(ch2.ToString());
                        break;

                    // A second point ends the number, so "1.2.3" parses as 1.2.
                    case '.':  /* decimal point */
                        i++;
                        if (dot)
                        {
                            done = true;
                            break;
                        }
                        dot = true;
                        decdigit = ndigit;
                        break;

                    // d and D are taken as exponent markers alongside e and E.
                    case 'e':  /* exponent */
                    case 'E':
                    case 'd':
                    case 'D':
                        exp = true;
                        i++;
                        done = true;
                        break;

                    // Any other character, such as a unit suffix, ends parsing, and the rest of
                    // the string is ignored.
                    default:
                        done = true;
                        break;
                }
            }

            int expdec = 0;
            if (dot)
                expdec = ndigit - decdigit;

            if (exp)
            {
                bool expsign = false;
                bool expchk = false;

                double expval = 0.0;
                // Exponent digits accumulate in expval. One sign is taken wherever it appears; a
                // second sign or any other non-blank character stops the loop.
                while (i < j)
                {
                    ch2 = strData[i];

                    switch (ch2)
                    {
                        case ' ':  /* white space chars */
                        case '　':
                        case '\t':
                        case '\n':
                        case '\r':
                            i++;
                            continue;
                    }

                    if ((ch2 >= '0') & (ch2 <= '9'))
                    {
                        expval = expval * 10.0 + Double.Parse(ch2.ToString());
                        i++;
                    }
                    else if (ch2 == '+')
                    {
                        if (expchk)
                            break;

                        expchk = true;
                        i++;
                    }
                    else if (ch2 == '-')
                    {
                        if (expchk)
                            break;

                        expchk = true;
                        expsign = true;
                        i++;
                    }
                    else
                        break;
                }

                // The fraction-digit count is folded into the exponent so only one power of ten is
                // applied. For "2.5e-2": v = 25, expdec = 1, expval = 2 + 1 = 3, giving 25 × 10^-3
                // = 0.025. For "1.5e3": v = 15, expval = 3 - 1 = 2, giving 1500.
                if (expsign)
                {
                    expval += expdec;
                    v *= Math.Pow(10, -expval);
                }
                else
                {
                    expval -= expdec;
                    v *= Math.Pow(10, expval);
                }
            }
            else
            {
                // With no exponent, the fraction digits are divided out directly, e.g. "3.25"
                // gives 325 / 10^2 = 3.25.
                if (dot && expdec != 0)
                    v /= Math.Pow(10, expdec);
            }

            // Overflow to infinity from a huge mantissa or exponent is reported as 0.0 rather than
            // returned.
            if (Double.IsInfinity(v))
                return 0.0;

            if (sign)
                return -v;

            return v;
        }

        /// <summary>
        /// Formats with a custom pattern that always shows at least one integer digit and uses the
        /// current culture's decimal separator, then keeps the first nLen characters. This
        /// truncates rather than rounds: 3.14159 with nLen 4 gives "3.14", and 12.5 with nLen 3
        /// gives "12." with the point left at the end. An nLen below 1 or longer than the text
        /// returns the whole text, and infinity returns an empty string.
        /// </summary>
        public string LocalFmt(double dSrc, int nLen)
        {
            if (Double.IsInfinity(dSrc))
                return "";

            string retStr = dSrc.ToString("0.##################0");

            if (nLen < 1 || nLen > retStr.Length)
                return retStr;

            return retStr.Substring(0, nLen);
        }
    }
}

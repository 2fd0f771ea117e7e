/*
 * Holds waveform settings in two copies: m_Buffer, which the Set* methods validate and write and
 * the property getters read, and m_Setting, which the unit conversions read. BufToMainData copies
 * the buffer into m_Setting and raises m_UnitChangeEvent, and MainDataToBuf copies m_Setting back
 * to discard edits. The conversion methods turn engineering-notation text into sample addresses
 * and data values in -32767..32767 and back, according to the X unit (address, time or user scale)
 * and Y unit (data, volt or user scale). They parse with EngVal and Val and format with LocalFmt
 * and EngNum2. A second part keeps 26 parameter records for named waveforms in m_SettingPWF, whose
 * ranges, defaults and digit counts come from whichever table SetPWFParamDef last put in
 * m_PWFBufferDef.
 */
using System;

namespace DataArbMain
{
    public class ArbSetting
    {
        // Define Setting point
        public const int WAVE_WIDTH     = 4 * 1024 * 1024 ;
        /// <summary>
        /// 65534 equals WAVE_MAX - WAVE_MIN, the whole span of data values; the Y conversions scale
        /// volts and user units by this span.
        /// </summary>
        public const int WAVE_HEIGHT    = 65534;
        /// <summary>
        /// Data values run from WAVE_MIN to WAVE_MAX; the user-scale Y conversion maps the user
        /// minimum to WAVE_MIN.
        /// </summary>
        public const int WAVE_MAX       = 32767;
        public const int WAVE_MIN       = -32767;
        /// <summary>
        /// SetFreq accepts values inside FREQ_MIN..FREQ_MAX, both ends included.
        /// </summary>
        public const double FREQ_MIN      = 0.00000001 ;
        public const double FREQ_MAX      = 15000000.0 ;
        /// <summary>
        /// Derived periods: 1 / 15000000 is about 66.7 ns and 1 / 0.00000001 is 100000000 s.
        /// </summary>
        public const double CYCLE_MIN     = 1.0/FREQ_MAX ;
        public const double CYCLE_MAX     = 1.0/FREQ_MIN ;
        /// <summary>
        /// SetVolt accepts amplitudes inside AMPL_MIN..AMPL_MAX, both ends included.
        /// </summary>
        public const double AMPL_MIN      = 0 ;
        public const double AMPL_MAX      = 21 ;
        public const string DEFAULT_FILENAME = "Untitled" ;
        /// <summary>
        /// SetDataCont accepts counts from 16 up to WAVE_WIDTH (4194304), both ends included.
        /// </summary>
        public const int DATACONT_MIN  = 16 ;
        /// <summary>
        /// Declared Int64 although it holds an int constant, so the comparison in SetDataCont is
        /// done in 64 bits.
        /// </summary>
        public const Int64 DATACONT_MAX = WAVE_WIDTH ;
        public const double DATACONT = 1024 * 1024 ;
        /// <summary>
        /// Numerator for every MaxFreq calculation: MaxFreq = MAXFREQ_CAL / DataCont, e.g.
        /// 240000000 / 1048576 = 228.8818359375.
        /// </summary>
        public const double MAXFREQ_CAL = 240000000.0 ;
        public const double MAXFREQ_MAX = 15000000.0;

        public const int PRINT_SIZE = 1024;

        // WF194x use mode memory
        public const int WAVE_WIDTH_WF194x = 512 * 1024;
        // WF196x use Max memory
        public const int WAVE_WIDTH_WF196x = 1024 * 1024;
        // WF197x use mode memory 
        public const int WAVE_WIDTH_WF197x = 512 * 1024;

        public const int WDB_SYSTEMPART_SIZE = 352;

        // Setting information
        private tagUnitData m_Setting;
        /// <summary>
        /// Editable copy of the settings; getters and Set* methods use it, and only BufToMainData
        /// moves its values into m_Setting, the copy the conversions read.
        /// </summary>
        private tagUnitData m_Buffer;

        public const int MemoryNoMax = 4096;
        /// <summary>
        /// Holds one row table per named waveform; each row supplies a waveform name, default
        /// (deflt), digit count and parameter name.
        /// </summary>
        protected tagPWFParaDataTable m_PWF_Table = new tagPWFParaDataTable();
        /// <summary>
        /// One record per waveform ID; ClearPWFParamData and UpSettingPWF index it 0..25, so the
        /// length matches the 26 IDs.
        /// </summary>
        public tagPWFData[] m_SettingPWF = new tagPWFData[26];
        /// <summary>
        /// Row table of the waveform chosen by the last SetPWFParamDef call; SetSettingPWF,
        /// GetSettingPWF and the default getters index it, so SetPWFParamDef must run first.
        /// </summary>
        private DataCommon.tagPWFDataRange[] m_PWFBufferDef;


        /// <summary>
        /// Handlers take no arguments; they read the new units back through the properties.
        /// </summary>
        public delegate void UnitChangeEventHandler();
        /// <summary>
        /// Raised only from BufToMainData, after every field has been copied into m_Setting.
        /// </summary>
        public event UnitChangeEventHandler m_UnitChangeEvent = null;
        private void OnUnitChange()
        {
            // Invokes handlers only when at least one is attached; with none the commit passes
            // silently.
            if (this.m_UnitChangeEvent != null) { m_UnitChangeEvent(); }
        }

        /// <summary>
        /// Fills the editable copy with defaults, then commits it, so both copies start equal.
        /// </summary>
        public ArbSetting()
        {
            // ResetBufData writes only m_Buffer; without the commit that follows, m_Setting would
            // keep its default-initialised values and the conversions would divide by a zero
            // DataCont.
            ResetBufData();

            // No handler can be attached while the constructor runs, so the change notification
            // raised here reaches nobody.
            BufToMainData();
        }

        #region " Access "
        //==============================
        // Acess
        //------------------------------

        // ******** Scale getter/setter ********
        public double UserMinX { get { return m_Buffer.userx.dMinVal; } }
        /// <summary>
        /// Rejects a minimum equal to or above the current maximum, so moving 0..1 to 2..3 needs
        /// SetUserMaxX(3) before SetUserMinX(2).
        /// </summary>
        public bool SetUserMinX(double dMinX)
        {
            // The strict comparison keeps min < max, which keeps the user-scale divisors in
            // UnitToAddr and UnitToData non-zero.
            if (dMinX >= m_Buffer.userx.dMaxVal) { return false; }
            m_Buffer.userx.dMinVal = dMinX;
            return true;
        }

        public double UserMaxX { get { return m_Buffer.userx.dMaxVal; } }
        /// <summary>
        /// Rejects a maximum equal to or below the current minimum; the counterpart of SetUserMinX.
        /// </summary>
        public bool SetUserMaxX(double dMaxX)
        {
            if (dMaxX <= m_Buffer.userx.dMinVal) { return false; }
            m_Buffer.userx.dMaxVal = dMaxX;
            return true;
        }

        /// <summary>
        /// The name has no check; CurrentUnitX wraps it in brackets, so an empty name shows as
        /// "[]".
        /// </summary>
        public string UserNameX
        {
            get { return m_Buffer.userx.strName; }
            set { m_Buffer.userx.strName = value; }
        }

        public double UserMinY { get { return m_Buffer.usery.dMinVal; } }
        /// <summary>
        /// Same ordering rule as SetUserMinX, applied to the Y scale; its default range is -1..1.
        /// </summary>
        public bool SetUserMinY(double dMinY)
        {
            if (dMinY >= m_Buffer.usery.dMaxVal) { return false; }
            m_Buffer.usery.dMinVal = dMinY;
            return true;
        }

        public double UserMaxY { get { return m_Buffer.usery.dMaxVal; } }
        /// <summary>
        /// Rejects a Y maximum not above the current Y minimum, keeping the Y user span positive.
        /// </summary>
        public bool SetUserMaxY(double dMaxY)
        {
            if (dMaxY <= m_Buffer.usery.dMinVal) { return false; }
            m_Buffer.usery.dMaxVal = dMaxY;
            return true;
        }

        public string UserNameY
        {
            get { return m_Buffer.usery.strName; }
            set { m_Buffer.usery.strName = value; }
        }

        // Unit getter
        public string CurrentUnitX
        {
            // Reads m_Buffer, so the label shows the unit being edited even before it is
            // committed.
            get {
                switch (this.m_Buffer.utx)
                {
                case EnumArbUnitTypeX.Addr:     return "[Word]";
                case EnumArbUnitTypeX.Time:     return "[sec]";
                case EnumArbUnitTypeX.User:     
                // User and any value not listed fall through to the bracketed user name.
                default:                        return String.Format("[{0}]", this.m_Buffer.userx.strName);
                }
            }
        }

        public string CurrentUnitY
        {
            get
            {
                // Same pattern as CurrentUnitX; unlisted values and User show the Y user name in
                // brackets.
                switch (this.m_Buffer.uty)
                {
                case EnumArbUnitTypeY.Data:     return "[Data]";
                case EnumArbUnitTypeY.Volt:     return "[Volt]";
                case EnumArbUnitTypeY.User:
                default:                        return String.Format("[{0}]", this.m_Buffer.usery.strName);
                }
            }
        }

        // Unit Getter/Setter
        public EnumArbUnitTypeX UnitTypeX
        {
            // Writing this changes only the editable copy; conversions keep the old unit until
            // BufToMainData runs.
            get { return m_Buffer.utx; }
            set { m_Buffer.utx = value; }
        }

        public int DataCont
        {
            // Returns the editable count; GetMainData returns the committed one.
            get { return m_Buffer.DataCont; }
        }

        /// <summary>
        /// Stores the count only when it lies in 16..4194304; MaxFreq is not recomputed here, but
        /// BufToMainData recomputes it for m_Setting from this count.
        /// </summary>
        public bool SetDataCont(int dDataCont)
        {
            if ((dDataCont > DATACONT_MAX) || (dDataCont < DATACONT_MIN ))
            {
                return false;
            }
            this.m_Buffer.DataCont = dDataCont;
            return true;
        }

        // WDBの仕様。DataContが指定されればDataCont、指定されないっでーたを持っていればWidthを使用して設定する
        public bool SetWdbDataCont(int dDataCont, int dWidth)
        {
            // A non-zero count from the external record wins and is stored without the
            // DATACONT_MIN/MAX check; zero falls back to the memory width.
            if (dDataCont != 0)
            {
                this.m_Buffer.DataCont = dDataCont;
                string sWork = "";
                // With a count of 524288 this gives 240000000 / 524288 = 457.763671875; the result
                // goes to text and back through Utility.Tool with 8 as the digit argument before
                // it is stored.
                double dMaxFreq = MAXFREQ_CAL / dDataCont;
                Utility.Tool.DataToString(out sWork, dMaxFreq, 8);
                Utility.Tool.StringToDataDouble(sWork, out dMaxFreq, 8);
                this.m_Buffer.MaxFreq = dMaxFreq;
            }
            else
            {
                // Fallback path: the memory width becomes the count, e.g. 1048576 gives MaxFreq
                // 228.8818359375.
                this.m_Buffer.DataCont = dWidth;
                string sWork = "";
                double dMaxFreq = MAXFREQ_CAL / dWidth;
                Utility.Tool.DataToString(out sWork, dMaxFreq, 8);
                Utility.Tool.StringToDataDouble(sWork, out dMaxFreq, 8);
                this.m_Buffer.MaxFreq = dMaxFreq;
            }
            // Returns true on both paths, so the failure branch in CheckWdbData is never taken by
            // this call.
            return true;
        }

        /// <summary>
        /// Same value as the DataCont property, offered as a method.
        /// </summary>
        public int GetDataCont()
        {
            return m_Buffer.DataCont;
        }

        public double MaxFreq
        {
            get { return m_Buffer.MaxFreq; }
        }

        /// <summary>
        /// Formats the editable MaxFreq through Utility.Tool with the caller's digit count.
        /// </summary>
        public string GetMaxFreq(int nDecimal)
        {
            string			sWork = "" ;
            tagUnitData		bufwork = m_Buffer;

            Utility.Tool.DataToString(out sWork, m_Buffer.MaxFreq, nDecimal);
            return sWork;
        }

        /// <summary>
        /// Despite the parameter name, the argument is a data count: MaxFreq becomes MAXFREQ_CAL
        /// divided by it, and DataCont itself is left unchanged.
        /// </summary>
        public bool SetMaxFreq(double dDataCont)
        {
            string sWork = "";
            // A count of 1048576 gives 228.8818359375; a zero count divides to infinity before the
            // text round trip.
            double dMaxFreq = MAXFREQ_CAL / dDataCont;
            Utility.Tool.DataToString(out sWork, dMaxFreq, 8);
            Utility.Tool.StringToDataDouble(sWork, out dMaxFreq, 8);
            this.m_Buffer.MaxFreq = dMaxFreq;
            return true;
        }

        public double Freq
        {
            get { return m_Buffer.Freq; }
        }

        /// <summary>
        /// Out-of-range values return false and leave the stored frequency as it was.
        /// </summary>
        public bool SetFreq(double dFreq)
        {
            if ((dFreq > FREQ_MAX )|| (dFreq < FREQ_MIN ))
            {
                return false;
            }
            this.m_Buffer.Freq = dFreq;
            return true;
        }

        /// <summary>
        /// Delegates to the indexer of the X user-scale record, keyed by EnumUserUnitID.
        /// </summary>
        public string GetUserUnitX(EnumUserUnitID id)
        {
            return this.m_Buffer.userx[id];
        }

        public void SetUserUnitX(EnumUserUnitID id, string set)
        {
            this.m_Buffer.userx[id] = set;
        }

        /// <summary>
        /// Like UnitTypeX, writes only the editable copy.
        /// </summary>
        public EnumArbUnitTypeY UnitTypeY
        {
            get { return m_Buffer.uty; }
            set { m_Buffer.uty = value; }
        }

        public double Volt
        {
            get { return this.m_Buffer.Volt; }
        }

        /// <summary>
        /// Accepts 0..21 inclusive; a zero amplitude is allowed and UnitToData handles it with a
        /// separate branch.
        /// </summary>
        public bool SetVolt(double dVolt)
        {
            if ((dVolt > AMPL_MAX ) || (dVolt < AMPL_MIN ))
            {
                return false;
            }
            this.m_Buffer.Volt = dVolt;
            return true;
        }

        public string GetUserUnitY(EnumUserUnitID id)
        {
            return this.m_Buffer.usery[id];
        }

        public void SetUserUnitY(EnumUserUnitID id, string set)
        {
            this.m_Buffer.usery[id] = set;
        }

        #endregion

        #region " Method "
        //==============================
        // Method
        //------------------------------
        public void ResetBufData()
        {
            // Defaults: 50 frequency, 5 amplitude, user units on both axes, 1048576 words, X scale
            // 0..1 and Y scale -1..1.
            this.m_Buffer.Freq = 50.0;
            this.m_Buffer.Volt = 5.0;
            this.m_Buffer.utx = EnumArbUnitTypeX.User;
            this.m_Buffer.uty = EnumArbUnitTypeY.User;
            this.m_Buffer.DataCont = WAVE_WIDTH_WF196x;
            string sWork = "";
            // 240000000 / 1048576 = 228.8818359375, the default MaxFreq.
            double dMaxFreq = MAXFREQ_CAL / m_Buffer.DataCont;
            Utility.Tool.DataToString(out sWork, dMaxFreq, 8);
            Utility.Tool.StringToDataDouble(sWork, out dMaxFreq, 8);
            this.m_Buffer.MaxFreq = dMaxFreq;
            this.m_Buffer.userx.strName = "" ;
            this.m_Buffer.usery.strName = "" ;
            // Both default ranges have min < max, matching the rule the user-scale setters
            // enforce.
            this.m_Buffer.userx.dMinVal = 0.0;
            this.m_Buffer.userx.dMaxVal = 1.0;
            this.m_Buffer.usery.dMinVal = -1.0;
            this.m_Buffer.usery.dMaxVal = 1.0;
        }

        /// <summary>
        /// Commits the editable copy field by field and then notifies listeners; conversions see
        /// new units only after this call.
        /// </summary>
        public void BufToMainData()
        {
            this.m_Setting.Freq = this.m_Buffer.Freq;
            this.m_Setting.Volt = this.m_Buffer.Volt;
            this.m_Setting.utx = this.m_Buffer.utx;
            this.m_Setting.uty = this.m_Buffer.uty;
            this.m_Setting.DataCont = m_Buffer.DataCont;
            string sWork = "";
            // MaxFreq is recomputed from DataCont rather than copied, so a value stored by
            // SetMaxFreq with another count is replaced here.
            double dMaxFreq = MAXFREQ_CAL / m_Buffer.DataCont;
            Utility.Tool.DataToString(out sWork, dMaxFreq, 8);
            Utility.Tool.StringToDataDouble(sWork, out dMaxFreq, 8);
            this.m_Setting.MaxFreq = dMaxFreq;
            this.m_Setting.userx.strName = this.m_Buffer.userx.strName;
            this.m_Setting.usery.strName = this.m_Buffer.usery.strName;
            this.m_Setting.userx.dMinVal = this.m_Buffer.userx.dMinVal;
            this.m_Setting.userx.dMaxVal = this.m_Buffer.userx.dMaxVal;
            this.m_Setting.usery.dMinVal = this.m_Buffer.usery.dMinVal;
            this.m_Setting.usery.dMaxVal = this.m_Buffer.usery.dMaxVal;

            // Raised last so handlers read fully committed values.
            OnUnitChange();            
        }

        /// <summary>
        /// Discards edits by copying the committed values back; it raises no event because
        /// m_Setting does not change.
        /// </summary>
        public void MainDataToBuf()
        {
            this.m_Buffer.Freq = this.m_Setting.Freq;
            this.m_Buffer.Volt = this.m_Setting.Volt;
            this.m_Buffer.utx = this.m_Setting.utx;
            this.m_Buffer.uty = this.m_Setting.uty;
            this.m_Buffer.DataCont = m_Setting.DataCont;
            string sWork = "";
            // Here MaxFreq is copied from m_Setting, not recomputed, then passed through the same
            // text round trip.
            double dMaxFreq = this.m_Setting.MaxFreq;
            Utility.Tool.DataToString(out sWork, dMaxFreq, 8);
            Utility.Tool.StringToDataDouble(sWork, out dMaxFreq, 8);
            this.m_Buffer.MaxFreq = dMaxFreq;
            this.m_Buffer.userx.strName = this.m_Setting.userx.strName;
            this.m_Buffer.usery.strName = this.m_Setting.usery.strName;
            this.m_Buffer.userx.dMinVal = this.m_Setting.userx.dMinVal;
            this.m_Buffer.userx.dMaxVal = this.m_Setting.userx.dMaxVal;
            this.m_Buffer.usery.dMinVal = this.m_Setting.usery.dMinVal;
            this.m_Buffer.usery.dMaxVal = this.m_Setting.usery.dMaxVal;
        }

        /// <summary>
        /// Returns the committed data count, which can differ from DataCont while edits are
        /// pending.
        /// </summary>
        public int GetMainData()
        {
            return m_Setting.DataCont;
        }

        // WDBからデータを更新する場合、FuncIOクラスにFnVW3003のレスポンスを渡して更新してもらう。
        // （WDBってサイズを足しただけでデータが変わるからねぇ・・・）
        public bool CheckWdbData(WdbSystemSetting WdbBuf)
        {
            // サイズチェック
            if (WdbBuf.m_nWdbMemoryWidth != WAVE_WIDTH &&
                WdbBuf.m_nWdbMemoryWidth != WAVE_WIDTH_WF194x &&
                WdbBuf.m_nWdbMemoryWidth != WAVE_WIDTH_WF196x &&
                WdbBuf.m_nWdbMemoryWidth != WAVE_WIDTH_WF197x)
            {
                // The width must equal one of the four width constants exactly; any other width
                // rejects the whole record before anything is written.
                return false;
            }

            // DataContのチェック(WDBの場合は2種類のデータ長データがある場合がある)
            //      収集したPWFデータではDataContを0としてデータを更新する
            //      通信などの割り当てで形状計算をしたデータはDataContを更新。そもそもPCRで形状計算をするからたいして影響を受けなくなると予想
            if (SetWdbDataCont(WdbBuf.m_dWdbDataCont, WdbBuf.m_nWdbMemoryWidth) == false)
            {
                // By this point SetWdbDataCont has already written DataCont and MaxFreq into
                // m_Buffer; later failures do not undo those writes.
                return false;
            }

            // A zero count marks a record that carries only the width; then frequency, amplitude
            // and user scales stay as they were.
            if (WdbBuf.m_dWdbDataCont != 0)
            {
                // 周波数
                if (SetFreq(WdbBuf.m_dWdbFreq) == false)
                {
                    return false;
                }

                // Amplitude
                if (SetVolt(WdbBuf.m_dWdbAmplitude) == false)
                {
                    return false;
                }

                // ユーザ設定の時、単位、データ幅 

                if (WdbBuf.m_dWdbUserEndX < WdbBuf.m_dWdbUserStartX)
                {
                    // Equal start and end values pass this check, unlike SetUserMinX and
                    // SetUserMaxX, which require strict order.
                    return false;
                }

                if (WdbBuf.m_dWdbUserMaxY < WdbBuf.m_dWdbUserMinY)
                {
                    return false;
                }

                // The bounds are written directly instead of through SetUserMinX/SetUserMaxX,
                // which would reject some valid orders depending on the old range.
                this.m_Buffer.userx.dMinVal = WdbBuf.m_dWdbUserStartX;
                this.m_Buffer.userx.dMaxVal = WdbBuf.m_dWdbUserEndX;
                this.m_Buffer.usery.dMinVal = WdbBuf.m_dWdbUserMinY;
                this.m_Buffer.usery.dMaxVal = WdbBuf.m_dWdbUserMaxY;


                // The names are copied unchanged; CurrentUnitX and CurrentUnitY then show them in
                // brackets.
                UserNameX = WdbBuf.m_strWdbUserNameX;
                UserNameY = WdbBuf.m_strWdbUserNameY;

                // Each short is cast through byte, so only its low 8 bits reach the enum, and no
                // check is made that the result is a defined unit.
                UnitTypeX = (EnumArbUnitTypeX)(byte)WdbBuf.m_shWdbUserUnitX;
                UnitTypeY = (EnumArbUnitTypeY)(byte)WdbBuf.m_shWdbUserUnitY;
            }

            return true;
        }

        /// <summary>
        /// Converts text in the committed X unit to a word address and returns -1 for empty or null
        /// text.
        /// </summary>
        public double UnitToAddr(string strUnitData)
        {
            if ((strUnitData == "") || (strUnitData == null))
            {
                return -1;
            }

            // RateAddr is user units per word; it stays 1 unless the User case sets it.
            double dAddr = 0;
            double RateAddr = 1;
            double rBuf;

            // EngVal applies SI suffixes, so "10m" becomes 0.01 before scaling.
            rBuf = EngVal(strUnitData);

            // Reads m_Setting, so pending edits in m_Buffer have no effect until BufToMainData.
            switch (m_Setting.utx)
            {
            case EnumArbUnitTypeX.Addr:
                dAddr = rBuf;
                break;
            case EnumArbUnitTypeX.Time:
                // Seconds times words per second: with frequency 50 and 1048576 words, "10m" gives
                // 0.01 * 50 * 1048576 = 524288.
                dAddr = rBuf * (m_Setting.Freq * m_Setting.DataCont);
                break;
            case EnumArbUnitTypeX.User:
                // With X scale 0..1 and 1048576 words, RateAddr is 1/1048576, so "0.25" gives 0.25
                // * 1048576 = 262144.
                RateAddr = Math.Abs(m_Setting.userx.dMinVal - m_Setting.userx.dMaxVal) / m_Setting.DataCont ;
                dAddr = (rBuf - m_Setting.userx.dMinVal) / RateAddr ;                    
                break;
            }

            // Unit types outside the three cases return 0.
            return dAddr;
        }


        /// <summary>
        /// Converts text in the committed Y unit to a data value and returns -1 for empty or null
        /// text.
        /// </summary>
        public double UnitToData(string strUnitData)
        {
            if ((strUnitData == "") || (strUnitData == null))
            {
                return -1;
            }

            double dData = 0;
            double RateData = 1 ;
            double rBuf ;

            rBuf = EngVal(strUnitData);

            // Data passes through, Volt scales by amplitude, and User maps the user range onto
            // WAVE_MIN..WAVE_MAX.
            switch (m_Setting.uty)
            {
            case EnumArbUnitTypeY.Data:
                dData = rBuf;
                break;
            case EnumArbUnitTypeY.Volt:
                // With amplitude 5, RateData is 5 / 65534, so "2.5" gives 2.5 * 65534 / 5 = 32767.
                RateData = m_Setting.Volt / WAVE_HEIGHT;
                if (RateData != 0)     
                {
                    dData = rBuf / RateData;
                }
                else
                {
                    // A zero amplitude would make the division infinite, so the full data span is
                    // returned instead.
                    dData = WAVE_HEIGHT;
                }
                break;
            case EnumArbUnitTypeY.User:
                // With Y scale -1..1, RateData is 65534 / 2 = 32767; "0" gives 32767 * 1 - 32767 =
                // 0 and "1" gives 32767.
                RateData = (WAVE_MAX - WAVE_MIN) / (m_Setting.usery.dMaxVal - m_Setting.usery.dMinVal);
                dData = RateData * (rBuf - m_Setting.usery.dMinVal) + WAVE_MIN;
                break;
            }

            return dData;
        }

        /// <summary>
        /// Same as the one-argument overload except in User mode, where bAmpl true converts a span
        /// without the offset.
        /// </summary>
        public double UnitToData(string strUnitData, bool bAmpl )
        {
            if ((strUnitData == "") || (strUnitData == null))
            {
                return -1;
            }

            double dData = 0;
            double RateData = 1 ;
            double rBuf ;

            rBuf = EngVal(strUnitData);

            switch (m_Setting.uty)
            {
            case EnumArbUnitTypeY.Data:
                dData = rBuf;
                break;
            case EnumArbUnitTypeY.Volt:
                RateData = m_Setting.Volt / WAVE_HEIGHT;
                if (RateData != 0)     
                {
                    dData = rBuf / RateData;
                }
                else
                {
                    dData = WAVE_HEIGHT;
                }
                break;
            case EnumArbUnitTypeY.User:
                // With Y scale -1..1 and bAmpl true, "0.5" gives 32767 * 0.5 = 16383.5, a span
                // with no offset.
                RateData = (WAVE_MAX - WAVE_MIN) / (m_Setting.usery.dMaxVal - m_Setting.usery.dMinVal);
                // bAmpl false scales from the user minimum, as the one-argument overload does.
                dData = RateData * rBuf ;
                if ( ! bAmpl ) dData = RateData * (rBuf - m_Setting.usery.dMinVal) + WAVE_MIN ;
                break;
            }

            return dData;
        }

        /// <summary>
        /// Converts a word address to text in the committed X unit; bEngNum selects SI-suffix
        /// output and nLen the length.
        /// </summary>
        public string AddrToUnit(double dAddr, int nLen, bool bEngNum)
        {
            // Non-short-circuit & evaluates both operands; the result is the same as &&.
            if ((nLen == 0 ) & (bEngNum == true)) return "0.0" ;

            double dBuf = 0;
            double RateAddr = 1 ;
            switch (m_Setting.utx)
            {
            // Address units skip the engineering format and return the number cut to nLen
            // characters.
            case EnumArbUnitTypeX.Addr:
                return LocalFmt(dAddr, nLen);
            case EnumArbUnitTypeX.Time:
                // Inverse of UnitToAddr: 524288 / 50 / 1048576 = 0.01 s.
                dBuf = dAddr / m_Setting.Freq / m_Setting.DataCont ;
                break;
            case EnumArbUnitTypeX.User:
                // Without Math.Abs here, this inverts UnitToAddr only while max > min, which the
                // setters keep.
                RateAddr = (m_Setting.userx.dMaxVal - m_Setting.userx.dMinVal) / m_Setting.DataCont ;
                // With X scale 0..1 and 1048576 words, address 262144 gives 262144 / 1048576 + 0 =
                // 0.25.
                dBuf = dAddr * RateAddr + m_Setting.userx.dMinVal;
                break;
            }
            if (!bEngNum)
            {
                return LocalFmt(dBuf, nLen);
            }

            // EngNum2 subtracts one from its count again, so nLen = 6 leaves four columns for the
            // scaled number.
            return EngNum2(dBuf, nLen - 1);
        }

        /// <summary>
        /// Always converts against a fixed -1..1 range, whatever the committed Y unit is.
        /// </summary>
        public string DataToUnitPWF(double dData, int nLen, bool bEngNum)
        {
            if ((nLen == 0) & (bEngNum == true)) return "";

            double dBuf = 0 ;
            double RateData = 1 ;
            double Max = 1;
            double Min = -1;

            // RateData is 2 / 65534, so data 32767 gives 1 and -32767 gives -1; the midpoint
            // offset is 0.
            RateData = (Max - Min) / WAVE_HEIGHT;
            dBuf = dData * RateData + (Max + Min) / 2;

            if (!bEngNum)
            {
                return LocalFmt(dBuf, nLen);
            }

            return EngNum2(dBuf, nLen - 1);
        }

        /// <summary>
        /// Inverse of the one-argument UnitToData: data 0 maps to the centre of the Y range rather
        /// than to its minimum.
        /// </summary>
        public string DataToUnit(double dData, int nLen, bool bEngNum)
        {
            if ((nLen == 0) & (bEngNum == true)) return "";

            double dBuf = 0 ;
            double RateData = 1 ;

            switch (m_Setting.uty)
            {
            case EnumArbUnitTypeY.Data:
                return LocalFmt(dData, nLen);
            case EnumArbUnitTypeY.Volt:
                // With amplitude 5, data 32767 gives 32767 * 5 / 65534 = 2.5.
                dBuf = dData * m_Setting.Volt / WAVE_HEIGHT;
                break;
            case EnumArbUnitTypeY.User:
                // With Y scale -1..1, data 32767 gives 32767 * 2 / 65534 + 0 = 1, matching
                // UnitToData("1").
                RateData = (m_Setting.usery.dMaxVal - m_Setting.usery.dMinVal) / WAVE_HEIGHT;
                dBuf = dData * RateData + (m_Setting.usery.dMaxVal + m_Setting.usery.dMinVal) / 2 ;
                break;
            }

            if (!bEngNum)
            {
                return LocalFmt(dBuf, nLen);
            }

            return EngNum2(dBuf, nLen - 1);
        }

        /// <summary>
        /// As DataToUnit, but bAmpl true returns a span in user units without adding the range
        /// midpoint.
        /// </summary>
        public string DataToUnit(double dData, int nLen, bool bEngNum, bool bAmpl)
        {
            if ((nLen == 0) & (bEngNum == true)) return "";

            double dBuf = 0 ;
            double RateData = 1 ;

            switch (m_Setting.uty)
            {
            case EnumArbUnitTypeY.Data:
                return LocalFmt(dData, nLen);
            case EnumArbUnitTypeY.Volt:
                dBuf = dData * m_Setting.Volt / WAVE_HEIGHT;
                break;
            case EnumArbUnitTypeY.User:
                RateData = (m_Setting.usery.dMaxVal - m_Setting.usery.dMinVal) / WAVE_HEIGHT ;
                dBuf = dData * RateData ;
                // With Y scale 0..10 and data 65534, bAmpl true gives 10 and false gives 10 + 5 =
                // 15.
                if ( ! bAmpl ) dBuf = dBuf + (m_Setting.usery.dMaxVal + m_Setting.usery.dMinVal) / 2 ;
                break;
            }

            if (!bEngNum)
            {
                return LocalFmt(dBuf, nLen);
            }

            return EngNum2(dBuf, nLen - 1);
        }

        /// <summary>
        /// Returns the distance between two marks in the committed X unit.
        /// </summary>
        public string WidthToUnit(double dMarkPosA, double dMarkPosB, int nLen,  bool bEngNum)
        {
            if ((nLen == 0 ) & (bEngNum == true)) return "" ;

            double dBuf = 0;

            switch (m_Setting.utx)
            {
            case EnumArbUnitTypeX.Addr:
                // Address and time are proportional to the address with no offset, so converting
                // the difference is enough.
                return AddrToUnit(dMarkPosB - dMarkPosA, nLen, bEngNum);
            case EnumArbUnitTypeX.Time:
                return AddrToUnit(dMarkPosB - dMarkPosA, nLen, bEngNum);
            case EnumArbUnitTypeX.User:
                // User units carry an offset (the X minimum), so each mark is converted alone and
                // the two results subtracted, which cancels it; nLen 0 keeps full precision.
                dBuf = double.Parse(AddrToUnit(dMarkPosB, 0 , false));
                dBuf -= double.Parse(AddrToUnit(dMarkPosA, 0, false)) ;
                // A plain result uses default formatting instead of LocalFmt, so no length limit
                // applies.
                if (!bEngNum)
                {
                    return String.Format("{0}", dBuf);
                }
                else
                {
                    return EngNum2(dBuf, nLen - 1);
                }

            default:
                return "";
            }
        }

        /// <summary>
        /// Inverse of WidthToUnit: converts a span of X units to a number of words.
        /// </summary>
        public double UnitToWidth(string strWidth)
        {
            switch (m_Setting.utx)
            {
            case EnumArbUnitTypeX.Addr:
                // Address and time conversions have no offset, so the plain UnitToAddr result is
                // already a width.
                return UnitToAddr(strWidth);
            case EnumArbUnitTypeX.Time:
                return UnitToAddr(strWidth);
            case EnumArbUnitTypeX.User:
                // User mode span is |max - min|, as in UnitToAddr. With -1..1 and 1048576 words, a
                // width of 0.5 gives 262144.
                double RateWidth = m_Setting.DataCont / Math.Abs(m_Setting.userx.dMinVal - m_Setting.userx.dMaxVal);
                return (EngVal(strWidth) * RateWidth);
            }

            // Unit types outside the three cases yield the whole data count.
            return m_Setting.DataCont;
        }

        /// <summary>
        /// Formats a number as plain decimal text; nLen below 1 returns it whole, otherwise only
        /// its first nLen characters.
        /// </summary>
        public string LocalFmt(double dSrc, int nLen)
        {
            string sBuf ;

            // Infinity, e.g. from a division by a zero frequency, returns an empty string instead
            // of symbol text.
            if (double.IsInfinity(dSrc) == true)
            {
                return "" ;
            }

            sBuf = dSrc.ToString("0.##################0");

            // The cut counts characters, not digits, so the sign and decimal point use up part of
            // nLen.
            if ( nLen < 1 ) 
            {
                return sBuf ;
            }
            else
            {
                return sBuf.Substring(0, nLen);
            }       
        }

        /// <summary>
        /// Rounds half away from zero by adding ±0.5 before the truncating cast: 2.5 gives 3, -2.5
        /// gives -3, 2.4 gives 2.
        /// </summary>
        public Int64 RInt(double dSrc)
        {
            return (Int64)(dSrc + (Math.Sign(dSrc) * 0.5));
        }

        /// <summary>
        /// Whole values return as they are; for a positive fraction one is added before truncation,
        /// so 2.3 gives 3.
        /// </summary>
        public int Ceil(double dSrc)
        {
            if (dSrc == (int)dSrc)
            {
                return (int)dSrc;
            }
            else
            {
                return (int)(dSrc + 1);
            }
        }

        /// <summary>
        /// Parses text with an optional final SI letter; empty or null text gives 0.
        /// </summary>
        public double EngVal(string strData)
        {
            if ((strData == "") || (strData == null))
                return 0;

            // The letter's index in the table sets the exponent as (index - 6) * 3: "k" at 7 gives
            // 10^3, "m" at 5 gives 10^-3, "M" at 8 gives 10^6.
            int iBuf = "afpnum kMGT".IndexOf(strData.Substring(strData.Length - 1));
            if (iBuf > 0)
            {
                // Val stops at the letter, so "2.5k" parses as 2.5 and then scales to 2500.
                return (Val(strData) * Math.Pow(10, (iBuf - 6) * 3)) ;
            }
            else
            {
                // With no known final letter the whole text goes to Val; IndexOf returns -1 for
                // other characters.
                return (Val(strData));
            }
        }

        /// <summary>
        /// Parses a plain integer without SI letters; text that int.TryParse rejects returns 0.
        /// </summary>
        public int EngValint(string strData)
        {
            if ((strData == "") || (strData == null))
                return 0;

            int iBuf;

            if (int.TryParse(strData, out iBuf )==false ) return 0 ;

            return  iBuf ;
        }

        /// <summary>
        /// Formats with an SI letter using a composite format string such as "{0:0.0}" in fmt.
        /// </summary>
        public string EngNum(double dData, string fmt)
        {
            int nBuf = 0 ;
            string sRtn;
            int iSft;
            string sRtnStr;

            // Zero cannot go through Log10, so it returns "0." when fmt contains a point after its
            // first character and "0" otherwise, after trimming.
            if (dData == 0)
            {
                iSft = 0;
                iSft = fmt.IndexOf('.');
                if (iSft > 0)
                {
                    sRtnStr = "0.";
                    sRtnStr.PadRight(fmt.Length - iSft, '0');

                    sRtnStr = sRtnStr + " ";
                }
                else
                {
                    sRtnStr = "0 ";
                }
                sRtn = sRtnStr;
            }
            else
            {
                int iSgn = Math.Sign(dData);
                dData = Math.Abs(dData);
                // Only magnitudes strictly between 1E-18 and 1E+12 get a letter; the rest use
                // exponential format.
                if ((dData > 1E-18) && (dData < 1E+12))
                {
                    // Within that range nBuf is -6..3, so the table index nBuf + 6 stays in 0..9.
                    nBuf = (int)Math.Floor(Math.Floor(Math.Log10(dData)) / 3);
                    // 0.0047 gives log10 about -2.33, floor -3, nBuf -1, and a scaled value of
                    // 4.7; "{0:0.0}" then yields "4.7m".
                    dData = iSgn * dData * (Math.Pow(10, nBuf * (-3)));
                    string Work = String.Format(fmt, dData);

                    // When the formatted text ends in a point, the last two characters are removed
                    // before the letter is appended.
                    if (Work.Substring(Work.Length-1,1 ) == ".")
                    {
                        Work =  Work.Substring(0,Work.Length-2);
                    }

                    sRtn = Work + "afpnum kMGT".Substring(nBuf + 6, 1);
                }
                else
                {
                  // Out-of-range magnitudes use standard exponential format of the absolute value.
                  sRtn =  String.Format("{0:E}", dData );
                }
            }

            return sRtn.Trim();
        }

        /// <summary>
        /// Formats with an SI letter into a width given in columns, using LocalFmt for the number
        /// part.
        /// </summary>
        public string EngNum2(double dData, int nColms)
        {
            double dBuf;
            int nBuf = 0 ;
            string sRtn ;
            int iSft;
            string sRtnStr;
            
            // The caller's count is reduced by one here, after callers such as AddrToUnit have
            // already passed nLen - 1.
            nColms = nColms - 1;
            if (dData == 0)
            {
                // Zero is built directly: EngNum2(0, 4) gives nColms 3 and "0." padded to 5
                // characters, "0.000".
                if (nColms > 0)
                {
                    sRtnStr = "0.";
                    iSft = nColms + 2;
                    sRtnStr = sRtnStr.PadRight(iSft, '0');
                    sRtnStr = sRtnStr + " ";

                }
                else
                {
                    sRtnStr ="0 ";
                }
                sRtn = sRtnStr;
            }
            else
            {
                int iSgn = Math.Sign(dData);
                dData = Math.Abs(dData);
                // The same 1E-18..1E+12 window as EngNum applies, keeping the letter index in
                // 0..9.
                if ((dData > 1E-18) && (dData < 1E+12))
                {
                    // 12345.678 gives floor(log10) 4, nBuf 1 and a scaled value of 12.345678, with
                    // the letter "k".
                    nBuf = (int)Math.Floor(Math.Floor(Math.Log10(dData)) / 3);
                    dData = iSgn * dData * (Math.Pow(10, nBuf * (-3)));
                    // LocalFmt cuts the text to nColms + 2 characters; for EngNum2(12345.678, 5)
                    // that is "12.345".
                    string sWork = LocalFmt(dData, (nColms + 2));
                    string sBuf = "afpnum kMGT".Substring(nBuf + 6, 1);

                    // With a letter, one more character is dropped to make room for it, so
                    // "12.345" becomes "12.34k"; when the cut ends in a point, two are dropped.
                    if ((sWork.Substring(sWork.Length - 1, 1) == ".") && (sBuf != " "))
                    {
                        sWork = sWork.Substring(0, sWork.Length - 2);
                    }
                    else if (sBuf != " ")
                    {
                        sWork = sWork.Substring(0, sWork.Length - 1);
                    }

                    sRtn = sWork + sBuf;
                }
                else
                {
                    // Values outside the window fall back to exponential format.
                    sRtn = String.Format("{0:E}", dData);
                }
            }

            return sRtn.Trim();
        }

        /// <summary>
        /// Hand-written number parser that reads as far as the text forms a number and ignores the
        /// rest, instead of failing like double.Parse.
        /// </summary>
        private double Val(string strData)
        {
            if (strData == null) return 0 ;

            // i is shared by every phase below, so each phase starts where the previous one
            // stopped.
            int		i = 0;
            int		n = strData.Length;

            //空白文字をスキップ
            for (i = 0; i < n; i++)
            {
                char	c = strData[i];

                // Skips ASCII space, ideographic space, tab, CR and LF before the sign.
                if ((c != ' ' ) && ( c !='　' ) && ( c !='\t' ) && ( c != '\n') && ( c != '\r' ))
                {
                    break;
                }
            }

            // Blank text returns 0 instead of failing.
            if (i >= n)
            {
                // すべて空白文字だった
                return 0;
            }

            //+/-記号を確認
            bool	sgn = false;
            // At most one leading sign is taken; the value is built unsigned and negated at the
            // end.
            char c2 = strData[i];
            switch (c2)
            {
            case	'+':
                i++;
                break;
            case	'-':
                sgn = true;
                i++;
                break;
            }

            // ipart counts significant digits, dpos records ipart when the point is met, and their
            // difference later gives the number of fraction digits.
            int		ipart = 0;	//整数部の桁数
            int		dpos = 0;	//小数点が何桁目にあるか
            double	val = 0;	//用途に応じて整数値・浮動小数点数値
            bool	point = false;//小数点部分を処理中であるか
            bool	exp = false;//指数を処理中であるか

            //数字部を解析
            while (i < n)
            {
                // The same whitespace set is skipped between digits, so "1 000" parses as 1000.
                char c3 = strData[i];

                switch (c3)
                {
                case	' ':
                case	'　':
                case	'\t':
                case	'\n':
                case	'\r':
                    i++;
                    continue;
                }

                // Leading zeros before any other digit and before the point are skipped without
                // counting, so "007" counts one digit.
                if (c3 == '0')
                {
                    i++;
                    if (ipart != 0 || point == true)
                    {
                        ipart++;
                        val = val * 10.0 + double.Parse(c3.ToString());
                    }
                }
                else if (c3 >= '1' && c3 <= '9')
                {
                    i++;
                    ipart++;
                    val = val * 10.0 + double.Parse(c3.ToString());
                }
                else if (c3 == '.')
                {
                    i++;
                    if (point == true)
                    {
                        break;	//小数点は再度登場しない
                    }
                    point = true;
                    dpos = ipart;
                }
                else if ((c3 == 'e') || (c3 == 'E') || (c3 == 'D') || (c3 == 'd'))
                {
                    // e, E, d and D all start an exponent; the D forms are accepted like E.
                    exp = true;
                    i++;
                    break;
                }
                else
                {
                    // Any other character, such as an SI letter, ends the mantissa; what follows
                    // is ignored.
                    break;
                }
            }

            //少数部分を解析
            int		ipowernar = 0;
            // ipowernar is the number of fraction digits; the exponent step folds it in so the
            // division is done only once.
            if (point == true)
            {
                ipowernar = ipart - dpos;
            }

            if (exp == true)
            {
                bool	expsgn = false;
                bool	minus = false;
                double	e = 0;
                while (i < n)
                {
                    char	c4 = strData[i];
                    switch (c4)
                    {
                    case	' ':
                    case	'　':
                    case	'\t':
                    case	'\n':
                    case	'\r':
                        i++;
                        continue;
                    }

                    if (c4 >= '0' && c4 <= '9')
                    {
                        e = e * 10.0 + double.Parse(c4.ToString());
                        i++;
                    }
                    else if (c4 == '+')
                    {
                        // A second sign in the exponent ends the parse; digits read so far stay in
                        // use.
                        if (expsgn == true)
                        {
                            break;
                        }
                        expsgn = true;
                        i++;
                    }
                    else if (c4 == '-' && expsgn == false)
                    {
                        // A minus after a sign has been seen is not matched here and falls to the
                        // final else, ending the parse.
                        expsgn = true;
                        minus = true;
                        i++;
                    }
                    else
                    {
                        //不正な数値
                        break;
                    }
                }

                // For "-12.5e2" val is 125, ipowernar 1 and e 2, so val becomes 125 * 10^(2-1) =
                // 1250, negated to -1250 at the end.
                if (minus == true)
                {
                    e = e + ipowernar;
                    val = val * Math.Pow(10, -e);
                }
                else
                {
                    e = e - ipowernar;
                    val = val * Math.Pow(10, e);
                }
            }
            else if (point == true && ipowernar != 0)
            {
                // Without an exponent the fraction digits are removed by one division, e.g. "12.5"
                // gives 125 / 10.
                val = val / Math.Pow(10, ipowernar);
            }

            // An overflow to infinity, e.g. from a very large exponent, returns 0 instead of
            // infinity.
            if (double.IsInfinity(val) == true)
            {
                return 0.0;
            }
            else
            {
                if (sgn == true)
                {
                    return -val;
                }
                else
                {
                    return val;
                }
            }
        }

        /// <summary>
        /// Empties the caller's list, then adds every EnumZoomXType value in the ascending order
        /// Enum.GetValues returns.
        /// </summary>
        public void GetZoomXList(ref System.Collections.Generic.List<DataCommon.EnumZoomXType> list)
        {
            list.Clear();
            foreach (DataCommon.EnumZoomXType v in System.Enum.GetValues(typeof(DataCommon.EnumZoomXType)))
            {
                list.Add(v);
            }
        }

        // Simulation -------------------------------------------
        public bool SetSettingPWF(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param, string set)
        {
            // The range comes from m_PWFBufferDef, the table SetPWFParamDef last selected, not
            // from the waveform argument; call SetPWFParamDef first.
            DataCommon.tagPWFDataRange range = m_PWFBufferDef[(int)param];

            int ipBuf ;
            // CheckPWF validates the text against the range and yields the integer to store; on
            // false nothing changes and false is returned.
            if ( DataCommon.DataRangeChecker.CheckPWF(null, set, ref range, out ipBuf ) == false )
            {
                return false ;
            }

            // Only param1..param6 are stored; other IDs pass the check, store nothing and still
            // return true.
            if( param == DataCommon.EnumPWFParaID.param1)
            {
                m_SettingPWF[(int)waveform].param1 = ipBuf ;
            }
            else if(param == DataCommon.EnumPWFParaID.param2)
            {
                m_SettingPWF[(int)waveform].param2 = ipBuf ;
            }
            else if(param == DataCommon.EnumPWFParaID.param3)
            {
                m_SettingPWF[(int)waveform].param3 = ipBuf ;
            }
            else if(param == DataCommon.EnumPWFParaID.param4)
            {
                m_SettingPWF[(int)waveform].param4 = ipBuf ;
            }
            else if(param == DataCommon.EnumPWFParaID.param5)
            {
                m_SettingPWF[(int)waveform].param5 = ipBuf ;
            }
            else if(param == DataCommon.EnumPWFParaID.param6)
            {
                m_SettingPWF[(int)waveform].param6 = ipBuf ;
            }

            return true;
        }

        /// <summary>
        /// Returns the stored integer as text, using the digit count of the currently selected
        /// table row.
        /// </summary>
        public string GetSettingPWF(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID  param)
        {
            int isBuf = 0;
            // IDs other than param1..param6 leave isBuf at 0, so "0" formatted with that row's
            // digits is returned.
            if ( param == DataCommon.EnumPWFParaID.param1 )
            {
                isBuf = m_SettingPWF[(int)waveform].param1 ;
            }
            else if ( param == DataCommon.EnumPWFParaID.param2 )
            {
                isBuf = m_SettingPWF[(int)waveform].param2 ;
            }
            else if ( param == DataCommon.EnumPWFParaID.param3 )
            {
                isBuf = m_SettingPWF[(int)waveform].param3 ;
            }
            else if ( param == DataCommon.EnumPWFParaID.param4)
            {
                isBuf = m_SettingPWF[(int)waveform].param4 ;
            }
            else if ( param == DataCommon.EnumPWFParaID.param5 )
            {
                isBuf = m_SettingPWF[(int)waveform].param5 ;
            }
            else if ( param == DataCommon.EnumPWFParaID.param6 )
            {
                isBuf = m_SettingPWF[(int)waveform].param6 ;
            }

            string sWork = "" ;

            Utility.Tool.DataToString(out sWork, isBuf, (int)m_PWFBufferDef[(int)param].digits);

            return sWork;
        }

        /// <summary>
        /// Sets one of the two flags per record; IDs other than inf1 and inf2 are ignored.
        /// </summary>
        public void SetSettingPWFInf(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param, bool inf)
        {
            if ( param == DataCommon.EnumPWFParaID.inf1)
            {
                m_SettingPWF[(int)waveform].inf1 = inf ;
            }
            else if( param == DataCommon.EnumPWFParaID.inf2 )
            {
                m_SettingPWF[(int)waveform].inf2 = inf ;
            }

        }

        /// <summary>
        /// Returns false for any ID other than inf1 or inf2.
        /// </summary>
        public bool GetSettingPWFInf(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param)
        {
            bool upBuf = false ;

            if ( param == DataCommon.EnumPWFParaID.inf1 )
            {
                upBuf = m_SettingPWF[(int)waveform].inf1 ;
            }
            else if ( param == DataCommon.EnumPWFParaID.inf2 )
            {
                upBuf = m_SettingPWF[(int)waveform].inf2 ;
            }

            return upBuf ;
        }

        // 初期化
        public void ClearPWFParamData()
        {
            {
                //Unbalanced_Sine
                m_SettingPWF[0].num = 0;
                // Every record is filled the same way: num equals its index, the waveform name
                // comes from row 0, param1..param6 take rows 0..5 defaults, and both flags clear;
                // each table needs at least six rows.
                m_SettingPWF[0].waveform = m_PWF_Table.Unbalanced_Sine[0].waveform;
                m_SettingPWF[0].param1 = m_PWF_Table.Unbalanced_Sine[0].deflt;
                m_SettingPWF[0].param2 = m_PWF_Table.Unbalanced_Sine[1].deflt;
                m_SettingPWF[0].param3 = m_PWF_Table.Unbalanced_Sine[2].deflt;
                m_SettingPWF[0].param4 = m_PWF_Table.Unbalanced_Sine[3].deflt;
                m_SettingPWF[0].param5 = m_PWF_Table.Unbalanced_Sine[4].deflt;
                m_SettingPWF[0].param6 = m_PWF_Table.Unbalanced_Sine[5].deflt;
                m_SettingPWF[0].inf1 = false;
                m_SettingPWF[0].inf2 = false;
            }

            {
                //Clipped_Sine
                m_SettingPWF[1].num = 1;
                // Record 1 follows the same layout; any change in table order must keep the record
                // index equal to the waveform ID.
                m_SettingPWF[1].waveform = m_PWF_Table.Clipped_Sine[0].waveform;
                m_SettingPWF[1].param1 = m_PWF_Table.Clipped_Sine[0].deflt;
                m_SettingPWF[1].param2 = m_PWF_Table.Clipped_Sine[1].deflt;
                m_SettingPWF[1].param3 = m_PWF_Table.Clipped_Sine[2].deflt;
                m_SettingPWF[1].param4 = m_PWF_Table.Clipped_Sine[3].deflt;
                m_SettingPWF[1].param5 = m_PWF_Table.Clipped_Sine[4].deflt;
                m_SettingPWF[1].param6 = m_PWF_Table.Clipped_Sine[5].deflt;
                m_SettingPWF[1].inf1 = false;
                m_SettingPWF[1].inf2 = false;
            }

            {
                //CF_Ctrl_Sine
                m_SettingPWF[2].num = 2;
                m_SettingPWF[2].waveform = m_PWF_Table.CF_Ctrl_Sine[0].waveform;
                m_SettingPWF[2].param1 = m_PWF_Table.CF_Ctrl_Sine[0].deflt;
                m_SettingPWF[2].param2 = m_PWF_Table.CF_Ctrl_Sine[1].deflt;
                m_SettingPWF[2].param3 = m_PWF_Table.CF_Ctrl_Sine[2].deflt;
                m_SettingPWF[2].param4 = m_PWF_Table.CF_Ctrl_Sine[3].deflt;
                m_SettingPWF[2].param5 = m_PWF_Table.CF_Ctrl_Sine[4].deflt;
                m_SettingPWF[2].param6 = m_PWF_Table.CF_Ctrl_Sine[5].deflt;
                m_SettingPWF[2].inf1 = false;
                m_SettingPWF[2].inf2 = false;
            }

            {
                //Angle_Ctrl_Sine
                m_SettingPWF[3].num = 3;
                m_SettingPWF[3].waveform = m_PWF_Table.Angle_Ctrl_Sine[0].waveform;
                m_SettingPWF[3].param1 = m_PWF_Table.Angle_Ctrl_Sine[0].deflt;
                m_SettingPWF[3].param2 = m_PWF_Table.Angle_Ctrl_Sine[1].deflt;
                m_SettingPWF[3].param3 = m_PWF_Table.Angle_Ctrl_Sine[2].deflt;
                m_SettingPWF[3].param4 = m_PWF_Table.Angle_Ctrl_Sine[3].deflt;
                m_SettingPWF[3].param5 = m_PWF_Table.Angle_Ctrl_Sine[4].deflt;
                m_SettingPWF[3].param6 = m_PWF_Table.Angle_Ctrl_Sine[5].deflt;
                m_SettingPWF[3].inf1 = false;
                m_SettingPWF[3].inf2 = false;
            }

            {
                //Staircase_Sine
                m_SettingPWF[4].num = 4;
                // Record 4 is the only waveform for which UpSettingPWF reads the flag fields from
                // the file; here both start false like the others.
                m_SettingPWF[4].waveform = m_PWF_Table.Staircase_Sine[0].waveform;
                m_SettingPWF[4].param1 = m_PWF_Table.Staircase_Sine[0].deflt;
                m_SettingPWF[4].param2 = m_PWF_Table.Staircase_Sine[1].deflt;
                m_SettingPWF[4].param3 = m_PWF_Table.Staircase_Sine[2].deflt;
                m_SettingPWF[4].param4 = m_PWF_Table.Staircase_Sine[3].deflt;
                m_SettingPWF[4].param5 = m_PWF_Table.Staircase_Sine[4].deflt;
                m_SettingPWF[4].param6 = m_PWF_Table.Staircase_Sine[5].deflt;
                m_SettingPWF[4].inf1 = false;
                m_SettingPWF[4].inf2 = false;
            }

            {
                //Multi_Cycle_Sine
                m_SettingPWF[5].num = 5;
                m_SettingPWF[5].waveform = m_PWF_Table.Multi_Cycle_Sine[0].waveform;
                m_SettingPWF[5].param1 = m_PWF_Table.Multi_Cycle_Sine[0].deflt;
                m_SettingPWF[5].param2 = m_PWF_Table.Multi_Cycle_Sine[1].deflt;
                m_SettingPWF[5].param3 = m_PWF_Table.Multi_Cycle_Sine[2].deflt;
                m_SettingPWF[5].param4 = m_PWF_Table.Multi_Cycle_Sine[3].deflt;
                m_SettingPWF[5].param5 = m_PWF_Table.Multi_Cycle_Sine[4].deflt;
                m_SettingPWF[5].param6 = m_PWF_Table.Multi_Cycle_Sine[5].deflt;
                m_SettingPWF[5].inf1 = false;
                m_SettingPWF[5].inf2 = false;
            }

            {
                //On_Ph_Ctrl_Sine
                m_SettingPWF[6].num = 6;
                m_SettingPWF[6].waveform = m_PWF_Table.On_Ph_Ctrl_Sine[0].waveform;
                m_SettingPWF[6].param1 = m_PWF_Table.On_Ph_Ctrl_Sine[0].deflt;
                m_SettingPWF[6].param2 = m_PWF_Table.On_Ph_Ctrl_Sine[1].deflt;
                m_SettingPWF[6].param3 = m_PWF_Table.On_Ph_Ctrl_Sine[2].deflt;
                m_SettingPWF[6].param4 = m_PWF_Table.On_Ph_Ctrl_Sine[3].deflt;
                m_SettingPWF[6].param5 = m_PWF_Table.On_Ph_Ctrl_Sine[4].deflt;
                m_SettingPWF[6].param6 = m_PWF_Table.On_Ph_Ctrl_Sine[5].deflt;
                m_SettingPWF[6].inf1 = false;
                m_SettingPWF[6].inf2 = false;
            }

            {
                //Off_Ph_Ctrl_Sine
                m_SettingPWF[7].num = 7;
                m_SettingPWF[7].waveform = m_PWF_Table.Off_Ph_Ctrl_Sine[0].waveform;
                m_SettingPWF[7].param1 = m_PWF_Table.Off_Ph_Ctrl_Sine[0].deflt;
                m_SettingPWF[7].param2 = m_PWF_Table.Off_Ph_Ctrl_Sine[1].deflt;
                m_SettingPWF[7].param3 = m_PWF_Table.Off_Ph_Ctrl_Sine[2].deflt;
                m_SettingPWF[7].param4 = m_PWF_Table.Off_Ph_Ctrl_Sine[3].deflt;
                m_SettingPWF[7].param5 = m_PWF_Table.Off_Ph_Ctrl_Sine[4].deflt;
                m_SettingPWF[7].param6 = m_PWF_Table.Off_Ph_Ctrl_Sine[5].deflt;
                m_SettingPWF[7].inf1 = false;
                m_SettingPWF[7].inf2 = false;
            }

            {
                //Chattering_On_Sine
                m_SettingPWF[8].num = 8;
                m_SettingPWF[8].waveform = m_PWF_Table.Chattering_On_Sine[0].waveform;
                m_SettingPWF[8].param1 = m_PWF_Table.Chattering_On_Sine[0].deflt;
                m_SettingPWF[8].param2 = m_PWF_Table.Chattering_On_Sine[1].deflt;
                m_SettingPWF[8].param3 = m_PWF_Table.Chattering_On_Sine[2].deflt;
                m_SettingPWF[8].param4 = m_PWF_Table.Chattering_On_Sine[3].deflt;
                m_SettingPWF[8].param5 = m_PWF_Table.Chattering_On_Sine[4].deflt;
                m_SettingPWF[8].param6 = m_PWF_Table.Chattering_On_Sine[5].deflt;
                m_SettingPWF[8].inf1 = false;
                m_SettingPWF[8].inf2 = false;
            }

            {
                //Chattering_Off_Sine
                m_SettingPWF[9].num = 9;
                m_SettingPWF[9].waveform = m_PWF_Table.Chattering_Off_Sine[0].waveform;
                m_SettingPWF[9].param1 = m_PWF_Table.Chattering_Off_Sine[0].deflt;
                m_SettingPWF[9].param2 = m_PWF_Table.Chattering_Off_Sine[1].deflt;
                m_SettingPWF[9].param3 = m_PWF_Table.Chattering_Off_Sine[2].deflt;
                m_SettingPWF[9].param4 = m_PWF_Table.Chattering_Off_Sine[3].deflt;
                m_SettingPWF[9].param5 = m_PWF_Table.Chattering_Off_Sine[4].deflt;
                m_SettingPWF[9].param6 = m_PWF_Table.Chattering_Off_Sine[5].deflt;
                m_SettingPWF[9].inf1 = false;
                m_SettingPWF[9].inf2 = false;
            }

            {
                //Gaussian_Pulse
                m_SettingPWF[10].num = 10;
                // Pulse-type records from 10 on use the same six-row layout as the sine records.
                m_SettingPWF[10].waveform = m_PWF_Table.Gaussian_Pulse[0].waveform;
                m_SettingPWF[10].param1 = m_PWF_Table.Gaussian_Pulse[0].deflt;
                m_SettingPWF[10].param2 = m_PWF_Table.Gaussian_Pulse[1].deflt;
                m_SettingPWF[10].param3 = m_PWF_Table.Gaussian_Pulse[2].deflt;
                m_SettingPWF[10].param4 = m_PWF_Table.Gaussian_Pulse[3].deflt;
                m_SettingPWF[10].param5 = m_PWF_Table.Gaussian_Pulse[4].deflt;
                m_SettingPWF[10].param6 = m_PWF_Table.Gaussian_Pulse[5].deflt;
                m_SettingPWF[10].inf1 = false;
                m_SettingPWF[10].inf2 = false;
            }

            {
                //Lorentz_Pulse
                m_SettingPWF[11].num = 11;
                m_SettingPWF[11].waveform = m_PWF_Table.Lorentz_Pulse[0].waveform;
                m_SettingPWF[11].param1 = m_PWF_Table.Lorentz_Pulse[0].deflt;
                m_SettingPWF[11].param2 = m_PWF_Table.Lorentz_Pulse[1].deflt;
                m_SettingPWF[11].param3 = m_PWF_Table.Lorentz_Pulse[2].deflt;
                m_SettingPWF[11].param4 = m_PWF_Table.Lorentz_Pulse[3].deflt;
                m_SettingPWF[11].param5 = m_PWF_Table.Lorentz_Pulse[4].deflt;
                m_SettingPWF[11].param6 = m_PWF_Table.Lorentz_Pulse[5].deflt;
                m_SettingPWF[11].inf1 = false;
                m_SettingPWF[11].inf2 = false;
            }

            {
                //Haversine
                m_SettingPWF[12].num = 12;
                m_SettingPWF[12].waveform = m_PWF_Table.Haversine[0].waveform;
                m_SettingPWF[12].param1 = m_PWF_Table.Haversine[0].deflt;
                m_SettingPWF[12].param2 = m_PWF_Table.Haversine[1].deflt;
                m_SettingPWF[12].param3 = m_PWF_Table.Haversine[2].deflt;
                m_SettingPWF[12].param4 = m_PWF_Table.Haversine[3].deflt;
                m_SettingPWF[12].param5 = m_PWF_Table.Haversine[4].deflt;
                m_SettingPWF[12].param6 = m_PWF_Table.Haversine[5].deflt;
                m_SettingPWF[12].inf1 = false;
                m_SettingPWF[12].inf2 = false;
            }

            {
                //Half_Sine_Pulse
                m_SettingPWF[13].num = 13;
                m_SettingPWF[13].waveform = m_PWF_Table.Half_Sine_Pulse[0].waveform;
                m_SettingPWF[13].param1 = m_PWF_Table.Half_Sine_Pulse[0].deflt;
                m_SettingPWF[13].param2 = m_PWF_Table.Half_Sine_Pulse[1].deflt;
                m_SettingPWF[13].param3 = m_PWF_Table.Half_Sine_Pulse[2].deflt;
                m_SettingPWF[13].param4 = m_PWF_Table.Half_Sine_Pulse[3].deflt;
                m_SettingPWF[13].param5 = m_PWF_Table.Half_Sine_Pulse[4].deflt;
                m_SettingPWF[13].param6 = m_PWF_Table.Half_Sine_Pulse[5].deflt;
                m_SettingPWF[13].inf1 = false;
                m_SettingPWF[13].inf2 = false;
            }

            {
                //Trapezoid_Pulse
                m_SettingPWF[14].num = 14;
                m_SettingPWF[14].waveform = m_PWF_Table.Trapezoid_Pulse[0].waveform;
                m_SettingPWF[14].param1 = m_PWF_Table.Trapezoid_Pulse[0].deflt;
                m_SettingPWF[14].param2 = m_PWF_Table.Trapezoid_Pulse[1].deflt;
                m_SettingPWF[14].param3 = m_PWF_Table.Trapezoid_Pulse[2].deflt;
                m_SettingPWF[14].param4 = m_PWF_Table.Trapezoid_Pulse[3].deflt;
                m_SettingPWF[14].param5 = m_PWF_Table.Trapezoid_Pulse[4].deflt;
                m_SettingPWF[14].param6 = m_PWF_Table.Trapezoid_Pulse[5].deflt;
                m_SettingPWF[14].inf1 = false;
                m_SettingPWF[14].inf2 = false;
            }

            {
                //Sin_x_x
                m_SettingPWF[15].num = 15;
                m_SettingPWF[15].waveform = m_PWF_Table.Sin_x_x[0].waveform;
                m_SettingPWF[15].param1 = m_PWF_Table.Sin_x_x[0].deflt;
                m_SettingPWF[15].param2 = m_PWF_Table.Sin_x_x[1].deflt;
                m_SettingPWF[15].param3 = m_PWF_Table.Sin_x_x[2].deflt;
                m_SettingPWF[15].param4 = m_PWF_Table.Sin_x_x[3].deflt;
                m_SettingPWF[15].param5 = m_PWF_Table.Sin_x_x[4].deflt;
                m_SettingPWF[15].param6 = m_PWF_Table.Sin_x_x[5].deflt;
                m_SettingPWF[15].inf1 = false;
                m_SettingPWF[15].inf2 = false;
            }

            {
                //Exponential_Rise
                m_SettingPWF[16].num = 16;
                m_SettingPWF[16].waveform = m_PWF_Table.Exponential_Rise[0].waveform;
                m_SettingPWF[16].param1 = m_PWF_Table.Exponential_Rise[0].deflt;
                m_SettingPWF[16].param2 = m_PWF_Table.Exponential_Rise[1].deflt;
                m_SettingPWF[16].param3 = m_PWF_Table.Exponential_Rise[2].deflt;
                m_SettingPWF[16].param4 = m_PWF_Table.Exponential_Rise[3].deflt;
                m_SettingPWF[16].param5 = m_PWF_Table.Exponential_Rise[4].deflt;
                m_SettingPWF[16].param6 = m_PWF_Table.Exponential_Rise[5].deflt;
                m_SettingPWF[16].inf1 = false;
                m_SettingPWF[16].inf2 = false;
            }

            {
                //Exponential_Fall
                m_SettingPWF[17].num = 17;
                m_SettingPWF[17].waveform = m_PWF_Table.Exponential_Fall[0].waveform;
                m_SettingPWF[17].param1 = m_PWF_Table.Exponential_Fall[0].deflt;
                m_SettingPWF[17].param2 = m_PWF_Table.Exponential_Fall[1].deflt;
                m_SettingPWF[17].param3 = m_PWF_Table.Exponential_Fall[2].deflt;
                m_SettingPWF[17].param4 = m_PWF_Table.Exponential_Fall[3].deflt;
                m_SettingPWF[17].param5 = m_PWF_Table.Exponential_Fall[4].deflt;
                m_SettingPWF[17].param6 = m_PWF_Table.Exponential_Fall[5].deflt;
                m_SettingPWF[17].inf1 = false;
                m_SettingPWF[17].inf2 = false;
            }

            {
                //Second_LPF_Step
                m_SettingPWF[18].num = 18;
                m_SettingPWF[18].waveform = m_PWF_Table.Second_LPF_Step[0].waveform;
                m_SettingPWF[18].param1 = m_PWF_Table.Second_LPF_Step[0].deflt;
                m_SettingPWF[18].param2 = m_PWF_Table.Second_LPF_Step[1].deflt;
                m_SettingPWF[18].param3 = m_PWF_Table.Second_LPF_Step[2].deflt;
                m_SettingPWF[18].param4 = m_PWF_Table.Second_LPF_Step[3].deflt;
                m_SettingPWF[18].param5 = m_PWF_Table.Second_LPF_Step[4].deflt;
                m_SettingPWF[18].param6 = m_PWF_Table.Second_LPF_Step[5].deflt;
                m_SettingPWF[18].inf1 = false;
                m_SettingPWF[18].inf2 = false;
            }

            {
                //Damped_Oscillation
                m_SettingPWF[19].num = 19;
                m_SettingPWF[19].waveform = m_PWF_Table.Damped_Oscillation[0].waveform;
                m_SettingPWF[19].param1 = m_PWF_Table.Damped_Oscillation[0].deflt;
                m_SettingPWF[19].param2 = m_PWF_Table.Damped_Oscillation[1].deflt;
                m_SettingPWF[19].param3 = m_PWF_Table.Damped_Oscillation[2].deflt;
                m_SettingPWF[19].param4 = m_PWF_Table.Damped_Oscillation[3].deflt;
                m_SettingPWF[19].param5 = m_PWF_Table.Damped_Oscillation[4].deflt;
                m_SettingPWF[19].param6 = m_PWF_Table.Damped_Oscillation[5].deflt;
                m_SettingPWF[19].inf1 = false;
                m_SettingPWF[19].inf2 = false;
            }

            {
                //Oscillation_Surge
                m_SettingPWF[20].num = 20;
                m_SettingPWF[20].waveform = m_PWF_Table.Oscillation_Surge[0].waveform;
                m_SettingPWF[20].param1 = m_PWF_Table.Oscillation_Surge[0].deflt;
                m_SettingPWF[20].param2 = m_PWF_Table.Oscillation_Surge[1].deflt;
                m_SettingPWF[20].param3 = m_PWF_Table.Oscillation_Surge[2].deflt;
                m_SettingPWF[20].param4 = m_PWF_Table.Oscillation_Surge[3].deflt;
                m_SettingPWF[20].param5 = m_PWF_Table.Oscillation_Surge[4].deflt;
                m_SettingPWF[20].param6 = m_PWF_Table.Oscillation_Surge[5].deflt;
                m_SettingPWF[20].inf1 = false;
                m_SettingPWF[20].inf2 = false;
            }

            {
                //Pulse_Surge
                m_SettingPWF[21].num = 21;
                m_SettingPWF[21].waveform = m_PWF_Table.Pulse_Surge[0].waveform;
                m_SettingPWF[21].param1 = m_PWF_Table.Pulse_Surge[0].deflt;
                m_SettingPWF[21].param2 = m_PWF_Table.Pulse_Surge[1].deflt;
                m_SettingPWF[21].param3 = m_PWF_Table.Pulse_Surge[2].deflt;
                m_SettingPWF[21].param4 = m_PWF_Table.Pulse_Surge[3].deflt;
                m_SettingPWF[21].param5 = m_PWF_Table.Pulse_Surge[4].deflt;
                m_SettingPWF[21].param6 = m_PWF_Table.Pulse_Surge[5].deflt;
                m_SettingPWF[21].inf1 = false;
                m_SettingPWF[21].inf2 = false;
            }

            {
                //Trapezoid_with_Offset
                m_SettingPWF[22].num = 22;
                m_SettingPWF[22].waveform = m_PWF_Table.Trapezoid_with_Offset[0].waveform;
                m_SettingPWF[22].param1 = m_PWF_Table.Trapezoid_with_Offset[0].deflt;
                m_SettingPWF[22].param2 = m_PWF_Table.Trapezoid_with_Offset[1].deflt;
                m_SettingPWF[22].param3 = m_PWF_Table.Trapezoid_with_Offset[2].deflt;
                m_SettingPWF[22].param4 = m_PWF_Table.Trapezoid_with_Offset[3].deflt;
                m_SettingPWF[22].param5 = m_PWF_Table.Trapezoid_with_Offset[4].deflt;
                m_SettingPWF[22].param6 = m_PWF_Table.Trapezoid_with_Offset[5].deflt;
                m_SettingPWF[22].inf1 = false;
                m_SettingPWF[22].inf2 = false;
            }

            {
                //Half_Sine_Edge_Pulse
                m_SettingPWF[23].num = 23;
                m_SettingPWF[23].waveform = m_PWF_Table.Half_Sine_Edge_Pulse[0].waveform;
                m_SettingPWF[23].param1 = m_PWF_Table.Half_Sine_Edge_Pulse[0].deflt;
                m_SettingPWF[23].param2 = m_PWF_Table.Half_Sine_Edge_Pulse[1].deflt;
                m_SettingPWF[23].param3 = m_PWF_Table.Half_Sine_Edge_Pulse[2].deflt;
                m_SettingPWF[23].param4 = m_PWF_Table.Half_Sine_Edge_Pulse[3].deflt;
                m_SettingPWF[23].param5 = m_PWF_Table.Half_Sine_Edge_Pulse[4].deflt;
                m_SettingPWF[23].param6 = m_PWF_Table.Half_Sine_Edge_Pulse[5].deflt;
                m_SettingPWF[23].inf1 = false;
                m_SettingPWF[23].inf2 = false;
            }

            {
                //Double_Pulse
                m_SettingPWF[24].num = 24;
                m_SettingPWF[24].waveform = m_PWF_Table.Double_Pulse[0].waveform;
                m_SettingPWF[24].param1 = m_PWF_Table.Double_Pulse[0].deflt;
                m_SettingPWF[24].param2 = m_PWF_Table.Double_Pulse[1].deflt;
                m_SettingPWF[24].param3 = m_PWF_Table.Double_Pulse[2].deflt;
                m_SettingPWF[24].param4 = m_PWF_Table.Double_Pulse[3].deflt;
                m_SettingPWF[24].param5 = m_PWF_Table.Double_Pulse[4].deflt;
                m_SettingPWF[24].param6 = m_PWF_Table.Double_Pulse[5].deflt;
                m_SettingPWF[24].inf1 = false;
                m_SettingPWF[24].inf2 = false;
            }

            {
                //Bottom_Referenced_Ramp
                m_SettingPWF[25].num = 25;
                // Index 25 is the last slot of the 26-element array and the highest ID that
                // UpSettingPWF accepts.
                m_SettingPWF[25].waveform = m_PWF_Table.Bottom_Referenced_Ramp[0].waveform;
                m_SettingPWF[25].param1 = m_PWF_Table.Bottom_Referenced_Ramp[0].deflt;
                m_SettingPWF[25].param2 = m_PWF_Table.Bottom_Referenced_Ramp[1].deflt;
                m_SettingPWF[25].param3 = m_PWF_Table.Bottom_Referenced_Ramp[2].deflt;
                m_SettingPWF[25].param4 = m_PWF_Table.Bottom_Referenced_Ramp[3].deflt;
                m_SettingPWF[25].param5 = m_PWF_Table.Bottom_Referenced_Ramp[4].deflt;
                m_SettingPWF[25].param6 = m_PWF_Table.Bottom_Referenced_Ramp[5].deflt;
                m_SettingPWF[25].inf1 = false;
                m_SettingPWF[25].inf2 = false;
            }

        }

        // パラメータ定義値を設定
        public void SetPWFParamDef(DataCommon.EnumPWFWaveformID waveform)
        {
            // Points m_PWFBufferDef at the table of the given waveform; the selection stays until
            // the next call.
            switch (waveform)
            {
            case DataCommon.EnumPWFWaveformID.Unbalanced_Sine	://0
                m_PWFBufferDef = m_PWF_Table.Unbalanced_Sine ;	//Unbalanced_Sine             
                break ;
            case DataCommon.EnumPWFWaveformID.Clipped_Sine		://1
                m_PWFBufferDef = m_PWF_Table.Clipped_Sine ;		//Clipped_Sine                
                break ;
            case DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine		://2
                m_PWFBufferDef = m_PWF_Table.CF_Ctrl_Sine ;		//CF_Ctrl_Sine                
                break ;
            case DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine	://3
                m_PWFBufferDef = m_PWF_Table.Angle_Ctrl_Sine ;	//Angle_Ctrl_Sine             
                break ;
            case DataCommon.EnumPWFWaveformID.Staircase_Sine	://4
                m_PWFBufferDef = m_PWF_Table.Staircase_Sine ;	//Staircase_Sine              
                break ;
            case DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine	://5
                m_PWFBufferDef = m_PWF_Table.Multi_Cycle_Sine ;	//Multi_Cycle_Sine            
                break ;
            case DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine	://6
                m_PWFBufferDef = m_PWF_Table.On_Ph_Ctrl_Sine ;	//On_Ph_Ctrl_Sine             
                break ;
            case DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine	://7
                m_PWFBufferDef = m_PWF_Table.Off_Ph_Ctrl_Sine ;	//Off_Ph_Ctrl_Sine            
                break ;
            case DataCommon.EnumPWFWaveformID.Chattering_On_Sine://8
                m_PWFBufferDef = m_PWF_Table.Chattering_On_Sine;//Chattering_On_Sine           
                break ;
            case DataCommon.EnumPWFWaveformID.Chattering_Off_Sine://9
                m_PWFBufferDef = m_PWF_Table.Chattering_Off_Sine ;//Chattering_Off_Sine       
                break ;
            case DataCommon.EnumPWFWaveformID.Gaussian_Pulse	://10
                m_PWFBufferDef = m_PWF_Table.Gaussian_Pulse ;	//Gaussian_Pulse              
                break ;
            case DataCommon.EnumPWFWaveformID.Lorentz_Pulse		://11
                m_PWFBufferDef = m_PWF_Table.Lorentz_Pulse ;	//Lorentz_Pulse               
                break ;
            case DataCommon.EnumPWFWaveformID.Haversine			://12
                m_PWFBufferDef = m_PWF_Table.Haversine ;		//Haversine                   
                break ;
            case DataCommon.EnumPWFWaveformID.Half_Sine_Pulse	://13
                m_PWFBufferDef = m_PWF_Table.Half_Sine_Pulse ;	//Half_Sine_Pulse             
                break ;
            case DataCommon.EnumPWFWaveformID.Trapezoid_Pulse	://14
                m_PWFBufferDef = m_PWF_Table.Trapezoid_Pulse ;	//Trapezoid_Pulse             
                break ;
            case DataCommon.EnumPWFWaveformID.Sin_x_x			://15
                m_PWFBufferDef = m_PWF_Table.Sin_x_x ;			//Sin_x_x                     
                break ;
            case DataCommon.EnumPWFWaveformID.Exponential_Rise	://16
                m_PWFBufferDef = m_PWF_Table.Exponential_Rise ;	//Exponential_Rise            
                break ;
            case DataCommon.EnumPWFWaveformID.Exponential_Fall	://17
                m_PWFBufferDef = m_PWF_Table.Exponential_Fall ;	//Exponential_Fall            
                break ;
            case DataCommon.EnumPWFWaveformID.Second_LPF_Step	://18
                m_PWFBufferDef = m_PWF_Table.Second_LPF_Step ;	//Second_LPF_Step             
                break ;
            case DataCommon.EnumPWFWaveformID.Damped_Oscillation://19
                m_PWFBufferDef = m_PWF_Table.Damped_Oscillation ;//Damped_Oscillation        
                break ;
            case DataCommon.EnumPWFWaveformID.Oscillation_Surge	://20
                m_PWFBufferDef = m_PWF_Table.Oscillation_Surge ;//Oscillation_Surge          
                break ;
            case DataCommon.EnumPWFWaveformID.Pulse_Surge		://21
                m_PWFBufferDef = m_PWF_Table.Pulse_Surge ;		//Pulse_Surge                 
                break ;
            case DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset://22
                m_PWFBufferDef = m_PWF_Table.Trapezoid_with_Offset ;//Trapezoid_with_Offset   
                break ;
            case DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse://23
                m_PWFBufferDef = m_PWF_Table.Half_Sine_Edge_Pulse ;//Half_Sine_Edge_Pulse   
                break ;
            case DataCommon.EnumPWFWaveformID.Double_Pulse		://24
                m_PWFBufferDef = m_PWF_Table.Double_Pulse ;		//Double_Pulse                
                break ;
            case DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp://25
                m_PWFBufferDef = m_PWF_Table.Bottom_Referenced_Ramp ;//Bottom_Referenced_Ramp
                break ;
            // Unlisted IDs keep the previous selection, so later calls read the earlier table.
            default:
                break ;
            }
        }

        // パラメータ定義値を取得（画面更新や、指定値等の確認で使用）
        public void GetPWFParamDef(DataCommon.EnumPWFWaveformID waveform, int param , out DataCommon.tagPWFDataRange range)
        {
            // The waveform argument is not consulted; the row comes from whichever table
            // SetPWFParamDef last selected.
            range = m_PWFBufferDef[param];
        }

        // パラメータ名を取得
        public void GetPWFParaNameDef(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param, out string strName)
        {
            // An unlisted waveform leaves the name empty.
            strName = "";

            // Unlike the other getters, this reads the waveform's own table directly, so it does
            // not depend on SetPWFParamDef.
            switch (waveform)
            {
            case DataCommon.EnumPWFWaveformID.Unbalanced_Sine	://0
                strName = m_PWF_Table.Unbalanced_Sine[(int)param].param_name;             
                break;
            case DataCommon.EnumPWFWaveformID.Clipped_Sine		://1
                strName = m_PWF_Table.Clipped_Sine[(int)param].param_name;                
                break;
            case DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine		://2
                strName = m_PWF_Table.CF_Ctrl_Sine[(int)param].param_name;                
                break;
            case DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine	://3
                strName = m_PWF_Table.Angle_Ctrl_Sine[(int)param].param_name;             
                break;
            case DataCommon.EnumPWFWaveformID.Staircase_Sine	://4
                strName = m_PWF_Table.Staircase_Sine[(int)param].param_name;              
                break;
            case DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine	://5
                strName = m_PWF_Table.Multi_Cycle_Sine[(int)param].param_name;            
                break;
            case DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine	://6
                strName = m_PWF_Table.On_Ph_Ctrl_Sine[(int)param].param_name;             
                break;
            case DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine	://7
                strName = m_PWF_Table.Off_Ph_Ctrl_Sine[(int)param].param_name;            
                break;
            case DataCommon.EnumPWFWaveformID.Chattering_On_Sine://8
                strName = m_PWF_Table.Chattering_On_Sine[(int)param].param_name;          
                break;
            case DataCommon.EnumPWFWaveformID.Chattering_Off_Sine://9
                strName = m_PWF_Table.Chattering_Off_Sine[(int)param].param_name;        
                break;
            case DataCommon.EnumPWFWaveformID.Gaussian_Pulse	://10
                strName = m_PWF_Table.Gaussian_Pulse[(int)param].param_name;              
            break;
            case DataCommon.EnumPWFWaveformID.Lorentz_Pulse		://11
                strName = m_PWF_Table.Lorentz_Pulse[(int)param].param_name;               
                break;
            case DataCommon.EnumPWFWaveformID.Haversine			://12
                strName = m_PWF_Table.Haversine[(int)param].param_name;                   
                break;
            case DataCommon.EnumPWFWaveformID.Half_Sine_Pulse	://13
                strName = m_PWF_Table.Half_Sine_Pulse[(int)param].param_name;             
                break;
            case DataCommon.EnumPWFWaveformID.Trapezoid_Pulse	://14
                strName = m_PWF_Table.Trapezoid_Pulse[(int)param].param_name;             
                break;
            case DataCommon.EnumPWFWaveformID.Sin_x_x			://15
                strName = m_PWF_Table.Sin_x_x[(int)param].param_name;                     
                break;
            case DataCommon.EnumPWFWaveformID.Exponential_Rise	://16
                strName = m_PWF_Table.Exponential_Rise[(int)param].param_name;            
                break;
            case DataCommon.EnumPWFWaveformID.Exponential_Fall	://17
                strName = m_PWF_Table.Exponential_Fall[(int)param].param_name;            
                break;
            case DataCommon.EnumPWFWaveformID.Second_LPF_Step	://18
                strName = m_PWF_Table.Second_LPF_Step[(int)param].param_name;             
                break;
            case DataCommon.EnumPWFWaveformID.Damped_Oscillation://19
                strName = m_PWF_Table.Damped_Oscillation[(int)param].param_name;        
                break;
            case DataCommon.EnumPWFWaveformID.Oscillation_Surge	://20
                strName = m_PWF_Table.Oscillation_Surge[(int)param].param_name;          
                break;
            case DataCommon.EnumPWFWaveformID.Pulse_Surge		://21
                strName = m_PWF_Table.Pulse_Surge[(int)param].param_name;                 
                break;
            case DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset://22
                strName = m_PWF_Table.Trapezoid_with_Offset[(int)param].param_name;   
                break;
            case DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse://23
                strName = m_PWF_Table.Half_Sine_Edge_Pulse[(int)param].param_name;   
                break;
            case DataCommon.EnumPWFWaveformID.Double_Pulse		://24
                strName = m_PWF_Table.Double_Pulse[(int)param].param_name;                
                break;
            case DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp://25
                strName = m_PWF_Table.Bottom_Referenced_Ramp[(int)param].param_name;
                break;
            default:
                break;
            }
        }

        // フォーマット変更したパラメータ設定値
        public void GetPWFParaVal(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param, out string strVal)
        {
            // Locks on the instance; GetPWFParaDef takes the same lock, so the two do not run at
            // once.
            lock (this)
            {
                // Reading also stamps num with the waveform ID.
                m_SettingPWF[(int)waveform].num = (int)waveform;
                strVal = "";

                string sWork = "";
                int isBuf = -1;
                isBuf = GetSettingPWFVal(waveform, param);

                // The digit count comes from the selected table, so the formatting matches the
                // waveform only after SetPWFParamDef for it.
                Utility.Tool.DataToString(out sWork, isBuf, (int)m_PWFBufferDef[(int)param].digits);
                strVal = sWork;
            }
        }

        // フォーマット変更したパラメータデフォルト値
        public void GetPWFParaDef(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param, out string strVal)
        {
            // Formats the table default rather than the stored value; used to show what a reset
            // would restore.
            lock (this)
            {
                strVal = "";

                string sWork = "";
                int isBuf = -1;
                // Despite the name, this reads the default from m_PWFBufferDef, not from
                // m_SettingPWF.
                isBuf = GetSettingPWFDef(waveform, param);

                Utility.Tool.DataToString(out sWork, isBuf, (int)m_PWFBufferDef[(int)param].digits);
                strVal = sWork;
            }
        }

        /// <summary>
        /// Returns the deflt field of the selected table row for param.
        /// </summary>
        public int GetSettingPWFDef(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param)
        {
            DataCommon.tagPWFDataRange range;
            GetPWFParamDef(waveform, (int)param, out range);
            return range.deflt;

        }

        /// <summary>
        /// Raw form of GetSettingPWF; IDs other than param1..param6 return 0.
        /// </summary>
        public int GetSettingPWFVal(DataCommon.EnumPWFWaveformID waveform, DataCommon.EnumPWFParaID param)
        {
            int iRtn = 0;
            if (param == DataCommon.EnumPWFParaID.param1)
            {
                iRtn = m_SettingPWF[(int)waveform].param1;
            }
            else if (param == DataCommon.EnumPWFParaID.param2)
            {
                iRtn = m_SettingPWF[(int)waveform].param2;
            }
            else if (param == DataCommon.EnumPWFParaID.param3)
            {
                iRtn = m_SettingPWF[(int)waveform].param3;
            }
            else if (param == DataCommon.EnumPWFParaID.param4)
            {
                iRtn = m_SettingPWF[(int)waveform].param4;
            }
            else if (param == DataCommon.EnumPWFParaID.param5)
            {
                iRtn = m_SettingPWF[(int)waveform].param5;
            }
            else if (param == DataCommon.EnumPWFParaID.param6)
            {
                iRtn = m_SettingPWF[(int)waveform].param6;
            }
            return iRtn;
        }

        /// <summary>
        /// Loads one waveform record from split text: field 0 is the ID, 1 the name, 2..7
        /// param1..param6, and, for ID 4 only, 8 and 9 the flags.
        /// </summary>
        public bool UpSettingPWF(string[] fileData)
        {
            // int.Parse throws on non-numeric text, so a malformed ID fails with an exception
            // rather than false.
            int ibuf = int.Parse(fileData[0].ToString());

            // IDs outside 0..25 are rejected before any record is touched.
            if ((ibuf < 0) || (ibuf > 25))
            {
                return false;
            }

            // Must precede the SetSettingPWF calls, which take their ranges from the selected
            // table.
            SetPWFParamDef((DataCommon.EnumPWFWaveformID)(ibuf));

            m_SettingPWF[ibuf].num = ibuf;

            // The name is stored before any value is checked, and later rejections leave it in
            // place.
            m_SettingPWF[ibuf].waveform = fileData[1].ToString();
            if (fileData[2].ToString() != "None")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param1, fileData[2].ToString());
            }
            if (fileData[2].ToString() != "Inf")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param1, fileData[2].ToString());
            }
            if (fileData[3].ToString() != "None")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param2, fileData[3].ToString());
            }
            if (fileData[3].ToString() != "Inf")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param2, fileData[3].ToString());
            }
            // Return values of SetSettingPWF are ignored: a value outside its range keeps the old
            // one, and "None" fields are skipped.
            if (fileData[4].ToString() != "None")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param3, fileData[4].ToString());
            }
            if (fileData[5].ToString() != "None")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param4, fileData[5].ToString());
            }
            if (fileData[6].ToString() != "None")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param5, fileData[6].ToString());
            }
            if (fileData[7].ToString() != "None")
            {
                SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param6, fileData[7].ToString());
            }
            // Both flags are cleared for every waveform and set again below only for ID 4.
            SetSettingPWFInf((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.inf1, false);
            SetSettingPWFInf((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.inf2, false);

            // ID 4 has its own file layout, handled below.
            if (ibuf == 4)
            {
                // A missing field 3 means the single value in field 2 is param2; param1 then takes
                // the table default from row 0.
                if (fileData[3].ToString() == "None")
                {
                    DataCommon.tagPWFDataRange def ;
                    GetPWFParamDef((DataCommon.EnumPWFWaveformID)ibuf, 0, out def);

                    SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param1, def.deflt.ToString());
                    SetSettingPWF((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.param2, fileData[2].ToString());
                }

                // ID 4 records need at least 10 fields, since fields 8 and 9 are read here; "Inf"
                // sets the matching flag.
                if (fileData[8].ToString() == "Inf")
                {
                    SetSettingPWFInf((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.inf1, true);
                }
                if (fileData[9].ToString() == "Inf")
                {
                    SetSettingPWFInf((DataCommon.EnumPWFWaveformID)(ibuf), DataCommon.EnumPWFParaID.inf2, true);
                }
            }

            return true;
        }
#endregion
    }
}

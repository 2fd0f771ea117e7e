/*
 * Holds a two-channel remote settings model: a table of ranges, defaults, digit counts and command
 * words loaded from XML, and a setting record with one block per channel. Setters parse user text
 * through DataRangeChecker against the table ranges and store scaled integers or decimals, keeping
 * frequency, period and the infinite-period flag in step. Getters turn the stored values back into
 * display text with engineering suffixes via EngNum2, GetDigits and LocalFmt, or into command text
 * built from the table's command arrays. Public members lock on the instance, and setting changes
 * post a notice to the parent form through BeginInvoke, so Initialize must run before loading,
 * saving or setting.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;
using System.Xml.Serialization;

namespace DataRemote
{
    public class DataRemoteMgr
    {
        /// <summary>
        /// Address appended after Recall and Store command words by GetCommandOpe; it is read and
        /// written only under the instance lock through the OpeAddr property.
        /// </summary>
        protected byte m_RmtOpeAddr;
        /// <summary>
        /// Ranges, defaults, digit counts and command words, indexed by casting EnumCommonDataID or
        /// EnumRmtOpeCmd to int, so each array must hold an entry for every id used. LoadFileTable
        /// replaces it as a whole, and only after validation.
        /// </summary>
        protected tagDataTable m_Table = new tagDataTable();
        /// <summary>
        /// Current values, with cmn for channel 1, cmnch2 for channel 2, and the model. Numbers are
        /// kept scaled (long, int or decimal). ClearSettingData fills it with defaults and
        /// LoadFileSetting replaces it.
        /// </summary>
        protected tagDataSetting m_Setting = new tagDataSetting();
        public DataRemoteMgr()
        {
        }
        ~DataRemoteMgr()
        {
        }
        #region 公開メソッド
        // 初期化
        public void Initialize(Form Parent, ref DataCommon.DataCommonMgr CmnData)
        {
            // The parent form is used for message boxes raised by range checks and as the target
            // of BeginInvoke in ChangeRmtDataNotice; while it is null, notices are skipped without
            // error.
            m_frmParent = Parent;
            // The common data is dereferenced here for the model and later by LoadFileSetting and
            // SaveFileSetting, so this call must come before either of them.
            m_pCmnData = CmnData;

            // テーブルデータの設定
            ChangeModelDataType(CmnData.Model);
            // モードデータ設定クリア
            ClearSettingData();
        }
        // 終了
        public void Exit()
        {
        }
        // テーブルデータ読み込み
        public bool LoadFileTable(string filepath)
        {
            // The file is loaded into a local first and assigned to m_Table only after the
            // existence check, deserialisation and CheckValidate all pass, so any failure returns
            // false and leaves the current table in place. m_Setting is not re-defaulted here;
            // ClearSettingData copies the new defaults in.
            lock (this)
            {
                if (!File.Exists(filepath))
                {
                    return false;
                }
                tagDataTable oData;
                // The result is cast with as, so a null return or an object of another type both
                // become null and are rejected below.
                oData = Utility.Tool.LoadXmlEx(filepath, typeof(tagDataTable)) as tagDataTable;
                if (oData == null)
                {
                    return false;
                }
                if (!oData.CheckValidate())
                {
                    return false;
                }
                m_Table = oData;
            }
            return true;
        }
        // テーブルデータ保存
        public bool SaveFileTable(string filepath)
        {
            lock (this)
            {
                // The table is written while the lock is held, so a concurrent LoadFileTable
                // cannot replace it in the middle of the write; SaveXml's result is passed back as
                // the return value.
                if (!Utility.Tool.SaveXml(filepath, m_Table))
                {
                    return false;
                }
            }
            return true;
        }
        // モードデータ読み込み
        public bool LoadFileSetting(string filepath, ref string err_reason)
        {
            // Each failure sets err_reason to a resource text and returns false with m_Setting
            // unchanged. On success err_reason keeps whatever the caller passed in.
            lock (this)
            {
                if (!File.Exists(filepath))
                {
                    err_reason = CS_WF198x.Properties.Resources.FileLoadErr_NotExist;
                    return false;
                }
                tagDataSetting oData;
                oData = Utility.Tool.LoadXmlEx(filepath, typeof(tagDataSetting)) as tagDataSetting;
                if (oData == null)
                {
                    err_reason = CS_WF198x.Properties.Resources.FileLoadErr_Format;
                    return false;
                }
                if (!oData.CheckValidate())
                {
                    err_reason = CS_WF198x.Properties.Resources.FileLoadErr_Format;
                    return false;
                }
                // A file saved for another model is refused. The message shows the display text of
                // the model found in the file, not the current one.
                if (oData.model != m_pCmnData.Model)
                {
                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model,
                        DataCommon.EnumTextMgr.GetDispText(oData.model));
                    return false;
                }
                m_Setting = oData;
                // The notice is posted while the lock is still held. BeginInvoke only queues it,
                // so the handler runs later on the form's thread and not inside this lock.
                ChangeRmtDataNotice(EnumDataRmtNoticeID.Mode);
            }
            return true;
        }
        // モードデータ保存
        public bool SaveFileSetting(string filepath)
        {
            lock (this)
            {
                // The current model is stamped into the record before writing; LoadFileSetting
                // compares against this value. The stamp stays in m_Setting even when the write
                // fails.
                m_Setting.model = m_pCmnData.Model;
                if (!Utility.Tool.SaveXmlEx(filepath, m_Setting, 1))
                {
                    return false;
                }
            }
            return true;
        }
        // モード設定のデータをクリアする
        public void ClearSettingData()
        {
            // Copies each default from the table into both channels. Frequency limits, frequency
            // and period take defltlong; all other numeric fields take deflt. Channel 1 reads
            // cmn_rng and channel 2 reads cmn_rngch2, so the two channels can start from different
            // defaults.
            lock (this)
            {
                // Ch1
                m_Setting.cmn.freq_high = m_Table.cmn_rng[(int)EnumCommonDataID.freq_high].defltlong;
                m_Setting.cmn.freq_low = m_Table.cmn_rng[(int)EnumCommonDataID.freq_low].defltlong;
                m_Setting.cmn.volt_high = m_Table.cmn_rng[(int)EnumCommonDataID.volt_high].deflt;
                m_Setting.cmn.volt_low = m_Table.cmn_rng[(int)EnumCommonDataID.volt_low].deflt;
                m_Setting.cmn.phase_high = m_Table.cmn_rng[(int)EnumCommonDataID.phase_high].deflt;
                m_Setting.cmn.phase_low = m_Table.cmn_rng[(int)EnumCommonDataID.phase_low].deflt;
                m_Setting.cmn.duty_high = m_Table.cmn_rng[(int)EnumCommonDataID.duty_high].deflt;
                m_Setting.cmn.duty_low = m_Table.cmn_rng[(int)EnumCommonDataID.duty_low].deflt;
                m_Setting.cmn.freq = m_Table.cmn_rng[(int)EnumCommonDataID.freq].defltlong;
                // The period default is held as a long and divided by 10^11 into a decimal. For
                // example, a defltlong of 100000000000 gives period 1, and 50000000 gives 0.0005.
                decimal k = (decimal)m_Table.cmn_rng[(int)EnumCommonDataID.period].defltlong;
                m_Setting.cmn.period = k / (decimal)(100000000000L);
                // Function, polarity and amplitude range have no table default and are set to
                // fixed strings; the pair NORM and FS maps to combo index 0 in GetSettingComboBox,
                // which also makes GetSettingCommon show the full amplitude.
                m_Setting.cmn.fctn = "SIN";
                m_Setting.cmn.polarity = "NORM";
                m_Setting.cmn.amptd_rng = "FS";
                m_Setting.cmn.ampl = m_Table.cmn_rng[(int)EnumCommonDataID.ampl].deflt;
                m_Setting.cmn.offs = m_Table.cmn_rng[(int)EnumCommonDataID.ofs].deflt;
                m_Setting.cmn.phase = m_Table.cmn_rng[(int)EnumCommonDataID.phase].deflt;
                m_Setting.cmn.duty = m_Table.cmn_rng[(int)EnumCommonDataID.duty].deflt;
                // Ch2
                m_Setting.cmnch2.freq_high = m_Table.cmn_rngch2[(int)EnumCommonDataID.freq_high].defltlong;
                m_Setting.cmnch2.freq_low = m_Table.cmn_rngch2[(int)EnumCommonDataID.freq_low].defltlong;
                m_Setting.cmnch2.volt_high = m_Table.cmn_rngch2[(int)EnumCommonDataID.volt_high].deflt;
                m_Setting.cmnch2.volt_low = m_Table.cmn_rngch2[(int)EnumCommonDataID.volt_low].deflt;
                m_Setting.cmnch2.phase_high = m_Table.cmn_rngch2[(int)EnumCommonDataID.phase_high].deflt;
                m_Setting.cmnch2.phase_low = m_Table.cmn_rngch2[(int)EnumCommonDataID.phase_low].deflt;
                m_Setting.cmnch2.duty_high = m_Table.cmn_rngch2[(int)EnumCommonDataID.duty_high].deflt;
                m_Setting.cmnch2.duty_low = m_Table.cmn_rngch2[(int)EnumCommonDataID.duty_low].deflt;
                m_Setting.cmnch2.freq = m_Table.cmn_rngch2[(int)EnumCommonDataID.freq].defltlong;
                // k is reused for channel 2 with the same 10^11 scaling, now read from cmn_rngch2.
                k = (decimal)m_Table.cmn_rngch2[(int)EnumCommonDataID.period].defltlong;
                m_Setting.cmnch2.period = k / (decimal)(100000000000L);
                m_Setting.cmnch2.fctn = "SIN";
                m_Setting.cmnch2.polarity = "NORM";
                m_Setting.cmnch2.amptd_rng = "FS";
                m_Setting.cmnch2.ampl = m_Table.cmn_rngch2[(int)EnumCommonDataID.ampl].deflt;
                m_Setting.cmnch2.offs = m_Table.cmn_rngch2[(int)EnumCommonDataID.ofs].deflt;
                m_Setting.cmnch2.phase = m_Table.cmn_rngch2[(int)EnumCommonDataID.phase].deflt;
                m_Setting.cmnch2.duty = m_Table.cmn_rngch2[(int)EnumCommonDataID.duty].deflt;
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Both accessors take the same instance lock as GetCommandOpe, so an address change cannot
        /// land between that method's bounds check and its string formatting.
        /// </summary>
        public byte OpeAddr
        {
            get
            {
                lock (this)
                {
                    return (m_RmtOpeAddr);
                }
            }
            set
            {
                lock (this)
                {
                    m_RmtOpeAddr = value;
                }
            }
        }
        // オペレーションコマンド取得
        public bool GetCommandOpe(DataCommon.EnumRmtOpeCmd id, out string get)
        {
            // Builds operation command text from cmd_ope. Reset and Sync are sent as the bare
            // command word; Recall and Store get a space and the current address appended. Any
            // other id returns false with get left empty.
            lock (this)
            {
                get = "";

                // The bounds check guards the int cast used for indexing. For example, with a
                // four-entry cmd_ope an id of 4 or -1 returns false before any array access.
                if ((int)id < 0 || (int)id >= m_Table.cmd_ope.Length)
                {
                    return false;
                }

                if ((int)id == (int)DataCommon.EnumRmtOpeCmd.Reset 
                    || id == DataCommon.EnumRmtOpeCmd.Sync)
                {
                    get = m_Table.cmd_ope[(int)id];
                }
                else if (id == DataCommon.EnumRmtOpeCmd.Recall)
                {
                    // The address byte is formatted in decimal. For example, a command word ABC
                    // with address 5 becomes "ABC 5"; Store builds its text the same way.
                    get = string.Format("{0} {1}",
                        m_Table.cmd_ope[(int)id],
                        m_RmtOpeAddr);
                }
                else if (id == DataCommon.EnumRmtOpeCmd.Store)
                {
                    get = string.Format("{0} {1}",
                        m_Table.cmd_ope[(int)id],
                        m_RmtOpeAddr);
                }
                else
                {
                    return false;
                }
            }
            return (true);
        }
        /// <summary>
        /// Splits the number text at '.', reports the integer digit count in nX and the fraction
        /// digit count in nY, and returns a column budget. While the integer part is "0", nX stays
        /// 0 through the budget calculation and is set to 1 only at the end. EngNum2 uses the
        /// results to size the text it cuts with LocalFmt.
        /// </summary>
        public int GetDigits(string strData ,EnumCommonDataID id , out int nX , out int nY)
        {
            string[] nSplitData = strData.ToString().Split('.');
            nX = 0; nY = 0; int nColms = 0;

            for (int i = 0; i < nSplitData.Length; i++)
            {
                // A leading "0" (a value below 1) counts as zero integer digits for the budget, so
                // "0.25" is budgeted like a number with no integer part.
                if (i == 0 && nSplitData[0] != "0")
                {
                    nX = nSplitData[0].Length;
                }
                if (i == 1)
                {
                    nY = nSplitData[1].Length;
                }
            }

            //小数点から12桁までは表示する
			if (id == EnumCommonDataID.period && nY > 11)
			{
				// For period, a fraction longer than 11 digits is treated as having none, so the
				// budget below falls back to 11 whenever nX is under 4.
				nY = 0;
			}

            // With fewer than 4 integer digits the budget is always 11, because nY + (11 − nY) =
            // 11. Otherwise it is 15 minus all digits. For example, "2.5" gives nX 1, nY 1 and
            // returns 11, and "12345.67" gives nX 5, nY 2 and returns 8.
            if (nX + 11 < 15 )
            {
                int Col = 11 - nY;
                nColms = nY + Col;
            }
            else
            {
                nColms = 15 - (nX + nY);
            }

            // This runs after the budget so that "0.25" still returns 11 but reports nX as 1,
            // letting callers count the leading zero when they size the text.
            if (nSplitData[0] == "0")
            {
                nX = nSplitData[0].Length;
            }

            return nColms;
        }
        // 設定コモンデータ取得
        public void GetSettingCommon(EnumCommonDataID id, out string strCmd)
        {
            // Works in two passes. The first switch reads the stored value for id from channel 1
            // into val (int), val2 (long) or valp (decimal), or copies a string field straight
            // into strCmd. The second switch scales that value and formats it through EngNum2 or
            // DataToString. Digit counts come from cmn_rng.
            lock (this)
            {
                strCmd = "";
                int val = -1;
                long val2 = -1;
                decimal valp = -1;
                switch (id)
                {
                    // Ch1
                    case EnumCommonDataID.freq_high:
                        val2 = m_Setting.cmn.freq_high;
                        break;
                    case EnumCommonDataID.freq_low:
                        val2 = m_Setting.cmn.freq_low;
                        break;
                    case EnumCommonDataID.volt_high:
                        val = m_Setting.cmn.volt_high;
                        break;
                    case EnumCommonDataID.volt_low:
                        val = m_Setting.cmn.volt_low;
                        break;
                    case EnumCommonDataID.phase_high:
                        val = m_Setting.cmn.phase_high;
                        break;
                    case EnumCommonDataID.phase_low:
                        val = m_Setting.cmn.phase_low;
                        break;
                    case EnumCommonDataID.duty_high:
                        val = m_Setting.cmn.duty_high;
                        break;
                    case EnumCommonDataID.duty_low:
                        val = m_Setting.cmn.duty_low;
                        break;
                    case EnumCommonDataID.freq:
                        val2 = m_Setting.cmn.freq;
                        break;
                    case EnumCommonDataID.period:
                        valp = (decimal)m_Setting.cmn.period;
                        break;
                    case EnumCommonDataID.fctn:
                        strCmd = m_Setting.cmn.fctn;
                        break;
                    case EnumCommonDataID.polarity:
                        strCmd = m_Setting.cmn.polarity;
                        break;
                    case EnumCommonDataID.amptd_rng:
                        strCmd = m_Setting.cmn.amptd_rng;
                        break;
                    case EnumCommonDataID.ampl:
                        // The shown amplitude depends on the combo index from the channel 1
                        // polarity and range pair. Indexes 0 and 3 (FS with NORM or INV) show the
                        // stored value; the others show half of it with integer division, so a
                        // stored 10001 shows as 5000. GetSettingComboBox takes the same lock
                        // again, which Monitor allows on the same thread.
                        int i = 0;
                        GetSettingComboBox(0, out i);
                        if(i==0 || i == 3)
                        {
                            val = m_Setting.cmn.ampl;
                        }else
                        {
                            val = (int)m_Setting.cmn.ampl / 2;
                        }
                        
                        break;
                    case EnumCommonDataID.ofs:
                        val = m_Setting.cmn.offs;
                        break;
                    case EnumCommonDataID.phase:
                        val = m_Setting.cmn.phase;
                        break;
                    case EnumCommonDataID.duty:
                        val = m_Setting.cmn.duty;
                        break;
                    default:
                        val = -1;
                        break;
                }
                string get = "";
                int nDigits = 0;
                double dEng = 0;
                switch (id)
                {
                    case EnumCommonDataID.freq_high:
                    case EnumCommonDataID.freq_low:
                    case EnumCommonDataID.freq:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        // Frequency values are divided by 10^8 before formatting. For example, a
                        // stored 150000000 becomes 1.5; EngNum2 puts that in group 0, so no suffix
                        // letter is added.
                        dEng = (val2 / (Math.Pow(10, 8))); get = EngNum2(dEng, id , nDigits); strCmd = get;
                        break;
                    case EnumCommonDataID.period:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        // EngNum2 is given the stored period decimal as it is, at the scale that
                        // ClearSettingData and the setters produce.
                        dEng = (double)valp / (Math.Pow(10, 11)); get = EngNum2((double)valp, id, nDigits); strCmd = get;
                        break;
                    case EnumCommonDataID.ampl:
                    case EnumCommonDataID.ofs:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        // Amplitude and offset are divided by 10^4. For example, a stored 25000
                        // gives 2.5, and a stored 5000 gives 0.5, which EngNum2 scales to 500 in
                        // the m group.
                        dEng = (val / (Math.Pow(10, 4))); get = EngNum2(dEng,id, nDigits); strCmd = get;
                        break;
                    case EnumCommonDataID.phase_high:
                    case EnumCommonDataID.phase_low:
                    case EnumCommonDataID.phase:
                        // Phase values skip engineering notation and become plain fixed-point text
                        // at the table's digit count.
                        Utility.Tool.DataToString(out get, val, m_Table.cmn_rng[(int)id].digits);
                        strCmd = get;
                        break;
                    case EnumCommonDataID.fctn:
                    case EnumCommonDataID.polarity:
                    case EnumCommonDataID.amptd_rng:
                        // String fields were already copied into strCmd in the first switch, so
                        // nothing more is done here.
                        break;
                    default:
                        // volt and duty limits and duty are scaled by the table's digits (volt
                        // 1e3, duty 1e4). An id not handled above reaches this branch with val = −1.
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        dEng = (val / (double)Math.Pow(10, nDigits));
						get = EngNum2(dEng, id, nDigits); strCmd = get;
                        break;
                }
            }
        }

        // 設定コモンデータ取得
        public void GetSettingCommonCH2(EnumCommonDataID id, out string strCmd)
        {
            // Uses the same two-pass lookup as GetSettingCommon, but reads cmnch2 and passes index
            // 1 to GetSettingComboBox. Digit counts for scaling still come from cmn_rng, not
            // cmn_rngch2.
            lock (this)
            {
                strCmd = "";
                int val = -1;
                long val2 = -1;
                decimal valp = -1;
                switch (id)
                {
                    // Ch2
                    case EnumCommonDataID.freq_high:
                        val2 = m_Setting.cmnch2.freq_high;
                        break;
                    case EnumCommonDataID.freq_low:
                        val2 = m_Setting.cmnch2.freq_low;
                        break;
                    case EnumCommonDataID.volt_high:
                        val = m_Setting.cmnch2.volt_high;
                        break;
                    case EnumCommonDataID.volt_low:
                        val = m_Setting.cmnch2.volt_low;
                        break;
                    case EnumCommonDataID.phase_high:
                        val = m_Setting.cmnch2.phase_high;
                        break;
                    case EnumCommonDataID.phase_low:
                        val = m_Setting.cmnch2.phase_low;
                        break;
                    case EnumCommonDataID.duty_high:
                        val = m_Setting.cmnch2.duty_high;
                        break;
                    case EnumCommonDataID.duty_low:
                        val = m_Setting.cmnch2.duty_low;
                        break;
                    case EnumCommonDataID.freq:
                        val2 = m_Setting.cmnch2.freq;
                        break;
                    case EnumCommonDataID.period:
                        valp = (decimal)m_Setting.cmnch2.period;
                        break;
                    case EnumCommonDataID.fctn:
                        strCmd = m_Setting.cmnch2.fctn;
                        break;
                    case EnumCommonDataID.polarity:
                        strCmd = m_Setting.cmnch2.polarity;
                        break;
                    case EnumCommonDataID.amptd_rng:
                        strCmd = m_Setting.cmnch2.amptd_rng;
                        break;
                    case EnumCommonDataID.ampl:
                        int i = 0;
                        // The half-amplitude rule is the same as for channel 1, but it is decided
                        // from channel 2's own polarity and range pair.
                        GetSettingComboBox(1, out i);
                        if (i == 0 || i == 3)
                        {
                            val = m_Setting.cmnch2.ampl;
                        }
                        else
                        {
                            val = (int)m_Setting.cmnch2.ampl / 2;
                        }
                        
                        break;
                    case EnumCommonDataID.ofs:
                        val = m_Setting.cmnch2.offs;
                        break;
                    case EnumCommonDataID.phase:
                        val = m_Setting.cmnch2.phase;
                        break;
                    case EnumCommonDataID.duty:
                        val = m_Setting.cmnch2.duty;
                        break;
                    default:
                        val = -1;
                        break;
                }
                string get = "";
                int nDigits = 0;
                double dEng = 0;
                switch (id)
                {
                    case EnumCommonDataID.freq_high:
                    case EnumCommonDataID.freq_low:
                    case EnumCommonDataID.freq:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        dEng = (val2 / (Math.Pow(10, 8))); get = EngNum2(dEng, id, nDigits); strCmd = get;
                        break;
                    case EnumCommonDataID.period:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        dEng = (double)valp / (Math.Pow(10, 11)); get = EngNum2((double)valp, id, nDigits); strCmd = get;
                        break;
                    case EnumCommonDataID.ampl:
                    case EnumCommonDataID.ofs:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        dEng = (val / (Math.Pow(10, 4))); get = EngNum2(dEng, id, nDigits); strCmd = get;
                        break;
                    case EnumCommonDataID.phase_high:
                    case EnumCommonDataID.phase_low:
                    case EnumCommonDataID.phase:
                        Utility.Tool.DataToString(out get, val, m_Table.cmn_rng[(int)id].digits);
                        strCmd = get;
                        break;
                    case EnumCommonDataID.fctn:
                    case EnumCommonDataID.polarity:
                    case EnumCommonDataID.amptd_rng:
                        break;
                    default:
                        nDigits = m_Table.cmn_rng[(int)id].digits;
                        dEng = (val / (double)Math.Pow(10, nDigits));
						get = EngNum2(dEng, id, nDigits); strCmd = get;
                        break;
                }
            }
        }

        // 設定周期設定時のInf設定を返す
        public bool GetSettingCommonInf(DataCommon.EnumChannelType ch)
        {
            // Returns the infinite-period flag of the requested channel; any other channel value
            // returns false. The setters raise the flag when the frequency becomes 0 or the period
            // text is "INF", and clear it when a finite value is accepted.
            lock (this)
            {
                bool bRet = false;
                switch (ch)
                {
                    case DataCommon.EnumChannelType.Ch1:
                        bRet = m_Setting.cmn.period_inf;
                        break;
                    case DataCommon.EnumChannelType.ch2:
                        bRet = m_Setting.cmnch2.period_inf;
                        break;
                }

                return bRet;
            }
        }
        // コンボボックス(振幅コントロールです一覧表)の設定を取得する
        public void GetSettingComboBox(int index,out int nComb)
        {
            // Maps a channel's polarity and range strings to a combo index: NORM gives 0 to 2 and
            // INV gives 3 to 5, for FS, PFS and MFS in that order. Index 0 reads channel 1 and
            // index 1 reads channel 2. Any other index, polarity or range text leaves nComb at 0.
            // GetSettingComboBoxIndex performs the reverse mapping.
            lock (this)
            {
                nComb = 0;
                if (index == 0)
                {
                    if (m_Setting.cmn.polarity == "NORM")
                    {
                        switch (m_Setting.cmn.amptd_rng)
                        {
                            case "FS":
                                nComb = 0;
                                break;
                            case "PFS":
                                nComb = 1;
                                break;
                            case "MFS":
                                nComb = 2;
                                break;
                        }
                    }
                    // This is a separate if rather than an else-if; since a polarity cannot equal
                    // both strings, the result is the same.
                    if (m_Setting.cmn.polarity == "INV")
                    {
                        switch (m_Setting.cmn.amptd_rng)
                        {
                            case "FS":
                                nComb = 3;
                                break;
                            case "PFS":
                                nComb = 4;
                                break;
                            case "MFS":
                                nComb = 5;
                                break;
                        }
                    }
                }else if (index == 1)
                {
                    if (m_Setting.cmnch2.polarity == "NORM")
                    {
                        switch (m_Setting.cmnch2.amptd_rng)
                        {
                            case "FS":
                                nComb = 0;
                                break;
                            case "PFS":
                                nComb = 1;
                                break;
                            case "MFS":
                                nComb = 2;
                                break;
                        }
                    }
                    if (m_Setting.cmnch2.polarity == "INV")
                    {
                        switch (m_Setting.cmnch2.amptd_rng)
                        {
                            case "FS":
                                nComb = 3;
                                break;
                            case "PFS":
                                nComb = 4;
                                break;
                            case "MFS":
                                nComb = 5;
                                break;
                        }
                    }
                }
            }
        }
        // コンボのインデックスをコマンドに変換する
        public void GetSettingComboBoxIndex(DataCommon.EnumSepAmpltRangeMode nComb, string[] nData)
        {
            // Writes the polarity into nData[0] and the range into nData[1], so the caller must
            // pass an array with at least two entries. A mode outside the six cases leaves the
            // array unchanged.
            lock (this)
            {
                switch (nComb)
                {
                    case DataCommon.EnumSepAmpltRangeMode.Norm0:
                        nData[0] = "NORM";nData[1] = "FS";
                        break;
                    case DataCommon.EnumSepAmpltRangeMode.Norm1:
                        nData[0] = "NORM"; nData[1] = "PFS";
                        break;
                    case DataCommon.EnumSepAmpltRangeMode.Norm2:
                        nData[0] = "NORM"; nData[1] = "MFS";
                        break;
                    case DataCommon.EnumSepAmpltRangeMode.Inv0:
                        nData[0] = "INV"; nData[1] = "FS";
                        break;
                    case DataCommon.EnumSepAmpltRangeMode.Inv1:
                        nData[0] = "INV"; nData[1] = "PFS";
                        break;
                    case DataCommon.EnumSepAmpltRangeMode.Inv2:
                        nData[0] = "INV"; nData[1] = "MFS";
                        break;
                }
            }
        }
        // コモンデータ設定
        public bool SetSettingCommon(EnumCommonDataID id, string set ,int nComb , bool disperr)
        {
            // Validates and stores through the protected overload on m_Setting, then posts a Cmn
            // notice even when the value was refused and nothing changed.
            bool bRet = false;
            lock (this)
            {
                bRet = SetSettingCommon(id, set, nComb , disperr, ref m_Setting);
                ChangeRmtDataNotice(EnumDataRmtNoticeID.Cmn);
            }
            return bRet;
        }
        /// <summary>
        /// Channel 2 counterpart: the protected CH2 overload writes cmnch2, and the same Cmn notice
        /// id is posted.
        /// </summary>
        public bool SetSettingCommonCH2(EnumCommonDataID id, string set, int nComb, bool disperr)
        {
            bool bRet = false;
            lock (this)
            {
                bRet = SetSettingCommonCH2(id, set, nComb, disperr, ref m_Setting);
                ChangeRmtDataNotice(EnumDataRmtNoticeID.Cmn);
            }
            return bRet;
        }
        /// <summary>
        /// The first switch parses and range-checks the text; any failure returns false before the
        /// record is touched. The second switch writes the parsed value into setting.cmn and, for
        /// freq and period, also updates the other value and period_inf. When disperr is false, the
        /// checkers get null in place of the parent form.
        /// </summary>
        protected bool SetSettingCommon(EnumCommonDataID id, string set, int nComb, bool disperr, ref tagDataSetting setting)
        {
            int val = 0;
            long val2 = 0;
            decimal valp = 0;

            DataCommon.tagDataRange range = m_Table.cmn_rng[(int)id];
            switch (id)
            {
                // Ch1
                case EnumCommonDataID.freq_high:
                case EnumCommonDataID.freq_low:
                case EnumCommonDataID.freq:
                    if (!DataCommon.DataRangeChecker.CheckLong(
                            ((disperr) ? m_frmParent : null),
                            set, ref range, out val2))
                    {
                        return false;
                    }
                    break;
                // digits is cleared before the period check. A failed check is ignored when the
                // text is exactly "INF", and the INF branch of the second switch then handles it.
                case EnumCommonDataID.period:
                    range.digits = 0;
                    long nConvFreq = 0;
                    DataCommon.tagDataRange RangeFre = m_Table.cmn_rng[(int)EnumCommonDataID.freq];
                    //無周期を選択した場合は範囲チェックに関係なく続行
                    if (!DataCommon.DataRangeChecker.CheckPeriod(((disperr) ? m_frmParent : null), 
                                                                set ,
                                                                false,
                                                                ref range,
                                                                ref  RangeFre,
                                                                out valp,
                                                                out nConvFreq
                                                                )
                        && set != "INF")
                    {
                        return false;
                    }
                    break;
                case EnumCommonDataID.ampl:
                    if (!DataCommon.DataRangeChecker.CheckAmpl(
                            ((disperr) ? m_frmParent : null),
                            set, ref range,nComb, out val))
                    {
                        return false;
                    }
                    break;
                case EnumCommonDataID.fctn:
                case EnumCommonDataID.polarity:
                case EnumCommonDataID.amptd_rng:
                    // String fields are not checked here; the text passed in is stored by the
                    // second switch, with only the PLUS alias rewritten.
                    break;
                default:
                    // All remaining ids, meaning the volt, phase and duty limits and the offset,
                    // phase and duty values, go through the int checker into val.
                    if (!DataCommon.DataRangeChecker.Check(
                            ((disperr) ? m_frmParent : null),
                            set, ref range, out val))
                    {
                        return false;
                    }
                    break;
            }

            switch (id)
            {
                // Ch1
                case EnumCommonDataID.freq_high:
                    setting.cmn.freq_high = val2;
                    break;
                case EnumCommonDataID.freq_low:
                    setting.cmn.freq_low = val2;
                    break;
                case EnumCommonDataID.volt_high:
                    setting.cmn.volt_high = val;
                    break;
                case EnumCommonDataID.volt_low:
                    setting.cmn.volt_low = val;
                    break;
                case EnumCommonDataID.phase_high:
                    setting.cmn.phase_high = val;
                    break;
                case EnumCommonDataID.phase_low:
                    setting.cmn.phase_low = val;
                    break;
                case EnumCommonDataID.duty_high:
                    setting.cmn.duty_high = val;
                    break;
                case EnumCommonDataID.duty_low:
                    setting.cmn.duty_low = val;
                    break;
                case EnumCommonDataID.freq:
                    // Setting a frequency always clears period_inf and recomputes the period as
                    // 10^15 / freq / 10^7. For example, freq 100000000 gives period 1 and freq
                    // 200000000 gives 0.5. A frequency of 0 instead stores period 0 and sets
                    // period_inf.
                    setting.cmn.period_inf = false;
                    setting.cmn.freq = val2;
                    if (val2 != 0)
                    {
                        decimal valp2 = 0;
                        valp2 = (decimal)(((decimal)(1000000000000000)) / ((decimal)val2)) / ((decimal)(10000000));
                        setting.cmn.period = valp2;
                    }
                    else
                    {
                        setting.cmn.period = 0;
                        setting.cmn.period_inf = true;
                    }
                    break;
                case EnumCommonDataID.period:
                    // INF zeroes frequency and period and sets the flag. The comparison is ordinal
                    // and case-sensitive, so "inf" does not match.
                    if (set == "INF")
                    {
                        setting.cmn.freq =0;
                        setting.cmn.period = 0;
                        setting.cmn.period_inf = true;
                    }
                    else
                    {
                        decimal Chk = 0;
                        // A parsed period of 0 is refused with a message box showing minlong at 11
                        // digits and maxlong at 6 digits. This box uses m_frmParent directly, so
                        // it is shown even when disperr is false.
                        if (valp == 0)
                        {
                            const int Digit = 11;
                            string Str;
                            range.digits = Digit;
                            //最小値を文字化
                            Utility.Tool.DataToString(out Str, range.minlong, (int)range.digits);

                            range.digits = 6; //大きい桁で表示させるため６桁に変える
                            Chk = range.maxlong;
                            string Str2;
                                Utility.Tool.DataToString(out Str2, Chk, (int)range.digits);

                            Utility.UserMessage.UserMessageBox(m_frmParent, 
                                string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, Str, Str2),
                                CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                            return (false);
                        }

                        string  strBfre =""; 
                        decimal nBfre = 0;
                        // range is reloaded from the table so the stored period is rounded at the
                        // table's real digit count. If the rounded old value equals the new one,
                        // the method returns true without changing anything.
                        range = m_Table.cmn_rng[(int)EnumCommonDataID.period];
                        Utility.Tool.DataToString(out strBfre, (decimal)setting.cmn.period, (int)range.digits);
                        Utility.Tool.StringToDatadecimal(strBfre, out nBfre, range.digits);
                        if (valp == nBfre) //現在のコマンド値と入力値が同じならコマンド無視
                        {
                            return (true);
                        }

                        //周期を周波数に変換する処理開始
                        decimal valp3;
                        long nConvFreq;
                        string str1;

                        // valp is known to be non-zero here, so 1 / valp cannot divide by zero.
                        // The frequency is taken as the reciprocal; for example, period 0.5 gives
                        // 2. It is written as text at the freq range's digits and read back as a
                        // long.
                        valp3 = (decimal)1 / valp;
                        nConvFreq = 0;
                        DataCommon.tagDataRange RangeFre = m_Table.cmn_rng[(int)EnumCommonDataID.freq];
                        Utility.Tool.DataToString(out str1, valp3, (int)RangeFre.digits);
                        Utility.Tool.StringToDataLong(str1, out nConvFreq, (UInt16)RangeFre.digits);

                        DataCommon.tagDataRange RangeFre2 = m_Table.cmn_rng[(int)EnumCommonDataID.freq];
                        // The converted frequency is checked again through CheckPeriod in the
                        // other direction (true) against a freq range with digits 0. Its long
                        // output val2 becomes the stored frequency.
                        RangeFre2.digits = 0;
                        decimal ConvPeriod = 0;
                        if (!DataCommon.DataRangeChecker.CheckPeriod(((disperr) ? m_frmParent : null),
                                                                        nConvFreq.ToString(),
                                                                        true,
                                                                        ref range,
                                                                        ref RangeFre2,
                                                                        out ConvPeriod,
                                                                        out val2))
                        {
                            return (false);
                        }

                        // Flag, period and frequency are written together only after both checks
                        // have passed, so a refused value never leaves them mismatched.
                        setting.cmn.period_inf = false;
                        setting.cmn.period = valp;
                        setting.cmn.freq = val2;
                    }
                    break;
                case EnumCommonDataID.fctn:
                    // The alias "PLUS" is rewritten to "PULS" before storing; every other function
                    // text is stored unchanged.
                    if (set == "PLUS")
                    {
                        set = "PULS";
                    }
                    setting.cmn.fctn = set;
                    break;
                case EnumCommonDataID.polarity:
                    setting.cmn.polarity = set;
                    break;
                case EnumCommonDataID.amptd_rng:
                    setting.cmn.amptd_rng = set;
                    break;
                case EnumCommonDataID.ampl:
                    setting.cmn.ampl = val;
                    break;
                case EnumCommonDataID.ofs:
                    setting.cmn.offs = val;
                    break;
                case EnumCommonDataID.phase:
                    setting.cmn.phase = val;
                    break;
                case EnumCommonDataID.duty:
                    setting.cmn.duty = val;
                    break;
                default:
                    break;
            }
            return (true);
        }
        // コモンデータ設定試験用
        protected bool SetSettingCommonCH2(EnumCommonDataID id, string set, int nComb, bool disperr, ref tagDataSetting setting)
        {
            int val = 0;
            long val2 = 0;
            decimal valp = 0;

            DataCommon.tagDataRange range = m_Table.cmn_rngch2[(int)id];
            switch (id)
            {
                // ch2
                case EnumCommonDataID.freq_high:
                case EnumCommonDataID.freq_low:
                case EnumCommonDataID.freq:
                    if (!DataCommon.DataRangeChecker.CheckLong(
                            ((disperr) ? m_frmParent : null),
                            set, ref range, out val2))
                    {
                        return false;
                    }
                    break;
                case EnumCommonDataID.period:
                    // Same INF rule as channel 1: a failed period check is ignored only when the
                    // text is exactly "INF".
                    range.digits = 0;
                    long nConvFreq = 0;
                    DataCommon.tagDataRange RangeFre = m_Table.cmn_rng[(int)EnumCommonDataID.freq];
                    //無周期を選択した場合は範囲チェックに関係なく続行
                    if (!DataCommon.DataRangeChecker.CheckPeriod(((disperr) ? m_frmParent : null), 
                                                                set , 
                                                                false,
                                                                ref range,
                                                                ref RangeFre,
                                                                out valp,
                                                                out nConvFreq
                                                                )
                        && set != "INF")
                    {
                        return (false);
                    }
                    break;
                case EnumCommonDataID.ampl:
                    if (!DataCommon.DataRangeChecker.CheckAmpl(
                            ((disperr) ? m_frmParent : null),
                            set, ref range, nComb, out val))
                    {
                        return false;
                    }
                    break;
                case EnumCommonDataID.fctn:
                case EnumCommonDataID.polarity:
                case EnumCommonDataID.amptd_rng:
                    break;
                default:
                    if (!DataCommon.DataRangeChecker.Check(
                            ((disperr) ? m_frmParent : null),
                            set, ref range, out val))
                    {
                        return false;
                    }
                    break;
            }

            switch (id)
            {
                // ch2
                case EnumCommonDataID.freq_high:
                    setting.cmnch2.freq_high = val2;
                    break;
                case EnumCommonDataID.freq_low:
                    setting.cmnch2.freq_low = val2;
                    break;
                case EnumCommonDataID.volt_high:
                    setting.cmnch2.volt_high = val;
                    break;
                case EnumCommonDataID.volt_low:
                    setting.cmnch2.volt_low = val;
                    break;
                case EnumCommonDataID.phase_high:
                    setting.cmnch2.phase_high = val;
                    break;
                case EnumCommonDataID.phase_low:
                    setting.cmnch2.phase_low = val;
                    break;
                case EnumCommonDataID.duty_high:
                    setting.cmnch2.duty_high = val;
                    break;
                case EnumCommonDataID.duty_low:
                    setting.cmnch2.duty_low = val;
                    break;
                case EnumCommonDataID.freq:
                    setting.cmnch2.period_inf = false;
                    setting.cmnch2.freq = val2;
                    if (val2 != 0)
                    {
                        decimal valp2 = 0;
                        // Same arithmetic as channel 1: 10^15 / freq / 10^7, so freq 400000000
                        // gives period 0.25.
                        valp2 = (decimal)(((decimal)(1000000000000000)) / ((decimal)val2)) / ((decimal)(10000000));
                        setting.cmnch2.period = valp2;
                    }else
                    {
                        setting.cmnch2.period = 0;
                        setting.cmnch2.period_inf = true;
                    }
                    break;
                case EnumCommonDataID.period:
                    if (set == "INF")
                    {
                        setting.cmnch2.freq = 0;
                        setting.cmnch2.period = 0;
                        setting.cmnch2.period_inf = true;
                    }else
                    {
                        decimal Chk = 0;
                        // As for channel 1, a zero period is refused with a message box on
                        // m_frmParent whatever disperr is.
                        if (valp == 0)
                        {
                            const int Digit = 11;
                            string Str;
                            range.digits = Digit;
                            //最小値を文字化
                            Utility.Tool.DataToString(out Str, range.minlong, (int)range.digits);

                            range.digits = 6; //大きい桁で表示させるため６桁に変える
                            Chk = range.maxlong;
                            string Str2;
                            Utility.Tool.DataToString(out Str2, Chk, (int)range.digits);

                            Utility.UserMessage.UserMessageBox(m_frmParent,
                                string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, Str, Str2),
                                CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                            return (false);
                        }

                        string strBfre ="";
                        decimal nBfre=0;
                        range = m_Table.cmn_rng[(int)EnumCommonDataID.period];
                        Utility.Tool.DataToString(out strBfre, (decimal)setting.cmnch2.period, (int)range.digits);
                        Utility.Tool.StringToDatadecimal(strBfre, out nBfre, range.digits);
                        if (valp == nBfre) //現在のコマンド値と入力値が同じならコマンド無視
                        {
                            return (true);
                        }

                        //周期を周波数に変換する処理開始
                        decimal valp3;
                        long nConvFreq;
                        string str1;

                        valp3 = (decimal)1 / valp;
                        nConvFreq = 0;
                        DataCommon.tagDataRange RangeFre = m_Table.cmn_rng[(int)EnumCommonDataID.freq];
                        Utility.Tool.DataToString(out str1, valp3, (int)RangeFre.digits);
                        Utility.Tool.StringToDataLong(str1, out nConvFreq, (UInt16)RangeFre.digits);

                        DataCommon.tagDataRange RangeFre2 = m_Table.cmn_rng[(int)EnumCommonDataID.freq];
                        RangeFre2.digits = 0;
                        decimal ConvPeriod=0;
                        if (!DataCommon.DataRangeChecker.CheckPeriod(((disperr) ? m_frmParent : null),
                                                                        nConvFreq.ToString(),
                                                                        true,
                                                                        ref range,
                                                                        ref RangeFre2,
                                                                        out ConvPeriod,
                                                                        out val2))
                        {
                            return (false);
                        }

                        setting.cmnch2.period_inf = false;
                        setting.cmnch2.period = valp;
                        setting.cmnch2.freq = val2;
                    }
                    break;
                case EnumCommonDataID.fctn:
                    if (set == "PLUS")
                    {
                        set = "PULS";
                    }
                    setting.cmnch2.fctn = set;
                    break;
                case EnumCommonDataID.polarity:
                    setting.cmnch2.polarity = set;
                    break;
                case EnumCommonDataID.amptd_rng:
                    setting.cmnch2.amptd_rng = set;
                    break;
                case EnumCommonDataID.ampl:
                    setting.cmnch2.ampl = val;
                    break;
                case EnumCommonDataID.ofs:
                    setting.cmnch2.offs = val;
                    break;
                case EnumCommonDataID.phase:
                    setting.cmnch2.phase = val;
                    break;
                case EnumCommonDataID.duty:
                    setting.cmnch2.duty = val;
                    break;
                default:
                    break;
            }
            return (true);
        }
        // コモンデータコマンド取得
        public bool GetCommandCommon(EnumCommonDataID id, bool bInquiry, out string get)
        {
            // Builds command text from cmn_cmd for channel 1. With bInquiry it returns a query;
            // polarity and range queries add the current function and return false when the
            // function is "DC". Without bInquiry, fctn still yields a query, polarity and range
            // yield "word function,value", and numeric ids yield "word value". period and unlisted
            // ids then return false.
            lock (this)
            {
                get = "";

                if (bInquiry)
                {
                    if (id == EnumCommonDataID.polarity)
                    {
                        if (m_Setting.cmn.fctn != "DC")
                        {
                            // For example, command word ABC with function SIN gives "ABC? SIN".
                            get = string.Format("{0}? {1}",
                                m_Table.cmn_cmd[(int)id],
                                m_Setting.cmn.fctn);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (id == EnumCommonDataID.amptd_rng)
                    {
                        if (m_Setting.cmn.fctn != "DC")
                        {
                            get = string.Format("{0}? {1}",
                                m_Table.cmn_cmd[(int)id],
                                m_Setting.cmn.fctn);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Every other id, including period and the numeric ones, is queried as the
                        // bare command word followed by '?'.
                        get = string.Format("{0}?",
                            m_Table.cmn_cmd[(int)id]);
                    }
                    return (true);
                }

                // Outside inquiry mode, fctn is still emitted as a query, so this method never
                // produces a set command for the function.
                if (id == EnumCommonDataID.fctn)
                {
                    get = string.Format("{0}?",
                        m_Table.cmn_cmd[(int)id]);
                    return (true);
                }
                if (id == EnumCommonDataID.polarity)
                {
                    if (m_Setting.cmn.fctn != "DC")
                    {
                        // For example, command word ABC with function SIN and polarity NORM gives
                        // "ABC SIN,NORM". When the function is "DC", false is returned and get
                        // stays empty.
                        get = string.Format("{0} {1},{2}",
                            m_Table.cmn_cmd[(int)id],
                            m_Setting.cmn.fctn, m_Setting.cmn.polarity);
                        return (true);
                    }
                    return (false);
                }
                if (id == EnumCommonDataID.amptd_rng)
                {
                    if (m_Setting.cmn.fctn != "DC")
                    {
                        get = string.Format("{0} {1},{2}",
                            m_Table.cmn_cmd[(int)id],
                            m_Setting.cmn.fctn, m_Setting.cmn.amptd_rng);
                        return (true);
                    }
                    return (false);
                }

                string s = "";
                int val = -1;
                long val2 = -1;
                switch (id)
                {
                    // Ch1
                    case EnumCommonDataID.freq_high:
                        val2 = m_Setting.cmn.freq_high;
                        break;
                    case EnumCommonDataID.freq_low:
                        val2 = m_Setting.cmn.freq_low;
                        break;
                    case EnumCommonDataID.volt_high:
                        val = m_Setting.cmn.volt_high;
                        break;
                    case EnumCommonDataID.volt_low:
                        val = m_Setting.cmn.volt_low;
                        break;
                    case EnumCommonDataID.phase_high:
                        val = m_Setting.cmn.phase_high;
                        break;
                    case EnumCommonDataID.phase_low:
                        val = m_Setting.cmn.phase_low;
                        break;
                    case EnumCommonDataID.duty_high:
                        val = m_Setting.cmn.duty_high;
                        break;
                    case EnumCommonDataID.duty_low:
                        val = m_Setting.cmn.duty_low;
                        break;
                    case EnumCommonDataID.freq:
                        val2 = m_Setting.cmn.freq;
                        break;
                    case EnumCommonDataID.ampl:
                        val = m_Setting.cmn.ampl;
                        break;
                    case EnumCommonDataID.ofs:
                        val = m_Setting.cmn.offs;
                        break;
                    case EnumCommonDataID.phase:
                        val = m_Setting.cmn.phase;
                        break;
                    case EnumCommonDataID.duty:
                        val = m_Setting.cmn.duty;
                        break;
                    default:
                        return (false);
                }

                // Frequency values are longs taken from val2 and the rest are ints from val. Both
                // are written as plain fixed-point text at cmn_rng digits, with no engineering
                // suffix as in the display path.
                if (id == EnumCommonDataID.freq_high
                    || id == EnumCommonDataID.freq_low
                    || id == EnumCommonDataID.freq
                    )
                {
                    Utility.Tool.DataToString(out s, val2, m_Table.cmn_rng[(int)id].digits);
                    get = string.Format("{0} {1}",
                                m_Table.cmn_cmd[(int)id],
                                s);
                }
                else
                {
                    Utility.Tool.DataToString(out s, val, m_Table.cmn_rng[(int)id].digits);
                    get = string.Format("{0} {1}",
                                m_Table.cmn_cmd[(int)id],
                                s);
                }
            }
            return (true);
        }

        // コモンデータコマンド取得
        public bool GetCommandCommonCH2(EnumCommonDataID id, bool bInquiry,  out string get)
        {
            // Mirrors GetCommandCommon using cmn_cmdch2 command words, cmnch2 values and
            // cmn_rngch2 digit counts.
            lock (this)
            {
                get = "";

                if (bInquiry)
                {
                    if (id == EnumCommonDataID.polarity)
                    {
                        if (m_Setting.cmnch2.fctn != "DC")
                        {
                            get = string.Format("{0}? {1}",
                                m_Table.cmn_cmdch2[(int)id],
                                m_Setting.cmnch2.fctn);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (id == EnumCommonDataID.amptd_rng)
                    {
                        if (m_Setting.cmnch2.fctn != "DC")
                        {
                            get = string.Format("{0}? {1}",
                                m_Table.cmn_cmdch2[(int)id],
                                m_Setting.cmnch2.fctn);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        get = string.Format("{0}?",
                            m_Table.cmn_cmdch2[(int)id]);
                    }
                    return (true);
                }

                if (id == EnumCommonDataID.fctn)
                {
                    get = string.Format("{0}?",
                        m_Table.cmn_cmdch2[(int)id]);
                    return (true);
                }
                if (id == EnumCommonDataID.polarity)
                {
                    if (m_Setting.cmnch2.fctn != "DC")
                    {
                        get = string.Format("{0} {1},{2}",
                            m_Table.cmn_cmdch2[(int)id],
                            m_Setting.cmnch2.fctn, m_Setting.cmnch2.polarity);
                        return (true);
                    }
                    return (false);
                }
                if (id == EnumCommonDataID.amptd_rng)
                {
                    if (m_Setting.cmnch2.fctn != "DC")
                    {
                        get = string.Format("{0} {1},{2}",
                            m_Table.cmn_cmdch2[(int)id],
                            m_Setting.cmnch2.fctn, m_Setting.cmnch2.amptd_rng);
                        return (true);
                    }
                    return (false);
                }

                string s = "";
                int val = -1;
                long val2 = -1;
                switch (id)
                {
                    // ch2
                    case EnumCommonDataID.freq_high:
                        val2 = m_Setting.cmnch2.freq_high;
                        break;
                    case EnumCommonDataID.freq_low:
                        val2 = m_Setting.cmnch2.freq_low;
                        break;
                    case EnumCommonDataID.volt_high:
                        val = m_Setting.cmnch2.volt_high;
                        break;
                    case EnumCommonDataID.volt_low:
                        val = m_Setting.cmnch2.volt_low;
                        break;
                    case EnumCommonDataID.phase_high:
                        val = m_Setting.cmnch2.phase_high;
                        break;
                    case EnumCommonDataID.phase_low:
                        val = m_Setting.cmnch2.phase_low;
                        break;
                    case EnumCommonDataID.duty_high:
                        val = m_Setting.cmnch2.duty_high;
                        break;
                    case EnumCommonDataID.duty_low:
                        val = m_Setting.cmnch2.duty_low;
                        break;
                    case EnumCommonDataID.freq:
                        val2 = m_Setting.cmnch2.freq;
                        break;
                    case EnumCommonDataID.ampl:
                        val = m_Setting.cmnch2.ampl;
                        break;
                    case EnumCommonDataID.ofs:
                        val = m_Setting.cmnch2.offs;
                        break;
                    case EnumCommonDataID.phase:
                        val = m_Setting.cmnch2.phase;
                        break;
                    case EnumCommonDataID.duty:
                        val = m_Setting.cmnch2.duty;
                        break;
                    default:
                        return (false);
                }

                if (id == EnumCommonDataID.freq_high
                    || id == EnumCommonDataID.freq_low
                    || id == EnumCommonDataID.freq
                    )
                {
                    Utility.Tool.DataToString(out s, val2, m_Table.cmn_rngch2[(int)id].digits);
                    get = string.Format("{0} {1}",
                                m_Table.cmn_cmdch2[(int)id],
                                s);
                }
                else
                {
                    Utility.Tool.DataToString(out s, val, m_Table.cmn_rngch2[(int)id].digits);
                    get = string.Format("{0} {1}",
                                m_Table.cmn_cmdch2[(int)id],
                                s);
                }
            }
            return (true);
        }

        // エンジニアリング値⇒値
        public double EngVal(string strData)
        {
            // Converts text with an optional engineering suffix to a double. The last character is
            // looked up in "afpnum kMGT", and position k scales the number by 10^((k−6)·3). For
            // example, "2.5k" gives k 7 and 2500, and "3m" gives k 5 and 0.003. Val stops at the
            // suffix, so it is not parsed as a digit.
            if (strData == "" || strData == null)
            {
                return (0);
            }
            int k = "afpnum kMGT".IndexOf(strData.Substring(strData.Length - 1));
            // A trailing space gives k 6 and a factor of 1. An unknown last character gives −1, so
            // the whole text goes to Val unscaled.
            if (k > 0)
            {
                return (Val(strData) * Math.Pow(10, (k - 6) * 3));
            }
            else
            {
                return (Val(strData));
            }
        }
        /// <summary>
        /// A plain int parse with no suffix handling. Empty, null or unparsable text returns 0, so
        /// a result of 0 cannot be told apart from a failure.
        /// </summary>
        public int EngValint(string strData)
        {
            if (strData == "" || strData == null)
            {
                return (0);
            }
            int i;

            if (!int.TryParse(strData, out i))
            {
                return 0;
            }

            return i;

        }
        // 値⇒エンジニアリング値
        public string EngNum(double dData, string fmt)
        {
            // Formats a double with fmt and adds an engineering suffix. Zero takes its fraction
            // digit count from fmt. Magnitudes above 1e-18 and up to 6e7 are scaled into a
            // three-decade group and given a suffix letter; anything else falls back to exponent
            // format.
            int i = 0;
            string str, s;

            if (dData == 0)
            {
                int nIndex = 0;
                nIndex = fmt.IndexOf('.');
                if (nIndex > 0)
                {
                    // For zero, the fraction digits are the fmt length minus the '.' position
                    // minus 2. For example, "{0:0.000}" has length 9 with '.' at 4, giving f3 and
                    // "0.000".
                    string nSt = (fmt.Length - nIndex - 2).ToString();
                    s = string.Format("{0:f" + nSt + "}", dData);
                }
                else
                {
                    s = "0 ";
                }
            }
            else
            {
                int j = Math.Sign(dData);
                dData = Math.Abs(dData);
                if (dData > 1.0e-18 && dData <= 6.0e7)
                {
                    // i is the engineering group floor(floor(log10)/3). For example, 4700 has
                    // floor log10 3, so i is 1, the value becomes 4.7 and the suffix is 'k'.
                    // 0.0047 has floor −3, so i is −1, the value becomes 4.7 and the suffix is
                    // 'm'.
                    i = (int)Math.Floor(Math.Floor(Math.Log10(dData)) / (double)3);
                    dData = j * dData * Math.Pow(10, i * -3);
                    str = string.Format(fmt, dData);
                    if (str.Substring(str.Length - 1, 1) == ".")
                    {
                        str = str.Substring(0, str.Length - 2);
                    }
                    s = str + "afpnum kMGT".Substring((int)(i + 6), 1);
                }
                else
                {
                    // Values outside the suffix range are written in standard exponent notation.
                    s = string.Format("{0:E}", dData);
                }
            }
            return s.Trim();
        }
        /// <summary>
        /// Display formatter for common values. It scales into an engineering group as EngNum does,
        /// uses GetDigits and the id to size the text cut by LocalFmt, then trims a trailing '.'
        /// and adjusts the suffix per id. nColms is the table digit count passed in by the getters.
        /// The upper limit here is 1e8, not 6e7.
        /// </summary>
        public string EngNum2(double dData, EnumCommonDataID id ,  int nColms)
        {
            double d = dData;
            int i = 0;
            int nSize = nColms - 1;
            string str, s;

            if (dData == 0)
            {
                if (nSize > 0)
                {
                    // Zero is shown with nColms fraction digits when nColms exceeds 1. For
                    // example, nColms 3 gives "0.000", while nColms 1 or less gives "0".
                    string nSt = (nColms).ToString();
                    s = string.Format("{0:f" + nSt + "}", dData);
                }
                else
                {
                    s = "0 ";
                }
            }
            else
            {
                int j = Math.Sign(dData);
                dData = Math.Abs(dData);

                if (dData > 1.0e-18 && dData <= 1.0e8)
                {
                    i = (int)Math.Floor(Math.Floor(Math.Log10(dData)) / (double)3);
                    dData = j * dData * Math.Pow(10, i * -3);

                    int nX =0, nY=0;
                    switch (id)
                    {
                        case EnumCommonDataID.freq_high:
                        case EnumCommonDataID.freq_low:
                        case EnumCommonDataID.freq:
                            // For frequency, the fraction digit count is raised to at least 8 and
                            // nSize becomes integer plus fraction digits, replacing GetDigits'
                            // budget. For example, 1.5 gives nX 1, nY 8 and nSize 9.
                            nSize = (int)GetDigits(dData.ToString(), id, out nX, out nY);
                            if(nY <= 8)
                            {
                                nY = 8;
                            }
                            nSize = nX + nY;
                            break;
                        case EnumCommonDataID.period:
                            // For period, the GetDigits budget is kept and the integer digits are
                            // added. For example, "4.7" gives 11 + 1 = 12.
                            nSize = GetDigits(dData.ToString(), id, out nX, out nY);
                            nSize += nX;
                            break;
                        case EnumCommonDataID.ampl:
                        case EnumCommonDataID.ofs:
                            nSize = GetDigits(dData.ToString(), id, out nX, out nY);
                            // Amplitude and offset get at least one fraction digit, so a whole
                            // value such as 2 sizes to nX 1 + nY 1 = 2.
                            if (nY == 0)
                            {
                                nY = 1;
                            }
                            nSize = nX + nY;
                            break;
                        default:
                            nSize = GetDigits(dData.ToString(), id, out nX, out nY);
                            nSize = nX + nY;
                            break;

                    }
               
                    // LocalFmt keeps the first nSize + 2 characters of its fixed-point text, and
                    // that cut text is what the branches below trim and extend.
                    str = LocalFmt(dData, nSize + 2);
                    // The suffix for group i is taken from "afpnum kMGT" at index i + 6. Group 0
                    // gives a space, which means no suffix letter.
                    string outData_ = "afpnum kMGT".Substring((int)(i + 6), 1);
                    // When the cut text ends in '.' and a suffix applies, two characters are
                    // dropped before the suffix is appended.
                    if (str.Substring(str.Length - 1, 1) == "." && outData_ != " ")
                    {
                        //最後に(.)がつく場合は削除 kMGT以外
                        str = str.Substring(0, str.Length - 2);
                        s = str + outData_;
                    }
                    else
                    {
                        //k　単位があったなら
                        if (outData_ != " ")
                        {
                            switch (id)
                            {
                                case EnumCommonDataID.freq_high:
                                case EnumCommonDataID.freq_low:
                                case EnumCommonDataID.freq:
                                    // A value of exactly 1000 (1 in the k group) is reformatted
                                    // from the unscaled value d with no suffix. Its length is d's
                                    // text length plus nColms plus 1; the break leaves the switch.
                                    if (outData_ == "k" && dData == 1)
                                    {
                                        nSize = d.ToString().Length + nColms + 1;
                                        str = LocalFmt(d, nSize);
                                        s = str;
                                        break;
                                    }
                                    //単位が表示されていたら
                                    str = str.Substring(0, str.Length - 1);
                                    if (str.Substring(str.Length - 1, 1) == ".")
                                    {
                                        //最後に(.)がつく場合は削除 kMGT以外
                                        str = str.Substring(0, str.Length - 1);
                                    }
                                    s = str + outData_;
                                    break;
                                case EnumCommonDataID.period:
                                    string Cmd2 = "";
                                    int nDig = 8;
                                    double nDataCov = 0;
                                    //小数点３桁以上切り捨てコマンド送信できない為
                                    Utility.Tool.StringToDataDouble(str, out nDataCov, nDig);
                                    Utility.Tool.DataToString(out Cmd2, nDataCov, nDig);
                                    if (outData_ == "n")
                                    {
                                        // For the n group, 2 fraction digits are kept, and the cut
                                        // below keeps nX + nDig + 1 characters. For example, nX 3
                                        // keeps 6 characters, such as "470.12". The u group keeps
                                        // 5 digits and the m group keeps 8 in the same way.
                                        nDig = 2;
                                        nDataCov = 0;
                                        Utility.Tool.StringToDataDouble(Cmd2, out nDataCov, nDig + 1);
                                        Utility.Tool.DataToString(out Cmd2, nDataCov, nDig);
                                        //周期の桁数をコマンド送信する
                                        Cmd2 = Cmd2.Substring(0, nX + nDig + 1);
                                        

                                        if (Cmd2.Substring(Cmd2.Length - 1, 1) == ".")
                                        {
                                            //最後に(.)がつく場合は削除 kMGT以外
                                            Cmd2 = Cmd2.Substring(0, Cmd2.Length - 1);
                                        }
                                        s = Cmd2 + outData_;
                                        break;
                                    }
                                    else if (outData_ == "u")
                                    {
                                        nDig = 5;
                                        nDataCov = 0;
                                        Utility.Tool.StringToDataDouble(Cmd2, out nDataCov, nDig + 1);
                                        Utility.Tool.DataToString(out Cmd2, nDataCov, nDig);
                                        Cmd2 = Cmd2.Substring(0, nX + nDig + 1);

                                        if (Cmd2.Substring(Cmd2.Length - 1, 1) == ".")
                                        {
                                            //最後に(.)がつく場合は削除 kMGT以外
                                            Cmd2 = Cmd2.Substring(0, Cmd2.Length - 1);
                                        }
                                        s = Cmd2 + outData_;
                                        break;
                                    }
                                    else if (outData_ == "m")
                                    {
                                        nDig = 8;
                                        nDataCov = 0;
                                        Utility.Tool.StringToDataDouble(Cmd2, out nDataCov, nDig + 1);
                                        Utility.Tool.DataToString(out Cmd2, nDataCov, nDig);
                                        Cmd2 = Cmd2.Substring(0, nX + nDig + 1);
                                        if (Cmd2.Substring(Cmd2.Length - 1, 1) == ".")
                                        {
                                            //最後に(.)がつく場合は削除 kMGT以外
                                            Cmd2 = Cmd2.Substring(0, Cmd2.Length - 1);
                                        }
                                        s = Cmd2 + outData_;
                                        break;
                                    }
                                    // The other groups (p and below, or k and above) use 11
                                    // fraction digits with no length cut and only a trailing '.'
                                    // removed.
                                    nDig = 11;
                                    nDataCov = 0;
                                    Utility.Tool.StringToDataDouble(str, out nDataCov, nDig);
                                    Utility.Tool.DataToString(out Cmd2, nDataCov, nDig);

                                    if (Cmd2.Substring(Cmd2.Length - 1, 1) == ".")
                                    {
                                        //最後に(.)がつく場合は削除 kMGT以外
                                        Cmd2 = Cmd2.Substring(0, Cmd2.Length - 1);
                                    }
                                    s = Cmd2 + outData_;
                                    break;
                                case EnumCommonDataID.ampl:
                                case EnumCommonDataID.ofs:
                                    // An amplitude or offset in the micro group is shown one group
                                    // up. dData is divided by 1000 and given the m suffix, so 250
                                    // in the u group becomes "0.25m".
                                    if (outData_ == "u")
                                    {
                                        dData = dData / 1000;
                                        str = dData.ToString();
                                        if (str.Substring(str.Length - 1, 1) == ".")
                                        {
                                            //最後に(.)がつく場合は削除 kMGT以外
                                            str = str.Substring(0, str.Length - 1);
                                        }
                                        s = str + "m";
                                        break;
                                    }
                                    str = str.Substring(0, str.Length - 1);
                                    if (str.Substring(str.Length - 1, 1) == ".")
                                    {
                                        //最後に(.)がつく場合は削除 kMGT以外
                                        str = str.Substring(0, str.Length - 1);
                                    }
                                    s = str + outData_;
                                    break;
                                default:
                                    str = str.Substring(0, str.Length - 1);
                                    if (str.Substring(str.Length - 1, 1) == ".")
                                    {
                                        //最後に(.)がつく場合は削除 kMGT以外
                                        str = str.Substring(0, str.Length - 1);
                                    }
                                    s = str + outData_;
                                    break;

                            }
                        }
                        else
                        {
                            // With no suffix (group 0), the value is cut by LocalFmt to nColms +
                            // nX + 1 characters. For example, 1.5 with nColms 3 and nX 1 keeps 5
                            // characters.
                            s = LocalFmt(dData, nColms + nX + 1);
                        }
                    }
                    
                }
                else
                {
                    // Magnitudes outside the suffix range, after Math.Abs, are written in standard
                    // exponent notation.
                    s = string.Format("{0:E}", dData);
                }
            }
            return s.Trim();
        }

        // 文字⇒値
        private double Val(string strData)
        {
            // A hand-written number parser. It skips leading whitespace, including the ideographic
            // space U+3000, reads an optional sign, and adds digits into mantissa while counting
            // those after a single '.'. It stops at the first other character. e, E, d or D starts
            // an exponent. Null, blank and infinite results return 0.
            if (strData == null)
            {
                return (0);
            }

            double veldbl;
            int i;
            int st = 0;
            int ed = strData.Length;
            int digits = 0;
            int ADigits;
            bool Dflag;
            int nk;
            char w;
            bool minus;
            double mantissa = 0;
            bool floating = false;
            bool power = false;
            double power2 = 0;
            bool minusPower = false;
            //先頭部分の空白の位置を求める
            for (i = st; i < ed; i++)
            {
                w = strData[i];
                /* --- 半角スペース・全角スペース・タブ・改行・リターンコードか */
                if (w == ' ' || w == '\x3000' || w == '\t' || w == '\n' || w == '\r')
                {
                    continue;
                }
                break;
            }

            // Input made only of whitespace returns 0.
            if (i >= ed)
            {
                return (0);
            }
            minus = false;

            //符号を処理する符号があったら文字ポインタを次に進める
            switch (strData[i])
            {
                /* ---- プラス符号 -------------*/
                case '+':
                    i++;
                    break;
                default:
                    /* ---- マイナス符号 -----------*/
                    if (strData[i] == '-')
                    {
                        minus = true;
                        i++;
                    }
                    break;
            }

            digits = 0;
            mantissa = 0;
            Dflag = false;
            ADigits = 0;
            Dflag = false;
            power = false;
            minusPower = false;
            power2 = 0;
            while (i < ed)
            {
                w = strData[i];
                /* --- 半角スペース・全角スペース・タブ・改行・リターンコードは読み飛ばす */
                if (w == ' ' || w == '\x3000' || w == '\t' || w == '\n' || w == '\r')
                {
                    i++;
                    continue;
                }
                /* --- ０か */
                if (w == '0')
                {
                    i++;
                    // Zeros before the first non-zero digit are not counted unless a point has
                    // been seen. For example, "0.05" gives digits 2, ADigits 0 and mantissa 5,
                    // which is then divided by 10^2 to give 0.05.
                    if (digits != 0 | Dflag)
                    {
                        digits++;
                        mantissa = mantissa * 10f + double.Parse(w.ToString());
                    }
                }
                else
                {
                    /* --- ０ではない数字が 1～9 か */
                    if (w >= '1' && w <= '9')
                    {
                        i++;
                        digits++;
                        mantissa = mantissa * 10f + double.Parse(w.ToString());
                    }
                    else
                    {
                        /* --- 小数点か */
                        if (w == '.')
                        {
                            i++;
                            if (Dflag)
                            {
                                // A second '.' ends the number, so "1.2.3" is read as 1.2.
                                break;
                            }
                            else
                            {
                                Dflag = true;
                                ADigits = digits;
                            }
                        }
                        else
                        {
                            /* ---- 指数部か */
                            if (w == 'e' || w == 'E' || w == 'd' || w == 'D')
                            {
                                // The exponent marker is consumed and the mantissa loop ends; the
                                // exponent digits are read in the next loop.
                                power = true; i++;
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                continue;
            }
            //ここまでで、文字ポインタが数値の区切りの文字を指している

            //小数点の部分を補正
            nk = 0;
            if (Dflag)
            {
                // nk is the number of digits after the point. For example, "12.345" gives digits
                // 5, ADigits 2 and nk 3, so mantissa 12345 is divided by 10^3.
                nk = digits - ADigits;
            }
            //指数部があるなら
            if (power)
            {
                //指数部の変数
                bool powerFlag = false;
                power2 = 0;
                while (i < ed)
                {
                    w = strData[i];
                    /* --- 半角スペース・全角スペース・タブ・改行・リターンコードは読み飛ばす */
                    if (w == ' ' || w == '\x3000' || w == '\t' || w == '\n' || w == '\r')
                    {
                        i++;
                        continue;
                    }
                    /* --- 数字 0～9 か */
                    if (w >= '0' && w <= '9')
                    {
                        power2 = power2 * 10 + double.Parse(w.ToString());
                        i++;
                    }
                    else
                    {
                        /* --- 符号か */
                        if (w == '+')
                        {
                            // At most one sign is accepted in the exponent. A second sign, or any
                            // character other than a digit or whitespace, ends it.
                            if (powerFlag)
                            {
                                break;
                            }
                            else
                            {
                                powerFlag = true;
                                i++;
                            }
                            //指数部がマイナス
                        }
                        else if (!(w == '-') | powerFlag)
                        {
                            break;
                        }
                        else
                        {
                            powerFlag = true;
                            minusPower = true;
                            i++;
                        }
                    }
                    continue;
                }
                //指数部がマイナスか
                if (minusPower)
                {
                    // The fraction shift nk is folded into the exponent. For example, "1.5e-3"
                    // gives mantissa 15, nk 1 and power2 3 + 1 = 4, so the result is 0.0015.
                    // "1.5e3" gives 3 − 1 = 2, so the result is 1500.
                    power2 += nk;
                    mantissa *= Math.Pow(10, -power2);
                }
                else
                {
                    power2 = power2 - nk;
                    mantissa *= Math.Pow(10, power2);
                }
            }
            else if (Dflag && nk != 0)
            {
                //指数部がなくて小数点はあるなら
                mantissa /= Math.Pow(10f, nk);
            }

            veldbl = mantissa;

            //求めた数値が無限大なら
            if (double.IsInfinity(veldbl))
            {
                // An overflowing input such as "1e999" multiplies out to infinity and is returned
                // as 0, the same as empty input.
                return (0);
            }

            if (minus)
            {
                return (-veldbl);
            }
            else
            {
                return (veldbl);
            }
        }

        // ローカルフォーマット
        public string LocalFmt(double dSrc, int nLen)
        {
            // Formats the value with the custom fixed-point pattern and keeps the first nLen
            // characters. nLen below 1 returns the whole text, and infinity returns an empty
            // string. Callers must keep nLen within the text length, because Substring throws
            // otherwise.
            if (double.IsInfinity(dSrc))
            {
                return ("");
            }
            string s = dSrc.ToString("0.##################0");
            if (nLen < 1)
            {
                return (s);
            }
            return (s.Substring(0, nLen));
        }
        // 記憶部変更通知(DataRemoteMgr側からの通知なのでこういう名前にしとく)
        private delegate void OutpLogFileHdr();
        private void ChangeRmtDataNotice(EnumDataRmtNoticeID id)
        {
            // Nothing is sent until Initialize has set the parent form and a handler has been
            // assigned to m_ChangeRmtDataHdr. After that, the handler is queued on the form's
            // thread with the notice id as its single argument.
            if (m_frmParent == null || m_ChangeRmtDataHdr == null)
            {
                return;
            }
            m_frmParent.BeginInvoke(m_ChangeRmtDataHdr, new object[] { id });
        }
        // 機種によって使用するテーブルデータを変更する
        public void ChangeModelDataType(DataCommon.EnumModel mt)
        {
            // Records only the model in m_Setting; m_Table is not reloaded or changed here.
            // Passing the model already stored returns at once.
            if (m_Setting.model == mt)
            {
                return;
            }
            m_Setting.model = mt;
        }
        #endregion

        #region メンバ変数
        public const uint MAX_LOGCOUNT = 3600;
        public const int HC_COUNT = 10;
        public const int MemoryNoMax = 30;

        // メインフォームハンドラ
        private Form m_frmParent;
        // 共通データハンドラ
        private DataCommon.DataCommonMgr m_pCmnData;
		// 記憶部通知
		public ChangeRmtDataHdr m_ChangeRmtDataHdr;
        #endregion
    }
}

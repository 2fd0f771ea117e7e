/*
 * Holds the numeric limits used to validate user-entered settings, the saved connection settings,
 * and a table of instrument command strings. Range structs carry bounds together with a digits
 * count. DataRangeChecker parses a string with that digits count through Utility.Tool and compares
 * the result against the range. On failure it shows a resource message box only when a parent form
 * is given, and returns false either way. tagDataSetting is laid out for XmlSerializer and checks
 * its own model and serial number. CommInfo equality looks only at vendor, product and interface,
 * and tagDataTable fills its model list and command array in its constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace DataCommon {
	/// <summary>
	/// Data limit structure
	/// </summary>
	public struct tagDataRange {
        /// <summary>
        /// Each bound comes in an int form, read by Check, CheckPWF and CheckAmpl, and a long form,
        /// read by CheckLong and CheckPeriod. The two are independent fields, so a range has to
        /// fill whichever pair its checker reads.
        /// </summary>
        [XmlElement("Min")]
        public int min;
		/// <summary>
		/// Has no XmlElement attribute, so XmlSerializer writes this public field under its own
		/// field name rather than a renamed element.
		/// </summary>
		public long minlong;

        [XmlElement("Max")]
        public int max;
		public long maxlong;

        [XmlElement("Default")]
        public int deflt;
		public long defltlong;

        /// <summary>
        /// Passed to the Utility.Tool conversions together with the value, so the same range both
        /// parses the input and formats the bounds shown in error messages.
        /// </summary>
        [XmlElement("Digits")]
        public ushort digits;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nMin">Minimum Value</param>
        /// <param name="nMinlong">Minimum Value</param>
        /// <param name="nMax">Maximum Value</param>
        /// <param name="nMaxlong">Maximum Value</param>
        /// <param name="nDefault">Default Value</param>
        /// <param name="lDefault">Default Value</param>
        /// <param name="wDigits">Number of Digits after decimal point and enter value</param>
        public tagDataRange(int nMin, long nMinlong, int nMax, long nMaxlong, int nDefault, long lDefault, ushort wDigits) {
			min = nMin;
			minlong = nMinlong;
			max = nMax;
			maxlong = nMaxlong;
			deflt = nDefault;
			defltlong = lDefault;
			digits = wDigits;
		}

        /// <summary>
        /// Copies every field of src one by one; because tagDataRange is a value type, plain
        /// assignment gives the same result.
        /// </summary>
        public tagDataRange(tagDataRange src) {
            min = src.min;
            minlong = src.minlong;
            max = src.max;
            maxlong = src.maxlong;
            deflt = src.deflt;
            defltlong = src.defltlong;
            digits = src.digits;
        }
    };

    /// <summary>
    /// PWF Data limit structure
    /// </summary>
    public struct tagPWFDataRange {
        /// <summary>
        /// Only an int range is kept here, so CheckPWF validates against min and max alone;
        /// param_name and waveform are carried along but are not read by any checker in this
        /// document.
        /// </summary>
        public int min;
        public int max;
        public int deflt;
        public ushort digits;
        public string param_name;
        public string waveform;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nMin">Minimum Value</param>
        /// <param name="nMax">Maximum Value</param>
        /// <param name="nDefault">Default Value</param>
        /// <param name="wDigits">Number of Digits after decimal point and enter value</param>
        /// <param name="name">PWF Parameter Name</param>
        /// <param name="wave">Target Waveform</param>
        public tagPWFDataRange(int nMin, int nMax, int nDefault, ushort wDigits, string name, string wave) {
            min = nMin;
            max = nMax;
            deflt = nDefault;
            digits = wDigits;
            param_name = name;
            waveform = wave;
        }

        public tagPWFDataRange(tagPWFDataRange src) {
            min = src.min;
            max = src.max;
            deflt = src.deflt;
            digits = src.digits;
            param_name = src.param_name;
            waveform = src.waveform;
        }
    };

    /// <summary>
    /// Common list tieing multiple
    /// </summary>
    public class tagDataRangeList {
        /// <summary>
        /// Public and mutable, so callers can add or replace entries directly; the indexer and
        /// Count both read through it.
        /// </summary>
        public List<tagDataRange> listdata;

        public tagDataRangeList() {
            listdata = new List<tagDataRange>();
        }

        public tagDataRangeList(tagDataRange[] arySrc) {
            // new List<T>(array) copies the array's elements, so later changes to arySrc do not
            // show in listdata; a null array throws ArgumentNullException.
            listdata = new List<tagDataRange>(arySrc);
		}

        public tagDataRange this[int index] {
            get {
                // An out-of-range index returns a default tagDataRange instead of throwing, so
                // every bound, default and digits value is zero. For example, index 3 on a
                // two-item list gives min 0 and max 0, which lets Check accept only 0.
                if (index < 0 || index >= listdata.Count) {
                    return (new tagDataRange());
                }
                else {
                    return listdata[index];
                }
            }
        }

        public int Count {
            get {
                return listdata.Count;
            }
        }
    }

    /// <summary>
    /// Class to supplement simple range check
    /// </summary>
    public class DataRangeChecker {
        /// <summary>
        /// Range check for int
        /// </summary>
        /// <param name="frmParent">To Show error message</param>
        /// <param name="strText">String to be checked</param>
        /// <param name="DataRange">Valid range</param>
        /// <param name="nData>value</param>
        /// <returns>value</returns>
        public static bool Check(Form frmParent, string strText, ref tagDataRange DataRange, out int nData) {
            // nData is an out parameter, so it must be assigned before any early return; after a
            // parse failure the caller gets whatever StringToData left in it.
            nData = 0;
            // A parse failure and an out-of-range value produce different resource messages. With
            // a null frmParent both cases just return false, so the check can run without any
            // dialog.
            if (!Utility.Tool.StringToData(strText, out nData, DataRange.digits)) {
                if (frmParent != null) {
                    Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
                }
                return (false);
            }
            // Both bounds are inclusive: with min 100 and max 500, the values 100 and 500 pass
            // while 99 and 501 fail.
            if (nData < DataRange.min || nData > DataRange.max) {
                if (frmParent != null) {
                    string sMin;
                    // The bounds are formatted with the range's own digits, so the message shows
                    // them in the same form the input was parsed with.
                    Utility.Tool.DataToString(out sMin, DataRange.min, DataRange.digits);
                    string sMax;
                    Utility.Tool.DataToString(out sMax, DataRange.max, DataRange.digits);
                    Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                }
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Range check for long
        /// </summary>
        /// <param name="frmParent">To Show error message</param>
        /// <param name="strText">String to be checked</param>
        /// <param name="DataRange">Valid range</param>
        /// <param name="nData>value</param>
        /// <returns>value</returns>
        public static bool CheckLong(Form frmParent, string strText, ref tagDataRange DataRange, out long nData) {
			nData = 0;
			// Follows the same flow as Check, but parses into a long and compares against minlong
			// and maxlong, leaving the int bounds unused.
			if (!Utility.Tool.StringToDataLong(strText, out nData, DataRange.digits)) {
				if (frmParent != null) {
					Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
				}
				return (false);
			}
			if (nData < DataRange.minlong || nData > DataRange.maxlong) {
				if (frmParent != null) {
					string sMin;
					Utility.Tool.DataToString(out sMin, DataRange.minlong, DataRange.digits);
					string sMax;
					Utility.Tool.DataToString(out sMax, DataRange.maxlong, DataRange.digits);
					Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
				}
				return (false);
			}
			return (true);
		}

        /// <summary>
        /// Range check for PWF
        /// </summary>
        /// <param name="frmParent">To Show error message</param>
        /// <param name="strText">String to be checked</param>
        /// <param name="DataRange">Valid range</param>
        /// <param name="nData>value</param>
        /// <returns>value</returns>
        public static bool CheckPWF(Form frmParent, string strText, ref tagPWFDataRange DataRange, out int nData) {
            // Identical to Check apart from taking a tagPWFDataRange; only its min, max and digits
            // fields take part.
            nData = 0;
            if (!Utility.Tool.StringToData(strText, out nData, DataRange.digits)) {
                if (frmParent != null) {
                    Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
                }
                return (false);
            }
            if (nData < DataRange.min || nData > DataRange.max) {
                if (frmParent != null) {
                    string sMin;
                    Utility.Tool.DataToString(out sMin, DataRange.min, DataRange.digits);
                    string sMax;
                    Utility.Tool.DataToString(out sMax, DataRange.max, DataRange.digits);
                    Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                }
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Range check for CH1 and CH2 Amplitude Setting
        /// </summary>
        /// <param name="frmParent">To Show error message</param>
        /// <param name="strText">String to be checked</param>
        /// <param name="DataRange">Valid range</param>
        /// <param name="nComb">CH1,CH2 Waveform combination</param>
        /// <param name="nData>value</param>
        /// <returns>value</returns>
        public static bool CheckAmpl(Form frmParent, string strText, ref tagDataRange DataRange, int nComb, out int nData) {

            // Only the two keep-peak-to-peak combinations are checked against the full range;
            // every other nComb value goes to the else branch.
            if (nComb == (int)EnumAmplTnterval.KEEP_V_PEAK_TO_PEAK || nComb == (int)EnumAmplTnterval.KEEP_A_PEAK_TO_PEAK) {
                nData = 0;
                if (!Utility.Tool.StringToData(strText, out nData, DataRange.digits)) {
                    if (frmParent != null) {
                        Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
                    }
                    return (false);
                }
                if (nData < DataRange.min || nData > DataRange.max) {
                    if (frmParent != null) {
                        string sMin;
                        Utility.Tool.DataToString(out sMin, DataRange.min, DataRange.digits);
                        string sMax;
                        Utility.Tool.DataToString(out sMax, DataRange.max, DataRange.digits);
                        Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                    }
                    return (false);
                }
            }
            else {
                nData = 0;
                if (!Utility.Tool.StringToData(strText, out nData, DataRange.digits)) {
                    if (frmParent != null) {
                        Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
                    }
                    return (false);
                }
                // The accepted upper bound is half of max using integer division, so max 2001
                // gives a limit of 1000. The error message also shows that halved value rather
                // than max.
                if (nData < DataRange.min || nData > (DataRange.max / 2)) {
                    if (frmParent != null) {
                        string sMin;
                        Utility.Tool.DataToString(out sMin, DataRange.min, DataRange.digits);
                        string sMax;
                        Utility.Tool.DataToString(out sMax, DataRange.max / 2, DataRange.digits);
                        Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                    }
                    return (false);
                }
                // After passing, the parsed value is doubled before it is returned. For example,
                // with max 2000 an entry parsed as 750 passes (750 ≤ 1000) and comes back as 1500.
                nData = nData * 2;
            }
            return (true);
        }

		/// <summary>
		/// Range check for period and frequency
		/// </summary>
		/// <param name="frmParent">To Show error message</param>
		/// <param name="strText">String to be checked</param>
		/// <param name="freq">true:frequency parameter, false:period parameter</param>
		/// <param name="DataRange">Range of period</param>
		/// <param name="Range_freq">Range of Frequeycy</param>
		/// <param name="nData>value</param>
		/// <param name="nFreq>value</param>
		/// <returns>value</returns>
		public static bool CheckPeriod(Form frmParent, string strText, bool freq, ref tagDataRange DataRange, ref tagDataRange Range_freq, out decimal nData, out long nFreq) {
            // Both outputs are zeroed first, and freq decides which one carries the result. The
            // period branch fills nData as a decimal and leaves nFreq at 0; the frequency branch
            // fills nFreq as a long and leaves nData at 0.
            nData = 0;
            nFreq = 0;
            if (freq == false) {
                if (!Utility.Tool.StringToDatadecimal(strText, out nData, DataRange.digits)) {
                    nFreq = 0;
                    // The literal text INF is accepted as a period only after numeric parsing has
                    // failed, and it returns true with both outputs still 0. The comparison is
                    // case-sensitive, so inf is rejected.
                    if (strText == "INF") {
                        return (true);
                    }
                    if (frmParent != null) {
                        Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
                    }
                    return (false);
                }
                // In the period branch only the upper bound maxlong is compared; the decimal nData
                // is compared directly against the long value.
                if (nData > DataRange.maxlong) {
                    if (frmParent != null) {
                        // DataRange is passed by ref, so these digits assignments write to the
                        // caller's range. The min is formatted with 11 digits, then digits is set
                        // to 6 for the max and stays 6 after the method returns.
                        DataRange.digits = 11;
                        string sMin;
                        Utility.Tool.DataToString(out sMin, DataRange.minlong, DataRange.digits);
                        DataRange.digits = 6;
                        // The max shown is maxlong multiplied by 1000000 and formatted with 6
                        // digits; for maxlong 5, the value handed to DataToString is 5000000.
                        long a_Periodmax = DataRange.maxlong * 1000000;
                        string sMax;
                        Utility.Tool.DataToString(out sMax, a_Periodmax, DataRange.digits);
                        Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                    }
                    return (false);
                }
            }
            else {
                // Frequency text is parsed with Range_freq.digits and checked inclusively against
                // Range_freq.minlong and Range_freq.maxlong.
                if (!Utility.Tool.StringToDataLong(strText, out nFreq, Range_freq.digits)) {
                    if (frmParent != null) {
                        Utility.UserMessage.UserMessageBox(frmParent, CS_WF198x.Properties.Resources.CmnMsg_EnterNumVal, CS_WF198x.Properties.Resources.CmnMsgTitle_EnterNumVal);
                    }
                    return (false);
                }
                if (nFreq < Range_freq.minlong || nFreq > Range_freq.maxlong) {
                    if (frmParent != null) {
                        // The message in this branch is built from the period range DataRange,
                        // with the same 11 and 6 digits handling and 1000000 scaling as the period
                        // branch. It likewise rewrites the caller's DataRange.digits.
                        DataRange.digits = 11;
                        string sMin;
                        Utility.Tool.DataToString(out sMin, DataRange.minlong, DataRange.digits);
                        DataRange.digits = 6;
                        long a_Periodmax = DataRange.maxlong * 1000000;
                        string sMax;
                        Utility.Tool.DataToString(out sMax, a_Periodmax, DataRange.digits);
                        Utility.UserMessage.UserMessageBox(frmParent, string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, sMin, sMax), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                    }
                    return (false);
                }
            }
            return (true);
        }
    }// DataRangeChecker

    /// <summary>
    /// Structure for setting data recording
    /// </summary>
    public class tagDataSetting {
        /// <summary>
        /// Each public field maps to the named XML element when XmlSerializer reads or writes the
        /// settings. Because the serializer runs the field initializers first, initialised fields
        /// keep those values when the XML omits their element.
        /// </summary>
        [XmlElement("Model")]
        public EnumModel model;

        [XmlElement("RemoteIF")]
        public EnumRemoteCtrlIF remoteif;

        [XmlElement("IPAddress")]
        public string ipaddress = "192.168.0.2"; //192.168.0.2 is Default Value

        [XmlElement("SerialNo")]
        public string serialno = "";

        [XmlElement("VID")]
        public string vid = "0x0D4A"; // Initial Value

        [XmlElement("PID")]
        public string pid = "0x0074"; // Initial Value

        [XmlElement("BeforeModel")]
        public EnumModel beforemodel;

        public bool CheckValidate() {
            bool bDefParam = false;

            // Walks every defined EnumModel value, so a model holding a number outside the enum
            // makes the method return false.
            foreach (EnumModel enumVal in System.Enum.GetValues(typeof(EnumModel))) {
                if (enumVal == this.model) {
                    bDefParam = true;
                    break;
                }
            }
            if (bDefParam == false) {
                return (false);
            }

            bDefParam = false;

            // The pattern matches any character that is not an ASCII letter or digit, so the flag
            // is true only when serialno holds letters and digits alone; an empty string also
            // passes.
            bool A_blFlag = !System.Text.RegularExpressions.Regex.IsMatch(this.serialno, "[^a-zA-Z0-9]");
            // Requires a length of at most 7 plus the alphanumeric flag: ABC1234 passes, ABC12345
            // fails on length, and AB-12 fails on the pattern. A null serialno makes Regex.IsMatch
            // throw before this line is reached.
            if (this.serialno.Length <= 7 & A_blFlag == true) {
                bDefParam = true;
            }
            if (bDefParam == false) {
                return (false);
            }

            return (bDefParam);
        }

        /// <summary>
        /// Only model, ipaddress and serialno are taken from src; remoteif, vid, pid and
        /// beforemodel keep their current values.
        /// </summary>
        public void Copy(tagDataSetting src) {
            this.model = src.model;
            this.ipaddress = src.ipaddress;
            this.serialno = src.serialno;
        }

        /// <summary>
        /// Resets the model, interface, serial number and the vid and pid strings; ipaddress and
        /// beforemodel are left as they are.
        /// </summary>
        public void Init() {
            this.model = EnumModel.WF1983;
            this.remoteif = EnumRemoteCtrlIF.VISA_USBTMC;
            this.serialno = "1";
            this.vid = "0x0D4A"; // Initial Value
            this.pid = "0x0074"; // Initial Value
        }
    };// tagDataSetting


    /// <summary>
    /// Structure for Compare Model List
    /// </summary>
    public struct CommInfo {
        public EnumVenderID vid;
        public EnumProductID pid;
        public EnumRemoteCtrlIF rmtif;
        public string ipaddress;
        public string serialno;

        // Constructor
        public CommInfo(EnumVenderID Vid, EnumProductID Pid, EnumRemoteCtrlIF RmtIF, string IPaddress, string SerialNo) {
            this.vid = Vid;
            this.pid = Pid;
            this.rmtif = RmtIF;
            this.ipaddress = IPaddress;
            this.serialno = SerialNo;
        }

        /// <summary>
        /// Equality covers vid, pid and rmtif only, so two entries that differ just in ipaddress or
        /// serialno compare equal.
        /// </summary>
        public override bool Equals(object obj) {
            // Check for null and compare run-time types.
            if ((obj == null) || !this.GetType().Equals(obj.GetType())) {
                return false;
            }

            CommInfo e = (CommInfo)obj;

            // Comparison Object
            if ((vid != e.vid) || (pid != e.pid) || (rmtif != e.rmtif)) {
                return false;
            }

            return true;

        }
        public override int GetHashCode() {
            // XORs the hash codes of exactly the three fields that Equals compares, so equal
            // values always get equal hashes; the leading 0 leaves the result unchanged.
            return 0
                ^ this.vid.GetHashCode()
                ^ this.pid.GetHashCode()
                ^ this.rmtif.GetHashCode()
                ;
        }

        // == operator overload
        public static bool operator ==(CommInfo ci1, CommInfo ci2) {
            // Routes through Equals(object), so the right-hand value is boxed and the same
            // three-field comparison applies.
            return ci1.Equals(ci2);
        }
        // != operator overload
        public static bool operator !=(CommInfo ci1, CommInfo ci2) {
            return !(ci1.Equals(ci2));
        }
    }

    /// <summary>
    /// Structure for MultiClientData
    /// </summary>
    public class tagDataTable {
        /// <summary>
        /// Keyed by model, each value holds the vendor, product and interface identity that
        /// CommInfo equality compares.
        /// </summary>
        public Dictionary<EnumModel, CommInfo> ModelList = new Dictionary<EnumModel, CommInfo>();
        public string[] StatusText = new string[2];
        /// <summary>
        /// Sized to the number of EnumCmnCmdType members and indexed by casting a member to int.
        /// This needs every member's value to lie between 0 and the member count minus 1. Any
        /// member without an assignment in the constructor stays null.
        /// </summary>
        public string[] CmnCmd = new string[System.Enum.GetValues(typeof(EnumCmnCmdType)).Length];

        public tagDataTable() {
            // Dictionary.Add throws ArgumentException on a repeated key, so each model can be
            // added only once here.
            ModelList.Add(EnumModel.WF1983, new CommInfo(EnumVenderID.MELTETIX, EnumProductID.WF1983, EnumRemoteCtrlIF.VISA_USBTMC, "192.168.0.2", ""));
            ModelList.Add(EnumModel.WF1984, new CommInfo(EnumVenderID.MELTETIX, EnumProductID.WF1984, EnumRemoteCtrlIF.VISA_USBTMC, "192.168.0.2", ""));

            StatusText[0] = "OVER";
            StatusText[1] = "OVERHEAT";

			CmnCmd[(int)EnumCmnCmdType.Idn] = "*IDN?";					// IDN
			CmnCmd[(int)EnumCmnCmdType.Output] = ":OUTPut1";			// Output setting session 1
			CmnCmd[(int)EnumCmnCmdType.Output2] = ":OUTPut2";			// Output setting session 2
			CmnCmd[(int)EnumCmnCmdType.Output3] = ":OUTPut3";			// Output setting session 3
			CmnCmd[(int)EnumCmnCmdType.Output4] = ":OUTPut4";			// Output setting session 4
			CmnCmd[(int)EnumCmnCmdType.Reset] = "*RST";					// Initialize all Setting
			CmnCmd[(int)EnumCmnCmdType.Mode] = ":SEQ:STAT";		// Select SEQ's State
			CmnCmd[(int)EnumCmnCmdType.ErrCheck] = ":SYSTem:ERRor?";			// Get Error of equipment
			CmnCmd[(int)EnumCmnCmdType.WarnState] = ":STATus:WARNing:CONDition?";		// Get Over-voltage and Over-current State
			CmnCmd[(int)EnumCmnCmdType.OpeState] = ":STATus:OPERation:CH1:CONDition?";	// Get CH1/CH2 setting State
            CmnCmd[(int)EnumCmnCmdType.CONDition] = ":STATus:QUEStionable:CH:CONDition?";//Get the CH State of Ampl Interlock
            // A composite format string with three placeholders for a caller to fill through
            // string.Format; the quotes around {1} are escaped, and # sits directly before {2}.
            CmnCmd[(int)EnumCmnCmdType.ArbSet] = ":TRAC:DATA {0},\"{1}\",#{2}";
            CmnCmd[(int)EnumCmnCmdType.ArbGet] = ":TRAC:DATA?";
            // Ends with a space so an argument can be appended directly after the command.
            CmnCmd[(int)EnumCmnCmdType.ArbClear] = ":TRAC:DELete ";
            CmnCmd[(int)EnumCmnCmdType.GoToLocal] = ":SYSTem:GTL";
        }

        public bool CheckValidate() {
            // ModelList and CmnCmd are public fields. These checks catch a list emptied, or an
            // array replaced with one of a different length, after construction.
            if (ModelList.Count <= 0) {
                return false;
            }
            if (CmnCmd.Length != System.Enum.GetValues(typeof(EnumCmnCmdType)).Length) {
                return false;
            }
            return true;
        }
    }
}

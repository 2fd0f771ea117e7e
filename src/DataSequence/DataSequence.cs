/*
 * Holds the settings of a stepped waveform sequence in types that XmlSerializer can read and
 * write. Each step (tagStepData) combines one common block (timing, branch and jump controls, step
 * mode) with two per-channel waveform blocks. tagDataSetting gathers the model, the sequence-wide
 * parameters, view entries and the list of steps. tagDataTable is a separate lookup with one range
 * entry per common or waveform field, indexed by enum ID, and one instrument command string per
 * sequence action. The Clear methods fill in non-zero defaults, which the step constructor relies
 * on.
 */
using DataCommon;
using MELTETIX.Comm.Lib;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DataSequence
{
	public struct DataSequenceInfo
	{
		public int factor;
		public ushort dc_curr_digit;
		public ushort ac_curr_digit;
		/// <summary>
		/// Only copies its three arguments into the fields of the same names.
		/// </summary>
		public DataSequenceInfo(int factor, ushort dc_curr_digit, ushort ac_curr_digit)
		{
			this.factor = factor;
			this.dc_curr_digit = dc_curr_digit;
			this.ac_curr_digit = ac_curr_digit;
		}
	};
	/// <summary>
	/// Per-step settings shared by both channels; each branch, jump and end-phase value comes with
	/// its own enable flag.
	/// </summary>
	public struct tagCmnData
	{
		[XmlElement("Time")] public int time;
		[XmlElement("AutoHold")] public EnumSeqOffOn AutoHold;
		[XmlElement("PhaseStop")] public int end_phase;
		[XmlElement("PhaseStopEnable")] public bool end_phase_enable;
		[XmlElement("EventBranch")] public int event_branch;
		[XmlElement("EventBranchEnable")] public bool event_branch_enable;
		[XmlElement("StateBranch")] public int state_branch;
		[XmlElement("StateBranchEnable")] public bool state_branch_enable;
		[XmlElement("JumpStep")] public int jump_step;
		[XmlElement("JumpStepEnable")] public bool jump_step_enable;
		[XmlElement("JumpNum")] public int jump_num;
		[XmlElement("JumpNumEnable")] public bool jump_num_enable;
		[XmlElement("StepMode")] public EnumSeqStepMode step_mode;
		[XmlElement("StepCode")] public EnumSeqStepCode step_code;

		/// <summary>
		/// A cleared block has time 100, Continue mode, code LLLL and every enable flag off with
		/// its value at 0.
		/// </summary>
		public void Clear()
		{
			time = 100;
			AutoHold = EnumSeqOffOn.Off;
			end_phase = 0;
			end_phase_enable = false;
			event_branch = 0;
			event_branch_enable = false;
			state_branch = 0;
			state_branch_enable = false;
			jump_step = 0;
			jump_step_enable = false;
			jump_num = 0;
			jump_num_enable = false;
			step_mode = EnumSeqStepMode.Continue;
			step_code = EnumSeqStepCode.LLLL;
		}
	}
	/// <summary>
	/// Waveform settings for one channel; most values have a matching *_mode field, and tagStepData
	/// holds one of these per channel.
	/// </summary>
	public struct tagAreaData
	{
		[XmlElement("WaveFunc")] public EnumWaveType wave;
		[XmlElement("ARB")] public int arb;
		[XmlElement("Freq")] public long freq;
		[XmlElement("FreqMode")] public EnumSeqCtrlMode freq_mode;
		[XmlElement("Amplt")] public int amplt;
		[XmlElement("AmpltMode")] public EnumSeqCtrlMode amplt_mode;
		[XmlElement("AmpltRange")] public EnumSepAmpltRangeMode amplt_range;
		[XmlElement("Offset")] public int offset;
		[XmlElement("OffsetMode")] public EnumSeqCtrlMode offset_mode;
		[XmlElement("PhaseStart")] public int phase_start;
		[XmlElement("PhaseStartMode")] public EnumSeqCtrlMode phase_start_mode;
		[XmlElement("Symm")] public int symm;
		[XmlElement("Duty")] public int duty;
		[XmlElement("DutyMode")] public EnumSeqCtrlMode duty_mode;
		[XmlElement("DutyExtend")] public EnumSeqOffOn duty_extend;
		/// <summary>
		/// Assigns exactly the same values as ClearCh2, so both channels of a new step start out
		/// alike; editing one method does not change the other.
		/// </summary>
		public void Clear()
		{
			wave = EnumWaveType.Sin;
			arb = 0;
			// Stored as long because 100,000,000,000 is larger than int.MaxValue (2,147,483,647);
			// the same number is the sixth argument of the freq entry in tagDataTable.
			freq = 100000000000;
			freq_mode = EnumSeqCtrlMode.Const;
			amplt = 1;
			amplt_mode = EnumSeqCtrlMode.Const;
			amplt_range = EnumSepAmpltRangeMode.Norm0;
			offset = 0;
			offset_mode = EnumSeqCtrlMode.Const;
			phase_start = 0;
			phase_start_mode = EnumSeqCtrlMode.Const;
			symm = 50;
			duty = 500000;
			duty_mode = EnumSeqCtrlMode.Const;
			duty_extend = EnumSeqOffOn.Off;
		}
		public void ClearCh2()
		{
			wave = EnumWaveType.Sin;
			arb = 0;
			freq = 100000000000;
			freq_mode = EnumSeqCtrlMode.Const;
			amplt = 1;
			amplt_mode = EnumSeqCtrlMode.Const;
			amplt_range = EnumSepAmpltRangeMode.Norm0;
			offset = 0;
			offset_mode = EnumSeqCtrlMode.Const;
			phase_start = 0;
			phase_start_mode = EnumSeqCtrlMode.Const;
			symm = 50;
			duty = 500000;
			duty_mode = EnumSeqCtrlMode.Const;
			duty_extend = EnumSeqOffOn.Off;
		}
	}
	/// <summary>
	/// Sequence-wide parameters; settings that differ per channel come in CH1/CH2 field pairs.
	/// </summary>
	public struct tagSeqParampData
	{
		[XmlElement("StartStep")] public int startstep;
		[XmlElement("TrigMode")] public EnumSeqParamTrigMode trigMode;
		[XmlElement("TrigLevel")] public EnumSeqParamTrigLevel trigLevel;
		[XmlElement("TrigtData")] public double trigData;
		[XmlElement("ExtCtrl")] public EnumSeqParamExtCtrl extctrl;
		[XmlElement("Multi")] public EnumSeqParamMulti multi;
		[XmlElement("SyncOut")] public EnumSeqParamSyncOut syncout;
		[XmlElement("NoiseBWCH1")] public EnumSeqParamNoiseBW noiseBW_ch1;
		[XmlElement("NoiseBWCH2")] public EnumSeqParamNoiseBW noiseBW_ch2;
		[XmlElement("LoadCH1")] public EnumSeqParamLoad loadCH1;
		[XmlElement("LoadCH2")] public EnumSeqParamLoad loadCH2;
		[XmlElement("LoadDataCH1")] public int load_dataCH1;
		[XmlElement("LoadDataCH2")] public int load_dataCH2;
		[XmlElement("ExtAddCH1")] public EnumSeqParamExtAdd extaddCH1;
		[XmlElement("ExtAddCH2")] public EnumSeqParamExtAdd extaddCH2;
		[XmlElement("StepOffCH1")] public EnumSeqOffOn stepOffCH1;
		[XmlElement("StepOffCH2")] public EnumSeqOffOn stepOffCH2;
		/// <summary>
		/// Lower-case clear, unlike the Clear methods of the other structs; it sets the start step
		/// to 1 and both loads to High_Z with a load value of 50.
		/// </summary>
		public void clear()
		{
			startstep = 1;
			trigMode = EnumSeqParamTrigMode.Off;
			trigLevel = EnumSeqParamTrigLevel.TTL;
			trigData = 0.0;
			extctrl = EnumSeqParamExtCtrl.Disable;
			multi = EnumSeqParamMulti.Start;
			syncout = EnumSeqParamSyncOut.Sync;
			noiseBW_ch1 = EnumSeqParamNoiseBW.MHz_30;
			noiseBW_ch2 = EnumSeqParamNoiseBW.MHz_30;
			loadCH1 = EnumSeqParamLoad.High_Z;
			loadCH2 = EnumSeqParamLoad.High_Z;
			load_dataCH1 = 50;
			load_dataCH2 = 50;
			extaddCH1 = EnumSeqParamExtAdd.Off;
			extaddCH2 = EnumSeqParamExtAdd.Off;
			stepOffCH1 = EnumSeqOffOn.Off;
			stepOffCH2 = EnumSeqOffOn.Off;
		}
	};
	/// <summary>
	/// A class whose constructor sets Ch to 1, so XmlSerializer starts each entry from these values
	/// and overwrites only the elements that are present.
	/// </summary>
	public class tagSeqViewData
	{
		[XmlElement("Ch")] public int Ch;
		[XmlElement("Contens")] public int Contens;
		[XmlElement("YScale")] public int YScale;
		public tagSeqViewData()
		{
			Ch = 1;
			Contens = 0;
			YScale = 0;
		}
	}
	/// <summary>
	/// One sequence step: no is written as an XML attribute of the step element, and the three
	/// blocks are written as child elements.
	/// </summary>
	public class tagStepData
	{
		[XmlAttribute("No")]			public int no;
		[XmlElement("Common")]			public tagCmnData cmn;
		[XmlElement("Area")]			public tagAreaData area;
		[XmlElement("AreaCH2")]			public tagAreaData areaCh2;
		/// <summary>
		/// XmlSerializer calls this parameterless constructor before reading the elements. Without
		/// the Clear calls every struct field would be zero, so any element missing from the XML
		/// keeps the Clear default instead.
		/// </summary>
		public tagStepData()
		{
			cmn.Clear();
			area.Clear();
			areaCh2.Clear();
		}
		/// <summary>
		/// The three blocks are structs made only of value-type fields, so plain assignment copies
		/// them and the new step shares no state with src. A null src throws
		/// NullReferenceException.
		/// </summary>
		public tagStepData(tagStepData src)
		{
			this.no = src.no;
			this.cmn = src.cmn;
			this.area = src.area;
			this.areaCh2 = src.areaCh2;
		}
	}

	/// <summary>
	/// Collects everything saved for one sequence: the model, the sequence parameters, the view
	/// entries and the steps.
	/// </summary>
	public class tagDataSetting
	{
		[XmlElement("Model")] public EnumModel model;
		[XmlElement("SequenceSetup")] public tagSeqParampData seq;
		/// <summary>
		/// Checks only that datalist is not null; an empty step list still passes, and owner plays
		/// no part in the result.
		/// </summary>
		public bool CheckValidate(Form owner)
		{
			if (datalist == null)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// XmlElement on a List writes each item as a repeated sibling element under the parent,
		/// with no wrapping list element.
		/// </summary>
		[XmlElement("SequenceView")] public List<tagSeqViewData> SeqView = new List<tagSeqViewData>();
		[XmlElement("StepData")] public List<tagStepData> datalist = new List<tagStepData>();
	}
	/// <summary>
	/// Range and command lookup tables; the arrays are public and filled once, in the constructor.
	/// </summary>
	public class tagDataTable
	{
		public DataCommon.tagDataRange[] cmn_rng;
		public DataCommon.tagDataRange[] area_rng;
		/// <summary>
		/// Has one slot per EnumSeqPrmCmd member; any member the constructor does not assign stays
		/// null.
		/// </summary>
		public string[] command = new string[System.Enum.GetValues(typeof(EnumSeqPrmCmd)).Length];
		public tagDataTable()
		{
			// Indexing by (int)enum needs each enum to run from 0 to Length-1 with no gaps; a
			// larger value throws IndexOutOfRangeException, and a gap leaves a slot unfilled.
			cmn_rng = new DataCommon.tagDataRange[System.Enum.GetValues(typeof(EnumCmnDataID)).Length];
			cmn_rng[(int)EnumCmnDataID.time] = new tagDataRange(1, 0, 100000000, 0, 100000, 0, 5);
			cmn_rng[(int)EnumCmnDataID.Auto_Hold] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF
			cmn_rng[(int)EnumCmnDataID.end_phase] = new tagDataRange(0, 0, 360000, 0, 0, 0, 3);
			cmn_rng[(int)EnumCmnDataID.end_phase_enable] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF
			cmn_rng[(int)EnumCmnDataID.event_branch] = new tagDataRange(1, 0, 1023, 0, 1, 0, 0);
			cmn_rng[(int)EnumCmnDataID.event_branch_enable] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF
			cmn_rng[(int)EnumCmnDataID.state_branch] = new tagDataRange(1, 0, 1023, 0, 1, 0, 0);
			cmn_rng[(int)EnumCmnDataID.state_branch_enable] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF
			cmn_rng[(int)EnumCmnDataID.jump_step] = new tagDataRange(1, 0, 1023, 0, 1, 0, 0);
			cmn_rng[(int)EnumCmnDataID.jump_step_enable] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF
			cmn_rng[(int)EnumCmnDataID.jump_num] = new tagDataRange(1, 0, 9999, 0, 1, 0, 0);
			cmn_rng[(int)EnumCmnDataID.jump_num_enable] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF
			cmn_rng[(int)EnumCmnDataID.step_mode] = new tagDataRange(0, 0, 1, 0, 0, 0, 0);
			cmn_rng[(int)EnumCmnDataID.step_code] = new tagDataRange(0, 0, 15, 0, 0, 0, 0);

			area_rng = new DataCommon.tagDataRange[System.Enum.GetValues(typeof(EnumAreaDataID)).Length];
			area_rng[(int)EnumAreaDataID.wave] = new tagDataRange(0, 0, 5, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.arb] = new tagDataRange(0, 0, 4096, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.freq] = new tagDataRange(0, 0, 20000000, 2000000000000000, 1000, 100000000000, 8);
			area_rng[(int)EnumAreaDataID.freq_mode] = new tagDataRange(0, 0, 2, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.amplt] = new tagDataRange(0, 0, 210000, 0, 1000, 0, 4);
			area_rng[(int)EnumAreaDataID.amplt_mode] = new tagDataRange(0, 0, 2, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.amplt_range] = new tagDataRange(0, 0, 5, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.offset] = new tagDataRange(-105000, 0, 105000, 0, 0, 0, 4);
			area_rng[(int)EnumAreaDataID.offset_mode] = new tagDataRange(0, 0, 2, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.phase_start] = new tagDataRange(-1800000, 0, 1800000, 0, 0, 0, 3);
			area_rng[(int)EnumAreaDataID.phase_start_mode] = new tagDataRange(0, 0, 2, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.symm] = new tagDataRange(0, 0, 10000, 0, 5000, 0, 2);
			area_rng[(int)EnumAreaDataID.duty] = new tagDataRange(1, 0, 999999, 0, 500000, 0, 4);
			area_rng[(int)EnumAreaDataID.duty_mode] = new tagDataRange(0, 0, 2, 0, 0, 0, 0);
			area_rng[(int)EnumAreaDataID.duty_extend] = new tagDataRange(0, 0, 1, 0, 0, 0, 0); // ON/OFF

			// These are instrument command strings; RunStep and Recieve end in '?', the SCPI form
			// of a query that expects a reply.
			command[(int)EnumSeqPrmCmd.Setting] = ":TRAC:SEQ 0,,";
			command[(int)EnumSeqPrmCmd.Compile] = ":TRIG:COMP";
			command[(int)EnumSeqPrmCmd.Edit] = ":TRIG:SEL:EXEC EDIT";
			command[(int)EnumSeqPrmCmd.Start] = ":TRIG:SEL:EXEC STAR";
			command[(int)EnumSeqPrmCmd.Hold] = ":TRIG:SEL:EXEC HOLD";
			command[(int)EnumSeqPrmCmd.Resume] = ":TRIG:SEL:EXEC RES";
			command[(int)EnumSeqPrmCmd.Stop] = ":TRIG:SEL:EXEC STOP";
			command[(int)EnumSeqPrmCmd.ImmStop] = ":TRIG:SEL:EXEC IST";
			command[(int)EnumSeqPrmCmd.EvBranch] = ":TRIG:SEL:EXEC EBR";
			command[(int)EnumSeqPrmCmd.RunStep] = ":SEQ:CST?";
			command[(int)EnumSeqPrmCmd.Recieve] = ":TRAC:SEQ? 0";
		}

		/// <summary>
		/// Checks only that the three arrays exist and match their enum counts, not the entries, so
		/// a null range or command still passes. The constructor always builds the right sizes, so
		/// this fails only if a public array is replaced later.
		/// </summary>
		public bool CheckValidate()
		{
			if (cmn_rng == null)
			{
				return false;
			}
			if (cmn_rng.Length != System.Enum.GetValues(typeof(EnumCmnDataID)).Length)
			{
				return false;
			}
			if (area_rng == null)
			{
				return false;
			}
			if (area_rng.Length != System.Enum.GetValues(typeof(EnumAreaDataID)).Length)
			{
				return false;
			}
			if (command == null || command.Length != System.Enum.GetValues(typeof(EnumSeqPrmCmd)).Length)
			{
				return false;
			}
			return true;
		}
	}
}

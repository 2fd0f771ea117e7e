using System;
using System.IO.Ports;
using System.Xml.Serialization;

namespace DataCommon
{
	public delegate void ChangeCmnDataHdr(EnumDataCmnNoticeID id);

	public delegate void RecieveWaveformHdr(int length, int format);

	public enum EnumMenuType : byte
	{
		Width	= 0x00,		// 총판폭
		None	= 0x01,			// 없음
	}

	public enum EnumRangeState : byte
	{
		Auto	= 0x00,		// 자동
		Hold	= 0x01,		// 고정
	}

	public enum EnumControlType : byte
	{
		Remote		= 0x00,
		Sequence	= 0x01,
	}

	/// <summary>
	/// Despite the Flags attribute, VISA_USBTMC is zero and TermCnt is 2, so these act as plain
	/// indices with TermCnt as the count of interfaces, not as combinable bits.
	/// </summary>
	[Flags]
	public enum EnumRemoteCtrlIF : byte
	{
		VISA_USBTMC	= 0x00,
		LAN			= 0x01,
		TermCnt		= 0x02,
	}

	public enum EnumComState : byte
	{
		Offline	= 0x00,
		Online	= 0x01,
	}

	/// <summary>
	/// Vendor ID compared against the USB identity of the instrument; it sits in a UInt16 as USB
	/// IDs do.
	/// </summary>
	public enum EnumVenderID : UInt16
	{
		MELTETIX	= 0xD4A,
	}

	/// <summary>
	/// Ordinals follow EnumProductID member order; a model added here needs a matching product ID
	/// entry there.
	/// </summary>
	public enum EnumModel : byte
	{
		WF1983,
		WF1984,
	}

	/// <summary>
	/// USB product IDs paired by name with EnumModel.
	/// </summary>
	public enum EnumProductID : UInt16
	{
		WF1983	= 0x74,
		WF1984	= 0x75,
	}

	/// <summary>
	/// No explicit values after Idn, so inserting a member shifts every command after it.
	/// </summary>
	public enum EnumCmnCmdType
	{
		Idn = 0,
		Output,
		Output2,
		Output3,
		Output4,
		Reset,
		Mode,
		ErrCheck,
		WarnState,
		OpeState,
		CONDition,
		ArbSet,
		ArbGet,
		ArbClear,
		GoToLocal,
	}

	/// <summary>
	/// Zero-based channel index, so Ch1 is 0 and ch4 is 3.
	/// </summary>
	public enum EnumChannelType : byte
	{
		Ch1	= 0x00,		// CH1
		ch2	= 0x01,		// CH2
		ch3	= 0x02,		// CH3
		ch4	= 0x03,		// CH4
	}

	public enum EnumStatusType
	{
		/// <summary>
		/// Each value equals the register id read for that status.
		/// </summary>
		Warning		= 0x00,	// Warning status		Read ( reg_id 0 )
		Overload	= 0x01,	// op Overload status	Read ( reg_id 1 )
		Overheat	= 0x02,	// op Overheat status	Read ( reg_id 2 )
	}

	/// <summary>
	/// Bit masks tested against the operation status word; several may be set at once, so test with
	/// bitwise AND.
	/// </summary>
	[Flags]
	public enum EnumOpeStatusBit : UInt32
	{
		Seq_Hold	= 0x00000008,
		Seq_Run		= 0x00000004,
		Seq_Ready	= 0x00000002,
		Seq_Edit	= 0x00000001,
	}

	public enum EnumResourceType : byte
	{
		Common		= 0x00,
		Remote		= 0x01,
		Sequence	= 0x02,
		Arb			= 0x03,
	}

	public enum EnumControlEnable
	{
		Enabled = 0x00,
		Disabled,
		Hidden,
	}

	/// <summary>
	/// OutpState through OutpStateCH4 are consecutive, 5 to 8, one per channel in order.
	/// </summary>
	public enum EnumDataCmnNoticeID : byte
	{
		SysSetting	= 0x00,
		CtrlType	= 0x01,
		ComInfo		= 0x02,
		WarnState	= 0x03,
		OpeState	= 0x04,
		OutpState	= 0x05,
		OutpStateCH2	= 0x06,
		OutpStateCH3	= 0x07,
		OutpStateCH4	= 0x08,
		ComState	= 0x09,
		RunState	= 0x0A,
		InitState	= 0x0B,
	}

	/// <summary>
	/// Values are fixed explicitly, so the numeric codes stay stable if members are reordered.
	/// </summary>
	public enum EnumOperationType : byte
	{
		Mode   = 0x00,
		Output = 0x01,
		Start  = 0x02,
		Stop   = 0x03,
		Hold   = 0x04,
		branch = 0x05,
	}

	public enum EnumRunStatus : byte
	{
		Control	= 0x00,		// Parameter output
		Edit	= 0x01,		// Edit
	}

	public enum EnumRmtOpeCmd : byte
	{
		Reset	= 0x00,		// Initialize
		Cls		= 0x01,		// cls command
		Recall	= 0x02,		// Setting value recall
		Store	= 0x03,		// store setting values
		Sync	= 0x04,		// frequency locking
	}

	public enum EnumArbOpeCmd : byte
	{
		Transfer= 0x00,	// Data transmission
		Read	= 0x01,	// Data request
		Clear	= 0x02,	// Scrub
		/// <summary>
		/// Skip lets a transfer or request step pass without touching the device.
		/// </summary>
		Skip	= 0x03,	// Transfer / Request Skip (no transmission, reception processing)
	}

	public enum EnumArbTransferType : byte
	{
		/// <summary>
		/// ARRAY sends raw sample data and CTRL_POINT sends control points.
		/// </summary>
		ARRAY		= 0x00,
		CTRL_POINT	= 0x01,
	}

	public enum EnumSepAmpltRangeMode : byte
	{
		Norm0 = 0x00,			// 1.0 +-X % etc.
		Norm1 = 0x01,			// 2.0 + 0% etc.
		Norm2 = 0x02,			// Falling linear 
		Inv0 = 0x03,			// Reverse using Start
		Inv1 = 0x04,			// Reverse using End
		Inv2 = 0x05,			// Reverse using Center(inversion point)
	}

	public enum EnumSepSyncOutpMode : byte
	{
		Sync0 = 0x00,			// Synchronous output of CH.1 (CH.1 waveform in Channels 1 and 2, sync signals at J1 and J2) etc.
		Sync1 = 0x01,			// CH.1 waveform output, CH.2 waveform with opposite phase, synchronization signal CH.1 (CH.1 and CH.2 J1 only) etc.
		Sync2 = 0x02,			// Inverted relationship in Sync 1
		Sync3 = 0x03,			// Inverted relationship in Sync 2
	}

	/// <summary>
	/// The CustomDisplayName attribute gives the text shown in the UI; the numeric value is the
	/// wave type code.
	/// </summary>
	public enum EnumWaveType : byte
	{
		[CustomDisplayName("Sine")]
		Sin = 0x00,	// Sine波
		[CustomDisplayName("Square")]
		Squ = 0x01,	// 方形波
		[CustomDisplayName("Ramp")]
		Ramp		= 0x02,	// Ramp波
		[CustomDisplayName("Noise")]
		Noise		= 0x03,	// Noise波
		[CustomDisplayName("DC")]
		DC = 0x04,	// DC波
		[CustomDisplayName("ARB")]
		ARB = 0x05,	// ARB
	}

	/// <summary>
	/// param1 to param6 are zero-based parameter slots, followed by inf1 and inf2 at 6 and 7.
	/// </summary>
	public enum EnumPWFParaID
	{
		param1 = 0x00,
		param2 = 0x01,
		param3 = 0x02,
		param4 = 0x03,
		param5 = 0x04,
		param6 = 0x05,
		inf1   = 0x06,
		inf2   = 0x07,
	}

	/// <summary>
	/// Values run without gaps from 0x00 to 0x19, 26 waveforms; the first 15 are one group and the
	/// rest another, so codes must not be renumbered.
	/// </summary>
	public enum EnumPWFWaveformID
	{
		#region EMC試験方法
		Unbalanced_Sine = 0x00,			// 非対称正弦波

		Clipped_Sine = 0x01,			// クリップ波形

		CF_Ctrl_Sine = 0x02,            // CF可変正弦波

		Angle_Ctrl_Sine = 0x03,         // 角度可変正弦波

		Staircase_Sine = 0x04,          // 非対称階段波

		Multi_Cycle_Sine = 0x05,		// マルチサイクル正弦波

		On_Ph_Ctrl_Sine = 0x06,			// 制御する位相角の正弦波

		Off_Ph_Ctrl_Sine = 0x07,		// 制御する位相角の正弦波

		Chattering_On_Sine = 0x08,		// チャタリング-ON

		Chattering_Off_Sine = 0x09,		// チャタリング-OFF

		Gaussian_Pulse = 0x0A,		    // ガウスパルス

		Lorentz_Pulse = 0x0B,           // ローレンツパルス

		Haversine = 0x0C,               // ハバーサイン波形

		Half_Sine_Pulse = 0x0D,		    // 半正弦パルス

		Trapezoid_Pulse = 0x0E,		    // 台形パルス
		#endregion

		#region 半導体試験方法(61967-2_IC-EME(IEC))
		Sin_x_x = 0x0F,				    // sin(x)/x

		Exponential_Rise = 0x10,        // 指数関数(立ち上がり)

		Exponential_Fall = 0x11,        // 指数関数(立ち下がり)

		Second_LPF_Step = 0x12,	        // 2次LPFステップ

		Damped_Oscillation = 0x13,      // 減衰振動

		Oscillation_Surge = 0x14,       // 振動サージ

		Pulse_Surge = 0x15,			    // パルスサージ

		Trapezoid_with_Offset = 0x16,	// 台形波(オフセット付き)

		Half_Sine_Edge_Pulse = 0x17,	// 立ち上がり・立下り付き半正弦波パルス

		Double_Pulse = 0x18,			// 2連パルス

		Bottom_Referenced_Ramp = 0x19,	// ボトム基準スロープ
		#endregion
	}
	/// <summary>
	/// Bits of the overload status that IsOvldStatus tests.
	/// </summary>
	public static class EnumOvldStatusBit
	{
		public const byte CH1_OverLoad			= 0;
		public const byte CH1_ISENSE_OverLimit	= 1;
		public const byte CH2_OverLoad			= 10;
		public const byte CH3_OverLoad			= 11;
		public const byte CH4_OverLoad			= 12;
	}

	/// <summary>
	/// Bit of the overheat status that IsOverHeat tests.
	/// </summary>
	public static class EnumOverHeatBit
	{
		public const Int16 OverHeat = 4;
	}

	/// <summary>
	/// Amplitude range combo indexes shown in Vp-p (EnumSepAmpltRangeMode.Norm0 / Inv0).
	/// </summary>
	public enum EnumAmplTnterval
	{
		KEEP_V_PEAK_TO_PEAK = 0,
		KEEP_A_PEAK_TO_PEAK = 3,
	}

	/// <summary>
	/// Data-type word of the arbitrary waveform transfer header.
	/// </summary>
	public enum EnumArbTransferTypeTxt
	{
		ArrayPoint		= 0,
		ControllPoint	= 1,
	}
}

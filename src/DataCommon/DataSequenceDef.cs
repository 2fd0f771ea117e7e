/*
 * Byte-backed enums for sequence settings, each member with an explicit value that starts at 0x00.
 * tagSeqUnitData in DataSequence stores several of them as fields, so renumbering a member changes
 * what those fields hold.
 */
using System.IO.Ports;
using System.Xml.Serialization;

namespace DataCommon
{
	public enum EnumSeqCtrlMode : byte
	{
		Const	= 0x00,
		Keep	= 0x01,
		Sweep	= 0x02,
	}

	// Multi / state branch parameter
	public enum EnumSeqParamMulti : byte
	{
		Start		= 0x00,
		StateBranch	= 0x01,
	}

	// Trigger mode parameter
	public enum EnumSeqParamTrigMode : byte
	{
		Off			= 0x00,
		Positive	= 0x01,
		Negative	= 0x02,
	}

	// Trigger level parameter
	public enum EnumSeqParamTrigLevel : byte
	{
		TTL			= 0x00,
		Variable	= 0x01,
	}

	// EXT control parameter
	public enum EnumSeqParamExtCtrl : byte
	{
		Disable	= 0x00,
		Enable	= 0x01,
	}

	// Sync output parameter
	public enum EnumSeqParamSyncOut : byte
	{
		Sync		= 0x00,
		StepCodeLSB	= 0x01,
	}

	// Noise BW parameter
	public enum EnumSeqParamNoiseBW : byte
	{
		kHz_100 = 0x00,
		kHz_300 = 0x01,
		MhHz_1  = 0x02,
		MHz_3   = 0x03,
		MHz_10  = 0x04,
		MHz_30  = 0x05,
		Full    = 0x06,
	}

	// Load Impedance
	public enum EnumSeqParamLoad : byte
	{
		High_Z		= 0x00,
		Variable	= 0x01,
	}

	// EXT add parameter
	public enum EnumSeqParamExtAdd : byte
	{
		Off		= 0x00,
		x04		= 0x01,
		x2		= 0x02,
		x10		= 0x03,
	}

	// output Ctrl
	public enum EnumSeqOffOn : byte
	{
		Off	= 0x00,
		On	= 0x01,
	}

	// Step Code
	public enum EnumSeqStepCode : byte
	{
		/// <summary>
		/// Each name spells four levels, most significant first, with L as 0 and H as 1, so the
		/// value equals that bit pattern; LHLH reads 0101, which is 0x05.
		/// </summary>
		LLLL	= 0x00,		// 0000
		LLLH	= 0x01,		// 0001
		LLHL	= 0x02,		// 0010
		LLHH	= 0x03,		// 0011
		LHLL	= 0x04,		// 0100
		LHLH	= 0x05,		// 0101
		LHHL	= 0x06,		// 0110
		LHHH	= 0x07,		// 0111
		HLLL	= 0x08,		// 1000
		HLLH	= 0x09,		// 1001
		HLHL	= 0x0A,		// 1010
		HLHH	= 0x0B,		// 1011
		HHLL	= 0x0C,		// 1100
		HHLH	= 0x0D,		// 1101
		HHHL	= 0x0E,		// 1110
		HHHH	= 0x0F,		// 1111
	}

	// Step Mode
	public enum EnumSeqStepMode : byte
	{
		Continue	= 0x00,
		Stop		= 0x01,
	}

	// Triger
	public enum EnumSeqTrigger : byte
	{
		OFF		= 0x00,
		ON		= 0x01,
	}

	/// <summary>
	/// A one-member enum whose only value is Non, at 0x00.
	/// </summary>
	public enum EnumSeqNon : byte
	{
		Non		= 0x00,
	}
}

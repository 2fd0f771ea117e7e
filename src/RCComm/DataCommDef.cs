using System.IO.Ports;
using System.Xml.Serialization;

namespace RCComm
{
	public delegate void CommErrorNoticeHdr(string strErrMsg, string strErrMsgTitle);
	public delegate void CommProgressNoticeHdr(int pos);
	public delegate void CommProgressStartHdr(EnumCommProgType type, int max);

	/// <summary>
	/// Identifies which long operation a progress start notice refers to.
	/// </summary>
	public enum EnumCommProgType : byte
	{
		MemStore,
		MemRecall,
		MemReset,
		SeqSet,
		SeqGet,
		WaveSet,
		WaveGet,
	}

	/// <summary>
	/// Codes are grouped in ranges, output 0x01 to 0x08, arb 0x0A to 0x0C, remote 0x14 to 0x19,
	/// sequence 0x28 to 0x2F; Ready at 0x64 is declared out of numeric order.
	/// </summary>
	public enum EnumCmdReqType : byte
	{
		Disconnect		= 0x00,		// disconnect
		/// <summary>
		/// Odd codes switch a channel on and the following even code switches it off.
		/// </summary>
		OutpOn			= 0x01,		// Output ON command (CH1)
		OutpOff			= 0x02,		// Output OFF command (CH1)
		OutpOnCH2		= 0x03,		// Output ON command (CH2)
		OutpOffCH2		= 0x04,		// Output OFF command (CH2)
		OutpOnCH3		= 0x05,		// Output ON command (CH3)
		OutpOffCH3		= 0x06,		// Output OFF command (CH3)
		OutpOnCH4		= 0x07,		// Output ON command (CH4)
		OutpOffCH4		= 0x08,		// Output OFF command (CH4)

		ArbClr			= 0x0A,		// ArbMemoryClear		
		ArbSet			= 0x0B,		// ArbMemorySet
		ArbGet			= 0x0C,		// ArbMemoryGet

		Ready			= 0x64,		//Ready

		RmtRefresh		= 0x14,		// remote mode waveform detection
		RmtUpdate		= 0x15,		// remote mode waveform update
		RmtMemRst		= 0x16,		// remote mode waveform memory reset
		RmtMemRcl		= 0x17,		// remote mode waveform memory recall
		RmtMemSav		= 0x18,		// remote mode waveform memory save
		RmtSync			= 0x19,		// remote mode synchronizer

		SeqChangeMode	= 0x28,		// sequence mode change
		SeqStart		= 0x29,		//Sequence Edit start
		SeqHold			= 0x2A,		//Sequence Edit hold
		SeqResume		= 0x2B,		//Sequence Edit resume
		SeqStop			= 0x2C,		//Sequence Edit stop
		SeqImmStop		= 0x2D,		//Sequence Edit immediate stop
		SeqBranch		= 0x2E,		//Sequence Edit branch execution
		SeqRefresh		= 0x2F,		// Sequence Mode Waveform Update

		/// <summary>
		/// 0xFF is the largest byte value and lies outside every group.
		/// </summary>
		Unknown			= 0xFF,		// unknown		
	}
}

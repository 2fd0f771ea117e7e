/*
 * With sequential layout and packing 2, byte fields stay in declared order, so
 * USBTMC_SRQ_NOTIFICATION is two bytes: bTag, then StatusByte.
 */
using MELTETIX.Comm;
using MELTETIX.Comm.Lib;
using NationalInstruments.Visa;

namespace MELTETIX.Comm
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
	public struct USBTMC_SRQ_NOTIFICATION
	{
		/// <summary>
		/// The SRQObserver callbacks receive this struct as the device's data.
		/// </summary>
		public byte bTag;
		public byte StatusByte;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
	public struct USBTMC_INITATE_CLEAR
	{
		public byte bAssert;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
	public struct USBTMC_RESPONSE_READ_STB
	{
		public byte bTag;
		public byte bBusy;
	}
}

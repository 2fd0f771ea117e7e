/*
 * Notice IDs that a ChangeRmtDataHdr handler receives, numbered 0x00 through 0x06.
 */
using System;
using System.IO.Ports;
using System.Xml.Serialization;

namespace DataRemote
{
	public delegate void ChangeRmtDataHdr(EnumDataRmtNoticeID id);

	public enum EnumDataRmtNoticeID : byte
	{
		Mode = 0x00,
		Range = 0x01,
		Meas = 0x02,
		Wave = 0x03,
		Cmn = 0x04,
		Area = 0x05,
		TermCnt = 0x06,
	}
}

/*
 * Implements the RCCommBase command interface for a USB instrument through NFVisa.UsbSession. Init
 * takes a vid, a pid and an optional serial. When the serial is empty it picks the first matching
 * VISA USB resource, then opens it, switches the instrument to remote, and sets the termination
 * character and timeout. Every other member checks for a session, forwards one call and maps any
 * exception to RCC_ERR, keeping the message. End returns the instrument to local before releasing
 * the session, and a repeated Init ends the current session first.
 */
using System;
using System.Collections.Generic;

using Ivi.Visa;

namespace RCComm
{
	class RCCommUSBTMC : RCCommBase
	{

		//************************ public *******************
		//==================================================
		//
		//	構築
		//

		//
		//	デフォルトコンストラクタ
		//
		public RCCommUSBTMC()
		{
		}
		//
		//	デストラクタ
		//
		~RCCommUSBTMC()
		{
			// The finalizer releases the session when End was never called.
			this.End();
		}

		// USB comm. res list get.
		public static bool GetCommResList(string vid, string pid, ref List<string> res_list)
		{
			const int DEVNAME_RESHDR_IDX = 0;
			const int DEVNAME_VID_IDX = 1;
			const int DEVNAME_PID_IDX = 2;
			const int DEVNAME_RESCLASS_IDX = 4;

			if (res_list == null)
				return (false);


			res_list.Clear();

			try
			{
				// all of USB commm res get
				var reslist = (string[])MELTETIX.Com.NFVisa.searchResource(RCCommUSBTMC.DEVICE_SERCH_KEY);

				Ivi.Visa.HardwareInterfaceType type;
				int ifNo = -1;
				foreach (var res in reslist)
				{
					// USB comm res ?
					MELTETIX.Com.NFVisa.parseResource(res, out type, out ifNo);
					if (type == HardwareInterfaceType.Usb)
					{
						// A name such as USB0::0x0D4A::0x0074::SER::INSTR splits into five parts,
						// and part 3, SER, is what gets added.
						var devinfos = res.Split(RCCommUSBTMC.DEVICE_NAME_SEPS, StringSplitOptions.None);
						// 正規品の通信モジュールリソースか判定
						if (devinfos.Length == 5
							&& devinfos[DEVNAME_RESHDR_IDX] == RCCommUSBTMC.DEVNAME_RESHDR
							&& devinfos[DEVNAME_VID_IDX] == vid
							&& devinfos[DEVNAME_PID_IDX] == pid
							&& devinfos[DEVNAME_RESCLASS_IDX] == RCCommUSBTMC.DEVNAME_RESCLASS)
						{
							res_list.Add(devinfos[3]);				// reslist serial
						}
					}
				}
			}
			catch (System.Exception)
			{
				return (false);
			}

			if (res_list.Count <= 0)
				return (false);

			return (true);
		}

		//==================================================
		//
		//	標準インターフェース
		//

		//
		//	初期化
		//
		//	[引数]	strInitInfo		初期化情報(vid,pid,シリアル番号)
		//	OnlineSerialNo is dummy.
		//
		//	[戻り値]	0..正常終了
		//				2..異常終了
		//
		public override int Init(string strInitInfo, out string OnlineSerialNo)
		{
			const int DEVNAME_VID_IDX = 0;
			const int DEVNAME_PID_IDX = 1;
			const int DEVNAME_SERNO_IDX = 2;

			// The base class fills OnlineSerialNo, and End drops any session left over from an
			// earlier Init.
			base.Init(strInitInfo, out OnlineSerialNo);
			this.End();

			try
			{
				string dev_name;

				// string型配列 strInitInfoの","で分割して配列に格納、
				char[] comma = new char[] { ',' };
				string[] strtInfo = strInitInfo.Split(comma);

				// Fewer than two fields is rejected. "0x0D4A,0x0074," has an empty third field and
				// so takes the search branch below.
				if (strtInfo == null || strtInfo.Length <= DEVNAME_SERNO_IDX-1)
				{
					this.m_strLastErrMsg = string.Format("Parameter Error ({0})", strInitInfo);
					return (RCC_ERR);
				}

				if (strtInfo[DEVNAME_SERNO_IDX] == "")	// serial no not specified.
				{
					// try to detect serial no.
					List<string> res_list = new List<string>();
					// Returns RCC_ERR when nothing matches; otherwise the first match is used and
					// also reported through OnlineSerialNo.
					if (!RCCommUSBTMC.GetCommResList(strtInfo[DEVNAME_VID_IDX], strtInfo[DEVNAME_PID_IDX], ref res_list) || res_list.Count <= 0)
						return (RCC_ERR);
					
					// device name set
					dev_name = string.Format(@"{0}::{1}::{2}::{3}::{4}",
												RCCommUSBTMC.DEVNAME_RESHDR, strtInfo[DEVNAME_VID_IDX], strtInfo[DEVNAME_PID_IDX], res_list[0], RCCommUSBTMC.DEVNAME_RESCLASS);
					OnlineSerialNo = res_list[0];
				}
				else									// serial no specified.
				{
					// device name set
					dev_name = string.Format(@"{0}::{1}::{2}::{3}::{4}",
												RCCommUSBTMC.DEVNAME_RESHDR, strtInfo[DEVNAME_VID_IDX], strtInfo[DEVNAME_PID_IDX], strtInfo[DEVNAME_SERNO_IDX], RCCommUSBTMC.DEVNAME_RESCLASS);
					// The given serial is used as is and is not searched for; if no such resource
					// exists, the open below throws and Init returns RCC_ERR.
					OnlineSerialNo = strtInfo[DEVNAME_SERNO_IDX];
				}

				m_Session = MELTETIX.Com.NFVisa.UsbSession.open(dev_name, DEF_OPENTIMEOUT);
				// Remote is requested right after opening, and End requests local again before the
				// session closes.
				this.m_Session.ToRemote();

				System.Threading.Thread.Sleep(10);
				System.Threading.Thread.Sleep(3);

				// Line feed (10) is the termination character, and the timeout is 180000 ms.
				this.m_Session.TerminationCharacter = this.m_cTermChar;			// 文字列全てのデータを受信するには \n をreplace char に設定
				this.m_Session.Timeout = this.m_nTimeout;
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}

			return (RCC_OK);
		}
		//
		//	解放
		//
		public override void End()
		{
			if (this.m_Session != null)
			{
				try
				{
					// Local comes first, so the instrument leaves remote before the session
					// closes. Any exception still ends in Dispose, and the field is cleared either
					// way.
					this.m_Session.ToLocal();
					this.m_Session.Terminate();
					this.m_Session.Dispose();
				}
				catch
				{
					this.m_Session.Dispose();
				}
			}
			this.m_Session = null;
		}

		//
		//	クリア
		//
		//	[戻り値]	0..正常終了
		//				2..異常終了
		//
		public override int Clear()
		{
			if (this.m_Session == null)
				return (RCC_ERR);

			try
			{
				this.m_Session.Clear();
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向文字列送信
		//
		//	[引数]	strSendData		送信データ
		//	[戻り値]	0..正常終了
		//				2..以上終了
		//
		public override int SendStr(string strSendData)
		{
			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				this.m_Session.Write(strSendData);
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向文字列受信
		//
		//	[引数]	byData		受信したデータ
		//	[戻り値]	0..正常終了
		//				2..以上終了
		//
		public override int ReceiveStr(out string strRecvData)
		{
			strRecvData = "";           // 受信文字格納

			if (this.m_Session == null)
				return (RCC_ERR);

			try
			{
				{
					strRecvData = this.m_Session.ReadString();
				}
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向バイナリ列送信
		//　	[引数]	byte		送信されたデータ
		//	[戻り値] 0..正常終了 2..以上終了
		//
		public override int SendBinData(ref byte[] byData)
		{
			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				this.m_Session.Write(byData);

			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向バイナリ列受信
		//　	[引数]	byData		受信したデータ
		//	[戻り値] 0..正常終了 2..以上終了
		//
		public override int ReceiveBinData(out byte[] byData)
		{
			byData = new byte[0];

			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				// A single read of up to the fixed byte count in UsbSession.ReadBinary. Unlike the
				// TCP class, no block header is parsed, so the result is whatever the device sends
				// in that transfer.
				byData = this.m_Session.ReadBinary();
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	阿吽通信
		//
		//	[引数]	strSendData		送信データ
		//			strRecvData		受信データ
		//	[戻り値] 0..正常終了 2..以上終了
		//
		public override int QueryStr(string strSendData, out string strRecvData)
		{
			strRecvData = "";

			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				{
					strRecvData = this.m_Session.Query(strSendData);
				}

			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	ステータスバイトレジスタ読み込み
		//
		//	[引数]	status		読み込んだデータ
		//	[戻り値]	0..正常終了
		//				2..以上終了
		//
		public override int ReadStatusByte(ref byte status)
		{
			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				status = this.m_Session.ReadStatusByte();
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//************************ private param *******************
		protected const int DEF_OPENTIMEOUT = 3000;							// オープンタイムアウト
		protected const int RECVSTR_MAXLEN = 1024;							// 受信文字列最大長
		/// <summary>
		/// This key matches INSTR resources on any USB interface number, but GetCommResList keeps
		/// only names whose header is USB0.
		/// </summary>
		protected const string DEVICE_SERCH_KEY = "USB[0-9]?*INSTR";		// リソース検索キー
		protected const string DEVNAME_RESHDR = "USB0";						// リソースヘッダ
		protected const string DEVNAME_RESCLASS = "INSTR";					// リソースクラス
		protected const string DEVNAME_VID = "0x0D4A";						// ベンダID
		protected const string DEVNAME_PID = "0x0074";						// プロダクトID

		private MELTETIX.Com.NFVisa.Session m_Session;
		/// <summary>
		/// Milliseconds; applied to the session in Init.
		/// </summary>
		private int m_nTimeout = 180000;
		private byte m_cTermChar = 10;

		protected static string[] DEVICE_NAME_SEPS = { @"::" };			// Device Name seps

	}
}

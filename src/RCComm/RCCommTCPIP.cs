/*
 * Implements the RCCommBase command interface over a raw TCP socket to an instrument, using
 * NFVisa.TcpSession. Init builds a TCPIP0 socket resource name from the address in strInitInfo and
 * a fixed port, opens and clears the session, and sets line-feed termination and a long timeout.
 * Every other member checks that a session exists, forwards one call, and turns any exception into
 * RCC_ERR with its message kept in m_strLastErrMsg. End releases the session, so calling Init
 * again replaces the connection, and calls made after End fail until the next Init. GetCommResList
 * lists matching socket resources without opening them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using Ivi.Visa;

namespace RCComm
{
	class RCCommTCPIP : RCCommBase
	{
		//************************ public *******************
		//==================================================
		//
		//	構築
		//

		//
		//	デフォルトコンストラクタ
		//
		public RCCommTCPIP()
		{
		}
		//
		//	デストラクタ
		//
		~RCCommTCPIP()
		{
			// The finalizer releases the session when End was never called.
			this.End();
		}

		//==================================================
		//
		//	標準インターフェース
		//

		//
		//	初期化
		//
		//	[引数]	strInitInfo		リソース名(ex "192.168.0.2")
		//	OnlineSerialNo is dummy.
		//
		//	[戻り値]	0..正常終了
		//				2..異常終了
		//
		public override int Init(string strInitInfo, out string OnlineSerialNo)
		{
			const int DEVNAME_IPADDR_IDX = 0;

			// The base class fills OnlineSerialNo, and End drops any session left over from an
			// earlier Init.
			base.Init(strInitInfo, out OnlineSerialNo);
			this.End();

			try
			{
				// string型配列 strInitInfoの","で分割して配列に格納、
				char[] comma = new char[] { ',' };
				string[] strtInfo = strInitInfo.Split(comma);

				if (strtInfo == null || strtInfo.Length <= DEVNAME_IPADDR_IDX)
				{
					this.m_strLastErrMsg = string.Format("Parameter Error ({0})", strInitInfo);
					Console.WriteLine("[RCComm(TCPIP)] Initial Error! ({0})", this.m_strLastErrMsg);
					return (RCC_ERR);
				}

				// コントローラ情報のアドレスを指定したディバイス名
				var device_name = RCCommTCPIP.DEVNAME_RESHDR;
				device_name += "::";
				device_name += strtInfo[DEVNAME_IPADDR_IDX];
				device_name += "::";
				device_name += RCCommTCPIP.PORT_NUMBER;
				device_name += "::";
				device_name += RCCommTCPIP.DEVNAME_RESCLASS;

				m_Session = MELTETIX.Com.NFVisa.TcpSession.open(device_name, DEF_OPENTIMEOUT);

				// The session is cleared twice, with 10 ms and 3 ms pauses, before it is
				// configured. Any failure from the open onward lands in the catch and returns
				// RCC_ERR.
				m_Session.Clear();
				Thread.Sleep(10);
				m_Session.Clear();
				Thread.Sleep(3);

				// With termination on, ReadString and Query return at the line feed (10). The
				// timeout is 180000 ms, which is three minutes.
				m_Session.TerminationCharacterEnabled = true;
				m_Session.TerminationCharacter = m_cTermChar;	// 文字列全てのデータを受信するには \n をreplace char に設定
				m_Session.Timeout = m_nTimeout;
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				Console.WriteLine("[RCComm(TCPIP)] Initial Session Error! ({0})", error.Message);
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
					// If Terminate or Dispose throws, Dispose is tried again in the catch.
					// m_Session is cleared either way, so later calls return RCC_ERR.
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
			{
				return (RCC_ERR);
			}

			try
			{
				this.m_Session.Clear();
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				Console.WriteLine("[RCComm(TCPIP)] Clear Error! {0}", error.Message);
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
				Console.WriteLine("[RCComm(TCPIP)] Send(String) Error! {0}", error.Message);
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向文字列受信
		//
		//	[引数]	strRecvData		受信データ
		//	[戻り値]	0..正常終了
		//				2..以上終了
		//
		public override int ReceiveStr(out string strRecvData)
		{
			strRecvData = "";					// 受信データ

			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				strRecvData = this.m_Session.ReadString();
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				Console.WriteLine("[RCComm(TCPIP)] Recieve(String) Error! {0}", error.Message);
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向バイナリ列送信 註）データの最長は127バイト
		//
		//	[引数]	byData		送信対象データ格納
		//	[戻り値]	0..正常終了
		//				2..以上終了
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
				Console.WriteLine("[RCComm(TCPIP)] Send(byte[]) Error! {0}", error.Message);
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		//
		//	片方向バイナリ列受信 註）'#'で始まるブロックデータ（桁数、データ長、データ）
		//
		//	[引数]	byData		受信対象データ格納
		//	[戻り値]	0..正常終了
		//				2..以下終了
		//
		public override int ReceiveBinData(out byte[] byData)
		{
			int nDataCount = 0;
			byData = new byte[0];

			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				// Termination is turned off so that a 0x0A byte inside binary data does not end a
				// read early. The finally block turns it back on, even on error.
				this.m_Session.TerminationCharacterEnabled = false;

				int nDigits, nLength;
				byte[] byRecv;

				// '#'まで1バイトずつ受信
				do
				{
					// byData keeps every byte received: any bytes before '#', the header itself,
					// and the data.
					Array.Resize<byte>(ref byData, nDataCount + 1);
					byRecv = this.m_Session.ReadBinary(1);
					byData[nDataCount++] = byRecv[0];
				} while (byRecv[0] != (byte)'#');

				// データ長の桁数受信
				Array.Resize<byte>(ref byData, nDataCount + 1);
				byRecv = this.m_Session.ReadBinary(1);
				byData[nDataCount++] = byRecv[0];
				// For the reply #210ABCDEFGHIJ, the digit 2 says the length field has two
				// characters, "10". Ten data bytes follow, so byData ends up 14 bytes long.
				nDigits = byRecv[0] - '0';

				// データ長受信
				Array.Resize<byte>(ref byData, nDataCount + nDigits);
				byRecv = this.m_Session.ReadBinary(nDigits);
				Array.Copy(byRecv, 0, byData, nDataCount, nDigits);
				// A length digit of 0 leaves an empty length field, which int.Parse rejects, so
				// the call returns RCC_ERR.
				nLength = int.Parse(Encoding.ASCII.GetString(byRecv));
				nDataCount += nDigits;

				// データ受信
				Array.Resize<byte>(ref byData, nDataCount + nLength);
				byRecv = this.m_Session.ReadBinary(nLength);
				Array.Copy(byRecv, 0, byData, nDataCount, nLength);
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				return (RCC_ERR);
			}
			finally
			{
				this.m_Session.TerminationCharacterEnabled = true;
			}

			return (RCC_OK);
		}

		//
		//	阿吽通信
		//
		//	[引数]	strSendData		送信データ
		//			strRecvData		受信データ
		//	[戻り値]	0..正常終了
		//				2..以上終了
		//
		public override int QueryStr(string strSendData, out string strRecvData)
		{
			strRecvData = "";					// 受信データ

			if (this.m_Session == null)
			{
				return (RCC_ERR);
			}

			try
			{
				strRecvData = this.m_Session.Query(strSendData);
			}
			catch (Exception error)
			{
				this.m_strLastErrMsg = error.Message;
				Console.WriteLine("[RCComm(TCPIP)] Query(String) Error! {0}", error.Message);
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
				Console.WriteLine("[RCComm(TCPIP)] ReadStatusByte Error! {0}", error.Message);
				return (RCC_ERR);
			}
			return (RCC_OK);
		}

		// TCP/IP comm. res list get.
		public static bool GetCommResList(string ipaddress, string port, ref List<string> res_list)
		{
			const int DEVNAME_RESHDR_IDX = 0;
			const int DEVNAME_IPADDRESS_IDX = 1;
			const int DEVNAME_PORT_IDX = 2;
			const int DEVNAME_RESCLASS_IDX = 3;

			if (res_list == null)
				return (false);


			res_list.Clear();

			try
			{
				// all of tcp/ip commm res get
				var reslist = (string[])MELTETIX.Com.NFVisa.searchResource(RCCommTCPIP.DEVICE_SERCH_KEY);

				Ivi.Visa.HardwareInterfaceType type;
				int ifNo = -1;
				foreach (var res in reslist)
				{
					// tcp comm res ?
					MELTETIX.Com.NFVisa.parseResource(res, out type, out ifNo);
					if (type == HardwareInterfaceType.Tcp)
					{
						// Names must split on "::" into exactly four parts (header, address, port,
						// class), each compared as plain strings, so the port must be passed as
						// text such as "5025".
						var devinfos = res.Split(RCCommTCPIP.DEVICE_NAME_SEPS, StringSplitOptions.None);
						// 正規品の通信モジュールリソースか判定
						if (devinfos.Length == 4
							&& devinfos[DEVNAME_RESHDR_IDX] == RCCommTCPIP.DEVNAME_RESHDR
							&& devinfos[DEVNAME_IPADDRESS_IDX] == ipaddress
							&& devinfos[DEVNAME_PORT_IDX] == port
							&& devinfos[DEVNAME_RESCLASS_IDX] == RCCommTCPIP.DEVNAME_RESCLASS)
						{
							// The entry added is the full resource name.
							res_list.Add(res);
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
		//************************ private param *******************
		protected const int DEF_OPENTIMEOUT = 3000;								// オープンタイムアウト
		/// <summary>
		/// This key matches socket resources on any TCPIP interface number, but GetCommResList
		/// keeps only names whose header is TCPIP0.
		/// </summary>
		protected const string DEVICE_SERCH_KEY = "TCPIP[0-9]?*SOCKET";			// リソース検索キー
		protected const string DEVNAME_RESHDR = "TCPIP0";						// リソースヘッダ
		protected const string DEVNAME_RESCLASS = "SOCKET";						// リソースクラス
		protected const string IPADDRESS = "192.168.0.2";						// IPアドレス
		protected const string PORT_NUMBER = "5025";							// ポート番号

		private MELTETIX.Com.NFVisa.Session m_Session;
		/// <summary>
		/// Milliseconds; applied to the session in Init.
		/// </summary>
		private int m_nTimeout = 180000;
		/// <summary>
		/// Line feed; used as the termination character for string reads.
		/// </summary>
		private byte m_cTermChar = 10;

		protected static string[] DEVICE_NAME_SEPS = { @"::" };			// Device Name seps

	}
}

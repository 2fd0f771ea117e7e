// Stands in for the NI-VISA .NET sessions (NationalInstruments.Visa): TcpipSocket is a real TCP
// client; UsbSession is only the type the callers cast to, as no USB instrument can be opened here.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Ivi.Visa;

namespace NationalInstruments.Visa
{
	public abstract class MessageBasedSession : IDisposable
	{
		protected MessageBasedSession()
		{
			TerminationCharacter = 10;
			TimeoutMilliseconds = 2000;
		}
		public byte TerminationCharacter { get; set; }
		public bool TerminationCharacterEnabled { get; set; }
		public int TimeoutMilliseconds { get; set; }

		public abstract IMessageBasedRawIO RawIO { get; }
		public abstract void Clear();
		public abstract int ReadStatusByte();
		public abstract void Dispose();
	}

	public abstract class UsbSession : MessageBasedSession
	{
		public abstract void SendRemoteLocalCommand(RemoteLocalMode mode);
	}

	//
	//	TCPIP<n>::<host>::<port>::SOCKET
	//
	public class TcpipSocket : MessageBasedSession, IMessageBasedRawIO
	{
		internal TcpipSocket(string host, int port, int openTimeout)
		{
			m_Client = new TcpClient();
			IAsyncResult ar = m_Client.BeginConnect(host, port, null, null);
			if (!ar.AsyncWaitHandle.WaitOne(openTimeout))
			{
				m_Client.Close();
				throw new TimeoutException(string.Format("Connect to {0}:{1} timed out", host, port));
			}
			m_Client.EndConnect(ar);
			m_Client.NoDelay = true;
		}

		public override IMessageBasedRawIO RawIO
		{
			get { return this; }
		}

		//
		//	受信済みで未読のデータを捨てる
		//
		public override void Clear()
		{
			m_nPos = m_nLen = 0;
			while (m_Client.Available > 0)
				m_Client.Client.Receive(m_Buf);
		}

		public override int ReadStatusByte()
		{
			// This stub always throws NotSupportedException on a socket. NI-VISA instead reports
			// an unsupported operation through its own VISA exception, and can answer over a
			// socket only in its 488.2-strings protocol mode.
			throw new NotSupportedException("ReadStatusByte is not supported on a socket");
		}

		public override void Dispose()
		{
			m_Client.Close();
		}

		void IMessageBasedRawIO.Write(string data)
		{
			Send(Encoding.ASCII.GetBytes(data));
		}

		void IMessageBasedRawIO.Write(byte[] data)
		{
			Send(data);
		}

		string IMessageBasedRawIO.ReadString()
		{
			return Encoding.ASCII.GetString(Read(long.MaxValue));
		}

		byte[] IMessageBasedRawIO.Read(long count)
		{
			return Read(count);
		}

		//
		//	count バイト、または(有効なら)終端文字までを読む。終端文字は結果に含む
		//
		private byte[] Read(long count)
		{
			MemoryStream ms = new MemoryStream();
			while (ms.Length < count)
			{
				if (m_nPos == m_nLen)
					Fill();

				int n = (int)Math.Min(m_nLen - m_nPos, count - ms.Length);
				bool end = false;
				if (TerminationCharacterEnabled)
				{
					int i = Array.IndexOf(m_Buf, TerminationCharacter, m_nPos, n);
					if (i >= 0)
					{
						n = i - m_nPos + 1;
						end = true;
					}
				}
				ms.Write(m_Buf, m_nPos, n);
				m_nPos += n;
				if (end)
					break;
			}
			return ms.ToArray();
		}

		private void Fill()
		{
			int n;
			try
			{
				m_Client.ReceiveTimeout = TimeoutMilliseconds;
				n = m_Client.Client.Receive(m_Buf);
			}
			catch (SocketException e)
			{
				// A receive timeout becomes System.TimeoutException here, whereas Ivi.Visa reports
				// an I/O timeout as Ivi.Visa.IOTimeoutException.
				if (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
					throw new TimeoutException("Read timed out");
				throw;
			}
			if (n == 0)
				throw new IOException("Connection closed by the instrument");
			m_nPos = 0;
			m_nLen = n;
		}

		private void Send(byte[] data)
		{
			try
			{
				m_Client.SendTimeout = TimeoutMilliseconds;
				m_Client.Client.Send(data);
			}
			catch (SocketException e)
			{
				if (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
					throw new TimeoutException("Write timed out");
				throw;
			}
		}

		private TcpClient m_Client;
		private byte[] m_Buf = new byte[65536];
		private int m_nPos;
		private int m_nLen;
	}
}

/*
 * Wraps the NationalInstruments VISA library behind a small abstract Session with one TCP socket
 * subclass and one USB subclass, plus static helpers that search for and parse VISA resource
 * names. A caller gets a session from the static open factory of the matching subclass. That
 * factory opens the resource through a fresh ResourceManager and stores the library session in
 * m_Session. Every later call forwards to that object, mostly through its RawIO stream.
 * Termination character, timeout and clear state live in the library session, so a change made
 * through one member affects all later reads and writes.
 */
using System;
using System.Collections.Generic;

using NationalInstruments.Visa;
using Ivi.Visa;

using MELTETIX.Comm.Lib;

namespace MELTETIX.Com
{
	//
	//	VISAパッケージインターフェースライブラリ
	//
	class NFVisa
	{
		//
		//	リソース名の検索
		//
		public static System.Collections.Generic.IEnumerable<string> searchResource(string key)
		{
			// A new ResourceManager is created on every call, and Find yields the resource names
			// that match the VISA search expression passed in key.
			ResourceManager rm = new ResourceManager();
			return rm.Find(key);
		}

		//
		//	リソース名の解釈
		//
		public static void parseResource(string resource, out HardwareInterfaceType type, out int nIfNo)
		{
			ResourceManager rm = new ResourceManager();
			// Parse splits the resource name into the interface type and interface number that the
			// out parameters return; RCComm callers use only the type to tell TCP resources from
			// USB ones.
			ParseResult result = rm.Parse(resource);
			type = result.InterfaceType;
			nIfNo = result.InterfaceNumber;
		}

		//
		//	基本セッションクラス
		//
		public abstract class Session
		{
			protected Session() {
			}
			/// <summary>
			/// TcpSession throws NotSupportedException from ToLocal and ToRemote, so code that may
			/// hold a TCP session must not call them; only UsbSession implements them.
			/// </summary>
			public abstract void ToLocal();
			public abstract void ToRemote();
			public abstract void Terminate();
			public abstract void Dispose();
			public abstract void Clear();
			public abstract void Write(string str);
			public abstract void Write(byte[] str);

			public abstract bool TerminationCharacterEnabled { get; set; }
			public abstract byte TerminationCharacter { get; set; }
			/// <summary>
			/// Both subclasses map this to TimeoutMilliseconds, so the value is in milliseconds.
			/// </summary>
			public abstract int Timeout { get; set; }
			public abstract string ReadString();
			public abstract byte[] ReadBinary();
			public abstract byte[] ReadBinary(int size);
			public abstract byte ReadStatusByte();
			public abstract string Query(string query);
		}

		//
		//	TCP/IPセッションクラス
		//
		public class TcpSession : Session
		{
			public TcpSession() {

			}
			/// <summary>
			/// Opens strDevice with no access locks, waiting up to openTimeout milliseconds.
			/// Because of the cast, a name that opens as anything other than a TCP/IP socket throws
			/// InvalidCastException, and no TcpSession is returned.
			/// </summary>
			public static TcpSession open(string strDevice, int openTimeout)
			{
				var result = new TcpSession();

				var resource = (TcpipSocket)new ResourceManager().Open(strDevice, AccessModes.None, openTimeout);
				result.setSession(resource);
				return result;
			}
			/// <summary>
			/// Every other member dereferences m_Session, so an instance built with the public
			/// constructor needs this call before any use.
			/// </summary>
			public void setSession(TcpipSocket session)
			{
				this.m_Session = session;
			}

			public override bool TerminationCharacterEnabled
			{
				get
				{
					return this.m_Session.TerminationCharacterEnabled;
				}
				set
				{
					this.m_Session.TerminationCharacterEnabled = value;
				}
			}

			public override byte TerminationCharacter
			{
				get
				{
					return this.m_Session.TerminationCharacter;
				}
				set
				{
					this.m_Session.TerminationCharacter = value;
				}
			}

			public override int Timeout
			{
				get
				{
					return this.m_Session.TimeoutMilliseconds;
				}
				set
				{
					this.m_Session.TimeoutMilliseconds = value;
				}
			}

			public override void Clear()
			{
				this.m_Session.Clear();
			}

			public override void Dispose()
			{
				this.m_Session.Dispose();
			}

			/// <summary>
			/// The query string is written exactly as given, with nothing appended, and the reply
			/// is read with the same session settings as ReadString.
			/// </summary>
			public override string Query(string query)
			{
				this.m_Session.RawIO.Write(query);
				return this.m_Session.RawIO.ReadString();
			}

			public override byte ReadStatusByte()
			{
				// The library returns a flags enum; casting it through int keeps its bit pattern
				// in the single status byte.
				return (byte)(int)this.m_Session.ReadStatusByte();
			}

			public override string ReadString()
			{
				return this.m_Session.RawIO.ReadString();
			}

			public override byte[] ReadBinary()
			{
				// With no size given, the call requests up to this fixed byte count, so the length
				// of the result depends on where the device ends the transfer.
				return this.m_Session.RawIO.Read(134217792L);
			}

			public override byte[] ReadBinary(int size)
			{
				return this.m_Session.RawIO.Read(size);
			}

			/// <summary>
			/// Nothing to release here; the session is released only by Dispose.
			/// </summary>
			public override void Terminate()
			{
			}

			public override void ToLocal()
			{
				// Remote and local switching is unavailable on a socket, which is why
				// RCCommTCPIP.End does not call ToLocal.
				throw new NotSupportedException();
			}

			public override void ToRemote()
			{
				throw new NotSupportedException();
			}

			public override void Write(byte[] str)
			{
				this.m_Session.RawIO.Write(str);
			}

			public override void Write(string str)
			{
				this.m_Session.RawIO.Write(str);
			}
			// local data
			private NationalInstruments.Visa.TcpipSocket m_Session;
		}

		//
		//	USBセッションクラス
		//
		public class UsbSession : Session
		{
			public UsbSession() {

			}
			/// <summary>
			/// Same open path as TcpSession.open. The library type is fully qualified because this
			/// nested class has the same name.
			/// </summary>
			public static UsbSession open(string strDevice, int openTimeout)
			{
				var result = new UsbSession();

				var resource = (NationalInstruments.Visa.UsbSession)new ResourceManager().Open(strDevice, AccessModes.None, openTimeout);
				result.setSession(resource);
				return result;
			}
			public void setSession(NationalInstruments.Visa.UsbSession session)
			{
				this.m_Session = session;
			}
			public override void ToLocal()
			{
				// Returns the instrument to local control without local lockout; RCCommUSBTMC.End
				// calls this before disposing.
				this.m_Session.SendRemoteLocalCommand(RemoteLocalMode.LocalWithoutLockout);
			}

			public override void ToRemote()
			{
				this.m_Session.SendRemoteLocalCommand(RemoteLocalMode.Remote);
			}

			public override void Terminate()
			{
			}

			public override void Dispose()
			{
				this.m_Session.Dispose();
			}

			public override void Clear()
			{
				this.m_Session.Clear();
			}

			public override void Write(string str)
			{
				this.m_Session.RawIO.Write(str);
			}

			public override void Write(byte[] str)
			{
				this.m_Session.RawIO.Write(str);
			}


			public override bool TerminationCharacterEnabled
			{
				get
				{
					return this.m_Session.TerminationCharacterEnabled;
				}
				set
				{
					this.m_Session.TerminationCharacterEnabled = value;
				}
			}

			public override byte TerminationCharacter
			{
				get
				{
					return this.m_Session.TerminationCharacter;
				}
				set
				{
					this.m_Session.TerminationCharacter = value;
				}
			}

			public override int Timeout
			{
				get
				{
					return this.m_Session.TimeoutMilliseconds;
				}
				set
				{
					this.m_Session.TimeoutMilliseconds = value;
				}
			}

			public override string ReadString()
			{
				return this.m_Session.RawIO.ReadString();
			}

			public override byte[] ReadBinary()
			{
				// Uses the same fixed upper byte count as TcpSession.ReadBinary;
				// RCCommUSBTMC.ReceiveBinData relies on this single call for a whole binary reply.
				return this.m_Session.RawIO.Read(134217792L);
			}

			public override byte[] ReadBinary(int size)
			{
				return this.m_Session.RawIO.Read(size);
			}

			public override byte ReadStatusByte()
			{
				return (byte)(int)this.m_Session.ReadStatusByte();
			}

			public override string Query(string query)
			{
				this.m_Session.RawIO.Write(query);
				return this.m_Session.RawIO.ReadString();
			}
			// local data
			private NationalInstruments.Visa.UsbSession m_Session;
		}
	}
}

// Stands in for NationalInstruments.Visa.ResourceManager (NI-VISA .NET): finds, parses and opens
// the two resource kinds the program uses, TCPIP<n>::<host>::<port>::SOCKET and USB<n>::...::INSTR.
// There is no USB instrument on these machines and TCP sockets cannot be discovered.
using System;
using System.Collections.Generic;
using System.IO;
using Ivi.Visa;

namespace NationalInstruments.Visa
{
	public class ResourceManager
	{
		//
		//	リソース検索: 見つかるのは具体的なソケットリソース名そのものだけ
		//
		public IEnumerable<string> Find(string pattern)
		{
			if (pattern.IndexOfAny(new char[] { '?', '*', '[' }) < 0 && IsSocket(pattern))
				return new string[] { pattern };
			return new string[0];
		}

		//
		//	リソース名の解釈
		//
		public ParseResult Parse(string resourceName)
		{
			string head = resourceName.Split(new string[] { "::" }, StringSplitOptions.None)[0].ToUpperInvariant();
			HardwareInterfaceType type;
			string number;
			if (head.StartsWith("TCPIP"))
			{
				type = HardwareInterfaceType.Tcp;
				number = head.Substring(5);
			}
			else if (head.StartsWith("USB"))
			{
				type = HardwareInterfaceType.Usb;
				number = head.Substring(3);
			}
			else
			{
				throw new ArgumentException("Unknown resource: " + resourceName);
			}
			return new ParseResult(type, number == "" ? 0 : int.Parse(number));
		}

		//
		//	オープン: ソケットは接続する、USB機器は無い
		//
		public MessageBasedSession Open(string resourceName, AccessModes accessModes, int openTimeout)
		{
			if (!IsSocket(resourceName))
				throw new IOException("Resource not found: " + resourceName);

			string[] parts = resourceName.Split(new string[] { "::" }, StringSplitOptions.None);
			return new TcpipSocket(parts[1], int.Parse(parts[2]), openTimeout);
		}

		private bool IsSocket(string resourceName)
		{
			string[] parts = resourceName.Split(new string[] { "::" }, StringSplitOptions.None);
			return parts.Length == 4
				&& parts[0].ToUpperInvariant().StartsWith("TCPIP")
				&& parts[3].ToUpperInvariant() == "SOCKET";
		}
	}
}

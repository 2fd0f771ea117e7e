// Stands in for the Ivi.Visa part of NI-VISA .NET: only the types and members MELTETIX/Com/NFVisa.cs
// and RCComm use.
namespace Ivi.Visa
{
	public enum HardwareInterfaceType
	{
		Tcp,
		Usb,
	}

	public enum AccessModes
	{
		None,
	}

	public enum RemoteLocalMode
	{
		Remote,
		LocalWithoutLockout,
	}

	//
	//	ResourceManager.Parse の結果
	//
	public class ParseResult
	{
		public ParseResult(HardwareInterfaceType type, int number)
		{
			InterfaceType = type;
			InterfaceNumber = number;
		}
		public HardwareInterfaceType InterfaceType { get; private set; }
		public int InterfaceNumber { get; private set; }
	}

	//
	//	生のバイト入出力
	//
	public interface IMessageBasedRawIO
	{
		void Write(string data);
		void Write(byte[] data);
		string ReadString();
		byte[] Read(long count);
	}
}

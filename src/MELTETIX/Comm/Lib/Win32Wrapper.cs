/*
 * Declares P/Invoke signatures and constants for kernel32, user32 and setupapi, used by the USB
 * communication code: device handles, overlapped device I/O, events and waits, device-change
 * notifications and SetupAPI interface listing. Some signatures take handles as int and others as
 * IntPtr, so callers cast between the two, as SRQMonitor does. The three DeviceIoControl overloads
 * differ only in their pointer types, so each caller picks the one matching its output structure.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using System.Security;

namespace MELTETIX.Comm.Lib
{
	/// <summary>
	/// Skips the runtime's security stack walk on each call into these native functions.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal class Win32Wrapper
	{
		// Constant declaration
		public const int INVALID_HANDLE_VALUE = -1;
		/// <summary>
		/// CreateFile returns INVALID_HANDLE_VALUE (-1) when it fails, but CreateEvent returns NULL
		/// (0), so each result must be checked against its own constant.
		/// </summary>
		public const int NULL = 0;
		public const int ERROR_SUCCESS = 0;
		public const int OPEN_EXISTING = 3;
		/// <summary>
		/// unchecked is needed because 0x80000000 is above int.MaxValue; as an int it becomes
		/// negative but passes the same bits to Windows.
		/// </summary>
		public const int GENERIC_READ  = unchecked((int)0x80000000);
		public const int GENERIC_WRITE = unchecked((int)0x40000000);
		public const int ERROR_IO_PENDING = 997;
		public const int WAIT_ABANDONED = 0x00000080;
		public const int WAIT_OBJECT_0 = 0x00000000;
		public const int WAIT_TIMEOUT = 0x00000102;
		/// <summary>
		/// As a signed int, -1 has the same bits as the Windows INFINITE timeout, 0xFFFFFFFF.
		/// </summary>
		public const int WAIT_INFINITE = unchecked((int)0xffffffff);
		/// <summary>
		/// Has the same value as GENERIC_WRITE but goes in the flags argument of CreateFile, not
		/// the access argument.
		/// </summary>
		public const int FILE_FLAG_OVERLAPPED = unchecked((int)0x40000000);

		/// <summary>
		/// These are wParam values of WM_DEVICECHANGE; the dbch_devicetype values below tell which
		/// broadcast structure lParam points to.
		/// </summary>
		public const int DBT_DEVICEARRIVAL         = 0x8000;
		public const int DBT_DEVICEREMOVECOMPLETE  = 0x8004;
		public const int DBT_DEVTYP_DEVICEINTERFACE= 0x00000005;
		public const int DBT_DEVTYP_HANDLE         = 0x00000006;

		/// <summary>
		/// Flags for RegisterDeviceNotification: they choose whether hRecipient is a window or a
		/// service handle, and whether every interface class is reported.
		/// </summary>
		public const int DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 0x00000004;
		public const int DEVICE_NOTIFY_SERVICE_HANDLE        = 0x00000001;
		public const int DEVICE_NOTIFY_WINDOW_HANDLE         = 0x00000000;

		public const int WM_DEVICECHANGE = 0x0219;

		/// <summary>
		/// Flags for SetupDiGetClassDevs; they are combined with OR to list only present devices by
		/// interface class.
		/// </summary>
		public const short DIGCF_PRESENT          = 2;
		public const short DIGCF_DEVICEINTERFACE  = 16;

		[DllImport("kernel32.dll")]
		public static extern bool CloseHandle(int hHandle);
		[DllImport("kernel32.dll")]
		public static extern int CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode, IntPtr lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);
		[DllImport("kernel32.dll")]
		public unsafe static extern bool DeviceIoControl(IntPtr hDevice, int dwIoControlCode, void* InBuffer, int nInBufferSize, USBTMC_RESPONSE_READ_STB* lpOutBuffer, int nOutBufferSize, int* pBytesReturned, NativeOverlapped* lpOverlapped);
		[DllImport("kernel32.dll")]
		public unsafe static extern bool DeviceIoControl(IntPtr hDevice, int dwIoControlCode, void* InBuffer, int nInBufferSize, USBTMC_SRQ_NOTIFICATION* OutBuffer, int nOutBufferSize, int* pBytesReturned, NativeOverlapped* lpOverlapped);
		[DllImport("kernel32.dll")]
		public unsafe static extern bool DeviceIoControl(IntPtr hDevice, int dwIoControlCode, void* InBuffer, int nInBufferSize, void* OutBuffer, int nOutBufferSize, int* pBytesReturned, void* lpOverlapped);
		[DllImport("kernel32.dll")]
		public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);
		[DllImport("kernel32.dll")]
		public static extern bool SetEvent(IntPtr hEvent);
		[DllImport("kernel32.dll")]
		public static extern bool ResetEvent(IntPtr hEvent);
		[DllImport("kernel32", SetLastError = true)]
		public static extern uint WaitForSingleObject(IntPtr handle, int milliseconds);
		[DllImport("kernel32", SetLastError = true)]
		public unsafe static extern uint WaitForMultipleObjects(uint nCount, IntPtr* lpHandles, bool fWaitAll, int milliseconds);
		[DllImport("kernel32.dll", SetLastError = true)]
		public unsafe static extern bool ReadFile(IntPtr hFile, byte* lpBuffer, uint nNumberOfBytesToRead, void* lpNumberOfBytesRead, NativeOverlapped* lpOverlapped);
		[DllImport("kernel32.dll", SetLastError = true)]
		public unsafe static extern bool WriteFile(IntPtr hFile, byte* lpBuffer, uint nNumberOfBytesToWrite, void* lpNumberOfBytesWritten, NativeOverlapped* lpOverlapped);
		[DllImport("kernel32.dll", SetLastError=true)]
		public unsafe static extern bool GetOverlappedResult(IntPtr hFile, NativeOverlapped* lpOverlapped, int* lpNumberOfBytesTransferred, bool bWait);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);
		[DllImport("setupapi.dll", SetLastError=true)]
		internal static extern int SetupDiCreateDeviceInfoList(ref Guid ClassGuid, int hwndParent);
		[DllImport("setupapi.dll", SetLastError=true)]
		internal static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);
		[DllImport("setupapi.dll", SetLastError=true)]
		internal static extern bool SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, int DeviceInfoData, ref Guid InterfaceClassGuid, int MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);
		[DllImport("setupapi.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, string Enumerator, int hwndParent, int Flags);
		[DllImport("setupapi.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, int DeviceInterfaceDetailDataSize, ref int RequiredSize, IntPtr DeviceInfoData);
		[DllImport("user32.dll", SetLastError=true)]
		internal static extern bool UnregisterDeviceNotification(IntPtr Handle);

		/// <summary>
		/// Common header of every device broadcast; reading dbch_devicetype first shows which full
		/// structure the message holds.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal class DEV_BROADCAST_HDR
		{
			internal Int32 dbch_size=0;
			internal Int32 dbch_devicetype=0;
			internal Int32 dbch_reserved=0;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal class DEV_BROADCAST_DEVICEINTERFACE
		{
			internal Int32 dbcc_size=0;
			internal Int32 dbcc_devicetype=0;
			internal Int32 dbcc_reserved=0;
			internal Guid dbcc_classguid= new Guid();
			/// <summary>
			/// In Windows the name is a variable-length string that starts here; this Int16 field
			/// covers only its first UTF-16 character.
			/// </summary>
			internal Int16 dbcc_name=0;
		}

		/// <summary>
		/// Another layout of the interface broadcast, with the GUID as 16 raw bytes and a fixed
		/// 255-character name buffer; CharSet.Auto makes the name Unicode on Windows NT systems.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		internal class DEV_BROADCAST_DEVICEINTERFACE_1
		{
			internal Int32 dbcc_size=0;
			internal Int32 dbcc_devicetype=0;
			internal Int32 dbcc_reserved=0;
			[MarshalAs(UnmanagedType.ByValArray, ArraySubType=UnmanagedType.U1, SizeConst=16)]
			private byte[] dbcc_classguid;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=255)]
			internal char[] dbcc_name;
		}

		/// <summary>
		/// SetupDiEnumDeviceInterfaces requires cbSize to be set to this structure's size before
		/// the call.
		/// </summary>
		internal struct SP_DEVICE_INTERFACE_DATA
		{
			internal Int32 cbSize;
			internal Guid InterfaceClassGuid;
			internal Int32 Flags;
			internal Int32 Reserved;
		}

		/// <summary>
		/// SetupDiGetDeviceInterfaceDetail takes this data as a raw IntPtr buffer; the usual
		/// pattern is a first call with no buffer to get RequiredSize, then a second call with a
		/// buffer of that size.
		/// </summary>
		internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
		{
			internal Int32 cbSize;
			internal String DevicePath;
		}

		internal struct SP_DEVINFO_DATA
		{
			internal Int32 cbSize;
			internal Guid ClassGuid;
			internal Int32 DevInst;
			internal Int32 Reserved;
		}
	}
}

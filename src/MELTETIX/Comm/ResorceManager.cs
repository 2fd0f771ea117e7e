/*
 * Finds attached USB devices of one fixed device interface class through the Win32 SetupDi API,
 * and converts VISA USB resource names into the matching Windows device paths. GetCommResList
 * walks the interfaces by index until enumeration fails, reads each interface path, and keeps the
 * serial field of every path that contains the requested vid and pid. ConvertDeviceName builds
 * such a path so that USBTMCDriver can open it with CreateFile. Both methods rely on the same
 * GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using MELTETIX.Comm.Lib;

namespace MELTETIX.Comm
{
	class ResorceManager
	{
		public ResorceManager() {
		}

		public static Guid GUID { get { return new Guid(0x565438F2, 0xD211, 0x4B0E, 0xBC, 0xAF, 0x8A, 0xF2, 0x99, 0xB6, 0xF4, 0xFA); } }

		/// <summary>
		/// Returns false when res_list is null, when any step throws, or when nothing matched; true
		/// means at least one serial was added.
		/// </summary>
		public static bool GetCommResList(string vid, string pid, ref List<string> res_list)
		{
			if (res_list == null)
				return (false);


			res_list.Clear();

			Guid guid = ResorceManager.GUID;
			int requiredSize = 0;
			IntPtr detail;
			IntPtr deviceinfo = IntPtr.Zero;
			bool ret = false;
			int i = 0;
			Win32Wrapper.SP_DEVICE_INTERFACE_DATA id = default(MELTETIX.Comm.Lib.Win32Wrapper.SP_DEVICE_INTERFACE_DATA);
			try
			{
				deviceinfo = Win32Wrapper.SetupDiGetClassDevs(ref guid, null, 0, Win32Wrapper.DIGCF_DEVICEINTERFACE | Win32Wrapper.DIGCF_PRESENT);
				do
				{
					id.cbSize = Marshal.SizeOf(id);
					// The first index at which enumeration fails ends the loop; i counts every
					// interface, whether it matched or not.
					if (!Win32Wrapper.SetupDiEnumDeviceInterfaces(deviceinfo, 0, ref guid, i, ref id))
					{
						ret = true;
					}
					else
					{
						// This first call passes no buffer and only fills in requiredSize.
						Win32Wrapper.SetupDiGetDeviceInterfaceDetail(deviceinfo, ref id, IntPtr.Zero, 0, ref requiredSize, IntPtr.Zero);
						detail = Marshal.AllocHGlobal(requiredSize);
						// cbSize must be the size of the fixed detail header, not the whole
						// buffer: 4 bytes plus one character, which is 6 for Unicode, or 8 in a
						// 64-bit process.
						Marshal.WriteInt32(detail, IntPtr.Size == 8 ? 8 : 4 + Marshal.SystemDefaultCharSize);
						Win32Wrapper.SetupDiGetDeviceInterfaceDetail(deviceinfo, ref id, detail, requiredSize, ref requiredSize, IntPtr.Zero);
						// Next, the path is searched for vid and pid with their first two
						// characters dropped and the rest lowercased, so "0x0D4A" is searched for
						// as "0d4a".
						string val = Marshal.PtrToStringAuto(new IntPtr(detail.ToInt64() + 4));// skip DWORD size
						// 正規品の通信モジュールリソースか判定
						if (val.Contains(vid.Substring(2).ToLower()) && val.Contains(pid.Substring(2).ToLower()))
						{
							var devinfos = val.Split(new char[] { '#' });
							if (devinfos.Length == 4)
							{
								res_list.Add(devinfos[2]);				// reslist serial
							}
						}
						Marshal.FreeHGlobal(detail);
					}
					++i;
				} while (!ret);
			}
			catch (Exception)
			{
				return (false);
			}

			if (res_list.Count <= 0)
				return (false);

			return (true);
		}

		public static string ConvertDeviceName(String str)
		{
			string[] strs = str.Split(new string[] { "::" }, StringSplitOptions.None);

			return string.Format(@"\\?\usb#vid_{0}&pid_{1}#{2}#{{{3}}}", strs[1].Substring(2), strs[2].Substring(2), strs[3], GUID.ToString());
		}
	}
}

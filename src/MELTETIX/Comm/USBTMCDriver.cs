/*
 * Talks to a USBTMC instrument directly through its Windows device handle rather than through
 * VISA. Open converts a VISA-style USB name to a device path, opens it for overlapped I/O, starts
 * the SRQ monitor with this driver as observer, asserts remote enable and clears the device; Close
 * stops the monitor, releases remote enable and closes the handle. Reads and writes share one
 * OverlappedIO, so only one transfer can be in flight, and a timed-out transfer sends a bulk abort
 * before the exception is rethrown. ReadStatusByte sends a control request, then waits for the
 * monitor to deliver the byte through SRQReadStatusByteResponsed.
 */
using System;
using System.Text;

using MELTETIX.Comm.Lib;
using System.Runtime.InteropServices;
using System.Threading;

namespace MELTETIX.Comm
{
	class USBTMCDriver : SRQObserver
	{
		public USBTMCDriver() {
		}
		#region RELEASE OPEN CLOSE
		public void Open(string strInitInfo)
		{
			m_Handle = Win32Wrapper.CreateFile(ResorceManager.ConvertDeviceName(strInitInfo),
					Win32Wrapper.GENERIC_READ | Win32Wrapper.GENERIC_WRITE,
					0,
					System.IntPtr.Zero,
					Win32Wrapper.OPEN_EXISTING,
					Win32Wrapper.FILE_FLAG_OVERLAPPED,
					0);
			// The handle is held as an int, and -1 is the invalid value CreateFile returns.
			// Because || short-circuits, the monitor starts only when the handle is valid.
			if (-1 == m_Handle || !m_SRQMonitor.Start(m_Handle, this))
			{
				throw new Win32Exception("Device Open");
			}
			// Remote enable is asserted first, then the device is cleared twice with short pauses,
			// all before any transfer.
			ControlRen(true);
			DeviceClear();
			Thread.Sleep(10);
			DeviceClear();
			Thread.Sleep(4);
		}

		public void Close()
		{
			// The monitor is stopped before the handle it uses is closed.
			m_SRQMonitor.Stop();
			ControlRen(false);
			if (-1 != m_Handle)
			{
				Win32Wrapper.CloseHandle(m_Handle);
				m_Handle = -1;
			}
		}
		#endregion

		#region I/O
		unsafe public void Write(String str)
		{
			try
			{
				// The string is sent as UTF-8 bytes. The event is created inside the fixed block,
				// so Status stays pinned until Wait returns.
				byte[] str2 = Encoding.UTF8.GetBytes(str);
				fixed (byte* str3 = str2)
				fixed (System.Threading.NativeOverlapped* NativeOverlappedPtr = &m_OverlappedIO.Status)
				{
					m_OverlappedIO.Open();
					// ERROR_IO_PENDING means only that the write was queued; Wait then checks for
					// completion.
					if (!Win32Wrapper.WriteFile((IntPtr)m_Handle,
						str3,
						(uint)str2.Length,
						null,
						NativeOverlappedPtr) && Marshal.GetLastWin32Error() != Win32Wrapper.ERROR_IO_PENDING)
					{
						throw new Exception(string.Format("Write error! {0}", Marshal.GetLastWin32Error()));
					}
					// Fewer bytes written than requested counts as a timeout, so that case also
					// aborts the bulk transfer.
					if (str2.Length != m_OverlappedIO.Wait((IntPtr)m_Handle, m_Timeouts))
					{
						throw new TimeoutException();
					}
				}
			}
			catch (TimeoutException e)
			{
				AbortBulk();
				throw e;
			}
			finally
			{
				// The event is closed on every path, whether the write succeeded or failed.
				m_OverlappedIO.Close();
			}
		}

		unsafe public void Write(ref byte[] byData)
		{
			try
			{
				fixed (byte* str3 = byData)
				fixed (System.Threading.NativeOverlapped* NativeOverlappedPtr = &m_OverlappedIO.Status)
				{
					m_OverlappedIO.Open();
					if (!Win32Wrapper.WriteFile((IntPtr)m_Handle,
						str3,
						(uint)byData.Length,
						null,
						NativeOverlappedPtr) && Marshal.GetLastWin32Error() != Win32Wrapper.ERROR_IO_PENDING)
					{
						throw new Exception(string.Format("Write error! {0}", Marshal.GetLastWin32Error()));
					}
					if (byData.Length != m_OverlappedIO.Wait((IntPtr)m_Handle, m_Timeouts))
					{
						throw new TimeoutException();
					}
				}
			}
			catch (TimeoutException e)
			{
				AbortBulk();
				throw e;
			}
			finally
			{
				m_OverlappedIO.Close();
			}
		}

		unsafe public String Read()
		{
			// With 1024 bytes allocated the read requests at most 1023, and only the readValDots
			// bytes actually received are decoded.
			byte[] str3 = new byte[m_RecvBufferSize];
			int readValDots = 0;

			if (!m_OverlappedIO.Open())
			{
				throw new Win32Exception("Read");
			}
			try
			{
				fixed (byte* str2 = str3)
				fixed (System.Threading.NativeOverlapped* NativeOverlappedPtr = &m_OverlappedIO.Status)
				{
					if (!Win32Wrapper.ReadFile((IntPtr)m_Handle,
										str2,
										(uint)(str3.Length - 1),
										null,
										NativeOverlappedPtr) && Marshal.GetLastWin32Error() != Win32Wrapper.ERROR_IO_PENDING)
					{
						throw new Win32Exception("Read");
					}
					readValDots = m_OverlappedIO.Wait((IntPtr)m_Handle, m_Timeouts);
				}
			}
			catch (TimeoutException e)
			{
				AbortBulk();
				throw e;
			}
			finally
			{
				m_OverlappedIO.Close();
			}
			return Encoding.UTF8.GetString(str3, 0, readValDots);
		}

		unsafe public byte ReadStatusByte()
		{
			try
			{
				// Resetting first discards any value from an earlier reply before this request
				// goes out.
				m_ReadStatusByteSync.Reset();
				USBTMC_RESPONSE_READ_STB rtn;
				int len = 0;
				if (!Win32Wrapper.DeviceIoControl((IntPtr)m_Handle,
								USBTMC_READ_STB,
								null,
								0,
								&rtn,
								Marshal.SizeOf<USBTMC_RESPONSE_READ_STB>(rtn),
								&len,
								null))
				{
					throw new Win32Exception("ReadStatusByte");
				}
				// When the response has the full structure size, the method waits up to m_Timeouts
				// for the monitor to deliver the byte, which is then read from Value.
				if (len == Marshal.SizeOf<USBTMC_RESPONSE_READ_STB>(rtn)
					&& !m_ReadStatusByteSync.Wait(rtn, m_Timeouts))
				{
					throw new TimeoutException();
				}
			}
			catch (TimeoutException e)
			{
				throw e;
			}
			return m_ReadStatusByteSync.Value;
		}
		#endregion

		#region Control
		unsafe private void ControlRen(bool isAssert)
		{
			try
			{
				USBTMC_INITATE_CLEAR req;
				// bAssert is 1 to assert remote enable and 0 to release it.
				req.bAssert = (byte)(isAssert ? 1 : 0);
				int len = 0;
				if (!Win32Wrapper.DeviceIoControl((IntPtr)m_Handle,
								USBTMC_REN_CONTROL,
								&req,
								Marshal.SizeOf<USBTMC_INITATE_CLEAR>(req),
								(void*)null,
								0,
								&len,
								null))
				{
					throw new Win32Exception("ControlRen");
				}
			}
			catch (TimeoutException e)
			{
				throw e;
			}
		}

		unsafe private void DeviceClear()
		{
			int len = 0;
			// The result is ignored, so a failed clear does not stop Open.
			Win32Wrapper.DeviceIoControl((IntPtr)m_Handle,
							USBTMC_DEVICE_CLEAR,
							null,
							0,
							(void*)null,
							0,
							&len,
							null);
		}

		unsafe private void AbortBulk()
		{
			int len = 0;
			Win32Wrapper.DeviceIoControl((IntPtr)m_Handle,
							USBTMC_ABORT_BULK,
							null,
							0,
							(void*)null,
							0,
							&len,
							null);
		}

		unsafe private void AbortInt()
		{
			int len = 0;
			Win32Wrapper.DeviceIoControl((IntPtr)m_Handle,
							USBTMC_ABORT_INT,
							null,
							0,
							(void*)null,
							0,
							&len,
							null);
		}
		#endregion

		#region SRQObserver implements
		/// <summary>
		/// Unsolicited SRQ notifications are not acted on here.
		/// </summary>
		public void SRQDetected(USBTMC_SRQ_NOTIFICATION val)
		{

		}

		public void SRQReadStatusByteResponsed(USBTMC_SRQ_NOTIFICATION val)
		{
			m_ReadStatusByteSync.Set(val);
		}

		public void SRQMonitorTerminated()
		{
			// When the monitor stops, the interrupt abort request is sent on the same handle.
			AbortInt();
		}
		#endregion

		/// <summary>
		/// -1 means no open handle; Close sets the field back to -1.
		/// </summary>
		private int m_Handle = -1;
		private OverlappedIO m_OverlappedIO = new OverlappedIO();
		/// <summary>
		/// Milliseconds; applies to every transfer wait and to the status byte wait.
		/// </summary>
		private int m_Timeouts = 3000;
		/// <summary>
		/// Size of the Read buffer, so one Read returns at most 1023 bytes.
		/// </summary>
		private int m_RecvBufferSize = 1024;
		private SRQMonitor m_SRQMonitor = new SRQMonitor();
		private ReadStatusByteSync m_ReadStatusByteSync = new ReadStatusByteSync();

		/// <summary>
		/// Control codes passed to DeviceIoControl as the request for each control operation.
		/// </summary>
		public const int USBTMC_WAIT_SRQ = 0x230018;
		public const int USBTMC_READ_STB = 0x23001C;
		public const int USBTMC_REN_CONTROL = 0x230024;
		public const int USBTMC_DEVICE_CLEAR = 0x230028;
		public const int USBTMC_ABORT_BULK = 0x230038;
		public const int USBTMC_ABORT_INT = 0x23003C;
	}

	internal class TimeoutException : Exception
	{
		public TimeoutException() :
			base("Timeout error!"){}
	}

	internal class Win32Exception : Exception
	{
		/// <summary>
		/// For example, a Read failure with last error 5 gives "Read error! 0x5". The last Win32
		/// error must still be current when this is constructed.
		/// </summary>
		public Win32Exception(string title) :
			base(string.Format("{0} error! 0x{1:X}", title, Marshal.GetLastWin32Error())){}
	}
}

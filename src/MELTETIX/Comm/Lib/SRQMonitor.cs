/*
 * Runs a background thread that keeps sending an overlapped USBTMC_WAIT_SRQ request on a device
 * handle and passes each completed notification to an SRQObserver. The observer callbacks
 * therefore run on that thread. Start creates an auto-reset terminate event and opens the
 * overlapped I/O object before starting the thread. Stop signals that event, joins the thread,
 * then closes both.
 */
using System;
using System.Windows.Forms;
using System.Security;

namespace MELTETIX.Comm.Lib
{
	internal partial class SRQMonitor
	{
		private System.Threading.Thread m_Thread = null;
		private SRQObserver m_Observer = null;
		private int m_Handle = Win32Wrapper.INVALID_HANDLE_VALUE;
		private int m_Terminate = Win32Wrapper.INVALID_HANDLE_VALUE;
		private OverlappedIO m_OverlappedIO = new OverlappedIO();

		public SRQMonitor()
		{
		}

		public bool Start(int handle, SRQObserver obs)
		{
			// CreateEvent returns NULL (0), not INVALID_HANDLE_VALUE, when it fails, so the check
			// compares against NULL.
			m_Terminate = (int)Win32Wrapper.CreateEvent(IntPtr.Zero, false, false, null);
			if (m_Terminate == Win32Wrapper.NULL || m_OverlappedIO.Open() == false)
			{
				return false;
			}
			m_Observer = obs;
			m_Handle = handle;
			m_Thread = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
			m_Thread.Start();
			return true;
		}
		public void Stop()
		{
			Win32Wrapper.SetEvent((IntPtr)m_Terminate);
			if (m_Thread != null)
			{
				m_Thread.Join();
			}
			m_OverlappedIO.Close();
			Win32Wrapper.CloseHandle(m_Terminate);
			m_Terminate = Win32Wrapper.INVALID_HANDLE_VALUE;
			m_Handle = Win32Wrapper.INVALID_HANDLE_VALUE;
		}

		/// <summary>
		/// Monitor thread: waits on the interrupt pipe until Stop signals the terminate event.
		/// bTag 0x81 is an SRQ; any other tag answers a READ_STATUS_BYTE request.
		/// </summary>
		unsafe private void Run()
		{
			// The order of these handles matters: WaitForMultipleObjects returns WAIT_OBJECT_0
			// plus the index of the signaled handle, so 0 means terminate and 1 means the I/O
			// finished.
			IntPtr* handles = stackalloc IntPtr[2];
			handles[0] = (IntPtr)m_Terminate;
			handles[1] = m_OverlappedIO.Status.EventHandle;
			while (true)
			{
				USBTMC_SRQ_NOTIFICATION val;
				int len = 0;
				// fixed pins Status so the driver gets a fixed address for the overlapped request.
				fixed (System.Threading.NativeOverlapped* ov = &m_OverlappedIO.Status)
				{
					Win32Wrapper.DeviceIoControl((IntPtr)m_Handle, USBTMCDriver.USBTMC_WAIT_SRQ, null, 0,
						&val, sizeof(USBTMC_SRQ_NOTIFICATION), &len, ov);
					// Any result other than the I/O event, whether terminate or a failed wait,
					// tells the observer and ends the thread.
					if (Win32Wrapper.WaitForMultipleObjects(2, handles, false, Win32Wrapper.WAIT_INFINITE) != Win32Wrapper.WAIT_OBJECT_0 + 1)
					{
						m_Observer.SRQMonitorTerminated();
						return;
					}
					// bWait true blocks until the transfer ends; a failed or short result is
					// dropped and the loop sends a new request.
					if (!Win32Wrapper.GetOverlappedResult((IntPtr)m_Handle, ov, &len, true) || len < sizeof(USBTMC_SRQ_NOTIFICATION))
					{
						continue;
					}
				}
				if (val.bTag == 0x81)
				{
					m_Observer.SRQDetected(val);
				}
				else
				{
					m_Observer.SRQReadStatusByteResponsed(val);
				}
			}
		}
	}
}

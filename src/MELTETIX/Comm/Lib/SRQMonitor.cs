using System;
using System.Windows.Forms;
using System.Security;

namespace MELTETIX.Comm.Lib
{
	internal partial class SRQMonitor
	{
		private System.Threading.Thread m_Thread = null;
		private SRQObserver m_Observer = null;
		/// <summary>
		/// -1 marks "no handle" until Start runs. Start instead tests the event against NULL (0),
		/// because CreateEvent reports failure that way.
		/// </summary>
		private int m_Handle = Win32Wrapper.INVALID_HANDLE_VALUE;
		private int m_Terminate = Win32Wrapper.INVALID_HANDLE_VALUE;
		private OverlappedIO m_OverlappedIO = new OverlappedIO();

		public SRQMonitor()
		{
		}

		public bool Start(int handle, SRQObserver obs)
		{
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
			// Signal, then join, then release, so the event and overlapped I/O stay open until the
			// worker thread has ended.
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
	}
}

/*
 * Holds one overlapped structure and its completion event, so only one Win32 overlapped transfer
 * can use it at a time. Open creates the event, the caller passes Status to ReadFile or WriteFile,
 * Wait blocks on the event and returns the transferred byte count, and Close releases the event.
 */
using System;
using System.Runtime.InteropServices;

namespace MELTETIX.Comm.Lib
{
	internal class OverlappedIO {
		public System.Threading.NativeOverlapped Status;
		public OverlappedIO() { }
		unsafe public bool Open() {
			Status.EventHandle = Win32Wrapper.CreateEvent((IntPtr)0, false, false, null);
			return Status.EventHandle != (IntPtr)0;
		}
		unsafe public int Wait(IntPtr handle, int milliseconds) {
			int readVal = 0;
			fixed (System.Threading.NativeOverlapped* NativeOverlappedPtr = &Status)
			{
				// A wait that ends in any state other than signaled throws TimeoutException. Name
				// lookup resolves that to MELTETIX.Comm.TimeoutException, so the catch blocks in
				// USBTMCDriver match it.
				if (Win32Wrapper.WaitForSingleObject(Status.EventHandle, milliseconds) != Win32Wrapper.WAIT_OBJECT_0)
				{
					throw new TimeoutException();
				}
				if (!Win32Wrapper.GetOverlappedResult(handle, NativeOverlappedPtr, &readVal, true))
				{
					throw new Exception(string.Format("GetOverlappedResult error {0}", Marshal.GetLastWin32Error()));
				}
			}
			return readVal;
		}
		unsafe public void Close() {
			// Zeroing the handle after closing makes a second Close, or Cleanup after Close, do
			// nothing.
			if (Status.EventHandle != (IntPtr)0) {
				Win32Wrapper.CloseHandle((int)Status.EventHandle);
				Status.EventHandle = (IntPtr)0;
			}
		}
		unsafe public void Cleanup() {
			if (Status.EventHandle != (IntPtr)0) {
				Win32Wrapper.SetEvent(Status.EventHandle);
			}
			Close();
		}
	}
}

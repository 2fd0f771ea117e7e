/*
 * Passes a status byte from the monitor thread to a waiting caller: Wait stores the request and
 * blocks on a manual-reset event until Set saves the byte and signals, or Cleanup releases it. The
 * event stays signaled, so Reset must run before the next Wait.
 */
namespace MELTETIX.Comm.Lib
{
	internal class ReadStatusByteSync
	{
		private byte m_Value = 0;
		private System.Threading.ManualResetEvent m_WaitReadStatusByte = new System.Threading.ManualResetEvent(false);
		private USBTMC_RESPONSE_READ_STB m_Request;
		public byte Value
		{
			get { return m_Value; }
		}
		public void Reset()
		{
			m_WaitReadStatusByte.Reset();
			m_Value = 0;
			m_Request.bTag = 0;
		}
		public bool Wait(USBTMC_RESPONSE_READ_STB request, int millisecondsTimeout)
		{
			m_Request = request;
			return m_WaitReadStatusByte.WaitOne(millisecondsTimeout, false);
		}
		public void Set(USBTMC_SRQ_NOTIFICATION srq)
		{
			m_Value = srq.StatusByte;
			m_WaitReadStatusByte.Set();
		}
		public void Cleanup()
		{
			m_WaitReadStatusByte.Set();
		}
	}
}

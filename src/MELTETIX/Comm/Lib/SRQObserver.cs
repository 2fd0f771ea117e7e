namespace MELTETIX.Comm.Lib
{
	/// <summary>
	/// Receives notices from monitoring the USBTMC interrupt pipe: an SRQ, a read-status-byte
	/// reply, and the end of monitoring.
	/// </summary>
	internal interface SRQObserver
	{
		#region -- SRQ検知 --
		/// <summary>
		/// SRQ検知
		/// </summary>
		/// <param name="val">デバイスから受けとったデータ</param>
		void SRQDetected(USBTMC_SRQ_NOTIFICATION val);
		#endregion -- SRQ検知 --

		#region -- USBTMC_READ_STATUS_BYTEレスポンス --
		/// <summary>
		/// USBTMC_READ_STATUS_BYTEレスポンス
		/// </summary>
		/// <param name="val">デバイスから受けとったデータ</param>
		void SRQReadStatusByteResponsed(USBTMC_SRQ_NOTIFICATION val);
		#endregion -- USBTMC_READ_STATUS_BYTEレスポンス --

		#region -- USBTMC割込みpipeの読込み要求終了 --
		/// <summary>
		/// USBTMC割込みpipeの読込み要求終了
		/// </summary>
		void SRQMonitorTerminated();
		#endregion -- USBTMC割込みpipeの読込み要求終了 --
	}
}

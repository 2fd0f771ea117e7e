namespace DataArbMain
{
	/// <summary>
	/// PWFデータ
	/// </summary>
	public struct tagPWFData
	{
		/// <summary>
		/// Fields marked [WF1984] are used with that model.
		/// </summary>
		public int num;				// [WF1984]ナンバー
		public string waveform;		// [WF1984]波形
		public int param1;			// [WF1984]パラメータ1
		public int param2;			// [WF1984]パラメータ2
		public int param3;			// [WF1984]パラメータ3
		public int param4;			// [WF1984]パラメータ4
		public int param5;			// [WF1984]パラメータ5
		public int param6;			// [WF1984]パラメータ6
		public bool inf1;				// [WF1984]INF1
		public bool inf2;				// [WF1984]INF2

		// クリア
		public void Clear()
		{
			num = 0;
			waveform = "";
			param1 = 0;
			param2 = 0;
			param3 = 0;
			param4 = 0;
			param5 = 0;
			param6 = 0;
			inf1 = false;
			inf2 = false;
		}
	}

	/// <summary>
	/// データ設定（PWF編集画面)
	/// </summary>
	public class tagDataSettingPWF
	{
		public tagPWFData pwf_data;
		public tagDataSettingPWF()
		{
			// A struct field is already zeroed, but Clear also sets waveform to an empty string
			// and not null.
			pwf_data.Clear();
		}
	}
}

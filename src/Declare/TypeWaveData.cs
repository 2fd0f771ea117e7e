namespace Declare
{
	/// <summary>
	/// 定義ファイルで使用してる構造体
	/// </summary>
	public struct TypeWaveData
	{
		//  WAVE FORM SETUP BOARD CONTROL

		public int		nPage;							//	page of wave (0 - 9)
		public bool		bVisit;							//	data was visited or not
		public bool		bEnable;						//	data was heted or not
		public CreateMode WaveType;						//	wave type
		public DataCommon.EnumPWFWaveformID waveform;	// 追加した波形番号
		public int		nDummy;							//	dummy
		/// <summary>
		/// StartX and EndX are stored in 50 ps steps, so 1 ns is 20.
		/// </summary>
		public double	StartX;							//	start point (resulution : 50 ps)
		public double	EndX;							//	end point(resulution : 50 ps)
		public ParamData Param;							//	various numeric data to select

		public void Reset()
		{
			nPage    = 0;
			bVisit   = false;
			bEnable  = false;

			StartX	= 0;
			EndX	= 0;

			// The Param indexer writes into an array that Reset does not create. ResetParam or the
			// Arry setter must run first, otherwise these lines throw NullReferenceException.
			Param[WaveParam.ParamOffset]	= 0;
			Param[WaveParam.ParamAmplitude]	= 0;
			Param[WaveParam.ParamSize]		= 0;
			Param[WaveParam.ParamPeriod]	= 0;
			Param[WaveParam.ParamPhase]		= 0;
			Param[WaveParam.ParamSymmetry]	= 0;
			Param[WaveParam.ParamDuty]		= 0;
			Param[WaveParam.ParamTrtf]		= 0;

			WaveType = CreateMode.Mode_Sin;
			waveform = DataCommon.EnumPWFWaveformID.Unbalanced_Sine;
			ConstExp = "";
			MathExp  = "";

			num			= 0;
			waveform_name = "Unbalanced Sine";

			param1	= "";
			param2	= "";
			param3	= "";
			param4	= "";
			param5	= "";
			param6	= "";
		}

		public void ResetParam()
		{
			// ResetParam replaces the array with eight zeros. Unlike Reset, it leaves page, range,
			// type and names as they are.
			Param.ResetParam();
			ConstExp = "";
			MathExp  = "";
		}

		public string ConstExp;				//	const expression
		public string MathExp;				//	math expression
		public int num;
		public string waveform_name;		//追加した波形名
		public string param1;
		public string param2;
		public string param3;
		public string param4;
		public string param5;
		public string param6;
		public bool inf1;					//数値入力の場合：無限大、波形入力の場合：一波形
		public bool inf2;					//数値入力の場合：無限小、波形入力の場合：繰返し

		/// <summary>
		/// 波形作成時のパラメータ構造体
		/// </summary>
		public struct ParamData
		{
			/// <summary>
			/// The struct holds only an array reference. Copies of TypeWaveData share parameter
			/// values until one of them calls ResetParam or sets Arry.
			/// </summary>
			private double[] dParam;

			/// <summary>
			/// メンバアクセス
			/// </summary>
			/// <param name="i">WaveParam</param>
			/// <returns>Param</returns>
			public double this[WaveParam i]
			{
				get { return(dParam[(int)i]); }
				set { dParam[(int)i] = value; }
			}

			/// <summary>
			/// パラメータ初期化
			/// </summary>
			public void ResetParam()
			{
				// There are eight slots, matching the eight WaveParam entries cleared in Reset. An
				// index of 8 or more throws.
				dParam = new double[8];
			}

			/// <summary>
			/// パラメータ配列を取得
			/// </summary>
			/// <returns>パラメータ配列</returns>
			public double[] Arry
			{
				// This returns the live array, so changes made by the caller show through the
				// indexer.
				get { return( dParam ); }
				set { dParam = value; }
			}

		}
	}
}

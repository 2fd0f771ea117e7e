using System.Xml.Serialization;

namespace DataSequence
{
	public delegate void UpdateSequenceHdr();

	/// <summary>
	/// The data of a sequence.
	/// </summary>
	public struct tagSeqUnitData
	{
		public int						StartStep;		// Start Step
		public DataCommon.EnumSeqParamTrigMode	TrigMode;	// Trigger Mode.
		public DataCommon.EnumSeqParamTrigLevel	TrigLevel;	// Trigger Level
		public double					TrigData;		// Trigger data
		public DataCommon.EnumSeqParamExtCtrl		ExlCtrl;	// EXT outpCtrl
		public DataCommon.EnumSeqParamMulti		Multi;		// Multi/StageBranch
		public DataCommon.EnumSeqParamSyncOut		SyncOut;	// Sync Output
		public DataCommon.EnumSeqParamNoiseBW		NoiseCH1;	// Noise BW
		public DataCommon.EnumSeqParamNoiseBW		NoiseCH2;	// Noise BW
		public DataCommon.EnumSeqParamLoad		LoadCH1;	// Load
		public DataCommon.EnumSeqParamLoad		LoadCH2;	// Load
		/// <summary>
		/// Load impedance value that matches the Variable load setting of the same channel.
		/// </summary>
		public int						LoadDataCH1;	// Load Impedance
		public int						LoadDataCH2;	// Load Impedance
		public DataCommon.EnumSeqParamExtAdd		ExtAddCH1;	// EXT add
		public DataCommon.EnumSeqParamExtAdd		ExtAddCH2;	// EXT add
		public DataCommon.EnumSeqOffOn	StepOffCH1;	// Output CTRL
		public DataCommon.EnumSeqOffOn	StepOffCH2;	// Output CTRL

	}
}

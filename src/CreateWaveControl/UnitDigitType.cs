namespace CreateWaveControl
{
	/// <summary>
	/// Digit counts handed to DataToUnit / AddrToUnit.
	/// </summary>
	public enum UnitDigitType
	{
		Default		= 8,
		FileData	= 11,
	}
}

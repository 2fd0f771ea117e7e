/*
 * Small UI state enums whose implicit values count up from zero.
 */
namespace MainWaveControl
{
	public enum DrugMark
	{
		A,
		B,
		None,
	}

	public enum SplineSelect
	{
		None,
		Select,
		New,
	}

	public enum ZoomX
	{
		Default,
		Change
	}

	public enum Undo
	{
		Default,
		Cancel,
		Disable
	}
}

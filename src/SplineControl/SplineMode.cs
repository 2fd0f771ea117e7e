/*
 * Curve modes with implicit values from zero; None is last, at 3.
 */
namespace SplineControl
{
	public enum SplineMode
	{
		Liner,
		S_Spline,
		C_Spline,
		None
	}
}

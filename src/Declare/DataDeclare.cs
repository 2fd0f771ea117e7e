namespace Declare
{
	/// <summary>
	/// Member order fixes each value, so ParamMax (8) equals the count of real parameters and can
	/// size arrays indexed by this enum; new parameters must go before it.
	/// </summary>
	public enum WaveParam
	{
		ParamOffset,		// offset
		ParamSize,			// Ipp
		ParamAmplitude,		// Vpp
		ParamPeriod,		// Period
		ParamPhase,
		ParamSymmetry,
		ParamDuty,
		ParamTrtf,
		ParamMax,
	}

	/// <summary>
	/// Wave function mode.
	/// </summary>
	public enum CreateMode
	{
		/// <summary>
		/// Values follow declaration order from 0, so reordering members changes any stored or
		/// compared mode number.
		/// </summary>
		Mode_Sin,			// sin
		Mode_Triangle,		// triangle
		Mode_Square,		// square
		Mode_Noise,			// noise
		Mode_DC,			// dc
		Mode_Expression,	// expression(force)
		PWF,				// PWF waveform  
	}
}

namespace DataCommon
{
	/// <summary>
	/// Each member's ordinal is the base-2 exponent of the matching EnumZoomXValue member, e.g.
	/// ZoomX_8 is 3 and 1 &lt;&lt; 3 gives 8; the two enums must stay in step.
	/// </summary>
	public enum EnumZoomXType : byte
	{
		ZoomX_1,
		ZoomX_2,
		ZoomX_4,
		ZoomX_8,
		ZoomX_16,
		ZoomX_32,
		ZoomX_64,
		ZoomX_128,
		ZoomX_256,
		ZoomX_512,
		ZoomX_1024,
		ZoomX_2048,
		ZoomX_4096,
		ZoomX_8192,
		ZoomX_16384,
		ZoomX_32768,
		ZoomX_65536,
		ZoomX_131072,
		ZoomX_262144,
		ZoomX_524288,
		ZoomX_1048576,
	}

	/// <summary>
	/// Holds the actual magnification factor; ZoomX_1048576 is 2 to the 20th, the last step of
	/// EnumZoomXType.
	/// </summary>
	public enum EnumZoomXValue
	{
		ZoomX_1 = 1,
		ZoomX_2 = 2,
		ZoomX_4 = 4,
		ZoomX_8 = 8,
		ZoomX_16 = 16,
		ZoomX_32 = 32,
		ZoomX_64 = 64,
		ZoomX_128 = 128,
		ZoomX_256 = 256,
		ZoomX_512 = 512,
		ZoomX_1024 = 1024,
		ZoomX_2048 = 2048,
		ZoomX_4096 = 4096,
		ZoomX_8192 = 8192,
		ZoomX_16384 = 16384,
		ZoomX_32768 = 32768,
		ZoomX_65536 = 65536,
		ZoomX_131072 = 131072,
		ZoomX_262144 = 262144,
		ZoomX_524288 = 524288,
		ZoomX_1048576 = 1048576,
	}

	/// <summary>
	/// The data count is divided by ZoomX_BaseP4 to find the largest zoom level.
	/// </summary>
	public enum EnumZoomXBase
	{
		ZoomX_BaseP4 = 4,
	}
}

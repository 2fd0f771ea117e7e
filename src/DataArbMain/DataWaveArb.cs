using System;
using DataCommon;

namespace DataArbMain
{
	/// <summary>
	/// Settings for the waveform data buffer: memory size, the sample range from min to max, and
	/// user-defined axis units.
	/// </summary>
	public struct WdbSystemSetting
	{
		public int		m_nWdbMemoryWidth;			// WDB memory size/width
		public int		m_nWdbMemoryHeight;			// Wdb memory size/height
		public Int16	m_shWdbMemoryMin;			// WDB memory data min
		public Int16	m_shWdbMemoryMax;			// WDB memory data max
		public double	m_dWdbFreq;
		public double	m_dWdbAmplitude;
		public int		m_dWdbDataCont;
		/// <summary>
		/// The user unit fields apply only when the axis unit type is set to user units.
		/// </summary>
		public Int16	m_shWdbUserUnitX;			// ArbUnitType = UserUnit
		public double	m_dWdbUserStartX;			// ArbUnitType = UserUnit
		public double	m_dWdbUserEndX;				// ArbUnitType = UserUnit
		public Int16	m_shWdbUserUnitY;			// ArbUnitType = UserUnit
		public double	m_dWdbUserMinY;				// ArbUnitType = UserUnit
		public double	m_dWdbUserMaxY;				// ArbUnitType = UserUnit
		public string	m_strWdbUserNameX;			// ArbUnitType = UserUnit
		public string	m_strWdbUserNameY;			// ArbUnitType = UserUnit
	}

	/// <summary>
	/// Describes the X and Y axis units of an arbitrary waveform; userx and usery apply only when
	/// the axis type selects user units.
	/// </summary>
	public struct tagUnitData
	{
		public EnumArbUnitTypeX		utx;			// X-Axis Type
		public double				Freq;			// Freq Type
		public tagUserUnit			userx;			// User defined x.

		public int					DataCont;		// Data count
		public double				MaxFreq;		// MaxFreq

		public EnumArbUnitTypeY		uty;	   		// Y-Axis Type
		public double				Volt;			// Volt Type
		public tagUserUnit			usery;			// User defined y.
	}
}

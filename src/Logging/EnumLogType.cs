/*
 * Log categories with explicit values 0 to 3.
 */
namespace Logging
{
	public enum EnumLogType
	{
		Ope = 0,
		Comm = 1,
		Application = 2,
		TermCnt = 3,
	}
}

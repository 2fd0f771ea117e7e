/*
 * Byte-backed enums name the unit choices for X and Y, and the user-unit identifiers.
 */
namespace DataArbMain
{
    public enum EnumArbUnitTypeX : byte
    {
        Addr,
        Time,
        User
    }
    public enum EnumArbUnitTypeY : byte
    {
        Data,
        Volt,
        User
    }

    public enum EnumUserUnitID : byte
    {
        Min, Max, Name
    }

}

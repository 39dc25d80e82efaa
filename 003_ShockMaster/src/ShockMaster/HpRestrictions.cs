/*
 * Byte-backed restriction levels, where None is zero, the default value.
 */
namespace ShockMaster
{
    public enum HpRestrictions : byte
    {
        None = 0,
        Short = 2,
        StandardOrShort = 1,
        VActor = 3
    }
}

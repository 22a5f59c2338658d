/*
 * Byte zones zone4 to zone8 take 0 to 5; maxSize equals 6, the count.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public enum Zones : byte
    {
        zone4 = 0,
        zone5,
        zone6,
        zone7a,
        zone7b,
        zone8,
        maxSize
    }
}

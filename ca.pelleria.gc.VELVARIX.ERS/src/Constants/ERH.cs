/*
 * Exposes two static read-only decimal defaults: an assumed tank size of 184 and a factor of 0.69.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct ERH
    {
        public static readonly decimal assumedDHWTankSize = 184;

        public static readonly decimal CSA_P9_assumedWHPF = 0.69M;
    }
}

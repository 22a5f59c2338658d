/*
 * Fixes thermostat set points and a setback duration as static read-only decimals. The main-floor
 * values 21, 25 and 18 equal the defaults that Thermostat sets in its constructor.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct SOC_Temperatures
    {
        public static readonly decimal MainFloorsHeatingSetPoint = 21.0M;
        public static readonly decimal MainFloorsCoolingSetPoint = 25.0M;
        public static readonly decimal MainFloorsNighttimeSetback = 18.0M;
        public static readonly decimal MainFloorsNighttimeSetbackDuration = 8.0M;
        public static readonly decimal BasementHeatingSetPoint = 19.0M;
        public static readonly decimal CrawlspaceHeatingSetPoint = 15.0M;
    }
}

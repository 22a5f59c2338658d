/*
 * Names fixed defaults for a combined furnace and boiler: a label string, a sizing factor, two
 * pilot light values and seven flue diameters. Each value is spelled out in its own name.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_Furnace_Boiler_Combo_Defaults
    {
        public const string ERH_SPH_man = "ERH SPH man";
        public static readonly decimal SizingFactor_1_1 = 1.1M;
        public static readonly decimal PilotLight_0_0 = 0.0M;
        public static readonly decimal PilotLight_25_3 = 25.3M;
        /// <summary>
        /// The nonzero diameters are whole multiples of 25.4, for example 152.4 = 6 × 25.4 and
        /// 203.2 = 8 × 25.4.
        /// </summary>
        public static readonly decimal FlueDiameter_0_0 = 0.0M;
        public static readonly decimal FlueDiameter_152_4 = 152.4M;
        public static readonly decimal FlueDiameter_127_0 = 127.0M;
        public static readonly decimal FlueDiameter_101_6 = 101.6M;
        public static readonly decimal FlueDiameter_203_2 = 203.2M;
        public static readonly decimal FlueDiameter_76_2 = 76.2M;
        public static readonly decimal FlueDiameter_25_4 = 25.4M;
    }
}

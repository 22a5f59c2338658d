/*
 * Holds minimum equipment values as static read-only decimals, each capacity ceiling in kW placed
 * beside the efficiency figure for the same standard and equipment type. Nothing here chooses
 * between them, so callers pick the pair that matches the equipment.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    /// <summary>
    /// NBC 9.36.3.10 (Mechanical Heating or Cooling System Minimums)
    /// </summary>
    public struct NBC_9_36_3_10
    {
        public static readonly decimal CSA_P2_furnaceMaxCapacity = 65.9M;	// kW
        /// <summary>
        /// Values marked % are whole percentages, where 92 means 92 %, so they must be divided by
        /// 100 before use as a fraction.
        /// </summary>
        public static readonly decimal CSA_P2_furnaceAFUE = 92;	// %

        public static readonly decimal CSA_P8_furnaceMaxCapacity = 117.23M;  // kW
        public static readonly decimal CSA_P8_furnaceSS = 78.5M;	// %

        public static readonly decimal CSA_2d6_P11_heaterSS = 82M;	// %

        public static readonly decimal CSA_B212_furnaceMaxCapacity = 66;	// kW
        public static readonly decimal CSA_B212_furnaceAFUE = 85;	// %

        public static readonly decimal CSA_UL731_furnaceAFUE = 80; // %

        public static readonly decimal pelletEfficiency = 78M;	// %
        public static readonly decimal woodCatalyticEfficiency = 72M;	// %
        public static readonly decimal woodNonCatalyticEfficiency = 63M;	// %

        public static readonly decimal CSA_P2_boilerMaxCapacity = 88M;	// kW
        public static readonly decimal CSA_P2_boilerAFUE = 90M;	// %

        /// <summary>
        /// Shares the 117.23 kW ceiling with CSA_P8_furnaceMaxCapacity. The P2 and B212 boiler
        /// ceilings below are also equal, both 88 kW.
        /// </summary>
        public static readonly decimal CSA_AHRI_BTS_boilerMaxCapacity = 117.23M;  // kW
        public static readonly decimal AHRI_BTS_boilerSS = 83M;	// %

        public static readonly decimal CSA_B212_boilerMaxCapacity = 88M;	// kW
        public static readonly decimal CSA_B212_boilerAfue = 85M; // %

        /// <summary>
        /// A plain fraction, 0.65, unlike the whole percentages above.
        /// </summary>
        public static readonly decimal CSA_P9_TPF = 0.65M;

        /// <summary>
        /// The SEER, HSPF and COP figures below are ratios, not percentages, so they are not
        /// divided by 100.
        /// </summary>
        public static readonly decimal CSA_C656_SplitSys_SEER = 14.5M;
        public static readonly decimal CSA_C656_SplitSys_HSPF = 7.1M;
        public static readonly decimal CSA_C656_SinglePackage_SEER = 14.0M;
        public static readonly decimal CSA_C656_SinglePackage_HSPF = 7.0M;
        public static readonly decimal CSA_C13256_1_ClosedLoop_COPh = 3.1M;
        public static readonly decimal CSA_C13256_1_ClosedLoop_COPc = 3.93M;
        public static readonly decimal CSA_C13256_1_OpenLoop_COPh = 3.6M;
        public static readonly decimal CSA_C13256_1_OpenLoop_COPc = 4.75M;
    }
}

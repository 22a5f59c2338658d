/*
 * Supplies default ventilation inputs: exhaust flow rates, fan power, room counts and rates,
 * settings for two HRV ducts, and the HRV's ratings. Coded choices come as a code string paired
 * with its display text, for example "4" with "Main floor", and both halves of a pair must change
 * together. The struct has only static members, so it is used by name and never holds instance
 * data.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Diagnostics.CodeAnalysis;

namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct Vent_Defaults
    {
        public static readonly decimal defaultFanPower = 2.32M;
        /// <summary>
        /// Exhaust rates rise from 22 (minimum) to 28 (default), with 25 for bathrooms and 50 for
        /// range hoods. Because these ints are const, they are copied into calling code at compile
        /// time, so callers must be rebuilt to see a change; the static readonly decimals do not
        /// need this.
        /// </summary>
        public const int minExhaustFlowRate = 22;
        public const int defaultExhaustFlowRate = 28;
        public const int minBathroomExhaustFlowRate = 25;
        public const int minRangehoodExhaustFlowRate = 50;

        public static readonly decimal RoomInputs_MinimumVentilationRate_value = 60.0M;
        public const uint RoomInputs_KitchenLivingRoomDiningRoom_value = 3U;
        public const uint RoomInputs_Bedrooms_value = 3U;
        public const uint RoomInputs_Bathrooms_value = 2U;
        public const uint RoomInputs_UtilityRooms_value = 1U;
        public const uint RoomInputs_OtherHabitableRooms_value = 2U;
        /// <summary>
        /// Codes are local to each list: "1" here means "Not applicable", while the next "1" pairs
        /// with "5 Pa" and the value 5.
        /// </summary>
        public const string RoomInputs_VentilationRateForOtherBasementAreas_NotApplicable_code = "1";
        public const string RoomInputs_VentilationRateForOtherBasementAreas_NotApplicable_text = "Not applicable";
        public static readonly decimal RoomInputs_VentedCombustionAppliancesDepressurizationLimit_value = 5M;
        public const string RoomInputs_VentedCombustionAppliancesDepressurizationLimit_code = "1";
        public const string RoomInputs_VentedCombustionAppliancesDepressurizationLimit_text = "5 Pa";
        public static readonly decimal HRVDucts_ColdAirSupplyAndExhust_SupplyDuctLength_value = 1.5M;
        public static readonly decimal HRVDucts_ColdAirSupplyAndExhust_Diameter_value = 152.4M;
        public const string HRVDucts_ColdAirSupplyAndExhust_Location_MainFloor_code = "4";
        public const string HRVDucts_ColdAirSupplyAndExhust_Location_MainFloor_text = "Main floor";
        public const string HRVDucts_ColdAirSupplyAndExhust_Type_Flexible_code = "1";
        public const string HRVDucts_ColdAirSupplyAndExhust_Type_Flexible_text = "Flexible";
        public static readonly decimal HRVDucts_ColdAirSupplyAndExhust_Insulation_value = 0.7M;
        public const string HRVDucts_ColdAirSupplyAndExhust_SealingCharacteristics_Sealed_code = "2";
        public const string HRVDucts_ColdAirSupplyAndExhust_SealingCharacteristics_Sealed_text = "Sealed";
        /// <summary>
        /// Repeats the supply-and-exhaust duct values one for one (1.5, 152.4, codes "4", "1" and
        /// "2", insulation 0.7). The two sets are separate fields, so changing one leaves the other
        /// as it was.
        /// </summary>
        public static readonly decimal HRVDucts_ColdAirExhaust_SupplyDuctLength_value = 1.5M;
        public static readonly decimal HRVDucts_ColdAirExhaust_Diameter_value = 152.4M;
        public const string HRVDucts_ColdAirExhaust_Location_MainFloor_code = "4";
        public const string HRVDucts_ColdAirExhaust_Location_MainFloor_text = "Main floor";
        public const string HRVDucts_ColdAirExhaust_Type_Flexible_code = "1";
        public const string HRVDucts_ColdAirExhaust_Type_Flexible_text = "Flexible";
        public static readonly decimal HRVDucts_ColdAirExhaust_Insulation_value = 0.7M;
        public const string HRVDucts_ColdAirExhaust_SealingCharacteristics_Sealed_code = "2";
        public const string HRVDucts_ColdAirExhaust_SealingCharacteristics_Sealed_text = "Sealed";

        public const string HRVSpecifications_man_text = "ERH HRV man";
        public const string HRVSpecifications_mod_text = "ERH HRV mod";

        /// <summary>
        /// These ratings are float, not decimal, and C# needs an explicit cast to store a float in
        /// a decimal. Only condition 2 has a temperature, -25.
        /// </summary>
        public const float HRVSpecifications_RatingCondition1_Power_value = 125.0f;
        public const float HRVSpecifications_RatingCondition1_Efficiency_value = 55.0f;
        public const float HRVSpecifications_RatingCondition2_Temperature_value = -25.0f;
        public const float HRVSpecifications_RatingCondition2_Power_value = 125.0f;
        public const float HRVSpecifications_RatingCondition2_Efficiency_value = 45.0f;
        public const float HRVSpecifications_CoolingEfficiency_value = 25.0f;
    }
}

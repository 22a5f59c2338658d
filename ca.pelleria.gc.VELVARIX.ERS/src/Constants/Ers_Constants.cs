/*
 * Declares fixed reference values and selection codes for a house energy rating model. It covers
 * domestic hot water defaults, ceiling insulation codes, a table of RSI values by building
 * assembly, and code/text pairs for hot water, heating and cooling equipment choices. Every value
 * is a compile-time constant or a static readonly table, so the types only group values and hold
 * no instance data. Most equipment structs pair a numeric string _code with a display _text, and a
 * code has meaning only within its own struct because the same digits name different options
 * elsewhere. The noHRV_RSI table is indexed by the Assembly enum cast to an integer.
 */
using System;

namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    // 9.1.6 DHW
    public struct DHW_Defaults
    {
        // energy source = "7"
        public const string EnergySource_NotApplicable_code = "7";
        /// <summary>
        /// Pairs with the code above and repeats DHW_EnergySource.NotApplicable_code and its text
        /// ("7", "Not applicable"). If either struct changes its value, string comparisons between
        /// values taken from the two structs stop matching. Constants are copied into referencing
        /// code at compile time, so a changed value reaches other assemblies only when they are
        /// rebuilt.
        /// </summary>
        public const string EnergySource_NotApplicable_text = "Not applicable";

        // of electric/NG/prop/oil...
        public const decimal EnergyFactor_Zero_value = 0;

        // tank type = "1"
        public const string TankType_NotApplicable_code = "1";
        /// <summary>
        /// Code "1" is the value that every DHW_*TankType struct below uses for Not applicable
        /// (electric, wood, gas/propane, oil and solar). One constant therefore compares equal to
        /// the Not applicable code of any of them, as long as they all stay "1".
        /// </summary>
        public const string TankType_NotApplicable_text = "Not applicable";

        // tank volume = "1"
        public const string TankVolume_UserSpecified_code = "1";
        /// <summary>
        /// Matches DHW_TankVolume.UserSpecified_code. The other codes in that struct are "2" to "6"
        /// for fixed sizes and "7" for Not applicable.
        /// </summary>
        public const string TankVolume_UserSpecified_text = "User specified";

        /// <summary>
        /// Held as a decimal so it combines with the other decimal quantities without a cast. The
        /// integer literal 0 converts implicitly to decimal, which is why no m suffix is needed
        /// here or on EnergyFactor_Zero_value and InsulatingBlanket_0.
        /// </summary>
        public const decimal TankVolume_Zero_value = 0;

        public const decimal InsulatingBlanket_0 = 0;

        // OSC heater pilot light, watts
        public const decimal PilotLight_0_0 = 0.0m;
        /// <summary>
        /// Two pilot loads are offered, 0.0 W and 17.7 W. A decimal holds 17.7 exactly, whereas a
        /// double could store only a close binary approximation.
        /// </summary>
        public const decimal PilotLight_17_7 = 17.7m;

        /// <summary>
        /// Copies DHW_TankLocation.Basement_code and its text. Code "2" means Basement only in the
        /// tank location list; other DHW structs use "2" for unrelated choices such as Natural gas
        /// or Conventional tank.
        /// </summary>
        public const string TankLocation_Basement_code = "2";
        public const string TankLocation_Basement_text = "Basement";

        // heat pump COP
        public const decimal HP_COP_0_00 = 0.00m;
        /// <summary>
        /// A coefficient of performance is heat delivered divided by energy used. At 2.00, 1 kWh of
        /// input yields 2 kWh of heat. The 0.00 constant stands beside it as a zero value.
        /// </summary>
        public const decimal HP_COP_2_00 = 2.00m;

        // flue diameter [mm]
        public const decimal FlueDiameter_0_0 = 0.0m;
        /// <summary>
        /// Each nonzero diameter is a whole number of inches expressed in millimetres at 25.4 mm
        /// per inch: 25.4 is 1 in, 76.2 is 3 in, 101.6 is 4 in and 127.0 is 5 in. FlueDiameter_0_0
        /// is the zero value.
        /// </summary>
        public const decimal FlueDiameter_76_2 = 76.2m;
        public const decimal FlueDiameter_25_4 = 25.4m;
        public const decimal FlueDiameter_101_6 = 101.6m;
        public const decimal FlueDiameter_127_0 = 127.0m;


        // 2303 / DHW
        public const string ERH_DHW_man_text = "ERH DHW man";
        // 2309 / DHW
        public const string ERH_DHW_mod_text = "ERH DHW mod";

        // CSIA rating 
        public const decimal Solar_CSIARating_value = 0;
        // slope
        public const decimal Solar_Slope_value = 45.45m;
        // azimuth
        public const decimal Solar_Azimuth_value = 0;
    }

    // 9.1.7, 9.1.8: Default ceiling insulation (RSI)
    public struct CeilingDefaults
    {
        /// <summary>
        /// Each constant is a single string used as both code and display text, as its name says.
        /// The names carry the RSI level, rising 7.04, 9.0, 10.57. The strings themselves are kept
        /// exactly as given and must not be reformatted.
        /// </summary>
        public const string RSI7_04_code_and_text = "2403J01000";
        public const string RSI9_0_code_and_text = "2403801000";
        public const string RSI10_57_code_and_text = "2403d01000";
        /// <summary>
        /// The m suffix marks a decimal literal, not metres, so the value is 0.2 with no unit
        /// stated. Unlike the three string codes above, it is a number.
        /// </summary>
        public const decimal heelHeight = 0.2m;
    }

    // Table 9-3, one row per Assembly
	public static class noHRV_RSI
	{
		/// <summary>
		/// Rectangular array of 12 rows by 6 columns, with rows indexed by (int) of an Assembly
		/// member. For example, RSI[(int)Assembly.Walls, 0] is 2.78 and
		/// RSI[(int)Assembly.CeilingBelowAttics, 5] is 10.43. GetLength(0) is 12, which equals
		/// (int)Assembly.maxSize, and an index outside 0–11 or 0–5 throws IndexOutOfRangeException.
		/// In every row the values never fall from column 0 to column 5. readonly fixes only the
		/// array reference, so all readers share the same element storage and elements can still be
		/// assigned.
		/// </summary>
		public static readonly decimal[,] RSI = {
			  {  6.91m,   8.67m,   8.67m,   10.43m,   10.43m,   10.43m }
			, {  4.67m,   4.67m,   4.67m,   5.02m,   5.02m,   5.02m }
			, {  2.78m,   3.08m,   3.08m,   3.08m,   3.85m,   3.85m }
			, {  4.67m,   4.67m,   4.67m,   5.02m,   5.02m,   5.02m }
			, {  1.874m,   2.864m,   2.864m,   3.344m,   3.344m,   3.854m }
			, { 	.00m,    .00m,    .00m,    .00m,    .00m,    .00m }
			, { 1.9022m,   1.9022m,   1.9022m,   1.9022m,   1.9022m,   1.9022m }
			, { .00m,  .00m,  .00m,  .00m,  4.3822m,  4.3822m }
			, { 2.2622m,   2.2622m,   2.2622m,   2.7822m,   2.7822m,   2.7822m }
			, { 1.9022m,   1.9022m,   1.9022m,   3.6622m,   3.6622m,   4.5322m }
			, { .5434782608695652173913043478m, .5434782608695652173913043478m, .6211180124223602484472049689m, .6211180124223602484472049689m, .6944444444444444444444444444m, .6944444444444444444444444444m }
			, { .3424657534246575342465753425m, .3424657534246575342465753425m, .3636363636363636363636363636m, .3636363636363636363636363636m, .4149377593360995850622406639m, .4149377593360995850622406639m }
		};
	};


    /// <summary>
    /// Holds one value, 0.26, which lies inside the 0–1 range its comment gives. As a fraction it
    /// admits 26 parts in every 100 of incident solar radiation.
    /// </summary>
    public struct shgc
    {
        // The fraction of solar radiation admitted through a window, both directly transmitted and absorbed and subsequently released inward, expressed as a number between 0 and 1, NBC =  0.26
        public const decimal NBC = 0.26m;
    }

    //The reference house used the following tables to alculate the heat loss for a “normal value input” of tank storage loss / temperatruew
    public struct ERSRefHouseAssumed
    {
        // Electrical Resistance Tank = 184 L or .184 m3,
        public const decimal smallElectTankVolume = 184m;

        // Electrical Resistance Tank = 279 L or .279 m3,
        public const decimal largeElectTankVolume = 279m;

        // Electrical Resistance Tank = 3000 W,
        public const decimal smallElectTankCapacity = 3000m;

        // Electrical Resistance Tank = 4500 W,
        public const decimal largeElectTankCapacity = 4500m;

        // Electrical Resistance Tank = 500 W,
        public const decimal minimumInputCapacity = 500m;

        /// <summary>
        /// The volumes in this struct are litres, so dividing by 1000 gives the m3 figures in their
        /// comments (184 becomes 0.184). The capacities are watts. No unit is stated for this
        /// value, so confirm how it is read before comparing it with either group.
        /// </summary>
        public const decimal minimumTankSize = 2m;

        // Fuel Fired Tank = 184 L or .184 m3,
        public const decimal smallFuelFiredTankVolume = 184m;

        // Fuel Fired Tank = 279 L or .279 m3

        public const decimal largeFuelFiredTankVolume = 279m;

        // Detached, low air change rate
        public const decimal detachedACH_low = 2.5m;

        // Detached, average air change rate
        public const decimal detachedACH_ave = 2.5m;

        // Attached, average air change rate
        public const decimal attachedACH_ave = 2.5m;
    }

    /// <summary>
    /// Backed by byte and given no explicit values, so the members take 0 to 12 in declaration
    /// order. Inserting or reordering a member shifts every later index and misaligns it with the
    /// rows of noHRV_RSI.
    /// </summary>
    public enum Assembly : byte
    {
        /// <summary>
        /// Index 0, the first noHRV_RSI row, which rises from 6.91 in column 0 to 10.43 in columns
        /// 3 to 5.
        /// </summary>
        CeilingBelowAttics,
        /// <summary>
        /// Index 1. Its row is 4.67 in columns 0–2 and 5.02 in columns 3–5, the same values as
        /// FloorsOverUnheatedSpaces at index 3.
        /// </summary>
        CathedralCeilingsAndFlatRoofs,
        /// <summary>
        /// Index 2. Its row runs 2.78, 3.08, 3.08, 3.08, 3.85, 3.85.
        /// </summary>
        Walls,
        /// <summary>
        /// Index 3. It has the same values as index 1 but is a separate row, so editing one row
        /// does not change the other.
        /// </summary>
        FloorsOverUnheatedSpaces,
        /// <summary>
        /// Index 4. Its row runs 1.874, 2.864, 2.864, 3.344, 3.344, 3.854.
        /// </summary>
        FoundationWalls,
        /// <summary>
        /// Index 5. Its noHRV_RSI row is .00 in every column, and decimal division by such an entry
        /// throws DivideByZeroException.
        /// </summary>
        UnheatedFloorsBelowFrostLine,
        /// <summary>
        /// Index 6. Its row is 1.9022 in all six columns.
        /// </summary>
        UnheatedFloorsAboveFrostLine,
        /// <summary>
        /// Index 7. Columns 0–3 of its row are .00, and only columns 4 and 5 hold a nonzero value,
        /// 4.3822.
        /// </summary>
        HeatedAndUnheatedFloorsOnPermafrost,
        /// <summary>
        /// Index 8. Its row is 2.2622 in columns 0–2 and 2.7822 in columns 3–5.
        /// </summary>
        HeatedFloors, 
        /// <summary>
        /// Index 9. Its row is 1.9022 in columns 0–2, 3.6622 in columns 3–4 and 4.5322 in column 5.
        /// </summary>
        SlabsOnGrade_with_IntegralFootings, 
        /// <summary>
        /// Index 10. Its row holds decimals with 28 significant digits, such as
        /// .5434782608695652173913043478 in columns 0 and 1. Arithmetic on them keeps full decimal
        /// precision rather than a short rounded figure. The values come in equal pairs of columns.
        /// </summary>
        DoorsAndWindows,
        /// <summary>
        /// Index 11, the last noHRV_RSI row. As with DoorsAndWindows, the values come in equal
        /// column pairs: .3424… in 0–1, .3636… in 2–3 and .4149… in 4–5.
        /// </summary>
        Skylights, 
        /// <summary>
        /// Value 12. This equals the number of members above it and the row count of noHRV_RSI, so
        /// it can serve as a loop limit. Used as a row index, it is out of range.
        /// </summary>
        maxSize,
    }

    /// <summary>
    /// Both values are int, so integer arithmetic on them truncates: 4400 / 2000 yields 2, not 2.2,
    /// unless one operand is first cast to decimal or double.
    /// </summary>
    public struct CSA_P9_11
    {
        // 7 CSA P.9 Renewal Rates, full load hours for space heat
        // CSA P.9 renewal rate = 2000 hrs,
        public const int CSA_P9_spaceHeatFullLoadHours = 2000;
        // 7 CSA P.9 Renewal Rates, annual DHW load
        // CBD ref house load using part 9 solver = 4400 kWh/yr
        public const int CSA_P9_annualDHWLoad_kWh = 4400;
    }

    /// <summary>
    /// Only codes are defined here, "1" to "3", with no _text strings beside them as most other
    /// code structs have.
    /// </summary>
    public struct CrawlspaceVentingType
    {
        public const string vented_code = "1";
        public const string open_code = "2";
        public const string closed_code = "3";
    }

    /// <summary>
    /// Codes run "1" to "7", each with its display text. Code "1" (Not applicable) equals
    /// DHW_Defaults.TankType_NotApplicable_code.
    /// </summary>
    public struct DHW_ElectricTankType
    {
        public const string NotApplicable_code = "1";
        public const string NotApplicable_text = "Not applicable";
        public const string ConventionalTank_code = "2";
        public const string ConventionalTank_text = "Conventional tank";
        public const string ConserverTank_code = "3";
        public const string ConserverTank_text = "Conserver tank";
        public const string Instantaneous_code = "4";
        public const string Instantaneous_text = "Instantaneous";
        public const string TanklessHeatPump_code = "5";
        public const string TanklessHeatPump_text = "Tankless heat pump";
        public const string HeatPump_code = "6";
        public const string HeatPump_text = "Heat pump";
        public const string AddOnHeatPump_code = "7";
        public const string AddOnHeatPump_text = "Add on heat pump";
    }

    /// <summary>
    /// Three modes, "1" to "3". The decimal DHW_Defaults.EnergyFactor_Zero_value is a separate
    /// number and not one of these string codes.
    /// </summary>
    public struct DHW_EnergyFactor
    {
        public const string UseDefaults_code = "1";
        public const string UseDefaults_text = "Use defaults";
        public const string UserSpecified_code = "2";
        public const string UserSpecified_text = "User specified";
        public const string Standby_code = "3";
        public const string Standby_text = "Standby";
    }

    /// <summary>
    /// Codes run "1" to "10". Because they are strings, ordinal ordering puts "10" before "2", so
    /// sort or range-check them only after int.Parse. Code "7" is also
    /// DHW_Defaults.EnergySource_NotApplicable_code. The wood codes differ from
    /// HC_Furnace_Boiler_Combo_EnergySource: Hardwood is "8" here and "6" there.
    /// </summary>
    public struct DHW_EnergySource
    {
        public const string Electricity_code = "1";
        public const string Electricity_text = "Electricity";
        public const string NaturalGas_code = "2";
        public const string NaturalGas_text = "Natural gas";
        public const string Oil_code = "3";
        public const string Oil_text = "Oil";
        public const string Propane_code = "4";
        public const string Propane_text = "Propane";
        public const string MixedWood_code = "5";
        public const string MixedWood_text = "Mixed Wood";
        public const string Solar_code = "6";
        public const string Solar_text = "Solar";
        public const string NotApplicable_code = "7";
        public const string NotApplicable_text = "Not applicable";
        public const string HardWood_code = "8";
        public const string HardWood_text = "Hardwood";
        public const string SoftWood_code = "9";
        public const string SoftWood_text = "SoftWood";
        public const string WoodPellets_code = "10";
        public const string WoodPellets_text = "Wood Pellets";
    }

    /// <summary>
    /// Six codes, "1" to "6". Code "3" here is Wood stove water coil, while "3" in
    /// DHW_NaturalGasOrPropaneTankType is Conventional tank (pilot), so a code must be read against
    /// the struct it came from.
    /// </summary>
    public struct DHW_MixedOrHardOrSoftOrWoodPelletTankType
    {
        public const string NotApplicable_code = "1";
        public const string NotApplicable_text = "Not applicable";
        public const string Fireplace_code = "2";
        public const string Fireplace_text = "Fireplace";
        public const string WoodStoveWaterCoil_code = "3";
        public const string WoodStoveWaterCoil_text = "Wood stove water coil";
        public const string IndoorWoodBoiler_code = "4";
        public const string IndoorWoodBoiler_text = "Indoor wood boiler";
        public const string OutdoorWoodBoiler_code = "5";
        public const string OutdoorWoodBoiler_text = "Outdoor wood boiler";
        public const string WoodHotWaterTank_code = "6";
        public const string WoodHotWaterTank_text = "Wood hot water tank";
    }

    /// <summary>
    /// Twelve codes. Each pilot variant follows its non-pilot form (2/3, 5/6, 7/8, 9/10), so within
    /// those pairs the pilot code is the base code plus one, after int.Parse since codes are
    /// strings. Codes 4, 11 and 12 have no pilot form.
    /// </summary>
    public struct DHW_NaturalGasOrPropaneTankType
    {
        public const string NotApplicable_code = "1";
        public const string NotApplicable_text = "Not applicable";
        public const string ConventionalTank_code = "2";
        public const string ConventionalTank_text = "Conventional tank";
        public const string ConventionalTankPilot_code = "3";
        public const string ConventionalTankPilot_text = "Conventional tank (pilot)";
        public const string TanklessCoil_code = "4";
        public const string TanklessCoil_text = "Tankless coil";
        public const string Instantaneous_code = "5";
        public const string Instantaneous_text = "Instantaneous";
        public const string InstantaneousPilot_code = "6";
        public const string InstantaneousPilot_text = "Instantaneous (pilot)";
        public const string InducedDraftFan_code = "7";
        public const string InducedDraftFan_text = "Induced draft fan";
        public const string InducedDraftFanPilot_code = "8";
        public const string InducedDraftFanPilot_text = "Induced draft fan (pilot)";
        public const string DirectVentSealed_code = "9";
        public const string DirectVentSealed_text = "Direct vent (sealed)";
        public const string DirectVentSealedPilot_code = "10";
        public const string DirectVentSealedPilot_text = "Direct vent (sealed, pilot)";
        public const string Condensing_code = "11";
        public const string Condensing_text = "Condensing";
        public const string InstantaneousCondensing_code = "12";
        public const string InstantaneousCondensing_text = "Instantaneous (condensing)";
    }

    /// <summary>
    /// Three codes. Tankless coil is "3" here but "4" in DHW_NaturalGasOrPropaneTankType.
    /// </summary>
    public struct DHW_OilTankType
    {
        public const string NotApplicable_code = "1";
        public const string NotApplicable_text = "Not applicable";
        public const string ConventionalTank_code = "2";
        public const string ConventionalTank_text = "Conventional tank";
        public const string TanklessCoil_code = "3";
        public const string TanklessCoil_text = "Tankless coil";
    }

    /// <summary>
    /// Two codes: "1" for Not applicable and "2" for Solar collector system.
    /// </summary>
    public struct DHW_SolarTankType
    {
        public const string NotApplicable_code = "1";
        public const string NotApplicable_text = "Not applicable";
        public const string SolarCollectorSystem_code = "2";
        public const string SolarCollectorSystem_text = "Solar collector system";
    }

    /// <summary>
    /// Unlike the string codes, the two modes are UInt16 values 0 and 1. Because 0 is also
    /// default(ushort), a UInt16 field left at its default equals watts.
    /// </summary>
    public struct DHW_StandbyHeatLossMode
    {
        public const UInt16 watts = 0;
        public const UInt16 percentPerHour = 1;
    }

    /// <summary>
    /// Seven locations, "1" to "7". DHW_Defaults.TankLocation_Basement_code copies "2" and its text
    /// from here.
    /// </summary>
    public struct DHW_TankLocation
    {
        public const string MainFloor_code = "1";
        public const string MainFloor_text = "Main floor";
        public const string Basement_code = "2";
        public const string Basement_text = "Basement";
        public const string Attic_code = "3";
        public const string Attic_text = "Attic";
        public const string Crawlspace_code = "4";
        public const string Crawlspace_text = "Crawl space";
        public const string Garage_code = "5";
        public const string Garage_text = "Garage";
        public const string Porch_code = "6";
        public const string Porch_text = "Porch";
        public const string Outside_code = "7";
        public const string Outside_text = "Outside";
    }

    /// <summary>
    /// Codes "2" to "6" name fixed sizes in rising order, with text giving litres and US gallons.
    /// For example, 30 US gal × 3.785 L ≈ 113.6 L and 80 US gal × 3.785 L ≈ 302.8 L. Codes "1" and
    /// "7" name no size.
    /// </summary>
    public struct DHW_TankVolume
    {
        public const string UserSpecified_code = "1";
        public const string UserSpecified_text = "User specified";
        public const string tc1136L__25_3Imp__30USGal_code = "2";
        public const string tc1136L__25_3Imp__30USGal_text = "113.6 L/ 25.0 Imp/ 30 US gal";
        public const string tc151_4L__33_3Imp__40USGal_code = "3";
        public const string tc151_4L__33_3Imp__40USGal_text = "151.4 L/ 33.3 Imp/ 40 US gal";
        public const string tc189_3L__41_6Imp__50USGal_code = "4";
        public const string tc189_3L__41_6Imp__50USGal_text = "189.3 L/ 41.6 Imp/ 50 US gal";
        public const string tc246_1L__54_1Imp__65USGal_code = "5";
        public const string tc246_1L__54_1Imp__65USGal_text = "246.1 L/ 54.1 Imp/ 65 US gal";
        public const string tc302_8L__66_6Imp__80USGal_code = "6";
        public const string tc302_8L__66_6Imp__80USGal_text = "302.8 L/ 66.6 Imp/ 80 US gal";
        public const string NotApplicable_code = "7";
        public const string NotApplicable_text = "Not applicable";
    }

    /// <summary>
    /// Two fan and pump modes: "1" for Auto and "2" for Continuous.
    /// </summary>
    public struct HC_AC
    {
        public const string coolingFansAndPump_mode_Auto_code = "1";
        public const string coolingFansAndPump_mode_Auto_text = "Auto";

        public const string coolingFansAndPump_mode_Continuous_code = "2";
        public const string coolingFansAndPump_mode_Continuous_text = "Continuous";
    }

    /// <summary>
    /// HC_ASHP_OutputCapacity and HC_GSHP_WSHP_OutputCapacity use the same "1" and "2" codes but
    /// spell User-Specified with a hyphen. Across these structs, compare codes rather than text.
    /// </summary>
    public struct HC_AC_OutputCapacity
    {
        public const string UserSpecified_code = "1";
        public const string UserSpecified_text = "User specified";
        public const string Calculated_code = "2";
        public const string Calculated_text = "Calculated";
    }

    /// <summary>
    /// Per its text, code "3" sets output at 1.25 times the cooling load, so a 10 kW cooling load
    /// gives 12.5 kW.
    /// </summary>
    public struct HC_ASHP_OutputCapacity
    {
        public const string UserSpecified_code = "1";
        public const string UserSpecified_text = "User-Specified";
        public const string Calculated_code = "2";
        public const string Calculated_text = "Calculated";
        public const string One_point_25_x_cooling_load_code = "3";
        public const string One_point_25_x_cooling_load_text = "1.25 x cooling load";
    }

    /// <summary>
    /// The single code here is "2", not "1". HC_Furnace_Electric uses the same layout.
    /// </summary>
    public struct HC_Boiler_Electric
    {
        public const string ElectricBoiler_code = "2";
        public const string ElectricBoiler_text = "Electric boiler";
    }

    /// <summary>
    /// Five codes ordered from continuous pilot to condensing. HC_Furnace_NaturalGasOrPropane uses
    /// the same numbers "1" to "5" for the matching furnace types.
    /// </summary>
    public struct HC_Boiler_NaturalGasOrPropane
    {
        public const string Boiler_w_continuous_pilot_code = "1";
        public const string Boiler_w_continuous_pilot_text = "Boiler w/ continuous pilot";
        public const string Boiler_w_spark_ignition_code = "2";
        public const string Boiler_w_spark_ignition_text = "Boiler w/ spark ignition";
        public const string Boiler_w_spark_ignition_and_vent_damper_code = "3";
        public const string Boiler_w_spark_ignition_and_vent_damper_text = "Boiler w/ spark ignition & vent. damper";
        public const string Induced_draft_fan_boiler_code = "4";
        public const string Induced_draft_fan_boiler_text = "Induced draft fan boiler";
        public const string Condensing_code = "5";
        public const string Condensing_text = "Condensing";
    }

    /// <summary>
    /// Six codes. The same numbers in HC_Furnace_Oil name the matching furnace types; for example,
    /// "5" is condensing with no chimney in both.
    /// </summary>
    public struct HC_Boiler_Oil
    {
        public const string Boiler_code = "1";
        public const string Boiler_text = "Boiler";
        public const string Boiler_w_flue_vent_damper_code = "2";
        public const string Boiler_w_flue_vent_damper_text = "Boiler w/ flue vent damper";
        public const string Boiler_w_flame_ret_head_code = "3";
        public const string Boiler_w_flame_ret_head_text = "Boiler w/ flame ret. head";
        public const string Mid_eff_boiler_no_dil_air_code = "4";
        public const string Mid_eff_boiler_no_dil_air_text = "Mid-eff. boiler (no dil. air)";
        public const string Condensing_boiler_no_chimney_code = "5";
        public const string Condensing_boiler_no_chimney_text = "Condensing boiler (no chimney)";
        public const string Direct_vent_non_condensing_code = "6";
        public const string Direct_vent_non_condensing_text = "Direct vent. non-condensing";
    }

    /// <summary>
    /// Two codes. Conventional boiler is "1" here, but in HC_Furnace_SolidFuel it is "4".
    /// </summary>
    public struct HC_Boiler_SolidFuel
    {
        public const string Conventional_boiler_code = "1";
        public const string Conventional_boiler_text = "Conventional boiler";
        public const string Outdoor_wood_boiler_code = "2";
        public const string Outdoor_wood_boiler_text = "Outdoor wood boiler";
    }

    /// <summary>
    /// Five combo tank codes. The pilot tank is "1" here but "3" in
    /// DHW_NaturalGasOrPropaneTankType, so codes cannot be carried from one list to the other
    /// unchanged.
    /// </summary>
    public struct HC_ComboDHW_NaturalGasOrPropane
    {
        public const string Conventional_Tank_Pilot_code = "1";
        public const string Conventional_Tank_Pilot_text = "Conventional tank (pilot)";
        public const string Conventional_Tank_code = "2";
        public const string Conventional_Tank_text = "Conventional tank";
        public const string Direct_Vent_Sealed_code = "3";
        public const string Direct_Vent_Sealed_text = "Direct vent (sealed)";
        public const string Induced_Draft_Fan_code = "4";
        public const string Induced_Draft_Fan_text = "Induced draft fan";
        public const string Condensing_code = "5";
        public const string Condensing_text = "Condensing";
    }

    /// <summary>
    /// Same five-step order as HC_Furnace_NaturalGasOrPropane and HC_Boiler_NaturalGasOrPropane,
    /// with heater in place of furnace or boiler.
    /// </summary>
    public struct HC_ComboDHW_NonP_NaturalGasOrPropane
    {
        public const string Heater_w_continuous_pilot_code = "1";
        public const string Heater_w_continuous_pilot_text = "Heater w/ continuous pilot";
        public const string Heater_w_spark_ignition_code = "2";
        public const string Heater_w_spark_ignition_text = "Heater w/ spark ignition";
        public const string Heater_w_spark_ignition_and_vent_damper_code = "3";
        public const string Heater_w_spark_ignition_and_vent_damper_text = "Heater w/ spark ignition & vent. damper";
        public const string Heater_w_Induced_draft_fan_code = "4";
        public const string Heater_w_Induced_draft_fan_text = "Heater w/ Induced draft fan";
        public const string CondensingHeater_code = "5";
        public const string CondensingHeater_text = "Condensing heater";
    }

    /// <summary>
    /// Codes do not line up with HC_Boiler_Oil. Flue vent damper is "1" here and "2" there, and
    /// direct vent non-condensing is "4" here and "6" there.
    /// </summary>
    public struct HC_ComboDHW_NonP_Oil
    {
        public const string Heater_w_flue_vent_damper_code = "1";
        public const string Heater_w_flue_vent_damper_text = "Heater w/ flue vent damper";
        public const string Heater_w_flame_ret_head_code = "2";
        public const string Heater_w_flame_ret_head_text = "Heater w/ flame ret. head";
        public const string Mid_eff_heater_no_dil_air_code = "3";
        public const string Mid_eff_heater_no_dil_air_text = "Mid-eff. heater (no dil. air)";
        public const string Direct_vent_non_condensing_heater_code = "4";
        public const string Direct_vent_non_condensing_heater_text = "Direct vent, non-condensing heater";
        public const string Condensing_heater_no_chimney_code = "5";
        public const string Condensing_heater_no_chimney_text = "Condensing heater (no chimney)";
    }

    /// <summary>
    /// Eight sources whose codes match DHW_EnergySource only through "4", and whose texts differ
    /// there ("Electric" here, "Electricity" there). The wood codes continue from "5" with no Solar
    /// or Not applicable entries, so Hardwood is "6". HC_SupplementarySystems_EnergySource has the
    /// same codes and texts.
    /// </summary>
    public struct HC_Furnace_Boiler_Combo_EnergySource
    {
        public const string Electric_code = "1";
        public const string Electric_text = "Electric";
        public const string NaturalGas_code = "2";
        public const string NaturalGas_text = "Natural gas";
        public const string Oil_code = "3";
        public const string Oil_text = "Oil";
        public const string Propane_code = "4";
        public const string Propane_text = "Propane";
        public const string MixedWood_code = "5";
        public const string MixedWood_text = "Mixed Wood";
        public const string Hardwood_code = "6";
        public const string Hardwood_text = "Hardwood";
        public const string Softwood_code = "7";
        public const string Softwood_text = "Softwood";
        public const string WoodPellets_code = "8";
        public const string WoodPellets_text = "Wood Pellets";
    }

    /// <summary>
    /// Btu_hr and kW are unit labels, not codes, so they are outside the "1"/"2" sequence. 1 kW is
    /// about 3412 Btu/hr.
    /// </summary>
    public struct HC_Furnace_Boiler_Combo_OutputCapacity
    {
        public const string UserSpecified_code = "1";
        public const string UserSpecified_text = "User specified";
        public const string Calculated_code = "2";
        public const string Calculated_text = "Calculated";
        public const string Btu_hr = "Btu/hr";
        public const string kW = "kW";
    }

    /// <summary>
    /// The single code is "2", as in HC_Boiler_Electric.
    /// </summary>
    public struct HC_Furnace_Electric
    {
        public const string ElectricFurnace_code = "2";
        public const string ElectricFurnace_text = "Electric furnace";
    }

    public struct HC_Furnace_NaturalGasOrPropane
    {
        public const string Furnace_w_continuous_pilot_code = "1";
        public const string Furnace_w_continuous_pilot_text = "Furnace w/ continuous pilot";
        public const string Furnace_w_spark_ignition_code = "2";
        public const string Furnace_w_spark_ignition_text = "Furnace w/ spark ignition";
        public const string Furn_w_spark_ignition_and_vent_damper_code = "3";
        public const string Furn_w_spark_ignition_and_vent_damper_text = "Furn. w/ spark ignition & vent. damper";
        public const string Induced_draft_fan_furnace_code = "4";
        public const string Induced_draft_fan_furnace_text = "Induced draft fan furnace";
        public const string Condensing_code = "5";
        public const string Condensing_text = "Condensing";
    }

    public struct HC_Furnace_Oil
    {
        public const string Furnace_code = "1";
        public const string Furnace_text = "Furnace";
        public const string Furnace_w_flue_vent_damper_code = "2";
        public const string Furnace_w_flue_vent_damper_text = "Furnace w/ flue vent damper";
        public const string Furnace_w_flame_ret_head_code = "3";
        public const string Furnace_w_flame_ret_head_text = "Furnace w/ flame ret. head";
        public const string Mid_eff_furnace__no_dil_air_code = "4";
        public const string Mid_eff_furnace__no_dil_air_text = "Mid-eff. furnace (no dil. air)";
        public const string Condensing_furnace_no_chimney_code = "5";
        public const string Condensing_furnace_no_chimney_text = "Condensing furnace (no chimney)";
        public const string Direct_vent_non_condensing_code = "6";
        public const string Direct_vent_non_condensing_text = "Direct vent. non-condensing";
    }

    /// <summary>
    /// Ten codes, "1" to "10". Conventional boiler ("4") and Fireplace ("9") also appear in other
    /// lists under different codes: "1" in HC_Boiler_SolidFuel and "2" in
    /// DHW_MixedOrHardOrSoftOrWoodPelletTankType.
    /// </summary>
    public struct HC_Furnace_SolidFuel
    {
        public const string Advanced_airtight_wood_stove_code = "1";
        public const string Advanced_airtight_wood_stove_text = "Advanced airtight wood stove";
        public const string First_option_with_catalytic_converter_code = "2";
        public const string First_option_with_catalytic_converter_text = "1st option with catalytic converter";
        public const string ConventionalFurnace_code = "3";
        public const string ConventionalFurnace_text = "Conventional furnace";
        public const string ConventionalBoiler_code = "4";
        public const string ConventionalBoiler_text = "Conventional boiler";
        public const string ConventionalStove_code = "5";
        public const string ConventionalStove_text = "Conventional stove";
        public const string PelletStove_code = "6";
        public const string PelletStove_text = "Pellet stove";
        public const string MasonryHeater_code = "7";
        public const string MasonryHeater_text = "Masonry heater";
        public const string ConventionalFireplace_code = "8";
        public const string ConventionalFireplace_text = "Conventional fireplace";
        public const string Fireplace_code = "9";
        public const string Fireplace_text = "Fireplace";
        public const string FireplaceInsert_code = "10";
        public const string FireplaceInsert_text = "Fireplace insert";
    }

    /// <summary>
    /// Per its text, code "3" sets output at 70% of the heating load, so a 10 kW heating load gives
    /// 7 kW.
    /// </summary>
    public struct HC_GSHP_WSHP_OutputCapacity
    {
        public const string UserSpecified_code = "1";
        public const string UserSpecified_text = "User-Specified";
        public const string Calculated_code = "2";
        public const string Calculated_text = "Calculated";
        public const string Seventy_percent_of_heating_load_code = "3";
        public const string Seventy_percent_of_heating_load_text = "70% of heating load";
    }

    /// <summary>
    /// Two functions: "1" for heating only and "2" for heating and cooling.
    /// </summary>
    public struct HC_HP_UnitFunction
    {
        public const string Heating_code = "1";
        public const string Heating_text = "Heating";
        public const string Heating_Cooling_code = "2";
        public const string Heating_Cooling_text = "Heating/Cooling";
    }

    /// <summary>
    /// Seven electric supplementary types, "1" to "7", where "7" Other (describe) covers anything
    /// not listed.
    /// </summary>
    public struct HC_SupplementarySystems_Electric
    {
        public const string Baseboard_Hydronic_Plenum_duct_htrs_code = "1";
        public const string Baseboard_Hydronic_Plenum_duct_htrs_text = "Baseboard/Hydronic/Plenum (duct) htrs";
        public const string Forced_air_furnace_code = "2";
        public const string Forced_air_furnace_text = "Forced air furnace";
        public const string Radiant_floor_pannels_code = "3";
        public const string Radiant_floor_pannels_text = "Radiant floor pannels";
        public const string Radiant_ceiling_panels_code = "4";
        public const string Radiant_ceiling_panels_text = "Radiant ceiling panels";
        public const string Fan_heater_units_code = "5";
        public const string Fan_heater_units_text = "Fan heater units";
        public const string Toe_space_heaters_code = "6";
        public const string Toe_space_heaters_text = "Toe-space heaters";
        public const string Other_describe_code = "7";
        public const string Other_describe_text = "Other (describe)";
    }

    /// <summary>
    /// Same codes and texts as HC_Furnace_Boiler_Combo_EnergySource, so a value from one struct
    /// compares equal to the matching value from the other.
    /// </summary>
    public struct HC_SupplementarySystems_EnergySource
    {
        public const string Electric_code = "1";
        public const string Electric_text = "Electric";
        public const string NaturalGas_code = "2";
        public const string NaturalGas_text = "Natural gas";
        public const string Oil_code = "3";
        public const string Oil_text = "Oil";
        public const string Propane_code = "4";
        public const string Propane_text = "Propane";
        public const string MixedWood_code = "5";
        public const string MixedWood_text = "Mixed Wood";
        public const string Hardwood_code = "6";
        public const string Hardwood_text = "Hardwood";
        public const string Softwood_code = "7";
        public const string Softwood_text = "Softwood";
        public const string WoodPellets_code = "8";
        public const string WoodPellets_text = "Wood Pellets";
    }

    /// <summary>
    /// Six wood appliance codes. Code "2" is the airtight stove with a catalytic converter, and
    /// HC_Furnace_SolidFuel also uses "2" for its catalytic converter option.
    /// </summary>
    public struct HC_SupplementarySystems_MixedWood_Hardwood_Softwood
    {
        public const string Advanced_airtight_wood_stove_code = "1";
        public const string Advanced_airtight_wood_stove_text = "Advanced airtight wood stove";
        public const string Advanced_airtight_wood_stove_plus_cat_conv_code = "2";
        public const string Advanced_airtight_wood_stove_plus_cat_conv_text = "Advanced airtight wood stove + cat. conv.";
        public const string Wood_furnace_code = "3";
        public const string Wood_furnace_text = "Wood furnace";
        public const string Wood_fireplace_code = "4";
        public const string Wood_fireplace_text = "Wood fireplace";
        public const string Wood_fireplace_insert_code = "5";
        public const string Wood_fireplace_insert_text = "Wood fireplace insert";
        public const string Others_describe_code = "6";
        public const string Others_describe_text = "Others (describe)";
    }
}

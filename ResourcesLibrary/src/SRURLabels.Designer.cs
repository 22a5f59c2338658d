namespace ResourcesLibrary.ERSReports {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Written in the style of the StronglyTypedResourceBuilder output beside it (SRURLabels.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SRURLabels {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SRURLabels() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourcesLibrary.ERSReports.SRURLabels", typeof(SRURLabels).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public static string A_gigajoule_is_a_unit {
            get {
                return ResourceManager.GetString("A_gigajoule_is_a_unit", resourceCulture);
            }
        }

        public static string A_house_with_no_emissions {
            get {
                return ResourceManager.GetString("A_house_with_no_emissions", resourceCulture);
            }
        }

        public static string A_net_zero_house {
            get {
                return ResourceManager.GetString("A_net_zero_house", resourceCulture);
            }
        }

        public static string A_relative_humidity_level {
            get {
                return ResourceManager.GetString("A_relative_humidity_level", resourceCulture);
            }
        }

        public static string Action_Plan_bullet_FR84_001 {
            get {
                return ResourceManager.GetString("Action_Plan_bullet_FR84_001", resourceCulture);
            }
        }

        public static string Additional_Energy_Advisor_Comments {
            get {
                return ResourceManager.GetString("Additional_Energy_Advisor_Comments", resourceCulture);
            }
        }

        public static string ADDITIONAL_INFORMATION {
            get {
                return ResourceManager.GetString("ADDITIONAL_INFORMATION", resourceCulture);
            }
        }

        public static string ADDITIONAL_INFORMATION_CONTINUED {
            get {
                return ResourceManager.GetString("ADDITIONAL_INFORMATION_CONTINUED", resourceCulture);
            }
        }

        public static string Addtional_Recommendations {
            get {
                return ResourceManager.GetString("Addtional_Recommendations", resourceCulture);
            }
        }

        public static string After_recommended_upgrades {
            get {
                return ResourceManager.GetString("After_recommended_upgrades", resourceCulture);
            }
        }

        public static string Air_Leakage_Ventilation {
            get {
                return ResourceManager.GetString("Air_Leakage_Ventilation", resourceCulture);
            }
        }

        public static string Air_Seal {
            get {
                return ResourceManager.GetString("Air_Seal", resourceCulture);
            }
        }

        public static string AirSeal_Action {
            get {
                return ResourceManager.GetString("AirSeal_Action", resourceCulture);
            }
        }

        public static string AirSeal_Bullet1 {
            get {
                return ResourceManager.GetString("AirSeal_Bullet1", resourceCulture);
            }
        }

        public static string AirSeal_Comment {
            get {
                return ResourceManager.GetString("AirSeal_Comment", resourceCulture);
            }
        }

        public static string AirSeal_Upgrade {
            get {
                return ResourceManager.GetString("AirSeal_Upgrade", resourceCulture);
            }
        }

        public static string Arrow {
            get {
                return ResourceManager.GetString("Arrow", resourceCulture);
            }
        }

        public static string Assessment_date {
            get {
                return ResourceManager.GetString("Assessment_date", resourceCulture);
            }
        }

        public static string Attic_Bullet1 {
            get {
                return ResourceManager.GetString("Attic_Bullet1", resourceCulture);
            }
        }

        public static string Attic_Bullet1_1 {
            get {
                return ResourceManager.GetString("Attic_Bullet1_1", resourceCulture);
            }
        }

        public static string Attic_Bullet1_2 {
            get {
                return ResourceManager.GetString("Attic_Bullet1_2", resourceCulture);
            }
        }

        public static string Attic_Bullet1_3 {
            get {
                return ResourceManager.GetString("Attic_Bullet1_3", resourceCulture);
            }
        }

        public static string Attic_Bullet1_4 {
            get {
                return ResourceManager.GetString("Attic_Bullet1_4", resourceCulture);
            }
        }

        public static string Attic_Bullet1_5 {
            get {
                return ResourceManager.GetString("Attic_Bullet1_5", resourceCulture);
            }
        }

        public static string Attic_Ceiling {
            get {
                return ResourceManager.GetString("Attic_Ceiling", resourceCulture);
            }
        }

        public static string Attics_Action {
            get {
                return ResourceManager.GetString("Attics_Action", resourceCulture);
            }
        }

        public static string Attics_title {
            get {
                return ResourceManager.GetString("Attics_title", resourceCulture);
            }
        }

        public static string Attics_Upgrade {
            get {
                return ResourceManager.GetString("Attics_Upgrade", resourceCulture);
            }
        }

        public static string Basement_Foundation {
            get {
                return ResourceManager.GetString("Basement_Foundation", resourceCulture);
            }
        }

        public static string Best_energy_performance {
            get {
                return ResourceManager.GetString("Best_energy_performance", resourceCulture);
            }
        }

        public static string Building {
            get {
                return ResourceManager.GetString("Building", resourceCulture);
            }
        }

        public static string Bullet2_General {
            get {
                return ResourceManager.GetString("Bullet2_General", resourceCulture);
            }
        }

        public static string Bullet2_General_URL {
            get {
                return ResourceManager.GetString("Bullet2_General_URL", resourceCulture);
            }
        }

        public static string Bullet_2_URL {
            get {
                return ResourceManager.GetString("Bullet_2_URL", resourceCulture);
            }
        }

        public static string Bullet_2_URL_text {
            get {
                return ResourceManager.GetString("Bullet_2_URL_text", resourceCulture);
            }
        }

        public static string Bullet_3_URL {
            get {
                return ResourceManager.GetString("Bullet_3_URL", resourceCulture);
            }
        }

        public static string Bullet_3_URL_text {
            get {
                return ResourceManager.GetString("Bullet_3_URL_text", resourceCulture);
            }
        }

        public static string By_implementing_these_recommended {
            get {
                return ResourceManager.GetString("By_implementing_these_recommended", resourceCulture);
            }
        }

        public static string Calculated_using_SOC {
            get {
                return ResourceManager.GetString("Calculated_using_SOC", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Action {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Action", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet1 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet1", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet1_1 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet1_1", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet1_2 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet1_2", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet1_3 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet1_3", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet1_4 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet1_4", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet1_5 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet1_5", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Bullet2 {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Bullet2", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_title {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_title", resourceCulture);
            }
        }

        public static string Cathedral_Ceilings_Upgrade {
            get {
                return ResourceManager.GetString("Cathedral_Ceilings_Upgrade", resourceCulture);
            }
        }

        public static string Combustion_Fumes {
            get {
                return ResourceManager.GetString("Combustion_Fumes", resourceCulture);
            }
        }

        public static string Combustion_gases_in_your {
            get {
                return ResourceManager.GetString("Combustion_gases_in_your", resourceCulture);
            }
        }

        public static string CONTINUED {
            get {
                return ResourceManager.GetString("CONTINUED", resourceCulture);
            }
        }

        public static string Cooling_System_Action {
            get {
                return ResourceManager.GetString("Cooling_System_Action", resourceCulture);
            }
        }

        public static string Cooling_System_Bullet1 {
            get {
                return ResourceManager.GetString("Cooling_System_Bullet1", resourceCulture);
            }
        }

        public static string Cooling_System_Bullet2 {
            get {
                return ResourceManager.GetString("Cooling_System_Bullet2", resourceCulture);
            }
        }

        public static string Cooling_System_Bullet3 {
            get {
                return ResourceManager.GetString("Cooling_System_Bullet3", resourceCulture);
            }
        }

        public static string Cooling_System_Bullet3_URL {
            get {
                return ResourceManager.GetString("Cooling_System_Bullet3_URL", resourceCulture);
            }
        }

        public static string Cooling_System_title {
            get {
                return ResourceManager.GetString("Cooling_System_title", resourceCulture);
            }
        }

        public static string Cooling_System_Upgrade {
            get {
                return ResourceManager.GetString("Cooling_System_Upgrade", resourceCulture);
            }
        }

        public static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }

        public static string Current_Consumption {
            get {
                return ResourceManager.GetString("Current_Consumption", resourceCulture);
            }
        }

        public static string Current_GJ_year {
            get {
                return ResourceManager.GetString("Current_GJ_year", resourceCulture);
            }
        }

        public static string Did_you_know {
            get {
                return ResourceManager.GetString("Did_you_know", resourceCulture);
            }
        }

        public static string DISCLAIMERS {
            get {
                return ResourceManager.GetString("DISCLAIMERS", resourceCulture);
            }
        }

        public static string Doors {
            get {
                return ResourceManager.GetString("Doors", resourceCulture);
            }
        }

        public static string Doors_Action {
            get {
                return ResourceManager.GetString("Doors_Action", resourceCulture);
            }
        }

        public static string Doors_Bullet1 {
            get {
                return ResourceManager.GetString("Doors_Bullet1", resourceCulture);
            }
        }

        public static string Doors_title {
            get {
                return ResourceManager.GetString("Doors_title", resourceCulture);
            }
        }

        public static string Doors_Upgrade_many {
            get {
                return ResourceManager.GetString("Doors_Upgrade_many", resourceCulture);
            }
        }

        public static string Doors_Upgrade_one {
            get {
                return ResourceManager.GetString("Doors_Upgrade_one", resourceCulture);
            }
        }

        public static string EF {
            get {
                return ResourceManager.GetString("EF", resourceCulture);
            }
        }

        public static string EnerGuide_is_an_official_mark_0 {
            get {
                return ResourceManager.GetString("EnerGuide_is_an_official_mark_0", resourceCulture);
            }
        }

        public static string EnerGuide_is_an_official_mark_1 {
            get {
                return ResourceManager.GetString("EnerGuide_is_an_official_mark_1", resourceCulture);
            }
        }

        public static string EnerGuide_is_an_official_mark_2 {
            get {
                return ResourceManager.GetString("EnerGuide_is_an_official_mark_2", resourceCulture);
            }
        }

        public static string EnerGuide_Rating {
            get {
                return ResourceManager.GetString("EnerGuide_Rating", resourceCulture);
            }
        }

        public static string Energy_consumed {
            get {
                return ResourceManager.GetString("Energy_consumed", resourceCulture);
            }
        }

        public static string ENERGY_FORECAST {
            get {
                return ResourceManager.GetString("ENERGY_FORECAST", resourceCulture);
            }
        }

        public static string ENERGY_FORECAST_CONTINUED {
            get {
                return ResourceManager.GetString("ENERGY_FORECAST_CONTINUED", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet1 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet1", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet10 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet10", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet2 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet2", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet2_URL {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet2_URL", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet3 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet3", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet4 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet4", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet5 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet5", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet6 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet6", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet7 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet7", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet8 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet8", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Bullet9 {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Bullet9", resourceCulture);
            }
        }

        public static string ENERGY_SAVING_TIPS_Text {
            get {
                return ResourceManager.GetString("ENERGY_SAVING_TIPS_Text", resourceCulture);
            }
        }

        public static string energystar_gc_ca {
            get {
                return ResourceManager.GetString("energystar_gc_ca", resourceCulture);
            }
        }

        public static string Estimated_energy_use {
            get {
                return ResourceManager.GetString("Estimated_energy_use", resourceCulture);
            }
        }

        public static string Estimated_energy_use_text {
            get {
                return ResourceManager.GetString("Estimated_energy_use_text", resourceCulture);
            }
        }

        public static string Estimated_Heat_Loss {
            get {
                return ResourceManager.GetString("Estimated_Heat_Loss", resourceCulture);
            }
        }

        public static string Estimated_Heat_Loss_text {
            get {
                return ResourceManager.GetString("Estimated_Heat_Loss_text", resourceCulture);
            }
        }

        public static string Evaluated_by {
            get {
                return ResourceManager.GetString("Evaluated_by", resourceCulture);
            }
        }

        public static string Every_time_we_use {
            get {
                return ResourceManager.GetString("Every_time_we_use", resourceCulture);
            }
        }

        public static string Exposed_Floors {
            get {
                return ResourceManager.GetString("Exposed_Floors", resourceCulture);
            }
        }

        public static string Exposed_Floors_Action {
            get {
                return ResourceManager.GetString("Exposed_Floors_Action", resourceCulture);
            }
        }

        public static string Exposed_Floors_Bullet1 {
            get {
                return ResourceManager.GetString("Exposed_Floors_Bullet1", resourceCulture);
            }
        }

        public static string Exposed_Floors_title {
            get {
                return ResourceManager.GetString("Exposed_Floors_title", resourceCulture);
            }
        }

        public static string Exposed_Floors_Upgrade {
            get {
                return ResourceManager.GetString("Exposed_Floors_Upgrade", resourceCulture);
            }
        }

        public static string File_Number {
            get {
                return ResourceManager.GetString("File_Number", resourceCulture);
            }
        }

        public static string financial_incentives {
            get {
                return ResourceManager.GetString("financial_incentives", resourceCulture);
            }
        }

        public static string Financial_Incentives_Bullet_1 {
            get {
                return ResourceManager.GetString("Financial_Incentives_Bullet_1", resourceCulture);
            }
        }

        public static string Financial_Incentives_Bullet_2 {
            get {
                return ResourceManager.GetString("Financial_Incentives_Bullet_2", resourceCulture);
            }
        }

        public static string flat_roof {
            get {
                return ResourceManager.GetString("flat_roof", resourceCulture);
            }
        }

        public static string Foundation_Action {
            get {
                return ResourceManager.GetString("Foundation_Action", resourceCulture);
            }
        }

        public static string Foundation_Bullet1 {
            get {
                return ResourceManager.GetString("Foundation_Bullet1", resourceCulture);
            }
        }

        public static string Foundation_title {
            get {
                return ResourceManager.GetString("Foundation_title", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Basement_Floor {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Basement_Floor", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Crawlspace {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Crawlspace", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Crawlspace_Floor {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Crawlspace_Floor", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Exterior_Basement_Wall {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Exterior_Basement_Wall", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Floor_Above_Crawlspace {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Floor_Above_Crawlspace", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Header {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Header", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Interior_Basement_Wall {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Interior_Basement_Wall", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Pony_Wall {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Pony_Wall", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Slab_On_Grade {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Slab_On_Grade", resourceCulture);
            }
        }

        public static string Foundation_Upgrade_Slab_On_Grade_Edge {
            get {
                return ResourceManager.GetString("Foundation_Upgrade_Slab_On_Grade_Edge", resourceCulture);
            }
        }

        public static string gigajoule {
            get {
                return ResourceManager.GetString("gigajoule", resourceCulture);
            }
        }

        public static string GJ_m2_year {
            get {
                return ResourceManager.GetString("GJ_m2_year", resourceCulture);
            }
        }

        public static string greenhouse_gas_emissions {
            get {
                return ResourceManager.GetString("greenhouse_gas_emissions", resourceCulture);
            }
        }

        public static string haas {
            get {
                return ResourceManager.GetString("haas", resourceCulture);
            }
        }

        public static string HEALTH_AND_SAFETY_INFORMATION {
            get {
                return ResourceManager.GetString("HEALTH_AND_SAFETY_INFORMATION", resourceCulture);
            }
        }

        public static string Heat_Loss {
            get {
                return ResourceManager.GetString("Heat_Loss", resourceCulture);
            }
        }

        public static string Heating_System_Action {
            get {
                return ResourceManager.GetString("Heating_System_Action", resourceCulture);
            }
        }

        public static string Heating_System_Bullet1 {
            get {
                return ResourceManager.GetString("Heating_System_Bullet1", resourceCulture);
            }
        }

        public static string Heating_System_Bullet2 {
            get {
                return ResourceManager.GetString("Heating_System_Bullet2", resourceCulture);
            }
        }

        public static string Heating_System_Bullet3 {
            get {
                return ResourceManager.GetString("Heating_System_Bullet3", resourceCulture);
            }
        }

        public static string Heating_System_Bullet3_URL {
            get {
                return ResourceManager.GetString("Heating_System_Bullet3_URL", resourceCulture);
            }
        }

        public static string Heating_System_title {
            get {
                return ResourceManager.GetString("Heating_System_title", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_air_source_heat_pump {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_air_source_heat_pump", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_combo {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_combo", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_CSA_P9_11_combo {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_CSA_P9_11_combo", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_earth_energy_system {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_earth_energy_system", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_electric_baseboard_heater {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_electric_baseboard_heater", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_electric_boiler {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_electric_boiler", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_electric_furnace {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_electric_furnace", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_gas_boiler {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_gas_boiler", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_gas_condensing_forced_air_furnace {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_gas_condensing_forced_air_furnace", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_gas_space_heater {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_gas_space_heater", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_Masonary_Heater {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_Masonary_Heater", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_not_masonary_furnace {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_not_masonary_furnace", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_oil_boiler {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_oil_boiler", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_oil_forced_air_furnace {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_oil_forced_air_furnace", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_oil_space_heater {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_oil_space_heater", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_solid_fuel {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_solid_fuel", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_thermostat_many {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_thermostat_many", resourceCulture);
            }
        }

        public static string Heating_System_Upgrade_thermostat_one {
            get {
                return ResourceManager.GetString("Heating_System_Upgrade_thermostat_one", resourceCulture);
            }
        }

        public static string Home_maison {
            get {
                return ResourceManager.GetString("Home_maison", resourceCulture);
            }
        }

        public static string Home_unite {
            get {
                return ResourceManager.GetString("Home_unite", resourceCulture);
            }
        }

        public static string Homeowner_Information_Sheet {
            get {
                return ResourceManager.GetString("Homeowner_Information_Sheet", resourceCulture);
            }
        }

        public static string Hot_Water_System_Action {
            get {
                return ResourceManager.GetString("Hot_Water_System_Action", resourceCulture);
            }
        }

        public static string Hot_Water_System_Bullet1 {
            get {
                return ResourceManager.GetString("Hot_Water_System_Bullet1", resourceCulture);
            }
        }

        public static string Hot_Water_System_Bullet2 {
            get {
                return ResourceManager.GetString("Hot_Water_System_Bullet2", resourceCulture);
            }
        }

        public static string Hot_Water_System_Bullet2_URL {
            get {
                return ResourceManager.GetString("Hot_Water_System_Bullet2_URL", resourceCulture);
            }
        }

        public static string Hot_Water_System_title {
            get {
                return ResourceManager.GetString("Hot_Water_System_title", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_drain_recovery {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_drain_recovery", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_electric_heat_pump {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_electric_heat_pump", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_electric_tank {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_electric_tank", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_electric_tank_EF {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_electric_tank_EF", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_electric_tankless {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_electric_tankless", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_gas_condensing_tank_EF {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_gas_condensing_tank_EF", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_gas_condensing_tank_TE {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_gas_condensing_tank_TE", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_gas_tank {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_gas_tank", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_gas_tankless {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_gas_tankless", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_oil_tank {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_oil_tank", resourceCulture);
            }
        }

        public static string Hot_Water_System_Upgrade_solar {
            get {
                return ResourceManager.GetString("Hot_Water_System_Upgrade_solar", resourceCulture);
            }
        }

        public static string House {
            get {
                return ResourceManager.GetString("House", resourceCulture);
            }
        }

        public static string Humidity_control {
            get {
                return ResourceManager.GetString("Humidity_control", resourceCulture);
            }
        }

        public static string If_your_energy_advisor_has_identified {
            get {
                return ResourceManager.GetString("If_your_energy_advisor_has_identified", resourceCulture);
            }
        }

        public static string If_your_energy_advisor_has_identified_ItalicText {
            get {
                return ResourceManager.GetString("If_your_energy_advisor_has_identified_ItalicText", resourceCulture);
            }
        }

        public static string Increase {
            get {
                return ResourceManager.GetString("Increase", resourceCulture);
            }
        }

        public static string Introduction_text_FR81_001 {
            get {
                return ResourceManager.GetString("Introduction_text_FR81_001", resourceCulture);
            }
        }

        public static string iStock {
            get {
                return ResourceManager.GetString("iStock", resourceCulture);
            }
        }

        public static string Keeping_the_Heat_In {
            get {
                return ResourceManager.GetString("Keeping_the_Heat_In", resourceCulture);
            }
        }

        public static string Keeping_the_Heat_In_URL {
            get {
                return ResourceManager.GetString("Keeping_the_Heat_In_URL", resourceCulture);
            }
        }

        public static string Learn_More_Text {
            get {
                return ResourceManager.GetString("Learn_More_Text", resourceCulture);
            }
        }

        public static string Learn_More_Title {
            get {
                return ResourceManager.GetString("Learn_More_Title", resourceCulture);
            }
        }

        public static string Lights_Appliances_title {
            get {
                return ResourceManager.GetString("Lights_Appliances_title", resourceCulture);
            }
        }

        public static string Main_Walls {
            get {
                return ResourceManager.GetString("Main_Walls", resourceCulture);
            }
        }

        public static string Main_Walls_Action {
            get {
                return ResourceManager.GetString("Main_Walls_Action", resourceCulture);
            }
        }

        public static string Main_Walls_Bullet1 {
            get {
                return ResourceManager.GetString("Main_Walls_Bullet1", resourceCulture);
            }
        }

        public static string Main_Walls_title {
            get {
                return ResourceManager.GetString("Main_Walls_title", resourceCulture);
            }
        }

        public static string Main_Walls_Upgrade {
            get {
                return ResourceManager.GetString("Main_Walls_Upgrade", resourceCulture);
            }
        }

        public static string Main_Walls_Upgrade_header {
            get {
                return ResourceManager.GetString("Main_Walls_Upgrade_header", resourceCulture);
            }
        }

        public static string Measuring_Humidity {
            get {
                return ResourceManager.GetString("Measuring_Humidity", resourceCulture);
            }
        }

        public static string More_details_on_next_pages {
            get {
                return ResourceManager.GetString("More_details_on_next_pages", resourceCulture);
            }
        }

        public static string Need_help_getting_started_Bullet_1 {
            get {
                return ResourceManager.GetString("Need_help_getting_started_Bullet_1", resourceCulture);
            }
        }

        public static string Need_help_getting_started_Bullet_2 {
            get {
                return ResourceManager.GetString("Need_help_getting_started_Bullet_2", resourceCulture);
            }
        }

        public static string Note_that_the_energy_consumption {
            get {
                return ResourceManager.GetString("Note_that_the_energy_consumption", resourceCulture);
            }
        }

        public static string NOTES {
            get {
                return ResourceManager.GetString("NOTES", resourceCulture);
            }
        }

        public static string Notes_Bulet1 {
            get {
                return ResourceManager.GetString("Notes_Bulet1", resourceCulture);
            }
        }

        public static string Notes_Bulet2 {
            get {
                return ResourceManager.GetString("Notes_Bulet2", resourceCulture);
            }
        }

        public static string Number_of_units {
            get {
                return ResourceManager.GetString("Number_of_units", resourceCulture);
            }
        }

        public static string of {
            get {
                return ResourceManager.GetString("of", resourceCulture);
            }
        }

        public static string Other_Electrical_title {
            get {
                return ResourceManager.GetString("Other_Electrical_title", resourceCulture);
            }
        }

        public static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }

        public static string Please_contact {
            get {
                return ResourceManager.GetString("Please_contact", resourceCulture);
            }
        }

        public static string Potential {
            get {
                return ResourceManager.GetString("Potential", resourceCulture);
            }
        }

        public static string Quality_assured_by {
            get {
                return ResourceManager.GetString("Quality_assured_by", resourceCulture);
            }
        }

        public static string Questions_about_this_report {
            get {
                return ResourceManager.GetString("Questions_about_this_report", resourceCulture);
            }
        }

        public static string Radon {
            get {
                return ResourceManager.GetString("Radon", resourceCulture);
            }
        }

        public static string Radon_is_a_naturally_occurring {
            get {
                return ResourceManager.GetString("Radon_is_a_naturally_occurring", resourceCulture);
            }
        }

        public static string Rated_Energy_Intensity {
            get {
                return ResourceManager.GetString("Rated_Energy_Intensity", resourceCulture);
            }
        }

        public static string Rated_Energy_Intensity_Paragraph {
            get {
                return ResourceManager.GetString("Rated_Energy_Intensity_Paragraph", resourceCulture);
            }
        }

        public static string Rated_energy_intensity_title_01 {
            get {
                return ResourceManager.GetString("Rated_energy_intensity_title_01", resourceCulture);
            }
        }

        public static string Rated_greenhouse_gas_title_01 {
            get {
                return ResourceManager.GetString("Rated_greenhouse_gas_title_01", resourceCulture);
            }
        }

        public static string Rating_in_GJ_year {
            get {
                return ResourceManager.GetString("Rating_in_GJ_year", resourceCulture);
            }
        }

        public static string Rating_in_tonnes_year {
            get {
                return ResourceManager.GetString("Rating_in_tonnes_year", resourceCulture);
            }
        }

        public static string RECOMMENDED_RENOVATION_UPGRADES {
            get {
                return ResourceManager.GetString("RECOMMENDED_RENOVATION_UPGRADES", resourceCulture);
            }
        }

        public static string Reduce {
            get {
                return ResourceManager.GetString("Reduce", resourceCulture);
            }
        }

        public static string Renewable_Energy_Action {
            get {
                return ResourceManager.GetString("Renewable_Energy_Action", resourceCulture);
            }
        }

        public static string Renewable_Energy_Bullet1 {
            get {
                return ResourceManager.GetString("Renewable_Energy_Bullet1", resourceCulture);
            }
        }

        public static string Renewable_Energy_title {
            get {
                return ResourceManager.GetString("Renewable_Energy_title", resourceCulture);
            }
        }

        public static string Renewable_Energy_Upgrade_PV {
            get {
                return ResourceManager.GetString("Renewable_Energy_Upgrade_PV", resourceCulture);
            }
        }

        public static string Renewable_Energy_Upgrade_Wind {
            get {
                return ResourceManager.GetString("Renewable_Energy_Upgrade_Wind", resourceCulture);
            }
        }

        public static string Renovation_Upgrade {
            get {
                return ResourceManager.GetString("Renovation_Upgrade", resourceCulture);
            }
        }

        public static string RENOVATION_UPGRADE_REPORT {
            get {
                return ResourceManager.GetString("RENOVATION_UPGRADE_REPORT", resourceCulture);
            }
        }

        public static string Report_date {
            get {
                return ResourceManager.GetString("Report_date", resourceCulture);
            }
        }

        public static string resources {
            get {
                return ResourceManager.GetString("resources", resourceCulture);
            }
        }

        public static string Roadmap_Footer_Text1 {
            get {
                return ResourceManager.GetString("Roadmap_Footer_Text1", resourceCulture);
            }
        }

        public static string Roadmap_Footer_Text2 {
            get {
                return ResourceManager.GetString("Roadmap_Footer_Text2", resourceCulture);
            }
        }

        public static string Save_GJ_Year {
            get {
                return ResourceManager.GetString("Save_GJ_Year", resourceCulture);
            }
        }

        public static string Section_Description_Text_FR10_1 {
            get {
                return ResourceManager.GetString("Section_Description_Text_FR10_1", resourceCulture);
            }
        }

        public static string sloped_ceiling {
            get {
                return ResourceManager.GetString("sloped_ceiling", resourceCulture);
            }
        }

        public static string Space_cooling {
            get {
                return ResourceManager.GetString("Space_cooling", resourceCulture);
            }
        }

        public static string Space_heating {
            get {
                return ResourceManager.GetString("Space_heating", resourceCulture);
            }
        }

        public static string SRUR_Home_bullet {
            get {
                return ResourceManager.GetString("SRUR_Home_bullet", resourceCulture);
            }
        }

        public static string that_contribute_to_climate_change {
            get {
                return ResourceManager.GetString("that_contribute_to_climate_change", resourceCulture);
            }
        }

        public static string The_use_of_fuel_fired_and_solid_fuel {
            get {
                return ResourceManager.GetString("The_use_of_fuel_fired_and_solid_fuel", resourceCulture);
            }
        }

        public static string UEF {
            get {
                return ResourceManager.GetString("UEF", resourceCulture);
            }
        }

        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }

        public static string Upgrade_consumption {
            get {
                return ResourceManager.GetString("Upgrade_consumption", resourceCulture);
            }
        }

        public static string Useful_Tips {
            get {
                return ResourceManager.GetString("Useful_Tips", resourceCulture);
            }
        }

        public static string Uses_most_energy {
            get {
                return ResourceManager.GetString("Uses_most_energy", resourceCulture);
            }
        }

        public static string Ventilation {
            get {
                return ResourceManager.GetString("Ventilation", resourceCulture);
            }
        }

        public static string Ventilation_System_Action {
            get {
                return ResourceManager.GetString("Ventilation_System_Action", resourceCulture);
            }
        }

        public static string Ventilation_System_Bullet1 {
            get {
                return ResourceManager.GetString("Ventilation_System_Bullet1", resourceCulture);
            }
        }

        public static string Ventilation_System_Bullet2 {
            get {
                return ResourceManager.GetString("Ventilation_System_Bullet2", resourceCulture);
            }
        }

        public static string Ventilation_System_Bullet3 {
            get {
                return ResourceManager.GetString("Ventilation_System_Bullet3", resourceCulture);
            }
        }

        public static string Ventilation_System_Bullet3_URL {
            get {
                return ResourceManager.GetString("Ventilation_System_Bullet3_URL", resourceCulture);
            }
        }

        public static string Ventilation_System_title {
            get {
                return ResourceManager.GetString("Ventilation_System_title", resourceCulture);
            }
        }

        public static string Ventilation_System_Upgrade {
            get {
                return ResourceManager.GetString("Ventilation_System_Upgrade", resourceCulture);
            }
        }

        public static string Vermiculite_insulation {
            get {
                return ResourceManager.GetString("Vermiculite_insulation", resourceCulture);
            }
        }

        public static string Vermiculite_insulation_may_contain {
            get {
                return ResourceManager.GetString("Vermiculite_insulation_may_contain", resourceCulture);
            }
        }

        public static string Water_Conservation_Action {
            get {
                return ResourceManager.GetString("Water_Conservation_Action", resourceCulture);
            }
        }

        public static string Water_Conservation_Bullet1 {
            get {
                return ResourceManager.GetString("Water_Conservation_Bullet1", resourceCulture);
            }
        }

        public static string Water_Conservation_Measures_title {
            get {
                return ResourceManager.GetString("Water_Conservation_Measures_title", resourceCulture);
            }
        }

        public static string Water_Conservation_Upgrade_many {
            get {
                return ResourceManager.GetString("Water_Conservation_Upgrade_many", resourceCulture);
            }
        }

        public static string Water_Conservation_Upgrade_one {
            get {
                return ResourceManager.GetString("Water_Conservation_Upgrade_one", resourceCulture);
            }
        }

        public static string Water_heating {
            get {
                return ResourceManager.GetString("Water_heating", resourceCulture);
            }
        }

        public static string Windows {
            get {
                return ResourceManager.GetString("Windows", resourceCulture);
            }
        }

        public static string Windows_Action {
            get {
                return ResourceManager.GetString("Windows_Action", resourceCulture);
            }
        }

        public static string Windows_Bullet1 {
            get {
                return ResourceManager.GetString("Windows_Bullet1", resourceCulture);
            }
        }

        public static string Windows_title {
            get {
                return ResourceManager.GetString("Windows_title", resourceCulture);
            }
        }

        public static string Windows_Upgrade_many {
            get {
                return ResourceManager.GetString("Windows_Upgrade_many", resourceCulture);
            }
        }

        public static string Windows_Upgrade_one {
            get {
                return ResourceManager.GetString("Windows_Upgrade_one", resourceCulture);
            }
        }

        public static string Year_Built {
            get {
                return ResourceManager.GetString("Year_Built", resourceCulture);
            }
        }

        public static string Your_Energy_Advisor_has_prioritized {
            get {
                return ResourceManager.GetString("Your_Energy_Advisor_has_prioritized", resourceCulture);
            }
        }

        public static string Your_Energy_Advisors_Comments {
            get {
                return ResourceManager.GetString("Your_Energy_Advisors_Comments", resourceCulture);
            }
        }

        public static string YOUR_ENERGY_EFFICIENCY_ROADMAP {
            get {
                return ResourceManager.GetString("YOUR_ENERGY_EFFICIENCY_ROADMAP", resourceCulture);
            }
        }

        public static string YOUR_HOME_ENERGY_POTENTIAL_FR141_001 {
            get {
                return ResourceManager.GetString("YOUR_HOME_ENERGY_POTENTIAL_FR141_001", resourceCulture);
            }
        }
    }
}

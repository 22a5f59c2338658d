/*
 * Fills the house output's heating, cooling and ventilation lists for the HOIS report from a house
 * file's Type 2 heat pump or air conditioner, its supplementary heaters and its whole-house
 * ventilators. Each populate method builds a heatingCooling or ventilation entry. It picks a
 * localized label from coded values through switch-based helpers, converts capacities from GJ to
 * MBH with Conversions.ConvertUnits, and appends the entry to HouseOutput.HouseComponentsList.
 * Supplementary heaters can copy the type label of a Type1 entry that is already in the heating
 * list, so that entry must be added before PopulateSupplementary reaches such a code.
 * PopulateSupplementary, PopulateComponentCooling and PopulateComponentVentilation first switch
 * the thread culture to CultureLanguage. HeatingType2 and all three of these end by setting the
 * culture to en-CA.
 */
using System;
using System.Globalization;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat;
using static BusinessObjects.ERS.ERSHouseInput;
using System.Threading;

namespace BusinessObjects.ERS
{
    public partial class ERSHouseBO
    {
        #region Methods To Populate HOIS

        /// <summary>
        /// Returns the Air Heating pump equipment type from code
        /// </summary>
        private string AirHeatingPumpType(string code)
        {
            // Stays empty for any code other than "1", "2" or "3" (a null code matches no case),
            // so callers get an empty label rather than an exception.
            string ret = string.Empty;

            switch (code)
            {
                case "1":
                    ret = ResourcesLibrary.ERSReports.HOISLabels.Type2AirPumpDesc_Air_source_heat_pump;
                    break;

                case "2":
                    ret = ResourcesLibrary.ERSReports.HOISLabels.Type2AirPumpDesc_Central_single_package_air_source_heat_pump;
                    break;

                case "3":
                    ret = ResourcesLibrary.ERSReports.HOISLabels.Type2AirPumpDesc_Mini_split_air_source_heat_pump;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Adds one heating entry for a Type 2 heat pump, but only when the system has no air
        /// conditioning. When more than one pump object is set, the air pump wins, then ground,
        /// then water. Nothing is added when all three are null.
        /// </summary>
        private void HeatingType2(Type2 Type2)
        {
            // Created before the checks but only added to HeatingList inside the innermost block,
            // so a null or air-conditioned Type2 adds nothing here.
            heatingCooling obj = new heatingCooling();
            obj.HeatingCoolingType = HeatingCoolingTypeEnum.Type2;

            if (Type2 != null)
            {
                if (Type2.AirConditioning == null) /*no conditioning if heat-pump! */
                {

                    #region Populate Heating Type2
                    if (Type2.AirHeatPump != null || Type2.GroundHeatPump != null || Type2.WaterHeatPump != null)
                    {
                        if (Type2.AirHeatPump != null)
                        {
                            // Type is cast to ResourceList to read its code, which
                            // AirHeatingPumpType maps to a label; an unknown code gives an empty
                            // type, but the entry is still added.
                            var code = ((ResourceList)Type2.AirHeatPump.Equipment.Type).Code;

                            obj.type = AirHeatingPumpType(code);
                            obj.output_size = Type2.AirHeatPump.Specifications.OutputCapacity.Value;

                            obj.efficiency_level = Type2.AirHeatPump.Specifications.HeatingEfficiency.Value;
                            // IsCop picks the unit: true gives COP and false gives HSPF, so
                            // efficiency_level is labelled in whichever rating the file recorded.
                            if (Type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop.Equals(true))
                            {
                                obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                            }
                            else
                            {
                                obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.HSPFUnit;
                            }

                        }
                        else if (Type2.GroundHeatPump != null)
                        {
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2GroundPumpDesc_Ground_source_heat_pump;
                            obj.output_size = Type2.GroundHeatPump.Specifications.OutputCapacity.Value;
                            // Converts the capacity from GJ to MBH for the imperial column; the
                            // same conversion runs again from the same output_size after the
                            // branches.
                            obj.output_size_btu = (decimal)Conversions.ConvertUnits(eConversionType.GJ_to_MBH, eUnitType.LowestAllowed, Convert.ToDouble(obj.output_size));

                            obj.efficiency_level = Type2.GroundHeatPump.Specifications.HeatingEfficiency.Value;
                            if (Type2.GroundHeatPump.Specifications.HeatingEfficiency.IsCop.Equals(true))
                            {
                                obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                            }
                            else
                            {
                                obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.HSPFUnit;
                            }

                        }
                        else if (Type2.WaterHeatPump != null)
                        {
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2WaterPumpDesc_Water_source_heat_pump;
                            obj.output_size = Type2.WaterHeatPump.Specifications.OutputCapacity.Value;
                            obj.efficiency_level = Type2.WaterHeatPump.Specifications.HeatingEfficiency.Value;
                            obj.output_size_btu = (decimal)Conversions.ConvertUnits(eConversionType.GJ_to_MBH, eUnitType.LowestAllowed, Convert.ToDouble(obj.output_size));

                            if (Type2.WaterHeatPump.Specifications.HeatingEfficiency.IsCop.Equals(true))
                            {
                                obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                            }
                            else
                            {
                                obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.HSPFUnit;
                            }

                        }
                        // Runs for whichever pump was chosen, and this is where the air-source
                        // branch gets its MBH value. For ground and water pumps it repeats the
                        // earlier conversion with the same input, so the value does not change.
                        obj.output_size_btu = (decimal)Conversions.ConvertUnits(eConversionType.GJ_to_MBH, eUnitType.LowestAllowed, Convert.ToDouble(obj.output_size));

                        // The entry is tagged Type2, which keeps it apart from the Type1 entry
                        // that GetItemType searches for.
                        HouseOutput.HouseComponentsList.Heating.HeatingList.Add(obj);
                    }

                    #endregion
                }
            }
            // Sets en-CA on every exit, including when Type2 is null. This method does not switch
            // to CultureLanguage first, so the code above runs under whatever culture the thread
            // held on entry.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Maps a supplementary heater's energy source code and equipment type code to a label
        /// through two nested switches: the outer switch picks the fuel and the inner one the
        /// equipment. Some codes return the free-text description, and one code per fuel defers to
        /// GetItemType to reuse the primary heating label.
        /// </summary>
        private string GetSupplSysValues(string EnergySourceCode, string EquipmentTypeCode, string equipmentDescription, HouseFile h2k)
        {
            // Null descriptions become "", so the free-text cases never return null and the
            // propane fallback test can compare with "".
            equipmentDescription = equipmentDescription == null ? "" : equipmentDescription;
            // Any unmatched energy or equipment code leaves this empty. It is also the value
            // GetItemType returns when the primary heating uses another fuel.
            string ret = string.Empty;


            switch (EnergySourceCode)
            {
                #region Energy Source - Electricity
                case "1":
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Baseboard_Hydronic_Plenum_heaters;
                            break;

                        case "2":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Electric_furnace;
                            break;

                        case "3":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Radiant_floor_heating;
                            break;

                        case "4":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Radiant_ceiling_heating;
                            break;

                        case "5":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Convection_heater;
                            break;

                        // Codes 5 and 6 share the convection heater label.
                        case "6":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Convection_heater;
                            break;

                        // Code 7 is the free-text case for electricity and returns the description
                        // as entered, which may be "".
                        case "7":
                            ret = equipmentDescription;
                            break;
                        // Passes the still-empty ret, so the result is the Type1 heating's type
                        // when that heating is also electric and empty otherwise.
                        case "8":
                            ret = GetItemType(EnergySourceCode, ret);
                            break;
                    } //inner switch

                    break; //primary switch
                #endregion
                #region Energy Source - Natural Gas
                case "2":
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_furnace_Boiler;
                            break;

                        case "2":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_fireplace;
                            break;

                        case "3":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_fireplace;
                            break;

                        case "4":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_heater;
                            break;

                        // Gas codes are not in numeric order here: 6 and 7 both give the
                        // fireplace-with-pilot label, and 5 is the free-text case.
                        case "7":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_fireplace_with_pilot;
                            break;

                        case "6":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_fireplace_with_pilot;
                            break;
                        case "5":
                            ret = equipmentDescription;
                            break;
                        case "8":
                            ret = GetItemType(EnergySourceCode, ret);
                            break;
                    }//inner switch

                    break; //primary switch
                #endregion
                #region Energy Source - Oil
                case "3":
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Oil_space_heater;
                            break;

                        case "2":
                            ret = equipmentDescription;
                            break;

                        // Oil has only three equipment codes, so its copy-from-primary case is 3
                        // rather than 8 as for the other fuels.
                        case "3":
                            ret = GetItemType(EnergySourceCode, ret);
                            break;
                    }//inner switch

                    break; //primary switch

                #endregion
                #region Energy Source - Propane
                case "4":
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Propane_furnace_boiler;
                            break;

                        case "2":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Propane_fireplace;
                            break;

                        case "3":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Propane_fireplace;
                            break;

                        case "4":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Propane_heater;
                            break;

                        // Only propane falls back to a fixed label when the description is empty;
                        // for example, a null description becomes "" above and yields
                        // Other_Propane.
                        case "5":
                            if (equipmentDescription == "")
                            {
                                ret = ResourcesLibrary.ERSReports.HOISLabels.Other_Propane;
                            }
                            else
                            {
                                ret = equipmentDescription;
                            }

                            break;

                        case "6":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Propane_fireplace_with_pilot;
                            break;

                        case "7":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Propane_fireplace_with_pilot;
                            break;

                        case "8":
                            ret = GetItemType(EnergySourceCode, ret);
                            break;
                    }//inner switch

                    break; //primary switch

                #endregion
                #region Energy Source - Wood

                // Energy source codes 5 through 8 share one equipment table, so within this group
                // the fuel code does not change the label. GetItemType still receives the exact
                // code, e.g. "6", to compare with the primary heating.
                case "5":
                case "6":
                case "7":
                case "8":
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Advanced_airtight_wood_stove;
                            break;
                        case "2":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Advanced_airtight_wood_stove;
                            break;
                        case "3":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Wood_furnace;
                            break;
                        case "4":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Wood_fireplace;
                            break;
                        case "5":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Wood_fireplace_insert;
                            break;
                        // Code 6 is the free-text case in this table, and code 7 (pellet stove)
                        // comes after it.
                        case "6":
                            ret = equipmentDescription;
                            break;
                        case "7":
                            ret = ResourcesLibrary.ERSReports.HOISLabels.Pellet_stove;
                            break;
                        case "8":
                            ret = GetItemType(EnergySourceCode, ret);
                            break;
                    }//inner switch

                    break; //primary switch
                    #endregion
            }

            return ret;
        }

        /// <summary>
        /// Returns the type label of the first Type1 entry in HeatingList when its EnergySourceCode
        /// equals the given code, otherwise the itemType passed in. A Type1 entry must already be
        /// in the list, since the FirstOrDefault result is dereferenced on the next line.
        /// </summary>
        private string GetItemType(string energySourceCode, string itemType)
        {
            var heating = HouseOutput.HouseComponentsList.Heating.HeatingList.FirstOrDefault(m => m.HeatingCoolingType == HeatingCoolingTypeEnum.Type1);

            // Example: energy code "2" with a Type1 entry whose EnergySourceCode is "2" and type X
            // returns X; if that entry's code is "1", the caller's empty string comes back.
            if (heating.EnergySourceCode == energySourceCode)
            {
                // Repeats the same lookup, so it reads the same first Type1 entry tested above.
                itemType = HouseOutput.HouseComponentsList.Heating.HeatingList.FirstOrDefault(m => m.HeatingCoolingType == HeatingCoolingTypeEnum.Type1).type;
            }
            return itemType;
        }

        /// <summary>
        /// Adds one heating entry per supplementary heater, in file order, each reported with a
        /// steady-state percentage efficiency. A null or empty SupplementaryHeating collection adds
        /// nothing.
        /// </summary>
        private void PopulateSupplementary(HouseFile h2k)
        {
            // Both thread cultures are set to CultureLanguage for the label reads and conversions
            // below; en-CA is set back at the end.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);

            heatingCooling obj = new heatingCooling();
            // Null and zero-count collections are both skipped; the null test must come first
            // because the Count check alone would not guard against null.
            if (h2k.House.HeatingCooling.SupplementaryHeating != null)
            {
                if (h2k.House.HeatingCooling.SupplementaryHeating.Count > 0)
                {
                    foreach (SupplementaryHeat sheat in h2k.House.HeatingCooling.SupplementaryHeating)
                    {
                        obj = new heatingCooling();
                        // Every supplementary heater gets the same SupplementaryHeat1 equipment
                        // type and SupplementaryHeating1 category, so entries differ only by list
                        // order and their own values.
                        obj.HeatingCoolingEquipmentType = HeatingCoolingEquipmentTypeEnum.SupplementaryHeat1;

                        #region get type of supplemental heating list
                        // EnergySource is cast to ResourceList for its code, while Type exposes
                        // Code directly. Both codes and the free-text description drive
                        // GetSupplSysValues, which may read Type1 entries already in HeatingList.
                        obj.type = GetSupplSysValues(((ResourceList)sheat.Equipment.EnergySource).Code, sheat.Equipment.Type.Code, sheat.EquipmentInformation.Description, h2k);
                        #endregion
                        obj.output_size = sheat.Specifications.OutputCapacity.Value;
                        // Same GJ to MBH conversion used for the heat pumps, going through double
                        // and back to decimal.
                        obj.output_size_btu = (decimal)Conversions.ConvertUnits(eConversionType.GJ_to_MBH, eUnitType.LowestAllowed, Convert.ToDouble(obj.output_size));
                        obj.efficiency_level = sheat.Specifications.Efficiency;
                        obj.isSteadyState = true;
                        // The efficiency is a plain steady-state value, so the unit is "% "
                        // followed by the Steady_State label rather than COP or HSPF.
                        obj.EfficiencyUnit = "% " + ResourcesLibrary.ERSReports.HOISLabels.Steady_State;
                        obj.HeatingCoolingType = HeatingCoolingTypeEnum.SupplementaryHeating1;
                        HouseOutput.HouseComponentsList.Heating.HeatingList.Add(obj);
                    }
                }
            }
            // Set back to en-CA even when no heater was added.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Adds at most one cooling entry for a Type 2 system. Air conditioning takes precedence;
        /// otherwise the first non-null of air, ground and water pump is used, and only when its
        /// function code is "2". Because HeatingType2 reports pumps only when there is no air
        /// conditioning, a pump with function "2" appears in both the heating and the cooling
        /// lists.
        /// </summary>
        private void PopulateComponentCooling(Type2 Type2)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);

            // Created up front; it only reaches CoolingList when one of the branches gives it a
            // non-empty type.
            heatingCooling obj = new heatingCooling();
            obj.HeatingCoolingType = HeatingCoolingTypeEnum.Type2;


            if (Type2 != null)
            {
                if (Type2.AirConditioning != null)
                {
                    // The Energy Star flag and the fixed name "AirCondition" are set only for the
                    // air conditioner, not in the heat pump branches.
                    obj.isEnergyStar = Type2.AirConditioning.EquipmentInformation.EnergyStar;
                    obj.name = "AirCondition";
                    // CentralType codes 1 to 3 map to the three air conditioner labels; any other
                    // code leaves type unchanged.
                    switch (Type2.AirConditioning.Equipment.CentralType.Code)
                    {
                        case "1":
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2SysDesc_Central_air_conditioner;
                            break;

                        case "2":
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2SysDesc_Central_single_package_air_conditioner;
                            break;

                        case "3":
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2SysDesc_Mini_split_air_conditioner;
                            break;

                    }//inner switch

                    // Air conditioners take capacity from RatedCapacity, while the heat pump
                    // branches use OutputCapacity.
                    obj.output_size = Type2.AirConditioning.Specifications.RatedCapacity.Value;
                    obj.efficiency_level = Type2.AirConditioning.Specifications.Efficiency.Value;
                    // Cooling ratings use COP or SEER, unlike the COP or HSPF pair in
                    // HeatingType2.
                    if (Type2.AirConditioning.Specifications.Efficiency.IsCop)
                    {
                        obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                    }
                    else
                    {
                        obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.SEERUnit;
                    }

                }
                else if (Type2.AirHeatPump != null)
                {
                    // Any function code other than "2" skips filling obj, so this pump adds
                    // nothing to the cooling list.
                    if (Type2.AirHeatPump.Equipment.Function.Code.Equals("2")) //if only cooling
                    {
                        // Uses the same code-to-label mapping as the heating side, so an unknown
                        // equipment code gives an empty type and the entry is not added.
                        obj.type = obj.type = AirHeatingPumpType(((ResourceList)Type2.AirHeatPump.Equipment.Type).Code);
                        obj.output_size = Type2.AirHeatPump.Specifications.OutputCapacity.Value;
                        // CoolingEfficiency is read here instead of HeatingEfficiency.
                        obj.efficiency_level = Type2.AirHeatPump.Specifications.CoolingEfficiency.Value;

                        if (Type2.AirHeatPump.Specifications.CoolingEfficiency.IsCop)
                        {
                            obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                        }
                        else
                        {
                            obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.SEERUnit;
                        }
                    }
                }
                else if (Type2.GroundHeatPump != null)
                {
                    if (Type2.GroundHeatPump.Equipment.Function.Code.Equals("2")) //if only cooling
                    {
                        obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2GroundPumpDesc_Ground_source_heat_pump;
                        obj.output_size = Type2.GroundHeatPump.Specifications.OutputCapacity.Value;
                        // This conversion is repeated for every added entry just before it is
                        // appended, with the same result.
                        obj.output_size_btu = (decimal)Conversions.ConvertUnits(eConversionType.GJ_to_MBH, eUnitType.LowestAllowed, Convert.ToDouble(obj.output_size));
                        obj.efficiency_level = Type2.GroundHeatPump.Specifications.CoolingEfficiency.Value;
                        if (Type2.GroundHeatPump.Specifications.CoolingEfficiency.IsCop.Equals(true))
                        {
                            obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                        }
                        else
                        {
                            obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.SEERUnit;
                        }
                    }
                }
                else if (Type2.WaterHeatPump != null)
                {
                    if (Type2.WaterHeatPump.Equipment.Function.Code.Equals("2")) //if only cooling
                    {
                        obj.type = ResourcesLibrary.ERSReports.HOISLabels.Type2WaterPumpDesc_Water_source_heat_pump;
                        obj.output_size = Type2.WaterHeatPump.Specifications.OutputCapacity.Value;
                        obj.efficiency_level = Type2.WaterHeatPump.Specifications.CoolingEfficiency.Value;
                        if (Type2.WaterHeatPump.Specifications.CoolingEfficiency.IsCop)
                        {
                            obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.COPUnit;
                        }
                        else
                        {
                            obj.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.SEERUnit;
                        }
                    }
                }

                // A non-empty type label means a branch matched. For example, an air conditioner
                // with CentralType "2" gets the single-package label, has its RatedCapacity
                // converted from GJ to MBH, and is appended to CoolingList.
                if (obj.type.Length > 0)
                {
                    // Fills output_size_btu for every added entry, which is where the air
                    // conditioner, air pump and water pump entries get their MBH value.
                    obj.output_size_btu = (decimal)Conversions.ConvertUnits(eConversionType.GJ_to_MBH, eUnitType.LowestAllowed, (double)obj.output_size);
                    HouseOutput.HouseComponentsList.Cooling.CoolingList.Add(obj);
                }
            }
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Adds one ventilation entry per whole-house ventilator, in list order. Ventilator type
        /// code "1" is handled as a heat recovery ventilator, with a percentage efficiency and a
        /// label chosen from its HVI and Energy Star flags. Codes "2" to "4" get fan labels and an
        /// airflow taken from exhaust or supply.
        /// </summary>
        private void PopulateComponentVentilation(Ventilation Component, HouseFile h2k)
        {
            // This first instance is replaced on each loop pass, so an empty ventilator list adds
            // nothing.
            ventilation obj = new ventilation();

            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);

            foreach (VentilatorObjects ventobj in Component.WholeHouseVentilatorList)
            {
                obj = new ventilation();
                // Code "1" objects are cast to Hrv below to read Efficiency1. The cast relies on
                // code "1" ventilators being Hrv instances; any other object throws
                // InvalidCastException.
                if (ventobj.VentilatorType.Code == "1")
                {
                    obj.airflow_rate = ventobj.SupplyFlowrate;
                    // 2.11888 converts litres per second to cubic feet per minute; for example, a
                    // supply of 50 gives 105.944 cfm. HRVs always report the supply flow, even
                    // when it is zero.
                    obj.airflow_ratecfm = obj.airflow_rate * 2.11888m;

                    obj.efficiency_level = ((Hrv)ventobj).Efficiency1;
                    obj.EfficiencyUnit = "%";
                    obj.isEnergyStar = ventobj.IsEnergyStar;
                    obj.isHVI = ventobj.IsHomeVentilatingInstituteCertified;
                    // The two flags give four labels: HVI and Energy Star, HVI only, Energy Star
                    // only, or the plain heat recovery ventilator label.
                    if (ventobj.IsHomeVentilatingInstituteCertified == true)
                    {
                        if (ventobj.IsEnergyStar == true)
                        {
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Home_Ventilating_Institute_listed_ENERGY_STAR;
                        }
                        else
                        {
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Heat_recovery_ventilator_certified_by_the_Home_Ventilating_Institute;
                        }
                    }
                    else
                    {
                        if (ventobj.IsEnergyStar == true)
                        {
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.ENERGY_STAR_certified_heat_recovery_ventilator;
                        }
                        else
                        {
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Heat_recovery_ventilator;
                        }
                    }

                    HouseOutput.HouseComponentsList.Ventilations.Add(obj);
                }
                else //its not HRV
                {
                    // Codes other than 2, 3 and 4 set no type here, but the entry is still added
                    // with its airflow.
                    switch (ventobj.VentilatorType.Code)
                    {
                        case "2":
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Range_hood;
                            break;
                        case "3":
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Bathroom;
                            break;
                        case "4":
                            obj.type = ResourcesLibrary.ERSReports.HOISLabels.Utility;
                            break;

                    }

                    // When both flows are zero the rate is 0 and airflow_ratecfm is not set;
                    // otherwise a positive exhaust wins over supply. For example, exhaust 0 and
                    // supply 25 give 25 and 52.972 cfm, while exhaust 40 and supply 25 give 40 and
                    // 84.7552 cfm.
                    if (ventobj.ExhaustFlowrate == 0 && ventobj.SupplyFlowrate == 0)
                    {
                        obj.airflow_rate = 0;
                    }
                    else
                    {
                        if (ventobj.ExhaustFlowrate > 0)
                        {
                            obj.airflow_rate = ventobj.ExhaustFlowrate;
                        }
                        else
                        {
                            obj.airflow_rate = ventobj.SupplyFlowrate;
                        }
                        obj.airflow_ratecfm = obj.airflow_rate * 2.11888m;
                    }


                    // These fans carry no percentage efficiency: the value is 0 when either flow
                    // is non-zero and -1 when both flows are zero.
                    if (ventobj.ExhaustFlowrate == 0 && ventobj.SupplyFlowrate == 0)
                    {
                        obj.efficiency_level = -1; //n/a
                    }
                    else
                    {
                        obj.efficiency_level = 0;
                    }

                    HouseOutput.HouseComponentsList.Ventilations.Add(obj);
                }
            }
            // Set back to en-CA after the loop, whatever the list held.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        #endregion
    } //class
} //namespace

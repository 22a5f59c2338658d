/*
 * Produces the per-field values of an ERS/TSV report from several simulation results and house
 * models: a base run, an upgraded run and one run per upgraded component under household operating
 * conditions (HOC), plus the standard (SOC) and reduced (ROC) operating-condition houses. Most HOC
 * getters return an empty string when options.Main.ApplyHouseholdOperatingConditions is false.
 * Most upgrade getters fall back to base values when the matching upgrade result has a null
 * HouseCode. HOCEnergyConsumptionFuel writes straight into ErsRes.Ers instead of returning a
 * value. Helpers at the end handle COP conversion, air-change analysis, solar hot-water greenhouse
 * gas, component filtering and window, door and floor geometry. Every method reads shared fields
 * of the partial class, such as options, the hocResult* results and the soc, roc and hoc houses,
 * so those fields must be populated before any getter runs.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public partial class ErsTSV
    {
        //Methods
        #region getHouse Ers/TSV Values

        private string HOCUGRWallsERSRating()
        {
            // A null HouseCode means the walls-only upgrade run holds no result, and the rating
            // column is left blank. Otherwise fuel totals are summed against the upgraded
            // hot-water list and socUpgradeHouse, and getRating turns total.Rating into the report
            // string. The foundation, windows, doors, exposed floor, air tightness, hot water,
            // ventilation and generation ratings below follow this same pattern.
            if (hocResultWalls.HouseCode != null)
            {
                // Assigned by the out parameter of GetEnergyConsumptionFuel, so it needs no
                // initial value.
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultWalls, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRFoundationERSRating()
        {
            if (hocResultFoundation.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultFoundation, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRWindowsERSRating()
        {
            if (hocResultWindows.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultWindows, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRDoorsERSRating()
        {
            if (hocResultDoors.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultDoors, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRExposedFloorERSRating()
        {
            if (hocResultExposedFloors.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultExposedFloors, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRAirTightnessERSRating()
        {
            if (hocResultAirTightness.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultAirTightness, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRHeatingERSRating()
        {
            if (hocResultHeating.HouseCode != null)
            {
                SourcesOfEnergy total;
                // Unlike the other component ratings, heating (and cooling below) does not assume
                // upgraded hot-water data exists. With an empty HotWaterUpgradeList, it uses the
                // base hot-water list and socHouse so that a rating can still be computed.
                if (HotWaterUpgradeList.Count > 0)
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultHeating, out total, socUpgradeHouse);
                else
                    GetEnergyConsumptionFuel(HotWaterBaseList, hocResultHeating, out total, socHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRCoolingERSRating()
        {
            if (hocResultCooling.HouseCode != null)
            {
                SourcesOfEnergy total;
                if (HotWaterUpgradeList.Count > 0)
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultCooling, out total, socUpgradeHouse);
                else
                    GetEnergyConsumptionFuel(HotWaterBaseList, hocResultCooling, out total, socHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRHotWaterERSRating()
        {
            if (hocResultHotWater.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultHotWater, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRVentilationERSRating()
        {
            if (hocResultVentilation.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultVentilation, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCUGRGenerationERSRating()
        {
            if (hocResultGeneration.HouseCode != null)
            {
                SourcesOfEnergy total;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultGeneration, out total, socUpgradeHouse);
                return getRating(total.Rating);
            }
            else
                return "";
        }
        private string HOCERSHLAir()
        {
            // Base HOC heat-loss fields. They read hocResultBase only when HOC is applied and are
            // blank otherwise. Calling Equals(true) on a bool gives the same result as testing the
            // bool directly.
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(AirHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLFound()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(FoundationHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLCeiling()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(CeilingHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLWalls()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(WallsHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLWinDoor()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(WindowDoorHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLWindow()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(WindowHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLDoor()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(DoorHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCERSHLExposedFlr()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(ExposedFloorHeatLoss(hocResultBase));
            else
                return "";
        }
        private string HOCUGRERSHLAir()
        {
            // There are three outcomes. With HOC on and an upgrade result present, the value comes
            // from the upgrade. With HOC on but HouseCode null, the delegated base method returns
            // the base heat loss, so upgrade and base columns match. With HOC off, the base method
            // also returns an empty string.
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(AirHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLAir();
        }
        private string HOCUGRERSHLFound()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(FoundationHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLFound();
        }
        private string HOCUGRERSHLCeiling()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(CeilingHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLCeiling();
        }
        private string HOCUGRERSHLWalls()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(WallsHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLWalls();
        }
        private string HOCUGRERSHLWinDoor()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(WindowDoorHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLWinDoor();
        }
        private string HOCUGRERSHLWindow()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(WindowHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLWindow();
        }
        private string HOCUGRERSHLDoor()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(DoorHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLDoor();
        }
        private string HOCUGRERSHLExposedFlr()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
                return DecimalToString(ExposedFloorHeatLoss(hocResultUpgrade));
            else
                return HOCERSHLExposedFlr();
        }
        /// <summary>
        /// Base HOC energy end-uses come from hocResultBase through the *MJ helpers. They are blank
        /// when HOC is off.
        /// </summary>
        private string HOCERSSpaceHeatEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(SpaceHeatingMJ(hocResultBase));
            else
                return "";
        }
        private string HOCERSSpaceCoolEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(SpaceCoolingMJ(hocResultBase));
            else
                return "";
        }
        private string HOCERSWaterHeatingEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(WaterHeatingMJ(hocResultBase));
            else
                return "";
        }
        private string HOCERSVentilationEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(VentilationMJ(hocResultBase));
            else
                return "";
        }

        private string HOCERSLightApplianceEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(LightsAppliancesMJ(hocResultBase));
            else
                return "";
        }
        private string HOCERSOtherElecEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return DecimalToString(OtherElectricalMJ(hocResultBase));
            else
                return "";
        }
        /// <summary>
        /// Same base fallback as the upgrade heat-loss getters, but written as a nested test. The
        /// outer HOC check decides blank or not, and the inner HouseCode check picks the upgrade or
        /// base result.
        /// </summary>
        private string HOCUGRERSSpaceHeatEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if (hocResultUpgrade.HouseCode != null)
                    return DecimalToString(SpaceHeatingMJ(hocResultUpgrade));
                else
                    return DecimalToString(SpaceHeatingMJ(hocResultBase));
            }
            else
                return "";
        }
        private string HOCUGRERSSpaceCoolEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if (hocResultUpgrade.HouseCode != null)
                    return DecimalToString(SpaceCoolingMJ(hocResultUpgrade));
                else
                    return DecimalToString(SpaceCoolingMJ(hocResultBase));
            }
            else
                return "";
        }
        private string HOCUGRERSWaterHeatingEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if (hocResultUpgrade.HouseCode != null)
                    return DecimalToString(WaterHeatingMJ(hocResultUpgrade));
                else
                    return DecimalToString(WaterHeatingMJ(hocResultBase));
            }
            else
                return "";
        }
        private string HOCUGRERSVentilationEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if (hocResultUpgrade.HouseCode != null)
                    return DecimalToString(VentilationMJ(hocResultUpgrade));
                else
                    return DecimalToString(VentilationMJ(hocResultBase));
            }
            else
                return "";
        }
        private string HOCUGRERSLightApplianceEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if (hocResultUpgrade.HouseCode != null)
                    return DecimalToString(LightsAppliancesMJ(hocResultUpgrade));
                else
                    return DecimalToString(LightsAppliancesMJ(hocResultBase));
            }
            else
                return "";
        }
        private string HOCUGRERSOtherElecEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if (hocResultUpgrade.HouseCode != null)
                    return DecimalToString(OtherElectricalMJ(hocResultUpgrade));
                else
                    return DecimalToString(OtherElectricalMJ(hocResultBase));
            }
            else
                return "";
        }
        /// <summary>
        /// Labels which operating-condition set is reported: "ROC" when reduced conditions are
        /// applied, otherwise "SOC".
        /// </summary>
        private string DataSet()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return "ROC";
            else
                return "SOC";
        }
        private void HOCEnergyConsumptionFuel()
        {

            // Totals are always computed against the base HOC result, socHouse and the base
            // hot-water list, even when HOC is off; the flag only decides whether each field gets
            // a number or a blank. Each fuel's equivalent units are rounded to one decimal with
            // Math.Round's default midpoint-to-even rule, so 1234.56 gives "1234.6" and 2.25 gives
            // "2.2".
            SourcesOfEnergy total;
            GetEnergyConsumptionFuel(HotWaterBaseList, hocResultBase, out total, socHouse);
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                ErsRes.Ers.HOCERSconElec.Value = DecimalToString(Math.Round(total.Electricity.EquivalentUnits, 1));
            else
                ErsRes.Ers.HOCERSconElec.Value = "";
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                ErsRes.Ers.HOCERSconNGas.Value = DecimalToString(Math.Round(total.NaturalGas.EquivalentUnits, 1));
            else
                ErsRes.Ers.HOCERSconNGas.Value = "";
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                ErsRes.Ers.HOCERSconOil.Value = DecimalToString(Math.Round(total.Oil.EquivalentUnits, 1));
            else
                ErsRes.Ers.HOCERSconOil.Value = "";
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                ErsRes.Ers.HOCERSconProp.Value = DecimalToString(Math.Round(total.Propane.EquivalentUnits, 1));
            else
                ErsRes.Ers.HOCERSconProp.Value = "";
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                ErsRes.Ers.HOCERSconWood.Value = DecimalToString(Math.Round(total.Wood.EquivalentUnits, 1));
            else
                ErsRes.Ers.HOCERSconWood.Value = "";


        }
        private string HOCNumberOfOccupants()
        {
            // The HOC input settings are echoed straight from options. Numbers use their default
            // ToString, and the bool flags below render as "True" or "False".
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.NumberOfOccupants.ToString();
            else
                return "";
        }
        private string HOCThermostatHeatingDaytime()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.Thermostat.HeatingDaytime.ToString();
            else
                return "";
        }
        private string HOCThermostatHeatingNighttime()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.Thermostat.HeatingNighttime.ToString();
            else
                return "";
        }
        private string HOCCoolingSeasonMonths()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.CoolingSeasonMonths.ToString();
            else
                return "";
        }
        private string HOCThermostatCooling()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.Thermostat.Cooling.ToString();
            else
                return "";
        }
        private string HOCLightingEnergySaver()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.IsLightingEnergySaver.ToString();
            else
                return "";
        }
        private string HOCAppliancesEnergySaver()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.AreAppliancesEnergySaver.ToString();
            else
                return "";
        }
        private string HOCClothesWasherEnergySaver()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return options.HouseholdOperatingConditions.IsClothesWasherEnergySaver.ToString();
            else
                return "";
        }
        private string HOCApplied()
        {
            // Unlike the other HOC getters, this one is never blank. It reports the flag itself as
            // "True" or "False".
            return options.Main.ApplyHouseholdOperatingConditions.ToString(); ;
        }
        private decimal ERSDesCoolLoss()
        {
            // Design cool loss rate from the SOC base result, rounded to one decimal.
            return Math.Round(socResultBase.Other.DesignCoolLossRate, 1);
        }
        private decimal HotWaterLoad()
        {
            // Hot-water load is rounded to two decimals. The appliance, lighting and
            // other-electric loads use one decimal.
            return Math.Round(socHouse.House.BaseLoads.Summary.HotWaterLoad, 2);
        }
        private string ROCHotWaterLoad()
        {
            // Each ROC load getter reads rocHouse only when reduced conditions are applied and is
            // blank otherwise, so rocHouse is not touched when that flag is off.
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return Math.Round(rocHouse.House.BaseLoads.Summary.HotWaterLoad, 2).ToString();
            else
                return "";
        }
        private string HOCApplianceLoad()
        {
            // HOC base loads come from the hocHouse model, not from a results object, and are
            // returned as strings blanked when HOC is off.
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return Math.Round(hocHouse.House.BaseLoads.Summary.ElectricalAppliances, 1).ToString();
            else
                return "";
        }
        private string HOCLightingLoad()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return Math.Round(hocHouse.House.BaseLoads.Summary.Lighting, 1).ToString();
            else
                return "";
        }
        private string HOCOtherElectricalLoad()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return Math.Round(hocHouse.House.BaseLoads.Summary.OtherElectric, 1).ToString();
            else
                return "";
        }
        private decimal ThermostatHeatingNighttime()
        {
            // The ROC or SOC house is picked by the reduced-conditions flag, and the main-floor
            // set point is returned unrounded.
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return rocHouse.House.Temperatures.MainFloors.NighttimeHeatingSetPoint;
            else
                return socHouse.House.Temperatures.MainFloors.NighttimeHeatingSetPoint;
        }
        private int CoolingSeasonMonths()
        {
            // Indexes HeatingCoolingBaseList[0], so the list must hold at least one system or an
            // ArgumentOutOfRangeException is thrown.
            Type2SystemValues type2Values = new Type2SystemValues();
            GetType2SysValues(HeatingCoolingBaseList[0], type2Values);
            // Without a type 2 system that has air conditioning, the season length is 0.
            if (HeatingCoolingBaseList[0].Type2 != null && HeatingCoolingBaseList[0].Type2.AirConditioning != null)
            {
                // Season length counts both end months: start code 5 and end code 9 give |5 − 9| +
                // 1 = 5. The absolute value makes the result the same whichever code is larger.
                // Convert.ToInt32 on the code strings throws FormatException when a code is not
                // numeric.
                if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                    return Math.Abs(Convert.ToInt32(rocHouse.House.HeatingCooling.CoolingSeason.Start.Code) - Convert.ToInt32(rocHouse.House.HeatingCooling.CoolingSeason.End.Code)) + 1;
                else
                    return Math.Abs(Convert.ToInt32(socHouse.House.HeatingCooling.CoolingSeason.Start.Code) - Convert.ToInt32(socHouse.House.HeatingCooling.CoolingSeason.End.Code)) + 1;
            }
            else
                return 0;
        }
        private decimal ThermostatCooling()
        {
            // The cooling set point comes from ROC when reduced conditions are applied and from
            // SOC otherwise.
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return rocHouse.House.Temperatures.MainFloors.CoolingSetPoint;
            else
                return socHouse.House.Temperatures.MainFloors.CoolingSetPoint;
        }
        private decimal SOCApplianceLoad()
        {
            // SOC loads are returned as rounded decimals and do not depend on either flag.
            return Math.Round(socHouse.House.BaseLoads.Summary.ElectricalAppliances, 1);
        }
        private decimal SOCLightingLoad()
        {
            return Math.Round(socHouse.House.BaseLoads.Summary.Lighting, 1);
        }
        private decimal SOCOtherElectricalLoad()
        {
            return Math.Round(socHouse.House.BaseLoads.Summary.OtherElectric, 1);
        }
        private int HotWaterTemperature()
        {
            // The water-usage temperature is taken from the ROC or SOC house by the
            // reduced-conditions flag and converted to an int.
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return Convert.ToInt32(rocHouse.House.BaseLoads.WaterUsage.Temperature);
            else
                return Convert.ToInt32(socHouse.House.BaseLoads.WaterUsage.Temperature);
        }
        private string HOCHotWaterLoad()
        {
            // HOC hot-water load, rounded to two decimals like the SOC and ROC versions.
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
                return Math.Round(hocHouse.House.BaseLoads.Summary.HotWaterLoad, 2).ToString();
            else
                return "";
        }
        private string ROCApplianceLoad()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return Math.Round(rocHouse.House.BaseLoads.Summary.ElectricalAppliances, 1).ToString();
            else
                return "";
        }
        private string ROCLightingLoad()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return Math.Round(rocHouse.House.BaseLoads.Summary.Lighting, 1).ToString();
            else
                return "";
        }
        private string ROCOtherElectricalLoad()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                return Math.Round(rocHouse.House.BaseLoads.Summary.OtherElectric, 1).ToString();
            else
                return "";
        }
        private decimal UtilizedSolarGains()
        {
            // Annual utilized solar gains from the SOC base result, converted from gigajoules to
            // megajoules and rounded to two decimals.
            return Math.Round((GigaJoulesToMegaJoules(socResultBase.Annual.UtilizedSolarGains.Value)), 2);
        }
        //createAiquality
        public static void GetAirQuality(decimal houseVol, decimal HeatingDegreeDay, ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents.Results resultClient, out AirQuality AQ)
        {
            // Finds the month with the lowest total air-change rate in a scan window chosen by
            // heating degree days. Under 3500 the scan covers 5 months from index 10 (10, 11, 0,
            // 1, 2). Otherwise it covers 7 months from index 9 (9, 10, 11, 0, 1, 2, 3). The % 12
            // wraps the scan past the last index.
            AQ = new AirQuality();

            MonthlyData totalAirChange = (MonthlyData)resultClient.Monthly.AirChangeRate.Total;
            int startMonth = (double)HeatingDegreeDay < 3500.0 ? 10 : 9;
            int monthCount = (double)HeatingDegreeDay < 3500.0 ? 5 : 7;
            int criticalMonth = startMonth;
            // The 999 sentinel lets the first month below it win. The strict < keeps the earliest
            // month in scan order when values tie. If no month is under 999, criticalMonth stays
            // at startMonth and the clamp below turns 999 into 99.
            decimal minTotal = 999M;
            for (int i = 0; i < monthCount; ++i)
            {
                int month = (startMonth + i) % 12;
                if (totalAirChange[month] < minTotal)
                {
                    minTotal = totalAirChange[month];
                    criticalMonth = month;
                }
            }
            // Only the total rate is clamped to the range 0 to 99; the natural rate for the
            // critical month is stored unclamped.
            decimal clampedTotal = Math.Max(0M, Math.Min(minTotal, 99M));
            MonthlyData naturalAirChange = resultClient.Monthly.AirChangeRate.Natural;
            AQ.criticalMonthNatural = naturalAirChange[criticalMonth];
            AQ.criticalMonthTotal = clampedTotal;
            // Qtot = rate × volume × 1000 / 3600. For example, a rate of 0.3 and a volume of 500
            // give 0.3 × 500 × 1000 / 3600 ≈ 41.67.
            AQ.Qtot = AQ.criticalMonthTotal * houseVol * 1000.0M / 3600.0M;
        }
        private decimal GetCOPValue(bool IsCop, decimal HeatingEfficiency)
        {
            // A value already flagged as a COP is passed through. Otherwise it is treated as a
            // heating seasonal performance factor and converted to a COP.
            decimal COPResult = 0;
            if (IsCop)
                COPResult = HeatingEfficiency;
            else
                COPResult = Conversions.HeatingSeasonalPerformanceFactor2CoefficientOfPerformance(HeatingEfficiency);
            return COPResult;
        }
        private decimal GetAirCondCopValue(bool IsCop, decimal HeatingEfficiency)
        {
            // Cooling counterpart of GetCOPValue. A non-COP value is converted as a seasonal
            // energy efficiency ratio.
            decimal COPResult = 0;
            if (IsCop)
                COPResult = HeatingEfficiency;
            else
                COPResult = Conversions.SeasonalEnergyEfficiencyRatio2CoefficentOfPerformance(HeatingEfficiency);
            return COPResult;
        }
        private string GetValue(string FieldValue)
        {
            // Maps null to an empty string so report fields never hold null.
            if (FieldValue != null)
                return FieldValue;
            else
                return "";
        }
        private decimal GetGhgSolarDHWValue(List<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents.HotWater> HotWaterLST,
            ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents.Results results, string ProvinceCode)
        {
            // Probes the hot-water list with one group of source codes at a time. Each group that
            // yields nonzero solar DHW energy sets its own emission factor and a quantity
            // converted from gigajoules. Each later nonzero group overwrites both values, so only
            // the last matching group counts. The result is factor × quantity, and 0 when every
            // group yields 0.
            decimal GHGVal = 0;
            decimal ListDhwSolar = 0;
            decimal TonneVal = 0;
            GreenHouseGas GHGSolarDhw = new GreenHouseGas();
            int[] solordhwElec = new int[] { 1 };
            ListDhwSolar = GetSolarDHW(HotWaterLST, results, solordhwElec);
            if (ListDhwSolar != 0)
            {
                GHGVal = GHGSolarDhw.GetGHGFactorElectricity(ProvinceCode);
                // Unit conversions go through double and back to decimal, so they carry double
                // precision rather than decimal precision.
                TonneVal = (decimal)Conversions.GigaJoulesToKiloWattHours((double)ListDhwSolar);
            }
            int[] solordhwNatGas = new int[] { 2 };
            ListDhwSolar = GetSolarDHW(HotWaterLST, results, solordhwNatGas);
            if (ListDhwSolar != 0)
            {
                GHGVal = GHGSolarDhw.GetGHGFactorNaturalGas(ProvinceCode);
                TonneVal = (decimal)Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)ListDhwSolar);
            }
            int[] solordhwPropane = new int[] { 4 };
            ListDhwSolar = GetSolarDHW(HotWaterLST, results, solordhwPropane);
            if (ListDhwSolar != 0)
            {
                GHGVal = Conversions.GreenHouseEmissionFactor(DhwEnergySources.Propane);
                TonneVal = (decimal)Conversions.GigaJoulesToLitresOfPropane((double)ListDhwSolar);
            }
            int[] solordhwOil = new int[] { 3 };
            ListDhwSolar = GetSolarDHW(HotWaterLST, results, solordhwOil);
            if (ListDhwSolar != 0)
            {
                GHGVal = Conversions.GreenHouseEmissionFactor(DhwEnergySources.Oil);
                TonneVal = (decimal)Conversions.GigaJoulesToLitresOfOil((double)ListDhwSolar);
            }
            int[] solordhwWood = new int[] { 5, 8, 9, 10 };
            ListDhwSolar = GetSolarDHW(HotWaterLST, results, solordhwWood);
            if (ListDhwSolar != 0)
            {
                // Reads HotWaterLST[0], so the list must be non-empty here. This group contributes
                // only when the first hot-water system has a secondary system, whose energy-source
                // code selects the wood conversion. The converted quantity is scaled by 1000.
                if (HotWaterLST[0].Secondary != null)
                {
                    GHGVal = Conversions.GreenHouseEmissionFactor(DhwEnergySources.MixedWood);
                    TonneVal = (decimal)Conversions.GigaJoulesToTonneOfWood((double)ListDhwSolar, Convert.ToInt16(HotWaterLST[0].Secondary.EnergySource.Code), false) * 1000;
                }
            }
            return GHGVal * TonneVal;
        }
        private int BoolToInt(bool value)
        {
            if (value)
                return 1;
            else
                return 0;
        }
        private string CheckIfESTAR(bool value)
        {
            // Maps a true flag to "ESTAR" and a false flag to "N/A".
            if (value)
                return "ESTAR";
            else
                return "N/A";
        }
        //This function performs explicit casting when an implicit cast is not possible
        private List<T> GetComponentList<T>(List<BaseComponent> ComponentsList)
        {
            // Keeps only items whose runtime type is T, preserving list order, and returns an
            // empty list when none match. A separate overload for List<Foundation> is needed
            // because List<T> is invariant, so a List<Foundation> cannot be passed where a
            // List<BaseComponent> is expected.
            return ComponentsList.Where(component => component is T).Cast<T>().ToList();
        }
        private List<T> GetComponentList<T>(List<Foundation> ComponentsList)
        {
            return ComponentsList.Where(component => component is T).Cast<T>().ToList();
        }
        private decimal GetWindowsArea(List<Window> WindowLST)
        {
            // Each window's Measurements.Area is divided by 1,000,000 and multiplied by Number,
            // the count of identical windows. For example, an area of 1,500,000 with Number 2 adds
            // 3. An empty list gives 0.
            decimal Area = 0;
            if (WindowLST.Count > 0)
            {
                for (int i = 0; i < WindowLST.Count; i++)
                {
                    Area += (WindowLST[i].Measurements.Area / 1000000) * WindowLST[i].Number;
                }
            }
            return Area;
        }
        private decimal GetDoorsArea(List<Door> DoorLST)
        {
            // Unlike windows, door areas are summed as stored, with no divisor and no per-entry
            // count.
            decimal Area = 0;
            if (DoorLST.Count > 0)
            {
                for (int i = 0; i < DoorLST.Count; i++)
                {
                    Area += DoorLST[i].Measurements.Area;
                }
            }
            return Area;
        }
        private decimal GetFloorArea(FoundationFloor FloorComponent)
        {
            decimal Area = 0;
            // Non-rectangular floors use the stored Area. Rectangular floors use Width × Length,
            // so 8 × 10 gives 80. Because IsRectangular is a bool, one branch always runs.
            if (FloorComponent.Measurements.IsRectangular.Equals(false))
                Area = FloorComponent.Measurements.Area;
            else if (FloorComponent.Measurements.IsRectangular.Equals(true))
                Area = FloorComponent.Measurements.Width * FloorComponent.Measurements.Length;
            return Area;
        }
        private decimal GetFloorPerimeter(FoundationFloor FloorComponent)
        {
            // Rectangular floors get 2 × (Width + Length), so 8 and 10 give 36. Other shapes use
            // the stored Perimeter.
            decimal Area;
            if (FloorComponent.Measurements.IsRectangular)
                Area = 2 * (FloorComponent.Measurements.Width + FloorComponent.Measurements.Length);
            else
                Area = FloorComponent.Measurements.Perimeter;
            return Area;
        }
        private string DecimalToString(decimal RatingVal)
        {
            // decimal.ToString uses the current culture, so the separator can be a comma. It also
            // keeps the value's scale, so 12.50M becomes "12.50" and not "12.5".
            return RatingVal.ToString();
        }
        #endregion

    }
}

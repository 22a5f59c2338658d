/*
 * Applies a fixed set of ERS standard operating conditions to one house file, using a second,
 * reference house file to decide which rules apply. SetStandardOperatingConditions is the entry
 * point. It runs the temperature, base-load, ventilation and equipment steps in that order, then
 * sets infiltration values and scales occupancy and lighting by suite count for non-detached
 * buildings, and finishes with shower counts. SetVentilationContinuous is a separate entry point
 * for continuous ventilation. Several steps index both houses' component lists at the same
 * positions, so the two files are expected to share one component layout. StringValue wraps an XML
 * string attribute whose value never reads as null.
 */
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using BaseLoadsComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Holds only static rules; each one reads conditions from comparisonHouse and writes into
    /// houseToChange, and the two may be the same file or separate copies.
    /// </summary>
    public class StandardOperatingConditions
    {
        /// <summary>
        /// Sets the Standard Operating Conditions for the ERS analysis.
        /// </summary>
        /// <param name="houseToChange">The HouseFile for which the Standard Operating Conditions will be applied to.</param>
        /// <param name="comparisonHouse">The HouseFile used as the reference for the conditions.</param>
        public static void SetStandardOperatingConditions(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Order matters here: setERSBaseLoads calls SetDefaults on the base loads, so the
            // occupancy and electrical values written further down must come after it or they
            // could be replaced.
            setERSTemperatures(houseToChange, comparisonHouse);
            setERSBaseLoads(houseToChange, comparisonHouse);
            setERSVentilation(houseToChange, comparisonHouse);
            setERSOtherEquipment(houseToChange, comparisonHouse);

            if (comparisonHouse.House.NaturalAirInfiltration.Components != null)      //Only set if the house has the component NaturalAirInfiltration.
            {
                // Leakage defaults, a 10 Pa blower-test pressure, site terrain, shielding and
                // weather-station values are fixed regardless of what either house held before.
                houseToChange.House.NaturalAirInfiltration.OtherFactors.LeakageFractions.UseDefaults = true;
                houseToChange.House.NaturalAirInfiltration.Specifications.BlowerTest.Pressure = BlowerTestPressures.TenPascals;
                houseToChange.House.NaturalAirInfiltration.Specifications.BuildingSite.Terrain = Terrains.SuburbanForest;
                houseToChange.House.NaturalAirInfiltration.Specifications.LocalShielding.Walls = LocalShieldings.Heavy;
                houseToChange.House.NaturalAirInfiltration.Specifications.LocalShielding.Flue = LocalShieldings.Light;
                houseToChange.House.NaturalAirInfiltration.OtherFactors.WeatherStation.Terrain = Terrains.OpenFlatTerrainGrass;
                houseToChange.House.NaturalAirInfiltration.OtherFactors.WeatherStation.AnemometerHeight = 10;
            }
            
            if (comparisonHouse.House.Specifications.BuildingType != building_types.Detached)       //Don't set if is single detached house.
            {
                // Attached buildings count as one suite; any other non-detached type adds dwelling
                // and non-residential units. For example, 3 dwellings plus 1 non-residential unit
                // gives 4 suites, which yields 8 adults, 6.8 interior lighting, 17.6 other load
                // and 1.6 exterior use below.
                uint numberOfSuites =
                    comparisonHouse.House.Specifications.BuildingType == building_types.Attached ? 1 :
                    comparisonHouse.House.Specifications.NumberOf.DwellingUnits +
                    comparisonHouse.House.Specifications.NumberOf.NonResUnits;

                BaseLoadsComponents.BaseLoads baseLoad = houseToChange.House.BaseLoads;
                if (baseLoad.Components != null)      //Only set if the house has the component BaseLoads.
                {
                    // The cast to ushort is unchecked by default, so a doubled suite count above
                    // 65535 would keep only its low 16 bits.
                    baseLoad.Occupancy.Adults.Occupants = (ushort)(2 * numberOfSuites);
                    baseLoad.Occupancy.Adults.AtHome = 50;
                    baseLoad.Occupancy.Children.Occupants = 0;
                    baseLoad.Occupancy.Children.AtHome = 0;
                    baseLoad.Occupancy.Infants.Occupants = 0;
                    baseLoad.Occupancy.Infants.AtHome = 0;
                    // The lighting type must be switched to UserSpecified before its Value is
                    // assigned, so that the per-suite figure is what gets used.
                    baseLoad.ElectricalUsage.InteriorLighting = InteriorLightingTypes.UserSpecified;
                    baseLoad.ElectricalUsage.InteriorLighting.Value = 1.7M * numberOfSuites;
                    baseLoad.ElectricalUsage.OtherLoad = 4.4M * numberOfSuites;
                    baseLoad.ElectricalUsage.AverageExteriorUse = .4M * numberOfSuites;
                    //Set the Basement Fraction of the Internal Gains based on house profile
                    if (houseToChange.House.Temperatures != null && !comparisonHouse.House.Temperatures.Basement.BasementUnit)
                    {
                        // The first branch catches every case where the reference basement is not
                        // a separate unit, so the attached and storey branches are reached only
                        // for basement units. For example, a multi-unit basement unit with storey
                        // code "2" gets 0.33; storey codes outside "1" to "5" leave the fraction
                        // unchanged.
                        baseLoad.BasementFractionOfInternalGains = 0.15M;
                    }
                    else if (comparisonHouse.House.Specifications.BuildingType == building_types.Attached)
                    {
                        baseLoad.BasementFractionOfInternalGains = 1.0M;
                    }
                    else if (comparisonHouse.House.Specifications.Storeys.Code == "1")
                    {
                        baseLoad.BasementFractionOfInternalGains = .5M;
                    }
                    else if (comparisonHouse.House.Specifications.Storeys.Code == "2" || comparisonHouse.House.Specifications.Storeys.Code == "3")
                    {
                        baseLoad.BasementFractionOfInternalGains = .33M;
                    }
                    else if (comparisonHouse.House.Specifications.Storeys.Code == "4" || comparisonHouse.House.Specifications.Storeys.Code == "5")
                    {
                        baseLoad.BasementFractionOfInternalGains = .25M;
                    }
                }

            }

            // Runs last so that it sees the occupancy counts written above, not the ones held
            // before this method ran.
            DomesticHotWater.SetNumberShowersRelativeToOccupancy(houseToChange);
        }
        /// <summary>
        /// Switches whole-house supply and exhaust to continuous operation when the reference house
        /// has a supplemental list and at least one whole-house ventilator. With exactly one
        /// supplemental, each whole-house flow rate is copied unchanged from the reference,
        /// position by position. This differs from the 1.225 scaling in setERSVentilation, and the
        /// reference list must be at least as long as the changed one.
        /// </summary>
        public static void SetVentilationContinuous(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            Ventilation houseToChangeVentilation = houseToChange.House.Ventilation;
            Ventilation comparisonHouseVentilation = comparisonHouse.House.Ventilation;
            if (comparisonHouseVentilation != null)
            {
                if ((comparisonHouseVentilation.SupplementalVentilatorList != null)
                      & (comparisonHouseVentilation.WholeHouseVentilatorList != null)
                      && (comparisonHouseVentilation.WholeHouseVentilatorList.Count > 0))
                {
                    houseToChangeVentilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.Continuous;
                    //Extending existing rule to use for continuous operation as well
                    if (comparisonHouseVentilation.SupplementalVentilatorList.Count == 1)
                    {
                        for (int i = 0; i < houseToChangeVentilation.WholeHouseVentilatorList.Count; i++)
                        {
                            houseToChangeVentilation.WholeHouseVentilatorList[i].ExhaustFlowrate = comparisonHouseVentilation.WholeHouseVentilatorList[i].ExhaustFlowrate;
                            houseToChangeVentilation.WholeHouseVentilatorList[i].SupplyFlowrate = comparisonHouseVentilation.WholeHouseVentilatorList[i].SupplyFlowrate;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets ventilation schedules and flows. The changed house's supplemental and whole-house
        /// lists are indexed with the reference house's positions, so both need matching order and
        /// at least as many entries. Suite count comes from the changed house's building type, and
        /// only MultiUnit counts more than one.
        /// </summary>
        protected static void setERSVentilation(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            Ventilation houseToChangeVentilation = houseToChange.House.Ventilation;
            Ventilation comparisonHouseVentilation = comparisonHouse.House.Ventilation;
            bool dryerExhaustedToOutdoors = false;
            uint suiteCount = 1;
            if (houseToChange.House.Specifications.BuildingType == building_types.MultiUnit)
            {
                suiteCount = houseToChange.House.Specifications.NumberOf.DwellingUnits +
                  houseToChange.House.Specifications.NumberOf.NonResUnits;
            }


            if (comparisonHouseVentilation != null)
            {
                // Ventilation requirements are switched off before any schedules are written.
                houseToChangeVentilation.Requirements.Use = VentilationUses.NotApplicable;

                //Set the operation schedule for all the supplemental ventilators. This happens regardless of number of supplementals
                for (int i = 0; i < comparisonHouseVentilation.SupplementalVentilatorList.Count; i++)
                {
                    // Any dryer among the supplementals sets dryerExhaustedToOutdoors, which later
                    // decides which whole-house schedule applies. Every non-dryer supplemental
                    // gets 72 minutes per day.
                    if (comparisonHouseVentilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Dryer)
                    {

                        houseToChangeVentilation.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.UserSpecified;
                        houseToChangeVentilation.SupplementalVentilatorList[i].OperationSchedule.Value = 56.53M;
                        // Dryer exhaust is 38 per suite, so a four-suite building gets 152.
                        houseToChangeVentilation.SupplementalVentilatorList[i].ExhaustFlowrate = 38 * suiteCount;
                        houseToChangeVentilation.SupplementalVentilatorList[i].SupplyFlowrate = 0;
                        ((Dryer)houseToChangeVentilation.SupplementalVentilatorList[i]).Exhaust = ExhaustLocationOptions.Outdoors;
                        dryerExhaustedToOutdoors = true;
                    }
                    else
                    {
                        houseToChangeVentilation.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;

                    }
                }

                decimal exhaustFlowRateReduced = 0;
                decimal supplyFlowRateReduced = 0;
                // Because & binds tighter than &&, this reads as whole-house present && (exactly
                // one supplemental & a dryer found). Each flow becomes 0.85x + 0.15·2.5x = 1.225x;
                // a reference exhaust of 40 gives 34 + 15 = 49. The schedule is then set to 480
                // minutes per day.
                if ((comparisonHouseVentilation.WholeHouseVentilatorList.Count > 0) && (comparisonHouseVentilation.SupplementalVentilatorList.Count == 1) & dryerExhaustedToOutdoors)
                {
                    for (int i = 0; i < comparisonHouseVentilation.WholeHouseVentilatorList.Count; i++)
                    {
                        exhaustFlowRateReduced = 0;
                        exhaustFlowRateReduced = comparisonHouseVentilation.WholeHouseVentilatorList[i].ExhaustFlowrate;
                        houseToChangeVentilation.WholeHouseVentilatorList[i].ExhaustFlowrate = (.85M * exhaustFlowRateReduced) + (.15M * exhaustFlowRateReduced * 2.5M);
                        supplyFlowRateReduced = 0;
                        supplyFlowRateReduced = comparisonHouseVentilation.WholeHouseVentilatorList[i].SupplyFlowrate;
                        houseToChangeVentilation.WholeHouseVentilatorList[i].SupplyFlowrate = (.85M * supplyFlowRateReduced) + (.15M * supplyFlowRateReduced * 2.5M);
                    }

                    houseToChangeVentilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.FourHundredEightyMinsPerDay;

                }
                else if ((comparisonHouseVentilation.WholeHouseVentilatorList.Count >= 1) && (comparisonHouseVentilation.SupplementalVentilatorList.Count > 1) & dryerExhaustedToOutdoors)
                {
                    houseToChangeVentilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.UserSpecified;
                    houseToChangeVentilation.SupplyAndExhaust.OperationSchedule.Value = 408.0M;
                }
            }
        }

        /// <summary>
        /// Writes fixed heating, setback and cooling setpoints plus a May to October cooling
        /// season. Indexing [0] requires the house to hold at least one HeatingCooling component,
        /// or the list indexer throws.
        /// </summary>
        protected static void setERSTemperatures(HouseFile theHouse, HouseFile comparisonHouse)
        {
            if (comparisonHouse.House.Temperatures.Components != null)      //Check if the house has the Temperatures component, if so run the rule.
            {
                Temperatures houseTemperatureComponent = theHouse.House.Temperatures;
                houseTemperatureComponent.MainFloors.DaytimeHeatingSetPoint = Constants.SOC_Temperatures.MainFloorsHeatingSetPoint;
                houseTemperatureComponent.MainFloors.NighttimeHeatingSetPoint = Constants.SOC_Temperatures.MainFloorsNighttimeSetback;
                houseTemperatureComponent.MainFloors.NighttimeSetbackDuration = Constants.SOC_Temperatures.MainFloorsNighttimeSetbackDuration;
                houseTemperatureComponent.MainFloors.CoolingSetPoint = Constants.SOC_Temperatures.MainFloorsCoolingSetPoint;
                theHouse.GetComponentsByType<HeatingCooling>()[0].CoolingSeason.Start = Months.May;
                theHouse.GetComponentsByType<HeatingCooling>()[0].CoolingSeason.End = Months.October;
                theHouse.GetComponentsByType<HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                houseTemperatureComponent.MainFloors.AllowableRise = AllowableRise.High;

                houseTemperatureComponent.Equipment.HeatingSetPoint = 22M;
                houseTemperatureComponent.Equipment.CoolingSetPoint = 24M;


                // GetType equality matches only exact Basement or Walkout types, not subclasses.
                // One matching foundation is enough to mark the basement heated.
                if (comparisonHouse.GetComponentsByType<Foundation>()
                                    .FindAll(Fnd => Fnd.GetType() == typeof(Basement) || Fnd.GetType() == typeof(Walkout)).Count > 0)
                {
                    houseTemperatureComponent.Basement.Heated = true;
                    houseTemperatureComponent.Basement.HeatingSetPoint = Constants.SOC_Temperatures.BasementHeatingSetPoint;
                    if (comparisonHouse.House.Specifications.BuildingType == building_types.Attached || comparisonHouse.House.Specifications.BuildingType == building_types.MultiUnit)
                    {
                        // Attached or multi-unit basement units override the constant basement
                        // setpoint with 20.0.
                        if (comparisonHouse.House.Temperatures.Basement.BasementUnit == true)
                        {
                            houseTemperatureComponent.Basement.HeatingSetPoint = 20.0M;
                        }
                    }
                }

                if (comparisonHouse.GetComponentsByType<Crawlspace>().Count > 0)
                {
                    // The crawlspace setpoint is written only when no crawlspace has ventilation
                    // code "2" and the reference marks the crawlspace heated; otherwise the
                    // changed house keeps its own setpoint.
                    if (comparisonHouse.GetComponentsByType<Crawlspace>()
                        .FindAll(Fnd => Fnd.VentilationType.Code == "2").Count == 0 && comparisonHouse.House.Temperatures.Crawlspace.Heated == true)
                    {
                        houseTemperatureComponent.Crawlspace.HeatingSetPoint = Constants.SOC_Temperatures.CrawlspaceHeatingSetPoint;
                    }
                }

            }
        }

        /// <summary>
        /// Resets base loads to defaults, then picks water fixtures by year built and dryer and
        /// washer rates by building type.
        /// </summary>
        protected static void setERSBaseLoads(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            BaseLoadsComponents.BaseLoads houseToChangeBaseLoad = houseToChange.House.BaseLoads;

            if (houseToChangeBaseLoad.Components != null)      //Check if the house has the BaseLoads Component.
            {
                houseToChangeBaseLoad.SetDefaults();        //This sets all the base loads to be equal across opposite cases (Based on ERS discussions)
                // From 2017 onward, faucets and shower are forced to low flow. Earlier houses copy
                // code, value and shower rate from the reference house's first BaseLoads
                // component.
                if (houseToChange.House.Specifications.YearBuilt.Value > 2016)
                {
                    houseToChangeBaseLoad.WaterUsage.BathroomFaucets.Code = "1";       //Option 1 = Low-flow (5.7 L/min)
                    houseToChangeBaseLoad.WaterUsage.BathroomFaucets.Value = 5.7M;
                    houseToChangeBaseLoad.WaterUsage.Shower.FlowRate = BaseShowerFlowRates.LowFlow;
                }
                else
                {
                    houseToChange.GetComponentsByType<BaseLoadsComponents.BaseLoads>()[0].WaterUsage.BathroomFaucets.Code = comparisonHouse.GetComponentsByType<BaseLoadsComponents.BaseLoads>()[0].WaterUsage.BathroomFaucets.Code;
                    houseToChange.GetComponentsByType<BaseLoadsComponents.BaseLoads>()[0].WaterUsage.BathroomFaucets.Value = comparisonHouse.GetComponentsByType<BaseLoadsComponents.BaseLoads>()[0].WaterUsage.BathroomFaucets.Value;
                    houseToChange.GetComponentsByType<BaseLoadsComponents.BaseLoads>()[0].WaterUsage.Shower.FlowRate = comparisonHouse.GetComponentsByType<BaseLoadsComponents.BaseLoads>()[0].WaterUsage.Shower.FlowRate;
                }

                // Detached and non-detached buildings get different dryer percentages, and only
                // non-detached ones get their per-occupant washer and dishwasher counts changed.
                if (comparisonHouse.House.Specifications.BuildingType == building_types.Detached)                //Single Detached percentages
                {
                    houseToChangeBaseLoad.ElectricalUsage.ClothesDryer.PercentageOfWasherLoads = 71.4M;
                }
                else
                {
                    houseToChangeBaseLoad.ElectricalUsage.ClothesDryer.PercentageOfWasherLoads = 72.2M;         //Single-Attached and Single-Multiunit percentages

                    houseToChangeBaseLoad.WaterUsage.ClothesWasher.NumberPerOccupantPerWeek = 1.88M;           //Multi-unit values of loads
                    houseToChangeBaseLoad.WaterUsage.DishWasher.NumberPerOccupantPerWeek = 1.03M;              //Multi-unit values of loads

                }
            }
        }

        /// <summary>
        /// Sets fan modes and fixed building and opening values. The Type2 checks test the
        /// reference house but write into the changed house's matching equipment, so that equipment
        /// must exist there too.
        /// </summary>
        protected static void setERSOtherEquipment(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            #region Heatingfan
            if (comparisonHouse.House.HeatingCooling.Type2 != null)
            {
                if (comparisonHouse.House.HeatingCooling.Type2.AirConditioning != null)
                {
                    // Only an air conditioner whose reference fan mode code is "2" is switched to
                    // Auto. For the three heat pumps, the test is on the equipment function code
                    // instead.
                    if (comparisonHouse.House.HeatingCooling.Type2.AirConditioning.CoolingParameters.FansAndPump.Mode.Code == "2")
                    {
                        houseToChange.House.HeatingCooling.Type2.AirConditioning.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
                    }
                }

                if (comparisonHouse.House.HeatingCooling.Type2.AirHeatPump != null)
                {
                    if (comparisonHouse.House.HeatingCooling.Type2.AirHeatPump.Equipment.Function.Code == "2")
                    {
                        houseToChange.House.HeatingCooling.Type2.AirHeatPump.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
                    }
                }
                if (comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump != null)
                {
                    if (comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump.Equipment.Function.Code == "2")
                    {
                        houseToChange.House.HeatingCooling.Type2.WaterHeatPump.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
                    }
                }
                if (comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump != null)
                {
                    if (comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump.Equipment.Function.Code == "2")
                    {
                        houseToChange.House.HeatingCooling.Type2.GroundHeatPump.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
                    }
                }


            }

            if (comparisonHouse.House.HeatingCooling.Type1 != null)
            {
                // Any Type1 system gets an Auto heating fan with its power calculated rather than
                // entered.
                houseToChange.House.HeatingCooling.Type1.FansAndPump.Mode = HeatingFanModes.Auto;
                houseToChange.House.HeatingCooling.Type1.FansAndPump.Power.IsCalculated = true;
            }
            #endregion

            // These specification values are written unconditionally for every house.
            houseToChange.House.Specifications.EffectiveMassFraction = 1.00M;
            houseToChange.House.Specifications.DefaultRoofCavity = true;
            houseToChange.House.Specifications.RoofColour = Colours.Default;
            houseToChange.House.Specifications.ThermalMass = ThermalMass.LightWoodFrame;

            // Every basement and walkout gets an open standard door to upstairs with a value of
            // 1.56; the opening type is set first, then its value.
            foreach (Basement baseMentItem in houseToChange.GetComponentsByType<Basement>())
            {
                baseMentItem.OpeningUpstairs = OpeningsUpstairs.StandardDoorOpen;
                baseMentItem.OpeningUpstairs.Value = 1.56M;
            }
            foreach (Walkout walkOut in houseToChange.GetComponentsByType<Walkout>())
            {
                walkOut.OpeningUpstairs = OpeningsUpstairs.StandardDoorOpen;
                walkOut.OpeningUpstairs.Value = 1.56M;
            }

            // Every window gets a zero shutter R-value and a curtain factor of 1.
            foreach (Window window in houseToChange.GetComponentsByType<Window>())
            {
                window.Shading.ShutterRValue = 0.00M;
                window.Shading.Curtain = 1.00M;
            }
        }
    }

    /// <summary>
    /// Stored as an XML attribute named "value". Null input becomes an empty string on write, and
    /// the getter also falls back to empty, so readers never see null.
    /// </summary>
    public class StringValue
    {
        protected string value_;
        [System.Xml.Serialization.XmlAttribute("value")]
        public string Value
        {
            get
            { return value_ ?? string.Empty; }
            set
            {
                value_ = value == null ? string.Empty : value;
            }
        }
        public StringValue() { Value = ""; }
        /// <summary>
        /// Passing null here leaves Value as an empty string, the same as the parameterless
        /// constructor.
        /// </summary>
        public StringValue(string initialValue) { Value = initialValue; }
    }
}

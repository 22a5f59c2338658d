/*
 * Builds the report's component list for one house file, with its walls, windows, doors, ceilings,
 * floors, foundations, ventilation, heating, hot water, cooling and atypical loads that are left
 * out of the rating. ComponentsPopulate first replaces HouseOutput.HouseComponentsList with a
 * fresh ComponentList and then hands each kind of component to its own populate method. The
 * per-kind methods all add to that shared list. The heating and not-in-rating steps switch the
 * thread's culture and UI culture to CultureLanguage while they read localized labels, then set
 * both to en-CA. HeatingType1 turns the house file's energy-source and equipment-type codes into
 * one localized heating description, and ComboHeatDHWType does the same for combination heating
 * and hot-water systems.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using static BusinessObjects.ERS.ERSHouseInput;

namespace BusinessObjects.ERS
{
    public partial class ERSHouseBO
    {
        #region populate components    

        /// <summary>
        /// Adds one notInRating entry to HouseOutput.HouseComponentsList.NotInRating for each
        /// atypical electrical load flagged in HouseOutput.Options. Each entry pairs a description
        /// label with a range label. Nothing is added unless both HouseOutput.ersProgram and
        /// h2k.Program are non-null. The method writes into the list built by ComponentsPopulate,
        /// so it must run after that list has been created.
        /// </summary>
        private void NotInRatingPopulate(HouseFile h2k)
        {
            // Both the formatting culture and the UI culture are set to CultureLanguage before any
            // label is read. They are set back to en-CA at the end whether or not any entry was
            // added.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
            if (HouseOutput.ersProgram != null && h2k.Program != null)
            {
                // The variable is reused, but each flagged load gets a newly constructed
                // notInRating, so no two list entries share an object.
                ERSHouseInput.notInRating rating;

                // The flags are tested in a fixed order, and entries are appended in that order. A
                // house with both a pool and a hot tub therefore lists the hot tub first.
                if(HouseOutput.Options.AtypicalElectricalLoads.DeIcingCables)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.De_icing_cables, ResourcesLibrary.ERSReports.HOISLabels.Range_4_10);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.EvChargingStation)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.EVehicle_Charging_Station, ResourcesLibrary.ERSReports.HOISLabels.Range_6_16);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.ExteriorLighting)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Extensive_exterior_lighting, ResourcesLibrary.ERSReports.HOISLabels.Range_5_23);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.HotTub)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Hot_tub, ResourcesLibrary.ERSReports.HOISLabels.Range_11_31);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.HeatedGarage)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Heated_garage, ResourcesLibrary.ERSReports.HOISLabels.Range_10_25);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.MixedUse)
                {
                    // Mixed use carries the literal "-1" in the range position instead of a range
                    // label. The common-space entry further down does the same.
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Non_residential_occupancy, "-1");
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.OutdoorGasAppliances)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Outside_gas_appliances, ResourcesLibrary.ERSReports.HOISLabels.Range_3_9);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.PortableAirConditioning)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Portable_air_conditioner_per_unit, ResourcesLibrary.ERSReports.HOISLabels.Range_2_10);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }
                if (HouseOutput.Options.AtypicalElectricalLoads.Pool)
                {
                    rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Swiming_pools, ResourcesLibrary.ERSReports.HOISLabels.Range_13_53);
                    HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                }

                // Elevator, fitness room, snowmelt and unheated garage loads count only for the
                // two multi-unit building types, compared with CompareTo(...) == 0. For any other
                // building type these flags are ignored even when set.
                if (HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitWholeBuilding) == 0 || (HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitOneUnit) == 0))
                    
                {
                    if (HouseOutput.Options.AtypicalElectricalLoads.Elevator)
                    {
                        rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Elevator,ResourcesLibrary.ERSReports.HOISLabels.Range_3_14);
                        HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                    }
                    if (HouseOutput.Options.AtypicalElectricalLoads.FitnessRoom)
                    {
                        rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Fitness_Room, ResourcesLibrary.ERSReports.HOISLabels.Range_5_15);
                        HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                    }
                    if (HouseOutput.Options.AtypicalElectricalLoads.SnowmeltSystem)
                    {
                        rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Snow_Melt_System, ResourcesLibrary.ERSReports.HOISLabels.Range_5_40);
                        HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                    }
                    if (HouseOutput.Options.AtypicalElectricalLoads.UnheatedGarage)
                    {
                        rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Unheated_Garage, ResourcesLibrary.ERSReports.HOISLabels.Range_5_34);
                        HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                    }
                }
                // This is the same multi-unit test as above with the operands in the other order,
                // so the common-space entry follows the same building-type rule.
                if (HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitOneUnit) == 0 || HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitWholeBuilding) == 0)
                {
                    if (HouseOutput.Options.AtypicalElectricalLoads.CommonSpace)
                    {
                        rating = new notInRating(ResourcesLibrary.ERSReports.HOISLabels.Common_Space, "-1");
                        HouseOutput.HouseComponentsList.NotInRating.Add(rating);
                    }
                }
            }
            // The thread ends with en-CA whatever culture it had on entry. The previous culture is
            // not restored.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Rebuilds HouseOutput.HouseComponentsList from the house file, which discards anything a
        /// previous call left there. Components are processed in a fixed order: envelope items,
        /// then the four foundation types, then ventilation, heating, hot water, cooling if
        /// present, and the not-in-rating loads last.
        /// </summary>
        private void ComponentsPopulate(HouseFile h2k)
        {
            ERSHouseUpgrade ersHouseUpgrade = new ERSHouseUpgrade();
            HouseOutput.HouseComponentsList = new ComponentList();
            // The design cooling loss comes from the ersProgram results and is divided by 1000. A
            // stored value of 5400 gives a DesignCoolLossRate of 5.4. It is set straight after the
            // new list is created, before any cooling equipment is read.
            HouseOutput.HouseComponentsList.Cooling.DesignCoolLossRate = ersProgram.ErsResults.Ers.ERSDesCoolLoss.Value / 1000;

            // Each component the house file returns for a type is passed on one at a time. Walls,
            // windows, ceilings, floors and the foundation types also receive h2k, while doors are
            // populated from the door alone.
            foreach (Wall wall in h2k.GetComponentsByType<Wall>())
            {
                PopulateComponentWall(wall, h2k);
            }

            foreach (Window window in h2k.GetComponentsByType<Window>())
            {
                PopulateComponentWindow(window, h2k);
            }

            foreach (Door door in h2k.GetComponentsByType<Door>())
            {
                PopulateComponentDoor(door);
            }

            foreach (Ceiling ceiling in h2k.GetComponentsByType<Ceiling>())
            {
                PopulateComponentCeiling(ceiling, h2k);
            }

            foreach (Floor floor in h2k.GetComponentsByType<Floor>())
            {
                PopulateComponentFloor(floor, h2k);
            }

            List<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Basement> basementList = new List<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Basement>();

            // Basements, crawlspaces, walkouts and slabs are fetched and populated in separate
            // loops, one per foundation type.
            foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Basement basement in h2k.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Basement>())
            {
                PopulateComponentBasement(basement, h2k);
            }

            foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Crawlspace crawl in h2k.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Crawlspace>())
            {
                PopulateComponentCrawlspace(crawl, h2k);
            }

            foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Walkout wk in h2k.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Walkout>())
            {
                PopulateComponentWalkout(wk, h2k);
            }

            foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Slab slab in h2k.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Slab>())
            {
                PopulateComponentSlab(slab, h2k);
            }            
            HouseOutput.HouseComponentsList.Foundations.OrderBy(x => x.type).ThenBy(x => x.exposed_area_m2);
            

            foreach (Ventilation vent in h2k.GetComponentsByType<Ventilation>())
            {
                PopulateComponentVentilation(vent, h2k);
            }

            // Heating receives the Type1 system directly. It reads Type2 and the supplementary
            // systems itself from h2k.
            PopulateComponentHeating(h2k.House.HeatingCooling.Type1, h2k);
            // Hot water runs after heating, since a P9 system is read from the heating list.
            PopulateComponentHotWater(h2k.GetComponentsByType<HotWater>(), h2k);
            // Cooling is populated only when the house file has a Type2 system. Without one, the
            // Cooling object keeps only the design loss rate set above.
            if (h2k.House.HeatingCooling.Type2 != null)
            {
                PopulateComponentCooling(h2k.House.HeatingCooling.Type2);
                // The first upgrade of type Cooling in the shared upgrade list is given the
                // cooling just built as its base-house cooling.
                ERSHouseUpgrade upg = ERSUpgradeHouseInstance.Instance.ERSUpgradeHouseList.FirstOrDefault(x => x.UpgradeType == UpgradeType.Cooling);
                upg.BaseHouseComponentsList.Cooling = HouseOutput.HouseComponentsList.Cooling;
            }
            // The not-in-rating loads are added last, into the component list created at the top
            // of this method.
            NotInRatingPopulate(h2k);
        }

        /// <summary>
        /// Builds the heating entries in a fixed order: the Type1 system, then Type2, then the
        /// supplementary systems. Culture and UI culture are set to CultureLanguage for these steps
        /// and set to en-CA afterwards.
        /// </summary>
        private void PopulateComponentHeating(Type1 type1, HouseFile h2k)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
            HeatingType1(type1);
            HeatingType2(h2k.House.HeatingCooling.Type2);
            PopulateSupplementary(h2k);
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Builds one heatingCooling entry for the Type1 system and appends it to the heating list.
        /// Baseboards, furnace, boiler, combo heat/DHW and P9 are tested in that order, and the
        /// first non-null one fills the entry. If all are null, an entry is still added, holding
        /// only the Type1 marker and its default fields.
        /// </summary>
        private void HeatingType1(Type1 type1)
        {
            ERSHouseInput.heatingCooling typeX = new ERSHouseInput.heatingCooling();
            typeX.HeatingCoolingType = HeatingCoolingTypeEnum.Type1;

            if (type1.Baseboards != null)
            {
                typeX.HeatingCoolingEquipmentType = HeatingCoolingEquipmentTypeEnum.BaseBoard;
                typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Electric_baseboard;
                typeX.output_size = type1.Baseboards.Specifications.OutputCapacity.Value;
                typeX.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Electricity;
                typeX.efficiency_level = type1.Baseboards.Specifications.Efficiency;
                // Baseboards are always recorded as steady-state, so their efficiency unit is "% "
                // followed by the steady-state label. If that label were "X", the unit would read
                // "% X".
                typeX.isSteadyState = true;
                if (typeX.isSteadyState)
                {
                    typeX.EfficiencyUnit = string.Format("% {0}", ResourcesLibrary.ERSReports.HOISLabels.Steady_State);
                }
                else
                {
                    typeX.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.AFUEUnit;
                }
            }
            else if (type1.Furnace != null)
            {
                typeX.HeatingCoolingEquipmentType = HeatingCoolingEquipmentTypeEnum.Furnace;
                typeX.EnergySourceCode = type1.Furnace.GetType().ToString();
                typeX.output_size = type1.Furnace.Specifications.OutputCapacity.Value;
                typeX.efficiency_level = type1.Furnace.Specifications.Efficiency;
                typeX.isSteadyState = type1.Furnace.Specifications.IsSteadyState;
                // The energy source is stored twice: once as display text from TextByCulture and
                // once as the raw code. The raw code is what the switch below and any later code
                // matching compare against.
                typeX.EnergySource = TextByCulture(type1.Furnace.Equipment.EnergySource);
                typeX.EnergySourceCode = type1.Furnace.Equipment.EnergySource.Code;
                // For furnaces the unit follows the furnace's own IsSteadyState flag. Steady-state
                // gives "% " plus the steady-state label; otherwise the AFUE unit label is used.
                if (typeX.isSteadyState)
                {
                    typeX.EfficiencyUnit = string.Format("% {0}", ResourcesLibrary.ERSReports.HOISLabels.Steady_State);
                }
                else
                {
                    typeX.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.AFUEUnit;
                }
                // The description is chosen by energy-source code first and equipment-type code
                // second. Any pair not listed leaves typeX.type unassigned. For example, source
                // "2" with equipment "5" gives the condensing natural gas furnace label, and
                // source "2" with equipment "3" gives the plain natural gas furnace label. Under
                // electricity, only equipment "2" produces a description.
                switch (type1.Furnace.Equipment.EnergySource.Code)
                {
                    case "1": //electricity
                        if (type1.Furnace.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Electric_furnace;
                        break;

                    case "2": //nat. gas
                        if (type1.Furnace.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_furnace_with_pilot;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Condensing_natural_gas_furnace;
                        break;

                    case "3": //oil
                        if (type1.Furnace.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Condensing_oil_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "6")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_furnace;
                        break;

                    case "4": //propane
                        if (type1.Furnace.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_furnace_with_pilot;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Condensing_propane_furnace;
                        break;

                    // Energy-source codes 5 through 8 share one set of descriptions. Equipment
                    // codes "4" and "9" give fixed English text instead of a resource label, so
                    // those two descriptions do not change with CultureLanguage.
                    case "5": //wood or wood/pellet
                    case "6":
                    case "7":
                    case "8":

                        if (type1.Furnace.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Advanced_airtight_wood_stove;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Advanced_airtight_wood_stove;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Wood_furnace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "4")
                            typeX.type = "Conventional boiler";
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Wood_stove;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "6")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Pellet_stove;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "7")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Wood_masonry_heater;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "8")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Wood_fireplace;
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "9")
                            typeX.type = "Wood fireplace insert";
                        else if (type1.Furnace.Equipment.EquipmentType.Code == "10")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Wood_fireplace_insert;

                        break;
                }
            }
            else if (type1.Boiler != null)
            {
                // A boiler fills the same fields as a furnace, taking its efficiency, capacity and
                // energy source from the boiler's specifications and equipment.
                typeX.HeatingCoolingEquipmentType = HeatingCoolingEquipmentTypeEnum.Boiler;
                typeX.output_size = type1.Boiler.Specifications.OutputCapacity.Value;
                typeX.efficiency_level = type1.Boiler.Specifications.Efficiency;
                typeX.EnergySource = TextByCulture(type1.Boiler.Equipment.EnergySource);
                typeX.EnergySourceCode = type1.Boiler.Equipment.EnergySource.Code;
                // The efficiency unit follows the boiler's IsSteadyState flag.
                if (type1.Boiler.Specifications.IsSteadyState.Equals(true))
                {
                    typeX.EfficiencyUnit = string.Format("% {0}", ResourcesLibrary.ERSReports.HOISLabels.Steady_State);
                }
                else
                {
                    typeX.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.AFUEUnit;
                }

                typeX.efficiency_level = type1.Boiler.Specifications.Efficiency;
                // The entry's isSteadyState is set to true whatever the boiler's own flag says.
                // The unit chosen above can therefore be the AFUE label while isSteadyState is
                // true.
                typeX.isSteadyState = true;
                // Boiler descriptions use the same source-code grouping as furnaces. For codes 5
                // through 8, only equipment "4" (wood boiler) and "11" (outdoor wood boiler)
                // produce a description, and other equipment codes leave type unset.
                switch (type1.Boiler.Equipment.EnergySource.Code)
                {
                    case "1": //electricity
                        if (type1.Boiler.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Electric_boiler;
                        break;

                    case "2": //nat. gas
                        if (type1.Boiler.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_boiler_with_pilot;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Condensing_natural_gas_boiler;
                        break;

                    case "3": //oil
                        if (type1.Boiler.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Condensing_oil_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "6")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Oil_boiler;
                        break;

                    case "4": //propane
                        if (type1.Boiler.Equipment.EquipmentType.Code == "1")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_boiler_with_pilot;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "2")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "3")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Propane_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "5")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Condensing_propane_boiler;
                        break;

                    case "5": //wood or wood/pellet
                    case "6":
                    case "7":
                    case "8":

                        if (type1.Boiler.Equipment.EquipmentType.Code == "4")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Wood_boiler;
                        else if (type1.Boiler.Equipment.EquipmentType.Code == "11")
                            typeX.type = ResourcesLibrary.ERSReports.HOISLabels.Outdoor_wood_boiler;

                        break;
                }
            }
            else if (type1.ComboHeatDhw != null)
            {
                // Besides the heating output, a combination system records its tank capacity in
                // Size. Its description comes from ComboHeatDHWType, which is given the raw
                // energy-source and equipment-type codes.
                typeX.HeatingCoolingEquipmentType = HeatingCoolingEquipmentTypeEnum.ComboHeatDHW;
                typeX.output_size = type1.ComboHeatDhw.Specifications.OutputCapacity.Value;
                typeX.Size = type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value;
                typeX.efficiency_level = type1.ComboHeatDhw.Specifications.Efficiency;
                typeX.EnergySource = TextByCulture(type1.ComboHeatDhw.Equipment.EnergySource);
                typeX.EnergySourceCode = type1.ComboHeatDhw.Equipment.EnergySource.Code;

                if (type1.ComboHeatDhw.Specifications.IsSteadyState.Equals(true))
                {
                    typeX.EfficiencyUnit = string.Format("% {0}", ResourcesLibrary.ERSReports.HOISLabels.Steady_State);
                }
                else
                {
                    typeX.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.AFUEUnit;
                }
                typeX.type = ComboHeatDHWType(type1.ComboHeatDhw.Equipment.EnergySource.Code, type1.ComboHeatDhw.Equipment.EquipmentType.Code);
            }
            else if (type1.P9 != null)
            {
                // A P9 entry takes its capacity and efficiency from the P9 data instead of
                // Specifications. It uses a plain "%" unit and sets no EnergySourceCode or
                // isSteadyState.
                typeX.HeatingCoolingEquipmentType = HeatingCoolingEquipmentTypeEnum.P9;
                typeX.type = ResourcesLibrary.ERSReports.HOISLabels.P9Desc1_P9_system_type;
                // SpaceHeatingCapacity is divided by 1000 so that output_size is on the same scale
                // as the other branches. A capacity of 24000 gives an output_size of 24.
                typeX.output_size = type1.P9.SpaceHeatingCapacity / 1000;
                typeX.efficiency_level = type1.P9.SpaceHeatingEfficiency;
                typeX.EnergySource = TextByCulture(type1.P9.TestData.EnergySource);
                typeX.EfficiencyUnit = "%";
            }
            // Whichever branch ran, output_size is converted from kW through
            // Conversions.ConvertUnits with the Consumption conversion type. The value passes
            // through double and back to decimal.
            typeX.output_size_btu = (decimal)Conversions.ConvertUnits(ca.pelleria.gc.VELVARIX.HouseFileLibrary.eConversionType.Consumption, ca.pelleria.gc.VELVARIX.HouseFileLibrary.eUnitType.kW, (double)typeX.output_size);
            // The Type1 entry is added before HeatingType2 and PopulateSupplementary run.
            HouseOutput.HouseComponentsList.Heating.HeatingList.Add(typeX);
        }

        /// <summary>
        /// Maps a combination system's energy-source and equipment-type codes to a heater
        /// description. Only the gas ("2"), oil ("3") and propane ("4") sources are handled. Any
        /// other source, or an unlisted equipment code, returns string.Empty. For example, "3" with
        /// "5" gives the condensing oil heater label, while "2" with "6" gives an empty string.
        /// </summary>
        private string ComboHeatDHWType(string EnergySourceCode, string EquipmentTypeCode)
        {
            string result = string.Empty;
            switch (EnergySourceCode)
            {
                case "2":// gas
                    switch (EquipmentTypeCode)
                    {
                        // For gas and propane, equipment "1" is the with-pilot heater, "2" to "4"
                        // the plain heater and "5" the condensing heater. Oil uses its plain label
                        // for "1" to "4".
                        case "1":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_heater_with_pilot;
                            break;

                        case "2":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_heater;
                            break;

                        case "3":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_heater;
                            break;

                        case "4":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_heater;
                            break;

                        case "5":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Condensing_natural_gas_heater;
                            break;
                    }
                    break;

                case "3":// oil
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Oil_heater;
                            break;

                        case "2":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Oil_heater;
                            break;

                        case "3":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Oil_heater;
                            break;

                        case "4":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Oil_heater;
                            break;

                        case "5":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Condensing_oil_heater;
                            break;
                    }
                    break;

                case "4":// Propane
                    switch (EquipmentTypeCode)
                    {
                        case "1":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Propane_heater_with_pilot;
                            break;

                        case "2":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Propane_heater;
                            break;

                        case "3":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Propane_heater;
                            break;

                        case "4":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Propane_heater;
                            break;

                        case "5":
                            result = ResourcesLibrary.ERSReports.HOISLabels.Condensing_propane_heater;
                            break;
                    }
                    break;
            }
            return result;
        }
        #endregion
    }
}

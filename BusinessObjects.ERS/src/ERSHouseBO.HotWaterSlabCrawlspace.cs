/*
 * Turns house-file hot water, slab and crawlspace components into report entries, appending them
 * to HouseOutput.HouseComponentsList.Hotwaters and Foundations. Each populate method switches the
 * current thread's culture and UI culture to CultureLanguage before reading any label from
 * ResourcesLibrary.ERSReports.HOISLabels, so the stored type texts come out in that language, and
 * then resets both to "en-CA" at its end. Hot water entries carry a label, tank size in litres and
 * US gallons, an efficiency value and its unit, with drain water heat recovery added as its own
 * entry right after the system it belongs to. TankType turns an energy source code and a tank type
 * code into such a label. Foundation entries carry effective and nominal RSI, the same values
 * converted to US R, and exposed area in m² and ft², with crawlspace entries tagged by
 * SubCategoryType so that one ventilation case can filter them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System.Globalization;
using ca.pelleria.gc.VELVARIX.ERS;
namespace BusinessObjects.ERS
{
    public partial class ERSHouseBO
    {
        #region Subs

        /// <summary>
        /// Adds hot water entries to HouseOutput. With an empty component list it falls back to the
        /// P9 entry already in HouseOutput's heating list, so heating must be populated before this
        /// runs. Otherwise it walks the components, and each one with a Primary overwrites the
        /// locals. With several components, only values from the last one that has a Primary (and,
        /// for the secondary, the last one with a Secondary) reach the output. Entries are appended
        /// only after the loop.
        /// </summary>
        private void PopulateComponentHotWater(List<HotWater> Components, HouseFile h2k)
        {
            // hotwater1 and hotwater2 hold the primary and secondary systems. DHWDRHwater2Dhw and
            // hotwater4 hold their drain water heat recovery entries. All four live outside the
            // loop so the final appends can order them.
            ERSHouseInput.hotwater hotwater1 = null;
            ERSHouseInput.hotwater hotwater2 = null;
            ERSHouseInput.hotwater hotwater4 = null;
            ERSHouseInput.hotwater DHWDRHwater2Dhw = null;
            // Labels read below resolve in CultureLanguage. The label comparison against
            // Electric_add_on_heat_pump further down depends on reading and comparing in this same
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
            var labelEF = ResourcesLibrary.ERSReports.HOISLabels.EF;
            bool checkEF = false;
            // Without hot water components, the only source left is a combined P9 system already
            // listed under heating. When none is found, nothing is added.
            if (Components.Count == 0)
            {
                var Element = HouseOutput.HouseComponentsList.Heating.HeatingList.Find(x => x.HeatingCoolingEquipmentType == ERSHouseInput.HeatingCoolingEquipmentTypeEnum.P9);
                if (Element != null)
                {
                    // Copies type, efficiency, size and unit from the heating entry. size_gal is
                    // not filled on this path.
                    hotwater1 = new ERSHouseInput.hotwater();
                    hotwater1.type = Element.type;
                    hotwater1.efficiency_level = Element.efficiency_level;
                    hotwater1.size_l = Element.Size;
                    hotwater1.EfficiencyUnit = Element.EfficiencyUnit;
                    this.HouseOutput.HouseComponentsList.Hotwaters.Add(hotwater1);
                }
            }
            else
            {

                // Created before the loop, so hotwater1 is never null in this branch. An entry is
                // still appended even when no component has a Primary.
                hotwater1 = new ERSHouseInput.hotwater();
                foreach (var h in Components)
                {

                    #region HotWaterPrimary


                    if (h.Primary != null)
                    {
                        hotwater1 = new ERSHouseInput.hotwater();
                        // The raw energy factor code is kept on the entry whatever branch below
                        // fills the rest.
                        hotwater1.EnergyFactor = h.Primary.EnergyFactor.Code;
                        // A P9 system wins over the primary's own energy source. size_l = -1 marks
                        // that no tank size applies, and the efficiency comes from the P9 water
                        // heating performance factor. No unit or gallon size is set on this path.
                        if (h2k.House.HeatingCooling.Type1.P9 != null)
                        {
                            hotwater1.type = ResourcesLibrary.ERSReports.HOISLabels.P9Desc1_P9_system_type;
                            hotwater1.size_l = -1;
                            hotwater1.efficiency_level = h2k.House.HeatingCooling.Type1.P9.WaterHeatingPerformanceFactor;
                        }
                        else if (h.Primary.EnergySource.Code == "12"
                            || h.Primary.EnergySource.Code == "13"
                            || h.Primary.EnergySource.Code == "14")
                        {
                            //no tank type in data, taken from the combined space and water heating system
                            var combo = h2k.House.HeatingCooling.Type1;
                            // Energy source codes 12, 13 and 14 take their label from the combined
                            // space and water heating equipment, so ComboHeatDhw must be present
                            // here. The tank volume and energy factor still come from the primary.
                            hotwater1.type = ComboHeatDHWType(combo.ComboHeatDhw.Equipment.EnergySource.Code, combo.ComboHeatDhw.Equipment.EquipmentType.Code);
                            hotwater1.efficiency_level = h.Primary.EnergyFactor.Value;
                            hotwater1.size_l = h.Primary.TankVolume.Value;
                            // Litres are converted to US gallons for display, e.g. 180 L gives
                            // about 47.6 gal.
                            hotwater1.size_gal = (decimal)Conversions.LitresToGallonsUS((double)hotwater1.size_l);
                            checkEF = h.Primary.EnergyFactor.isUniform;
                            // A uniform energy factor is shown with the UEF label, otherwise with
                            // the EF label.
                            hotwater1.EfficiencyUnit = (checkEF ? ResourcesLibrary.ERSReports.HOISLabels.UEF : ResourcesLibrary.ERSReports.HOISLabels.EF);
                        }
                        else
                        {
                            // When a combined system exists but the source code is not 12 to 14,
                            // the entry is only labelled as provided by that system. Its numeric
                            // code is taken from the combined system's energy source.
                            if (h2k.House.HeatingCooling.Type1.ComboHeatDhw != null)
                            {
                                hotwater1.type = ResourcesLibrary.ERSReports.HOISLabels.Provided_By_Combo_Heating_DHW_System;
                                hotwater1.code = StringToInt(h2k.House.HeatingCooling.Type1.ComboHeatDhw.Equipment.EnergySource.Code);
                            }
                            else
                            {
                                // Plain tanks get their label from TankType. An unknown pair of
                                // codes yields an empty type.
                                hotwater1.type = TankType((h.Primary.EnergySource.Code), (h.Primary.TankType.Code));
                                hotwater1.code = StringToInt((h.Primary.EnergySource.Code));
                            }
                            hotwater1.size_l = h.Primary.TankVolume.Value;
                            hotwater1.size_gal = (decimal)Conversions.LitresToGallonsUS((double)hotwater1.size_l);

                            // Energy source "6" is solar, whose rating is in megajoules and is
                            // shown in gigajoules, e.g. a rating of 5000 becomes 5 GJ.
                            if (h.Primary.EnergySource.Code == "6")
                            {
                                hotwater1.efficiency_level = (decimal)Conversions.MegaJoulesToGigaJoules((double)h.Primary.Solar.Rating);
                                hotwater1.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.GJ;
                            }
                            else if (h.Primary.EnergyFactor.Code == "3")
                            {
                                // Energy factor code "3" reports thermal efficiency as a
                                // percentage instead of an energy factor.
                                hotwater1.efficiency_level = h.Primary.EnergyFactor.ThermalEfficiency;
                                hotwater1.EfficiencyUnit = "%";

                            }
                            else
                            {
                                // The remaining cases show the energy factor value, labelled UEF
                                // or EF by its isUniform flag.
                                hotwater1.efficiency_level = h.Primary.EnergyFactor.Value;
                                checkEF = h.Primary.EnergyFactor.isUniform;
                                hotwater1.EfficiencyUnit = (checkEF ? ResourcesLibrary.ERSReports.HOISLabels.UEF : ResourcesLibrary.ERSReports.HOISLabels.EF);


                                // Only an add-on heat pump with energy factor code "1" also gets a
                                // COP. That COP is read from the ERS program's result set, not
                                // from the house file.
                                if (h.Primary.EnergyFactor.Code == "1")
                                {
                                    if (hotwater1.type == ResourcesLibrary.ERSReports.HOISLabels.Electric_add_on_heat_pump)
                                    {
                                        hotwater1.DHWHPcop_level = ersProgram.ErsResults.Tsv.DHWHPcop.Value;
                                    }
                                }
                            }


                            // Drain water heat recovery becomes a separate row. It has size_l = -1
                            // and size_gal = 0 because it has no tank, and its effectiveness is
                            // shown as a percentage. This is reached only for primaries that are
                            // neither P9 nor combo codes 12 to 14.
                            if (h.Primary.HasDrainWaterHeatRecovery)
                            {

                                DHWDRHwater2Dhw = new ERSHouseInput.hotwater();
                                DHWDRHwater2Dhw.type = ResourcesLibrary.ERSReports.HOISLabels.DWHRDesc_Drain_water_heat_recovery;
                                DHWDRHwater2Dhw.efficiency_level = h.Primary.DrainWaterHeatRecovery.Effectiveness;
                                DHWDRHwater2Dhw.EfficiencyUnit = "%";
                                DHWDRHwater2Dhw.size_l = -1;
                                DHWDRHwater2Dhw.size_gal = 0;
                            }
                        }
                        #endregion

                        #region HotWaterSecondary

                        // Sits inside the Primary check, so a Secondary on a component without a
                        // Primary is never read.
                        if (h.Secondary != null)
                        {

                            hotwater2 = new ERSHouseInput.hotwater();

                            hotwater2.EnergyFactor = h.Secondary.EnergyFactor.Code;

                            // The secondary's numeric code is parsed from its energy factor code,
                            // whereas the primary's is parsed from an energy source code.
                            hotwater2.code = StringToInt(h.Secondary.EnergyFactor.Code);

                            // The secondary is always labelled through TankType. It never looks at
                            // P9 or combined systems.
                            hotwater2.type = TankType((h.Secondary.EnergySource.Code), (h.Secondary.TankType.Code));
                            hotwater2.size_l = h.Secondary.TankVolume.Value;
                            hotwater2.size_gal = (decimal)Conversions.LitresToGallonsUS((double)hotwater2.size_l);



                            // Solar, thermal efficiency and energy factor cases follow the same
                            // rules and units as for the primary.
                            if (h.Secondary.EnergySource.Code == "6")
                            {
                                hotwater2.efficiency_level = (decimal)Conversions.MegaJoulesToGigaJoules((double)h.Secondary.Solar.Rating);
                                hotwater2.EfficiencyUnit = ResourcesLibrary.ERSReports.HOISLabels.GJ;
                            }
                            else if (h.Secondary.EnergyFactor.Code == "3")
                            {
                                hotwater2.efficiency_level = h.Secondary.EnergyFactor.ThermalEfficiency;
                                hotwater2.EfficiencyUnit = "%";

                            }
                            else
                            {
                                hotwater2.efficiency_level = h.Secondary.EnergyFactor.Value;
                                checkEF = h.Secondary.EnergyFactor.isUniform;
                                hotwater2.EfficiencyUnit = (checkEF ? ResourcesLibrary.ERSReports.HOISLabels.UEF : ResourcesLibrary.ERSReports.HOISLabels.EF);

                            }

                            if (h.Secondary.HasDrainWaterHeatRecovery)
                            {

                                // Recovery for the secondary uses its own entry, with the same -1
                                // litre and 0 gallon markers.
                                hotwater4 = new ERSHouseInput.hotwater();
                                hotwater4.type = ResourcesLibrary.ERSReports.HOISLabels.DWHRDesc_Drain_water_heat_recovery;
                                hotwater4.efficiency_level = h.Secondary.DrainWaterHeatRecovery.Effectiveness;
                                hotwater4.EfficiencyUnit = "%";
                                hotwater4.size_l = -1;
                                hotwater4.size_gal = 0;
                            }
                        }
                        #endregion
                    }
                }

                // Appends in a fixed order: primary, its recovery entry, secondary, its recovery
                // entry. A recovery entry is only appended together with the system it belongs to.
                if (hotwater1 != null)
                {
                    this.HouseOutput.HouseComponentsList.Hotwaters.Add(hotwater1);
                    if (DHWDRHwater2Dhw != null)
                    {
                        this.HouseOutput.HouseComponentsList.Hotwaters.Add(DHWDRHwater2Dhw);
                    }
                }
                if (hotwater2 != null)
                {
                    this.HouseOutput.HouseComponentsList.Hotwaters.Add(hotwater2);
                    if (hotwater4 != null)
                    {
                        this.HouseOutput.HouseComponentsList.Hotwaters.Add(hotwater4);
                    }
                }
            }
            // Both cultures are set to "en-CA" on exit, not restored to whatever they were before
            // the call.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }
        /// <summary>
        /// Returns the label for an energy source code and a tank type code, e.g. ("2", "5") gives
        /// Natural_gas_tankless. Any code pair not listed returns string.Empty. Source "7" passes
        /// both codes on to ComboHeatDHWType.
        /// </summary>
        private string TankType(string EnergySourceCode, string TankTypeCode)
        {
            string type = string.Empty;
            switch (EnergySourceCode)
            {
                case "1": //electricity
                    switch (TankTypeCode)
                    {
                        // Electric tank codes "2" and "3" both map to the same storage tank label.
                        case "2":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Electric_storage_tank;
                            break;
                        case "3":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Electric_storage_tank;
                            break;
                        case "4":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Electric_tankless_water_heater;
                            break;
                        case "5":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Electric_tankless_heat_pump;
                            break;
                        case "6":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Electric_heat_pump;
                            break;
                        case "7":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Electric_add_on_heat_pump;
                            break;
                    }
                    break;
                // Natural gas covers tank codes "2" to "12", each with its own label.
                case "2": //natural gas
                    switch (TankTypeCode)
                    {
                        case "2":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_storage_tank;
                            break;
                        case "3":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_storage_tank_with_pilot;
                            break;
                        case "4":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_tankless_coil;
                            break;
                        case "5":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_tankless;
                            break;
                        case "6":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_tankless_with_pilot;
                            break;

                        case "7":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_power_vented_storage_tank;
                            break;
                        case "8":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_power_vented_storage_tank_with_pilot;
                            break;
                        case "9":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_direct_vented_storage_tank;
                            break;
                        case "10":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_direct_vented_storage_tank_with_pilot;
                            break;
                        case "11":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_condensing_storage_tank;
                            break;
                        case "12":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Natural_gas_condensing_tankless;
                            break;
                    }
                    break;
                // Oil lists only tank codes "2" and "3". Any other oil tank code gives an empty
                // label.
                case "3":  // Oil
                    switch (TankTypeCode)
                    {
                        case "2":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Oil_fired_storage_tank;
                            break;
                        case "3":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Oil_type_tankless_coil;
                            break;
                    }
                    break;

                // Propane "9" and "10" map to the same power vented labels as "7" and "8".
                case "4":  // Propane
                    switch (TankTypeCode)
                    {
                        case "2":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_storage_tank;
                            break;
                        case "3":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_storage_tank_with_pilot;
                            break;
                        case "4":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_tankless_coil;
                            break;
                        case "5":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_tankless;
                            break;
                        case "6":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_tankless_with_pilot;
                            break;
                        case "7":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_power_vented_storage_tank;
                            break;
                        case "8":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_power_vented_storage_tank_with_pilot;
                            break;
                        case "9":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_power_vented_storage_tank;
                            break;
                        case "10":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_power_vented_storage_tank_with_pilot;
                            break;
                        case "11":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_condensing_storage_tank;
                            break;
                        case "12":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Propane_condensing_tankless;
                            break;
                    }
                    break;

                // Source codes "5", "8", "9" and "10" share one wood table.
                case "5":  // WOOD
                case "8":  // WOOD
                case "9":  // WOOD
                case "10":  // WOOD
                    switch (TankTypeCode)
                    {
                        case "2":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Wood_fireplace;
                            break;
                        case "3":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Wood_stove_water_coil;
                            break;
                        case "4":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Indoor_wood_boiler;
                            break;
                        case "5":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Outdoor_wood_boiler;
                            break;
                        case "6":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Wood_fired_water_storage_tank;
                            break;
                    }
                    break;

                // Solar maps only tank code "2".
                case "6":  // Solar
                    switch (TankTypeCode)
                    {
                        case "2":
                            type = ResourcesLibrary.ERSReports.HOISLabels.Solar_domestic_water_heater;
                            break;
                    }
                    break;

                case "7":  // combination system
                    type = ComboHeatDHWType(EnergySourceCode, TankTypeCode);
                    break;
            }

            return type;
        }

        #region Foundation
        /// <summary>
        /// Adds one foundation entry for a slab when it has a floor and adds nothing otherwise. The
        /// entry is recreated at the start of the floor branch, so the id and SubCategory set just
        /// above are not carried into the added entry.
        /// </summary>
        private void PopulateComponentSlab(Slab component, HouseFile h2k)
        {
            ERSHouseInput.foundation f = new ERSHouseInput.foundation();
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
            f.id = (int)component.Id;
            f.SubCategory = "Slab";
            if (component.Floor != null)
            {
                f = new ERSHouseInput.foundation();
                f.type = component.Label + " " + ResourcesLibrary.ERSReports.HOISLabels.Slab_basement; ;
                // Without insulation added to the slab, both RSI values are set to -1 and the R
                // values keep their defaults.
                if (component.Floor.Construction.AddedToSlab == null)
                {
                    f.nominal_rsi = -1;
                    f.effective_rsi = -1;
                }
                else
                {
                    f.effective_rsi = component.Floor.Construction.AddedToSlab.RValue;
                    // Effective R is converted unrounded, while nominal R below is rounded to one
                    // decimal.
                    f.effective_r = Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, f.effective_rsi);
                    f.nominal_rsi = component.Floor.Construction.AddedToSlab.NominalInsulation;
                    f.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, f.nominal_rsi), 1);
                }
                // A rectangular floor's area is length times width, e.g. 10 m by 8 m gives 80 m²,
                // about 861 ft². Otherwise the stored area is used.
                if (component.Floor.Measurements.IsRectangular)
                {
                    f.exposed_area_m2 = component.Floor.Measurements.Length * component.Floor.Measurements.Width;
                }
                else
                {
                    f.exposed_area_m2 = component.Floor.Measurements.Area;
                }
                f.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US, f.exposed_area_m2);
                HouseOutput.HouseComponentsList.Foundations.Add(f);
            }
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");

        }
        /// <summary>
        /// Picks a wall material label from the second character of the configuration type code:
        /// 'C' gives concrete, 'W' gives wood, 'B' gives concrete and wood. Any other character
        /// returns string.Empty. A code shorter than two characters makes Substring throw
        /// ArgumentOutOfRangeException, and a null code throws NullReferenceException.
        /// </summary>
        public string ComponentTypeWalls(string type)
        {
            string response = string.Empty;
            if (type.Substring(1, 1) == "C")
            {
                response = ResourcesLibrary.ERSReports.HOISLabels.Walls_concrete;
            }
            else if (type.Substring(1, 1) == "W")
            {
                response = ResourcesLibrary.ERSReports.HOISLabels.Walls_wood;

            }
            else if (type.Substring(1, 1) == "B")
            {
                response = ResourcesLibrary.ERSReports.HOISLabels.Walls_concrete_wood;

            }
            return response;
        }
        /// <summary>
        /// Adds crawlspace entries in this order: a wall entry, a floor above crawlspace entry, a
        /// crawlspace floor entry, then one header entry per FloorHeader child. The ventilation
        /// code "2" filter runs between the floor entries and the headers, so headers are never
        /// removed by it.
        /// </summary>
        private void PopulateComponentCrawlspace(Crawlspace component, HouseFile h2k)
        {
            // Marks where this crawlspace's entries begin, so the later filter leaves entries from
            // earlier components alone.
            int foundationsBefore = HouseOutput.HouseComponentsList.Foundations.Count;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);

            // A wall entry is made only when the wall has at least one composite section.
            if (component.Wall != null && component.Wall.Construction.Type.Composite.Count > 0)
            {

                ERSHouseInput.foundation f = new ERSHouseInput.foundation();
                f.id = (int)component.Id;
                f.SubCategory = "Crawlspace";
                // The label is the component label plus the material text from the configuration
                // type code.
                f.type = component.Label + " " + ComponentTypeWalls(component.Configuration.Type);
                f.effective_rsi = component.Wall.Construction.Type.EffectiveRsiValue(0);
                // For ventilation code "2", the concrete text is dropped from the label. Otherwise
                // it is replaced with the generic walls label. Wood labels pass through unchanged.
                f.type = string.Equals(component.VentilationType.Code, "2") ? f.type.Replace(ResourcesLibrary.ERSReports.HOISLabels.Walls_concrete, string.Empty).Trim()
                : f.type.Replace(ResourcesLibrary.ERSReports.HOISLabels.Walls_concrete, ResourcesLibrary.ERSReports.HOISLabels.Walls).Trim();

                f.effective_r = Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, f.effective_rsi);
                f.nominal_rsi = component.Wall.Construction.Type.NominalInsulation;
                // Nominal R is rounded to one decimal. Effective R above is not.
                f.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, f.nominal_rsi), 1);
                f.composition = true;


                //Loop Through Composites & Populate

                foreach (RsiSection section in component.Wall.Construction.Type.Composite)
                {
                    // Each RSI section becomes a composite row. A single section reuses the wall
                    // label. Several sections are told apart by appending the crawlspace label and
                    // the section's rank in parentheses.
                    var composit = new ERSHouseInput.Section(section);
                    if (component.Wall.Construction.Type.Composite.Count == 1)
                    {
                        composit.Type = f.type;

                    }
                    else
                    {
                        composit.Type = string.Format("{0} {1}({2})", f.type, ResourcesLibrary.ERSReports.HOISLabels.Crawlspace, composit.Rank);
                    }
                    f.Composite.Add(composit);
                }

                //Populate Wall Properties

                if (component.ExposedSurfacePerimeter == null || (component.ExposedSurfacePerimeter.GetValueOrDefault() == new Decimal()) && component.ExposedSurfacePerimeter.HasValue)
                {
                    // With no exposed perimeter, or a perimeter of zero, wall area is worked out
                    // from the floor. For a rectangle it is 2 × (length + width) × wall height,
                    // e.g. a 10 m by 8 m floor with 1.2 m walls gives 36 × 1.2 = 43.2 m².
                    if (component.Floor.Measurements.IsRectangular)
                    {
                        f.exposed_area_m2 = ((component.Floor.Measurements.Length) +
                                                (component.Floor.Measurements.Width)) *
                                                new Decimal(2) * component.Wall.Measurements.Height;
                        f.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US,
                            f.exposed_area_m2);

                    }
                    else
                    {
                        // A non-rectangular floor uses its perimeter times wall height instead.
                        f.exposed_area_m2 = component.Floor.Measurements.Perimeter * component.Wall.Measurements.Height;
                        f.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US,
                            f.exposed_area_m2);
                    }
                }
                else
                {
                    // A given exposed perimeter wins, e.g. 30 m × 1.2 m = 36 m². The nullable
                    // product is cast back to decimal.
                    f.exposed_area_m2 = (decimal)(component.ExposedSurfacePerimeter * component.Wall.Measurements.Height);
                    f.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US, f.exposed_area_m2);
                }
                // The "wallsCrawlspace" tag is what the ventilation filter below uses to tell this
                // entry apart from the floor above.
                f.SubCategoryType = "wallsCrawlspace";
                f.SubCategory = "Crawlspace";
                HouseOutput.HouseComponentsList.Foundations.Add(f);


            }

            // A floor yields two entries: the floor above the crawlspace, and the crawlspace floor
            // slab itself.
            if (component.Floor != null)
            {

                ERSHouseInput.foundation foundation = new ERSHouseInput.foundation();
                foundation.id = (int)component.Id;
                foundation.SubCategory = "Crawlspace";
                foundation.type = string.Format("{0} {1}", component.Label, ResourcesLibrary.ERSReports.HOISLabels.Floor_above_crawl_space);
                foundation.SubCategoryType = "floorAboveCrawlspace";
                foundation.SubCategory = "Crawlspace";
                // The floor above reads the FloorsAbove construction. Its nominal RSI is rounded
                // to one decimal before being converted, so nominal R is derived from the rounded
                // value.
                foundation.effective_rsi = component.Floor.Construction.FloorsAbove.RValue;
                foundation.effective_r = Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, foundation.effective_rsi);
                foundation.nominal_rsi = Math.Round(component.Floor.Construction.FloorsAbove.NominalInsulation, 1);
                foundation.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, foundation.nominal_rsi), 1);

                // Both floor entries share the same area rule: length × width when rectangular,
                // otherwise the stored area.
                if (component.Floor.Measurements.IsRectangular)
                {
                    foundation.exposed_area_m2 = (decimal)(component.Floor.Measurements.Length *
                                                component.Floor.Measurements.Width);
                }
                else
                {
                    foundation.exposed_area_m2 = (decimal)component.Floor.Measurements.Area;
                }

                foundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US, foundation.exposed_area_m2);
                HouseOutput.HouseComponentsList.Foundations.Add(foundation);

                // The slab entry gets no id. Without insulation added to the slab, its RSI and R
                // values stay at their defaults instead of the -1 marker used for plain slabs.
                foundation = new ERSHouseInput.foundation();
                foundation.type = string.Format("{0} {1}", component.Label, ResourcesLibrary.ERSReports.HOISLabels.Slab_crawlspace);
                foundation.SubCategoryType = "crawlspaceFloor";
                foundation.SubCategory = "Crawlspace";

                if (component.Floor.Construction.AddedToSlab != null)
                {
                    foundation.effective_rsi = component.Floor.Construction.AddedToSlab.RValue;
                    foundation.effective_r = Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, foundation.effective_rsi);
                    foundation.nominal_rsi = component.Floor.Construction.AddedToSlab.NominalInsulation;
                    foundation.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, foundation.nominal_rsi), 1);
                }

                if (component.Floor.Measurements.IsRectangular)
                {
                    foundation.exposed_area_m2 = (decimal)(component.Floor.Measurements.Length * component.Floor.Measurements.Width);
                }
                else
                {
                    foundation.exposed_area_m2 = (decimal)component.Floor.Measurements.Area;
                }

                foundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US, foundation.exposed_area_m2);
                this.HouseOutput.HouseComponentsList.Foundations.Add(foundation);
            }
            // For ventilation code "2", only this crawlspace's items are filtered, and of those
            // only floor-above-crawlspace entries survive. Items added earlier by other
            // components are kept.
            if (HouseOutput.HouseComponentsList.Foundations.Count > 0 && string.Equals(component.VentilationType.Code, "2"))
            {
                // The index-aware Where keeps positions below foundationsBefore. For example, with
                // 3 earlier entries plus wall (3), floor above (4) and slab (5), the list becomes
                // entries 0 to 2 plus entry 4. The list is replaced by a new one, not filtered in
                // place.
                HouseOutput.HouseComponentsList.Foundations = HouseOutput.HouseComponentsList.Foundations.Where((i, idx) => idx < foundationsBefore || i.SubCategoryType == "floorAboveCrawlspace").ToList();
            }

            //Loop for Components in Component (aka floor / header)
            foreach (var b in component.Components)
            {
                // Each FloorHeader child becomes a header entry carrying the crawlspace's id. Its
                // area is the header perimeter times its height, and nominal R here is not
                // rounded, unlike the other entries.
                if (b is FloorHeader)
                {
                    ERSHouseInput.foundation foundation = new ERSHouseInput.foundation();
                    foundation.id = (int)component.Id;
                    foundation.SubCategory = "Crawlspace";
                    var h = (FloorHeader)b;
                    foundation.type = string.Format("{0} {1}", h.Label, ResourcesLibrary.ERSReports.HOISLabels.Header);
                    foundation.effective_rsi = h.Construction.Type.RValue;
                    foundation.effective_r = Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, foundation.effective_rsi);
                    foundation.nominal_rsi = h.Construction.Type.NominalInsulation;
                    foundation.nominal_r = Conversions.ConvertUnits(eConversionType.r_USI, eUnitType.US, foundation.nominal_rsi);
                    foundation.exposed_area_m2 = h.Measurements.Perimeter * h.Measurements.Height;
                    foundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.Area_m2_ft2, eUnitType.US, foundation.exposed_area_m2);
                    HouseOutput.HouseComponentsList.Foundations.Add(foundation);

                }
            }
            // Resets both cultures to "en-CA" once all entries for this crawlspace are added.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");

        }
        #endregion

        #endregion
    }
}

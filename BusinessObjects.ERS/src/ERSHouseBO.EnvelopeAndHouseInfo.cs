/*
 * Fills the report model HouseOutput from a house file (h2k) and the ERS calculation results held
 * in ersProgram. PopulateComponentFloor, PopulateComponentCeiling, PopulateComponentWall,
 * PopulateComponentWindow, RenewableSourcePopulate, EnergySourcesPopulate and HouseInfo all follow
 * one pattern: switch the thread culture to CultureLanguage, read values, convert RSI and area to
 * imperial units, write into HouseOutput, then set the culture to en-CA. Floors, ceilings and
 * walls are appended one entry per call, while windows are merged by type code and rounded RSI
 * into shared entries with running area totals. The renewable and energy-source sections turn
 * result figures into gigajoules and fuel-specific units. TextByCulture supplies the French or
 * English text of coded values for all of them.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System;
using System.Linq;
using System.Threading;

namespace BusinessObjects.ERS
{
    public partial class ERSHouseBO
    {
        /// <summary>
        /// Adds one floor entry per call, with no merging of repeats. The effective and nominal RSI
        /// are both copied and converted to R, and the area is converted from m² to ft².
        /// </summary>
        private void PopulateComponentFloor(Floor Component, HouseFile h2k)
        {
            ERSHouseInput.floor floor = new ERSHouseInput.floor();
            // The culture is switched so that any culture-dependent text or formatting done here
            // follows the report language. The two lines at the end set en-CA rather than
            // restoring whatever culture was active on entry.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

            floor.effective_rsi = Component.Construction.Type.RValue;
            floor.effective_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, floor.effective_rsi);
            floor.nominal_rsi = Component.Construction.Type.NominalInsulation;
            floor.nominal_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, floor.nominal_rsi);
            floor.area_m2 = Component.Measurements.Area;
            floor.area_ft2 = Conversions.ConvertUnits(eConversionType.area_m2_to_ft2, eUnitType.native, floor.area_m2);
            // A reference to a code-library entry takes priority. When IdRef is null, the
            // construction's own Code is recorded as the type code instead.
            if (Component.Construction.Type.IdRef != null)
                floor.type_cd = Component.Construction.Type.IdRef;
            else
                floor.type_cd = Component.Construction.Type.Code;
            floor.name = Component.Label;
            floor.id = (int)Component.Id;

            // The list is appended in call order, so the same floor passed twice appears twice.
            HouseOutput.HouseComponentsList.Floors.Add(floor);

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }
        /// <summary>
        /// Mirrors the floor logic, but the RSI values come from CeilingType, while the type text
        /// and code come from Construction.Type. Unlike floors, only Code is used for type_cd and
        /// IdRef is never consulted.
        /// </summary>
        private void PopulateComponentCeiling(Ceiling Component, HouseFile h2k)
        {
            ERSHouseInput.ceiling ceiling = new ERSHouseInput.ceiling();
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

            ceiling.effective_rsi = Component.Construction.CeilingType.RValue;
            ceiling.effective_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, ceiling.effective_rsi);
            ceiling.nominal_rsi = Component.Construction.CeilingType.NominalInsulation;
            ceiling.nominal_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, ceiling.nominal_rsi);
            ceiling.area_m2 = Component.Measurements.Area;
            ceiling.area_ft2 = Conversions.ConvertUnits(eConversionType.area_m2_to_ft2, eUnitType.native, ceiling.area_m2);
            // TextByCulture picks French or English from CultureLanguage, so the ceiling type text
            // matches the report language.
            ceiling.type = this.TextByCulture(Component.Construction.Type);
            ceiling.type_cd = Component.Construction.Type.Code;
            ceiling.name = Component.Label;
            ceiling.id = (int)Component.Id;

            HouseOutput.HouseComponentsList.Ceilings.Add(ceiling);
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }
        /// <summary>
        /// Builds a wall entry whose type text is either the label alone or the label plus the size
        /// and structure texts of a standard library code. The area is derived from height and
        /// perimeter rather than read directly.
        /// </summary>
        private void PopulateComponentWall(Wall component, HouseFile h2k)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

            ERSHouseInput.wall wall = new ERSHouseInput.wall();

            wall.effective_rsi = component.Construction.Type.RValue;
            wall.effective_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, wall.effective_rsi);
            wall.nominal_rsi = component.Construction.Type.NominalInsulation;
            wall.nominal_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, wall.nominal_rsi);

            // When there is no library reference, the wall's own label serves as its type
            // description.
            if (((Construction)component.Construction).Type.IdRef == null)
            {
                wall.type = component.Label;
            }
            else
            {
                // Finds the referenced code in the wall code library by id. When nothing matches,
                // wall.type is never assigned and keeps its default value.
                var code = h2k.Codes.Wall.AllCodes.Where(v => v.Id == component.Construction.Type.IdRef).FirstOrDefault();

                if (code != null)
                {
                    // Standard codes with layers get a composed description, while user-defined
                    // codes and standard codes without layers fall back to the label. A code of
                    // any other kind leaves wall.type unassigned.
                    if (code is ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent.Standard)
                    {
                        ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent.Standard standard = (ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent.Standard)code;
                        if (standard != null && standard.Layers != null)
                        {
                            // This checks the thread culture name for exactly "fr-CA", whereas
                            // TextByCulture only checks that CultureLanguage starts with "fr". The
                            // replace edits the shared library code object itself, so the "mm"
                            // test keeps a second wall using the same code from adding the units
                            // again.
                            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "fr-CA" && !standard.Layers.ComponentTypeSize.FrenchText.Contains("mm"))
                            {
                                // Every "(" becomes "mm (" and every ")" becomes " po)". For
                                // example, "38x89 (2x4)" turns into "38x89mm (2x4 po)".
                                standard.Layers.ComponentTypeSize.FrenchText = standard.Layers.ComponentTypeSize.FrenchText.Replace("(", "mm (").Replace(")", " po)");
                            }
                            // The result has the shape "label: size structure", with both texts in
                            // the report language.
                            wall.type = string.Format("{0}: {1} {2}", component.Label, TextByCulture(standard.Layers.ComponentTypeSize), TextByCulture(standard.Layers.StructureType));
                        }
                        else
                        {
                            wall.type = component.Label;
                        }
                    }
                    else if (code is ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent.UserDefined)
                    {
                        wall.type = component.Label;
                    }
                }
            }
            // Wall area is height times perimeter, for example 2.4 × 40 = 96. Any openings in the
            // wall are not subtracted here.
            wall.area_m2 = component.Measurements.Height * component.Measurements.Perimeter;
            wall.area_ft2 = Conversions.ConvertUnits(eConversionType.area_m2_to_ft2, eUnitType.native, wall.area_m2); ;
            wall.id = (int)component.Id;

            HouseOutput.HouseComponentsList.Walls.Add(wall);
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }
        /// <summary>
        /// Adds or merges a window entry. Windows with the same type code and the same RSI rounded
        /// to two decimals share one entry, whose area and count accumulate. WindowsTotalM2 and
        /// WindowsTotalFt2 grow by every window, whether it is merged or added.
        /// </summary>
        private void PopulateComponentWindow(Window Component, HouseFile h2k)
        {
            ERSHouseInput.window window = new ERSHouseInput.window();
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);
            string sNumberPanes = string.Empty;
            string sLowEmissivity = string.Empty;
            string sFrameMaterialType = string.Empty;
            window.name = Component.Label;
            window.id = (int)Component.Id;

            window.number = (int)Component.Number;
            window.isEnergyStar = Component.Construction.EnergyStar;

            // Height and width are divided by 1000 before multiplying, then scaled by the count of
            // identical windows. For example, 1200 × 1500 with Number 2 gives 1.2 × 1.5 × 2 = 3.6.
            window.area_m2 = (Component.Measurements.Height / 1000) * (Component.Measurements.Width / 1000) * Component.Number;
            window.area_ft2 = Conversions.ConvertUnits(eConversionType.area_m2_to_ft2, eUnitType.native, window.area_m2);
            window.effective_rsi = Component.Construction.Type.RValue;
            window.effective_r = Conversions.ConvertUnits(eConversionType.temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu, eUnitType.native, window.effective_rsi);
            // The U-factor is the reciprocal of the resistance in each unit system, so an RSI of
            // 0.5 gives a U-factor of 2.0.
            window.ufactor_w_m2_c = 1 / window.effective_rsi;
            window.ufactor_btu_ft2_f = 1 / window.effective_r;

            // User defined windows etc here
            Code codeForCheck = h2k.Codes.Window.AllCodes.Where(v => v.Id == Component.Construction.Type.IdRef).FirstOrDefault();
            // Only a user-defined code uses the label. A standard code, or no code found at all
            // (null is not UserDefined), takes the composed frame, panes and low-E description
            // below.
            if (codeForCheck is ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent.UserDefined)
            {
                window.type = Component.Label;
            }
            else
            {
                bool isFrenchCulture = false;
                if (Thread.CurrentThread.CurrentCulture.Name.Equals("fr-CA"))
                {
                    isFrenchCulture = true;
                }
                // The low-E answer is compared case-insensitively with "NO" and "YES". Any other
                // answer leaves sLowEmissivity empty, so the type text ends in ", ".
                if (Component.Construction.isLowEmissivity(false).ToUpper().Equals("NO"))
                {
                    sLowEmissivity = ResourcesLibrary.ERSReports.HOISLabels.No_low_E;
                }
                else if (Component.Construction.isLowEmissivity(false).ToUpper().Equals("YES"))
                {
                    sLowEmissivity = ResourcesLibrary.ERSReports.HOISLabels.Low_E;
                }
                sNumberPanes = Component.Construction.numberPanes(isFrenchCulture);
                // The frame text has " -" turned into "," so it reads as part of the
                // comma-separated description.
                sFrameMaterialType = Component.Construction.frameMaterialType(isFrenchCulture).Replace(" -", ",");
                // The shape is "frame, panes, low-E", with the pane and frame texts chosen by the
                // French flag above.
                window.type = string.Format("{0}, {1}, {2}", sFrameMaterialType, sNumberPanes, sLowEmissivity);

            }
            window.type_cd = Component.Construction.Type.IdRef;
            // RSI values are compared after rounding to two decimals. For example, 0.438 and 0.444
            // both become 0.44 and so merge; decimal Math.Round rounds halves to even, so 0.445
            // also becomes 0.44.
            ERSHouseInput.window tempWindow = HouseOutput.HouseComponentsList.Windows.FirstOrDefault(x => x.type_cd == window.type_cd && Math.Round(Convert.ToDecimal(x.effective_rsi), 2) == Math.Round(Convert.ToDecimal(window.effective_rsi), 2));

            // On a match, the RSI, R and U values are overwritten by the new window's values,
            // which agree to two decimals. Area and count are summed, while the first window's
            // name, id and type text are kept.
            if (tempWindow != null)
            {
                tempWindow.effective_r = window.effective_r;
                tempWindow.effective_rsi = window.effective_rsi;
                tempWindow.ufactor_btu_ft2_f = window.ufactor_btu_ft2_f;
                tempWindow.ufactor_w_m2_c = window.ufactor_w_m2_c;
                tempWindow.area_ft2 = tempWindow.area_ft2 + window.area_ft2;
                tempWindow.area_m2 = tempWindow.area_m2 + window.area_m2;
                // Both branches add to the totals, so WindowsTotalM2 and WindowsTotalFt2 always
                // cover every window passed in.
                HouseOutput.HouseComponentsList.WindowsTotalM2 += window.area_m2;
                HouseOutput.HouseComponentsList.WindowsTotalFt2 += window.area_ft2;
                tempWindow.number = tempWindow.number + window.number;
            }
            else
            {
                HouseOutput.HouseComponentsList.WindowsTotalM2 += window.area_m2;
                HouseOutput.HouseComponentsList.WindowsTotalFt2 += window.area_ft2;
                HouseOutput.HouseComponentsList.Windows.Add(window);
            }
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }
        /// <summary>
        /// Fills the renewable-energy section from result values given in megajoules, converting
        /// them to gigajoules. For electricity and solar water heating it then also computes
        /// equivalent units. The unit for solar water heating depends on the fuel of a secondary
        /// hot-water system.
        /// </summary>
        private void RenewableSourcePopulate(HouseFile h2k)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

            HouseOutput.RenewableEnergy.Electricity.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Electricity;
            // The result is in MJ and divided down to GJ, so 7200 MJ becomes 7.2 GJ.
            // EquivalentUnits is then derived from this GJ value, not from the raw result.
            HouseOutput.RenewableEnergy.Electricity.EstimatedAmount = Conversions.MegaJoulesToGigaJoules((double)ersProgram.ErsResults.Tsv.ERSRenewableElec.Value);
            HouseOutput.RenewableEnergy.Electricity.EquivalentUnits = (decimal)(Conversions.GigaJoulesToKiloWattHours((double)HouseOutput.RenewableEnergy.Electricity.EstimatedAmount));
            HouseOutput.RenewableEnergy.Electricity.GHG = ersProgram.ErsResults.Tsv.ERSRenewableElecGHG.Value;

            HouseOutput.RenewableEnergy.SolarWaterHeating.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Solar_water_heating;
            HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount = Conversions.MegaJoulesToGigaJoules((double)ersProgram.ErsResults.Tsv.ERSRenewableSolar.Value);
            HouseOutput.RenewableEnergy.SolarWaterHeating.GHG = ersProgram.ErsResults.Tsv.ERSRenewableSolarGHG.Value;

            // The total comes from its own production result rather than from the sum of the
            // electricity and solar amounts.
            HouseOutput.RenewableEnergy.Total = Conversions.MegaJoulesToGigaJoules((double)ersProgram.ErsResults.Tsv.ERSRenewableProd.Value);
            HouseOutput.RenewableEnergy.TotalGHG = ersProgram.ErsResults.Ers.ERSTotalRenewableGHG.Value;

            string SecondaryFuelResourceCode = string.Empty;
            // Each HotWater component with a secondary system overwrites the code, so the last one
            // found decides the unit. When no component has one, the code stays empty and no case
            // below matches.
            foreach (HotWater component in h2k.GetComponentsByType<HotWater>())
            {
                if (component.Secondary != null)
                    SecondaryFuelResourceCode = component.Secondary.EnergySource.Code;
            }
            // Codes 1 to 5 and 8 to 10 are handled. Any other code, including the empty one,
            // leaves the solar EquivalentUnits and Unit as they were.
            switch (SecondaryFuelResourceCode)
            {
                case "1":
                    // Electricity
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToKiloWattHours((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = ResourcesLibrary.ERSReports.HOISLabels.kWh;
                    break;
                case "2":
                    // Natural gas
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "m3";
                    break;
                case "3":
                    // Light Fuel
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToLitresOfOil((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "L";
                    break;
                case "4":
                    // Propane
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToLitresOfPropane((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "L";
                    break;
                case "5":
                    // Cordwood
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToTonneOfWood((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount, 5, true));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "t";
                    break;
                case "8":
                    // Woodpellets
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToTonneOfWood((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount, 5, true));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "t";
                    break;
                case "9":
                    // Wood chips
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToTonneOfWood((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount, 5, true));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "t";
                    break;
                case "10":
                    // Mill Waste
                    HouseOutput.RenewableEnergy.SolarWaterHeating.EquivalentUnits = (decimal)(Conversions.GigaJoulesToTonneOfWood((double)HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount, 5, true));
                    HouseOutput.RenewableEnergy.SolarWaterHeating.Unit = "t";
                    break;
            }

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }
        /// <summary>
        /// T is inferred from the second argument, whose value is never read. The object is cast
        /// directly, so an object of an incompatible type throws InvalidCastException.
        /// </summary>
        private T Cast<T>(Object obj, T type)
        {
            return (T)obj;
        }
        /// <summary>
        /// Fills the per-fuel consumption section. Electricity, natural gas, propane and oil
        /// results are taken in their native units (kWh, m3, L), and the GJ amount is derived from
        /// them. Wood is the exception: both its tonne figure and its GJ figure are read directly
        /// from separate results.
        /// </summary>
        private void EnergySourcesPopulate(HouseFile h2k)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

            HouseOutput.EnergySources.Electricity.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Electricity;
            HouseOutput.EnergySources.Electricity.EquivalentUnits = ersProgram.ErsResults.Tsv.EGHFconElec.Value;
            HouseOutput.EnergySources.Electricity.EstimatedAmount = Conversions.KiloWattHoursToGigaJoules((double)HouseOutput.EnergySources.Electricity.EquivalentUnits);
            HouseOutput.EnergySources.Electricity.GHG = ersProgram.ErsResults.Tsv.ERSElecGHG.Value;
            HouseOutput.EnergySources.Electricity.Unit = ResourcesLibrary.ERSReports.HOISLabels.kWh;

            HouseOutput.EnergySources.NaturalGas.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Natural_Gas;
            HouseOutput.EnergySources.NaturalGas.EquivalentUnits = ersProgram.ErsResults.Tsv.EGHFconNGas.Value;
            HouseOutput.EnergySources.NaturalGas.EstimatedAmount = Conversions.CubicMetersToGigaJoulesOfNaturalGas((double)HouseOutput.EnergySources.NaturalGas.EquivalentUnits);
            HouseOutput.EnergySources.NaturalGas.GHG = ersProgram.ErsResults.Tsv.ERSNGasGHG.Value;
            HouseOutput.EnergySources.NaturalGas.Unit = "m3";

            HouseOutput.EnergySources.Propane.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Propane;
            HouseOutput.EnergySources.Propane.EquivalentUnits = ersProgram.ErsResults.Tsv.EGHFconProp.Value;
            HouseOutput.EnergySources.Propane.EstimatedAmount = Conversions.LitresToGigaJoulesOfPropane((double)HouseOutput.EnergySources.Propane.EquivalentUnits);
            HouseOutput.EnergySources.Propane.GHG = ersProgram.ErsResults.Tsv.ERSPropGHG.Value;
            HouseOutput.EnergySources.Propane.Unit = "L";

            HouseOutput.EnergySources.Oil.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Oil;
            HouseOutput.EnergySources.Oil.EquivalentUnits = ersProgram.ErsResults.Tsv.EGHFconOil.Value;
            HouseOutput.EnergySources.Oil.EstimatedAmount = Conversions.LitresToGigaJoulesOfOil((double)HouseOutput.EnergySources.Oil.EquivalentUnits);
            HouseOutput.EnergySources.Oil.GHG = ersProgram.ErsResults.Tsv.ERSOilGHG.Value;
            HouseOutput.EnergySources.Oil.Unit = "L";

            HouseOutput.EnergySources.Wood.EnergySource = ResourcesLibrary.ERSReports.HOISLabels.Wood;
            HouseOutput.EnergySources.Wood.EquivalentUnits = ersProgram.ErsResults.Tsv.EGHFconWood.Value;
            HouseOutput.EnergySources.Wood.EstimatedAmount = (double)ersProgram.ErsResults.Tsv.EGHFconWoodGJ.Value;
            HouseOutput.EnergySources.Wood.GHG = ersProgram.ErsResults.Tsv.ERSWoodGHG.Value;
            HouseOutput.EnergySources.Wood.Unit = "t";

            // The total is a separate result in MJ converted to GJ, not the sum of the per-fuel GJ
            // amounts above.
            HouseOutput.EnergySources.TotalEstimatedAmount = (decimal)Conversions.MegaJoulesToGigaJoules((double)ersProgram.ErsResults.Tsv.EGHFconTotal.Value);
            HouseOutput.EnergySources.TotalGHG = ersProgram.ErsResults.Ers.ERSTotalConsGHG.Value;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }
        /// <summary>
        /// Fills the house identification section: storeys and house type text, building-type
        /// suffixes and labels, address, province, entry date, evaluator and year built. The suffix
        /// fields are appended to resource or template names elsewhere, and they depend on the
        /// building type chosen below.
        /// </summary>
        private void HouseInfo(HouseFile h2k)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

            HouseOutput.HouseInfo.Storeys = this.TextByCulture(h2k.House.Specifications.Storeys);
            HouseOutput.HouseInfo.HouseType = this.TextByCulture(h2k.House.Specifications.HouseType);

            HouseOutput.HouseInfo.BuildingType = ersProgram.ErsResults.Tsv.BuildingType.Value;

            // CompareTo equal to zero means the same building type. For a whole multi-unit
            // building, the house-type suffix comes from the TypeOfHouse text. Any text other than
            // the six listed leaves HouseTypeSuffix unchanged.
            if (HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitWholeBuilding) == 0)
            {
                HouseOutput.HouseInfo.BuildingTypeSuffix = "_MURB_WHOLE_BUILDING";
                HouseOutput.HouseInfo.BuildingTypeText_varHouse = ResourcesLibrary.ERSReports.SRURLabels.Building;
                HouseOutput.HouseInfo.BuildingTypeText_varHome = ResourcesLibrary.ERSReports.SRURLabels.Building;

                switch (ersProgram.ErsResults.Tsv.TypeOfHouse.Value)
                {
                    case "Detached Duplex":
                    case "Attached Duplex":
                        HouseOutput.HouseInfo.HouseTypeSuffix = "_duplex";
                        break;
                    case "Detached Triplex":
                    case "Attached Triplex":
                        HouseOutput.HouseInfo.HouseTypeSuffix = "_triplex";
                        break;
                    case "Apartment":
                    case "Apartment Row":
                        HouseOutput.HouseInfo.HouseTypeSuffix = "_building";
                        break;
                }
            }
            else if (HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitOneUnit) == 0)
            {
                HouseOutput.HouseInfo.BuildingTypeSuffix = "_MURB_ONE_UNIT";
                HouseOutput.HouseInfo.BuildingTypeText_varHouse = ResourcesLibrary.ERSReports.SRURLabels.Unit;
                HouseOutput.HouseInfo.BuildingTypeText_varHome = ResourcesLibrary.ERSReports.SRURLabels.Home_unite;
                HouseOutput.HouseInfo.HouseTypeSuffix = "_unit";
            }
            else if (HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.SingleDwellingBuilding) == 0 || HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.House) == 0)
            {
                HouseOutput.HouseInfo.BuildingTypeText_varHouse = ResourcesLibrary.ERSReports.SRURLabels.House;
                HouseOutput.HouseInfo.BuildingTypeText_varHome = ResourcesLibrary.ERSReports.SRURLabels.Home_maison;
                HouseOutput.HouseInfo.HouseTypeSuffix = string.Empty;
            }
            HouseOutput.HouseInfo.Street = ersProgram.ErsResults.Tsv.ClientAddr.Value;
            HouseOutput.HouseInfo.ProvinceCode = this.GetProvinceTerritory(h2k);
            HouseOutput.HouseInfo.ProvinceAbbr = this.GetProvinceTerritoryAbbr(h2k);
            HouseOutput.HouseInfo.City = ersProgram.ErsResults.Tsv.ClientCity.Value;
            HouseOutput.HouseInfo.PostalCode = ersProgram.ErsResults.Tsv.ClientPcode.Value;
            // A dedicated en-CA culture with a day-first short date pattern is passed to
            // GetDateValue. This makes reading the entry date independent of the report language
            // set on the thread.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-CA");
            culture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            HouseOutput.HouseInfo.EntryDate = GetDateValue(ersProgram.ErsResults.Tsv.EntryDate.Value, culture);
            HouseOutput.HouseInfo.EvaluatedBy = h2k.ProgramInformation.File.EnteredBy;
            HouseOutput.HouseInfo.Company = h2k.ProgramInformation.File.Company;

            // An empty year is stored as string.Empty; any other value is copied unchanged.
            if (ersProgram.ErsResults.Tsv.YearBuilt.Value.Length == 0)
            {
                HouseOutput.HouseInfo.YearBuilt = string.Empty;
            }
            else
            {
                HouseOutput.HouseInfo.YearBuilt = ersProgram.ErsResults.Tsv.YearBuilt.Value;
            }
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
        }

        /// <summary>
        /// Text of a coded house-file value in the report language (CultureLanguage): French for a
        /// French culture, else English. A missing value gives an empty string.
        /// </summary>
        public string TextByCulture(CodeAndText value)
        {
            if (value == null)
                return string.Empty;
            // This uses CultureLanguage, not the thread culture, so it gives the same answer
            // whether or not it is called inside a culture switch. Both "fr" and "fr-CA" select
            // French, and a null CultureLanguage selects English.
            return CultureLanguage != null && CultureLanguage.StartsWith("fr") ? value.French : value.English;
        }
    }
}

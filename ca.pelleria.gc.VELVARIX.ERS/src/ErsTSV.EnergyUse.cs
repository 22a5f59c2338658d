/*
 * Computes the energy, emissions and building figures that the partial class writes into its
 * output record, reading from the house file in socHouse, the base and upgrade results in
 * socResultBase and socResultUpgrade, and the base and upgrade component lists. The main method
 * adds each fuel's annual consumption into a SourcesOfEnergy block. It converts each fuel to its
 * equivalent units and greenhouse gas, takes off renewable production, and derives the rating and
 * the energy intensity. The many small paired accessors read one result value from the base
 * result, or from the upgrade result when it has a HouseCode. The remaining helpers format client
 * data and the justification flags, and total the foundation floor areas. All these fields and
 * lists must be filled before any method here runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using Foundation = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using System.Text.RegularExpressions;
using ResultProperties = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public partial class ErsTSV
    {
        #region Energy Consumption by Fuel

        /// <summary>
        /// Fills the out block in a fixed order: solar hot water goes to one fuel, each fuel's
        /// annual total is then added, the renewables are computed, and the totals come last. The
        /// totals read every fuel and renewable figure, so they must be computed after all of them.
        /// </summary>
        private void GetEnergyConsumptionFuel(List<HotWater> HotWaterLST, ResultProperties.Results results, out SourcesOfEnergy ValuesBlock, HouseFile currentHouse)
        {
            ValuesBlock = new SourcesOfEnergy();
            GreenHouseGas GHGFactor = new GreenHouseGas();
            // The province comes from socHouse and not from the currentHouse parameter, so every
            // provincial electricity and gas factor below follows the socHouse client address.
            ProvinceOrTerritory province = ProvinceOrTerritory.GetByName(socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory);
            string ProvinceCode = province.Code;

            // These zeroes let the switch set at most one fuel and the later += lines add onto it;
            // fuels the switch does not touch start from zero.
            ValuesBlock.Electricity.GJ = 0;
            ValuesBlock.NaturalGas.GJ = 0;
            ValuesBlock.Oil.GJ = 0;
            ValuesBlock.Propane.GJ = 0;
            ValuesBlock.Wood.GJ = 0;

            // Only the first hot-water entry is consulted, and only when it has a Secondary
            // system; any code other than the listed ones gives the solar contribution to no fuel.
            if (HotWaterLST.Count > 0 && HotWaterLST.ElementAt(0).Secondary != null)
            {
                switch (Convert.ToInt32(HotWaterLST.ElementAt(0).Secondary.EnergySource.Code))
                {
                    // Elec
                    case 1:
                        ValuesBlock.Electricity.GJ = results.Monthly.SolarHotWaterEnergyContribution.Annual;
                        break;
                    // Nagas
                    case 2:
                        ValuesBlock.NaturalGas.GJ = results.Monthly.SolarHotWaterEnergyContribution.Annual;
                        break;
                    // Oil
                    case 3:
                        ValuesBlock.Oil.GJ = results.Monthly.SolarHotWaterEnergyContribution.Annual;
                        break;
                    // Prop
                    case 4:
                        ValuesBlock.Propane.GJ = results.Monthly.SolarHotWaterEnergyContribution.Annual;
                        break;
                    // Cordwood,   Wood,   Pellet/Briquette, Wood Chip
                    case 5:
                    case 8:
                    case 9:
                    case 10:
                        ValuesBlock.Wood.GJ = results.Monthly.SolarHotWaterEnergyContribution.Annual;
                        break;
                }
            }

            // Electricity adds the PV and wind energy used on site to the grid electrical
            // consumption. For example, with no solar hot water, 40 GJ consumed, 5 GJ PV used and
            // 0 GJ wind gives 45 GJ.
            ValuesBlock.Electricity.GJ += results.Annual.Consumption.Electrical.TotalInGigaJoules + results.Monthly.Load.PhotoVoltaicUtilized.Annual + results.Monthly.Load.WindUtilized.Annual;
            ValuesBlock.Electricity.EquivalentUnits = (decimal)Conversions.GigaJoulesToKiloWattHours((double)ValuesBlock.Electricity.GJ);
            // Electricity GHG is kWh times a provincial factor. Natural gas below uses cubic
            // metres times a provincial factor, and propane and oil use litres times a factor
            // chosen only by fuel name.
            ValuesBlock.Electricity.GHG = (decimal)Conversions.GigaJoulesToKiloWattHours((double)ValuesBlock.Electricity.GJ) * GHGFactor.GetGHGFactorElectricity(ProvinceCode);

            ValuesBlock.NaturalGas.GJ += results.Annual.Consumption.NaturalGas.TotalInGigaJoules;
            ValuesBlock.NaturalGas.EquivalentUnits = (decimal)Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)ValuesBlock.NaturalGas.GJ);
            ValuesBlock.NaturalGas.GHG = ValuesBlock.NaturalGas.EquivalentUnits * GHGFactor.GetGHGFactorNaturalGas(ProvinceCode);

            ValuesBlock.Propane.GJ += results.Annual.Consumption.Propane.TotalInGigaJoules;
            ValuesBlock.Propane.EquivalentUnits = (decimal)Conversions.GigaJoulesToLitresOfPropane((double)ValuesBlock.Propane.GJ);
            ValuesBlock.Propane.GHG = ValuesBlock.Propane.EquivalentUnits * GHGFactor.GetGHGFactorOilPropaneWood("propane");

            ValuesBlock.Oil.GJ += results.Annual.Consumption.Oil.TotalInGigaJoules;
            ValuesBlock.Oil.EquivalentUnits = (decimal)Conversions.GigaJoulesToLitresOfOil((double)ValuesBlock.Oil.GJ);
            ValuesBlock.Oil.GHG = ValuesBlock.Oil.EquivalentUnits * GHGFactor.GetGHGFactorOilPropaneWood("oil");
            // Both ids stay 0 when there is no Type1 system, or no furnace or boiler, so the wood
            // test below sees 0 for that slot.
            short EnergySourceId = 0;
            short EnergySourceBoilerId = 0;
            if (socHouse.House.HeatingCooling.Type1 != null)
            {
                if (socHouse.House.HeatingCooling.Type1.Furnace != null)
                {
                    EnergySourceId = Convert.ToInt16(socHouse.House.HeatingCooling.Type1.Furnace.Equipment.EnergySource.Code);
                }
                if (socHouse.House.HeatingCooling.Type1.Boiler != null)
                {
                    EnergySourceBoilerId = Convert.ToInt16(socHouse.House.HeatingCooling.Type1.Boiler.Equipment.EnergySource.Code);
                }
            }

            // With heat-pump electricity above zero and a wood-burning furnace or boiler, the wood
            // figure is the secondary space heating minus the supplementary energy. For example,
            // 30 GJ secondary and 5 GJ supplementary adds 25 GJ. Otherwise the annual wood total
            // is added.
            if (results.Annual.Consumption.Electrical.HeatPump > 0 && (IsHeatingSourceWood(EnergySourceId) || IsHeatingSourceWood(EnergySourceBoilerId)))
            {
                ValuesBlock.Wood.GJ += results.Annual.Consumption.SpaceHeating.Secondary - CalculateTotalSupplementaryEnergy(results, socHouse);
            }
            else
            {
                ValuesBlock.Wood.GJ += results.Annual.Consumption.Wood.TotalInGigaJoules;
            }

            // Wind and PV, used and available, each get kWh, MJ and a GHG figure at the provincial
            // electricity factor; these figures are not part of the fuel totals computed below.
            ValuesBlock.WindUtilized.EquivalentUnits = Conversions.GigaJoulesToKiloWattHours(results.Monthly.Load.WindUtilized.Annual);
            ValuesBlock.WindUtilized.MJ = GigaJoulesToMegaJoules(results.Monthly.Load.WindUtilized.Annual);
            ValuesBlock.WindUtilized.GHG = ValuesBlock.WindUtilized.EquivalentUnits * GHGFactor.GetGHGFactorElectricity(ProvinceCode);

            ValuesBlock.PhotoVoltaicUtilized.EquivalentUnits = Conversions.GigaJoulesToKiloWattHours(results.Monthly.Load.PhotoVoltaicUtilized.Annual);
            ValuesBlock.PhotoVoltaicUtilized.MJ = GigaJoulesToMegaJoules(results.Monthly.Load.PhotoVoltaicUtilized.Annual);
            ValuesBlock.PhotoVoltaicUtilized.GHG = ValuesBlock.PhotoVoltaicUtilized.EquivalentUnits * GHGFactor.GetGHGFactorElectricity(ProvinceCode);

            ValuesBlock.WindAvailable.EquivalentUnits = Conversions.GigaJoulesToKiloWattHours(results.Monthly.Load.WindAvailable.Annual);
            ValuesBlock.WindAvailable.MJ = GigaJoulesToMegaJoules(results.Monthly.Load.WindAvailable.Annual);
            ValuesBlock.WindAvailable.GHG = ValuesBlock.WindAvailable.EquivalentUnits * GHGFactor.GetGHGFactorElectricity(ProvinceCode);

            ValuesBlock.PhotoVoltaicAvailable.EquivalentUnits = Conversions.GigaJoulesToKiloWattHours(results.Monthly.Load.PhotoVoltaicAvailable.Annual);
            ValuesBlock.PhotoVoltaicAvailable.MJ = GigaJoulesToMegaJoules(results.Monthly.Load.PhotoVoltaicAvailable.Annual);
            ValuesBlock.PhotoVoltaicAvailable.GHG = ValuesBlock.PhotoVoltaicAvailable.EquivalentUnits * GHGFactor.GetGHGFactorElectricity(ProvinceCode);

            // Total MJ sums the five fuels' GJ before one conversion. Total GHG rounds each fuel's
            // GHG to one decimal before adding, so 1.26 + 1.26 gives 1.3 + 1.3 = 2.6 rather than
            // 2.52. Math.Round rounds midpoints to even by default.
            ValuesBlock.TotalEnergyConsumptionMJ = GigaJoulesToMegaJoules(ValuesBlock.Electricity.GJ + ValuesBlock.NaturalGas.GJ + ValuesBlock.Propane.GJ + ValuesBlock.Oil.GJ + ValuesBlock.Wood.GJ);
            ValuesBlock.TotalEnergyConsumptionGHG = Math.Round(ValuesBlock.Electricity.GHG, 1) + Math.Round(ValuesBlock.NaturalGas.GHG, 1) + Math.Round(ValuesBlock.Propane.GHG, 1) + Math.Round(ValuesBlock.Oil.GHG, 1) + Math.Round(ValuesBlock.Wood.GHG, 1);

            //Renewable production
            ValuesBlock.SolarWaterHeating.GJ = results.Monthly.SolarHotWaterEnergyContribution.Annual;
            // The full annual solar contribution counts here as renewable production whatever fuel
            // the switch above gave it to.
            ValuesBlock.SolarWaterHeating.MJ = GigaJoulesToMegaJoules(ValuesBlock.SolarWaterHeating.GJ);
            ValuesBlock.SolarWaterHeating.GHG = GetGhgSolarDHWValue(HotWaterLST, results, ProvinceCode);
            // Get electricity value from ERS info, not from h2k.
            if (currentHouse != null && currentHouse.House.Generation.WindEnergyContribution != null && results.HouseCode != "Reference" && results.HouseCode.Substring(0, 2) != "ON")
            {
                // The house file's wind contribution is taken as kWh and turned into GJ and then
                // MJ. When the condition fails, the Wind values are not set in this method.
                ValuesBlock.Wind.EquivalentUnits = (decimal)currentHouse.House.Generation.WindEnergyContribution;
                ValuesBlock.Wind.MJ = GigaJoulesToMegaJoules(Conversions.KiloWattHoursToGigaJoules(ValuesBlock.Wind.EquivalentUnits));
                ValuesBlock.Wind.GHG = ValuesBlock.Wind.EquivalentUnits * GHGFactor.GetGHGFactorElectricity(ProvinceCode);
            }
            // Renewable electricity MJ uses PV available plus the wind value set above, while its
            // GHG uses PV utilized plus wind utilized.
            ValuesBlock.RenewableElectricity.MJ = ValuesBlock.PhotoVoltaicAvailable.MJ + ValuesBlock.Wind.MJ;
            ValuesBlock.RenewableElectricity.GHG = ValuesBlock.PhotoVoltaicUtilized.GHG + ValuesBlock.WindUtilized.GHG;
            ValuesBlock.RenewableProduction.MJ = ValuesBlock.RenewableElectricity.MJ + ValuesBlock.SolarWaterHeating.MJ;
            ValuesBlock.RenewableProduction.GHG = ValuesBlock.RenewableElectricity.GHG + ValuesBlock.SolarWaterHeating.GHG;

            // Capping production at consumption keeps the net energy in the rating at zero or
            // above.
            if (ValuesBlock.RenewableProduction.MJ > ValuesBlock.TotalEnergyConsumptionMJ)
            {
                ValuesBlock.RenewableProduction.MJ = ValuesBlock.TotalEnergyConsumptionMJ;
            }

            if (ValuesBlock.RenewableProduction.GHG > ValuesBlock.TotalEnergyConsumptionGHG)
            {
                ValuesBlock.RenewableProduction.GHG = ValuesBlock.TotalEnergyConsumptionGHG;
            }

            // The rating is the net energy in GJ, rounded to a whole number and floored at 0. For
            // example, 120,000 MJ consumed and 30,400 MJ renewable gives 89.6 GJ, which rounds to
            // 90.
            ValuesBlock.Rating = Math.Max(0, Math.Round(MegaJoulesToGigaJoules(ValuesBlock.TotalEnergyConsumptionMJ - ValuesBlock.RenewableProduction.MJ), 0));
            ValuesBlock.EnergyIntensity = 0;
            if (currentHouse != null)
            {
                // Intensity divides gross consumption in GJ, before renewables are taken off, by
                // above-grade plus below-grade heated area, to two decimals. A zero area leaves it
                // at 0 and avoids a division by zero.
                decimal sumHeatedArea = currentHouse.House.Specifications.HeatedFloorArea.AboveGrade + currentHouse.House.Specifications.HeatedFloorArea.BelowGrade;
                if (sumHeatedArea != 0)
                {
                    ValuesBlock.EnergyIntensity = Math.Round(MegaJoulesToGigaJoules(ValuesBlock.TotalEnergyConsumptionMJ) / sumHeatedArea, 2);
                }
            }
            // This takes off the uncapped RenewableElectricity GHG and the solar water GHG, not
            // the capped RenewableProduction GHG, so the result can fall below zero.
            ValuesBlock.GHG = ValuesBlock.TotalEnergyConsumptionGHG - Math.Round(ValuesBlock.RenewableElectricity.GHG, 1) - Math.Round(ValuesBlock.SolarWaterHeating.GHG, 1);
        }
        #endregion

        #region Design Condition Data
        /// <summary>
        /// Each base accessor reads socResultBase. Its upgrade partner reads socResultUpgrade when
        /// that result has a HouseCode, and otherwise repeats the base value, so a house with no
        /// upgrade reports identical columns.
        /// </summary>
        private decimal EGHSpaceEnergy()
        {
            return SpaceHeatingMJ(socResultBase);
        }
        private decimal UGRSpaceEnergy()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingMJ(socResultUpgrade);
            else return SpaceHeatingMJ(socResultBase);
        }
        /// <summary>
        /// Total space heating is rounded to one decimal of MJ.
        /// </summary>
        private decimal SpaceHeatingMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.SpaceHeating.Total), 1);
        }
        private decimal EGHHEATFconsE()
        {
            return SpaceHeatingElecMJ(socResultBase);
        }
        private decimal UGRHEATFconsE()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingElecMJ(socResultUpgrade);
            else return SpaceHeatingElecMJ(socResultBase);
        }
        /// <summary>
        /// The per-fuel space-heating figures round to whole MJ, unlike the totals, which keep one
        /// decimal.
        /// </summary>
        private decimal SpaceHeatingElecMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Electrical.SpaceHeating), 0);
        }
        private decimal EGHHEATFconsG()
        {
            return SpaceHeatingNGasMJ(socResultBase);
        }
        private decimal UGRHEATFconsG()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingNGasMJ(socResultUpgrade);
            else return SpaceHeatingNGasMJ(socResultBase);
        }
        private decimal SpaceHeatingNGasMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.NaturalGas.SpaceHeating), 0);
        }
        private decimal EGHHEATFconsP()
        {
            return SpaceHeatingPropMJ(socResultBase);
        }
        private decimal UGRHEATFconsP()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingPropMJ(socResultUpgrade);
            else return SpaceHeatingPropMJ(socResultBase);
        }
        private decimal SpaceHeatingPropMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Propane.SpaceHeating), 0);
        }
        private decimal EGHHEATFconsO()
        {
            return SpaceHeatingOilMJ(socResultBase);
        }
        private decimal UGRHEATFconsO()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingOilMJ(socResultUpgrade);
            else return SpaceHeatingOilMJ(socResultBase);
        }
        private decimal SpaceHeatingOilMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Oil.SpaceHeating), 0);
        }
        private decimal EGHHEATFconsW()
        {
            return SpaceHeatingWoodMJ(socResultBase);
        }
        private decimal UGRHEATFconsW()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingWoodMJ(socResultUpgrade);
            else return SpaceHeatingWoodMJ(socResultBase);
        }
        private decimal SpaceHeatingWoodMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Wood.SpaceHeating), 0);
        }
        private decimal EGHFurnaceAEC()
        {
            return SpaceHeatingPrimaryMJ(socResultBase);
        }
        private decimal UGRFurnaceAEC()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceHeatingPrimaryMJ(socResultUpgrade);
            else return SpaceHeatingPrimaryMJ(socResultBase);
        }
        /// <summary>
        /// Only the primary system's share of space heating is reported here.
        /// </summary>
        private decimal SpaceHeatingPrimaryMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.SpaceHeating.Primary), 1);
        }
        private decimal ERSSpaceCoolEnergy()
        {
            return SpaceCoolingMJ(socResultBase);
        }
        private decimal UGRERSSpaceCoolEnergy()
        {
            if (socResultUpgrade.HouseCode != null) return SpaceCoolingMJ(socResultUpgrade);
            else return SpaceCoolingMJ(socResultBase);
        }
        private decimal SpaceCoolingMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Electrical.SpaceCooling), 1);
        }
        private decimal ERSWaterHeatingEnergy()
        {
            return WaterHeatingMJ(socResultBase);
        }
        private decimal UGRERSWaterHeatingEnergy()
        {
            if (socResultUpgrade.HouseCode != null) return WaterHeatingMJ(socResultUpgrade);
            else return WaterHeatingMJ(socResultBase);
        }
        private decimal WaterHeatingMJ(ResultProperties.Results results)
        {
            // The solar contribution is added to the hot-water consumption, so this figure covers
            // all water-heating energy, including the part supplied by solar.
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.HotWater.Total + results.Monthly.SolarHotWaterEnergyContribution.Annual), 1);
        }
        private decimal ERSVentilationEnergy()
        {
            return VentilationMJ(socResultBase);
        }
        private decimal UGRERSVentilationEnergy()
        {
            if (socResultUpgrade.HouseCode != null) return VentilationMJ(socResultUpgrade);
            else return VentilationMJ(socResultBase);
        }
        private decimal VentilationMJ(ResultProperties.Results results)
        {
            // Ventilation adds the fan energy counted under NeitherHours for heating and cooling
            // to the electrical ventilation figure.
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Electrical.Ventilation + results.Other.FanEnergyConsumption.SpaceHeating.NeitherHours + results.Other.FanEnergyConsumption.SpaceCooling.NeitherHours), 1);
        }
        private decimal ERSLightApplianceEnergy()
        {
            return LightsAppliancesMJ(socResultBase);
        }
        private decimal UGRERSLightApplianceEnergy()
        {
            if (socResultUpgrade.HouseCode != null) return LightsAppliancesMJ(socResultUpgrade);
            else return LightsAppliancesMJ(socResultBase);
        }
        private decimal LightsAppliancesMJ(ResultProperties.Results results)
        {
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Electrical.Appliance + results.Annual.Consumption.Electrical.Lighting), 1);
        }
        private decimal ERSOtherElecEnergy()
        {
            return OtherElectricalMJ(socResultBase);
        }
        private decimal UGRERSOtherElecEnergy()
        {
            if (socResultUpgrade.HouseCode != null) return OtherElectricalMJ(socResultUpgrade);
            else return OtherElectricalMJ(socResultBase);
        }
        private decimal OtherElectricalMJ(ResultProperties.Results results)
        {
            // The baseload remainder after appliances and lighting is the same pair that
            // LightsAppliancesMJ adds. So the two figures together give the baseload, apart from
            // rounding.
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.Consumption.Electrical.Baseload - results.Annual.Consumption.Electrical.Appliance - results.Annual.Consumption.Electrical.Lighting), 1);
        }
        #endregion

        #region Renewables
        /// <summary>
        /// Returns the whole annual solar contribution if any hot-water entry's Secondary source
        /// code is in energySourceId, and 0 otherwise. Several matches still give the single value,
        /// not a sum; for example, {5, 8, 9, 10} selects the wood codes.
        /// </summary>
        private decimal GetSolarDHW(List<HotWater> HotWaterLST, ResultProperties.Results results, int[] energySourceId)
        {
            decimal value = 0;

            foreach (HotWater _hotwater in HotWaterLST)
            {
                if (_hotwater.Secondary != null && Array.IndexOf(energySourceId, Convert.ToInt32(_hotwater.Secondary.EnergySource.Code)) >= 0)
                {
                    value = results.Monthly.SolarHotWaterEnergyContribution.Annual;
                }
            }
            return value;
        }

        /// <summary>
        /// Reads only the first hot-water entry's primary solar rating; an empty list or a missing
        /// Primary or Solar gives 0.
        /// </summary>
        private decimal GetPrimarySolarDHW(List<HotWater> HotWaterLST)
        {
            if (HotWaterLST.Count > 0 && HotWaterLST[0].Primary != null && HotWaterLST[0].Primary.Solar != null)
            {
                return HotWaterLST[0].Primary.Solar.Rating;
            }
            else
            {
                return 0.0M;
            }
        }
        #endregion

        #region Rating

        /// <summary>
        /// Scales the rating against the reference house rating: 100 − (rating ÷ reference) × 20,
        /// rounded to a whole number. For example, 90 against 150 gives 100 − 12 = 88, equal
        /// ratings give 80, and a zero reference returns 0.
        /// </summary>
        private decimal EGHRating(decimal ERSRating)
        {
            decimal iERSAddedHouseRating = ERSRefHouseRating();
            if (iERSAddedHouseRating != 0)
            {
                return Math.Round(100 - (ERSRating / iERSAddedHouseRating) * 20, 0);
            }
            return 0M;
        }

        #endregion

        #region Type-2 Systems
        /// <summary>
        /// Prefers the first upgrade heating/cooling entry when it has a Type2 system, and
        /// otherwise uses the first base entry. When the upgrade list is empty, the defaults of a
        /// fresh Type2SystemValues are written out.
        /// </summary>
        private void UGRType2SysValues()
        {
            Type2SystemValues returnValues = new Type2SystemValues();

            if (HeatingCoolingUpgradeList.Count > 0)
            {
                if (HeatingCoolingUpgradeList[0].Type2 != null)
                    GetType2SysValues(HeatingCoolingUpgradeList[0], returnValues);
                else
                    GetType2SysValues(HeatingCoolingBaseList[0], returnValues);
            }

            ErsRes.Tsv.UGRAIRCONDTYPE.Value = returnValues.AirConditionerType;
            ErsRes.Tsv.UGRACCENTESTAR.Value = returnValues.AirConditionerEstar;
            ErsRes.Tsv.UGRAIRCOP.Value = returnValues.AirConditionerCop;
            ErsRes.Tsv.UGRHPtype.Value = returnValues.HPsourceStr;
            // The COP is rounded to three decimals before it is written.
            ErsRes.Tsv.UGRHPCOP.Value = Math.Round(returnValues.COP, 3);
        }
        #endregion

        #region Client Data

        /// <summary>
        /// Accepts letter-digit-letter, an optional single space, then digit-letter-digit, in
        /// either case. "A1B 2C3" and "a1b2c3" pass, but "A1B-2C3" fails. On null or a mismatch,
        /// the error is logged to HouseFile.Errors and an empty string is returned.
        /// </summary>
        private string ValidatePostalCode(string PostalCode, string ErrorMessage)
        {
            Regex RegEx = new Regex(@"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$");
            if (PostalCode != null && RegEx.IsMatch(PostalCode))
                return PostalCode;
            HouseFile.Errors.Add(new HouseFileError(ErrorMessage, ErrorMessage));
            return "";
        }

        private string EntryDate()
        {
            // In a custom .NET format, "/" is the culture's date separator; the Replace turns
            // hyphens back into slashes for cultures whose separator is a hyphen.
            return string.Format("{0:dd/MM/yyyy}", socHouse.ProgramInformation.File.EvaluationDate).Replace("-", "/");
        }



        /// <summary>
        /// Maps the codes "Info. 1" to "Info. 10" onto their output fields, each cut to 256
        /// characters. Unknown codes are skipped, and a repeated code keeps the last text.
        /// </summary>
        private void GetInfo()
        {
            foreach (CodeAndText info in socHouse.ProgramInformation.Information)
            {
                switch (info.Code)
                {
                    case "Info. 1": ErsRes.Tsv.Info1.Value = Truncate(info.Text, 256); break;
                    case "Info. 2": ErsRes.Tsv.Info2.Value = Truncate(info.Text, 256); break;
                    case "Info. 3": ErsRes.Tsv.Info3.Value = Truncate(info.Text, 256); break;
                    case "Info. 4": ErsRes.Tsv.Info4.Value = Truncate(info.Text, 256); break;
                    case "Info. 5": ErsRes.Tsv.Info5.Value = Truncate(info.Text, 256); break;
                    case "Info. 6": ErsRes.Tsv.Info6.Value = Truncate(info.Text, 256); break;
                    case "Info. 7": ErsRes.Tsv.Info7.Value = Truncate(info.Text, 256); break;
                    case "Info. 8": ErsRes.Tsv.Info8.Value = Truncate(info.Text, 256); break;
                    case "Info. 9": ErsRes.Tsv.Info9.Value = Truncate(info.Text, 256); break;
                    case "Info. 10": ErsRes.Tsv.Info10.Value = Truncate(info.Text, 256); break;
                }
            }
        }

        /// <summary>
        /// Trims before cutting, so a 300-character value with leading spaces keeps its first 256
        /// characters of content. Null or empty input comes back unchanged, and whitespace-only
        /// input comes back empty.
        /// </summary>
        public static string Truncate(string sValue, int maxLength)
        {
            if (!String.IsNullOrEmpty(sValue))
            {
                sValue = sValue.Trim();
                if (sValue.Length > maxLength)
                {
                    sValue = sValue.Substring(0, maxLength);
                }
            }
            return sValue;
        }

        #endregion
        #region Housing Component
        /// <summary>
        /// The design heat loss and the seasonal efficiency use the same rule as the energy
        /// accessors: one decimal, with the upgrade falling back to the base value.
        /// </summary>
        private decimal EGHDesHtLoss()
        {
            return Math.Round(socResultBase.Other.DesignHeatLossRate, 1);
        }
        private decimal UGRDesHtLoss()
        {
            if (socResultUpgrade.HouseCode != null) return Math.Round(socResultUpgrade.Other.DesignHeatLossRate, 1);
            else return EGHDesHtLoss();
        }
        private decimal EGHFurSeasEff()
        {
            return Math.Round(socResultBase.Other.SeasonalHeatEfficiency, 1);
        }
        private decimal UGRFurSeasEff()
        {
            if (socResultUpgrade.HouseCode != null) return Math.Round(socResultUpgrade.Other.SeasonalHeatEfficiency, 1);
            else return EGHFurSeasEff();
        }
        /// <summary>
        /// Negates the first base infiltration entry's exhaust-device test result, so 5 becomes −5;
        /// an empty list gives 0.
        /// </summary>
        private decimal DepressExhaust()
        {
            if (NaturalAirInfiltrationBaseList.Count > 0)
                return NaturalAirInfiltrationBaseList[0].Specifications.ExhaustDevicesTest.Result * -1;
            return 0;
        }
        #endregion

        #region Justify
        /// <summary>
        /// Builds a "; "-joined list of short codes in this fixed order. For example,
        /// NameplateEfficiency plus Other with text "x" gives "NPlate; Other-x". The entries that
        /// carry text appear only when that text is non-empty.
        /// </summary>
        private string Justify()
        {
            string Justify = "";
            if (socHouse.ProgramInformation.Justifications.NameplateEfficiency.Equals(true))
                Justify = JustifyFormat(Justify, "NPlate");
            if (socHouse.ProgramInformation.Justifications.CombustionTestEfficiency.Equals(true))
                Justify = JustifyFormat(Justify, "Eff.Test");
            if (socHouse.ProgramInformation.Justifications.HeatingCorrection.Equals(true))
                Justify = JustifyFormat(Justify, "CorrHeatSys");
            if (socHouse.ProgramInformation.Justifications.PossessionDate.Selected.Equals(true))
                Justify = JustifyFormatText(Justify, socHouse.ProgramInformation.Justifications.PossessionDate.Date, "PDate");
            if (socHouse.ProgramInformation.Justifications.HeatingVolumeDecrease.Selected.Equals(true))
                Justify = JustifyFormatText(Justify, socHouse.ProgramInformation.Justifications.HeatingVolumeDecrease.Text, "VolReduc");
            if (socHouse.ProgramInformation.Justifications.CorrectedInsulation.Ceilings.Selected.Equals(true))
                Justify = JustifyFormatText(Justify, socHouse.ProgramInformation.Justifications.CorrectedInsulation.Ceilings.Text, "CorrCeil");
            if (socHouse.ProgramInformation.Justifications.CorrectedInsulation.Walls.Selected.Equals(true))
                Justify = JustifyFormatText(Justify, socHouse.ProgramInformation.Justifications.CorrectedInsulation.Walls.Text, "CorrWall");
            if (socHouse.ProgramInformation.Justifications.CorrectedInsulation.Basement.Selected.Equals(true))
                Justify = JustifyFormatText(Justify, socHouse.ProgramInformation.Justifications.CorrectedInsulation.Basement.Text, "CorrBsmt");
            if (socHouse.ProgramInformation.Justifications.AchCorrection.Equals(true))
                Justify = JustifyFormat(Justify, "CorrACH");

            if (socHouse.ProgramInformation.Justifications.TwoBlowerDoors.Equals(true))
                Justify = JustifyFormat(Justify, "2bd");
            if (socHouse.ProgramInformation.Justifications.Over18Months.Equals(true))
                Justify = JustifyFormat(Justify, "18mth");
            if (socHouse.ProgramInformation.Justifications.Other.Selected.Equals(true))
                Justify = JustifyFormatText(Justify, socHouse.ProgramInformation.Justifications.Other.Text, "Other");
            return Justify;
        }

        /// <summary>
        /// Appends "Type-Text". When the text is null or empty, the string comes back unchanged, so
        /// a selected flag with no text leaves no trace.
        /// </summary>
        private string JustifyFormatText(string Justify, string TextValue, string JustifyType)
        {
            if (string.IsNullOrEmpty(Justify))
            {
                Justify = string.IsNullOrEmpty(TextValue) ? "" : $"{JustifyType}-{TextValue}";
            }
            else
            {
                Justify = string.IsNullOrEmpty(TextValue) ? Justify : $"{Justify}; {JustifyType}-{TextValue}";
            }
            return Justify;
        }

        /// <summary>
        /// Appends the bare code, with the "; " separator only when something is already present.
        /// </summary>
        private string JustifyFormat(string Justify, string JustifyType)
        {
            if (string.IsNullOrEmpty(Justify))
            {
                Justify = JustifyType;
            }
            else
            {
                Justify = $"{Justify}; {JustifyType}";
            }
            return Justify;
        }

        #endregion
        #region Data Checks
        /// <summary>
        /// Checks only the first basement and the first walkout; the value is 1 when either has a
        /// pony wall and 0 otherwise.
        /// </summary>
        private int PonyWallExists()
        {
            if (BasementBaseList.Count > 0 && BasementBaseList[0].Wall.HasPonyWall.Equals(true))
                return 1;
            if (WalkoutBaseList.Count > 0 && WalkoutBaseList[0].Wall.HasPonyWall.Equals(true))
                return 1;
            return 0;
        }
        #endregion
        #region Foundation Measurement Values
        /// <summary>
        /// Sums GetFloorArea over every basement; an empty list gives 0.
        /// </summary>
        private decimal BasementFloorAr()
        {
            decimal areaTemp = 0;
            if (BasementBaseList.Count > 0)
            {
                for (int i = 0; i < BasementBaseList.Count; i++)
                    areaTemp += GetFloorArea(BasementBaseList[i].Floor);
                return areaTemp;
            }
            return 0;
        }
        /// <summary>
        /// Walkout area is L1 × L2 for each walkout, summed, instead of going through GetFloorArea;
        /// for example, 10 by 8 adds 80.
        /// </summary>
        private decimal WalkoutFloorAr()
        {
            decimal areaTemp = 0;
            decimal tempArea = 0;
            if (WalkoutBaseList.Count > 0)
            {
                for (int i = 0; i < WalkoutBaseList.Count; i++)
                {
                    tempArea = WalkoutBaseList[i].Measurements.L1 * WalkoutBaseList[i].Measurements.L2;
                    areaTemp += tempArea;
                }
                return areaTemp;
            }
            return 0;
        }
        /// <summary>
        /// Sums GetFloorArea over every crawlspace in the same way as the basements.
        /// </summary>
        private decimal CrawlSpFloorAr()
        {
            decimal areaTemp = 0;
            if (CrawlspaceBaseList.Count > 0)
            {
                for (int i = 0; i < CrawlspaceBaseList.Count; i++)
                    areaTemp += GetFloorArea(CrawlspaceBaseList[i].Floor);
                return areaTemp;
            }
            return 0;
        }
        #endregion
    }
}

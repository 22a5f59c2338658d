/*
 * Derives .tsv report values from house-file components: the Type 1 heating system's description,
 * fuel and efficiencies, fuel-code labels, the Type 2 system's air-conditioning and heat-pump
 * values, and area-weighted ceiling and foundation insulation figures. Heating data flows from the
 * first HeatingCooling entry into a Type1HeatingSystemValues object that the caller supplies,
 * while Type2SysValues writes straight into ErsRes.Tsv. The ceiling and foundation helpers each
 * share one computation that a boolean flag switches between base and upgrade mode. In ceiling
 * upgrade mode, replacement R-values are looked up in CeilingUpgradeList by component Id. A zero
 * ceiling R-value is recorded in HouseFile.Errors and the result is 0 rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ERS.Resources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Helps answer specific elements of the .tsv report.
    /// </summary>
    public partial class ErsTSV
    {
        /// <summary>
        /// Fills the supplied values object from the first list entry only; later entries are
        /// ignored, and an empty list leaves every field untouched. The Type1 branches are tried in
        /// this order: baseboards, furnace, boiler, combo heat/DHW, P9. The first non-null one
        /// wins, so a record that carries more than one is described by the earliest. Fields a
        /// branch does not set keep whatever the caller's object already held, such as EPACSA for
        /// an unapproved unit or FurnaceType for an unlisted code.
        /// </summary>
        private void GetType1HeatingSystem(List<HeatingCooling> HeatingCoolingLST, Type1HeatingSystemValues Type1HeatingSysValues)
        {
            if (HeatingCoolingLST.Count > 0)
            {
                if (HeatingCoolingLST[0].Type1.Baseboards != null)
                {
                    Type1HeatingSysValues.FurnaceType = "Baseboard/Hydronic/Plenum(duct) htrs.";
                    Type1HeatingSysValues.Type1Fuel = "Electricity";
                    Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.Baseboards.Specifications.Efficiency;
                    // new decimal(0,0,0,false,1) is zero with one decimal place (0.0), so the
                    // report shows 0.0. Baseboards are always reported as electric, and their
                    // efficiency goes straight into the steady-state field with no AFUE.
                    Type1HeatingSysValues.HEATAFUE = new decimal(00, 00, 00, false, 1);
                }
                else if (HeatingCoolingLST[0].Type1.Furnace != null)
                {
                    // Calculate the Heating SteadyState Efficiency if AFUEBase
                    if (HeatingCoolingLST[0].Type1.Furnace.Specifications.IsSteadyState.Equals(true))
                    {
                        // A steady-state rating is used directly, and the AFUE field is 0.0 to
                        // show that no seasonal rating was entered.
                        Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.Furnace.Specifications.Efficiency;
                        Type1HeatingSysValues.HEATAFUE = new decimal(00, 00, 00, false, 1);
                    }
                    else
                    {
                        // Convert.ToUInt16 throws on a code string that is not a number within
                        // ushort range.
                        ushort FuelCode = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Furnace.Equipment.EnergySource.Code);
                        ushort EquipmentCode = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code);
                        // Generation code 0 is passed for furnaces, and the combo branch passes 0
                        // as well; the boiler branch passes 1.
                        ushort EnergyGenerationCode = 0;//Furnace
                        decimal FurnaceAFUE = HeatingCoolingLST[0].Type1.Furnace.Specifications.Efficiency;
                        Type1HeatingSysValues.FurSSEff = HouseFileLibrary.Conversions.AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(FuelCode, EquipmentCode, EnergyGenerationCode, FurnaceAFUE);
                        // The entered AFUE is kept as well, so in this case both efficiency fields
                        // carry real numbers: the converted steady-state value and the original
                        // AFUE.
                        Type1HeatingSysValues.HEATAFUE = HeatingCoolingLST[0].Type1.Furnace.Specifications.Efficiency;
                    }

                    // The fuel label comes from the space-heating mapping, so an unknown code
                    // yields an empty string.
                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.Furnace.Equipment.EnergySource.Code);

                    // EPA/CSA Approved
                    if (HeatingCoolingLST[0].Type1.Furnace.EquipmentInformation.EpaCsa.Equals(true))
                    {
                        // This value is only ever set, never cleared: for a unit that is not
                        // approved, EPACSA keeps whatever value it had before.
                        Type1HeatingSysValues.EPACSA = "EPACSA";
                    }
                    // FurnaceType is chosen by fuel code first and equipment code second, and the
                    // same equipment code means different things per fuel. For example, fuel 2
                    // with equipment 5 gives "Condensing furnace", while fuel 3 with equipment 5
                    // gives "Condensing furnace (no chimney)". Any pair not listed leaves
                    // FurnaceType unchanged.
                    switch (HeatingCoolingLST[0].Type1.Furnace.Equipment.EnergySource.Code)
                    {
                        case "1": //Elec Heat
                            // Electric furnaces get a label only for equipment code 2; any other
                            // electric equipment code leaves the type unset.
                            if (HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code == "2")
                            {
                                Type1HeatingSysValues.FurnaceType = "Electric furnace";
                            }
                            break;

                        // Natural gas and propane share one label table.
                        case "2": //NG Heat
                        case "4": //Propane
                            switch (HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with continuous pilot";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with spark ignition";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with spark ignit.,vent dmpr";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Induced draft fan furnace";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing furnace";
                                    break;
                            }
                            break;

                        case "3": //Oil Heat
                            switch (HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Furnace";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with flue vent damper";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with flame retention head";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Mid-efficiency furnace (no dil. air)";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing furnace (no chimney)";
                                    break;

                                case "6":
                                    Type1HeatingSysValues.FurnaceType = "Direct vent, non-condensing furnace";
                                    break;
                            }
                            break;

                        // Codes 5 to 8, which GetSpaceHeatingFuel labels as the wood fuels, share
                        // one table that also covers stoves, fireplaces and boilers.
                        case "5"://Solid Wood
                        case "6":
                        case "7":
                        case "8":
                            switch (HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Advanced airtight wood stove";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Adv. airtight wood stove + cat. conv.";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Conventional furnace";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Conventional boiler";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Conventional stove";
                                    break;

                                case "6":
                                    Type1HeatingSysValues.FurnaceType = "Pellet stove";
                                    break;

                                case "7":
                                    Type1HeatingSysValues.FurnaceType = "Masonry heater";
                                    break;

                                case "8":
                                    Type1HeatingSysValues.FurnaceType = "Conventional fireplace";
                                    break;

                                case "9":
                                    Type1HeatingSysValues.FurnaceType = "Fireplace";
                                    break;

                                case "10":
                                    Type1HeatingSysValues.FurnaceType = "Fireplace insert (EPA/CSA)";
                                    break;
                            }
                            break;
                    }
                }
                else if (HeatingCoolingLST[0].Type1.Boiler != null)
                {
                    // Calculate the Heating SteadyState Efficiency if AFUEBase
                    if (HeatingCoolingLST[0].Type1.Boiler.Specifications.IsSteadyState.Equals(true))
                    {
                        // The boiler branch uses the same steady-state versus AFUE split as the
                        // furnace branch.
                        Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.Boiler.Specifications.Efficiency;
                        Type1HeatingSysValues.HEATAFUE = new decimal(00, 00, 00, false, 1);
                    }
                    else
                    {
                        ushort FuelCode = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Boiler.Equipment.EnergySource.Code);
                        ushort EquipmentCode = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code);
                        // Boilers pass generation code 1 to the conversion, where the furnace and
                        // combo branches pass 0.
                        ushort EnergyGenerationCode = 1;//Boiler
                        decimal BoilerAFUE = HeatingCoolingLST[0].Type1.Boiler.Specifications.Efficiency;
                        Type1HeatingSysValues.FurSSEff = HouseFileLibrary.Conversions.AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(FuelCode, EquipmentCode, EnergyGenerationCode, BoilerAFUE);
                        Type1HeatingSysValues.HEATAFUE = HeatingCoolingLST[0].Type1.Boiler.Specifications.Efficiency;
                    }

                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.Boiler.Equipment.EnergySource.Code);

                    // EPA/CSA Approved
                    if (HeatingCoolingLST[0].Type1.Boiler.EquipmentInformation.EpaCsa.Equals(true))
                    {
                        Type1HeatingSysValues.EPACSA = "EPACSA";
                    }
                    switch (HeatingCoolingLST[0].Type1.Boiler.Equipment.EnergySource.Code)
                    {
                        case "1": //Elec Heat
                            if (HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code == "2")
                            {
                                Type1HeatingSysValues.FurnaceType = "Electric boiler";
                            }
                            break;

                        case "2": //NG Heat
                        case "4": //Propane
                            switch (HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    // The double spaces in these boiler labels are part of the
                                    // output text; editing them changes the strings written to the
                                    // report.
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with continuous pilot";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with spark ignition";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with spark ignit.,vent dmpr";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Induced draft fan boiler";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing boiler";
                                    break;
                            }
                            break;

                        case "3": //Oil Heat
                            switch (HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Boiler";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with flue vent damper";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with flame retention head";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Mid-efficiency boiler  (no dil. air)";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing boiler  (no chimney)";
                                    break;

                                case "6":
                                    Type1HeatingSysValues.FurnaceType = "Direct vent, non-condensing boiler";
                                    break;
                            }
                            break;

                        case "5"://Solid Wood
                        case "6":
                        case "7":
                        case "8":
                            // Wood-fuel boilers have labels only for equipment codes 4 and 11;
                            // every other code leaves FurnaceType as it was.
                            switch (HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Conventional boiler";
                                    break;

                                case "11":
                                    Type1HeatingSysValues.FurnaceType = "Outdoor wood boiler";
                                    break;
                            }
                            break;
                    }
                }
                else if (HeatingCoolingLST[0].Type1.ComboHeatDhw != null)
                {
                    // Calculate the Heating SteadyState Efficiency if AFUEBase
                    if (HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.IsSteadyState.Equals(true))
                    {
                        Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.Efficiency;
                        Type1HeatingSysValues.HEATAFUE = new decimal(00, 00, 00, false, 1);
                    }
                    else
                    {
                        ushort FuelCode = Convert.ToUInt16(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code);
                        ushort EquipmentCode = Convert.ToUInt16(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code);
                        ushort EnergyGenerationCode = 0;//Furnace
                        decimal FurnaceAFUE = HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.Efficiency;
                        Type1HeatingSysValues.FurSSEff = HouseFileLibrary.Conversions.AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(FuelCode, EquipmentCode, EnergyGenerationCode, FurnaceAFUE);
                        Type1HeatingSysValues.HEATAFUE = HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.Efficiency;
                    }

                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code);

                    // Combo units get no EPA/CSA check, and electric and wood fuel codes get no
                    // label; only gas, propane and oil set FurnaceType.
                    switch (HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code)
                    {
                        case "2":// Natural Gas
                        case "4":// Propane
                            switch (HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ continuous pilot";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ spark ignition";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ spark ignition & vent. damper";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ Induced draft fan";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing heater";
                                    break;
                            }
                            break;

                        case "3":// Oil
                            // The oil codes here are numbered differently from the furnace and
                            // boiler oil tables: code 1 is already the heater with a flue vent
                            // damper.
                            switch (HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ flue vent damper";
                                    break;

                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ flame ret. head";
                                    break;

                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Mid-eff. heater (no dil. air)";
                                    break;

                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Direct vent, non-condensing heater";
                                    break;

                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing heater (no chimney)";
                                    break;
                            }
                            break;
                    }
                }
                else if (HeatingCoolingLST[0].Type1.P9 != null)
                {
                    // P9 systems have no single efficiency read here, so both efficiency fields
                    // are 0.0 and only the fuel is taken, from the P9 test data.
                    Type1HeatingSysValues.FurnaceType = "P9 system Type";
                    Type1HeatingSysValues.FurSSEff = new decimal(00, 00, 00, false, 1);
                    Type1HeatingSysValues.HEATAFUE = new decimal(00, 00, 00, false, 1);
                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.P9.TestData.EnergySource.Code);
                }
            }
        }
        /// <summary>
        /// Maps a space-heating energy-source code to its report label. Any code outside "1" to
        /// "8", including null, matches no case and returns an empty string.
        /// </summary>
        private string GetSpaceHeatingFuel(string Code)
        {
            string fuel = "";
            switch (Code)
            {
                case "1":
                    fuel = "Electricity";
                    break;

                case "2":
                    fuel = "Natural Gas";
                    break;

                case "3":
                    fuel = "Oil";
                    break;

                case "4":
                    fuel = "Propane";
                    break;

                case "5":
                    fuel = "Mixed Wood";
                    break;

                case "6":
                    fuel = "Hardwood";
                    break;

                case "7":
                    fuel = "Softwood";
                    break;

                case "8":
                    fuel = "Wood Pellets";
                    break;
            }
            return fuel;
        }
        /// <summary>
        /// This mapping uses a separate numbering from GetSpaceHeatingFuel, and from code 6 upward
        /// the two disagree: 6 is Solar here but Hardwood for space heating. A code must therefore
        /// go through the mapping for its own system. Codes outside "1" to "10" return an empty
        /// string.
        /// </summary>
        private string GetDHWFuel(string Code)
        {
            string fuel = "";
            switch (Code)
            {
                case "1":
                    fuel = "Electricity";
                    break;

                case "2":
                    fuel = "Natural Gas";
                    break;

                case "3":
                    fuel = "Oil";
                    break;

                case "4":
                    fuel = "Propane";
                    break;

                case "5":
                    fuel = "Mixed Wood";
                    break;

                case "6":
                    fuel = "Solar";
                    break;

                case "7":
                    fuel = "Not Applicable";
                    break;

                case "8":
                    fuel = "Hardwood";
                    break;

                case "9":
                    fuel = "Softwood";
                    break;

                case "10":
                    fuel = "Wood Pellets";
                    break;
            }
            return fuel;
        }

        // Initialize the Air Conditioner Type, EStar Rating and Heat Pump COP
        private void Type2SysValues()
        {
            // A new values object is built on every call and filled from the first base
            // HeatingCooling entry. HeatingCoolingBaseList must hold at least one entry, or the
            // index throws.
            Type2SystemValues Type2SysValues = new Type2SystemValues();
            GetType2SysValues(HeatingCoolingBaseList[0], Type2SysValues);

            this.ErsRes.Tsv.AIRCONDTYPE.Value = Type2SysValues.AirConditionerType;
            this.ErsRes.Tsv.ACCENTESTAR.Value = Type2SysValues.AirConditionerEstar;
            this.ErsRes.Tsv.AIRCOP.Value = Type2SysValues.AirConditionerCop;
            this.ErsRes.Tsv.HPsource.Value = Type2SysValues.HPsourceStr;
            // COP is the only value rounded, to three places; for example, 3.45678 becomes 3.457.
            this.ErsRes.Tsv.COP.Value = Math.Round(Type2SysValues.COP, 3);
        }

        /// <summary>
        /// CEIL INS
        /// B52=IF(($A$1)>=12.2,SUM(I24:I26)/SUM(J24:J26),IF((I24:I26)=0,"-",SUM(I24:I26)/SUM(J24:J26)))
        /// </summary>
        /// <returns></returns>
        private decimal CeilIns()
        {
            // Base mode: every ceiling uses its own R-value.
            return GetCeilingInsulation(CeilingBaseList, false);
        }

        /// <summary>
        /// Upgrade Ceiling Average RSI
        /// </summary>
        /// <returns></returns>
        private decimal UGRCeilIns()
        {
            // Upgrade mode still walks the base ceilings, so areas and windows come from the base
            // house and only R-values can come from the upgrade list.
            return GetCeilingInsulation(CeilingBaseList, true);
        }

        /// <summary>
        /// Returns the area-weighted effective RSI: the sum of net areas divided by the sum of net
        /// area over R, so poorly insulated sections count for more than in a plain average. For
        /// example, 50 m² at 5 and 50 m² at 10 give 100 / (10 + 5) = 6.67, not 7.5. An empty list
        /// returns 0.
        /// </summary>
        private decimal GetCeilingInsulation(List<Ceiling> CeilingLST, bool modeUpgrade)
        {
            //Declare local variables
            decimal sumAreaRSI = new decimal();
            decimal sumArea = new decimal();
            decimal numerator = new decimal();
            decimal component = new decimal();
            decimal DevAreaM2 = new decimal();
            decimal buf = new decimal();
            // Holds the match position in CeilingUpgradeList. It stays -1 outside upgrade mode,
            // because the && short-circuits before FindIndex runs.
            int index = -1;
            if (CeilingLST.Count > 0)
            {
                for (int cltIndex = 0; cltIndex < CeilingLST.Count; cltIndex++)
                {
                    // A ceiling whose Id has no match in the upgrade list keeps its base R-value,
                    // so a partial upgrade list mixes upgraded and original sections.
                    if (modeUpgrade && (index = CeilingUpgradeList.FindIndex(x => x.Id == CeilingLST[cltIndex].Id)) >= 0)
                    {
                        buf = CeilingUpgradeList[index].Construction.CeilingType.RValue;
                    }
                    else
                        buf = CeilingLST[cltIndex].Construction.CeilingType.RValue;

                    List<Window> winlist = GetComponentList<Window>(CeilingLST[cltIndex].Components);
                    decimal totalwindowarea = 0;
                    if (winlist.Count > 0)
                    {
                        for (int winIndex = 0; winIndex < winlist.Count; winIndex++)
                        {
                            // Window areas are divided by 1,000,000 before being subtracted, while
                            // the ceiling area is used as is. For example, a 40 m² ceiling with
                            // one window area of 500,000 gives 39.5 m² net.
                            totalwindowarea += winlist[winIndex].Measurements.Area / 1000000; //convert from mm2 to m2
                        }
                    }

                    DevAreaM2 = CeilingLST[cltIndex].Measurements.Area - totalwindowarea;
                    sumArea = sumArea + DevAreaM2;

                    if (buf != 0)
                    {
                        // Computes the per-section conductance 1/R. Below it is multiplied by net
                        // area, and sumAreaRSI holds only this ceiling's term until it is added to
                        // numerator.
                        component = 1 / buf;
                    }
                    else
                    {
                        // A zero R-value anywhere logs InvalidRValue, with the same text as
                        // message and detail, and returns 0 at once, discarding the ceilings
                        // already summed.
                        HouseFile.Errors.Add(new HouseFileError(ErrorMessages.InvalidRValue, ErrorMessages.InvalidRValue));
                        return 0;
                    }
                    sumAreaRSI = component * DevAreaM2;
                    numerator = numerator + sumAreaRSI;
                }
                // Math.Round with no mode given rounds halves to even, so 6.665 becomes 6.66.
                return Math.Round((sumArea / numerator), 2);
            }
            else return 0;
        }
        /// <summary>
        /// Calculates the Foundation Average Insulation Parameter for the Results Tab
        /// </summary>
        /// <returns></returns>
        private decimal FndWallIns()
        {
            // The FoundationInsulation result is rounded to two places here, after the call; the
            // false flag selects base mode.
            return Math.Round(FoundationInsulation(FoundationBaseList, false), 2);
        }

        private decimal UGRFndIns()
        {
            // Uses the same base list as FndWallIns; the true flag is the only difference between
            // the two methods.
            return Math.Round(FoundationInsulation(FoundationBaseList, true), 2);
        }
    }
}

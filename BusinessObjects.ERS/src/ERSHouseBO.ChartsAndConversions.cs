/*
 * Turns simulation results into report data: province names are translated and abbreviated, and
 * energy-use and heat-loss figures become raw, percent and GJ value sets and then chart rows. All
 * methods work on shared HouseOutput and ersProgram state. GetProvinceTerritory stores the
 * ProvinceCode that GetProvinceTerritoryAbbr later reads, so it runs first. EnergyInUsePopulate,
 * HeatLosesPopulate and HOCOperatingConditionsLogic all write the same ValuesRaw fields, while the
 * two chart builders read only the percent and GJ sets. Several methods switch the thread culture
 * and set it back afterwards, and small parsing helpers turn text into numbers, returning 0 on bad
 * input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using BusinessObjects;
using System.Data;
using System.Threading;
using System.Globalization;
using ResourcesLibrary;
using ResourcesLibrary.ERSReports;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;


namespace BusinessObjects.ERS
{
    public partial class ERSHouseBO
    {

        /// <summary>
        /// Stores the client's province text as-is in HouseOutput.HouseInfo.ProvinceCode, or an
        /// empty string when it is null or empty. Returns that text upper-cased and, if the thread
        /// culture equals languageFr or languageEN, translated to that language's spelling. Names
        /// with no matching case come back upper-cased but otherwise unchanged, so "ontario"
        /// returns "ONTARIO" in any culture.
        /// </summary>
        protected string GetProvinceTerritory(HouseFile h2k)
        {
            var currentCultur = Thread.CurrentThread.CurrentCulture;

            // ProvinceCode keeps the original casing and language. GetProvinceTerritoryAbbr reads
            // this field rather than its own argument, so this call must come first for the
            // abbreviation to match the current house.
            HouseOutput.HouseInfo.ProvinceCode = string.IsNullOrEmpty(h2k.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory) ? string.Empty : h2k.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory;

            // ToUpper uses the current culture, so accented input such as "Québec" becomes
            // "QUÉBEC", which the English switch below matches.
            string upperCaseProvinceCode = HouseOutput.HouseInfo.ProvinceCode.ToUpper();
            // English-to-French mapping, e.g. "British Columbia" becomes "COLOMBIE-BRITANNIQUE".
            // The singular and plural Northwest spellings share one French name, as do both Yukon
            // spellings.
            if (currentCultur.Equals(new CultureInfo(languageFr)))
            {
                switch (upperCaseProvinceCode)
                {
                    case "ALBERTA":
                        upperCaseProvinceCode = "ALBERTA";
                        break;
                    case "BRITISH COLUMBIA":
                        upperCaseProvinceCode = "COLOMBIE-BRITANNIQUE";
                        break;
                    case "MANITOBA":
                        upperCaseProvinceCode = "MANITOBA";
                        break;
                    case "NEW BRUNSWICK":
                        upperCaseProvinceCode = "NOUVEAU-BRUNSWICK";
                        break;
                    case "NEWFOUNDLAND AND LABRADOR":
                        upperCaseProvinceCode = "TERRE-NEUVE-ET-LABRADOR";
                        break;
                    case "NOVA SCOTIA":
                        upperCaseProvinceCode = "NOUVELLE-ÉCOSSE";
                        break;
                    case "NORTHWEST TERRITORY":
                    case "NORTHWEST TERRITORIES":
                        upperCaseProvinceCode = "TERRITOIRES DU NORD-OUEST";
                        break;
                    case "NUNAVUT":
                        upperCaseProvinceCode = "NUNAVUT";
                        break;
                    case "ONTARIO":
                        upperCaseProvinceCode = "ONTARIO";
                        break;
                    case "PRINCE EDWARD ISLAND":
                        upperCaseProvinceCode = "ÎLE-DU-PRINCE-ÉDOUARD";
                        break;
                    case "QUEBEC":
                        upperCaseProvinceCode = "QUÉBEC";
                        break;
                    case "SASKATCHEWAN":
                        upperCaseProvinceCode = "SASKATCHEWAN";
                        break;
                    case "YUKON TERRITORY":
                    case "YUKON":
                        upperCaseProvinceCode = "YUKON";
                        break;
                    case "OTHER":
                        upperCaseProvinceCode = "AUTRE";
                        break;
                }
            }

            // This is a separate check on the same variable, applied after the French block. Only
            // the French spellings listed as cases are recognised; for example "TERRITOIRE DU
            // YUKON" becomes "YUKON".
            if (currentCultur.Equals(new CultureInfo(languageEN)))
            {
                switch (upperCaseProvinceCode)
                {
                    case "ALBERTA":
                        upperCaseProvinceCode = "ALBERTA";
                        break;
                    case "COLOMBIE-BRITANNIQUE":
                        upperCaseProvinceCode = "BRITISH COLUMBIA";
                        break;
                    case "MANITOBA":
                        upperCaseProvinceCode = "MANITOBA";
                        break;
                    case "NOUVEAU-BRUNSWICK":
                        upperCaseProvinceCode = "NEW BRUNSWICK";
                        break;
                    case "TERRE-NEUVE-ET-LABRADOR":
                        upperCaseProvinceCode = "NEWFOUNDLAND AND LABRADOR";
                        break;
                    case "NOUVELLE-ÉCOSSE":
                        upperCaseProvinceCode = "NOVA SCOTIA";
                        break;
                    case "TERRITOIRE DU NORD-OUEST":
                    case "TERRITOIRES DU NORD-OUEST":
                        upperCaseProvinceCode = "NORTHWEST TERRITORIES";
                        break;
                    case "NUNAVUT":
                        upperCaseProvinceCode = "NUNAVUT";
                        break;
                    case "ONTARIO":
                        upperCaseProvinceCode = "ONTARIO";
                        break;
                    case "ILE DU PRINCE EDWARD":
                        upperCaseProvinceCode = "PRINCE EDWARD ISLAND";
                        break;
                    case "QUÉBEC":
                        upperCaseProvinceCode = "QUEBEC";
                        break;
                    case "SASKATCHEWAN":
                        upperCaseProvinceCode = "SASKATCHEWAN";
                        break;
                    case "TERRITOIRE DU YUKON":
                    case "YUKON":
                        upperCaseProvinceCode = "YUKON";
                        break;
                    case "AUTRE":
                        upperCaseProvinceCode = "OTHER";
                        break;
                }
            }
            return upperCaseProvinceCode;
        }

        /// <summary>
        /// Maps the stored ProvinceCode, in English or French spelling and any casing, to a
        /// two-letter code; the h2k argument is never read. Any unlisted text gives an empty
        /// string. ProvinceCode must be non-null, as GetProvinceTerritory leaves it, or ToUpper
        /// throws.
        /// </summary>
        protected string GetProvinceTerritoryAbbr(HouseFile h2k)
        {
            var result = string.Empty;
            switch (HouseOutput.HouseInfo.ProvinceCode.ToUpper())
            {
                case "ALBERTA": result = "AB"; break;
                case "BRITISH COLUMBIA":
                case "COLOMBIE-BRITANNIQUE":
                    result = "BC"; break;
                case "MANITOBA": result = "MB"; break;
                case "NEW BRUNSWICK":
                case "NOUVEAU-BRUNSWICK":
                    result = "NB"; break;
                case "NEWFOUNDLAND AND LABRADOR":
                case "TERRE-NEUVE-ET-LABRADOR":
                    result = "NL"; break;
                case "NOVA SCOTIA":
                case "NOUVELLE-ÉCOSSE":
                    result = "NS"; break;
                case "NORTHWEST TERRITORY":
                case "NORTHWEST TERRITORIES":
                case "TERRITOIRE DU NORD-OUEST":
                case "TERRITOIRES DU NORD-OUEST":
                    result = "NT"; break;
                case "NUNAVUT": result = "NU"; break;
                case "ONTARIO": result = "ON"; break;
                case "PRINCE EDWARD ISLAND":
                case "ILE DU PRINCE EDWARD":
                case "ÎLE-DU-PRINCE-ÉDOUARD":
                    result = "PE"; break;
                case "QUEBEC":
                case "QUÉBEC":
                    result = "QC"; break;
                case "SASKATCHEWAN": result = "SK"; break;
                case "YUKON TERRITORY":
                case "TERRITOIRE DU YUKON":
                case "YUKON":
                    result = "YT"; break;
                case "OTHER":
                case "AUTRE":
                    // "OTHER" and "AUTRE" give a single space, a result distinct from the empty
                    // string returned for unknown names.
                    result = " "; break;
            }
            return result;
        }

        /// <summary>
        /// Copies the six energy-use results for the base house and the upgrade from the TSV
        /// results into ValuesRaw, cast to float. Each set then computes its percentages and GJ
        /// values. HOCOperatingConditionsLogic overwrites these same ValuesRaw fields, so whichever
        /// of the two runs later decides the figures.
        /// </summary>
        private void EnergyInUsePopulate()
        {
            HouseOutput.EnergyInUse.ValuesRaw.SpaceHeating = (float)ersProgram.ErsResults.Tsv.EGHSpaceEnergy.Value;
            HouseOutput.EnergyInUse.ValuesRaw.SpaceCooling = (float)ersProgram.ErsResults.Tsv.ERSSpaceCoolEnergy.Value;
            HouseOutput.EnergyInUse.ValuesRaw.WaterHeating = (float)ersProgram.ErsResults.Tsv.ERSWaterHeatingEnergy.Value;
            HouseOutput.EnergyInUse.ValuesRaw.Ventilation = (float)ersProgram.ErsResults.Tsv.ERSVentilationEnergy.Value;
            HouseOutput.EnergyInUse.ValuesRaw.LightsAppliances = (float)ersProgram.ErsResults.Tsv.ERSLightApplianceEnergy.Value;
            HouseOutput.EnergyInUse.ValuesRaw.OtherElectricity = (float)ersProgram.ErsResults.Tsv.ERSOtherElecEnergy.Value;

            
            HouseOutput.EnergyInUseUpgrade.ValuesRaw.SpaceHeating = (float)ersProgram.ErsResults.Tsv.UGRSpaceEnergy.Value;
            HouseOutput.EnergyInUseUpgrade.ValuesRaw.SpaceCooling = (float)ersProgram.ErsResults.Tsv.UGRERSSpaceCoolEnergy.Value;
            HouseOutput.EnergyInUseUpgrade.ValuesRaw.WaterHeating = (float)ersProgram.ErsResults.Tsv.UGRERSWaterHeatingEnergy.Value;
            HouseOutput.EnergyInUseUpgrade.ValuesRaw.Ventilation = (float)ersProgram.ErsResults.Tsv.UGRERSVentilationEnergy.Value;
            HouseOutput.EnergyInUseUpgrade.ValuesRaw.LightsAppliances = (float)ersProgram.ErsResults.Tsv.UGRERSLightApplianceEnergy.Value;
            HouseOutput.EnergyInUseUpgrade.ValuesRaw.OtherElectricity = (float)ersProgram.ErsResults.Tsv.UGRERSOtherElecEnergy.Value;


            // Percentages are computed before the MJ-to-GJ conversion for both sets;
            // HOCOperatingConditionsLogic keeps this order for energy use.
            HouseOutput.EnergyInUse.CalculatePercent();
            HouseOutput.EnergyInUseUpgrade.CalculatePercent();
            HouseOutput.EnergyInUse.ConvertDataMJtoGJ();
            HouseOutput.EnergyInUseUpgrade.ConvertDataMJtoGJ();
        }
        /// <summary>
        /// Builds the six-row energy-use chart (A–F) from ValuesPercent while the thread runs under
        /// CultureLanguage, so HOISLabels legends read during the build follow that culture. yValue
        /// is the bar size and "percent" keeps the unadjusted share, and any positive bar under 6
        /// is raised to 6. When shares are small, ventilation, lights/appliances and other
        /// electricity fold into fewer rows; emptied rows stay in the table with show "no" and
        /// yValue 0.
        /// </summary>
        private void ChartEnergyInUsePopulateTable()
        {
            // isLightningLow stays true while lights/appliances keep their own bar, and
            // isOtherElectricLow stays true while other electricity keeps its own. A merge sets
            // the matching flag to false.
            bool isOtherElectricLow = true;
            bool isLightningLow = true;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
            try
            {
                // Floor for visible bars: (int)value < 6.0 lets 5.7 through (it truncates to 5)
                // and lifts it to 6, while exactly 6.0 stays 6.
                var factor = 6;
                var factorDouble = 6.0;
                DataRow r = HouseOutput.EnergyInUse.ChartData.NewRow();
                r["xValue"] = "A";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Chart_Space_Heating;
                var value = Convert.ToDouble(HouseOutput.EnergyInUse.ValuesPercent.SpaceHeating);
                if (value > 0 && (int)value < factorDouble)
                {
                    value = (int)factor;
                }
                // Convert.ToInt32 rounds to nearest with ties to even, so a share of 6.5 plots as
                // 6 and 7.5 as 8.
                r["yValue"] = Convert.ToInt32(value);
                r["percent"] = HouseOutput.EnergyInUse.ValuesPercent.SpaceHeating;
                HouseOutput.EnergyInUse.ChartData.Rows.Add(r);

                r = HouseOutput.EnergyInUse.ChartData.NewRow();
                r["xValue"] = "B";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Chart_Space_Cooling;
                // This yValue is overwritten a few lines down once the floor of 6 has been
                // applied.
                r["yValue"] = HouseOutput.EnergyInUse.ValuesPercent.SpaceCooling;
                var value2 = (decimal)HouseOutput.EnergyInUse.ValuesPercent.SpaceCooling;
                if (HouseOutput.EnergyInUse.ValuesPercent.SpaceCooling > 0 && (int)value2 < factorDouble)
                {
                    value2 = (int)factor;
                }
                r["yValue"] = Convert.ToInt32(value2);
                r["percent"] = HouseOutput.EnergyInUse.ValuesPercent.SpaceCooling;
                HouseOutput.EnergyInUse.ChartData.Rows.Add(r);

                r = HouseOutput.EnergyInUse.ChartData.NewRow();
                r["xValue"] = "C";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Chart_Water_heating;
                // Same floor as rows A and B, written without the int cast; for positive values
                // both forms pick the same cases.
                value = Convert.ToDouble(HouseOutput.EnergyInUse.ValuesPercent.WaterHeating);
                if (value > 0 && value < factorDouble)
                {
                    value = factor;
                }
                r["yValue"] = Convert.ToInt32(value);
                r["percent"] = HouseOutput.EnergyInUse.ValuesPercent.WaterHeating;
                HouseOutput.EnergyInUse.ChartData.Rows.Add(r);

                r = HouseOutput.EnergyInUse.ChartData.NewRow();
                r["xValue"] = "D";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Ventilation;
                // Merge case, e.g. ventilation 2, lights 1, other 2: lights plus other is 3, so
                // row D plots 5, raised to 6. Rows E and F are then hidden, and the percent column
                // still shows ventilation's own 2.
                if ((HouseOutput.EnergyInUse.ValuesPercent.Ventilation) < 4 && (((decimal)HouseOutput.EnergyInUse.ValuesPercent.LightsAppliances) + ((decimal)HouseOutput.EnergyInUse.ValuesPercent.OtherElectricity)) < 4)
                {
                    HouseOutput.EnergyInUse.Colors[3] = "#5381B9";  //Ventilation
                    HouseOutput.EnergyInUse.ColorsGray[3] = "#b2b2b2";  //Ventilation in gray
                    value = Convert.ToDouble(HouseOutput.EnergyInUse.ValuesPercent.Ventilation + HouseOutput.EnergyInUse.ValuesPercent.LightsAppliances + HouseOutput.EnergyInUse.ValuesPercent.OtherElectricity);
                    isLightningLow = false;
                }
                else
                {
                    value = (double)HouseOutput.EnergyInUse.ValuesPercent.Ventilation;
                }
                // The floor applies to either the merged sum or ventilation alone.
                if (value > 0 && value < factorDouble)
                {
                    value = factor;
                }
                r["yValue"] = Convert.ToInt32(value);
                r["percent"] = HouseOutput.EnergyInUse.ValuesPercent.Ventilation;
                HouseOutput.EnergyInUse.ChartData.Rows.Add(r);

                r = HouseOutput.EnergyInUse.ChartData.NewRow();
                // If lights were merged into row D, this row is hidden with an empty label and
                // value 0. The floor check below leaves 0 unchanged.
                if (!isLightningLow)
                {
                    r["show"] = "no";
                    r["xValue"] = "";
                    value = 0;
                }
                else
                {
                    r["xValue"] = "E";
                    r["show"] = "yes";
                }
                r["legend"] = HOISLabels.Chart_Lights_appliances;
                if (isLightningLow) {
                    // If either share is under 4, other electricity merges into this row: lights 3
                    // and other 10 plot as 13 and row F is hidden. Lights stand alone only when
                    // both shares are 4 or more.
                    if ((double)HouseOutput.EnergyInUse.ValuesPercent.LightsAppliances < 4 || ((double)HouseOutput.EnergyInUse.ValuesPercent.OtherElectricity) < 4)
                    {
                        value = Convert.ToDouble(HouseOutput.EnergyInUse.ValuesPercent.LightsAppliances + HouseOutput.EnergyInUse.ValuesPercent.OtherElectricity);
                        isOtherElectricLow = false;
                        HouseOutput.EnergyInUse.Colors[4] = "#5381B9";  //Lights and appliances
                        HouseOutput.EnergyInUse.ColorsGray[4] = "#b2b2b2";  //Lights and appliances in gray
                    }
                    else
                    {
                        value = (double)HouseOutput.EnergyInUse.ValuesPercent.LightsAppliances;
                    }
                }
                if (value > 0 && value < factorDouble)
                {
                    value = factor;
                }
                r["yValue"] = Convert.ToInt32(value);
                r["percent"] = HouseOutput.EnergyInUse.ValuesPercent.LightsAppliances;
                HouseOutput.EnergyInUse.ChartData.Rows.Add(r);

                r = HouseOutput.EnergyInUse.ChartData.NewRow();
                // Hidden when other electricity was folded into row D or row E; otherwise the row
                // plots its own share.
                if (!isOtherElectricLow || !isLightningLow)
                {
                    r["show"] = "no";
                    r["xValue"] = "";
                    r["yValue"] = 0;
                    value = 0;
                }
                else
                {
                    r["xValue"] = "F";
                    r["show"] = "yes";
                    value = (double)HouseOutput.EnergyInUse.ValuesPercent.OtherElectricity;
                }
                r["legend"] = HOISLabels.Chart_Other_electrical;
                if (value > 0 && value < factorDouble)
                {
                    value = factor;
                }
                r["yValue"] = Convert.ToInt32(value);
                r["percent"] = HouseOutput.EnergyInUse.ValuesPercent.OtherElectricity;
                HouseOutput.EnergyInUse.ChartData.Rows.Add(r);
            }
            catch { }
            // An exception anywhere above is swallowed, keeping the rows already added. The
            // culture is then set to en-CA, not restored to its value before the call.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Copies the seven heat-loss parts for base and upgrade from the TSV results into
        /// ValuesRaw through Convert.ToInt32, then computes percentages and GJ values.
        /// HOCOperatingConditionsLogic overwrites these raw fields as well.
        /// </summary>
        public void HeatLosesPopulate()
        {
            HouseOutput.HeatLossBase.ValuesRaw.AirLeakage = Convert.ToInt32(ersProgram.ErsResults.Tsv.EGHHLAir.Value);
            HouseOutput.HeatLossBase.ValuesRaw.BasementFoundations = Convert.ToInt32(ersProgram.ErsResults.Tsv.EGHHLFound.Value);
            HouseOutput.HeatLossBase.ValuesRaw.AtticCeiling = Convert.ToInt32(ersProgram.ErsResults.Tsv.EGHHLCeiling.Value);
            HouseOutput.HeatLossBase.ValuesRaw.ExposedFloors = Convert.ToInt32(ersProgram.ErsResults.Tsv.EGHHLExposedFlr.Value);
            HouseOutput.HeatLossBase.ValuesRaw.ExteriorDoors = Convert.ToInt32(ersProgram.ErsResults.Tsv.ERSHLDoor.Value);
            HouseOutput.HeatLossBase.ValuesRaw.Walls = Convert.ToInt32(ersProgram.ErsResults.Tsv.EGHHLWalls.Value);
            HouseOutput.HeatLossBase.ValuesRaw.Windows = Convert.ToInt32(ersProgram.ErsResults.Tsv.ERSHLWindow.Value);

            HouseOutput.HeatLossUpgrade.ValuesRaw.AirLeakage = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRHLAir.Value);
            HouseOutput.HeatLossUpgrade.ValuesRaw.BasementFoundations = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRHLFound.Value);
            HouseOutput.HeatLossUpgrade.ValuesRaw.AtticCeiling = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRHLCeiling.Value);
            HouseOutput.HeatLossUpgrade.ValuesRaw.ExposedFloors = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRHLExposedFlr.Value);
            HouseOutput.HeatLossUpgrade.ValuesRaw.ExteriorDoors = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRERSHLDoor.Value);
            HouseOutput.HeatLossUpgrade.ValuesRaw.Walls = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRHLWalls.Value);
            HouseOutput.HeatLossUpgrade.ValuesRaw.Windows = Convert.ToInt32(ersProgram.ErsResults.Tsv.UGRERSHLWindow.Value);



            HouseOutput.HeatLossBase.CalculatePercent();
            HouseOutput.HeatLossUpgrade.CalculatePercent();
            HouseOutput.HeatLossBase.ConvertDataMJtoGJ();
            HouseOutput.HeatLossUpgrade.ConvertDataMJtoGJ();
        }

        /// <summary>
        /// Builds rows a–g for the base heat-loss chart only; HeatLossUpgrade gets no rows here.
        /// yValue is always the percentage as an unrounded double. The "percent" column holds the
        /// percentage when calculatePercent is true and the GJ value otherwise. Exceptions are
        /// swallowed, and the finally block sets en-CA whether or not a row fails.
        /// </summary>
        public void ChartHeatLosesPopulateTable(bool calculatePercent)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
                DataRow r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "a";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Attic_Ceiling;
                double value = HouseOutput.HeatLossBase.ValuesPercent.AtticCeiling;
                // The first three rows lift only positive values under 4 to 6, so an attic share
                // of 5 plots as 5.
                if (value > 0 && value < 4) { value = 6; }
                r["yValue"] = value; 
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.AtticCeiling : HouseOutput.HeatLossBase.ValuesGJ.AtticCeiling;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);

                r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "b";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Main_Walls;
                value = (double)HouseOutput.HeatLossBase.ValuesPercent.Walls;
                if (value > 0 && value < 4) { value = 6; }
                r["yValue"] = value;  
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.Walls : HouseOutput.HeatLossBase.ValuesGJ.Walls;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);


                r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "c";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Chart_Exposed_floors;
                value = (double)HouseOutput.HeatLossBase.ValuesPercent.ExposedFloors;
                if (value > 0 && value < 4) { value = 6; }
                r["yValue"] = value; 
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.ExposedFloors : HouseOutput.HeatLossBase.ValuesGJ.ExposedFloors;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);


                r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "d";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Windows;
                value = (double)HouseOutput.HeatLossBase.ValuesPercent.Windows;
                // From windows onward the threshold is 6, so a windows share of 5 plots as 6.
                if (value > 0 && value < 6) { value = 6; }
                r["yValue"] = value;
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.Windows : HouseOutput.HeatLossBase.ValuesGJ.Windows;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);


                r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "e";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Chart_Exterior_doors;
                value = (double)HouseOutput.HeatLossBase.ValuesPercent.ExteriorDoors;
                if (value > 0 && value < 6) { value = 6; }
                r["yValue"] = value; 
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.ExteriorDoors : HouseOutput.HeatLossBase.ValuesGJ.ExteriorDoors;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);


                r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "f";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Basement_Foundation;
                value = (double)HouseOutput.HeatLossBase.ValuesPercent.BasementFoundations;
                if (value > 0 && value < 6) { value = 6; }
                r["yValue"] = value; 
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.BasementFoundations : HouseOutput.HeatLossBase.ValuesGJ.BasementFoundations;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);


                r = HouseOutput.HeatLossBase.ChartData.NewRow();
                r["xValue"] = "g";
                r["show"] = "yes";
                r["legend"] = HOISLabels.Chart_Air_leakage_ventilation;
                value = (double)HouseOutput.HeatLossBase.ValuesPercent.AirLeakage;
                if (value > 0 && value < 6) { value = 6; }
                r["yValue"] = value;
                r["percent"] = calculatePercent ? HouseOutput.HeatLossBase.ValuesPercent.AirLeakage : HouseOutput.HeatLossBase.ValuesGJ.AirLeakage;
                HouseOutput.HeatLossBase.ChartData.Rows.Add(r);
            }
            catch (Exception)
            {
            }
            finally {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
            }
        }
        
        /// <summary>
        /// Returns default(DateTime), 1 January 0001, unless the TSV EntryDate matches two
        /// digits/two digits/four digits; the value argument itself is not checked. On a match it
        /// converts value with the given culture, which decides whether "05/03/2020" reads
        /// day-first or month-first. A value that then fails to parse throws FormatException.
        /// </summary>
        public DateTime GetDateValue(string value, CultureInfo culture)
        {
            DateTime dateResult = new DateTime();
            
            if (ersProgram.ErsResults.Tsv.EntryDate.Value != null && new Regex("^\\d{2}\\/\\d{2}\\/\\d{4}$").Match(ersProgram.ErsResults.Tsv.EntryDate.Value).Success)
            {
                dateResult = Convert.ToDateTime(value, culture);
            }
            return dateResult;
        }

        /// <summary>
        /// Parses only text made wholly of digits: "42" gives 42, while "-5", " 42", "" or null
        /// give 0. Digits beyond the int range, such as "3000000000", make int.Parse throw
        /// OverflowException.
        /// </summary>
        public int StringToInt(string value)
        {
            int intResult = 0;
            if (!string.IsNullOrEmpty(value) && new Regex("^\\d+$").Match(value).Success)
            {
                intResult = int.Parse(value);
            }
            return intResult;
        }
        /// <summary>
        /// Decimal division keeps the fraction: 2500 MJ gives 2.5 GJ.
        /// </summary>
        public decimal MegaJoulesToGigaJoules(decimal value)
        {
            return value / 1000;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest under the current culture, so
        /// "hELLO wORLD" becomes "Hello world". Null or empty input gives an empty string.
        /// </summary>
        public static string FirstLetterToUpper(string inputString)
        {
            if (string.IsNullOrEmpty(inputString))
                return string.Empty;
            return inputString.First().ToString().ToUpper() + inputString.Remove(0, 1).ToLower();
        }


        /// <summary>
        /// Acts only when the household operating conditions option is on; otherwise nothing
        /// changes. It replaces every base and upgrade raw value for energy use and heat loss with
        /// the HOC results from the ERS section, then recomputes percent and GJ values.
        /// StringToFloat turns unreadable text into 0. It writes the same fields as
        /// EnergyInUsePopulate and HeatLosesPopulate, so it only takes effect if it runs after
        /// them.
        /// </summary>
        public  void HOCOperatingConditionsLogic()
        {

            if (ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions) {

                HouseOutput.EnergyInUse.ValuesRaw.SpaceHeating = StringToFloat(ersProgram.ErsResults.Ers.HOCERSSpaceHeatEnergy.Value);
                HouseOutput.EnergyInUse.ValuesRaw.SpaceCooling = StringToFloat(ersProgram.ErsResults.Ers.HOCERSSpaceCoolEnergy.Value);
                HouseOutput.EnergyInUse.ValuesRaw.WaterHeating = StringToFloat(ersProgram.ErsResults.Ers.HOCERSWaterHeatingEnergy.Value);
                HouseOutput.EnergyInUse.ValuesRaw.Ventilation = StringToFloat(ersProgram.ErsResults.Ers.HOCERSVentilationEnergy.Value);
                HouseOutput.EnergyInUse.ValuesRaw.LightsAppliances = StringToFloat(ersProgram.ErsResults.Ers.HOCERSLightApplianceEnergy.Value);
                HouseOutput.EnergyInUse.ValuesRaw.OtherElectricity = StringToFloat(ersProgram.ErsResults.Ers.HOCERSOtherElecEnergy.Value);
                HouseOutput.EnergyInUseUpgrade.ValuesRaw.SpaceHeating = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSSpaceHeatEnergy.Value);
                HouseOutput.EnergyInUseUpgrade.ValuesRaw.SpaceCooling = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSSpaceCoolEnergy.Value);
                HouseOutput.EnergyInUseUpgrade.ValuesRaw.WaterHeating = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSWaterHeatingEnergy.Value);
                HouseOutput.EnergyInUseUpgrade.ValuesRaw.Ventilation = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSVentilationEnergy.Value);
                HouseOutput.EnergyInUseUpgrade.ValuesRaw.LightsAppliances = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSLightApplianceEnergy.Value);
                HouseOutput.EnergyInUseUpgrade.ValuesRaw.OtherElectricity = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSOtherElecEnergy.Value);


                // Only base air leakage is rounded. Math.Round breaks ties to even, so 2.5 becomes
                // 2 and 3.5 becomes 4.
                HouseOutput.HeatLossBase.ValuesRaw.AirLeakage = (float)Math.Round(StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLAir.Value));
                HouseOutput.HeatLossBase.ValuesRaw.BasementFoundations = StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLFound.Value);
                HouseOutput.HeatLossBase.ValuesRaw.AtticCeiling = StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLCeiling.Value);
                HouseOutput.HeatLossBase.ValuesRaw.ExposedFloors = StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLExposedFlr.Value);
                HouseOutput.HeatLossBase.ValuesRaw.ExteriorDoors = StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLDoor.Value);
                HouseOutput.HeatLossBase.ValuesRaw.Walls = StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLWalls.Value);
                HouseOutput.HeatLossBase.ValuesRaw.Windows = StringToFloat(ersProgram.ErsResults.Ers.HOCERSHLWindow.Value);

                HouseOutput.HeatLossUpgrade.ValuesRaw.AirLeakage = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLAir.Value);
                HouseOutput.HeatLossUpgrade.ValuesRaw.BasementFoundations = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLFound.Value);
                HouseOutput.HeatLossUpgrade.ValuesRaw.AtticCeiling = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLCeiling.Value);
                HouseOutput.HeatLossUpgrade.ValuesRaw.ExposedFloors = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLExposedFlr.Value);
                HouseOutput.HeatLossUpgrade.ValuesRaw.ExteriorDoors = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLDoor.Value);
                HouseOutput.HeatLossUpgrade.ValuesRaw.Walls = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLWalls.Value);
                HouseOutput.HeatLossUpgrade.ValuesRaw.Windows = StringToFloat(ersProgram.ErsResults.Ers.HOCUGRERSHLWindow.Value);

                // The heat-loss sets convert to GJ before computing percentages; the energy-use
                // sets compute percentages first, as EnergyInUsePopulate does.
                HouseOutput.HeatLossBase.ConvertDataMJtoGJ();
                HouseOutput.HeatLossBase.CalculatePercent();
                HouseOutput.EnergyInUse.CalculatePercent();
                HouseOutput.EnergyInUse.ConvertDataMJtoGJ();

                HouseOutput.HeatLossUpgrade.ConvertDataMJtoGJ();
                HouseOutput.HeatLossUpgrade.CalculatePercent();
                HouseOutput.EnergyInUseUpgrade.CalculatePercent();
                HouseOutput.EnergyInUseUpgrade.ConvertDataMJtoGJ();

            }

        }

        /// <summary>
        /// Parses under en-CA so "." is the decimal separator whatever the caller's culture, then
        /// restores both culture and UI culture from the saved CurrentCulture tag. The earlier UI
        /// culture is not saved separately.
        /// </summary>
        public static float StringToFloat(string value)
        {
            var cultureLn = Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");

            float result = 0;
            // Accepts all-digit text, or text that starts and ends with a digit with anything
            // between: "12.5" and "1,234.5" pass, while "-3.2" and ".5" fail and give 0. Text such
            // as "1a2" passes the pattern but makes float.Parse throw, and en-CA then stays set
            // because no finally restores it.
            if (!string.IsNullOrEmpty(value) && new Regex("^\\d+$|^\\d+?.*\\d+$").Match(value).Success)
            {
                result =  float.Parse(value);
            }
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureLn);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureLn);
            return result;
        }

        /// <summary>
        /// Parses with the current culture. On failure TryParse leaves d at 0, so "abc" or null
        /// returns 0 instead of throwing.
        /// </summary>
        public static decimal setStringToDecimal(string value)
        {
            decimal d;
            var result = decimal.TryParse(value, out d);
            return d;
        }
    }
}

/*
 * Builds the data for an ERS house report by filling an ERSHouseOutput from a HouseFile, and can
 * also rebuild an ERSHouseBO from XML. PopulateFromH2K is the entry point: it switches the thread
 * to en-CA, loads the program results from the house file into ersProgram, and calls the section
 * populators in a fixed order. It then reads ratings, leakage, warnings and reduced-use savings,
 * and builds the upgrade list for upgrade reports. The culture names captured by the constructor
 * are the ones it restores afterward. Exceptions inside its main block do not escape; each one
 * becomes a critical entry in FieldErrorList, which callers read alongside HouseOutput.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ERS;
using System.Resources;
using ResourcesLibrary.ERSReports;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System.Threading;
using System.Globalization;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// ERSReportHouse - Main class that contains all the HOT2000 data for the ERS report.
    /// </summary>
    public partial class ERSHouseBO
    {
        /// <summary>
        /// Replaced with a fresh instance on each PopulateFromH2K call and filled by its Populate
        /// method; the leakage normalization later reads its standard-base gross area.
        /// </summary>
        public ERSHouseInput.Results AllResults { get; set; }

        /// <summary>
        /// Recreated at the start of every PopulateFromH2K call, so values from an earlier call are
        /// not carried over.
        /// </summary>
        public ERSHouseOutput HouseOutput { get; set; }

        /// <summary>
        /// Created once in the constructor and only ever appended to, so errors from repeated
        /// PopulateFromH2K calls on the same instance accumulate.
        /// </summary>
        public List<ERSFieldError> FieldErrorList { get; set; }

        public string SelectedCulture { get; set; }

        /// <summary>
        /// Culture name captured at construction; PopulateFromH2K and PopulateNZEReducedUse restore
        /// both CurrentCulture and CurrentUICulture to this name after forcing en-CA.
        /// </summary>
        public string CultureLanguage { get; set; }

        /// <summary>
        /// UI culture captured at construction; only the error handlers reapply it, before they
        /// read the ERSMessages text.
        /// </summary>
        public string UICultureLanguage { get; set; }

        /// <summary>
        /// Initialized here so FromXml can be called on it directly; PopulateFromH2K reads nearly
        /// every rating and load value from its ErsResults.
        /// </summary>
        public ErsProgram ersProgram = new ErsProgram();

        GreenHouseGas ghg = new GreenHouseGas();

        private string languageEN = "en-CA";
        private string languageFr = "fr-CA";

        /// <summary>
        /// Constructor that creates the error list and remembers the current culture and UI culture.
        /// </summary>
        public ERSHouseBO()
        {
            // Created here so error handlers can add to the list without a null check.
            FieldErrorList = new List<ERSFieldError>();
            // Read before any code forces en-CA, so the names stored here are the caller's own
            // settings.
            CultureLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            UICultureLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        }

        ///<summary>
        ///Load ERSHouseBO from serialized data .
        ///</summary>
        public ERSHouseBO Load(ERSHouseBO dataToLoad)
        {
            // Returns the argument unchanged and does not copy anything into this instance;
            // callers must use the returned object.
            return dataToLoad;
        }

        /// <summary>
        /// Load ERSReport from serialized data XDocument.
        /// </summary>
        public  ERSHouseBO Load(XDocument houseFileXml)
        {
            // The result is a separate deserialized object, or null when the XML is null or cannot
            // be deserialized; this instance is left untouched either way.
            return Load(XmlDeserializer<ERSHouseBO>(houseFileXml));
        }

        /// <summary>
        /// Returns an object serialized from XDocument
        /// </summary>
        private T XmlDeserializer<T>(XDocument serialized)
        {
            // A null document yields default(T), which is null for ERSHouseBO.
            if (serialized == null) return default(T);

            XmlReader reader = serialized.CreateReader();

            // Any deserialization exception is swallowed and turned into default(T), so callers
            // see null rather than an error.
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));
                return (T)ser.Deserialize(reader);
            }
            catch
            {
                return default(T);
            }
            finally
            {
                // Runs on success, on failure and on a caught exception alike, so the reader is
                // closed on every path after it was created.
                reader.Close();
            }
        }

        //Public method that calls all the private population methods
        public void PopulateFromH2K(HouseFile h2k, bool isUpgradeReport = false, ERSReportType reportType = ERSReportType.RUR)
        {
            //Set numbers en-CA
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            // Forcing en-CA makes the ToString calls on the operating-condition values below, and
            // any culture-dependent parsing, produce and expect period decimals regardless of the
            // user's locale.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");

            // Supplies the localized warning texts; keys are built by appending the building-type
            // suffix, and GetString returns null for a key with no resource.
            ResourceManager rm = new ResourceManager("ResourcesLibrary.ERSReports.HOISLabels", typeof(ERSLabels).Assembly);

            // A new output object per call; the populators below all write into it.
            HouseOutput = new ERSHouseOutput();

            // Fills this object's own program copy; the output keeps a separate program object
            // loaded from the same XML a few steps later.
            this.ersProgram.FromXml(h2k.Program);

            AllResults = new ERSHouseInput.Results();

            try
            {
                // Stores the house file on a shared instance, so whatever reads it later sees the
                // file of the most recent call.
                ERSUpgradeHouseInstance.Instance.h2k = h2k;
                HouseOutput.ersProgram.FromXml(h2k.Program);

                if (HouseOutput.ersProgram != null)
                {
                    // Options feed PopulateNZEReducedUse, which reads its
                    // reduced-operating-conditions switches and appliance consumptions from here.
                    HouseOutput.Options = (ErsOptions)HouseOutput.ersProgram.Options;
                }

                // Must run before the leakage normalization, which reads the gross building
                // surface area from these results.
                AllResults.Populate(h2k);

                //Common in Header section for 3 reports
                HouseOutput.HouseInfo.FileNumber = this.ersProgram.ErsResults.Tsv.Builder.Value;
                HouseOutput.HouseInfo.BuilderName = this.ersProgram.ErsResults.Tsv.BuilderName.Value;
                HouseOutput.RulesetType = ersProgram.ErsResults.Tsv.RulesetType.Value;
                //Common in House Information section of ERS report
                HouseInfo(h2k);

                // Reference-house rating and GHG, read directly from the TSV results.
                HouseOutput.RatingReference = ersProgram.ErsResults.Tsv.ERSRefHouseRating.Value;
                HouseOutput.RatingReferenceGHG = ersProgram.ErsResults.Tsv.ERSRefHouseGHG.Value;

                //Common in House Specification section of ERS report
                HouseSpecification(h2k);
                //Common from "Noteworthy facts"
                HouseOutput.PhotoVoltaic = ersProgram.ErsResults.Tsv.Credit_PV.Value;
                HouseOutput.UtilizedSolarGains = ersProgram.ErsResults.Ers.UtilizedSolarGains.Value;

                //Common in Utility Cost and Greenhouse Gas Emissions section of ERS report
                EnergySourcesPopulate(h2k);

                //Common in Renewable Source of Energy  SOLAR FRACTION HOT WATER
                RenewableSourcePopulate(h2k);

                // Standard operating conditions are stored as strings, formatted under the en-CA
                // culture set above.
                HouseOutput.StandardOperatingConditions.ApplianceLoad = ersProgram.ErsResults.Ers.SOCApplianceLoad.Value.ToString();
                HouseOutput.StandardOperatingConditions.CoolingSeasonMonths = ersProgram.ErsResults.Ers.CoolingSeasonMonths.Value.ToString();
                HouseOutput.StandardOperatingConditions.HotWaterLoad = ersProgram.ErsResults.Ers.SOCHotWaterLoad.Value.ToString();
                HouseOutput.StandardOperatingConditions.HotWaterTemperature = ersProgram.ErsResults.Ers.HotWaterTemperature.Value.ToString();
                HouseOutput.StandardOperatingConditions.LightingLoad = ersProgram.ErsResults.Ers.SOCLightingLoad.Value.ToString();
                HouseOutput.StandardOperatingConditions.NumberOfOccupants = ersProgram.ErsResults.Tsv.TotalOccupants.Value.ToString(); //TotalOccupants
                HouseOutput.StandardOperatingConditions.OtherElectricalLoad = ersProgram.ErsResults.Ers.SOCOtherElectricalLoad.Value.ToString();
                HouseOutput.StandardOperatingConditions.ThermostatCooling = ersProgram.ErsResults.Ers.ThermostatCooling.Value.ToString();
                HouseOutput.StandardOperatingConditions.ThermostatHeatingDaytime = ersProgram.ErsResults.Tsv.TMAIN.Value.ToString(); //UGR
                HouseOutput.StandardOperatingConditions.ThermostatHeatingNighttime = ersProgram.ErsResults.Ers.ThermostatHeatingNighttime.Value.ToString(); //UGR

                // House operating conditions are copied as raw values, apart from hot water
                // temperature, which is shared with the standard set and converted to a string.
                HouseOutput.HouseOperatingConditions.ApplianceLoad = ersProgram.ErsResults.Ers.HOCApplianceLoad.Value;
                HouseOutput.HouseOperatingConditions.CoolingSeasonMonths = ersProgram.ErsResults.Ers.HOCCoolingSeasonMonths.Value;
                HouseOutput.HouseOperatingConditions.HotWaterLoad = ersProgram.ErsResults.Ers.HOCHotWaterLoad.Value;
                HouseOutput.HouseOperatingConditions.HotWaterTemperature = ersProgram.ErsResults.Ers.HotWaterTemperature.Value.ToString();
                HouseOutput.HouseOperatingConditions.LightingLoad = ersProgram.ErsResults.Ers.HOCLightingLoad.Value;
                HouseOutput.HouseOperatingConditions.NumberOfOccupants = ersProgram.ErsResults.Ers.HOCNumberOfOccupants.Value; //UGR
                HouseOutput.HouseOperatingConditions.OtherElectricalLoad = ersProgram.ErsResults.Ers.HOCOtherElectricalLoad.Value;
                HouseOutput.HouseOperatingConditions.ThermostatCooling = ersProgram.ErsResults.Ers.HOCThermostatCooling.Value;
                HouseOutput.HouseOperatingConditions.ThermostatHeatingDaytime = ersProgram.ErsResults.Ers.HOCThermostatHeatingDaytime.Value; //UGR
                HouseOutput.HouseOperatingConditions.ThermostatHeatingNighttime = ersProgram.ErsResults.Ers.HOCThermostatHeatingNighttime.Value; //UGR

                // The reduced set uses its own ROC values for appliance, hot water, lighting and
                // other electrical loads, and copies cooling months, occupants and thermostat
                // settings from the HOC fields.
                HouseOutput.ReducedOperatingConditions.ApplianceLoad = ersProgram.ErsResults.Ers.ROCApplianceLoad.Value;
                HouseOutput.ReducedOperatingConditions.CoolingSeasonMonths = ersProgram.ErsResults.Ers.HOCCoolingSeasonMonths.Value;
                HouseOutput.ReducedOperatingConditions.HotWaterLoad = ersProgram.ErsResults.Ers.ROCHotWaterLoad.Value;
                HouseOutput.ReducedOperatingConditions.HotWaterTemperature = ersProgram.ErsResults.Ers.HotWaterTemperature.Value.ToString();
                HouseOutput.ReducedOperatingConditions.LightingLoad = ersProgram.ErsResults.Ers.ROCLightingLoad.Value;
                HouseOutput.ReducedOperatingConditions.NumberOfOccupants = ersProgram.ErsResults.Ers.HOCNumberOfOccupants.Value; //UGR
                HouseOutput.ReducedOperatingConditions.OtherElectricalLoad = ersProgram.ErsResults.Ers.ROCOtherElectricalLoad.Value;
                HouseOutput.ReducedOperatingConditions.ThermostatCooling = ersProgram.ErsResults.Ers.HOCThermostatCooling.Value;
                HouseOutput.ReducedOperatingConditions.ThermostatHeatingDaytime = ersProgram.ErsResults.Ers.HOCThermostatHeatingDaytime.Value; //UGR
                HouseOutput.ReducedOperatingConditions.ThermostatHeatingNighttime = ersProgram.ErsResults.Ers.HOCThermostatHeatingNighttime.Value; //UGR

                // True when the house lists at least one photovoltaic system.
                HouseOutput.PhotovoltaicFlag = h2k.House.Generation.PhotovoltaicSystems.Count > 0;

                // A missing, zero or negative wind contribution leaves the flag false; only a
                // positive value sets it.
                if (h2k.House.Generation.WindEnergyContribution.HasValue && h2k.House.Generation.WindEnergyContribution.Value > 0)
                {
                    HouseOutput.WindturbinesFlag = true;
                }
                else
                {
                    HouseOutput.WindturbinesFlag = false;
                }

                // The flag is set true only when SolarReady is true; when it is false the flag
                // keeps whatever value the new output object started with.
                if (h2k.House.Generation.SolarReady)
                {
                    if (h2k.House.Generation.SolarReady.Equals(true))
                    {
                        HouseOutput.SolarReadyFlag = true;
                    }
                    else
                    {
                        HouseOutput.SolarReadyFlag = false;
                    }
                }

                //Common in the Energy in Year-Round section of ERS report
                EnergyInUsePopulate();
                ChartEnergyInUsePopulateTable();

                //Common in the Space Heat Loses section of ERS report
                HeatLosesPopulate();
                ChartHeatLosesPopulateTable(true);

                // GHG emissions for the current and upgraded house, plus the ROC-to-reference
                // ratio, read straight from the TSV results.
                HouseOutput.GreenHouseGasEmission = ersProgram.ErsResults.Tsv.ERSGHG.Value;
                HouseOutput.UGRGreenHouseGasEmission = ersProgram.ErsResults.Tsv.UGRERSGHG.Value;
                HouseOutput.ROCToReferenceRatioEnergyStar = ersProgram.ErsResults.Tsv.ROCToReferenceRatioEnergyStar.Value;

                //Restore culture to current language
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);

                //if Qwarn > Qtot  ==> Air Quality
                if (ersProgram.ErsResults.Tsv.Qwarn.Value > ersProgram.ErsResults.Tsv.Qtot.Value)
                {
                    ERSHouseInput.Warning warningObj = new ERSHouseInput.Warning();
                    // The resource key is the base name plus the building-type suffix from
                    // HouseOutput.HouseInfo, so each building type has its own wording.
                    warningObj.WarningMessage = rm.GetString("warning_air_quality" + HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                    warningObj.WarningId = "airquality";
                    HouseOutput.WarningList.Add(warningObj);
                }

                // A test result of exactly 5 already counts, for example 5 warns and 4.9 does not.
                HouseOutput.Warnings.Combustion = h2k.House.NaturalAirInfiltration.Specifications.ExhaustDevicesTest.Result >= 5;
                if (HouseOutput.Warnings.Combustion)
                {
                    ERSHouseInput.Warning warningObj = new ERSHouseInput.Warning();
                    warningObj.WarningMessage = rm.GetString("warning_combustion" + HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                    warningObj.WarningId = "combustion";
                    HouseOutput.WarningList.Add(warningObj);
                }

                // Matching is exact and case-sensitive, so any other text, including null or an
                // empty string, is treated as vermiculite present and raises the warning.
                if (ersProgram.ErsResults.Tsv.Vermiculite.Value == "Unknown" || ersProgram.ErsResults.Tsv.Vermiculite.Value == "No Vermiculite")
                {
                    HouseOutput.Warnings.Vermiculite = false;
                }
                else
                {
                    ERSHouseInput.Warning warningObj = new ERSHouseInput.Warning();
                    warningObj.WarningMessage = rm.GetString("warning_vermiculite" + HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                    warningObj.WarningId = "vermiculite";
                    // Only the vermiculite warning carries a link, taken from the static
                    // HOISLabels resource.
                    warningObj.WarningLink = HOISLabels.warning_vermiculite_link;
                    HouseOutput.WarningList.Add(warningObj);

                    HouseOutput.Warnings.Vermiculite = true;
                }

                // Wrapped separately so a failure in the reduced-use savings records an error but
                // lets the rest of the population continue.
                try
                {
                    PopulateNZEReducedUse(h2k);
                }
                catch (Exception)
                {
                    // The UI culture goes back to the constructor's value before the error message
                    // text is read.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(UICultureLanguage);
                    ERSFieldError replacementDataMissing = new ERSFieldError();
                    replacementDataMissing.ErrorCode = "S10006";
                    replacementDataMissing.ErrorMessage = ERSMessages.S10006;
                    replacementDataMissing.FieldName = ERSMessages.S10006;
                    replacementDataMissing.ErrorLevel = ERSFieldError.enErrorLevel.Critical;
                    FieldErrorList.Add(replacementDataMissing);
                }

                // Air change rate and equivalent leakage area come straight from the TSV results;
                // the square-inch figure is the same area passed through ConvertUnits for
                // imperial.
                HouseOutput.AirLeakageRate = ersProgram.ErsResults.Tsv.AIR50P.Value;
                HouseOutput.EquivalentLeakageArea_cm2 = ersProgram.ErsResults.Tsv.LEAKAR.Value;
                HouseOutput.EquivalentLeakageArea_in2 = Conversions.ConvertUnits(eConversionType.AreaRes, eUnitType.Imperial, HouseOutput.EquivalentLeakageArea_cm2);

                // Guards the divisions below; with a zero surface area both normalized fields keep
                // their initial values.
                if(AllResults.resultStandardBase.Other.GrossArea.BuildingSurfaceArea != 0)
                {
                    // For example, 500 cm² of leakage area over 400 m² of surface area gives 1.25.
                    HouseOutput.NormalizedLeakageArea_cm2_m2 = ersProgram.ErsResults.Tsv.LEAKAR.Value / AllResults.resultStandardBase.Other.GrossArea.BuildingSurfaceArea;
                    // The imperial variant converts numerator and denominator separately and then
                    // scales the quotient by 100.
                    HouseOutput.NormalizedLeakageArea_in2_ft2 = Conversions.ConvertUnits(eConversionType.AreaRes, eUnitType.Imperial, HouseOutput.EquivalentLeakageArea_cm2) / Conversions.ConvertUnits(eConversionType.AreaBldg, eUnitType.Imperial, AllResults.resultStandardBase.Other.GrossArea.BuildingSurfaceArea) * 100;
                }

                HouseOutput.AnnualEnergyConsumption = MegaJoulesToGigaJoules(ersProgram.ErsResults.Tsv.EGHFconTotal.Value);

                HouseOutput.RatingCurrent = ersProgram.ErsResults.Tsv.ERSRating.Value;
                HouseOutput.RatingPotential = ersProgram.ErsResults.Tsv.UGRERSRating.Value;

                // The HOC ratings arrive as strings and go through StringToInt, while the standard
                // ratings are numeric already.
                HouseOutput.HOCRatingCurrent = StringToInt(ersProgram.ErsResults.Tsv.HOCERSRating.Value);
                HouseOutput.HOCRatingPotential = StringToInt(ersProgram.ErsResults.Tsv.HOCUGRERSRating.Value);

                // Reduction is current minus potential, for example 150 minus 120 gives 30.
                HouseOutput.SOCRatingReduction = ersProgram.ErsResults.Tsv.ERSRating.Value - ersProgram.ErsResults.Tsv.UGRERSRating.Value;
                HouseOutput.HOCRatingReduction = StringToInt(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - StringToInt(ersProgram.ErsResults.Tsv.HOCUGRERSRating.Value); 

                HouseOutput.RatedEnergyIntensity = ersProgram.ErsResults.Tsv.ERSEnergyIntensity.Value;
                HouseOutput.UGRRatedEnergyIntensity = ersProgram.ErsResults.Tsv.UGRERSEnergyIntensity.Value;

                // Half of space-heating plus water-heating energy, converted to GJ and rounded to
                // a whole number with banker's rounding, for example 80000 + 20000 halved to 50000
                // MJ gives 50.
                HouseOutput.RatingComparatorsR2000 = Convert.ToInt32(Math.Round(MegaJoulesToGigaJoules(0.5M * (ersProgram.ErsResults.Tsv.EGHSpaceEnergy.Value + ersProgram.ErsResults.Tsv.ERSWaterHeatingEnergy.Value)), 0));

                //Common in the Energy Components Analysis Section
                ComponentsPopulate(h2k);

                // The TSV design heat loss is divided by 1000, for example 12000 becomes 12.
                HouseOutput.HouseComponentsList.Heating.DesignHeatLossRate = ersProgram.ErsResults.Tsv.EGHDesHtLoss.Value / 1000;


                #region Loading Upgrade Components
                // Upgrade lists are built only for upgrade reports whose house file actually
                // contains upgrade components.
                if (isUpgradeReport&& h2k.EnergyUpgrades != null && h2k.EnergyUpgrades.Components != null)
                    
                {
                    // Both builders receive the culture name and the fully populated HouseOutput;
                    // any other report type leaves HouseUpgradeList as it was.
                    if(reportType == ERSReportType.RUR)
                    {
                        ERSHouseUpgrade houseUpgrade = new ERSHouseUpgrade(CultureLanguage, HouseOutput);
                        HouseOutput.HouseUpgradeList = houseUpgrade.HouseUpgrades();
                    }
                    else if(reportType == ERSReportType.SRUR)
                    {
                        SRURHouseUpgrade sRURHouseUpgrade = new SRURHouseUpgrade(CultureLanguage, HouseOutput);
                        HouseOutput.HouseUpgradeList = sRURHouseUpgrade.HouseUpgrades();
                    }
                    

                   // An empty upgrade list is recorded as critical error R10003 rather than
                   // thrown.
                   if ( HouseOutput.HouseUpgradeList.Count == 0)
                    {
                        ERSFieldError noUpgradeComponentsFound = new ERSFieldError();
                        noUpgradeComponentsFound.ErrorCode = "R10003";
                        noUpgradeComponentsFound.ErrorMessage = ERSMessages.R10003;
                        noUpgradeComponentsFound.FieldName = ERSMessages.R10003;
                        noUpgradeComponentsFound.ErrorLevel = ERSFieldError.enErrorLevel.Critical;
                        FieldErrorList.Add(noUpgradeComponentsFound);
                    }
                }

                #endregion
                //Restore culture to current language
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);
            }
            catch (Exception)
            {
                // Any exception in the main block skips its remaining steps and records one
                // critical S10006 error; the UI culture is reset first so the message text is
                // localized.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(UICultureLanguage);
                ERSFieldError populationFromH2KFailed = new ERSFieldError();
                populationFromH2KFailed.ErrorCode = "S10006";
                populationFromH2KFailed.ErrorMessage = ERSMessages.S10006;
                populationFromH2KFailed.FieldName = ERSMessages.S10006;
                populationFromH2KFailed.ErrorLevel = ERSFieldError.enErrorLevel.Critical;
                FieldErrorList.Add(populationFromH2KFailed);
            }

            // Runs whether or not population succeeded, reading the comments from this object's
            // program copy loaded before the main block.
            HouseOutput.AdditionalComments = ersProgram.ErsOptions.RURComments.AdditionalComments;
        }

        private void HouseSpecification(HouseFile h2k)
        {
            // Each area is read in square metres and a square-foot twin is produced through
            // ConvertUnits.
            HouseOutput.HouseSpecification.AboveGradeHeatedAreaM2 = h2k.House.Specifications.HeatedFloorArea.AboveGrade;
            HouseOutput.HouseSpecification.AboveGradeHeatedAreaFt2 = Conversions.ConvertUnits(eConversionType.AreaBldg, eUnitType.Imperial, HouseOutput.HouseSpecification.AboveGradeHeatedAreaM2);
            HouseOutput.HouseSpecification.BelowGradeHeatedAreaM2 = h2k.House.Specifications.HeatedFloorArea.BelowGrade;
            HouseOutput.HouseSpecification.BelowGradeHeatedAreaFt2 = Conversions.ConvertUnits(eConversionType.AreaBldg, eUnitType.Imperial, HouseOutput.HouseSpecification.BelowGradeHeatedAreaM2);
            // The total is summed in metric before conversion, for example 120 above grade plus 80
            // below grade gives 200.
            HouseOutput.HouseSpecification.HeatedFloorAreaM2 = h2k.House.Specifications.HeatedFloorArea.AboveGrade + h2k.House.Specifications.HeatedFloorArea.BelowGrade;
            HouseOutput.HouseSpecification.HeatedFloorAreaFt2 = Conversions.ConvertUnits(eConversionType.AreaBldg, eUnitType.Imperial, HouseOutput.HouseSpecification.HeatedFloorAreaM2);
			
			// Window and door counts come from the TSV results rather than from the house file.
			HouseOutput.HouseSpecification.NumWindows = this.ersProgram.ErsResults.Tsv.NUMWINDOWS.Value;
            HouseOutput.HouseSpecification.NumDoors = this.ersProgram.ErsResults.Tsv.NUMDOORS.Value;
        }

        private void PopulateNZEReducedUse(HouseFile h2k)
        {
            //Set numbers en-CA
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            // Reapplied because Convert.ToDecimal below parses the ROC strings with the current
            // culture; a non-numeric string throws FormatException, which the caller turns into
            // error S10006.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");

            // Savings are computed only when reduced operating conditions are applied and the ERS
            // rating is exactly 0; otherwise the method only switches and restores the culture.
            if ((HouseOutput.Options.Main.ApplyReducedOperatingConditions == true) && this.ersProgram.ErsResults.Tsv.ERSRating.Value == 0)
            {
                //Save on Hot Water
                if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.ROCHotWaterLoad.Value))
                {
                    // Savings are the standard load minus the reduced load, for example 225 minus
                    // "180" gives 45.
                    HouseOutput.NZEReducedUse.SavingsHotWater.Savings = this.ersProgram.ErsResults.Ers.SOCHotWaterLoad.Value - Convert.ToDecimal(this.ersProgram.ErsResults.Ers.ROCHotWaterLoad.Value);
                    // Zero or negative savings leave every hot-water flag unset even when the
                    // options request reduced-flow fixtures.
                    if (HouseOutput.NZEReducedUse.SavingsHotWater.Savings > 0)
                    {
                        //Bathroom Faucets
                        if (HouseOutput.Options.ReducedOperatingConditions.HotWater.AreFaucetsReducedRate)
                        {
                            HouseOutput.NZEReducedUse.BathroomFaucets.EnergySaver = true;
                            HouseOutput.NZEReducedUse.SavingsHotWater.EnergySaver = true;
                        }
                        //Shower Heads
                        if (HouseOutput.Options.ReducedOperatingConditions.HotWater.AreShowerHeadsReducedRate)
                        {
                            HouseOutput.NZEReducedUse.Showerheads.EnergySaver = true;
                            HouseOutput.NZEReducedUse.SavingsHotWater.EnergySaver = true;
                        }
                        //Clothes Washer
                        if (HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.IsClothesWasherEnergyStar)
                        {
                            HouseOutput.NZEReducedUse.ClothesWasherHotWater.EnergySaver = true;
                            // This branch marks the appliance savings group, whereas the faucet,
                            // shower and dishwasher branches mark the hot-water group.
                            HouseOutput.NZEReducedUse.SavingAppliance.EnergySaver = true;
                        }
                        //Dish Washer
                        if (HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.IsDishWasherEnergyStar)
                        {
                            HouseOutput.NZEReducedUse.DishWasherHotWater.EnergySaver = true;
                            HouseOutput.NZEReducedUse.SavingsHotWater.EnergySaver = true;
                        }
                    }
                }

                //Interior Light
                if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.ROCLightingLoad.Value))
                {
                    // The lighting code is recorded whether or not any savings result.
                    HouseOutput.NZEReducedUse.InteriorLighting.Code = HouseOutput.Options.ReducedOperatingConditions.Lighting.Code;
                    HouseOutput.NZEReducedUse.InteriorLighting.Savings = this.ersProgram.ErsResults.Ers.SOCLightingLoad.Value - Convert.ToDecimal(this.ersProgram.ErsResults.Ers.ROCLightingLoad.Value);

                    // Only codes "1" and "2" with positive savings mark interior lighting as an
                    // energy saver.
                    if (HouseOutput.Options.ReducedOperatingConditions.Lighting.Code == "1" || HouseOutput.Options.ReducedOperatingConditions.Lighting.Code == "2")
                    {
                        if (HouseOutput.NZEReducedUse.InteriorLighting.Savings > 0)
                        {
                            HouseOutput.NZEReducedUse.InteriorLighting.EnergySaver = true;
                            HouseOutput.NZEReducedUse.SavingsLight.EnergySaver = true;
                        }
                    }
                }

                //Other Savings
                decimal clothesWasherRegular = 197;
                decimal clothesDryerRegular = 916;
                decimal dishwasherRegular = 260;
                decimal refrigeratorRegular = 639;
                decimal rangeRegular = 565;
                // Factor applied only to clothes washer and dryer savings.
                decimal solar = 0.75M;

                //Appliance
                if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.ROCApplianceLoad.Value))
                {
                    // Per-appliance checks run only when the total reduced appliance load is below
                    // the standard load.
                    HouseOutput.NZEReducedUse.SavingAppliance.Savings = this.ersProgram.ErsResults.Ers.SOCApplianceLoad.Value - Convert.ToDecimal(this.ersProgram.ErsResults.Ers.ROCApplianceLoad.Value);
                    if (HouseOutput.NZEReducedUse.SavingAppliance.Savings > 0)
                    {
                        //Refrigarator
                        HouseOutput.NZEReducedUse.Refrigerator.Consumption = HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.Refrigerator;
                        if (HouseOutput.NZEReducedUse.Refrigerator.Consumption < refrigeratorRegular && HouseOutput.NZEReducedUse.Refrigerator.Consumption > 0)
                        {
                            HouseOutput.NZEReducedUse.SavingAppliance.EnergySaver = HouseOutput.NZEReducedUse.Refrigerator.EnergySaver = true;
                            HouseOutput.NZEReducedUse.Refrigerator.Savings = refrigeratorRegular - HouseOutput.NZEReducedUse.Refrigerator.Consumption;
                        }

                        //Range
                        HouseOutput.NZEReducedUse.Range.Consumption = HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.Range;
                        if (HouseOutput.NZEReducedUse.Range.Consumption < rangeRegular && HouseOutput.NZEReducedUse.Range.Consumption > 0)
                        {
                            HouseOutput.NZEReducedUse.SavingAppliance.EnergySaver = HouseOutput.NZEReducedUse.Range.EnergySaver = true;
                            HouseOutput.NZEReducedUse.Range.Savings = rangeRegular - HouseOutput.NZEReducedUse.Range.Consumption;
                        }

                        //Dish Washer
                        HouseOutput.NZEReducedUse.DishWasherAppliance.Consumption = HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.DishWasher;
                        if (HouseOutput.NZEReducedUse.DishWasherAppliance.Consumption < dishwasherRegular && HouseOutput.NZEReducedUse.DishWasherAppliance.Consumption > 0)
                        {
                            HouseOutput.NZEReducedUse.DishWasherAppliance.Savings = dishwasherRegular - HouseOutput.NZEReducedUse.DishWasherAppliance.Consumption;
                            HouseOutput.NZEReducedUse.SavingAppliance.EnergySaver = HouseOutput.NZEReducedUse.DishWasherAppliance.EnergySaver = true;
                        }

                        //Clothes Washer
                        HouseOutput.NZEReducedUse.ClothesWasherAppliance.Consumption = HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.ClothesWasher;
                        if (HouseOutput.NZEReducedUse.ClothesWasherAppliance.Consumption < clothesWasherRegular && HouseOutput.NZEReducedUse.ClothesWasherAppliance.Consumption > 0)
                        {
                            HouseOutput.NZEReducedUse.ClothesWasherAppliance.Savings = decimal.Round(((clothesWasherRegular - HouseOutput.NZEReducedUse.ClothesWasherAppliance.Consumption) * (solar)),0);
                            HouseOutput.NZEReducedUse.SavingAppliance.EnergySaver = HouseOutput.NZEReducedUse.ClothesWasherAppliance.EnergySaver = true;
                        }

                        //Clothes Dryer
                        HouseOutput.NZEReducedUse.ClothesDryer.Consumption = HouseOutput.Options.ReducedOperatingConditions.ApplianceConsumption.ClothesDryer;
                        if (HouseOutput.NZEReducedUse.ClothesDryer.Consumption < clothesDryerRegular && HouseOutput.NZEReducedUse.ClothesDryer.Consumption > 0)
                        {
                            HouseOutput.NZEReducedUse.ClothesDryer.Savings = decimal.Round((clothesDryerRegular - HouseOutput.NZEReducedUse.ClothesDryer.Consumption)*solar,0);
                            HouseOutput.NZEReducedUse.SavingAppliance.EnergySaver = HouseOutput.NZEReducedUse.ClothesDryer.EnergySaver = true;
                        }
                    }
                }
            }

            //Restore culture to current language
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);
        }
    }
}

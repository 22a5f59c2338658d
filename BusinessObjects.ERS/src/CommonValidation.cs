/*
 * Checks a loaded HouseFile (h2k) for an EnerGuide Rating System submission and collects each
 * problem as an ERSFieldError in FieldErrorList instead of throwing. ValidationCommon is the entry
 * point: it loads the program block into ersProgram and runs the TSV checks only if that load
 * succeeds, then always runs the file-info, house-info, result-block and component checks in that
 * order. Most checks wrap their work in try/catch and turn an exception into an entry carrying the
 * exception text, so one broken section does not stop the rest. Callers set h2k first and read
 * FieldErrorList afterwards; the list is created only in the constructor, so entries from repeated
 * runs on one instance accumulate.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text.RegularExpressions;
using ResourcesLibrary;
using Labels = ResourcesLibrary.Labels;

namespace BusinessObjects.ERS
{
    public class CommonValidation
    {
        /// <summary>
        /// Must be set before any Validate method is called; nearly all of them dereference it
        /// directly.
        /// </summary>
        public HouseFile h2k { get; set; }
        public List<ERSFieldError> FieldErrorList { get; set; }
        /// <summary>
        /// Built once per instance from app settings and used only in the C10004 messages.
        /// Convert.ToInt32 turns a missing setting into 0, so settings 11, 12 and 3 give "11.12.3",
        /// and a missing build setting gives "11.12.0".
        /// </summary>
        private string H2KApplicationVersion = string.Format("{0}.{1}.{2}", Convert.ToInt32(ConfigurationManager.AppSettings["H2KApplicationMajorVersion"]), Convert.ToInt32(ConfigurationManager.AppSettings["H2KApplicationMinorVersion"]), Convert.ToInt32(ConfigurationManager.AppSettings["H2KApplicationBuildVersion"]));
        private string ERSRulesetVersion = string.Format("{0}.{1}", Convert.ToInt32(ConfigurationManager.AppSettings["ERSRulesetMajorVersion"]), Convert.ToInt32(ConfigurationManager.AppSettings["ERSRulesetMinorVersion"]));
        private const string H2KApplicationName = "HOT2000";
        private const string ERSRulesetName = "EnerGuide Rating System";
        /// <summary>
        /// Filled by FromXml in ValidationCommon; the year built, rating and heated floor checks
        /// read its ErsResults.Tsv, so they rely on that load having happened first.
        /// </summary>
        private ErsProgram ersProgram = new ErsProgram();
        /// <summary>
        /// Result slots. ValidateResultBlock overwrites the HOC, SOC, net-zero and reference slots
        /// with matching results from the file.
        /// </summary>
        protected Results resultClient = new Results();
        protected Results resultReference = new Results();
        protected Results resultOperational = new Results();
        protected Results resultHOC = new Results();
        protected Results resultNetZero = new Results();
        protected Results resultSOC = new Results();
        protected ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents.Specifications _specifications;

        public CommonValidation()
        {
            FieldErrorList = new List<ERSFieldError>();
        }

        public void ValidationCommon(string errorPrefix)
        {
            // The TSV checks run only when the program block parses; otherwise a single C10005
            // entry is recorded and year built and rating are not checked at all.
            if (ersProgram.FromXml(h2k.Program))
            {
                ValidateTSVCommon(errorPrefix);
            }
            else
                FieldErrorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Critical, "C10005", ResourcesLibrary.ERSReports.ERSMessages.C10005));
            // These run whether or not the program block loaded, so a file can report C10005
            // together with every other finding.
            ValidateFileInfo();
            ValidateHouseInfo();
            ValidateResultBlock();
            ValidateHouseComponents();

        }

        /// <summary>
        /// Confirms the house and its specifications are present, then sorts the file's base
        /// results into the result slots and reports C10002 if any required slot stays unfilled.
        /// </summary>
        private void ValidateResultBlock()
        {
            if (h2k == null)
            {
                FieldErrorList.Add(new ERSFieldError(Labels.This_House, ERSFieldError.enErrorLevel.Critical, "C10024", ErrorMessages.MISSING));
            }
            else
            {
                if (h2k.House == null)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.This_House, ERSFieldError.enErrorLevel.Critical, "C10024", ErrorMessages.MISSING));
                }
                // If h2k.House is null, reading Specifications throws a NullReferenceException, so
                // a missing house yields two C10024 entries: one for the house and one for
                // Specifications.
                try
                {
                    _specifications = h2k.House.Specifications;
                }
                catch
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Specifications, ERSFieldError.enErrorLevel.Critical, "C10024", ErrorMessages.MISSING));
                }
            }
            // Only results whose type code is "Base" and that have a house code are considered. A
            // later match overwrites an earlier one in the same slot; the result coded "ROC" goes
            // to the net-zero slot.
            foreach (var result in this.h2k.AllResults)
            {
                if (result.Type.Code == "Base" && result.HouseCode != null)
                {
                    if (result.HouseCode.Equals("HOC"))
                    {
                        resultHOC = result;
                    }
                    else if (result.HouseCode.Equals("SOC"))
                    {
                        resultSOC = result;
                    }
                    else if (result.HouseCode.Equals("ROC"))
                    {
                        resultNetZero = result;
                    }
                    else if (result.HouseCode.Equals("Reference"))
                    {
                        resultReference = result;
                    }
                    else if ((result.HouseCode.Count() > 3 && (result.HouseCode.Substring(0, 4)).Equals("ONRH")))
                    {
                        resultReference = result;
                    }
                }
            }

            // A slot filled above always has a non-null HouseCode. One C10002 is added no matter
            // how many of the four slots are still null.
            if (resultHOC.HouseCode == null || resultSOC.HouseCode == null || resultNetZero.HouseCode == null || resultReference.HouseCode == null)
            {
                FieldErrorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Critical, "C10002", ResourcesLibrary.ERSReports.ERSMessages.C10002));
            }

        }

        private void ValidateFileInfo()
        {
            // The application name must match "HOT2000" exactly, including case.
            ValidateField(h2k.Application.Name, H2KApplicationName, ResourcesLibrary.Labels.Name, ERSFieldError.enErrorLevel.Critical, "C10004", String.Format(ResourcesLibrary.ERSReports.ERSMessages.C10004, H2KApplicationVersion));
            // Each version part is compared separately with its app setting; a missing setting
            // compares as 0.
            if (h2k.Application.Version.Major != Convert.ToInt32(ConfigurationManager.AppSettings["H2KApplicationMajorVersion"]) || (h2k.Application.Version.Minor != Convert.ToInt32(ConfigurationManager.AppSettings["H2KApplicationMinorVersion"])) || (h2k.Application.Version.Build != Convert.ToInt32(ConfigurationManager.AppSettings["H2KApplicationBuildVersion"])))
            {
                FieldErrorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Critical, "C10004", String.Format(ResourcesLibrary.ERSReports.ERSMessages.C10004, H2KApplicationVersion)));
            }
            // The version text is compared as a string with the H2KFileVersion setting. This can
            // add a second C10004 even when the numeric parts already matched or already failed.
            ValidateField(h2k.Application.Version.Text, ConfigurationManager.AppSettings["H2KFileVersion"].ToString(), ResourcesLibrary.Labels.Version, ERSFieldError.enErrorLevel.Critical, "C10004", String.Format(ResourcesLibrary.ERSReports.ERSMessages.C10004, H2KApplicationVersion));

            ValidateField(h2k.ProgramInformation.File.EvaluationDate, ResourcesLibrary.Labels.Evaluation_Date, ERSFieldError.enErrorLevel.Critical, "C10010", ResourcesLibrary.ERSReports.ERSMessages.C10010);
            // See ValidateFileNumber for the accepted characters.
            ValidateFileNumber(h2k.ProgramInformation.File.Identification, ERSFieldError.enErrorLevel.Critical, "C10011", ResourcesLibrary.ERSReports.ERSMessages.C10011);
            ValidateField(h2k.ProgramInformation.File.Company, ResourcesLibrary.Labels.Entered_By, ERSFieldError.enErrorLevel.Critical, "C10012", ResourcesLibrary.ERSReports.ERSMessages.C10012);
            RuleSetVersion();

        }

        /// <summary>
        /// Street, city and province only have to be non-null and non-empty; the postal code also
        /// has to match the format in ValidatePostalCode.
        /// </summary>
        private void ValidateHouseInfo()
        {
            ValidateField(h2k.ProgramInformation.Client.StreetAddress.Street, ResourcesLibrary.Labels.Street_Name, ERSFieldError.enErrorLevel.Critical, "C10006", ResourcesLibrary.ERSReports.ERSMessages.C10006);
            ValidateField(h2k.ProgramInformation.Client.StreetAddress.City.Text, ResourcesLibrary.Labels.City, ERSFieldError.enErrorLevel.Critical, "C10007", ResourcesLibrary.ERSReports.ERSMessages.C10007);
            ValidateField(h2k.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory, ResourcesLibrary.Labels.Province, ERSFieldError.enErrorLevel.Critical, "C10008", ResourcesLibrary.ERSReports.ERSMessages.C10008);
            ValidatePostalCode(h2k.ProgramInformation.Client.StreetAddress.PostalCode, ERSFieldError.enErrorLevel.Critical, "C10009", ResourcesLibrary.ERSReports.ERSMessages.C10009);
        }

        /// <summary>
        /// The ceiling, foundation and heated floor checks are not in this set; they are public and
        /// run only when a caller invokes them.
        /// </summary>
        private void ValidateHouseComponents()
        {
            ValidateHouseWall();
            ValidateHouseWindows();
            ValidateHouseHeatingCooling();
            ValidateHouseWaterHeating();
        }


        public void ValidateHouseCeiling()
        {
            try
            {
                if (h2k.GetComponentsByType<Ceiling>().Count == 0)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Ceiling, ERSFieldError.enErrorLevel.Critical, "C10013", ResourcesLibrary.ERSReports.ERSMessages.C10013));
                }
            }
            catch (Exception e)
            {
                FieldErrorList.Add(new ERSFieldError(Labels.Ceiling, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }

        }

        /// <summary>
        /// Main walls are required only when the building type is house; other building types skip
        /// the count. A missing House or Specifications is caught and becomes a C00000 entry with
        /// the exception text.
        /// </summary>
        public void ValidateHouseWall()
        {
            try
            {
                if (h2k.House.Specifications.BuildingType.Equals(building_types.house) && h2k.GetComponentsByType<Wall>().Count == 0)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Main_Wall, ERSFieldError.enErrorLevel.Critical, "C10014", ResourcesLibrary.ERSReports.ERSMessages.C10014));
                }
            }
            catch (Exception e)
            {
                FieldErrorList.Add(new ERSFieldError(Labels.Main_Wall, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }


        public void ValidateHouseFoundation()
        {
            try
            {
                if (h2k.GetComponentsByType<Foundation>().Count == 0)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Basement_Foundation, ERSFieldError.enErrorLevel.Critical, "C10015", ResourcesLibrary.ERSReports.ERSMessages.C10015));
                }
            }
            catch (Exception e)
            {

                FieldErrorList.Add(new ERSFieldError(Labels.Basement_Foundation, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }


        public void ValidateHouseWindows()
        {
            try
            {
                if (h2k.GetComponentsByType<Window>().Count == 0)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Windows, ERSFieldError.enErrorLevel.Critical, "C10016", ResourcesLibrary.ERSReports.ERSMessages.C10016));
                }
            }
            catch (Exception e)
            {

                FieldErrorList.Add(new ERSFieldError(Labels.Windows, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }

        public void ValidateHouseHeatingCooling()
        {
            try
            {
                if (h2k.GetComponentsByType<HeatingCooling>().Count == 0)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Space_heating, ERSFieldError.enErrorLevel.Critical, "C10018", ResourcesLibrary.ERSReports.ERSMessages.C10018));
                }
            }
            catch (Exception e)
            {

                FieldErrorList.Add(new ERSFieldError(Labels.Space_heating, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }

        public void ValidateHouseWaterHeating()
        {
            try
            {
                // Reports C10019 only when all three sources are absent: there is no HotWater
                // component, and Type1 has neither ComboHeatDhw nor P9. Any one of them is enough
                // to pass.
                if (h2k.GetComponentsByType<HotWater>().FirstOrDefault() == null && h2k.House.HeatingCooling.Type1.ComboHeatDhw == null && h2k.House.HeatingCooling.Type1.P9 == null)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.HotWater_Primary_EnergySource, ERSFieldError.enErrorLevel.Critical, "C10019", ResourcesLibrary.ERSReports.ERSMessages.C10019));
                }
            }
            catch (Exception e)
            {

                FieldErrorList.Add(new ERSFieldError(Labels.HotWater_Primary_EnergySource, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }
        /// <summary>
        /// Inclusive limits in the same unit as Tsv.HeatedFloorArea.Value.
        /// </summary>
        readonly static decimal heatedFloorAreaMin = 10;
        readonly static decimal heatedFloorAreaMax = 10000;
        /// <summary>
        /// A null area and an out-of-range area both give C10020. For example, 9.5 fails, 10 passes
        /// and 10000.1 fails.
        /// </summary>
        public void ValidateHouseHeatedFloor()
        {
            try
            {
                if (ersProgram.ErsResults.Tsv.HeatedFloorArea == null)
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Heated_Floor_Area, ERSFieldError.enErrorLevel.Critical, "C10020", ResourcesLibrary.ERSReports.ERSMessages.C10020));
                }
                else if ((ersProgram.ErsResults.Tsv.HeatedFloorArea.Value < heatedFloorAreaMin) || (ersProgram.ErsResults.Tsv.HeatedFloorArea.Value > heatedFloorAreaMax))
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Heated_Floor_Area, ERSFieldError.enErrorLevel.Critical, "C10020", ResourcesLibrary.ERSReports.ERSMessages.C10020));
                }
            }
            catch (Exception e)
            {
                FieldErrorList.Add(new ERSFieldError(Labels.Heated_Floor_Area, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }

        /// <summary>
        /// errorPrefix is used only for the year-built code; the rating check uses fixed codes.
        /// </summary>
        public void ValidateTSVCommon(string errorPrefix)
        {
            ValidateYearBuilt(errorPrefix);
            ValidateERSRating();
        }

        /// <summary>
        /// An error code of errorPrefix + "10022" means prefix "C" gives "C10022". The catch path
        /// uses the fixed code C10024 instead.
        /// </summary>
        private void ValidateYearBuilt(string errorPrefix)
        {
            try
            {
                if (ersProgram.ErsResults.Tsv.YearBuilt != null && ersProgram.ErsResults.Tsv.YearBuilt.Value != null)
                {
                    // Flags a missing, blank or whitespace-only year, or exactly "0". The "0" test
                    // runs before trimming, so " 0 " with spaces is not caught by it.
                    if (ersProgram.ErsResults.Tsv.YearBuilt.Value == "0" || ersProgram.ErsResults.Tsv.YearBuilt.Value.Trim().Length == 0)
                    {
                        FieldErrorList.Add(new ERSFieldError(Labels.Year_Built, ERSFieldError.enErrorLevel.Critical, errorPrefix + "10022", ResourcesLibrary.ERSReports.ERSMessages.C10022));
                    }
                }
                else
                {
                    FieldErrorList.Add(new ERSFieldError(Labels.Year_Built, ERSFieldError.enErrorLevel.Critical, errorPrefix + "10022", ResourcesLibrary.ERSReports.ERSMessages.C10022));
                }
            }
            catch (Exception e)
            {
                FieldErrorList.Add(new ERSFieldError(Labels.Year_Built, ERSFieldError.enErrorLevel.Critical, "C10024", e.Message));
            }
        }

        private void ValidateERSRating()
        {
            try
            {
                // A missing rating gives C00000 with the MISSING text. A negative rating gives
                // C10021. Zero and positive ratings pass.
                if (ersProgram.ErsResults.Tsv.ERSRating != null)
                {
                    if (ersProgram.ErsResults.Tsv.ERSRating.Value < 0)
                    {
                        FieldErrorList.Add(new ERSFieldError(ResourcesLibrary.ERSReports.ERSLabels.ERSRating, ERSFieldError.enErrorLevel.Critical, "C10021", ResourcesLibrary.ERSReports.ERSMessages.C10021));
                    }
                }
                else
                    FieldErrorList.Add(new ERSFieldError(ResourcesLibrary.ERSReports.ERSLabels.ERSRating, ERSFieldError.enErrorLevel.Critical, "C00000", ErrorMessages.MISSING));
            }
            catch (Exception e)
            {
                FieldErrorList.Add(new ERSFieldError(ResourcesLibrary.ERSReports.ERSLabels.ERSRating, ERSFieldError.enErrorLevel.Critical, "C00000", e.Message));
            }
        }

        /// <summary>
        /// Null and empty strings are treated alike; whitespace-only text passes.
        /// </summary>
        public void ValidateField(string FieldValue, string FieldName, ERSFieldError.enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            if (FieldValue == null)
            {
                FieldErrorList.Add(new ERSFieldError(FieldName, enErrorLevel, strErrorCode, strErrorMessage));
            }
            else if (FieldValue.Length == 0)
            {
                FieldErrorList.Add(new ERSFieldError(FieldName, enErrorLevel, strErrorCode, strErrorMessage));
            }
        }

        /// <summary>
        /// Only an exact zero is flagged; negative values pass.
        /// </summary>
        public void ValidateField(decimal FieldValue, string FieldName, ERSFieldError.enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            if (FieldValue == 0)
            {
                FieldErrorList.Add(new ERSFieldError(FieldName, enErrorLevel, strErrorCode, strErrorMessage));
            }

        }

        public void ValidateField(DateTime FieldValue, string FieldName, ERSFieldError.enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
        }

        /// <summary>
        /// Expected-value check. For a null or empty value, the entry uses the MISSING text rather
        /// than strErrorMessage.
        /// </summary>
        public void ValidateField(string FieldValue, string Value, string FieldName, ERSFieldError.enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            if (FieldValue == null)
            {
                FieldErrorList.Add(new ERSFieldError(FieldName, enErrorLevel, strErrorCode, ErrorMessages.MISSING));
            }
            else if (FieldValue.Length == 0)
            {
                FieldErrorList.Add(new ERSFieldError(FieldName, enErrorLevel, strErrorCode, ErrorMessages.MISSING));
            }
            // Ordinal string comparison. A mismatch message puts the actual value first, so
            // FieldValue "X" gives " X " followed by strErrorMessage.
            if (FieldValue != Value)
            {
                FieldErrorList.Add(new ERSFieldError(FieldName, enErrorLevel, strErrorCode, " " + FieldValue + " " + strErrorMessage));
            }
        }

        /// <summary>
        /// Accepts letter-digit-letter, an optional single space, then digit-letter-digit, in
        /// either case. "A1B 2C3" and "a1b2c3" pass; "A1B-2C3", an empty value and null each add
        /// one entry with no field name.
        /// </summary>
        public void ValidatePostalCode(string FieldValue, ERSFieldError.enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            if (!(string.IsNullOrEmpty(FieldValue)) && Regex.IsMatch(FieldValue, @"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$"))
            {
            }
            else
            {
                FieldErrorList.Add(new ERSFieldError(enErrorLevel, strErrorCode, strErrorMessage));
            }
        }

        /// <summary>
        /// Accepts a non-empty value made only of letters, digits, whitespace and commas. "AB 12,3"
        /// passes, "AB-12" fails, and all-whitespace text passes.
        /// </summary>
        public void ValidateFileNumber(string FieldValue, ERSFieldError.enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            if (!(string.IsNullOrEmpty(FieldValue)) && Regex.IsMatch(FieldValue, @"^[a-zA-Z0-9\s,]*$"))
            {
            }
            else
            {
                FieldErrorList.Add(new ERSFieldError(enErrorLevel, strErrorCode, strErrorMessage));
            }
        }

        public void RuleSetVersion()
        {
        }


    }
}

/*
 * Prepares the two columns of the operating-conditions page. The constructor fills every display
 * property for the grey standard column from StandardOperatingConditions, and PopulateHouseOpCond
 * then overwrites those same properties for the green house column, so one instance holds only one
 * column at a time and must be read between the two calls. The house column takes either the
 * reduced or the household conditions, depending on an option, and passes them through
 * AdjustOperatingCondData, which rewrites the cooling fields in place. StringToDecimal is the
 * lenient parser those rewrites rely on.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ResourcesLibrary.ERSReports;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BusinessObjects.ERS;

namespace ERSReport.Reports
{
    /// <summary>
    /// Represents the operating conditions object
    /// </summary>
    public class OperatingConditions
    {
        public OperatingConditionsData OperatingCondData;
        public string ImagePath { get; set; }
        public string TitleItalicBold { get; set; }
        public string Title { get; set; }
        public string TitleImagePath { get; set; }
        public List<string> BulletStatements { get; set; }
        public string Bullets { get; set; }
        public BaseColor CellBackgroundColor { get; set; }
        public Font BulletsFont { get; set; }
        public bool DisplayTableFlag { get; set; }

        /// <summary>
        /// Font Factory
        /// </summary>
        private FontsFactory itFont = new FontsFactory();

        /// <summary>
        /// Constructor: populate the grey collumn (standard OpCond).
        /// </summary>
        /// <param name="HouseOutput"></param>
        public OperatingConditions(ERSHouseOutput HouseOutput)
        {
            ImagePath = ERSImages.RUR_HouseGrey;
            TitleItalicBold = URLabels.s06_fr006_t001_standardcond;
            Title = URLabels.s06_fr007_t001_forcompare;
            TitleImagePath = ERSImages.RUR_Image_black_title;

            //Points
            Bullets = URLabels.Standard_Operating_Conditions_Points;

            DisplayTableFlag = true;
            CellBackgroundColor = new BaseColor(237, 237, 237);
            BulletsFont = itFont.GetWhite(10);
            // The standard data does not go through AdjustOperatingCondData, so its cooling fields
            // keep their raw text.
            OperatingCondData = HouseOutput.StandardOperatingConditions;
        }

        /// <summary>
        /// Populate the green collumn: house operating conditions.
        /// </summary>
        /// <param name="HouseOutput"></param>
        public void PopulateHouseOpCond(ERSHouseOutput HouseOutput)
        {
            // The house table is shown only when the household-conditions option is on, while the
            // constructor always shows the standard one.
            DisplayTableFlag = HouseOutput.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions;
            ImagePath = ERSImages.RUR_HouseGreen;
            TitleItalicBold = URLabels.s06_fr023_t001_opconditions;
            Title = URLabels.s06_fr024_t001_understanding;
            TitleImagePath = ERSImages.RUR_Image_green_title;

            //Points
            Bullets = URLabels.Your_House_Operating_Conditions_Points;

            CellBackgroundColor = new BaseColor(210, 238, 209);
            BulletsFont = itFont.GetBlack(10);

            // Reduced conditions take priority when that option is set; otherwise the household
            // conditions are used.
            if (HouseOutput.Options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                OperatingCondData = HouseOutput.ReducedOperatingConditions;
            }
            else
            {
                OperatingCondData = HouseOutput.HouseOperatingConditions;
            }

            AdjustOperatingCondData(OperatingCondData);
        }

        /// <summary>
        /// Adjust OperatingCondData: Add °C to the cooling temperature, or N/A when there is no cooling season
        /// Transforme a cooling season longer than 2 months to "Full Season"
        /// </summary>
        /// <param name="OperatingCondData"></param>
        public void AdjustOperatingCondData(OperatingConditionsData OperatingCondData)
        {
            // A cooling season that is zero, empty or not plain digits (for example "-1" or "1,5")
            // parses as 0 and shows the N/A label instead of a temperature.
            if (StringToDecimal(OperatingCondData.CoolingSeasonMonths) == 0)
            {
                OperatingCondData.ThermostatCooling = URLabels.N_A;
            }
            else
            {
                // Otherwise the thermostat text is rounded to a whole number by the "0" format and
                // gets °C appended, so a StringToFloat result of 23.6 becomes "24°C".
                OperatingCondData.ThermostatCooling = BusinessObjects.ERS.ERSHouseBO.StringToFloat(OperatingCondData.ThermostatCooling).ToString("0") + "°" + "C";
            }

            // This runs after the thermostat step, which still needs the numeric months. For
            // example, "2.5" becomes the Full Season label while "2" stays as it is. Because the
            // data is changed in place, a second call would parse that label as 0 and turn the
            // thermostat into N/A.
            if (StringToDecimal(OperatingCondData.CoolingSeasonMonths) > 2)
            {
                OperatingCondData.CoolingSeasonMonths = URLabels.Full_Season;
            }
        }

        public decimal StringToDecimal(string value)
        {
            decimal valueDecimal = 0;
            // Only unsigned digits with at most one point are accepted, so ".5", "-3" and "1e2"
            // all return 0, while "12." passes. A digit string beyond the decimal range makes
            // Convert.ToDecimal throw.
            if (!string.IsNullOrEmpty(value) && new Regex(@"^\d+\.?\d*$").Match(value).Success)
            {
                valueDecimal = Convert.ToDecimal(value);
            }
            return valueDecimal;
        }
    }
}

/*
 * Holds small shared types: a generic key/value pair, a field-name/error-code record, a report
 * type enum that accepts extra spellings, and string constants for rulesets, pie charts, building
 * types, house types and their suffixes. ProvinceTerritory keeps a fixed bilingual table of
 * provinces and territories. It uses that table to convert a province name between English and
 * French when a house file's language differs from the current thread culture.
 */
using BusinessObjects.ERS;
using System;
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Security.Cryptography;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// A simple key/value pair object.
    /// </summary>
    /// <typeparam name="TKey">Type of the key held by the KeyValue object</typeparam>
    /// <typeparam name="TValue">Type of the value held by the KeyValue object</typeparam>
    public class KeyValue<TKey, TValue>
    {
        public TKey key { get; set; }
        public TValue value { get; set; }
    }

    /// <summary>
    /// Streamlines code readability.
    /// </summary>
    public class FieldError
    {
        public string FieldName { get; set; }
        public string ErrorCode { get; set; }
        /// <summary>
        /// Both properties start as empty strings rather than null, so a default instance can be
        /// read without null checks.
        /// </summary>
        public FieldError()
        {
            FieldName = string.Empty;
            ErrorCode = string.Empty;
        }
        public FieldError(string strFieldName, string strErrorCode)
        {
            FieldName = strFieldName;
            ErrorCode = strErrorCode;
        }
    }

    public enum ERSReportType
    {
        /// <summary>
        /// These four members take the values 0 to 3. The aliases below reuse those values, so
        /// either spelling parses to the same value, but formatting a shared value may give either
        /// name.
        /// </summary>
        ERSLabel, HOIS, RUR, SRUR,
        // Spellings used by the report plug-in: the label report, the HOIS report (which ends with the label), the simplified upgrade report.
        ERS = ERSLabel, LabelAndHOIS = HOIS, SUR = SRUR
    }

    /// <summary>
    /// Strings representing the type of ruleset, read from the database.
    /// </summary>
    static public class RulesetType
    {
        static public readonly string OntarioReferenceHouse = "Ontario Reference House";
        static public readonly string EnerGuideRatingSystem = "EnerGuide Rating System";
    }

    static public class PieChartType
    {
        static public readonly string EnergyInUse = "Energy In Use";
        static public readonly string HeatLoss = "Heat Loss Base";
    }

    /// <summary>
    /// Types of building permitted in the app, as per the database.
    /// </summary>
    static public class BuildingType
    {
        static public readonly string MultiUnitOneUnit = "Multi-unit: one unit";
        static public readonly string MultiUnitWholeBuilding = "Multi-unit: whole building";
        static public readonly string House = "House";
        static public readonly string SingleDwellingBuilding = "Single-dwelling building";
    }

    /// <summary>
    /// Suffixes for the Building Type values.
    /// </summary>
    static public class BuildingTypeSfx
    {
        public const string MURB_WHOLE_BUILDING = "_MURB_WHOLE_BUILDING";
        public const string MURB_ONE_UNIT = "_MURB_ONE_UNIT";
        /// <summary>
        /// "_MURB" occurs inside both longer suffixes, so a Contains test for it matches all three
        /// values.
        /// </summary>
        public const string MURB = "_MURB";
    }

    static public class HouseType
    {
        public const string DetachedDuplex = "Detached Duplex";
        public const string AttachedDuplex = "Attached Duplex";
        public const string DetachedTriplex = "Detached Triplex";
        public const string AttachedTriplex = "Attached Triplex";
        public const string Apartment = "Apartment";
        public const string ApartmentRow = "Apartment Row";
    }

    static public class HouseTypeSfx
    {
        public const string Unit = "_unit";
        public const string Duplex = "_duplex";
        public const string Triplex = "_triplex";
        public const string Building = "_building";
    }

    public class ProvinceTerritory
    {
        public string Abbreviation { get; set; }
        public string EnglishName { get; set; }
        public string FrenchName { get; set; }
        /// <summary>
        /// Each entry carries the abbreviation and both display names; GetProvinceName matches on
        /// the names, not the abbreviation.
        /// </summary>
        public ProvinceTerritory(string abbr, string english, string french)
        {
            Abbreviation = abbr;
            EnglishName = english;
            FrenchName = french;
        }
        /// <summary>
        /// Builds a new list of 14 entries on every call, ending with the "OT" Other/Autre entry.
        /// Because it is an instance method, a caller needs a ProvinceTerritory object even though
        /// the list ignores that object's own fields.
        /// </summary>
        public List<ProvinceTerritory> GetAllProvinceTerritory()
        {
            return new List<ProvinceTerritory>() {
                 new ProvinceTerritory("AB","Alberta","Alberta"),
                 new ProvinceTerritory("BC","British Columbia","Colombie-Britannique"),
                 new ProvinceTerritory("MB","Manitoba","Manitoba"),
                 new ProvinceTerritory("NB","New Brunswick","Nouveau-Brunswick"),
                 new ProvinceTerritory("NL","Newfoundland and Labrador","Terre-Neuve-et-Labrador"),
                 new ProvinceTerritory("NS","Nova Scotia", "Nouvelle-Écosse"),
                 new ProvinceTerritory("NT","Northwest Territories", "Territoires du Nord-Ouest"),
                 new ProvinceTerritory("NU","Nunavut","Nunavut"),
                 new ProvinceTerritory("ON","Ontario","Ontario"),
                 new ProvinceTerritory("PE","Prince Edward Island", "Île-du-Prince-Édouard"),
                 new ProvinceTerritory("QC","Quebec","Québec"),
                 new ProvinceTerritory("SK","Saskatchewan","Saskatchewan"),
                 new ProvinceTerritory("YT","Yukon","Yukon"),
                 new ProvinceTerritory("OT","Other","Autre")
              };
        }
        //get province/Territory name based on .h2k language.
        public string GetProvinceName(HouseFile h2k, string province)
        {
            // Translation is skipped when the culture name contains the house language as a
            // substring. For example, with culture "en-CA" and house language "en", the input is
            // returned unchanged.
            string houselanguage = h2k.XmlLang;
            string Applanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            if (!Applanguage.Contains(houselanguage))
            {
                List<ProvinceTerritory> provinceTerritoryslist = GetAllProvinceTerritory();
                if (provinceTerritoryslist.Count > 0)
                {
                    // Only the exact culture "en-CA" maps French names to English. Any other
                    // culture, such as "en-US" or "fr-CA", falls into the else branch and maps
                    // English names to French.
                    if (Applanguage.Equals("en-CA"))
                    {
                        // The match ignores case by upper-casing both sides. For example, with
                        // culture "en-CA", the input "QUÉBEC" matches the French name "Québec" and
                        // becomes "Quebec".
                        ProvinceTerritory provinceTerritory = provinceTerritoryslist.Find(t => t.FrenchName.ToUpper().Equals(province.ToUpper()));
                        // Find returns null when no name matches, and the input string is then
                        // kept as given.
                        if (provinceTerritory != null)
                        {
                            province = provinceTerritory.EnglishName;
                        }
                    }
                    else
                    {
                        // This is the reverse lookup. For example, "british columbia" becomes
                        // "Colombie-Britannique", while an abbreviation such as "BC" matches no
                        // name and is returned unchanged.
                        ProvinceTerritory provinceTerritory = provinceTerritoryslist.Find(t => t.EnglishName.ToUpper().Equals(province.ToUpper()));
                        if (provinceTerritory != null)
                        {
                            province = provinceTerritory.FrenchName;
                        }
                    }
                }
            }
            // The result is either the translated name or the original argument. The house file's
            // own data is left as it was.
            return province;
        }
    }
}

/*
 * Declares the contract that each calculation program exposes, plus RuleFunction, a delegate that
 * maps one house file to a list of house files, the same shape ApplyRule returns. IProgram groups
 * identity (class id, English and French names, versions), options and results, rules, house-file
 * steps, language and screens, and XML and file persistence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// define the rule methods so they can be easily identified and handled as instances
    /// </summary>
    public delegate List<HouseFile> RuleFunction(HouseFile socHouse);

    public interface IProgram
    {
        /// <summary>
        /// UpdatesDialog.AddCurrentList copies this into the module Id, which is matched against
        /// each downloaded Module id attribute.
        /// </summary>
        string Class { get; }
        /// <summary>
        /// UpdatesDialog uses FrenchName instead when the current UI culture's two-letter language
        /// is fr.
        /// </summary>
        string EnglishName { get; }
        string FrenchName { get; }
        /// <summary>
        /// UpdatesDialog compares this with the latest listed version using the &gt; operator.
        /// </summary>
        HouseFileVersion Version { get; }
        HouseFileVersion SdkVersion { get; }
        BaseOptions Options { get; set; }
        BaseResults Results { get; set; }
        IProgram CreateInstance();
        void SetParameter(string name, string value);
        List<Rule> Rules { get; }
        List<HouseFileError> Precheck(HouseFile houseToCheck);
        HouseFile GetStandardOperatingConditions(HouseFile userHouse);
        List<HouseFile> GetHousesToCalculate(HouseFile socHouseWithResults);
        List<HouseFile> ApplyRule(int ruleIndex, HouseFile socHouse);
        bool ProcessResults(List<HouseFile> resultHouses);
        LanguageOptions CurrentLanguage { get; set; }
        BaseScreen OptionsScreen { get; set; }
        BaseScreen ResultsScreen { get; set; }
        bool FromXml(XElement program);
        bool Load(string filename);
        bool Save(string filename);
        XElement ToXml();
    }
}

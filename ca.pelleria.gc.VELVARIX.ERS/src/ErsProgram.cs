/*
 * Implements a rating program that plugs into the host as an IProgram: it checks a house file,
 * derives several variant houses for simulation and turns their simulated results into rating
 * output. The host calls Precheck, then GetStandardOperatingConditions, then GetHousesToCalculate,
 * and finally ProcessResults with the simulated houses. The fields holding the unmodified copy and
 * the standard-conditions house carry state from one call to the next, so these calls must run in
 * that order on the same instance. Energy-upgrade components in each variant are patched to agree
 * with that variant's base house, and options and results are read from and written to XML.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// The Export attribute lets MEF composition find this class as an IProgram; CreateInstance
    /// then gives each caller its own instance, so the house fields below are never shared between
    /// two calculations.
    /// </summary>
    [Export(typeof(IProgram))]
    public class ErsProgram : BaseProgram
    {
        /// <summary>
        /// Holds the user's program options; the Options override and ErsOptions both read and
        /// write this same object, and OptionsFromXml replaces it.
        /// </summary>
        ErsOptions options = new ErsOptions();
        /// <summary>
        /// Holds the output of the last ProcessResults; FullHouseCalculation stores the
        /// reference-house results in RefHse before the simulation runs.
        /// </summary>
        ErsResults results = new ErsResults();
        /// <summary>
        /// A single results screen is kept and refilled by ProcessResults, unlike the options
        /// screen, which is built anew on each access.
        /// </summary>
        ErsResultsScreen resultsScreen = new ErsResultsScreen();
        /// <summary>
        /// The user's house with no program rules applied (code "UserHouse"), made in
        /// GetStandardOperatingConditions and sometimes in Precheck; every operating-condition
        /// module reads it as the untouched baseline, and ProcessResults reads client and building
        /// data from it.
        /// </summary>
        HouseFile houseWithNoRules;
        /// <summary>
        /// Variant for household operating conditions (code "HOC"), created in
        /// FullHouseCalculation.
        /// </summary>
        HouseFile houseWithHOC;
        /// <summary>
        /// Variant used for the reference house (code "Reference"); buildERSReferenceHouse fills it
        /// in, and it is always simulated.
        /// </summary>
        HouseFile ersRefHouse;
        /// <summary>
        /// Standard-operating-conditions house (code "SOC"): first built in
        /// GetStandardOperatingConditions, then replaced by the simulated copy in
        /// FullHouseCalculation and appended to the result list in ProcessResults.
        /// </summary>
        HouseFile socHouse;
        /// <summary>
        /// Variant for reduced operating conditions (code "ROC"); ProcessResults finds it again by
        /// its code, not through this field.
        /// </summary>
        HouseFile houseWithROC;
        /// <summary>
        /// Variant with ventilation forced onto a continuous schedule (code "HCV"), which is always
        /// simulated, even in lean mode.
        /// </summary>
        HouseFile houseWithContinuousVentilation;

        public override string EnglishName
        {
            get { return "EnerGuide Rating System"; }
        }

        public override string FrenchName
        {
            get { return "Système de cote ÉnerGuide"; }
        }

        /// <summary>
        /// The version is taken from this assembly's version, so OptionsFromXml and ResultsFromXml
        /// reject any file written by a newer build.
        /// </summary>
        public override HouseFileVersion Version
        {
            get
            {
                return new HouseFileVersion(typeof(ErsProgram).Assembly.GetName().Version);
            }
        }

        public ErsOptions ErsOptions { get { return options; } set { options = value; } }
        public ErsResults ErsResults { get { return results; } }
        /// <summary>
        /// The setter casts to ErsOptions, so assigning any other BaseOptions subtype throws an
        /// InvalidCastException.
        /// </summary>
        public override BaseOptions Options { 
            get { return options; } 
            set { options = (ErsOptions)value; } 
        }

        public override IProgram  CreateInstance()
        {
            return new ErsProgram();
        }

        /// <summary>
        /// Only one parameter name is recognised; any other name is ignored without an error.
        /// </summary>
        public override void  SetParameter(string name, string value)
        {
            if(name == "ERS Remodel Window AC")
            {
                // The value is expected as "energyStarUnits;totalUnits", for example "3;5" sets
                // EnergyStarUnits to 3 and TotalUnits to 5; any parts after the second are
                // ignored.
                string[] acWindowValues = value.Split(';');
                // With fewer than two parts nothing is changed, not even the air-conditioning
                // flag.
                if(acWindowValues.Length < 2)
                {
                    return;
                }
                // The flag is set before parsing, so it becomes true even when neither count
                // parses.
                options.AtypicalElectricalLoads.PortableAirConditioning = true;
                ushort anUint16 = 0;
                // A part that is not a valid ushort (negative, above 65535 or not numeric) leaves
                // the earlier count in place.
                if(ushort.TryParse(acWindowValues[0],out anUint16))
                {
                    options.AtypicalElectricalLoads.EnergyStarUnits = anUint16;
                }
                if (ushort.TryParse(acWindowValues[1], out anUint16))
                {
                    options.AtypicalElectricalLoads.TotalUnits = anUint16;
                }
            }
        }

        /// <summary>
        /// A new options screen is returned on every access, so no state is kept between displays.
        /// </summary>
        public override BaseScreen OptionsScreen { get { return new ErsOptionsScreen(); } }

        public override BaseScreen ResultsScreen { get { return resultsScreen; } }

        /// <summary>
        /// Adds up the areas of the doors and windows placed directly under a foundation, for the
        /// pony-wall fit checks in Precheck. Door areas are added as they are. Each window's area
        /// is multiplied by its Number and divided by 1,000,000, so a window with Number 2 and Area
        /// 500,000 adds 1.0. A foundation with no components gives 0.
        /// </summary>
        private decimal SumAreaOfChildDoorsAndWindows(Foundation parent)
        {
            decimal areaOfDoorsAndWindows = default(decimal);

            if (parent.Components != null && parent.Components.Count > 0)
            {
                var doors = parent.Components.Where(d => d is Door).Cast<Door>().ToList();
                if (doors != null && doors.Count > 0)
                {
                    areaOfDoorsAndWindows += doors.Sum(d => d.Measurements.Area);
                }
                var windows = parent.Components.Where(d => d is Window).Cast<Window>().ToList();
                if (windows != null && windows.Count > 0)
                {
                    areaOfDoorsAndWindows += windows.Sum(w => (w.Number * w.Measurements.Area) / 1000000);
                }
            }

            return areaOfDoorsAndWindows;
        }

        /// <summary>
        /// Returns one error per blocking problem and never stops at the first one. The pony-wall
        /// checks read houseWithNoRules, so that field must already hold the unmodified copy of
        /// this house, either from an earlier GetStandardOperatingConditions or from the reload at
        /// the start of this method.
        /// </summary>
        public override List<HouseFileError> Precheck(HouseFile houseToCheck)
        {
            // A blank code or "UserHouse" means the house being checked is the user's own file and
            // not a derived variant, so it becomes the baseline copy.
            if (string.IsNullOrWhiteSpace(houseToCheck.House.Code) || houseToCheck.House.Code == "UserHouse")
            {
                houseWithNoRules = new HouseFile();
                houseWithNoRules.Load(houseToCheck);
            }

            // UiUnits decides only how the pony-wall messages are worded and scaled; the areas
            // themselves are always computed in square metres.
            bool IsMetric = houseToCheck.UiUnits == "Metric";
            var errors = new List<HouseFileError>();

            if (houseToCheck.GetComponentsByType<HotWater>().Count == 0)
            {
                errors.Add(new HouseFileError("please define domestic hot water or run without any ruleset selected to execute without hot water present", "Svp veuillez définir un réservoir d'eau chaude domestique ou faire un calcul sans aucun programme de conformité sélectionné pour pouvoir calculer sans eau chaude", HouseFileError.ErrorLevels.Error));
            }

            bool dryerFound = false;
            if (houseToCheck.House.Ventilation != null)
            {
                // The base ventilation needs at least one supplemental ventilator of the dryer
                // type; without a Ventilation component the dryer error is always raised.
                for (int i = 0; i < houseToCheck.House.Ventilation.SupplementalVentilatorList.Count; i++)
                {
                    if (houseToCheck.House.Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Dryer)
                    {
                        dryerFound = true;
                    }
                }
            }

            if (!dryerFound)
            {
                errors.Add(new HouseFileError("You must add a dryer to perform the calculations", "Vous devez ajouter une sécheuse pour effectuer les calculs", HouseFileError.ErrorLevels.Error));
            }

            bool isVentilationUpgradeExist = false;
            if (houseToCheck.EnergyUpgrades != null && houseToCheck.EnergyUpgrades.Components.Count > 0)
            {
                // The flag is set to true again for each ventilation upgrade and cleared only if
                // that same upgrade holds a dryer, so the outcome depends on the last ventilation
                // upgrade in the list.
                foreach (Ventilation componentToUpdate in houseToCheck.EnergyUpgrades.Components.Where(c => c is Ventilation).ToList())
                {
                    isVentilationUpgradeExist = true;
                    for (int i = 0; i < componentToUpdate.SupplementalVentilatorList.Count; i++)
                    {
                        if (componentToUpdate.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Dryer)
                        {
                            isVentilationUpgradeExist = false;
                        }
                    }
                }
            }

            if (isVentilationUpgradeExist)
            {
                errors.Add(new HouseFileError("You must add a dryer in your upgrade ventilation to perform the calculations", "Vous devez ajouter une sécheuse dans la ventilation améliorée pour effectuer les calculs", HouseFileError.ErrorLevels.Error));
            }

            // A vermiculite selection whose code is 0 counts as no selection; OptionsToXml uses
            // the same rule when it saves the options.
            if (this.ErsOptions.Main.Vermiculite == null || this.ErsOptions.Main.Vermiculite.Code == 0)
            {
                errors.Add(new HouseFileError("Please make a selection under 'Indicate presence of Vermiculite' field", "SVP veuillez choisir une valeur pour le champ 'Indiquer la présence de vermiculite'", HouseFileError.ErrorLevels.Error));
            }

            // The community check applies only when the greener-homes tab and the
            // remote-communities box are both on and the community is still the "N/A" placeholder.
            if (this.ErsOptions.Main.GreenerHomesTab && this.ErsOptions.GreenerHomes.RemoteCommunities && this.ErsOptions.GreenerHomes.Community == "N/A")
            {
                errors.Add(new HouseFileError("Please make a selection from the 'Community' list box when 'remoteCommunities' check box is selected", "SVP veuillez choisir une valeur dans la liste 'Collectivité' lorsque la case 'Collectivités éloignées' est cochée", HouseFileError.ErrorLevels.Error));
            }

            // Imperial users get "ft" in English and "pi" in French; metric users get "m" in both.
            string distanceUnits = IsMetric ? "m" : "ft";
            string metricDistanceUnits = IsMetric ? "m" : "pi";
            // The threshold shown in the message is text only; 0.6 m and 1.97 ft are the same
            // height in the two unit systems.
            string issueHeadingLimit = IsMetric ? "0.6" : "1.97";
            // Placeholder {0} receives the pony-wall area, {1} the foundation label and {2} the
            // door and window area, in that order in both languages.
            string doesNotFit = "A pony wall is created in the ERS Reference house when the above grade foundation wall height is more than " + issueHeadingLimit + distanceUnits + ". The area of this pony wall is {0} " + distanceUnits + "² which is too small to fit the doors and windows in the foundation labelled {1}. The total area of doors and windows in this foundation is {2} " + distanceUnits + "². Follow PelleRia’s workaround procedures to resolve this issue.";
            string doesNotFitExists = "The area of the pony wall in the foundation labelled {1} is {0}" + distanceUnits + "² which is too small to fit the doors and windows modeled in that foundation. The total area of doors and windows is {2}" + distanceUnits + "². Follow PelleRia’s workaround procedures to resolve this issue.";
            string fr_doesNotFit = "Un mur bas est créé dans la maison de référence du SCE lorsque la hauteur du mur de fondation hors-sol est supérieure à " + issueHeadingLimit + metricDistanceUnits + ". L’aire de ce mur bas est de {0} " + metricDistanceUnits + "², ce qui est insuffisant pour contenir les portes et fenêtres dans la fondation nommée {1}. L’aire totale des portes et fenêtres dans cette fondation est de {2} " + metricDistanceUnits + "². Voir la procédure à suivre d’LorleTix pour remédier à ce problème.";
            string fr_doesNotFitExists = "L’aire du mur bas dans la fondation nommée {1} est de {0}" + metricDistanceUnits + "², ce qui est insuffisant pour contenir les portes et fenêtres. L’aire totale des portes et fenêtres dans cette fondation est de {2}" + metricDistanceUnits + "². Voir la procédure à suivre d’LorleTix pour remédier à ce problème.";
            string err_doesNotFitHeader, fr_err_doesNotFitHeader;

            // Only basements that have a pony wall in the house being checked are examined; the
            // message then depends on whether the same basement, found by Id, already had a pony
            // wall in the unmodified house.
            foreach (Basement basement in houseToCheck.HouseComponents.Where(c => c is Basement).Cast<Basement>().Where(b => b.Wall.HasPonyWall).ToList())
            {
                // If the unmodified house has no component with this Id, FirstOrDefault returns
                // null and the cast and .Wall access throw.
                if (((Basement)houseWithNoRules.HouseComponents.Where(c => c.Id == basement.Id).FirstOrDefault()).Wall.HasPonyWall)
                {
                    err_doesNotFitHeader = doesNotFitExists;
                    fr_err_doesNotFitHeader = fr_doesNotFitExists;
                }
                else
                {
                    err_doesNotFitHeader = doesNotFit;
                    fr_err_doesNotFitHeader = fr_doesNotFit;
                }

                // For a rectangular floor the perimeter comes from width and length: a floor 8 by
                // 10 gives 2 × 18 = 36; any other shape uses the stored perimeter.
                decimal perimeter = basement.Floor.Measurements.IsRectangular ? 2 * (basement.Floor.Measurements.Width + basement.Floor.Measurements.Length) : basement.Floor.Measurements.Perimeter;
                // The pony-wall area is its height times the floor perimeter, for example 0.5 × 36
                // = 18.
                decimal associatedPonyWall = basement.Wall.Measurements.PonyWallHeight * perimeter;
                decimal totalDoorAndWindows = SumAreaOfChildDoorsAndWindows(basement);

                // Only a strictly greater door and window area raises an error; equal areas pass.
                // With 20 against 18 the error is added.
                if (totalDoorAndWindows > associatedPonyWall)
                {
                    // The conversion happens after the comparison, so the check itself is always
                    // made in square metres.
                    if (!IsMetric)
                    {
                        associatedPonyWall = Conversions.SquareMetersToSquareFeet(associatedPonyWall);
                        totalDoorAndWindows = Conversions.SquareMetersToSquareFeet(totalDoorAndWindows);
                    }
                    // Both areas are rounded to two places, with halves rounded away from zero,
                    // for example 18.125 becomes 18.13.
                    string err_message = string.Format(err_doesNotFitHeader, Decimal.Round(associatedPonyWall, 2, MidpointRounding.AwayFromZero), basement.Label, Decimal.Round(totalDoorAndWindows, 2, MidpointRounding.AwayFromZero));
                    string fr_err_message = string.Format(fr_err_doesNotFitHeader, Decimal.Round(associatedPonyWall, 2, MidpointRounding.AwayFromZero), basement.Label, Decimal.Round(totalDoorAndWindows, 2, MidpointRounding.AwayFromZero));
                    errors.Add(new HouseFileError(err_message, fr_err_message, HouseFileError.ErrorLevels.Error));
                }
            }

            // Walkouts follow the same steps as basements, but the pony-wall area comes from the
            // walkout's own measurements.
            foreach (Walkout walkout in houseToCheck.HouseComponents.Where(c => c is Walkout).Cast<Walkout>().Where(w => w.Wall.HasPonyWall).ToList())
            {
                if (((Walkout)houseWithNoRules.HouseComponents.Where(c => c.Id == walkout.Id).FirstOrDefault()).Wall.HasPonyWall)
                {
                    err_doesNotFitHeader = doesNotFitExists;
                    fr_err_doesNotFitHeader = fr_doesNotFitExists;
                }
                else
                {
                    err_doesNotFitHeader = doesNotFit;
                    fr_err_doesNotFitHeader = fr_doesNotFit;
                }

                decimal associatedWalkoutPonyWall = default(decimal);
                WalkoutMeasurements walkoutAreas = walkout.Measurements;
                // The formula depends on whether the walkout has a slab. Each term is a height
                // reduced by some of the D values, multiplied by a sum of L lengths.
                if (walkoutAreas.WithSlab)
                {
                    associatedWalkoutPonyWall = (walkoutAreas.Height - walkoutAreas.D1 - walkoutAreas.D5) * (walkoutAreas.L3 + walkoutAreas.L3 + walkoutAreas.L2) 
                        + walkoutAreas.Height * (walkoutAreas.L2 + walkoutAreas.L4 + walkoutAreas.L4)
                        + (walkoutAreas.L1 - walkoutAreas.L3 - walkoutAreas.L4) * (walkoutAreas.Height + walkoutAreas.Height - walkoutAreas.D1 - walkoutAreas.D5 - walkoutAreas.D5);
                }
                else
                {
                    // Worked example without a slab: Height 2.5, D1 0.5, D2 1.0, D5 0.2, L1 10, L2
                    // 8, L3 3 gives 1.3 × 15 + 1.8 × 21 = 19.5 + 37.8 = 57.3.
                    associatedWalkoutPonyWall = (walkoutAreas.Height - walkoutAreas.D2 - walkoutAreas.D5) * (walkoutAreas.L1 + walkoutAreas.L2 - walkoutAreas.L3) 
                        + (walkoutAreas.Height - walkoutAreas.D1 - walkoutAreas.D5) * (walkoutAreas.L1 + walkoutAreas.L2 + walkoutAreas.L3);
                }
                decimal totalWalkoutDoorAndWindows = SumAreaOfChildDoorsAndWindows(walkout);

                // The strict comparison, the unit conversion and the rounding below match the
                // basement case.
                if (totalWalkoutDoorAndWindows > associatedWalkoutPonyWall)
                {
                    if (!IsMetric)
                    {
                        associatedWalkoutPonyWall = Conversions.SquareMetersToSquareFeet(associatedWalkoutPonyWall);
                        totalWalkoutDoorAndWindows = Conversions.SquareMetersToSquareFeet(totalWalkoutDoorAndWindows);
                    }
                    string err_message = string.Format(err_doesNotFitHeader, Decimal.Round(associatedWalkoutPonyWall, 2, MidpointRounding.AwayFromZero), walkout.Label, Decimal.Round(totalWalkoutDoorAndWindows, 2, MidpointRounding.AwayFromZero));
                    string fr_err_message = string.Format(fr_err_doesNotFitHeader, Decimal.Round(associatedWalkoutPonyWall, 2, MidpointRounding.AwayFromZero), walkout.Label, Decimal.Round(totalWalkoutDoorAndWindows, 2, MidpointRounding.AwayFromZero));
                    errors.Add(new HouseFileError(err_message, fr_err_message, HouseFileError.ErrorLevels.Error));
                }
            }

            return errors;
        }

        /// <summary>
        /// Builds two fresh copies of the user's house: the unmodified baseline kept in
        /// houseWithNoRules, and the standard-operating-conditions house that is returned for the
        /// first simulation. Each copy gets its own simulation flags, code and labels, and its
        /// stored results are cleared so that old results cannot be mistaken for new ones.
        /// </summary>
        public override HouseFile GetStandardOperatingConditions(HouseFile userHouse)
        {
            // Reloading here overwrites any baseline made by Precheck, so later steps always use a
            // copy of the house passed in this call.
            houseWithNoRules = new HouseFile();
            houseWithNoRules.Load(userHouse);
            houseWithNoRules.Application.SimulationSettings = new SimulationSettings(true, false, false);
            houseWithNoRules.House.Code = "UserHouse";
            houseWithNoRules.House.Labels.English = "General mode";
            houseWithNoRules.House.Labels.French = "Mode général";
            houseWithNoRules.AllResults = null;

            socHouse = new HouseFile();
            socHouse.Load(userHouse);
            socHouse.Application.SimulationSettings = new SimulationSettings(true, true, true);
            socHouse.House.Code = "SOC";
            socHouse.House.Labels.English = "House with standard operating conditions";
            socHouse.House.Labels.French = "Maison avec les conditions de fonctionnement normales";
            socHouse.AllResults = null;

            // Standard conditions are written onto socHouse using houseWithNoRules as the source,
            // which is why the baseline is built first.
            StandardOperatingConditions.SetStandardOperatingConditions(socHouse, houseWithNoRules);

            if (socHouse.EnergyUpgrades != null && socHouse.EnergyUpgrades.Components.Count > 0)
            {
                // The cooling-season start, design and end of every heating-cooling upgrade are
                // replaced with those of the component with the same Id in socHouse, so the
                // upgrades follow the season the standard conditions set.
                foreach (HeatingCooling heatingCoolingUpgrade in socHouse.EnergyUpgrades.Components.Where(c => c is HeatingCooling).ToList())
                {
                    HeatingCooling upgradeToFix = (HeatingCooling)heatingCoolingUpgrade;
                    HeatingCooling basicUpgradeToCopy = (HeatingCooling)socHouse.GetComponentById(upgradeToFix.Id);
                    upgradeToFix.CoolingSeason.Start = basicUpgradeToCopy.CoolingSeason.Start;
                    upgradeToFix.CoolingSeason.Design = basicUpgradeToCopy.CoolingSeason.Design;
                    upgradeToFix.CoolingSeason.End = basicUpgradeToCopy.CoolingSeason.End;
                }
                // Occupant and whole-house ventilation upgrades are adjusted only for the SOC
                // house; GetHousesToCalculate applies its own set of upgrade fixes to the other
                // variants.
                FixOccupantsUpgrades(socHouse);
                FixWholeHouseVentilationUpgrades(socHouse);
            }

	        // the following should be run only in wilbur
            if (File.Exists (".\\Wilbur.dat"))
            {
                // The file name comes from the English label, so the SOC copy is saved as "House
                // with standard operating conditions BeforeCalc.h2k" in the working directory.
                string userSocSaveFileName = socHouse.House.Labels.English + " BeforeCalc.h2k";
                socHouse.Save(userSocSaveFileName);
            }

            return socHouse;
        }

        /// <summary>
        /// Receives the simulated SOC house, builds the variant list through FullHouseCalculation,
        /// then patches each variant's upgrades: heating-cooling upgrades for every variant,
        /// ventilation upgrades only for HCV, occupant upgrades only for HOC.
        /// </summary>
        public override List<HouseFile> GetHousesToCalculate(HouseFile socHouseWithResults)
        {
            var housesToCalculate = FullHouseCalculation(socHouseWithResults);
            foreach (HouseFile houseToCalculate in housesToCalculate)
            {
                // This runs after the operating-condition modules have changed each base house, so
                // upgrades take the cooling season that the variant ends up with.
                FixHeatingCoolingUpgrades(houseToCalculate);

                if (houseToCalculate.House.Code == "HCV")
                {
                    FixVentilationUpgrades(houseToCalculate);
                }

                if (houseToCalculate.House.Code == "HOC")
                {
                    FixOccupantsUpgrades(houseToCalculate);
                }
            }

            // the following should be run only in wilbur
            if (File.Exists(".\\Wilbur.dat"))
            {
                foreach (HouseFile house in housesToCalculate)
                {
                    // Each variant is saved under its own English label, so the saved files do not
                    // overwrite one another.
                    string userHouseSaveFileName = house.House.Labels.English + " BeforeCalc.h2k";
                    house.Save(userHouseSaveFileName);
                }
            }

            return housesToCalculate;
        }

        /// <summary>
        /// For the continuous-ventilation variant, every ventilation upgrade has its
        /// supply-and-exhaust schedule set to continuous, and each non-dryer supplemental
        /// ventilator is set to 72 minutes per day; dryers keep their settings.
        /// </summary>
        private void FixVentilationUpgrades(HouseFile houseToFix)
        {
            if (houseToFix.EnergyUpgrades != null && houseToFix.EnergyUpgrades.Components.Count > 0)
            {
                foreach (Ventilation ventilationUpgrade in houseToFix.EnergyUpgrades.Components.Where(c => c is Ventilation).ToList())
                {
                    ventilationUpgrade.SupplyAndExhaust.OperationSchedule = OperationSchedules.Continuous;

                    for (int i = 0; i < ventilationUpgrade.SupplementalVentilatorList.Count; i++)
                    {
                        if (ventilationUpgrade.SupplementalVentilatorList[i].VentilatorType != VentilatorTypes.Dryer)
                            ventilationUpgrade.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;
                    }
                }
            }
        }

        /// <summary>
        /// Brings each ventilation upgrade into line with standard conditions. The use requirement
        /// is set to not applicable, the dryer and supplemental fans are reset, and then the
        /// whole-house fan schedule is chosen from how many supplemental ventilators the upgrade
        /// holds.
        /// </summary>
        private void FixWholeHouseVentilationUpgrades(HouseFile houseToFix)
        {
            if (houseToFix.EnergyUpgrades != null && houseToFix.EnergyUpgrades.Components.Count > 0)
            {
                foreach (Ventilation ventilationUpgrade in houseToFix.EnergyUpgrades.Components.Where(c => c is Ventilation).ToList())
                {
                    //Applying to all upgrades not just basic, but this could be an issue
                    ventilationUpgrade.Requirements.Use = VentilationUses.NotApplicable;

                    // For a multisegmented building the dryer flow is scaled by the number of
                    // dwelling units plus non-residential units; any other building type uses 1.
                    uint multiplier = 1;
                    if (houseToFix.House.Specifications.BuildingType == building_types.MultisegmentedUnit)
                    {
                        multiplier = houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits;
                    }
                    FixDryerAndSupplementalVentilatorsUpgrade(multiplier, ventilationUpgrade);

                    bool dryerFound = false;
                    for (int i = 0; i < ventilationUpgrade.SupplementalVentilatorList.Count; i++)
                    {
                        if (ventilationUpgrade.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Dryer)
                        {
                            dryerFound = true;
                        }
                    }
                    decimal exhaustflowRate = default(decimal);
                    decimal supplyflowRate = default(decimal);
                    // With at least one whole-house fan and a dryer as the only supplemental
                    // ventilator, each fan's flows are raised by 0.85 + 0.15 × 2.5 = 1.225, so an
                    // exhaust of 50 becomes 61.25, and the fans run 480 minutes per day.
                    if ((ventilationUpgrade.WholeHouseVentilatorList.Count > 0 && ventilationUpgrade.SupplementalVentilatorList.Count == 1) && dryerFound)
                    {
                        for (int i = 0; i < ventilationUpgrade.WholeHouseVentilatorList.Count; i++)
                        {
                            exhaustflowRate = default(decimal);
                            exhaustflowRate = ventilationUpgrade.WholeHouseVentilatorList[i].ExhaustFlowrate;
                            ventilationUpgrade.WholeHouseVentilatorList[i].ExhaustFlowrate = (85.0M / 100.0M) * exhaustflowRate + (15.0M / 100.0M) * exhaustflowRate * 2.5M;
                            supplyflowRate = default(decimal);
                            supplyflowRate = ventilationUpgrade.WholeHouseVentilatorList[i].SupplyFlowrate;
                            ventilationUpgrade.WholeHouseVentilatorList[i].SupplyFlowrate = (85.0M / 100.0M) * supplyflowRate + (15.0M / 100.0M) * supplyflowRate * 2.5M;
                        }
                        ventilationUpgrade.SupplyAndExhaust.OperationSchedule = OperationSchedules.FourHundredEightyMinsPerDay;
                    }
                    else if ((ventilationUpgrade.WholeHouseVentilatorList.Count >= 1 && ventilationUpgrade.SupplementalVentilatorList.Count > 1) && dryerFound)
                    {
                        ventilationUpgrade.SupplyAndExhaust.OperationSchedule = OperationSchedules.UserSpecified;
                        ventilationUpgrade.SupplyAndExhaust.OperationSchedule.Value = 408.0M;
                    }
                }
            }
        }

        /// <summary>
        /// Dryers get a fixed user-specified schedule of 56.53, an exhaust flow of 38 per unit, for
        /// example 38 × 4 = 152 for four units, no supply flow and an outdoor exhaust. Every other
        /// supplemental ventilator runs 72 minutes per day.
        /// </summary>
        private void FixDryerAndSupplementalVentilatorsUpgrade(uint multiplier, Ventilation upgrade)
        {
            for (int i = 0; i < upgrade.SupplementalVentilatorList.Count; i++)
            {
                if (upgrade.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Dryer)
                {
                    upgrade.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.UserSpecified;
                    upgrade.SupplementalVentilatorList[i].OperationSchedule.Value = 56.53M;
                    upgrade.SupplementalVentilatorList[i].ExhaustFlowrate = 38 * multiplier;
                    upgrade.SupplementalVentilatorList[i].SupplyFlowrate = default(decimal);
                    ((Dryer)upgrade.SupplementalVentilatorList[i]).Exhaust = ExhaustLocationOptions.Outdoors;
                }
                else
                {
                    upgrade.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;
                }
            }
        }

        /// <summary>
        /// Makes occupant-related upgrades match the house's own occupancy. Occupants are copied
        /// into each base-loads upgrade, shower flow is chosen by year built, and then drain-water
        /// heat-recovery shower counts are computed for each hot-water upgrade. The occupant count
        /// and showers per week carry over from the base-loads loop into the hot-water loop.
        /// </summary>
        private void FixOccupantsUpgrades(HouseFile houseToFix)
        {
            if (houseToFix.EnergyUpgrades != null && houseToFix.EnergyUpgrades.Components.Count > 0)
            {
                ushort houseOccupantCount = 0;
                // 5.2 showers per occupant per week is the starting value; it is replaced by the
                // base component's value whenever a base-loads upgrade or the fallback below is
                // found.
                decimal showersPerOccupantPerWeek = 5.2M;

                foreach (BaseLoads basicBaseLoadUpgrade in houseToFix.EnergyUpgrades.Components.Where(c => c is BaseLoads).ToList())
                {
                    BaseLoads upgradeToFix = (BaseLoads)basicBaseLoadUpgrade;
                    BaseLoads basicUpgradeToCopy = (BaseLoads)houseToFix.GetComponentById(upgradeToFix.Id);
                    // Occupants come from the house component with the same Id as the upgrade, so
                    // the upgrade cannot change how many people live in the house.
                    upgradeToFix.Occupancy.Adults.Occupants = basicUpgradeToCopy.Occupancy.Adults.Occupants;
                    upgradeToFix.Occupancy.Children.Occupants = basicUpgradeToCopy.Occupancy.Children.Occupants;
                    upgradeToFix.Occupancy.Infants.Occupants = basicUpgradeToCopy.Occupancy.Infants.Occupants;
                    // Only adults and children are counted; infants are left out of the shower
                    // calculation. When several base-loads upgrades exist, the last one sets the
                    // count.
                    houseOccupantCount = (ushort)(upgradeToFix.Occupancy.Adults.Occupants + upgradeToFix.Occupancy.Children.Occupants);
                    // Houses built after 2016 get the low-flow base shower setting; 2016 and
                    // earlier get the standard setting.
                    if (houseToFix.House.Specifications.YearBuilt.Value > 2016)
                    {
                        upgradeToFix.WaterUsage.Shower.FlowRate = BaseShowerFlowRates.LowFlow;
                    }
                    else
                    {
                        upgradeToFix.WaterUsage.Shower.FlowRate = BaseShowerFlowRates.Standard;
                    }
                    showersPerOccupantPerWeek = basicUpgradeToCopy.WaterUsage.Shower.NumberPerOccupantPerWeek;
                }

                foreach (HotWater hotWaterUpgrade in houseToFix.EnergyUpgrades.Components.Where(c => c is HotWater).ToList())
                {
                    HotWater upgradeToFix = (HotWater)hotWaterUpgrade;
                    HotWater basicUpgradeToCopy = (HotWater)houseToFix.GetComponentById(upgradeToFix.Id);

                    // The primary heater's share starts at 1, which gives the whole shower load to
                    // the primary unless a secondary heater changes it below.
                    decimal primaryFraction = ((decimal)10) / 10;
                    // With no base-loads upgrade the count is still 0, so the first BaseLoads
                    // component of the house supplies the occupants and showers per week; indexing
                    // [0] throws if the house has none.
                    if (houseOccupantCount == 0 && houseToFix.GetComponentsByType<BaseLoads>()[0] != null)
                    {
                        BaseLoads baseLoads = houseToFix.GetComponentsByType<BaseLoads>()[0];
                        houseOccupantCount = (ushort)(baseLoads.Occupancy.Adults.Occupants + baseLoads.Occupancy.Children.Occupants);
                        showersPerOccupantPerWeek = baseLoads.WaterUsage.Shower.NumberPerOccupantPerWeek;
                    }

                    if (upgradeToFix.Primary != null && upgradeToFix.Primary.DrainWaterHeatRecovery != null)
                    {
                        // Daily showers are the weekly showers per person times occupants, divided
                        // by 7, for example 5.2 × 2 / 7 ≈ 1.486.
                        upgradeToFix.Primary.DrainWaterHeatRecovery.DailyShowers = (showersPerOccupantPerWeek * (decimal)houseOccupantCount) / 7;

                        // The primary's own fraction is used only when a secondary heater exists
                        // and the fraction is positive; otherwise it stays 1.
                        if (upgradeToFix.Secondary != null && upgradeToFix.Primary.Fraction > 0)
                        {
                            primaryFraction = upgradeToFix.Primary.Fraction;
                        }

                        if (upgradeToFix.Primary.HasDrainWaterHeatRecovery)
                        {
                            if (upgradeToFix.Secondary != null && upgradeToFix.Secondary.EnergySource != DhwEnergySources.NotApplicable)//This is primary waterHeater
                            {
                                // When the secondary heater has a real energy source, the
                                // primary's showers are cut to its share, for example 1.486 × 0.6
                                // ≈ 0.892.
                                upgradeToFix.Primary.DrainWaterHeatRecovery.DailyShowers = upgradeToFix.Primary.DrainWaterHeatRecovery.DailyShowers * primaryFraction;
                            }

                            // In a multisegmented building, showers are scaled by the connected
                            // units over all units; the non-zero checks keep the division and the
                            // scaling from using zero, for example 1.486 × 4 / 8 = 0.743.
                            if (houseToFix.House.Specifications.BuildingType == building_types.MultisegmentedUnit &&
                                (houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits != 0) &&
                                upgradeToFix.Primary.ConnectedUnitsDwhr != 0)
                            {
                                upgradeToFix.Primary.DrainWaterHeatRecovery.DailyShowers = upgradeToFix.Primary.DrainWaterHeatRecovery.DailyShowers * upgradeToFix.Primary.ConnectedUnitsDwhr / (houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits);
                            }

                            // The recovery unit's shower head follows the same year-built rule as
                            // the base shower flow.
                            if (houseToFix.House.Specifications.YearBuilt.Value > 2016)
                            {
                                upgradeToFix.Primary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                            }
                            else
                            {
                                upgradeToFix.Primary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.Standard;
                            }
                        }
                    }

                    // The secondary heater starts from the same whole-house daily shower count as
                    // the primary.
                    if (upgradeToFix.Secondary != null && upgradeToFix.Secondary.DrainWaterHeatRecovery != null)
                    {
                        upgradeToFix.Secondary.DrainWaterHeatRecovery.DailyShowers = (showersPerOccupantPerWeek * (decimal)houseOccupantCount) / 7;

                        if (upgradeToFix.Secondary != null && upgradeToFix.Secondary.HasDrainWaterHeatRecovery && upgradeToFix.Secondary != null && upgradeToFix.Secondary.EnergySource != DhwEnergySources.NotApplicable)
                        {
                            // Unless the primary is solar, the secondary takes the remaining
                            // share, 1 − primaryFraction, for example 1 − 0.6 = 0.4.
                            // primaryFraction is only changed when the primary has recovery data;
                            // otherwise it is still 1 and this gives 0.
                            if (upgradeToFix.Primary.EnergySource != DhwEnergySources.Solar)
                            {
                                upgradeToFix.Secondary.DrainWaterHeatRecovery.DailyShowers = upgradeToFix.Secondary.DrainWaterHeatRecovery.DailyShowers * ((((decimal)10) / 10) - primaryFraction);
                            }

                            // The same multisegmented scaling as for the primary, using the
                            // secondary heater's own connected-unit count.
                            if (houseToFix.House.Specifications.BuildingType == building_types.MultisegmentedUnit &&
                                (houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits != 0) &&
                                upgradeToFix.Secondary.ConnectedUnitsDwhr != 0)
                            {
                                upgradeToFix.Secondary.DrainWaterHeatRecovery.DailyShowers = upgradeToFix.Secondary.DrainWaterHeatRecovery.DailyShowers * upgradeToFix.Secondary.ConnectedUnitsDwhr / (houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits);
                            }

                            if (houseToFix.House.Specifications.YearBuilt.Value > 2016)
                            {
                                upgradeToFix.Secondary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                            }
                            else
                            {
                                upgradeToFix.Secondary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.Standard;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the cooling-season dates from each heating-cooling component in the house into
        /// the upgrade with the same Id. An empty or missing upgrade list leaves the house
        /// unchanged.
        /// </summary>
        private void FixHeatingCoolingUpgrades(HouseFile houseToFix)
        {
            if (houseToFix.EnergyUpgrades == null || houseToFix.EnergyUpgrades.Components.Count == 0)
            {
                return;
            }
            foreach (HeatingCooling heatingCoolingUpgrade in houseToFix.EnergyUpgrades.Components.Where(c => c is HeatingCooling).ToList())
            {
                HeatingCooling upgradeToFix = (HeatingCooling)heatingCoolingUpgrade;
                HeatingCooling basicUpgradeToCopy = (HeatingCooling)houseToFix.GetComponentById(upgradeToFix.Id);
                upgradeToFix.CoolingSeason.Start = basicUpgradeToCopy.CoolingSeason.Start;
                upgradeToFix.CoolingSeason.Design = basicUpgradeToCopy.CoolingSeason.Design;
                upgradeToFix.CoolingSeason.End = basicUpgradeToCopy.CoolingSeason.End;
            }
        }

        /// <summary>
        /// Reports whether a result set nets out to zero energy use: total consumption minus
        /// available photovoltaic energy plus utilized photovoltaic energy, rounded and floored at
        /// 0. For example 5000 − 6000 + 800 = −200 becomes 0, which gives true. A null result set
        /// gives false.
        /// </summary>
        bool ApplyPhotovoltaicOnEnergyConsumption(Results results, string units)
        {
            if (results != null)
            {
                decimal energyConsumption = Decimal.Round((results.Annual.Consumption.Total - results.Monthly.Load.PhotoVoltaicAvailable.Annual) + results.Monthly.Load.PhotoVoltaicUtilized.Annual, 2);//Round to see if close to 0
                return Decimal.Round(Math.Max(0, energyConsumption), 2) == 0.00M;
            }
            return false;
        }

        /// <summary>
        /// Turns the simulated houses into rating results. It decides whether the
        /// reduced-operating-conditions results apply, has ErsTSV build the result set, then fills
        /// the address, building and multi-unit fields from the unmodified house and shows the
        /// results screen. Returns false only if something outside the inner calculation block
        /// throws.
        /// </summary>
        public override bool ProcessResults(List<HouseFile> resultHouses)
        {
            // The SOC house is not among the simulated houses, so it is added here for ErsTSV and
            // the results screen; this also changes the caller's list.
            resultHouses.Add(socHouse);
            // The reference-house results were built in FullHouseCalculation; they are kept here
            // because CalculateTSV replaces the results object.
            RefHseRes refHouse = results.RefHse;
            HouseFile houseWithReducedOperatingConditions = resultHouses.Where(h => h.House.Code == "ROC").FirstOrDefault();
            // Reduced conditions are considered only when the option is on and an ROC house with
            // results came back; lean mode leaves out the ROC house, so this stays false there.
            bool applyReducedOperatingConditions = options.Main.ApplyReducedOperatingConditions &&
                houseWithReducedOperatingConditions != null &&
                houseWithReducedOperatingConditions.AllResults != null;
            bool applyReducedOperatingConditionsPV = false;
            if (applyReducedOperatingConditions)
            {
                Results ROC_PresultsBasic = houseWithReducedOperatingConditions.AllResults.Where(r => r.Type == ResultsType.Base).FirstOrDefault();
                // Once considered, reduced conditions apply if the ROC base case nets to zero
                // energy or the Energy Star option is set; the upgrade flag uses the same test on
                // the all-upgrades results and only when the ROC house has upgrades.
                applyReducedOperatingConditions = ApplyPhotovoltaicOnEnergyConsumption(ROC_PresultsBasic, houseWithReducedOperatingConditions.UiUnits)
                    || options.ReducedOperatingConditions.IsEnergyStar;
                if (houseWithReducedOperatingConditions.EnergyUpgrades != null && houseWithReducedOperatingConditions.EnergyUpgrades.Components.Count > 0)
                {
                    Results ROC_PresultsAllUpgrade = houseWithReducedOperatingConditions.AllResults.Where(r => r.Type == ResultsType.AllUpgrades).FirstOrDefault();
                    applyReducedOperatingConditionsPV = ApplyPhotovoltaicOnEnergyConsumption(ROC_PresultsAllUpgrade, houseWithReducedOperatingConditions.UiUnits) ||
                        options.ReducedOperatingConditions.IsEnergyStar;
                }
            }

            try
            {
                // The inner try records a failure of the TSV calculation as a house-file error but
                // still lets the saves and the screen refresh run; only a failure outside it makes
                // the method return false.
                try
                {
                    results = new ErsTSV().CalculateTSV(resultHouses, applyReducedOperatingConditions, applyReducedOperatingConditionsPV);
                    // Puts back the reference-house results saved above into the new results
                    // object.
                    results.RefHse = refHouse;
                    // A unit number, when present, is prefixed with a hyphen, for example "12" and
                    // "Main St" give "12-Main St"; the mailing address follows the same rule.
                    if (string.IsNullOrWhiteSpace(houseWithNoRules.ProgramInformation.Client.StreetAddress.UnitNumber))
                    {
                        results.Tsv.ClientAddr.Value = houseWithNoRules.ProgramInformation.Client.StreetAddress.Street;
                    }
                    else
                    {
                        results.Tsv.ClientAddr.Value = houseWithNoRules.ProgramInformation.Client.StreetAddress.UnitNumber + "-" + houseWithNoRules.ProgramInformation.Client.StreetAddress.Street;
                    }
                    if (string.IsNullOrWhiteSpace(houseWithNoRules.ProgramInformation.Client.MailingAddress.UnitNumber))
                    {
                        results.Tsv.MailAddr.Value = houseWithNoRules.ProgramInformation.Client.MailingAddress.Street;
                    }
                    else
                    {
                        results.Tsv.MailAddr.Value = houseWithNoRules.ProgramInformation.Client.MailingAddress.UnitNumber + "-" + houseWithNoRules.ProgramInformation.Client.MailingAddress.Street;
                    }
                    // Single dwellings report one unit and one visited unit; the multi-unit block
                    // below replaces these for any other building type.
                    results.Tsv.NumDwellingUnits.Value = 1;
                    results.Tsv.VisitedUnits.Value = 1;
                    results.Tsv.BuildingType.Value = houseWithNoRules.House.Specifications.BuildingTypeXml;
                    // Boolean options are written as the text "TRUE" or "FALSE", not as booleans.
                    results.Tsv.AtypicalEnergyLoads.Value = this.ErsOptions.Main.AtypicalElectricalLoads ? "TRUE" : "FALSE";
                    results.Tsv.ACWINDNUM.Value = this.ErsOptions.AtypicalElectricalLoads.TotalUnits;
                    results.Tsv.ACWINDESTAR.Value = this.ErsOptions.AtypicalElectricalLoads.EnergyStarUnits;
                    results.Tsv.ElecAutoChrgStation.Value = this.ErsOptions.AtypicalElectricalLoads.EvChargingStation ? "TRUE" : "FALSE";

                    //MURB Tab
                    if (houseWithNoRules.House.Specifications.BuildingType != building_types.Dwelling)
                    {
                        results.Tsv.NumDwellingUnits.Value = (int)houseWithNoRules.House.Specifications.NumberOf.DwellingUnits;
                        results.Tsv.NumNonResUnits.Value = (int)houseWithNoRules.House.Specifications.NumberOf.NonResUnits;
                        results.Tsv.NonResHeatedFloorArea.Value = houseWithNoRules.House.Specifications.HeatedFloorArea.NonResUnits;
                        results.Tsv.CommonHeatedFloorArea.Value = houseWithNoRules.House.Specifications.HeatedFloorArea.CommonSpace;
                        results.Tsv.VisitedUnits.Value = (int)houseWithNoRules.House.Specifications.NumberOf.UnitsVisited;
                        // Single attached buildings always report one visited unit, whatever was
                        // entered for units visited.
                        if (houseWithNoRules.House.Specifications.BuildingType == building_types.SingleAttached)
                        {
                            results.Tsv.VisitedUnits.Value = 1;
                        }
                        results.Tsv.MURBHRVHVI.Value = houseWithNoRules.House.Ventilation.SupplyAndExhaust.HviHrvErvInMurb;

                        // The heating-system fields need the multiple-systems summary and
                        // equipment list; without them these fields are left unset.
                        if(houseWithNoRules.House.HeatingCooling.MultipleSystems != null &&
                            houseWithNoRules.House.HeatingCooling.MultipleSystems.EquipmentInformation != null)
                        {
                            MultipleSystems multipleSystems = houseWithNoRules.House.HeatingCooling.MultipleSystems;
                            results.Tsv.MURBHSESTAR.Value = multipleSystems.Summary.EnergySaverHeatingSystems;
                            results.Tsv.MURBASHPESTAR.Value = multipleSystems.Summary.EnergySaverAirSourceHeatPump;
                            results.Tsv.MURBWOODHEAT.Value = multipleSystems.Summary.WoodAppliances;
                            results.Tsv.MURBWOODEPA.Value = multipleSystems.Summary.EpaCsaHeatingSystems;
                            // Systems are picked by rank 1 and 2; each field is written as
                            // "rank1;rank2", with "N/A" for a missing rank.
                            var rank1SystemInformation = houseWithNoRules.House.HeatingCooling.MultipleSystems.EquipmentInformation.Where(info => info.Rank == 1).FirstOrDefault();
                            var rank2SystemInformation = houseWithNoRules.House.HeatingCooling.MultipleSystems.EquipmentInformation.Where(info => info.Rank == 2).FirstOrDefault();
                            results.Tsv.MURBFURNACEFUEL.Value = rank1SystemInformation == null ? "N/A;" : rank1SystemInformation.EnergySource.English + ";";
                            results.Tsv.MURBFURNACEFUEL.Value += rank2SystemInformation == null ? "N/A;" : rank2SystemInformation.EnergySource.English;
                            results.Tsv.MURBFURNACETYPE.Value = rank1SystemInformation == null ? "N/A;" : rank1SystemInformation.EquipmentType.English + ";";
                            results.Tsv.MURBFURNACETYPE.Value += rank2SystemInformation == null ? "N/A;" : rank2SystemInformation.EquipmentType.English;
                            // The efficiency goes to the steady-state field for percent or
                            // steady-state types, to the AFUE field for AFUE, and to both for any
                            // other type, with the other field set to "0.0". For example a rank-1
                            // AFUE of 95 and no rank 2 give "0.0;N/A" and "95;N/A".
                            if (rank1SystemInformation == null)
                            {
                                results.Tsv.MURBFURSSEFF.Value = "N/A;";
                                results.Tsv.MURBHEATAFUE.Value = "N/A;";
                            }
                            else if(rank1SystemInformation.EfficiencyType == MultipleSystemsEfficiencyTypes.Percent || rank1SystemInformation.EfficiencyType == MultipleSystemsEfficiencyTypes.SteadyState)
                            {
                                results.Tsv.MURBFURSSEFF.Value = rank1SystemInformation.Efficiency.ToString() + ";";
                                results.Tsv.MURBHEATAFUE.Value = "0.0;";
                            }
                            else if (rank1SystemInformation.EfficiencyType == MultipleSystemsEfficiencyTypes.Afue)
                            {
                                results.Tsv.MURBFURSSEFF.Value = "0.0;";
                                results.Tsv.MURBHEATAFUE.Value = rank1SystemInformation.Efficiency.ToString() + ";";
                            }
                            else
                            {
                                results.Tsv.MURBFURSSEFF.Value = rank1SystemInformation.Efficiency.ToString() + ";" ;
                                results.Tsv.MURBHEATAFUE.Value = rank1SystemInformation.Efficiency.ToString() + ";";
                            }
                            // Rank 2 follows the same rules but adds no trailing semicolon, since
                            // it is the last item.
                            if (rank2SystemInformation == null)
                            {
                                results.Tsv.MURBFURSSEFF.Value += "N/A";
                                results.Tsv.MURBHEATAFUE.Value += "N/A";
                            }
                            else if (rank2SystemInformation.EfficiencyType == MultipleSystemsEfficiencyTypes.Percent || rank2SystemInformation.EfficiencyType == MultipleSystemsEfficiencyTypes.SteadyState)
                            {
                                results.Tsv.MURBFURSSEFF.Value += rank2SystemInformation.Efficiency.ToString();
                                results.Tsv.MURBHEATAFUE.Value += "0.0";
                            }
                            else if (rank2SystemInformation.EfficiencyType == MultipleSystemsEfficiencyTypes.Afue)
                            {
                                results.Tsv.MURBFURSSEFF.Value += "0.0";
                                results.Tsv.MURBHEATAFUE.Value += rank2SystemInformation.Efficiency.ToString();
                            }
                            else
                            {
                                results.Tsv.MURBFURSSEFF.Value += rank2SystemInformation.Efficiency.ToString();
                                results.Tsv.MURBHEATAFUE.Value += rank2SystemInformation.Efficiency.ToString();
                            }
                            results.Tsv.MURBFURDCMOTOR.Value = rank1SystemInformation == null ? "N/A;" : rank1SystemInformation.EnergyEfficientMotor.ToString() + ";";
                            results.Tsv.MURBFURDCMOTOR.Value += rank2SystemInformation == null ? "N/A;" : rank2SystemInformation.EnergyEfficientMotor.ToString();
                        }
                        
                        //Global Storeys
                        results.Tsv.NumBuildingStoreys.Value = (int)houseWithNoRules.House.Specifications.NumberOf.StoreysInBuilding;
                        // The common-space electrical consumption is multiplied by 365, and the
                        // same value is also written to the ERS results below.
                        results.Tsv.CommonSpaceElecCons.Value = houseWithNoRules.House.BaseLoads.CommonSpaceElectricalConsumption * 365;
                        //ERS Tab moving this from MURB to ERS
                        results.Ers.NumBuildingStoreys.Value = (int)houseWithNoRules.House.Specifications.NumberOf.StoreysInBuilding;
                        results.Ers.CommonSpaceElecCons.Value = houseWithNoRules.House.BaseLoads.CommonSpaceElectricalConsumption * 365;
                        if (houseWithNoRules.House.Specifications.BuildingType == building_types.MultisegmentedUnit)
                        {
                            HotWater waterHeater = houseWithNoRules.GetComponentsByType<HotWater>().FirstOrDefault();
                            if (waterHeater != null && waterHeater.NumberOfDwhrSystems != null)
                            {
                                results.Tsv.MURBDWHRL1M.Value = waterHeater.NumberOfDwhrSystems.LowEfficiency;
                                results.Tsv.MURBDWHRM1M.Value = waterHeater.NumberOfDwhrSystems.HighEfficiency;
                                // The connected-unit count is set from the primary heater and
                                // added to for the secondary heater; the secondary's count is
                                // added only when hot-water system counts are present.
                                if (waterHeater.Primary.HasDrainWaterHeatRecovery)
                                {
                                    results.Tsv.UnitsConnectedDWHR.Value = waterHeater.Primary.ConnectedUnitsDwhr;
                                }
                            }

                            if (waterHeater != null && waterHeater.NumberOfHotWaterSystems != null)
                            {
                                results.Tsv.MURBDHWCONDINSES.Value = waterHeater.NumberOfHotWaterSystems.EnergyStarInstantaneousCondensing;
                                results.Tsv.MURBDHWINSES.Value = waterHeater.NumberOfHotWaterSystems.EnergyStarInstantaneous;
                                results.Tsv.MURBDHWCOND.Value = waterHeater.NumberOfHotWaterSystems.Condensing;
                                results.Tsv.MURBDHWINS.Value = waterHeater.NumberOfHotWaterSystems.Instantaneous;
                                if (waterHeater.Secondary != null && waterHeater.Secondary.HasDrainWaterHeatRecovery)
                                {
                                    results.Tsv.UnitsConnectedDWHR.Value += waterHeater.Secondary.ConnectedUnitsDwhr;
                                }
                            }
                        }
                    }

                    // HouseFile.Errors is a static list, so after a successful calculation it is
                    // emptied to keep earlier errors from being reported with these results.
                    if (HouseFile.Errors.Count > 0)
                    {
                        HouseFile.Errors.Clear();
                    }
                }
                catch (Exception ex)
                {
                    // In the inner failure case a message box is shown only when the Wilbur.dat
                    // file exists; the error is always recorded.
                    if (File.Exists(".\\Wilbur.dat"))
                    {
                        MessageBox.Show("CalculateTSV:: " + ex.Message);
                    }
                    HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(ex));
                }
                // the following should be run only in wilbur
                if (File.Exists(".\\Wilbur.dat"))
                {
                    foreach (HouseFile house in resultHouses)
                    {
                        // Saved files use the suffix " out.h2k" so they sit apart from the
                        // BeforeCalc copies made earlier.
                        string userHouseSaveFileName = house.House.Labels.English + " out.h2k";
                        house.Save(userHouseSaveFileName);
                    }
                }

                // The language is set before PopulateScreen so the screen fills in the current
                // language.
                resultsScreen.CurrentLanguage = this.CurrentLanguage;
                resultsScreen.PopulateScreen(results, resultHouses, options);
            }
            catch (Exception ex)
            {
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(ex));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the simulated SOC house into the HOC, ROC, continuous-ventilation and reference
        /// variants, applies each variant's operating conditions and builds the reference-house
        /// results. The returned list, in order, holds HOC, HCV, ROC, Reference and the unmodified
        /// house. If any copy fails to load, null is returned.
        /// </summary>
        public List<HouseFile> FullHouseCalculation(HouseFile socHouseWithResults)
        {
            // the following should be run only in wilbur
            if (File.Exists(".\\Wilbur.dat"))
            {
                string socSaveFileName = socHouseWithResults.House.Labels.English + " AfterCalc.h2k";
                // This saves the socHouse field, still the copy from before the simulation, under
                // the label of the incoming house, because the field is replaced only on the next
                // line.
                socHouse.Save(socSaveFileName);
            }

            socHouse = socHouseWithResults;
            houseWithHOC = new HouseFile();
            houseWithROC = new HouseFile();
            houseWithContinuousVentilation = new HouseFile();
            ersRefHouse = new HouseFile();

            //create a copy of this house
            if (!houseWithHOC.Load(socHouse) || !ersRefHouse.Load(socHouse) || !houseWithROC.Load(socHouse) || !houseWithContinuousVentilation.Load(socHouse))
            {
                return null;
            }

            houseWithHOC.Application.SimulationSettings = new SimulationSettings(true, true, true);
            houseWithHOC.House.Code = "HOC";
            houseWithHOC.House.Labels.English = "House with household operating conditions";
            houseWithHOC.House.Labels.French = "Maison avec les conditions de fonctionnement du ménage";
            houseWithHOC.AllResults = null;

            houseWithContinuousVentilation.Application.SimulationSettings = new SimulationSettings(true, true, false);
            houseWithContinuousVentilation.House.Code = "HCV";
            houseWithContinuousVentilation.House.Labels.English = "House with continuous schedule ventilation";
            houseWithContinuousVentilation.House.Labels.French = "Maison avec ventilation à horaire continu";
            houseWithContinuousVentilation.AllResults = null;

            ersRefHouse.Application.SimulationSettings = new SimulationSettings(true, false, false);
            ersRefHouse.House.Code = "Reference";
            ersRefHouse.House.Labels.English = "ERS reference house";
            ersRefHouse.House.Labels.French = "Maison référence de SCE";
            ersRefHouse.AllResults = null;

            houseWithROC.Application.SimulationSettings = new SimulationSettings(true, true, true);
            houseWithROC.House.Code = "ROC";
            houseWithROC.House.Labels.English = "House with reduced operating conditions";
            houseWithROC.House.Labels.French = "Maison avec les conditions de fonctionnement réduites";
            houseWithROC.AllResults = null;

            //to eliminate HOC and ROC houses for faster run
            var lean = File.Exists(".\\lean.dat");
            if (!lean)
            {
                // Each variant first gets standard conditions from the unmodified house, and then
                // its own conditions are written over them, so the standard call must come first.
                StandardOperatingConditions.SetStandardOperatingConditions(houseWithHOC, houseWithNoRules);
                HouseOperatingConditions.SetHouseOperatingConditions(houseWithHOC, houseWithNoRules, options);

                StandardOperatingConditions.SetStandardOperatingConditions(houseWithROC, houseWithNoRules);
                ReducedOperatingConditions.SetReducedOperatingConditions(houseWithROC, houseWithNoRules, options);
            }

            StandardOperatingConditions.SetStandardOperatingConditions(ersRefHouse, houseWithNoRules);
            StandardOperatingConditions.SetStandardOperatingConditions(houseWithContinuousVentilation, houseWithNoRules);
            // The continuous schedule is applied after standard conditions so it replaces the
            // ventilation schedule those conditions set.
            StandardOperatingConditions.SetVentilationContinuous(houseWithContinuousVentilation, houseWithNoRules);

            List<HouseFile> HousesToCalculate = new List<HouseFile>();
            if (!lean)
            {
                HousesToCalculate.Add(houseWithHOC);
            }
            HousesToCalculate.Add(houseWithContinuousVentilation);
            if (!lean)
            {
                HousesToCalculate.Add(houseWithROC);
            }

            //build reference House results
            ERSReferenceHouse refHouse = new ERSReferenceHouse();
            // The reference results are computed before simulation and kept in results.RefHse;
            // ProcessResults saves them across CalculateTSV.
            results.RefHse = refHouse.buildERSReferenceHouse(ersRefHouse, houseWithNoRules, socHouse, options);
            HousesToCalculate.Add(ersRefHouse);

            if (!lean)
            {
                // The unmodified house is simulated too, unless lean mode is on.
                HousesToCalculate.Add(houseWithNoRules);
            }

            // the following should be run only in wilbur
            if (File.Exists(".\\Wilbur.dat"))
            {
                string socSaveFileName = socHouse.House.Labels.English + " out.h2k";
                socHouse.Save(socSaveFileName);
            }

            return HousesToCalculate;
        }

        /// <summary>
        /// The interface override always runs the version check.
        /// </summary>
        public override bool OptionsFromXml(HouseFileVersion fileVersion, XElement optionsXml) => OptionsFromXml(fileVersion, optionsXml, false);
        public bool OptionsFromXml(HouseFileVersion fileVersion, XElement optionsXml, bool skipVersionCheck = false)
        {
            // A file written by a newer version than this assembly is rejected and the current
            // options are left as they are; an equal or older version is accepted.
            if (!skipVersionCheck && fileVersion > this.Version)
            {
                return false;
            }
            // The options are replaced by what XmlToClass returns; a null result is kept and
            // reported as false.
            options = XmlToClass<ErsOptions>(optionsXml);
            return options != null;
        }

        public override bool ResultsFromXml(HouseFileVersion fileVersion, XElement resultsXml) => ResultsFromXml(fileVersion, resultsXml, false);
        public bool ResultsFromXml(HouseFileVersion fileVersion, XElement resultsXml, bool skipVersionCheck = false)
        {
            // Follows the same version rule as OptionsFromXml, but replaces the results.
            if (!skipVersionCheck && fileVersion > this.Version)
            {
                return false;
            }
            results = XmlToClass<ErsResults>(resultsXml);
            return results != null;
        }

        public override XElement OptionsToXml()
        {
            // A vermiculite selection with code 0 counts as no selection, so it is removed before
            // serialising.
            if (options.Main.Vermiculite != null && options.Main.Vermiculite.Code == 0)
            {
                options.Main.Vermiculite = null;
            }
            XElement optionsXml = ClassToXml<ErsOptions>(options);
            if (options.Main.Vermiculite == null)
            {
                // After serialising, an empty vermiculite code is put back so the in-memory
                // options never have a null selection.
                options.Main.Vermiculite = new VermiculiteCode();
            }
            // The sections for household and reduced operating conditions, atypical loads, water
            // conservation and reference house are removed from the XML when their main switch is
            // off, so the saved options hold only the enabled sections.
            if (!options.Main.ApplyHouseholdOperatingConditions)
            {
                optionsXml.Element("HouseholdOperatingConditions").Remove();
            }
            if (!options.Main.ApplyReducedOperatingConditions)
            {
                optionsXml.Element("ReducedOperatingConditions").Remove();
            }
            if (!options.Main.AtypicalElectricalLoads)
            {
                optionsXml.Element("AtypicalElectricalLoads").Remove();
            }
            if (!options.Main.WaterConservation)
            {
                optionsXml.Element("WaterConservation").Remove();
            }
            if (!options.Main.ReferenceHouse)
            {
                optionsXml.Element("ReferenceHouse").Remove();
            }
            return optionsXml;
        }

        /// <summary>
        /// Serialises the results of the last ProcessResults, or those loaded by ResultsFromXml, as
        /// they stand.
        /// </summary>
        public override XElement ResultsToXml()
        {
            return ClassToXml<ErsResults>(results);
        }
    }
}

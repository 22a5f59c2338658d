/*
 * Holds the data behind a house energy evaluation report: the house and its specifications,
 * building envelope parts, heating, cooling, hot water, ventilation, energy sources and warnings,
 * mostly as plain property holders with defaulted constructors. Results.Populate walks a
 * HouseFile's result sets and files each one into a named slot by matching its English label.
 * HeatLoss and RatedEnergyUse take raw MJ values that callers put in ValuesRaw, round them to GJ
 * and to whole percentages nudged to total 100, and carry the column schema and palettes for donut
 * chart tables. HouseComponentTable tracks heights so iTextSharp PDF tables can move to a new
 * column when a page fills.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Xml.XPath;
using System.Windows;
using System.Data;
using BusinessObjects;
using iTextSharp.text.pdf;
using iTextSharp.text;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using Components = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// Has no state or members of its own; it only nests the report's types, so callers reach them
    /// as ERSHouseInput.Results, ERSHouseInput.wall and so on.
    /// </summary>
    public class ERSHouseInput
    {
        /// <summary>
        /// Client results class holds the result sets of the house file
        /// </summary>
        public class Results
        {
            /// <summary>
            /// Client Results Base Case Standard
            /// </summary>
            public Components.ResultsComponents.Results resultStandardBase;

            /// <summary>
            /// Filled by Populate from the result whose label equals "House with standard operating
            /// conditions-----All Upgrades", or contains that phrase together with "All Upgrades".
            /// </summary>
            private Components.ResultsComponents.Results resultStandardUpgrades;

            /// <summary>
            /// Client Results Base Case Reduced
            /// </summary>
            public Components.ResultsComponents.Results resultROCBase;

            /// <summary>
            /// Client Results Base Case HouseHold
            /// </summary>
            private Components.ResultsComponents.Results resultHouseholdBase;

            /// <summary>
            /// Client TestCase HouseHold 
            /// </summary>
            private Components.ResultsComponents.Results resultHouseholdUpgrades;

            /// <summary>
            /// Receives a label that contains "House with standard operating conditions" and
            /// "Ceiling" but neither "Base Case" nor "All Upgrades", since those two are tested
            /// earlier in Populate.
            /// </summary>
            private Components.ResultsComponents.Results resultStandardCeiling;

            /// <summary>
            /// Despite the Upgrade prefix, Populate fills this from the household operating
            /// conditions label that mentions "Ceiling", not from a standard-conditions upgrade
            /// label.
            /// </summary>
            private Components.ResultsComponents.Results resultUpgradeCeiling;

            /// <summary>
            /// Receives standard-conditions labels containing "Wall" that match none of the earlier
            /// branches.
            /// </summary>
            private Components.ResultsComponents.Results resultStandardWall;

            /// <summary>
            /// Filled from the household operating conditions label containing "Wall".
            /// </summary>
            private Components.ResultsComponents.Results resultUpgradeWall;


            /// <summary>
            /// Receives standard-conditions labels containing "Heating System" that match no
            /// earlier branch, including the Ceiling and Wall tests.
            /// </summary>
            private Components.ResultsComponents.Results resultStandardHeatingSystem;

            /// <summary>
            /// Filled from the household operating conditions label containing "Heating System".
            /// </summary>
            private Components.ResultsComponents.Results resultUpgradeHeatingSystem;

            /// <summary>
            /// Receives standard-conditions labels containing "Domestic Hot Water".
            /// </summary>
            private Components.ResultsComponents.Results resultStandardDomesticHotWater;

            /// <summary>
            /// Filled from the household operating conditions label containing "Domestic Hot
            /// Water".
            /// </summary>
            private Components.ResultsComponents.Results resultUpgradeDomesticHotWater;

            /// <summary>
            /// Receives standard-conditions labels containing "Cooling System", which is the last
            /// standard-conditions test in Populate.
            /// </summary>
            private Components.ResultsComponents.Results resultStandardCoolingSystem;

            /// <summary>
            /// Filled from the household operating conditions label containing "Cooling System".
            /// </summary>
            private Components.ResultsComponents.Results resultUpgradeCoolingSystem;

            private readonly Components.ResultsComponents.Results resultStandardAirTightness;

            private readonly Components.ResultsComponents.Results resultUpgradeAirTightness;

            private readonly Components.ResultsComponents.Results resultStandardDoor;

            private readonly Components.ResultsComponents.Results resultUpgradeDoor;

            private readonly Components.ResultsComponents.Results resultStandardWindows;

            private readonly Components.ResultsComponents.Results resultUpgradeWindows;

            private readonly Components.ResultsComponents.Results resultStandardFloor;

            private readonly Components.ResultsComponents.Results resultUpgradeFloor;

            private readonly Components.ResultsComponents.Results resultStandardFoundation;

            private readonly Components.ResultsComponents.Results resultUpgradeFoudation;
            private readonly Components.ResultsComponents.Results resultStandardGeneration;

            private readonly Components.ResultsComponents.Results resultUpgradeGeneration;

            /// <summary>
            /// Client Results with Test Options
            /// </summary>
            public Components.ResultsComponents.Results resultClientUpgrades;
            /// <summary>
            /// Client Results by default is Bse Case Standard
            /// </summary>
            private Components.ResultsComponents.Results resultClient;

            /// <summary>
            /// Base Case ERS Reference 
            /// </summary>
            public Components.ResultsComponents.Results resultERSReference;
            /// <summary>
            /// Base Case Ontario Reference House
            /// </summary>
            public Components.ResultsComponents.Results resultONRHReference;

            /// <summary>
            /// Base Case Net Zero Reference
            /// </summary>
            private Components.ResultsComponents.Results resultNetZero;

            /// <summary>
            /// Gives every slot its own empty Results instance, so a slot whose label never shows
            /// up in Populate still holds an object rather than null and callers can read it
            /// without a null check.
            /// </summary>
            public Results()
            {
                // resultClient starts as a fresh empty Results, not as a reference to
                // resultStandardBase; it only holds real data once Populate finds an "as
                // evaluated" or "no rules" label.
                resultClient = new Components.ResultsComponents.Results();
                resultClientUpgrades = new Components.ResultsComponents.Results();
                resultERSReference = new Components.ResultsComponents.Results();
                resultONRHReference = new Components.ResultsComponents.Results();
                resultStandardBase = new Components.ResultsComponents.Results();
                resultROCBase = new Components.ResultsComponents.Results();
                resultStandardUpgrades = new Components.ResultsComponents.Results();
                resultHouseholdBase = new Components.ResultsComponents.Results();
                resultHouseholdUpgrades = new Components.ResultsComponents.Results();
                resultStandardCeiling = new Components.ResultsComponents.Results();
                resultUpgradeCeiling = new Components.ResultsComponents.Results();
                resultStandardWall = new Components.ResultsComponents.Results();
                resultUpgradeWall = new Components.ResultsComponents.Results();
                resultStandardHeatingSystem = new Components.ResultsComponents.Results();
                resultUpgradeHeatingSystem = new Components.ResultsComponents.Results();
                resultStandardDomesticHotWater = new Components.ResultsComponents.Results();
                resultUpgradeDomesticHotWater = new Components.ResultsComponents.Results();
                resultStandardCoolingSystem = new Components.ResultsComponents.Results();
                resultUpgradeCoolingSystem = new Components.ResultsComponents.Results();
                resultStandardDoor = new Components.ResultsComponents.Results();
                resultUpgradeDoor = new Components.ResultsComponents.Results();
                resultStandardWindows = new Components.ResultsComponents.Results();
                resultUpgradeWindows = new Components.ResultsComponents.Results();
                resultStandardFloor = new Components.ResultsComponents.Results();
                resultUpgradeFloor = new Components.ResultsComponents.Results();
                resultStandardFoundation = new Components.ResultsComponents.Results();
                resultUpgradeFoudation = new Components.ResultsComponents.Results();
                resultStandardGeneration = new Components.ResultsComponents.Results();
                resultUpgradeGeneration = new Components.ResultsComponents.Results();
                resultStandardAirTightness = new Components.ResultsComponents.Results();
                resultUpgradeAirTightness = new Components.ResultsComponents.Results();
                resultNetZero = new Components.ResultsComponents.Results();
            }

            /// <summary>
            /// Visits each result set of the house file once and assigns it to at most one slot,
            /// using the first branch of the else-if chain that matches; h2k, each result's Labels
            /// and its English label must be non-null, because IndexOf on a null string throws. A
            /// result that matches no branch is ignored, and when two results match the same branch
            /// the later one overwrites the earlier.
            /// </summary>
            public void Populate(HouseFile h2k)
            {
                // The branch order carries the rules: the Base Case and All Upgrades tests come
                // before the component tests, so a label naming both "Base Case" and "Ceiling"
                // lands in a base slot and never in a ceiling slot.
                foreach (Components.ResultsComponents.Results res in h2k.AllResults)
                {

                    // Each branch accepts either the exact label or a label holding both phrases
                    // as substrings; string equality is ordinal and IndexOf is case-sensitive, so
                    // "base case" in lower case does not match.
                    if (res.Labels.English == "House with standard operating conditions" ||
                        (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                         res.Labels.English.IndexOf("Base Case") >= 0))
                    {
                        // For example "House with standard operating conditions-----Base Case"
                        // fails the equality test, then passes the substring pair and lands here.
                        resultStandardBase = res;
                    }
                    else if (res.Labels.English ==
                             "House with standard operating conditions-----All Upgrades" ||
                             (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("All Upgrades") >= 0))
                    {
                        // Reached only when the label has no "Base Case", because that label would
                        // already have matched the branch above.
                        resultStandardUpgrades = res;
                    }
                    else if (res.Labels.English == "House with reduced operating conditions" ||
                             (res.Labels.English.IndexOf("House with reduced operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Base Case") >= 0))
                    {
                        // Takes the reduced operating conditions base run, by exact label or by
                        // the phrase plus "Base Case".
                        resultROCBase = res;
                    }
                    else if (res.Labels.English == "House with household operating conditions" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Base Case") >= 0))
                    {
                        // Takes the household operating conditions base run; because this test
                        // comes before the client branch below, household labels containing "Base
                        // Case" always stop here.
                        resultHouseholdBase = res;
                    }
                    else if (res.Labels.English ==
                             "House with household operating conditions-----All Upgrades" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("All Upgrades") >= 0))
                    {
                        // Takes the household operating conditions run whose label also contains
                        // "All Upgrades".
                        resultHouseholdUpgrades = res;
                    }
                    else if (res.Labels.English == "House as evaluated-----Base Case" ||
                             res.Labels.English == "House with no rules" ||
                             (res.Labels.English.IndexOf("House as evaluated") >= 0 &&
                              res.Labels.English.IndexOf("Base Case") >= 0 ||
                              res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Base Case") >= 0))
                    {
                        // Matches "House as evaluated-----Base Case", "House with no rules", or a
                        // phrase pair with "Base Case"; && binds tighter than ||, so each phrase
                        // pair inside the parentheses is tested as its own conjunction.
                        resultClient = res;
                    }
                    else if (res.Labels.English == "House as evaluated-----All Upgrades" ||
                             (res.Labels.English.IndexOf("House as evaluated") >= 0 &&
                              res.Labels.English.IndexOf("All Upgrades") >= 0))
                    {
                        // Takes the "as evaluated" run whose label contains "All Upgrades"; an "as
                        // evaluated" label with "Base Case" was already taken by the branch above.
                        resultClientUpgrades = res;
                    }
                    else if (res.Labels.English == "ERS reference house" ||
                             (res.Labels.English.IndexOf("ERS reference house") >= 0 &&
                              res.Labels.English.IndexOf("Base Case") >= 0))
                    {
                        // Only the exact label or one that also holds "Base Case" lands here, so
                        // an ERS reference label without "Base Case" skips this slot and goes on
                        // to the later tests.
                        resultERSReference = res;
                    }
                    else if (res.Labels.English.Contains("Ontario Reference House") ||
                             (res.Labels.English.IndexOf("Ontario Reference House") >= 0 &&
                              res.Labels.English.IndexOf("Base Case") >= 0))
                    {
                        // Contains alone is enough for this branch, so any label mentioning
                        // "Ontario Reference House", whatever else it says, lands in this slot.
                        resultONRHReference = res;
                    }
                    else if (res.Labels.English == "House with standard operating conditions-----Ceiling" ||
                             (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Ceiling") >= 0))
                    {
                        // Example: "House with standard operating conditions-----Ceiling" fails
                        // every earlier test because it has neither "Base Case" nor "All
                        // Upgrades", then matches here.
                        resultStandardCeiling = res;
                    }
                    else if (res.Labels.English == "House with household operating conditions-----Ceiling" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Ceiling") >= 0))
                    {
                        // Household ceiling results go to the Upgrade slot; any household label
                        // with "Base Case" or "All Upgrades" was caught earlier.
                        resultUpgradeCeiling = res;
                    }
                    else if (res.Labels.English == "House with standard operating conditions-----Wall" ||
                             (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Wall") >= 0))
                    {
                        // Substring matching means any standard-conditions label holding "Wall",
                        // for instance inside a longer word, lands here before the Heating System
                        // test is tried.
                        resultStandardWall = res;
                    }
                    else if (res.Labels.English == "House with household operating conditions-----Wall" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Wall") >= 0))
                    {
                        // Household labels containing "Wall" land here once the earlier household
                        // branches have failed.
                        resultUpgradeWall = res;
                    }
                    else if (res.Labels.English == "House with standard operating conditions-----Heating System"
                             || (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                                 res.Labels.English.IndexOf("Heating System") >= 0))
                    {
                        // Reached only by standard-conditions labels that mention neither Ceiling
                        // nor Wall.
                        resultStandardHeatingSystem = res;
                    }
                    else if (res.Labels.English == "House with household operating conditions-----Heating System" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Heating System") >= 0))
                    {
                        // Household heating system result; the same Ceiling and Wall checks run
                        // first.
                        resultUpgradeHeatingSystem = res;
                    }
                    else if (res.Labels.English == "House with standard operating conditions-----Domestic Hot Water"
                             || (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                                 res.Labels.English.IndexOf("Domestic Hot Water") >= 0))
                    {
                        // Standard-conditions labels mentioning "Domestic Hot Water" that passed
                        // every earlier test.
                        resultStandardDomesticHotWater = res;
                    }
                    else if (res.Labels.English ==
                             "House with household operating conditions-----Domestic Hot Water" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Domestic Hot Water") >= 0))
                    {
                        // Household labels mentioning "Domestic Hot Water".
                        resultUpgradeDomesticHotWater = res;
                    }
                    else if (res.Labels.English == "House with standard operating conditions-----Cooling System" ||
                             (res.Labels.English.IndexOf("House with standard operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Cooling System") >= 0))
                    {
                        // Standard-conditions cooling system result.
                        resultStandardCoolingSystem = res;
                    }
                    else if (res.Labels.English == "House with household operating conditions-----Cooling System" ||
                             (res.Labels.English.IndexOf("House with household operating conditions") >= 0 &&
                              res.Labels.English.IndexOf("Cooling System") >= 0))
                    {
                        // Household cooling system result; after this branch only the HouseCode
                        // test remains.
                        resultUpgradeCoolingSystem = res;
                    }

                    else if (res.HouseCode == "NetZero")
                    {
                        // Matched on HouseCode rather than on the label, with exact,
                        // case-sensitive equality, and only when no label branch above matched
                        // this result.
                        resultNetZero = res;
                    }
                }
            }
        }

        /// <summary>
        /// Every member has an explicit value, so reordering or inserting members does not change
        /// the integer a stored or compared value maps to.
        /// </summary>
        public enum HeatingCoolingEquipmentTypeEnum
        {
            /// <summary>
            /// The values run from 0 to 11 without gaps; a heatingCooling left at its defaults
            /// reads as BaseBoard, the member with value 0.
            /// </summary>
            BaseBoard = 0,
            Furnace = 1,
            Boiler = 2,
            ComboHeatDHW = 3,
            P9 = 4,
            SupplementaryHeat1 = 5,
            SupplementaryHeat2 = 6,
            NA = 7,
            AirHeatPump = 8,
            WaterHeatPump = 9,
            GrountHeatPump = 10,
            AirConditioning = 11
        }

        /// <summary>
        /// The first four members take the implicit values 0 to 3.
        /// </summary>
        public enum HeatingCoolingTypeEnum
        {
            Type1,
            Type2,
            SupplementaryHeating1,
            SupplementaryHeating2,
            // The report's spellings: main heating entries are Type1, cooling entries Type2.
            HEATING = Type1,
            /// <summary>
            /// HEATING and COOLING are aliases sharing the values of Type1 and Type2, so they
            /// compare equal, and Enum.ToString on such a value may print either name.
            /// </summary>
            COOLING = Type2
        }

        /// <summary>
        /// New Class Warning to store the Warning Text
        /// </summary>
        /// <date>2009/07/28</date>
        public class Warning
        {
            /// <summary>
            /// Warning ID
            /// </summary>
            public string WarningId { get; set; }

            /// <summary>
            /// Warning Message
            /// </summary>
            public string WarningMessage { get; set; }

            /// <summary>
            /// Warning Link for the additional Help Page
            /// </summary>
            public string WarningLink { get; set; }

            /// <summary>
            /// Warning Constructor
            /// </summary>
            public Warning()
            {
                // Each text starts empty instead of null, so a Warning can be formatted or
                // concatenated before all three values are set.
                WarningId = String.Empty;
                WarningMessage = String.Empty;
                WarningLink = String.Empty;
            }
        }
        /// <summary>
        /// Groups the base-option entries, one HouseComponent for each fixture, appliance or
        /// savings line, on the base option assumptions page.
        /// </summary>
        public class AsumptionBase
        {
            /// <summary>
            /// Base Option for Showerheads
            /// </summary>
            public HouseComponent Showerheads { get; set; }
            /// <summary>
            /// Base Options for BathRoom Faucets
            /// </summary>
            public HouseComponent BathroomFaucets { get; set; }
            /// <summary>
            /// Base Options for ClothesWasherAppliance
            /// </summary>
            public HouseComponent ClothesWasherAppliance { get; set; }
            /// <summary>
            /// Base Options for ClothesWasherHotWater
            /// </summary>
            public HouseComponent ClothesWasherHotWater { get; set; }
            /// <summary>
            /// Base Options for DishWasherAppliance
            /// </summary>
            public HouseComponent DishWasherAppliance { get; set; }
            /// <summary>
            /// Base Options for DishWasherHotWater
            /// </summary>
            public HouseComponent DishWasherHotWater { get; set; }
            /// <summary>
            /// Base Options for ClothesDryer
            /// </summary>
            public HouseComponent ClothesDryer { get; set; }
            /// <summary>
            /// Base Options for InteriorLighting
            /// </summary>
            public HouseComponent InteriorLighting { get; set; }
            /// <summary>
            /// Base Options for Refrigerator
            /// </summary>
            public HouseComponent Refrigerator { get; set; }
            /// <summary>
            /// Base Options for Oven
            /// </summary>
            public HouseComponent Range { get; set; }
            /// <summary>
            /// Base Options for SavingsHotWater
            /// </summary>
            public HouseComponent SavingsHotWater { get; set; }
            /// <summary>
            /// Base Options for SavingsLight
            /// </summary>
            public HouseComponent SavingsLight { get; set; }
            /// <summary>
            /// Base Options for SavingAppliance
            /// </summary>
            public HouseComponent SavingAppliance { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            public AsumptionBase()
            {
                // Every property gets its own HouseComponent, so callers can set Consumption or
                // Savings on any entry without a null check.
                Showerheads = new HouseComponent();
                BathroomFaucets = new HouseComponent();
                ClothesWasherAppliance = new HouseComponent();
                ClothesWasherHotWater = new HouseComponent();
                DishWasherAppliance = new HouseComponent();
                DishWasherHotWater = new HouseComponent();
                ClothesDryer = new HouseComponent();
                InteriorLighting = new HouseComponent();
                Refrigerator = new HouseComponent();
                Range = new HouseComponent();
                SavingsHotWater = new HouseComponent();
                SavingsLight = new HouseComponent();
                SavingAppliance = new HouseComponent();

                // A bool already defaults to false, so these assignments change nothing; they only
                // make the starting state of every entry visible here.
                Showerheads.EnergySaver = false;
                BathroomFaucets.EnergySaver = false;
                ClothesWasherAppliance.EnergySaver = false;
                ClothesWasherHotWater.EnergySaver = false;
                DishWasherAppliance.EnergySaver = false;
                DishWasherHotWater.EnergySaver = false;
                ClothesDryer.EnergySaver = false;
                InteriorLighting.EnergySaver = false;
                Refrigerator.EnergySaver = false;
                Range.EnergySaver = false;
                SavingsHotWater.EnergySaver = false;
                SavingsLight.EnergySaver = false;
                SavingAppliance.EnergySaver = false;
            }

        }
        /// <summary>
        /// Three warning flags; the empty constructor leaves each at false until a caller sets it.
        /// </summary>
        public class WarningsAll
        {
            /// <summary>
            /// Warning Air Quality
            /// </summary>
            public bool AirQuality { get; set; }
            /// <summary>
            /// Warning Combustion
            /// </summary>
            public bool Combustion { get; set; }
            /// <summary>
            /// Warning Vermiculite
            /// </summary>
            public bool Vermiculite { get; set; }
            /// <summary>
            /// Constructor
            /// </summary>
            public WarningsAll()
            { }
        }



        /// <summary>
        /// Class Component List
        /// </summary>
        public class ComponentList
        {
            /// <summary>
            /// The metric and imperial totals are independent properties: nothing here derives one
            /// from the other or sums them from the Windows and Doors lists.
            /// </summary>
            public decimal WindowsTotalM2 { get; set; }
            public decimal WindowsTotalFt2 { get; set; }
            public decimal DoorsTotalM2 { get; set; }
            public decimal DoorsTotalFt2 { get; set; }
            //component Lists
            public List<ceiling> Ceilings { get; set; }
            /// <summary>
            /// Uses the same ceiling type as Ceilings, but is a separate list, so an entry is in
            /// only the list a caller adds it to.
            /// </summary>
            public List<ceiling> CeilingsCathedralFlat { get; set; }
            public List<window> Windows { get; set; }
            public List<wall> Walls { get; set; }
            public List<floor> Floors { get; set; }
            public List<door> Doors { get; set; }
            public List<foundation> Foundations { get; set; }
            public List<hotwater> Hotwaters { get; set; }
            public List<ventilation> Ventilations { get; set; }


            /// <summary>
            /// Entries for components that are not used in the rating, each a type and usage string
            /// pair.
            /// </summary>
            public List<notInRating> NotInRating { get; set; }


            /// <summary>
            /// Heating and Cooling are single objects whose lists hold the individual units.
            /// </summary>
            public SpaceHeating Heating { get; set; }
            public SpaceCooling Cooling { get; set; }

            /// <summary>
            /// Creates every list and both heating and cooling holders, so callers can Add at once;
            /// the four area totals start at 0.
            /// </summary>
            public ComponentList()
            {
                CeilingsCathedralFlat = new List<ceiling>();
                Ceilings = new List<ceiling>();
                Floors = new List<floor>();
                Windows = new List<window>();
                Doors = new List<door>();
                Walls = new List<wall>();
                Heating = new SpaceHeating();
                Cooling = new SpaceCooling();
                Ventilations = new List<ventilation>();
                Foundations = new List<foundation>();
                Hotwaters = new List<hotwater>();
                NotInRating = new List<notInRating>();
            }
        }

        /// <summary>
        /// Class House Component Table
        /// </summary>
        public class HouseComponentTable
        {
            /// <summary>         
            /// PdfPTable ComponentTable
            /// </summary> 
            public PdfPTable ComponentTable { get; set; }
            /// <summary>         
            /// PdfPTable HeaderTable
            /// </summary> 
            public PdfPTable HeaderTable { get; set; }
            /// <summary>         
            /// Column Table
            /// </summary> 
            public PdfPTable ColumnTable { get; set; }
            /// <summary>         
            /// Current Height
            /// </summary> 
            public float CurrentHeight { get; set; }
            /// <summary>         
            /// Page Height
            /// </summary> 
            public float PageHeigh { get; set; }
            /// <summary>         
            /// Table Type
            /// </summary> 
            public int TableType { get; set; }
            /// <summary>         
            /// Start New Column
            /// </summary> 
            public bool StartNewCol { get; set; }
            /// <summary>       
            /// Start New Column when have no more space
            /// </summary> 
            public void CheckHeight()
            {
                // With an example of a 120 point table, a CurrentHeight of 600 and a PageHeigh of
                // 700, 720 exceeds 700, so StartNewCol becomes true; an exact fit of 700 keeps the
                // current column. ComponentTable must be assigned first, since the constructor
                // does not create it, and PageHeigh left at 0 turns any positive height into a new
                // column.
                if ((ComponentTable.TotalHeight + CurrentHeight) > PageHeigh)
                {
                    // The flag is recomputed on every call, so it always reflects only the latest
                    // check.
                    StartNewCol = true;
                }
                else
                {
                    StartNewCol = false;
                }
            }
            /// <summary>         
            /// House Component Table Constructor
            /// </summary> 
            public HouseComponentTable()
            {
                // Only ColumnTable is built here; ComponentTable and HeaderTable stay null until a
                // caller assigns them.
                ColumnTable = new PdfPTable(1);
                // A one-column layout with a width of 3.5 inches converted to points.
                float[] widthsWork1 = new float[] { Utilities.InchesToPoints(3.5f) };
                // SetWidths sets the relative column widths and SetTotalWidth sets the absolute
                // width in points from the same single-entry array.
                ColumnTable.SetWidths(widthsWork1);
                ColumnTable.SetTotalWidth(widthsWork1);
                // LockedWidth makes iTextSharp use the absolute total width rather than a
                // percentage of the page width.
                ColumnTable.LockedWidth = true;
            }
        }

        /// <summary>
        /// (5-30-2011) Adding a new class to hold the components that are not used in the rating
        /// </summary>
        public class notInRating
        {
            /// <summary>
            /// The type for the item not in the rating
            /// </summary>
            public string Type { get; set; }

            /// <summary>
            /// The usage for the item not in the rating
            /// </summary>
            public string Usage { get; set; }

            /// <summary>
            /// Initialize the values and parameter less constructor
            /// </summary>
            public notInRating()
            {
                // Both strings start empty, so an entry made with this constructor is never null
                // in either field.
                Type = string.Empty;
                Usage = string.Empty;
            }

            /// <summary>
            /// A predefince value constructor
            /// </summary>
            /// <param name="type">The type of the notinRating item</param>
            /// <param name="usage">The usage for the item not in rating</param>
            public notInRating(string type, string usage)
            {
                // Stores the arguments as given, null included; no check or trim is applied.
                Type = type;
                Usage = usage;
            }
        }

        /// <summary>
        /// Unlike wall and floor, this type has no constructor, so its strings start as null and
        /// its numbers at 0.
        /// </summary>
        public class ceiling
        {
            public string name { get; set; }
            public int id { get; set; }
            public string type { get; set; }
            /// <summary>
            /// RSI and R values are stored independently, so a caller that sets one must set the
            /// other; nothing converts between them.
            /// </summary>
            public decimal nominal_rsi { get; set; }
            public decimal nominal_r { get; set; }
            public decimal effective_rsi { get; set; }
            public decimal effective_r { get; set; }
            public decimal area_m2 { get; set; }
            public decimal area_ft2 { get; set; }
            public string type_cd { get; set; }

        }

        /// <summary>
        /// Wall Class
        /// </summary>
        public class wall
        {
            /// <summary>
            /// Name
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// ID
            /// </summary>
            public int id { get; set; }
            /// <summary>
            /// Type
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// Nominal Rsi
            /// </summary>
            public decimal nominal_rsi { get; set; }
            /// <summary>
            /// nominal_r
            /// </summary>
            public decimal nominal_r { get; set; }
            /// <summary>
            /// Effective Rsi
            /// </summary>
            public decimal effective_rsi { get; set; }
            /// <summary>
            /// Effective R
            /// </summary>
            public decimal effective_r { get; set; }
            /// <summary>
            /// Area M2
            /// </summary>
            public decimal area_m2 { get; set; }
            /// <summary>
            /// Area Ft2
            /// </summary>
            public decimal area_ft2 { get; set; }
            /// <summary>
            /// Insulation Layer 1 Code
            /// </summary>
            public string InsulationLayer1Code { get; set; }
            /// <summary>
            /// Component Type Size Code
            /// </summary>
            public string ComponentTypeSizeCode { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            public wall()
            {
                // Every field starts at an empty string or zero, so an unfilled wall prints as
                // blanks and zeros rather than failing on null.
                type = string.Empty;
                effective_rsi = Decimal.Zero;
                effective_r = Decimal.Zero;
                area_m2 = Decimal.Zero;
                area_ft2 = Decimal.Zero;
                nominal_rsi = Decimal.Zero;
                nominal_r = Decimal.Zero;
                name = String.Empty;
                id = 0;
                InsulationLayer1Code = String.Empty;
                ComponentTypeSizeCode = String.Empty;
            }
        }

        /// <summary>
        /// Floor entry; it carries struct_type and type_cd in addition to the fields a wall has.
        /// </summary>
        public class floor
        {
            public string name { get; set; }
            public int id { get; set; }
            public string type { get; set; }
            public decimal nominal_rsi { get; set; }
            public decimal nominal_r { get; set; }
            public decimal effective_rsi { get; set; }
            public decimal effective_r { get; set; }
            public decimal area_m2 { get; set; }
            public decimal area_ft2 { get; set; }
            public string struct_type { get; set; }
            public string type_cd { get; set; }

            /// <summary>
            /// Strings start empty and numbers at zero, the same defaults a wall gets.
            /// </summary>
            public floor()
            {
                type = string.Empty;
                nominal_rsi = Decimal.Zero;
                nominal_r = Decimal.Zero;
                effective_rsi = Decimal.Zero;
                effective_r = Decimal.Zero;
                area_m2 = Decimal.Zero;
                area_ft2 = Decimal.Zero;
                struct_type = string.Empty;
                type_cd = string.Empty;
                name = String.Empty;
                id = 0;
            }
        }

        /// <summary>
        /// Window entry, with its glazing, coating, fill and frame descriptions and a count of
        /// identical units in number.
        /// </summary>
        public class window
        {
            public string name { get; set; }
            public int id { get; set; }
            public string type { get; set; }
            public string glazing { get; set; }
            public string coating { get; set; }
            public string fill { get; set; }
            public string frame { get; set; }
            // Include 2 Ufactors for the woindow Page January,12,2010
            public decimal ufactor_w_m2_c { get; set; }
            /// <summary>
            /// The two U-factors are independent values, one in W/m2·°C and one in Btu/ft2·°F; the
            /// caller fills both.
            /// </summary>
            public decimal ufactor_btu_ft2_f { get; set; }

            // Include if the window is Energy_Star Window
            public bool isEnergyStar { get; set; }


            public decimal effective_rsi { get; set; }
            public decimal effective_r { get; set; }
            public decimal area_m2 { get; set; }
            public decimal area_ft2 { get; set; }
            /// <summary>
            /// Count of units this entry stands for; it starts at 0.
            /// </summary>
            public int number { get; set; }
            public string type_cd { get; set; }

            /// <summary>
            /// Every string starts empty and every number at 0, and isEnergyStar starts false.
            /// </summary>
            public window()
            {
                type = string.Empty;
                glazing = string.Empty;
                coating = string.Empty;
                fill = string.Empty;
                frame = string.Empty;
                ufactor_w_m2_c = Decimal.Zero;
                ufactor_btu_ft2_f = Decimal.Zero;
                effective_rsi = Decimal.Zero;
                effective_r = Decimal.Zero;
                area_m2 = Decimal.Zero;
                area_ft2 = Decimal.Zero;
                number = 0;
                type_cd = string.Empty;
                name = String.Empty;
                id = 0;
                isEnergyStar = false;
            }
        }

        /// <summary>
        /// Door entry, shaped like window but without the glazing details.
        /// </summary>
        public class door
        {
            public string name { get; set; }
            public int id { get; set; }
            public string type { get; set; }
            // Include 2 Ufactors for the door January,12,2010
            public decimal ufactor_w_m2_c { get; set; }

            public decimal ufactor_btu_ft2_f { get; set; }


            // Include if the door is Energy_Star January,12,2010
            public bool isEnergyStar { get; set; }


            public decimal effective_rsi { get; set; }
            public decimal effective_r { get; set; }
            public decimal area_m2 { get; set; }
            public decimal area_ft2 { get; set; }
            public int number { get; set; }
            public string type_cd { get; set; }

            /// <summary>
            /// Gives the same defaults as window: empty strings, zeros and isEnergyStar false.
            /// </summary>
            public door()
            {
                type = string.Empty;
                ufactor_w_m2_c = Decimal.Zero;
                ufactor_btu_ft2_f = Decimal.Zero;
                effective_rsi = Decimal.Zero;
                effective_r = Decimal.Zero;
                area_m2 = Decimal.Zero;
                area_ft2 = Decimal.Zero;
                number = 0;
                type_cd = string.Empty;
                name = String.Empty;
                id = 0;
                isEnergyStar = false;
            }
        }
        //Class that contais the effective Rsi for Headered Slabs
        public class Section
        {
            /// <summary>
            /// One section of a composite assembly: its nominal RSI, rank, effective RSI, share and
            /// type.
            /// </summary>
            public decimal NominalRsi { get; set; }
            public uint Rank { get; set; }
            public decimal EffectiveRSI { get; set; }
            public decimal Percent { get; set; }
            public string Type { get; set; }

            /// <summary>
            /// Only Type is set, to an empty string; the numbers start at 0.
            /// </summary>
            public Section()
            {
                this.Type = string.Empty;
            }

            /// <summary>
            /// Copies RsiSection.Rsi into EffectiveRSI and Percentage into Percent; this overload
            /// leaves Type at its default of null, whereas the parameterless constructor sets it to
            /// an empty string.
            /// </summary>
            public Section(RsiSection rsiSection)
            {
                NominalRsi = rsiSection.NominalRsi;
                Rank = rsiSection.Rank;
                EffectiveRSI = rsiSection.Rsi;
                Percent = rsiSection.Percentage;
            }
        }

        /// <summary>
        /// Holds an RSI and R pair in both nominal and effective forms; all four start at 0.
        /// </summary>
        public class RSIValues
        {
            public decimal nominal_rsi { get; set; }
            public decimal nominal_r { get; set; }
            public decimal effective_rsi { get; set; }
            public decimal effective_r { get; set; }
            public RSIValues()
            {

            }


        }

        /// <summary>
        /// Foundation entry, giving exposed area in both units plus the composite section data.
        /// </summary>
        public class foundation
        {
            public decimal nominal_rsi { get; set; }
            public decimal nominal_r { get; set; }
            public decimal effective_rsi { get; set; }
            public decimal effective_r { get; set; }
            public string name { get; set; }
            public int id { get; set; }
            public string type { get; set; }
            public decimal rValue { get; set; }
            public decimal exposed_area_m2 { get; set; }
            public decimal exposed_area_ft2 { get; set; }
            public string struct_type { get; set; }
            public string type_cd { get; set; }
            /// <summary>
            /// Starts false; Composite can still hold sections regardless of this flag, since
            /// nothing here ties the two together.
            /// </summary>
            public bool composition { get; set; }

            public string SubCategory { get; set; }
            public string SubCategoryType { get; set; }

            /// <summary>
            /// Starts as an empty list, so callers can Add sections of type Section at once.
            /// </summary>
            public List<Section> Composite { get; set; }

            public foundation()
            {
                SubCategory = String.Empty;
                SubCategoryType = String.Empty;
                type = string.Empty;
                nominal_rsi = Decimal.Zero;
                nominal_r = Decimal.Zero;
                effective_rsi = Decimal.Zero;
                effective_r = Decimal.Zero;
                exposed_area_m2 = Decimal.Zero;
                exposed_area_ft2 = Decimal.Zero;
                rValue = Decimal.Zero;
                struct_type = string.Empty;
                type_cd = string.Empty;
                composition = false;
                name = String.Empty;
                id = 0;
                Composite = new List<Section>();
            }
        }

        /// <summary>
        /// One heating or cooling unit; SpaceHeating.HeatingList and SpaceCooling.CoolingList hold
        /// these entries.
        /// </summary>
        public class heatingCooling
        {
            /// <summary>
            /// Left at its default, this reads as BaseBoard because that member has the value 0.
            /// </summary>
            public HeatingCoolingEquipmentTypeEnum HeatingCoolingEquipmentType { get; set; }
            /// <summary>
            /// Left at its default, this reads as Type1, which HEATING aliases.
            /// </summary>
            public HeatingCoolingTypeEnum HeatingCoolingType { get; set; }
            public string type { get; set; }
            public int id { get; set; }
            public string EquipmentTypeCode { get; set; }
            public string EnergySource { get; set; }
            /// <summary>EnergySource Code
            /// 1 = Electricity - Default
            /// 2 = Natural Gas
            /// 3 = Propane
            /// 4 = Oil
            /// 5 = Wood
            /// </summary>
            public string EnergySourceCode { get; set; }
            /// <summary>
            /// Output size is stored twice, with a Btu figure alongside; the two are set
            /// independently.
            /// </summary>
            public decimal output_size { get; set; }
            public decimal output_size_btu { get; set; }
            public decimal design_heating_load { get; set; }

            /// <summary>
            /// Read together with EfficiencyUnit and the isSteadyState and isCop flags to know what
            /// kind of figure this is.
            /// </summary>
            public decimal efficiency_level { get; set; }

            public decimal Size { get; set; }
            public string year_instl { get; set; }
            public bool isSteadyState { get; set; }
            public bool isCop { get; set; }

            public string name { get; set; }

            public bool isEnergyStar { get; set; }

            /// <summary>
            /// the 3 types are AFUE, %, COP
            /// </summary>
            public string EfficiencyUnit { get; set; }
            public bool HasEnergyEfficientMotor { get; set; }

            /// <summary>
            /// EnergySourceCode and EfficiencyUnit are not set here and stay null; Size and
            /// HasEnergyEfficientMotor keep their defaults of 0 and false.
            /// </summary>
            public heatingCooling()
            {
                type = string.Empty;
                EquipmentTypeCode = string.Empty;
                EnergySource = string.Empty;
                output_size = Decimal.Zero;
                design_heating_load = Decimal.Zero;
                efficiency_level = Decimal.Zero;
                isSteadyState = false;
                output_size_btu = Decimal.Zero;
                year_instl = string.Empty;
                isCop = false;
                isEnergyStar = false;
                name = String.Empty;
                id = 0;
            }
        }

        /// <summary>
        /// One water heater entry; the tank size is held in litres and in gallons, and the input in
        /// kW and in Btu.
        /// </summary>
        public class hotwater
        {
            public string name { get; set; }
            public int id { get; set; }
            public string type { get; set; }
            /// <summary>
            /// An integer code that starts at 0.
            /// </summary>
            public int code { get; set; }
            public string fuel { get; set; }
            public decimal size_l { get; set; }
            /// <summary>
            /// The litre and gallon sizes are independent values; nothing converts one into the
            /// other.
            /// </summary>
            public decimal size_gal { get; set; }
            public decimal input_kW { get; set; }
            public decimal input_btu { get; set; }
            public decimal efficiency_level { get; set; }
            /// <summary>
            /// This is the Efficiency for tanks - Should be % Rename variables for more clarity
            /// </summary>
            public string EfficiencyUnit { get; set; }

            /// <summary>
            /// cop value for a Heat Pump Water Heater
            /// </summary>
            public decimal DHWHPcop_level { get; set; }

            public string year_instl { get; set; }


            /// <summary>
            /// This is the Energy factor for hted water Type = Instanteous Fuel Fired
            /// </summary>
            public string EnergyFactor { get; set; }

            /// <summary>
            /// Specify the number of DWHR units (drain water heat recovery)
            /// </summary>
            public byte ConnectedUnitsDwhr { get; set; }

            /// <summary>
            /// EfficiencyUnit stays null and code, DHWHPcop_level and ConnectedUnitsDwhr stay at 0;
            /// ConnectedUnitsDwhr is a byte, so it holds only values from 0 to 255.
            /// </summary>
            public hotwater()
            {
                type = string.Empty;
                size_l = Decimal.Zero;
                fuel = string.Empty;
                size_gal = Decimal.Zero;
                input_kW = Decimal.Zero;
                input_btu = Decimal.Zero;
                efficiency_level = Decimal.Zero;
                name = String.Empty;
                year_instl = string.Empty;
                id = 0;
                EnergyFactor = string.Empty;
            }
        }

        /// <summary>
        /// One ventilation unit, with its airflow in two units and up to two efficiency figures.
        /// </summary>
        public class ventilation
        {
            public string type { get; set; }
            public int id { get; set; }
            public decimal airflow_rate { get; set; }
            /// <summary>
            /// Set independently of airflow_rate; nothing converts between the two airflow figures.
            /// </summary>
            public decimal airflow_ratecfm { get; set; }

            public decimal efficiency_level { get; set; }

            /// <summary>
            /// A second efficiency figure held beside efficiency_level; it also starts at 0.
            /// </summary>
            public decimal efficiency_Second { get; set; }
            public string EfficiencyUnit { get; set; }
            public string year_instl { get; set; }
            public string name { get; set; }
            public bool isEnergyStar { get; set; }
            public bool isHVI { get; set; }
            /// <summary>
            /// airflow_ratecfm keeps its default of 0 and EfficiencyUnit stays null, since neither
            /// is set here.
            /// </summary>
            public ventilation()
            {
                type = string.Empty;
                airflow_rate = Decimal.Zero;
                efficiency_level = Decimal.Zero;
                year_instl = string.Empty;
                name = string.Empty;
                isEnergyStar = false;
                isHVI = false;
                efficiency_Second = Decimal.Zero;
                id = 0;
            }
        }



        /// <summary>
        /// Info for House Energy Attributes Component for Base Option Assumptions Page
        /// </summary>
        public class HouseComponent
        {
            /// <summary>
            /// CMETal Code
            /// </summary> 
            public string Code { get; set; }

            /// <summary>
            /// Consumption for House Attribute Component
            /// </summary> 
            public decimal Consumption { get; set; }

            /// <summary>
            /// Energy Saver for House Attribute Component
            /// </summary> 
            public bool EnergySaver { get; set; }

            /// <summary>
            /// Savings for House Attribute Component
            /// </summary> 
            public decimal Savings { get; set; }

            /// <summary>
            /// Input Parameters Constructor
            /// </summary> 
            public HouseComponent()
            {

                // Only Code needs a value here; Consumption and Savings default to 0 and
                // EnergySaver to false.
                Code = String.Empty;
            }

        }


        /// <summary>
        /// House Energy source performance for Base Option Assumptions Page
        /// </summary>
        public class SourcesOfEnergy
        {
            /// <summary>
            /// Electricity for House Energy Source Performance
            /// </summary> 
            public EnergySourcePerformance Electricity { get; set; }
            /// <summary>
            /// NaturalGas for House Energy Source Performance
            /// </summary> 
            public EnergySourcePerformance NaturalGas { get; set; }
            /// <summary>
            /// Propane for House Energy Source Performance
            /// </summary> 
            public EnergySourcePerformance Propane { get; set; }
            /// <summary>
            /// Oil for House Energy Source Performance
            /// </summary> 
            public EnergySourcePerformance Oil { get; set; }
            /// <summary>
            /// Wood for House Energy Source Performance
            /// </summary> 
            public EnergySourcePerformance Wood { get; set; }

            /// <summary>
            /// Total Energy Consumption for House Energy Source Performance
            /// </summary> 
            public double AnnualEnergyConsumption
            {
                // Recomputed on every read from the five sources; for example 10 + 5 + 0 + 0 + 2
                // gives 17. Each source must be non-null, and the constructor ensures that until a
                // caller replaces one with null.
                get
                {
                    // EstimatedAmount is already a double, so the cast around the sum changes
                    // nothing.
                    return (double)(Electricity.EstimatedAmount + NaturalGas.EstimatedAmount + Propane.EstimatedAmount + Oil.EstimatedAmount + Wood.EstimatedAmount);
                }
                // The setter discards whatever is assigned, so the value a caller reads back is
                // always the computed sum.
                set
                {
                }
            }

            /// <summary>
            /// Greener House Gases for House Energy Source Performance
            /// </summary> 
            public decimal TotalGHG { get; set; }

            /// <summary>
            /// Estimated Total for House Energy Source Performance
            /// </summary> 
            public decimal TotalEstimatedAmount { get; set; }

            /// <summary>
            /// Constructor for House Energy Source Performance
            /// </summary> 
            public SourcesOfEnergy()
            {
                // Every source starts as its own empty EnergySourcePerformance, which is what lets
                // the sum above run on a new object.
                Electricity = new EnergySourcePerformance();
                NaturalGas = new EnergySourcePerformance();
                Propane = new EnergySourcePerformance();
                Oil = new EnergySourcePerformance();
                Wood = new EnergySourcePerformance();
            }
        }

        /// <summary>
        /// clas Renewable
        /// </summary>
        public class Renewable
        {
            /// <summary>
            /// Three generation sources; the constructor creates each one.
            /// </summary>
            public EnergySourcePerformance Electricity { get; set; }
            public EnergySourcePerformance SolarWaterHeating { get; set; }
            public EnergySourcePerformance Wind { get; set; }

            /// <summary>
            /// Total and TotalGHG are plain stored values; nothing in this class derives them from
            /// the three sources.
            /// </summary>
            public Renewable()
            {
                Electricity = new EnergySourcePerformance();
                SolarWaterHeating = new EnergySourcePerformance();
                Wind = new EnergySourcePerformance();
            }
            /// <summary>
            /// The Total Energy Source consumption
            /// </summary>
            public double Total { get; set; }
            /// <summary>
            /// the total Greener House Gases
            /// </summary>
            public decimal TotalGHG { get; set; }

        }

        /// <summary>
        /// New class House 04/26/2010
        /// </summary>
        public class House
        {
            /// <summary>
            /// House Storeys
            /// </summary>
            public string Storeys { get; set; }

            /// <summary>
            /// Address and identity fields, which the constructor defaults to empty strings.
            /// </summary>
            public string Street { get; set; }
            public string HouseId { get; set; }
            public string City { get; set; }
            public string Province { get; set; }
            public string ProvinceCode { get; set; }
            public string ProvinceAbbr { get; set; }
            public string PostalCode { get; set; }

            public string BuilderCode { get; set; }

            public string HouseType { get; set; }
            public string BuildingType { get; set; }
            public string BuilderName { get; set; }
            public string BuilderPhone { get; set; }
            /// <summary>
            /// Set to default(DateTime) in the constructor, so an unset date equals
            /// DateTime.MinValue.
            /// </summary>
            public DateTime EntryDate { get; set; }
            public string YearBuilt { get; set; }
            public string EvaluatedBy { get; set; }
            public string Company { get; set; }

            /// <summary>
            /// House HousePicture
            /// </summary>
            public System.Drawing.Image HousePicture { get; set; }

            /// <summary>
            /// House HousePicturePath
            /// </summary>
            public string HousePicturePath { get; set; }

            /// <summary>
            /// House File Number.
            /// </summary>
            public string FileNumber { get; set; }

            /// <summary>
            /// Set to an empty string in the constructor, like HouseType.
            /// </summary>
            public string HouseTypeSuffix { get; set; }

            public string BuildingTypeSuffix { get; set; }

            public string BuildingTypeText_varHouse { get; set; }

            public string BuildingTypeText_varHome { get; set; }

            /// <summary>
            /// Class Constructor
            /// </summary>
            public House()
            {
                // ProvinceAbbr, HousePicture, HousePicturePath, FileNumber and the two
                // BuildingTypeText properties are not set here and start as null.
                Storeys = String.Empty;
                Street = String.Empty;
                HouseId = String.Empty;
                City = String.Empty;
                Province = String.Empty;
                ProvinceCode = String.Empty;
                PostalCode = String.Empty;
                BuilderCode = String.Empty;
                HouseType = String.Empty;
                BuildingType = String.Empty;
                BuilderName = String.Empty;
                BuilderPhone = String.Empty;
                // default(DateTime) is DateTime.MinValue, which callers can test for to tell that
                // no date was entered.
                EntryDate = default(DateTime);
                YearBuilt = String.Empty;
                EvaluatedBy = String.Empty;
                Company = String.Empty;
                HouseTypeSuffix = String.Empty;
                BuildingTypeSuffix = String.Empty;
            }
        }

        /// <summary>
        /// House Specification Attributes
        /// </summary>
        public class HouseSpecificationAttributes
        {
            /// <summary>
            /// Plain backing fields; the wrapping properties add no checks or conversions.
            /// </summary>
            decimal _heatedFloorAreaM2;
            decimal _heatedFloorAreaFt2;


            /// <summary>
            /// Heated Floor Area M2
            /// </summary>
            public decimal HeatedFloorAreaM2
            {
                // Returns the stored value as given; it is not derived from the above- and
                // below-grade areas.
                get { return _heatedFloorAreaM2; }
                set { _heatedFloorAreaM2 = value; }
            }
            /// <summary>
            /// Heated Floor Area Ft2
            /// </summary>
            public decimal HeatedFloorAreaFt2
            {
                // Stored separately from the metric value; setting one leaves the other unchanged.
                get { return _heatedFloorAreaFt2; }
                set { _heatedFloorAreaFt2 = value; }
            }

            /// <summary>
            /// The above- and below-grade areas are independent of the heated floor area totals;
            /// nothing here checks that they add up.
            /// </summary>
            public decimal AboveGradeHeatedAreaM2 { get; set; }
            public decimal AboveGradeHeatedAreaFt2 { get; set; }
            public decimal BelowGradeHeatedAreaM2 { get; set; }
            public decimal BelowGradeHeatedAreaFt2 { get; set; }
            public int NumWindows { get; set; }
            public int NumDoors { get; set; }
        }

        /// <summary>
        /// Class with the Heat Loss Value to be show in the Donut Chart
        /// </summary>
        public class HeatLossValues
        {
            /// <summary>
            /// Heat Loss Attic and Ceiling
            /// </summary>
            public float AtticCeiling { get; set; }
            /// <summary>
            /// Heat Loss Window
            /// </summary>
            public float Windows { get; set; }
            /// <summary>
            /// Heat Loss Basements and Foundations
            /// </summary>
            public float BasementFoundations { get; set; }
            /// <summary>
            /// Heat Loss Walls
            /// </summary>
            public float Walls { get; set; }
            /// <summary>
            /// Heat Loss Exposed Floors
            /// </summary>
            public float ExposedFloors { get; set; }
            /// <summary>
            /// Heat Loss Exterior Doors
            /// </summary>
            public float ExteriorDoors { get; set; }
            /// <summary>
            /// Heat Loss Air Leakage
            /// </summary>
            public float AirLeakage { get; set; }


            /// <summary>
            /// All seven components start at 0.
            /// </summary>
            public HeatLossValues()
            {

            }

        }

        /// <summary>
        /// Class to store the values for Heat Loss in 3 units (MJ, GJ or %)
        /// </summary>
        public class HeatLoss
        {
            /// <summary>
            /// Heat Loss values in MegaJoules
            /// </summary>
            public HeatLossValues ValuesRaw { get; set; }
            /// <summary>
            /// Heat Loss values in GigaJoules
            /// </summary>
            public HeatLossValues ValuesGJ { get; set; }
            /// <summary>
            /// Heat Loss values in Percents
            /// </summary>
            public HeatLossValues ValuesPercent { get; set; }
            /// <summary>
            /// Array of Strings with the Colors to use for each Component in Chart
            /// </summary>
            public string[] Colors { get; set; }
            /// <summary>
            /// Array of Strings with the Color of the Letter (Black or White) that match Colors Components
            /// </summary>
            public string[] LetterColors { get; set; }
            /// <summary>
            /// Datatable with the data for the Donut Chart
            /// </summary>
            public System.Data.DataTable ChartData { get; set; }
            /// <summary>
            /// Class constructor
            /// </summary>
            public HeatLoss()
            {
                // Each of the three value sets starts at zero, ready for a caller to fill
                // ValuesRaw and then call the conversions.
                ValuesGJ = new HeatLossValues();
                ValuesPercent = new HeatLossValues();
                ValuesRaw = new HeatLossValues();
                ChartData = new DataTable();
                // Fixes the chart table schema once; any row added later must fit these six
                // columns, with percent as a decimal and the rest as strings.
                ChartData.Columns.Add("xValue", System.Type.GetType("System.String"));
                ChartData.Columns.Add("yValue", System.Type.GetType("System.String"));
                ChartData.Columns.Add("percent", System.Type.GetType("System.Decimal"));
                ChartData.Columns.Add("legend", System.Type.GetType("System.String"));
                ChartData.Columns.Add("show", System.Type.GetType("System.String"));
                ChartData.Columns.Add("letterColor", System.Type.GetType("System.String"));

                // Colors and LetterColors are parallel: entry i of LetterColors is the text color
                // drawn over a slice of color i.
                Colors = new string[8] { "#c21d32", "#f2b526", "#f32146", "#7b5a02", "#621302", "#f5eb16", "#ff0000", "#cfbc0c" };
                LetterColors = new string[8] { "#FFFFFF", "#000000", "#000000", "#000000", "#FFFFFF", "#000000", "#000000", "#cfbc0c" };
            }
            /// <summary>
            /// Calculate the Percentage from Raw
            /// </summary>
            public void CalculatePercent()
            {
                //First calculate the total sum of the components Values.
               float totalSum = ValuesRaw.AirLeakage + ValuesRaw.BasementFoundations + ValuesRaw.AtticCeiling
                    + ValuesRaw.ExposedFloors + ValuesRaw.ExteriorDoors + ValuesRaw.Walls + ValuesRaw.Windows;
               // Starts as the raw sum but is replaced below by the sum of the rounded percentages
               // before it is used.
               float sumCheckTotal = totalSum;


                //Calculate the percent for each component
                if (totalSum > 0)
                {
                    // Runs only when the raw total is positive; otherwise ValuesPercent keeps
                    // whatever it held before. Each share goes through decimal so Math.Round
                    // rounds to the nearest even value on a tie: raw values of 335, 335 and 330 MJ
                    // give 33.5, 33.5 and 33, which round to 34, 34 and 33.
                    ValuesPercent.AirLeakage = (float)Math.Round((decimal)((ValuesRaw.AirLeakage * 100) / totalSum), 0);
                    ValuesPercent.BasementFoundations = (float)Math.Round((decimal)((ValuesRaw.BasementFoundations * 100) / totalSum), 0);
                    ValuesPercent.AtticCeiling = (float)Math.Round((decimal)((ValuesRaw.AtticCeiling * 100) / totalSum), 0);
                    ValuesPercent.ExposedFloors = (float)Math.Round((decimal)((ValuesRaw.ExposedFloors * 100) / totalSum), 0);
                    ValuesPercent.ExteriorDoors = (float)Math.Round((decimal)((ValuesRaw.ExteriorDoors * 100) / totalSum), 0);
                    ValuesPercent.Walls = (float)Math.Round((decimal)((ValuesRaw.Walls * 100) / totalSum), 0);
                    ValuesPercent.Windows = (float)Math.Round((decimal)((ValuesRaw.Windows * 100) / totalSum), 0);

                    // With the example above this adds up to 101, because both ties rounded up;
                    // rounding down instead, as 12.5 to 12 does, can just as well leave a total of
                    // 99.
                    sumCheckTotal =  ValuesPercent.AirLeakage + ValuesPercent.BasementFoundations + ValuesPercent.AtticCeiling
                      + ValuesPercent.ExposedFloors + ValuesPercent.ExteriorDoors + ValuesPercent.Walls + ValuesPercent.Windows;

                    // This helper table is filled only when the rounded shares do not already
                    // total 100.
                    System.Data.DataTable sorterPercent = new System.Data.DataTable();

                    // With the example, diff is 100 - 101 = -1; each rounded share is whole, so
                    // diff is always a whole number.
                    float diff = 100 - sumCheckTotal;
                    if (diff != 0)
                    {
                        // Will hold how many components share the largest percentage, since only
                        // those absorb the correction.
                        int maxRows = 0;

                        // number identifies the component, from 1 to 7, and value holds its
                        // rounded percentage as a whole number.
                        sorterPercent.Columns.Add("number", System.Type.GetType("System.Int32"));
                        sorterPercent.Columns.Add("value", System.Type.GetType("System.Int32"));
                        DataRow newRow = sorterPercent.NewRow();
                        // The codes used here, 1 AirLeakage, 2 BasementFoundations, 3
                        // AtticCeiling, 4 ExposedFloors, 5 ExteriorDoors, 6 Walls and 7 Windows,
                        // must match the switch that writes the values back.
                        newRow[0] = 1;
                        newRow[1] = ValuesPercent.AirLeakage;
                        sorterPercent.Rows.Add(newRow);
                        newRow = sorterPercent.NewRow();
                        newRow[0] = 2;
                        newRow[1] = ValuesPercent.BasementFoundations;
                        sorterPercent.Rows.Add(newRow);
                        newRow = sorterPercent.NewRow();
                        newRow[0] = 3;
                        newRow[1] = ValuesPercent.AtticCeiling;
                        sorterPercent.Rows.Add(newRow);
                        newRow = sorterPercent.NewRow();
                        newRow[0] = 4;
                        newRow[1] = ValuesPercent.ExposedFloors;
                        sorterPercent.Rows.Add(newRow);
                        newRow = sorterPercent.NewRow();
                        newRow[0] = 5;
                        newRow[1] = ValuesPercent.ExteriorDoors;
                        sorterPercent.Rows.Add(newRow);
                        newRow = sorterPercent.NewRow();
                        newRow[0] = 6;
                        newRow[1] = ValuesPercent.Walls;
                        sorterPercent.Rows.Add(newRow);
                        newRow = sorterPercent.NewRow();
                        newRow[0] = 7;
                        newRow[1] = ValuesPercent.Windows;
                        sorterPercent.Rows.Add(newRow);

                        // The aggregate filter keeps only the rows equal to the largest value; in
                        // the example these are rows 1 and 2, each at 34.
                        sorterPercent.DefaultView.Sort = "value desc";
                        sorterPercent.DefaultView.RowFilter = "value = Max(value)";
                        string posMax = string.Empty;
                        int i = 0;
                        // Builds a comma-separated list of the component codes tied at the
                        // maximum, such as "1, 2".
                        foreach (DataRowView drv in sorterPercent.DefaultView)
                        {
                            if (i == 0)
                                posMax = drv[0].ToString();
                            else
                                posMax = string.Format("{0}, {1}", posMax, drv[0].ToString());
                            i = i + 1;
                        }


                        // Replaces the live Max filter with a fixed list of codes; under the Max
                        // filter, changing one row would drop the other tied rows out of the view
                        // and shift the cursor indexes.
                        sorterPercent.DefaultView.RowFilter = string.Format("number in ( {0} )", posMax);
                        // step is +1 when the shares fall short of 100 and -1 when they go over
                        // it.
                        int step = 1;
                        int cursor = 0;
                        if (diff < 0)
                            step = -1;

                        // After this point, diff counts the remaining single-point steps, and
                        // step holds their direction.
                        diff = Math.Abs(diff);
                        // maxRows counts the tied rows, so the cursor cycles through them only.
                        maxRows = sorterPercent.DefaultView.Count;
                        // Takes one point per pass, moving round-robin across the tied rows and
                        // wrapping back to the first. In the example diff is 1 and step is -1, so
                        // the first row in the view goes from 34 to 33 and the total becomes 100.
                        while (diff != 0)
                        {
                            sorterPercent.DefaultView[cursor][1] = (int)sorterPercent.DefaultView[cursor][1] + step;
                            cursor = cursor + 1;
                            diff = diff - 1;
                            if (cursor == maxRows)
                                cursor = 0;
                        }
                        // Clears the filter so that the write-back below sees all seven rows, not
                        // only the adjusted ones.
                        sorterPercent.DefaultView.RowFilter = "";

                        // Copies every row back, so untouched components keep their rounded value
                        // and only the adjusted ones change.
                        foreach (DataRow row in sorterPercent.Rows)
                        {
                            switch ((int)row[0])
                            {
                                case 1:
                                    ValuesPercent.AirLeakage = (int)row[1];
                                    break;
                                case 2:
                                    ValuesPercent.BasementFoundations = (int)row[1];
                                    break;
                                case 3:
                                    ValuesPercent.AtticCeiling = (int)row[1];
                                    break;
                                case 4:
                                    ValuesPercent.ExposedFloors = (int)row[1];
                                    break;

                                case 5:
                                    ValuesPercent.ExteriorDoors = (int)row[1];
                                    break;
                                case 6:
                                    ValuesPercent.Walls = (int)row[1];
                                    break;
                                case 7:
                                    ValuesPercent.Windows = (int)row[1];
                                    break;
                            }
                        }

                    }
                }

            }
            /// <summary>
            /// It will read the values in Raw and return the rounded values into ValuesGJ in GJ
            /// </summary>
            public void ConvertDataMJtoGJ()
            {
                // Each value is divided by 1000 and rounded to a whole GJ, with ties going to the
                // even neighbour: 12500 MJ gives 12 and 13500 MJ gives 14. ValuesRaw must already
                // be filled.
                ValuesGJ.AirLeakage = (float)Math.Round(ValuesRaw.AirLeakage / 1000);
                ValuesGJ.AtticCeiling = (float)Math.Round(ValuesRaw.AtticCeiling / 1000);
                ValuesGJ.BasementFoundations = (float)Math.Round(ValuesRaw.BasementFoundations / 1000);
                ValuesGJ.ExposedFloors = (float)Math.Round(ValuesRaw.ExposedFloors / 1000);
                ValuesGJ.ExteriorDoors = (float)Math.Round(ValuesRaw.ExteriorDoors / 1000);
                ValuesGJ.Walls = (float)Math.Round(ValuesRaw.Walls / 1000);
                ValuesGJ.Windows = (float)Math.Round(ValuesRaw.Windows / 1000);
            }
        }

        /// <summary>
        /// Class with the Rated Energy Use Values to be show in the Donut Chart
        /// </summary>
        public class RatedEnergyUseValues
        {
            /// <summary>
            /// Rated Energy Use Space Heating
            /// </summary>
            public float SpaceHeating { get; set; }
            /// <summary>
            /// Rated Energy Use Water Heating            
            /// </summary>
            public float WaterHeating { get; set; }
            /// <summary>
            /// Rated Energy Use Space Cooling
            /// </summary>
            public float SpaceCooling { get; set; }
            /// <summary>
            /// Rated Energy Use Ventilation 
            /// </summary>
            public float Ventilation { get; set; }
            /// <summary>
            /// Rated Energy Use Lights and Appliances
            /// </summary>
            public float LightsAppliances { get; set; }
            /// <summary>
            /// Rated Energy Use OtherElectricity
            /// </summary>
            public float OtherElectricity { get; set; }


            /// <summary>
            /// All six uses start at 0.
            /// </summary>
            public RatedEnergyUseValues()
            {

            }

        }


        /// <summary>
        /// Class to store the values for Rated Enery Use in 3 units (MJ, GJ or %)
        /// </summary>
        public class RatedEnergyUse
        {
            /// <summary>
            /// Uses the same six-column schema as HeatLoss.ChartData, which the constructor
            /// creates.
            /// </summary>
            public System.Data.DataTable ChartData { get; set; }
            /// <summary>
            /// Rated Energy Use values in MegaJoules
            /// </summary>
            public RatedEnergyUseValues ValuesRaw { get; set; }
            /// <summary>
            /// Rated Energy Use values in GigaJoules
            /// </summary>
            public RatedEnergyUseValues ValuesGJ { get; set; }
            /// <summary>
            /// Rated Energy Use values in Percents
            /// </summary>
            public RatedEnergyUseValues ValuesPercent { get; set; }
            /// <summary>
            /// Array of Strings with the Colors to use for each Component in Chart
            /// </summary>
            public string[] Colors { get; set; }
            /// <summary>
            /// Array of Strings with the Color of the Letter (Black or White) that match Colors Components
            /// </summary>
            public string[] LetterColors { get; set; }
            /// <summary>
            /// Array of Strings with the Colors to use for each Component in Chart
            /// </summary>
            public string[] ColorsGray { get; set; }
            /// <summary>
            /// Array of Strings with the Color of the Letter (Black or White) that match Colors Components
            /// </summary>
            public string[] LetterGray { get; set; }

            /// <summary>
            /// Class constructor
            /// </summary>
            public RatedEnergyUse()
            {
                // The table and its columns are created here, so callers only add rows.
                ChartData = new System.Data.DataTable();
                ChartData.Columns.Add("xValue", System.Type.GetType("System.String"));
                ChartData.Columns.Add("yValue", System.Type.GetType("System.String"));
                ChartData.Columns.Add("percent", System.Type.GetType("System.Decimal"));
                ChartData.Columns.Add("legend", System.Type.GetType("System.String"));
                ChartData.Columns.Add("show", System.Type.GetType("System.String"));
                ChartData.Columns.Add("letterColor", System.Type.GetType("System.String"));
                ValuesGJ = new RatedEnergyUseValues();
                ValuesRaw = new RatedEnergyUseValues();
                ValuesPercent = new RatedEnergyUseValues();

                // Colors and LetterColors are parallel by index, like those in HeatLoss.
                Colors = new string[6] { "#A3DC00", "#33fc1d", "#348d1b", "#0227d9", "#5381b9", "#04fdf0" };
                LetterColors = new string[7] { "#000000", "#000000", "#FFFFFF", "#FFFFFF", "#FFFFFF", "#000000", "#000000" };

                // A grayscale palette with its matching text colors, indexed the same way as
                // Colors and LetterColors.
                ColorsGray = new string[6] { "#000000", "#999999", "#d9d9d9", "#404040", "#b2b2b2", "#666666" };
                LetterGray = new string[7] { "#FFFFFF", "#FFFFFF", "#000000", "#FFFFFF", "#000000", "#FFFFFF", "#000000" };
            }
            /// <summary>
            /// Calculate the Percentage from Raw
            /// </summary>
            public void CalculatePercent()
            {
                //First calculate the total sum of the components Values.
                float totalSum = ValuesRaw.SpaceHeating + ValuesRaw.SpaceCooling + ValuesRaw.WaterHeating + ValuesRaw.Ventilation + ValuesRaw.LightsAppliances + ValuesRaw.OtherElectricity;
                //Calculate the percent for each component
                if (totalSum > 0)
                {
                    // Rounds each share to a whole percentage the same way
                    // HeatLoss.CalculatePercent does, skipped when the raw total is not positive.
                    ValuesPercent.SpaceHeating = (float)Math.Round((decimal)((ValuesRaw.SpaceHeating * 100) / totalSum), 0);
                    ValuesPercent.SpaceCooling = (float)Math.Round((decimal)((ValuesRaw.SpaceCooling * 100) / totalSum), 0);
                    ValuesPercent.WaterHeating = (float)Math.Round((decimal)((ValuesRaw.WaterHeating * 100) / totalSum), 0);
                    ValuesPercent.Ventilation = (float)Math.Round((decimal)((ValuesRaw.Ventilation * 100) / totalSum), 0);
                    ValuesPercent.LightsAppliances = (float)Math.Round((decimal)((ValuesRaw.LightsAppliances * 100) / totalSum), 0);
                    ValuesPercent.OtherElectricity = (float)Math.Round((decimal)((ValuesRaw.OtherElectricity * 100) / totalSum), 0);
                }
                // Unlike HeatLoss, the check and correction below run even when the raw total is
                // not positive. On a fresh object all six percentages are 0, so diff is 100 and
                // all six rows tie at the maximum; 100 = 16 × 6 + 4, so the first four rows in the
                // view get 17 and the last two get 16.
                float sumCheckTotal = ValuesPercent.SpaceHeating + ValuesPercent.SpaceCooling + ValuesPercent.WaterHeating + ValuesPercent.Ventilation + ValuesPercent.LightsAppliances + ValuesPercent.OtherElectricity;
                System.Data.DataTable sorterPercent = new System.Data.DataTable();

                // diff is a whole number because each share was rounded to a whole percentage or
                // left at its earlier whole value.
                float diff = 100 - sumCheckTotal;
                if (diff != 0)
                {
                    // Counts the rows tied at the maximum, which are the only ones the loop
                    // adjusts.
                    int maxRows = 0;

                    sorterPercent.Columns.Add("number", System.Type.GetType("System.Int32"));
                    sorterPercent.Columns.Add("value", System.Type.GetType("System.Int32"));
                    DataRow newRow = sorterPercent.NewRow();
                    // The codes used here, 1 SpaceHeating, 2 SpaceCooling, 3 WaterHeating, 4
                    // Ventilation, 5 LightsAppliances and 6 OtherElectricity, must match the
                    // switch below.
                    newRow[0] = 1;
                    newRow[1] = ValuesPercent.SpaceHeating;
                    sorterPercent.Rows.Add(newRow);
                    newRow = sorterPercent.NewRow();
                    newRow[0] = 2;
                    newRow[1] = ValuesPercent.SpaceCooling;
                    sorterPercent.Rows.Add(newRow);
                    newRow = sorterPercent.NewRow();
                    newRow[0] = 3;
                    newRow[1] = ValuesPercent.WaterHeating;
                    sorterPercent.Rows.Add(newRow);
                    newRow = sorterPercent.NewRow();
                    newRow[0] = 4;
                    newRow[1] = ValuesPercent.Ventilation;
                    sorterPercent.Rows.Add(newRow);
                    newRow = sorterPercent.NewRow();
                    newRow[0] = 5;
                    newRow[1] = ValuesPercent.LightsAppliances;
                    sorterPercent.Rows.Add(newRow);
                    newRow = sorterPercent.NewRow();
                    newRow[0] = 6;
                    newRow[1] = ValuesPercent.OtherElectricity;
                    sorterPercent.Rows.Add(newRow);

                    // Keeps only the rows at the maximum value, as in HeatLoss.CalculatePercent.
                    sorterPercent.DefaultView.Sort = "value desc";
                    sorterPercent.DefaultView.RowFilter = "value = Max(value)";
                    string posMax = string.Empty;
                    int i = 0;
                    foreach (DataRowView drv in sorterPercent.DefaultView)
                    {
                        if (i == 0)
                            posMax = drv[0].ToString();
                        else
                            posMax = string.Format("{0}, {1}", posMax, drv[0].ToString());
                        i = i + 1;
                    }

                    // The filter switches to a fixed list of codes, so adjusting one tied row does
                    // not drop the others from the view.
                    sorterPercent.DefaultView.RowFilter = string.Format("number in ( {0} )", posMax);
                    int step = 1;
                    int cursor = 0;
                    if (diff < 0)
                        step = -1;

                    diff = Math.Abs(diff);
                    maxRows = sorterPercent.DefaultView.Count;
                    // Moves one point per pass round-robin across the tied rows, wrapping at
                    // maxRows until diff reaches zero.
                    while (diff != 0)
                    {
                        sorterPercent.DefaultView[cursor][1] = (int)sorterPercent.DefaultView[cursor][1] + step;
                        cursor = cursor + 1;
                        diff = diff - 1;
                        if (cursor == maxRows)
                            cursor = 0;
                    }
                    // All six rows must be visible again before the write-back.
                    sorterPercent.DefaultView.RowFilter = "";

                    // Writes every row back through its code, so components outside the tie keep
                    // their rounded value.
                    foreach (DataRow row in sorterPercent.Rows)
                    {
                        switch ((int)row[0])
                        {
                            case 1:
                                ValuesPercent.SpaceHeating = (int)row[1];
                                break;
                            case 2:
                                ValuesPercent.SpaceCooling = (int)row[1];
                                break;
                            case 3:
                                ValuesPercent.WaterHeating = (int)row[1];
                                break;
                            case 4:
                                ValuesPercent.Ventilation = (int)row[1];
                                break;

                            case 5:
                                ValuesPercent.LightsAppliances = (int)row[1];
                                break;
                            case 6:
                                ValuesPercent.OtherElectricity = (int)row[1];
                                break;
                        }
                    }

                }
            }

            /// <summary>
            /// It will read the values in Raw and return the rounded values into ValuesGJ in GJ
            /// </summary>
            public void ConvertDataMJtoGJ()
            {
                // Divides each use by 1000 and rounds to whole GJ, ties to even, matching
                // HeatLoss.ConvertDataMJtoGJ; ValuesRaw must be filled first.
                ValuesGJ.LightsAppliances = (float)Math.Round(ValuesRaw.LightsAppliances / 1000);
                ValuesGJ.OtherElectricity = (float)Math.Round(ValuesRaw.OtherElectricity / 1000);
                ValuesGJ.SpaceCooling = (float)Math.Round(ValuesRaw.SpaceCooling / 1000);
                ValuesGJ.SpaceHeating = (float)Math.Round(ValuesRaw.SpaceHeating / 1000);
                ValuesGJ.Ventilation = (float)Math.Round(ValuesRaw.Ventilation / 1000);
                ValuesGJ.WaterHeating = (float)Math.Round(ValuesRaw.WaterHeating / 1000);
            }
        }

        /// <summary>
        /// SpaceCooling Class Attributes
        /// </summary>
        public class SpaceCooling
        {
            /// <summary>
            /// List of Heating and Colling
            /// </summary>
            public List<heatingCooling> CoolingList { get; set; }

            /// <summary>
            /// The Design Cool Loss Rate
            /// </summary>
            public decimal DesignCoolLossRate { get; set; }



            /// <summary>
            /// The list starts empty and DesignCoolLossRate at 0.
            /// </summary>
            public SpaceCooling()
            {
                this.CoolingList = new List<heatingCooling>();
            }
        }
        /// <summary>
        /// SpaceHeating Class Attributes
        /// </summary>
        public class SpaceHeating
        {
            /// <summary>
            /// List of Heating and Colling
            /// </summary>
            public List<heatingCooling> HeatingList { get; set; }

            /// <summary>
            /// The Design Heat Loss Rate
            /// </summary>
            public decimal DesignHeatLossRate { get; set; }

            /// <summary>
            /// The list starts empty and DesignHeatLossRate at 0.
            /// </summary>
            public SpaceHeating()
            {
                this.HeatingList = new List<heatingCooling>();
            }
        }
        /// <summary>
        /// One energy source's estimated amount, equivalent units, GHG and unit label.
        /// </summary>
        public class EnergySourcePerformance
        {

            /// <summary>
            /// Energy Source Keeps the Value such:
            /// ("1","Electricity")
            /// ("2","NaturalGas")
            /// ("3","Propane")
            /// ("4","Oil")
            /// ("5","Wood")
            /// </summary>
            public string EnergySource { get; set; }
            /// <summary>
            /// A double, so SourcesOfEnergy.AnnualEnergyConsumption can add the five amounts
            /// directly.
            /// </summary>
            public double EstimatedAmount { get; set; }
            public decimal EquivalentUnits { get; set; }
            public decimal GHG { get; set; }
            public string Unit { get; set; }

            /// <summary>
            /// The two strings start empty; the three numbers start at 0.
            /// </summary>
            public EnergySourcePerformance()
            {
                EnergySource = string.Empty;
                Unit = String.Empty;
            }

        }

        /// <summary>
        /// Photovoltaic and wind figures, each paired with a flag saying whether that source is
        /// present.
        /// </summary>
        public class RenewableEnergyGeneration
        {
            public decimal LoadPhotoVoltaicAvailable { get; set; }
            public decimal WindValue { get; set; }
            public bool PhotoVoltaicAvailable { get; set; }
            public bool WindTurbinesSelected { get; set; }

            /// <summary>
            /// Both amounts start at zero and both flags at false, the same values the types
            /// already default to.
            /// </summary>
            public RenewableEnergyGeneration()
            {
                this.LoadPhotoVoltaicAvailable = Decimal.Zero;
                this.WindValue = Decimal.Zero;
                this.PhotoVoltaicAvailable = false;
                this.WindTurbinesSelected = false;
            }

        }


    }
}

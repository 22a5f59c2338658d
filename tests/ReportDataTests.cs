/*
 * Checks the report data rules by taking the rated house from TestHouse, breaking one part of it,
 * and comparing the error codes that the label, HOIS or upgrade report validation gives. Codes
 * wraps this pattern: it builds the house, applies the fault, runs the given validation (the label
 * one when none is given) and returns the distinct codes. Tsv reaches one element of the
 * Results/Tsv section of the house's program data, both to plant faults and to read the figures a
 * report should copy. The last two tests populate an ERSHouseBO and compare its output with those
 * figures and with foundation areas worked out by hand.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using Xunit;
using static ERS.Tests.TestHouse;

// Test classes run one after another: ErsProgram builds a form, and Mono's WinForms crashes when two threads do that at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ERS.Tests
{
    // The report data rules (BusinessObjects.ERS): the label, HOIS and upgrade report validations, and the report data of a rated house.
    public class ReportDataTests
    {
        /// <summary>The codes that a validation of the rated house with one fault gives.</summary>
        static string[] Codes(Action<HouseFile> fault, Func<HouseFile, CommonValidation> validate = null)
        {
            HouseFile house = RatedHouse();
            fault(house);
            // Distinct collapses repeats, so a fault that trips one rule on several fields still
            // compares equal to a one-element array; with no validator given, LabelValidation is
            // used.
            return (validate ?? (h => new LabelValidation(h)))(house).FieldErrorList.Select(e => e.ErrorCode).Distinct().ToArray();
        }

        /// <summary>
        /// XElement.Element returns null for a missing child, so a house without Results or Tsv
        /// makes the chain throw a NullReferenceException instead of returning null.
        /// </summary>
        static XElement Tsv(HouseFile house, string name) => house.Program.Element("Results").Element("Tsv").Element(name);

        [Fact]
        public void RatedHousePassesTheLabelHoisAndUpgradeReportChecks()
        {
            // Baseline for the whole class: all three validations find nothing on the untouched
            // house, so each code asserted below can be put down to the single fault planted by
            // that test.
            Assert.Empty(new LabelValidation(RatedHouse()).FieldErrorList);
            Assert.Empty(new HOISValidation(RatedHouse()).FieldErrorList);
            Assert.Empty(new RURValidation(RatedHouse(), ERSReportType.RUR).FieldErrorList);
        }

        [Fact]
        public void HouseFromAnotherVersionOrWithoutFileDetailsIsRefused()
        {
            // A different version and a different application name both map to the same code,
            // C10004.
            Assert.Equal(new[] { "C10004" }, Codes(h => h.Application.Version = new HouseFileVersion(11, 12) { Build = 80 }));
            Assert.Equal(new[] { "C10004" }, Codes(h => h.Application.Name = "Other program"));
            // An identification in this form is refused with C10011, apart from any other file
            // detail.
            Assert.Equal(new[] { "C10011" }, Codes(h => h.ProgramInformation.File.Identification = "1A-00001"));
            Assert.Equal(new[] { "C10012" }, Codes(h => h.ProgramInformation.File.Company = ""));
        }

        [Fact]
        public void ClientAddressMustBeComplete()
        {
            // Each address part has its own code, C10006 to C10009 in street, city, province,
            // postal code order; a null street, an empty CodeAndText city and an empty province
            // each count as missing.
            Assert.Equal(new[] { "C10006" }, Codes(h => h.ProgramInformation.Client.StreetAddress.Street = null));
            Assert.Equal(new[] { "C10007" }, Codes(h => h.ProgramInformation.Client.StreetAddress.City = new CodeAndText()));
            Assert.Equal(new[] { "C10008" }, Codes(h => h.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory = ""));
            // A postal code one character short is refused like a missing one.
            Assert.Equal(new[] { "C10009" }, Codes(h => h.ProgramInformation.Client.StreetAddress.PostalCode = "K1A 0B"));
        }

        [Fact]
        public void ResultsMustHoldEveryHouseAndTheProgramFigures()
        {
            // Taking out only the results whose HouseCode is "ROC" is enough to give C10002.
            Assert.Equal(new[] { "C10002" }, Codes(h => h.AllResults.RemoveAll(r => r.HouseCode == "ROC")));
            Assert.Equal(new[] { "C10005" }, Codes(h => h.Program = null));
            // A rating of -1 in the Tsv results gives C10021.
            Assert.Equal(new[] { "C10021" }, Codes(h => Tsv(h, "ERSRating").SetAttributeValue("value", "-1")));
            // The year built error carries the report's letter.
            Action<HouseFile> noYear = h => Tsv(h, "YearBuilt").SetAttributeValue("value", "0");
            // The same fault goes through three validators; only the prefix letter differs, L, H
            // or R.
            Assert.Equal(new[] { "L10022" }, Codes(noYear));
            Assert.Equal(new[] { "H10022" }, Codes(noYear, h => new HOISValidation(h)));
            Assert.Equal(new[] { "R10022" }, Codes(noYear, h => new RURValidation(h, ERSReportType.RUR)));
        }

        [Fact]
        public void HouseMustHaveWallsWindowsHeatingAndHotWater()
        {
            Assert.Equal(new[] { "C10014" }, Codes(h => h.House.Components.RemoveAll(c => c is Wall)));
            // Windows sit in the children of each house component, so they are removed from every
            // component rather than from the house's own list.
            Assert.Equal(new[] { "C10016" }, Codes(h => h.HouseComponents.ForEach(c => c.Components.RemoveAll(w => w is Window))));
            Assert.Equal(new[] { "C10018" }, Codes(h => h.House.HeatingCooling = null));
            Assert.Equal(new[] { "C10019" }, Codes(h => h.House.Components.RemoveAll(c => c is HotWater)));
        }

        [Fact]
        public void HoisReportNeedsTheBlowerTest()
        {
            HouseFile house = RatedHouse();
            house.House.NaturalAirInfiltration.Specifications.BlowerTest = null;
            // Assert.Single also proves the missing blower test is the only fault the HOIS check
            // reports.
            ERSFieldError error = Assert.Single(new HOISValidation(house).FieldErrorList);
            Assert.Equal(ERSFieldError.enErrorLevel.Critical, error.ErrorLevel);
            Assert.Equal(ResourcesLibrary.Labels.Air_Change, error.FieldName);
        }

        [Fact]
        public void UpgradeReportNeedsAHouseAndUpgradesWithDistinctPriorities()
        {
            Func<HouseFile, CommonValidation> rur = h => new RURValidation(h, ERSReportType.RUR);
            // A multi-unit building is refused by the upgrade validation with C10023.
            Assert.Equal(new[] { "C10023" }, Codes(h => h.House.Specifications.BuildingType = building_types.MultiUnit, rur));
            // A row house is rated with a note in the upgrade report, and without one in the simplified report.
            Assert.Equal(new[] { "R10004" }, Codes(h => h.House.Specifications.BuildingType = building_types.Row, rur));
            Assert.Empty(Codes(h => h.House.Specifications.BuildingType = building_types.Row, h => new RURValidation(h, ERSReportType.SRUR)));
            Assert.Equal(new[] { "R10001" }, Codes(h => h.EnergyUpgrades = null, rur));
            // Giving ceilings the heating priority makes two categories share a priority, which
            // gives R10002.
            Assert.Equal(new[] { "R10002" }, Codes(h => h.EnergyUpgrades.Settings.Ceilings.priority = h.EnergyUpgrades.Settings.Heating.priority, rur));
        }

        [Fact]
        public void ReportDataTakesRatingsAndFuelFiguresFromTheProgramResults()
        {
            HouseFile house = RatedHouse();
            // Parsed with the invariant culture so the expected figures do not depend on the
            // machine's culture.
            Func<string, decimal> figure = name => decimal.Parse(Tsv(house, name).Attribute("value").Value, CultureInfo.InvariantCulture);
            var report = new ERSHouseBO();
            report.PopulateFromH2K(house, false, ERSReportType.ERSLabel);

            Assert.Empty(report.FieldErrorList);
            ERSHouseOutput output = report.HouseOutput;
            Assert.Equal(figure("ERSRating"), output.RatingCurrent);
            Assert.Equal(figure("UGRERSRating"), output.RatingPotential);
            Assert.Equal(figure("ERSRefHouseRating"), output.RatingReference);
            Assert.Equal(figure("ERSGHG"), output.GreenHouseGasEmission);
            Assert.Equal(figure("EGHFconElec"), output.EnergySources.Electricity.EquivalentUnits);
            Assert.Equal(figure("EGHFconNGas"), output.EnergySources.NaturalGas.EquivalentUnits);
            Assert.Equal(figure("ERSNGasGHG"), output.EnergySources.NaturalGas.GHG);
            // The total is divided by 1000 for the report: a program total of 120000 would appear
            // as 120.
            Assert.Equal(figure("EGHFconTotal") / 1000, output.EnergySources.TotalEstimatedAmount);
        }

        [Fact]
        public void FoundationRowsKeepEveryPartAndGiveSquareFeet()
        {
            HouseFile house = RatedHouse();
            // A crawlspace and a walkout are added beside the rated house's basement, each with an
            // Id from house.NextId.
            house.SaveComponent(new Crawlspace { Id = house.NextId, Label = "Crawl", VentilationType = VentilationTypes.Open }, null);
            // Walkout sides of 10 m and 8 m give a perimeter of 2 × (10 + 8) = 36 m, used by both
            // area checks below.
            house.SaveComponent(new Walkout { Id = house.NextId, Label = "Walkout", Configuration = { Type = "WBCB" }, Measurements = { Height = 2.4M, L1 = 10M, L2 = 8M }, Wall = { HasPonyWall = true, Measurements = { PonyWallHeight = 0.6M } } }, null);
            var report = new ERSHouseBO { CultureLanguage = "en-CA" };
            report.PopulateFromH2K(house, false, ERSReportType.HOIS);

            Assert.Empty(report.FieldErrorList);
            var rows = report.HouseOutput.HouseComponentsList.Foundations;
            // The basement already in the rated house stays in the list next to the added parts.
            Assert.Contains(rows, r => r.SubCategory == "Basement");
            var walkout = rows.First(r => r.SubCategory == "Walkout");
            // Exposed area is height times perimeter: 2.4 m × 36 m = 86.4 m².
            Assert.Equal(86.4M, walkout.exposed_area_m2);
            // 86.4 m² × 10.7639 ≈ 930 ft²; the range allows for rounding in the conversion.
            Assert.InRange(walkout.exposed_area_ft2, 929M, 931M);
            // The walkout's pony wall: its height times the perimeter, 0.6 m × 36 m.
            Assert.Equal(21.6M, rows.First(r => r.type == "Walkout " + ResourcesLibrary.ERSReports.HOISLabels.PonyWallType).exposed_area_m2);
        }
    }
}

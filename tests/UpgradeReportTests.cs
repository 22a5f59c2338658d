/*
 * Checks the simplified and full renovation upgrade reports by saving a rated house as
 * upgrades.h2k, running the report through TestHouse.Report, and reading the page count and text
 * of the PDF. It also checks the upgrade lists that ERSHouseBO builds, populated with the second
 * argument true. Rating reads a figure from the Tsv or Ers section of the program results, so
 * expected reductions come from the same figures the list uses. Tests that check a PDF delete it
 * first, so a file left from an earlier run cannot satisfy the check.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using iTextSharp.text.pdf;
using ResourcesLibrary.ERSReports;
using Xunit;
using static ERS.Tests.TestHouse;

namespace ERS.Tests
{
    // The renovation upgrade reports, simplified (SRUReport) and full (UPGReport, not on the menu),
    // called through ReportGeneratorCore as the window calls them, and the upgrade lists of BusinessObjects.ERS they are built from.
    public class UpgradeReportTests
    {
        /// <summary>
        /// The static constructor runs Init before any test in this class uses TestHouse.
        /// </summary>
        static UpgradeReportTests() => Init();

        /// <summary>
        /// Every report call saves to the same file name, which relies on tests running one after
        /// another.
        /// </summary>
        static IList<ERSFieldError> Report(string report, HouseFile house) => TestHouse.Report(report, Save(house, "upgrades.h2k"));

        /// <summary>
        /// For example, Pdf("SRUR") asks TestHouse for "upgradesSRUR(EN)".
        /// </summary>
        static string Pdf(string name) => TestHouse.Pdf("upgrades" + name + "(EN)");

        static IList<UpgradeItem> Upgrades(HouseFile house, ERSReportType type)
        {
            var report = new ERSHouseBO { CultureLanguage = "en-CA" };
            report.PopulateFromH2K(house, true, type);
            // Asserting no errors here keeps a validation failure from passing off as a short or
            // empty list.
            Assert.Empty(report.FieldErrorList);
            return report.HouseOutput.HouseUpgradeList;
        }

        // A rating of the program's results: the current one (Tsv) or the one with a single category upgraded (Ers).
        static decimal Rating(HouseFile house, string name) =>
            decimal.Parse(house.Program.Element("Results").Element(name == "ERSRating" ? "Tsv" : "Ers").Element(name).Attribute("value").Value, CultureInfo.InvariantCulture);

        [Fact]
        public void SimplifiedReportListsTheUpgradesWithTheirSavings()
        {
            File.Delete(Pdf("SRUR"));
            Assert.Empty(Report("SRUReport", RatedHouse()));
            Assert.Equal(8, new PdfReader(Pdf("SRUR")).NumberOfPages);
            string text = Text(Pdf("SRUR"));
            Assert.Contains("1. Attics", text);
            Assert.Contains("Save 4 GJ/year", text);
            Assert.Contains("Blow cellulose over the existing insulation.", text);
        }

        [Fact]
        public void UpgradeReportListsTheUpgradesWithTheirRatingReductions()
        {
            File.Delete(Pdf("RUR"));
            Assert.Empty(Report("UPGReport", RatedHouse()));
            Assert.Equal(11, new PdfReader(Pdf("RUR")).NumberOfPages);
            // The regex wants the third row, "Action heating", followed by spaces and the whole
            // number 15.
            Assert.Matches(@"3\. Action heating +15\b", Text(Pdf("RUR")));
        }

        [Fact]
        public void UpgradeReportsStopWithTheValidationMessage()
        {
            HouseFile house = RatedHouse();
            house.EnergyUpgrades.Settings.Heating.priority = house.EnergyUpgrades.Settings.Ceilings.priority;
            ERSFieldError error = Assert.Single(Report("SRUReport", house));
            // The window shows the message text from ERSMessages along with the code, and no PDF
            // is counted as an error.
            Assert.Equal(new[] { "R10002", ERSMessages.R10002 }, new[] { error.ErrorCode, error.ErrorMessage });
        }

        [Fact]
        public void SimplifiedListFollowsThePrioritiesAndSavesTheCategoryRatingReduction()
        {
            HouseFile house = RatedHouse();
            IList<UpgradeItem> list = Upgrades(house, ERSReportType.SRUR);
            // The order follows the priorities set in the rated house, numbered 1 to 4.
            Assert.Equal(new[] { UpgradeType.Ceilings, UpgradeType.AirSeal, UpgradeType.Heating, UpgradeType.HotWater }, list.Select(u => u.UpgradeType).ToArray());
            Assert.Equal(new[] { 1, 2, 3, 4 }, list.Select(u => u.Order));
            decimal current = Rating(house, "ERSRating");
            // Each reduction is the current Tsv rating minus that category's Ers rating: a current
            // 120 and a ceilings rating of 116 would give 4.
            Assert.Equal(new[] { "UGRCeilingsERSRating", "UGRAirTightnessERSRating", "UGRHeatingERSRating", "UGRHotWaterERSRating" }.Select(r => current - Rating(house, r)),
                list.Select(u => u.SOCRatingReduction));

            // An electric tank rated by its thermal efficiency is listed with its standby loss.
            HotWaterComponent tank = house.EnergyUpgrades.Components.OfType<HotWater>().Single().Primary;
            tank.EnergySource = DhwEnergySources.Electricity;
            tank.TankType = DhwTankTypeElectric.ConventionalTank;
            tank.EnergyFactor = new EnergyFactor { Code = "3", ThermalEfficiency = 98M, StandbyHeatLoss = 76.8M };
            UpgradeItem hotWater = Upgrades(house, ERSReportType.SRUR).Single(u => u.UpgradeType == UpgradeType.HotWater);
            // The standby loss set above, 76.8, must appear in some option text of the hot water
            // row.
            Assert.Contains(hotWater.OptionList.SelectMany(o => o.UpgradeText), t => t.Contains("76.8"));
        }

        [Fact]
        public void UpgradeListLeavesOutACategoryWithoutItsRatingAndRenumbers()
        {
            HouseFile house = RatedHouse();
            // With heating's priority at 0 it comes first, and with the hot water rating blanked
            // that category drops out, leaving three rows renumbered 1 to 3.
            house.EnergyUpgrades.Settings.Heating.priority = 0;
            house.Program.Element("Results").Element("Ers").Element("UGRHotWaterERSRating").SetAttributeValue("value", "");
            IList<UpgradeItem> list = Upgrades(house, ERSReportType.RUR);
            Assert.Equal(new[] { UpgradeType.Heating, UpgradeType.Ceilings, UpgradeType.AirSeal }, list.Select(u => u.UpgradeType).ToArray());
            Assert.Equal(new[] { 1, 2, 3 }, list.Select(u => u.Order));
        }
    }
}

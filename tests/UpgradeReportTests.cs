using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using iTextSharp.text.pdf;
using ResourcesLibrary.ERSReports;
using Xunit;

namespace ERS.Tests
{
    // Issue 9: the renovation upgrade reports, simplified (R4, SRUReport) and full (R5, UPGReport, not on the menu),
    // called through 007 as the window calls them, and the upgrade lists of 001 they are built from.
    public class UpgradeReportTests
    {
        static readonly string dir = Path.Combine(Path.GetTempPath(), "ers-upgrades");

        static UpgradeReportTests()
        {
            // 007 and the report add "reports" and the ReportsFolder to the base folder, which .NET ends with a separator;
            // Mono leaves it off for the test runner's domain.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";
            // The report opens the PDF with xdg-open; here a stand-in that opens nothing.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\nexit 0\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>The example house rated in-process as the host stand-in rates it.</summary>
        static readonly Lazy<HouseFile> rated = new Lazy<HouseFile>(() =>
        {
            var house = new HouseFile();
            Assert.True(house.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "house.h2k")));
            var program = new ErsProgram();
            Assert.True(program.FromXml(house.Program));
            return Host.Host.Rate(program, house, TextWriter.Null);
        });

        static HouseFile RatedHouse()
        {
            var house = new HouseFile();
            Assert.True(house.Load(rated.Value));
            return house;
        }

        static IList<ERSFieldError> Report(string report, HouseFile house)
        {
            string path = Path.Combine(dir, "upgrades.h2k");
            Assert.True(house.Save(path));
            return (IList<ERSFieldError>)new ReportGeneratorCore.Report().Reports(new List<string> { "ERSReport", report, "Report", report, "EN" }, path, "", new CultureInfo("en-CA"));
        }

        static string Pdf(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "upgrades" + name + "(EN).pdf");

        static string Text(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
                return process.StandardOutput.ReadToEnd();
        }

        static IList<UpgradeItem> Upgrades(HouseFile house, ERSReportType type)
        {
            var report = new ERSHouseBO { CultureLanguage = "en-CA" };
            report.PopulateFromH2K(house, true, type);
            Assert.Empty(report.FieldErrorList);
            return report.HouseOutput.HouseUpgradeList;
        }

        // A rating of the program's results: the current one (Tsv) or the one with a single category upgraded (Ers).
        static decimal Rating(HouseFile house, string name) =>
            decimal.Parse(house.Program.Element("Results").Element(name == "ERSRating" ? "Tsv" : "Ers").Element(name).Attribute("value").Value, CultureInfo.InvariantCulture);

        [Fact]
        public void R4_SimplifiedReportListsTheUpgradesWithTheirSavings()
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
        public void R5_UpgradeReportListsTheUpgradesWithTheirRatingReductions()
        {
            File.Delete(Pdf("RUR"));
            Assert.Empty(Report("UPGReport", RatedHouse()));
            Assert.Equal(11, new PdfReader(Pdf("RUR")).NumberOfPages);
            Assert.Matches(@"3\. Action heating +15\b", Text(Pdf("RUR")));
        }

        [Fact]
        public void UpgradeReportsStopWithTheValidationMessage()
        {
            HouseFile house = RatedHouse();
            house.EnergyUpgrades.Settings.Heating.priority = house.EnergyUpgrades.Settings.Ceilings.priority;
            ERSFieldError error = Assert.Single(Report("SRUReport", house));
            Assert.Equal(new[] { "R10002", ERSMessages.R10002 }, new[] { error.ErrorCode, error.ErrorMessage });
        }

        [Fact]
        public void SimplifiedListFollowsThePrioritiesAndSavesTheCategoryRatingReduction()
        {
            HouseFile house = RatedHouse();
            IList<UpgradeItem> list = Upgrades(house, ERSReportType.SRUR);
            Assert.Equal(new[] { UpgradeType.Ceilings, UpgradeType.AirSeal, UpgradeType.Heating, UpgradeType.HotWater }, list.Select(u => u.UpgradeType).ToArray());
            Assert.Equal(new[] { 1, 2, 3, 4 }, list.Select(u => u.Order));
            decimal current = Rating(house, "ERSRating");
            Assert.Equal(new[] { "UGRCeilingsERSRating", "UGRAirTightnessERSRating", "UGRHeatingERSRating", "UGRHotWaterERSRating" }.Select(r => current - Rating(house, r)),
                list.Select(u => u.SOCRatingReduction));
        }

        [Fact]
        public void UpgradeListLeavesOutACategoryWithoutItsRatingAndRenumbers()
        {
            HouseFile house = RatedHouse();
            house.EnergyUpgrades.Settings.Heating.priority = 0;
            house.Program.Element("Results").Element("Ers").Element("UGRHotWaterERSRating").SetAttributeValue("value", "");
            IList<UpgradeItem> list = Upgrades(house, ERSReportType.RUR);
            Assert.Equal(new[] { UpgradeType.Heating, UpgradeType.Ceilings, UpgradeType.AirSeal }, list.Select(u => u.UpgradeType).ToArray());
            Assert.Equal(new[] { 1, 2, 3 }, list.Select(u => u.Order));
        }
    }
}

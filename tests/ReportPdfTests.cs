using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using iTextSharp.text.pdf;
using ReportGeneratorWinApp;
using Xunit;
using static ERS.Tests.TestHouse;

namespace ERS.Tests
{
    // The label and HOIS PDFs called through ReportGeneratorCore as the window calls them, and the messages.
    public class ReportPdfTests
    {
        static ReportPdfTests() => Init();

        /// <summary>The rated house, with a fault when one is given, saved as dir/name.</summary>
        static string Save(string name, Action<HouseFile> fault = null)
        {
            var house = RatedHouse();
            fault?.Invoke(house);
            return TestHouse.Save(house, name);
        }

        static string Rating => decimal.Parse(RatedHouse().Program.Element("Results").Element("Tsv").Element("ERSRating").Attribute("value").Value, CultureInfo.InvariantCulture).ToString("0");

        static string[] Codes(IEnumerable<ERSFieldError> errors) => errors.Select(e => e.ErrorCode).ToArray();

        [Fact]
        public void LabelShowsTheRatingOfTheHouseInBothLanguages()
        {
            string house = Save("label.h2k");
            // Each language reads its own texts: the French label's come from the French resources.
            foreach (var (language, unit, typical, other) in new[] { ("EN", "year", "A typical new house", "Une maison neuve typique"), ("FR", "année", "Une maison neuve typique", "A typical new house") })
            {
                string pdf = Pdf("labelLBL(" + language + ")");
                File.Delete(pdf);
                Assert.Empty(Report("ERSReport", house, language));
                Assert.Equal(1, new PdfReader(pdf).NumberOfPages);
                string text = Text(pdf);
                Assert.Matches(@"\b" + Rating + @"\s+GJ/" + unit, text);
                Assert.Contains(typical, text);
                Assert.DoesNotContain(other, text);
            }
        }

        [Fact]
        public void HoisHasFourPagesWithTheRatingAndTheLabelPage()
        {
            string house = Save("hois.h2k");
            foreach (var (language, rating, page) in new[] { ("EN", "Rating ", "Page 4 of 4"), ("FR", "Cote ", "Page 4 de 4") })
            {
                string pdf = Pdf("hoisHOIS(" + language + ")");
                File.Delete(pdf);
                Assert.Empty(Report("HOISReport", house, language, Path.Combine(data, "house.jpg")));
                Assert.Equal(4, new PdfReader(pdf).NumberOfPages);
                string text = Text(pdf);
                Assert.Contains(rating + Rating, text);
                Assert.Contains(page, text);
            }
        }

        [Fact]
        public void ReportsRefuseAnEmptyMissingOrWrongHousePath()
        {
            File.WriteAllText(Path.Combine(dir, "house.txt"), "");
            foreach (string report in new[] { "ERSReport", "HOISReport" })
            {
                Assert.Equal(new[] { "S10004" }, Codes(Report(report, " ")));
                Assert.Equal(new[] { "S10003" }, Codes(Report(report, Path.Combine(dir, "missing.h2k"))));
                Assert.Equal(new[] { "C10001" }, Codes(Report(report, Path.Combine(dir, "house.txt"))));
            }
            // A report class that the plug-in does not hold.
            Assert.Equal(new[] { "S10002" }, Codes(Report("UnknownReport", Path.Combine(dir, "house.txt"))));
        }

        [Fact]
        public void HouseFailingValidationGetsItsCodesAndNoPdf()
        {
            string house = Save("nocompany.h2k", h => h.ProgramInformation.File.Company = "");
            foreach (var report in new[] { new[] { "ERSReport", "LBL" }, new[] { "HOISReport", "HOIS" } })
            {
                Assert.Equal(new[] { "C10012" }, Codes(Report(report[0], house)));
                Assert.False(File.Exists(Pdf("nocompany" + report[1] + "(EN)")));
            }
        }

        [Fact]
        public void ReportThatCannotBeWrittenGivesS10001()
        {
            // A folder where the PDF goes: the window's check finds no file to delete, the report cannot write it.
            string house = Save("blocked.h2k");
            Directory.CreateDirectory(Pdf("blockedLBL(EN)"));
            ERSFieldError error = Assert.Single(Report("ERSReport", house));
            Assert.Equal("S10001", error.ErrorCode);
            Assert.Contains("blockedLBL(EN).pdf", error.ErrorMessage);
        }

        /// <summary>The window's messages (codes) after Generate with the house and the report rows given.</summary>
        static string[] Generate(string house, params int[] rows)
        {
            string[] codes = null;
            OnSta(() =>
            {
                using (var form = new ReportGenerator())
                {
                    form.Show();
                    Field<TextBox>(form, "txtHousePath").Text = house;
                    foreach (int row in rows) Field<ListBox>(form, "RptList").SetSelected(row, true);
                    Field<Button>(form, "btnGenerateReports").PerformClick();
                    codes = Field<ListView>(form, "lvMessages").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                }
            });
            return codes;
        }

        [Fact]
        public void WindowShowsItsOwnMessagesAndStopsAtTheFirstCCode()
        {
            Assert.Equal(new[] { "S10004", "S10005" }, Generate(""));
            // Label and HOIS (rows 0 and 1): the label's C code stops the HOIS report.
            Assert.Equal(new[] { "C10012" }, Generate(Save("stop.h2k", h => h.ProgramInformation.File.Company = ""), 0, 1));
            // An S code does not stop: the label cannot be written, the HOIS is.
            string house = Save("window.h2k");
            Directory.CreateDirectory(Pdf("windowLBL(EN)"));
            File.Delete(Pdf("windowHOIS(EN)"));
            Assert.Equal(new[] { "S10001" }, Generate(house, 0, 1));
            Assert.True(File.Exists(Pdf("windowHOIS(EN)")));
        }
    }
}

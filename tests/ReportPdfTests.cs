using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using iTextSharp.text.pdf;
using ReportGeneratorWinApp;
using Xunit;

namespace ERS.Tests
{
    // Issue 8: the label (R2) and HOIS (R3) PDFs called through 007 as the window calls them, and the messages (R6).
    public class ReportPdfTests
    {
        static readonly string dir = Path.Combine(Path.GetTempPath(), "ers-label-hois");
        static readonly string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        static ReportPdfTests()
        {
            // 007 and the report add "reports" and the ReportsFolder to the base folder, which Mono leaves without its
            // end separator in the test runner's domain (as UpgradeReportTests does).
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";
            // Mono's System.Web (the HOIS glossary decodes HTML) puts in its own configuration system at its first use, which
            // outside the default domain (here, the test runner's) has no appSettings: it is made to do so now, and undone.
            FieldInfo config = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object system = config.GetValue(null);
            System.Web.HttpUtility.HtmlDecode("&amp;");
            config.SetValue(null, system);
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
            Assert.True(house.Load(Path.Combine(data, "house.h2k")));
            var program = new ErsProgram();
            Assert.True(program.FromXml(house.Program));
            return Host.Host.Rate(program, house, TextWriter.Null);
        });

        /// <summary>The rated house, with a fault when one is given, saved as dir/name.</summary>
        static string Save(string name, Action<HouseFile> fault = null)
        {
            var house = new HouseFile();
            Assert.True(house.Load(rated.Value));
            fault?.Invoke(house);
            string path = Path.Combine(dir, name);
            Assert.True(house.Save(path));
            return path;
        }

        static IList<ERSFieldError> Report(string report, string house, string language = "EN", string picture = "") =>
            (IList<ERSFieldError>)new ReportGeneratorCore.Report().Reports(new List<string> { "ERSReport", report, "Report", report, language }, house, picture, new CultureInfo("en-CA"));

        static string Pdf(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", name + ".pdf");

        static string Text(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
                return process.StandardOutput.ReadToEnd();
        }

        static string Rating => decimal.Parse(rated.Value.Program.Element("Results").Element("Tsv").Element("ERSRating").Attribute("value").Value, CultureInfo.InvariantCulture).ToString("0");

        static string[] Codes(IEnumerable<ERSFieldError> errors) => errors.Select(e => e.ErrorCode).ToArray();

        [Fact]
        public void R2_LabelShowsTheRatingOfTheHouseInBothLanguages()
        {
            string house = Save("label.h2k");
            foreach (string language in new[] { "EN", "FR" })
            {
                string pdf = Pdf("labelLBL(" + language + ")");
                File.Delete(pdf);
                Assert.Empty(Report("ERSReport", house, language));
                Assert.Equal(1, new PdfReader(pdf).NumberOfPages);
                Assert.Matches(@"\b" + Rating + @"\s+GJ/year", Text(pdf));
            }
        }

        [Fact]
        public void R3_HoisHasFourPagesWithTheRatingAndTheLabelPage()
        {
            string pdf = Pdf("hoisHOIS(EN)");
            File.Delete(pdf);
            Assert.Empty(Report("HOISReport", Save("hois.h2k"), "EN", Path.Combine(data, "house.jpg")));
            Assert.Equal(4, new PdfReader(pdf).NumberOfPages);
            string text = Text(pdf);
            Assert.Contains("Rating " + Rating, text);
            Assert.Contains("Page 4 of 4", text);
        }

        [Fact]
        public void R6_ReportsRefuseAnEmptyMissingOrWrongHousePath()
        {
            File.WriteAllText(Path.Combine(dir, "house.txt"), "");
            foreach (string report in new[] { "ERSReport", "HOISReport" })
            {
                Assert.Equal(new[] { "S10004" }, Codes(Report(report, " ")));
                Assert.Equal(new[] { "S10003" }, Codes(Report(report, Path.Combine(dir, "missing.h2k"))));
                Assert.Equal(new[] { "C10001" }, Codes(Report(report, Path.Combine(dir, "house.txt"))));
            }
        }

        [Fact]
        public void R6_HouseFailingValidationGetsItsCodesAndNoPdf()
        {
            string house = Save("nocompany.h2k", h => h.ProgramInformation.File.Company = "");
            foreach (var report in new[] { new[] { "ERSReport", "LBL" }, new[] { "HOISReport", "HOIS" } })
            {
                Assert.Equal(new[] { "C10012" }, Codes(Report(report[0], house)));
                Assert.False(File.Exists(Pdf("nocompany" + report[1] + "(EN)")));
            }
        }

        [Fact]
        public void R6_ReportThatCannotBeWrittenGivesS10001()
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
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new ReportGenerator())
                    {
                        form.Show();
                        T Field<T>(string name) => (T)typeof(ReportGenerator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        Field<TextBox>("txtHousePath").Text = house;
                        foreach (int row in rows) Field<ListBox>("RptList").SetSelected(row, true);
                        Field<Button>("btnGenerateReports").PerformClick();
                        codes = Field<ListView>("lvMessages").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the window did not finish");
            if (error != null) throw new Exception("window thread", error);
            return codes;
        }

        [Fact]
        public void R6_WindowShowsItsOwnMessagesAndStopsAtTheFirstCCode()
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

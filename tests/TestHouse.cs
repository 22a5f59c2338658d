using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using Xunit;

namespace ERS.Tests
{
    // What the report and window tests share: the test runner made ready for ReportGeneratorCore and the reports, the example house rated,
    // and the calls to the report generator as the window makes them.
    static class TestHouse
    {
        public static readonly string dir = Path.Combine(Path.GetTempPath(), "ers-tests");
        public static readonly string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        static TestHouse()
        {
            // ReportGeneratorCore and the report add "reports" and the ReportsFolder to the base folder, which .NET ends with a separator;
            // Mono leaves it off for the test runner's domain.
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

        /// <summary>Makes the runner ready (the static constructor) before a test class needs it.</summary>
        public static void Init() { }

        /// <summary>The example house rated in-process as the host stand-in rates it.</summary>
        static readonly Lazy<HouseFile> rated = new Lazy<HouseFile>(() =>
        {
            var house = new HouseFile();
            Assert.True(house.Load(Path.Combine(data, "house.h2k")));
            var program = new ErsProgram();
            Assert.True(program.FromXml(house.Program));
            return Host.Host.Rate(program, house, TextWriter.Null);
        });

        public static HouseFile RatedHouse()
        {
            var house = new HouseFile();
            Assert.True(house.Load(rated.Value));
            return house;
        }

        /// <summary>The house saved as dir/name.</summary>
        public static string Save(HouseFile house, string name)
        {
            string path = Path.Combine(dir, name);
            Assert.True(house.Save(path));
            return path;
        }

        public static IList<ERSFieldError> Report(string report, string house, string language = "EN", string picture = "") =>
            (IList<ERSFieldError>)new ReportGeneratorCore.Report().Reports(new List<string> { "ERSReport", report, "Report", report, language }, house, picture, new CultureInfo("en-CA"));

        public static string Pdf(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", name + ".pdf");

        public static string Text(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
                return process.StandardOutput.ReadToEnd();
        }

        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Runs body on its own STA thread, as the window needs, and throws again what it throws.</summary>
        public static void OnSta(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the window did not finish");
            if (error != null) throw new Exception("window thread", error);
        }
    }
}

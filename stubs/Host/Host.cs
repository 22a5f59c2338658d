// Stand-in for the host simulation program: it does the host's part for a rating program and no more. It loads the
// rating programs from Programs/ beside it through the SDK's ProgramManager, picks ErsProgram by class and drives it
// through IProgram on a house file. The simulation engine is not rebuilt: each house the program hands over gets the
// results stored in the input house file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.ProgramSDK;

namespace Host
{
    public static class Host
    {
        public const string ErsClass = "ca.pelleria.gc.VELVARIX.ERS.ErsProgram";
        const string Usage = "Host <house.h2k> <rated.h2k> [--options] [--no-ui] [--french] [--window-ac n;m] [--check-updates] [--write-updates list.xml]";

        static Host()
        {
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += (s, e) => Assembly.ReflectionOnlyLoad(e.Name);
        }

        [STAThread]
        public static int Main(string[] args)
        {
            string[] optionsWithValue = { "--window-ac", "--write-updates" };
            Func<string, bool> has = option => args.Contains(option);
            Func<string, string> value = option => args.SkipWhile(a => a != option).Skip(1).FirstOrDefault();
            List<string> files = args.Where((a, i) => !a.StartsWith("--") && (i == 0 || !optionsWithValue.Contains(args[i - 1]))).ToList();
            if (files.Count != 2 || optionsWithValue.Any(o => has(o) && value(o) == null))
            {
                Console.WriteLine(Usage);
                return 2;
            }
            LanguageOptions language = has("--french") ? LanguageOptions.French : LanguageOptions.English;

            var house = new HouseFile();
            if (!house.Load(files[0]))
            {
                HouseFile.Errors.ForEach(e => Console.WriteLine(e));
                return 1;
            }
            IProgram program = LoadProgram(house);
            if (program == null)
            {
                Console.WriteLine("No rating program " + ErsClass + " in " + ProgramManager.Path);
                HouseFile.Errors.ForEach(e => Console.WriteLine(e));
                return 1;
            }
            Console.WriteLine("Rating program: " + program.EnglishName + " " + program.Version.Text);
            if (has("--check-updates") || has("--write-updates"))
            {
                UpdatesDialog updates = InstalledModules();
                if (has("--write-updates") && updates.WriteUpdateXml(value("--write-updates")))
                {
                    Console.WriteLine("Wrote the installed modules to " + value("--write-updates"));
                }
                if (has("--check-updates"))
                {
                    CheckForUpdates(updates, UpdatesUrl());
                }
            }
            if (has("--window-ac"))
            {
                // As the host passes the remodel window air conditioners: "ENERGY STAR units;total units".
                program.SetParameter("ERS Remodel Window AC", value("--window-ac"));
            }
            if (has("--options"))
            {
                ShowScreen(program, ScreenLoader.Screens.Options, house, language);
            }

            HouseFile rated = Rate(program, house, Console.Out);
            if (rated == null || !rated.Save(files[1]))
            {
                HouseFile.Errors.ForEach(e => Console.WriteLine(e));
                return 1;
            }
            Console.WriteLine("Saved " + files[1]);
            XElement tsv = rated.Program.Element("Results")?.Element("Tsv");
            foreach (string figure in new[] { "ERSRating", "ERSEnergyIntensity", "ERSGHG", "ERSRefHouseRating", "UGRERSRating" })
            {
                Console.WriteLine(figure + ": " + tsv?.Element(figure)?.Attribute("value")?.Value);
            }
            if (!has("--no-ui"))
            {
                ShowScreen(program, ScreenLoader.Screens.Results, house, language);
            }
            return 0;
        }

        /// <summary>
        /// From the Programs folder beside the host: the program saved in the house file with its options and results,
        /// else a new ErsProgram.
        /// </summary>
        public static IProgram LoadProgram(HouseFile house)
        {
            ProgramManager.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Programs");
            IProgram saved = ProgramManager.LoadInstance(house.Program);
            if (saved == null && house.Program != null)
            {
                Console.WriteLine("The program saved in the house file is not loaded; starting from a new " + ErsClass);
            }
            return saved ?? ProgramManager.CreateInstance(ErsClass);
        }

        /// <summary>
        /// Pre-check, standard operating conditions, houses to calculate, simulation of each, results. Returns the user's
        /// house with the program element and every calculated house's results, or null when the pre-check finds an
        /// error or the results cannot be processed.
        /// </summary>
        public static HouseFile Rate(IProgram program, HouseFile house, TextWriter log)
        {
            HouseFile.Errors.Clear();
            List<HouseFileError> errors = program.Precheck(house);
            errors.ForEach(e => log.WriteLine(e));
            if (errors.Any(e => e.ErrorLevel == HouseFileError.ErrorLevels.Error))
            {
                return null;
            }
            log.WriteLine("The simulation engine is not rebuilt: each house gets the results stored in the input house file, stamped with its code.");
            HouseFile socHouse = program.GetStandardOperatingConditions(house);
            Simulate(house, socHouse);
            // The program reads its options back from the standard house's program element while processing results.
            socHouse.Program = program.ToXml();
            List<HouseFile> houses = program.GetHousesToCalculate(socHouse);
            houses.ForEach(h => Simulate(house, h));
            bool processed = program.ProcessResults(houses);
            HouseFile.Errors.ForEach(e => log.WriteLine(e));
            if (!processed)
            {
                return null;
            }
            var rated = new HouseFile();
            rated.Load(house);
            // The host saves the house under its own name, which the report validations check (C10004).
            rated.Application.Name = HostName();
            rated.Program = program.ToXml();
            rated.AllResults = houses.SelectMany(h => h.AllResults).ToList();
            return rated;
        }

        /// <summary>
        /// Gives the house the result sets stored in the input for its code, else those stored without a code, for the
        /// runs its simulation settings ask for; each is labelled "house label-----run" and stamped with the house code.
        /// </summary>
        public static void Simulate(HouseFile input, HouseFile house)
        {
            List<Results> stored = input.AllResults ?? new List<Results>();
            List<Results> sets = stored.Where(r => r.HouseCode == house.House.Code).ToList();
            if (sets.Count == 0)
            {
                sets = stored.Where(r => string.IsNullOrEmpty(r.HouseCode)).ToList();
            }
            SimulationSettings runs = house.Application.SimulationSettings;
            house.AllResults = sets.Where(r => r.Type.Code == "Base" ? runs.Base : r.Type.Code == "AllUpgrades" ? runs.AllUpgrades : runs.UpgradeCategories)
                .Select(r =>
                {
                    Results copy = HouseFile.XmlDeserializer<Results>(HouseFile.XmlSerializer(r));
                    copy.HouseCode = house.House.Code;
                    copy.Labels = new Labels(house.House.Labels.English + "-----" + Run(r.Labels.English), house.House.Labels.French + "-----" + Run(r.Labels.French));
                    return copy;
                }).ToList();
        }

        /// <summary>The host program's name as the report validations of BusinessObjectsERS (beside the host) expect it.</summary>
        static string HostName()
        {
            return (string)Assembly.ReflectionOnlyLoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BusinessObjectsERS.dll"))
            .GetType("BusinessObjects.ERS.CommonValidation").GetField("H2KApplicationName", BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue();
        }

        /// <summary>The run part of a results label ("Base Case" of "House with ...-----Base Case").</summary>
        static string Run(string label) => label.Split(new[] { "-----" }, StringSplitOptions.None).Last();

        /// <summary>Shows the program's options or results screen in a ScreenLoader, set up from the house, until closed.</summary>
        public static void ShowScreen(IProgram program, ScreenLoader.Screens screen, HouseFile house, LanguageOptions language)
        {
            var loader = new ScreenLoader();
            loader.SetLanguage(language);
            loader.SetUnits(house.UiUnits == "Metric" ? unit_classes.METRIC : unit_classes.Imperial);
            loader.SetBuildingType(house.House.Specifications.BuildingType);
            loader.SetYearBuilt((short)house.House.Specifications.YearBuilt.Value);
            loader.SetClientRegion(house.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory);
            loader.LoadScreen(program, screen);
            loader.btnOK.Visible = false;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            panel.Controls.AddRange(new Control[] { loader, ok });
            using (var form = new Form { Text = program.EnglishName + " - " + screen, AutoSize = true, AcceptButton = ok, StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.Add(panel);
                form.FormClosing += (s, e) => loader.OnKillFocus();
                form.ShowDialog();
            }
        }

        /// <summary>The update list url from the host's settings; a relative path is taken from the host's folder.</summary>
        public static string UpdatesUrl()
        {
            string url = ConfigurationManager.AppSettings["UpdatesUrl"];
            return Uri.IsWellFormedUriString(url, UriKind.Absolute) ? url : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, url));
        }

        /// <summary>The update dialog listing what is installed: the SDK and the loaded programs.</summary>
        public static UpdatesDialog InstalledModules()
        {
            var dialog = new UpdatesDialog();
            dialog.AddCurrent(new VersionedModule { Id = typeof(ProgramSDK).Namespace, Name = ProgramSDK.Name, Version = ProgramSDK.SdkVersion });
            dialog.AddCurrentList(ProgramManager.Programs);
            return dialog;
        }

        /// <summary>
        /// Checks the installed modules against the update list at url. The dialog shows itself when there is something to
        /// list; this waits for it, or gives up after a while when it does not come.
        /// </summary>
        public static void CheckForUpdates(UpdatesDialog dialog, string url)
        {
            int errors = HouseFile.Errors.Count;
            bool closed = false;
            dialog.FormClosed += (s, e) => closed = true;
            dialog.CheckForUpdates(url);
            for (DateTime end = DateTime.Now.AddSeconds(20); !closed && HouseFile.Errors.Count == errors && DateTime.Now < end; Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            HouseFile.Errors.Skip(errors).ToList().ForEach(e => Console.WriteLine(e));
        }
    }
}

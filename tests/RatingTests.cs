/*
 * Tests the ErsProgram rating program as the host loads and runs it. Every test starts from a
 * freshly loaded copy of the example house file. Program copies the program's assembly into a
 * Programs folder beside the tests and then asks the host to load it for that house. Most tests
 * then either call the host's Rate or call GetStandardOperatingConditions, Simulate and
 * GetHousesToCalculate in that order, reading the house list by position. Other tests drive the
 * options and results screens through a ScreenLoader, restore the program element saved on a rated
 * house, and run the update check against an example updates file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using Xunit;
using static Host.Host;

namespace ERS.Tests
{
    // The rating program driven through the host stand-in's own steps, on the example house of the README.
    public class RatingTests
    {
        /// <summary>
        /// Walks up from the test output directory to the file system root and returns the path in
        /// the first directory that has an examples folder holding the named file. This lets the
        /// tests run from any build output depth without copying the examples.
        /// </summary>
        static string Example(string name)
        {
            // The search starts with the base directory itself, so an examples folder placed right
            // in the output directory wins over any further up.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, "examples", name))) return Path.Combine(dir.FullName, "examples", name);
            }
            // Reached only after the root's Parent is null; the exception carries just the bare
            // name, not the directories searched.
            throw new FileNotFoundException(name);
        }

        /// <summary>
        /// Loads a new HouseFile on every call, so one test's edits to components or stored results
        /// never reach another test. A failed Load fails the calling test here rather than later on
        /// a missing component.
        /// </summary>
        static HouseFile House()
        {
            var house = new HouseFile();
            Assert.True(house.Load(Example("house.h2k")));
            return house;
        }

        /// <summary>
        /// Folder under the test output directory where Program places the rating program's
        /// assembly for the host to find.
        /// </summary>
        static readonly string programs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Programs");

        // As the host loads it: ErsProgram from Programs/ beside the host (here, the tests), with the house's saved options.
        static ErsProgram Program(HouseFile house)
        {
            // The copy keeps the assembly's own file name.
            string ers = Path.Combine(programs, Path.GetFileName(typeof(ErsProgram).Assembly.Location));
            // The copy happens only when the file is absent, so a copy left by an earlier call or
            // an earlier run is reused as it stands.
            if (!File.Exists(ers))
            {
                Directory.CreateDirectory(programs);
                File.Copy(typeof(ErsProgram).Assembly.Location, ers);
            }
            return (ErsProgram)LoadProgram(house);
        }

        /// <summary>
        /// Searches every descendant, not just direct children, and takes the first match. With no
        /// match, indexing the empty array throws. A control of another type fails the cast.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        [Fact]
        public void ErsIsFoundInProgramsAndTheSavedOptionsAreLoaded()
        {
            ErsProgram program = Program(House());
            // The host's program list must hold an entry for the rating program's class once
            // Program has run.
            Assert.Contains(ProgramManager.Programs, p => p.Class == ErsClass);
            // This value comes from the options saved in the example house, not from the program's
            // defaults.
            Assert.Equal(1, program.ErsOptions.Main.Vermiculite.Code);
            Assert.IsType<ErsProgram>(ProgramManager.CreateInstance(ErsClass));
        }

        [Fact]
        public void HouseWithoutHotWaterStopsAtThePrecheck()
        {
            HouseFile house = House();
            // Removes the first hot water component; the rest of the house is left as loaded.
            house.RemoveComponent(house.GetComponentsByType<HotWater>()[0]);
            var log = new StringWriter();
            // Rate returns null when the precheck refuses the house, and the reason goes to the
            // writer passed in.
            Assert.Null(Rate(Program(house), house, log));
            Assert.Contains("Error: please define domestic hot water", log.ToString());
        }

        [Fact]
        public void StandardOperatingConditionsSetThermostatsAndFanSchedules()
        {
            HouseFile house = House();
            // Setting 23 on the user's house shows that the standard conditions replace it with 21
            // rather than copying it.
            house.House.Temperatures.MainFloors.DaytimeHeatingSetPoint = 23M;
            HouseFile soc = Program(house).GetStandardOperatingConditions(house);
            Assert.Equal("SOC", soc.House.Code);
            Assert.True(soc.Application.SimulationSettings.UpgradeCategories);
            var temperatures = soc.House.Temperatures;
            // Order checked: main floor daytime heating, nighttime heating, setback duration,
            // cooling, then basement heating.
            Assert.Equal(new[] { 21M, 18M, 8M, 25M, 19M }, new[] { temperatures.MainFloors.DaytimeHeatingSetPoint, temperatures.MainFloors.NighttimeHeatingSetPoint,
                temperatures.MainFloors.NighttimeSetbackDuration, temperatures.MainFloors.CoolingSetPoint, temperatures.Basement.HeatingSetPoint });
            var fans = soc.House.Ventilation.SupplementalVentilatorList;
            // The supplemental ventilators come from the example house; only their schedules and
            // the first one's exhaust flow are checked.
            Assert.Equal(new[] { 56.53M, 72M, 72M }, fans.Select(f => f.OperationSchedule.Value));
            Assert.Equal(38M, fans[0].ExhaustFlowrate);
        }

        [Fact]
        public void ReferenceHouseGetsTheZoneValuesAndAClampedWindowRatio()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            HouseFile soc = program.GetStandardOperatingConditions(house);
            // Both houses are simulated before the house list is built, as every test here that
            // reads that list does.
            Simulate(house, soc);
            List<HouseFile> houses = program.GetHousesToCalculate(soc);
            // The list order is fixed; index 3 is the reference house and index 4 the user's
            // house, which the later checks rely on.
            Assert.Equal(new[] { "HOC", "HCV", "ROC", "Reference", "UserHouse" }, houses.Select(h => h.House.Code));
            HouseFile reference = houses[3];
            // 4500 degree-days: zone 6.
            Assert.Equal("2403801000", reference.GetComponentsByType<Ceiling>()[0].Construction.CeilingType.Code);
            Assert.Equal(3.08M, reference.GetComponentsByType<Wall>()[0].Construction.Type.RValue);
            Assert.Equal(2.5M, reference.GetComponentsByType<NaturalAirInfiltration>()[0].Specifications.BlowerTest.AirChangeRate);
            // Only ranges are checked for the user's window-to-wall ratio and the reference
            // house's ratio, not exact values.
            Assert.InRange(program.ErsResults.RefHse.theHouseFDWR.Value, 0.10M, 0.11M);
            Assert.InRange(program.ErsResults.RefHse.theRefHseFDWR.Value, 0.17M, 0.22M);

            // A ground heat pump's load goes to the reference house's furnace; the user's own furnace keeps its capacity.
            // Each basement slab of the reference house gets its own insulation.
            house = House();
            // The loaded basement gets a heated floor so its slab can be compared with an unheated
            // one.
            house.GetComponentsByType<Basement>()[0].Floor.Construction.HeatedFloor = true;
            // A second basement, labelled only, is added under the next free id; it is saved with
            // no parent.
            house.SaveComponent(new Basement { Id = house.NextId, Label = "Unheated" }, null);
            // Code "1" marks a capacity of 20 given by the user; the reference house is expected
            // to change the code, while the user's house keeps both.
            house.House.HeatingCooling.Type1.Furnace.Specifications.OutputCapacity = new CodeTextAndValue("1", "User specified", "Spécifié", 20M);
            house.House.HeatingCooling.Type2.GroundHeatPump = new HeatPump();
            program = Program(house);
            soc = program.GetStandardOperatingConditions(house);
            Simulate(house, soc);
            houses = program.GetHousesToCalculate(soc);
            Assert.Equal("2", houses[3].House.HeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Code);
            Assert.Null(houses[3].House.HeatingCooling.Type2?.GroundHeatPump);
            Assert.Equal(20M, houses[4].House.HeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Value);
            Assert.Equal("1", houses[4].House.HeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Code);
            // Slab R-values in component order, so the heated, loaded basement comes first and the
            // added, unheated one second.
            var slabs = houses[3].GetComponentsByType<Basement>().Select(b => b.Floor.Construction.AddedToSlab.RValue).ToList();
            Assert.True(slabs[0] > slabs[1]);

            // A solar water heater with a gas backup: the reference house heats with the backup's standard values, and the user's own backup keeps its rating.
            house = House();
            HotWater hotWater = house.GetComponentsByType<HotWater>()[0];
            // The house's own heater becomes the backup, and a solar collector system takes the
            // primary slot.
            hotWater.Secondary = hotWater.Primary;
            hotWater.Primary = new HotWaterComponent { EnergySource = DhwEnergySources.Solar, TankType = DhwTankTypeSolar.SolarCollectorSystem, Solar = new SolarHotWater() };
            program = Program(house);
            soc = program.GetStandardOperatingConditions(house);
            Simulate(house, soc);
            houses = program.GetHousesToCalculate(soc);
            // The reference house's primary energy factor differs from the user's backup, which
            // keeps its own 0.57.
            Assert.Equal(0.5943M, houses[3].GetComponentsByType<HotWater>()[0].Primary.EnergyFactor.Value);
            Assert.Equal(0.57M, houses[4].GetComponentsByType<HotWater>()[0].Secondary.EnergyFactor.Value);
        }

        [Fact]
        public void RatingIsTheStoredConsumptionLessRenewables()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            HouseFile rated = Rate(program, house, TextWriter.Null);
            // The house's own base results are those stored with no house code and type Base.
            Results stored = house.AllResults.First(r => r.HouseCode == null && r.Type.Code == "Base");
            // Consumption here is electricity plus gas, plus photovoltaic energy used, minus
            // photovoltaic energy available. For example, 80.2 + 50.1 + 3 − 4 = 129.3, which
            // rounds to 129.
            decimal expected = stored.Annual.Consumption.Electrical.TotalInGigaJoules + stored.Annual.Consumption.NaturalGas.TotalInGigaJoules
                + stored.Monthly.Load.PhotoVoltaicUtilized.Annual - stored.Monthly.Load.PhotoVoltaicAvailable.Annual;
            Assert.Equal(Math.Round(expected), program.ErsResults.Tsv.ERSRating.Value);
            Assert.Equal(97, program.ErsResults.Tsv.ERSRefHouseRating.Value);
            // Distinct codes sorted ordinally; the rated file also carries SOC results, which the
            // house list of five does not include.
            Assert.Equal(new[] { "HCV", "HOC", "ROC", "Reference", "SOC", "UserHouse" }, rated.AllResults.Select(r => r.HouseCode).Distinct().OrderBy(c => c, StringComparer.Ordinal));

            // On a French system: the ruleset version is still read.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = LanguageOptions.French.CultureInfo;
            try
            {
                // The program is loaded from the house already rated above, but it rates a fresh
                // copy. In French the decimal separator is a comma, and the test checks that the
                // version and rating still come out the same.
                program = Program(house);
                Rate(program, House(), TextWriter.Null);
                Assert.Equal(1.0M, program.ErsResults.Tsv.RulesetVer.Value);
                Assert.Equal(Math.Round(expected), program.ErsResults.Tsv.ERSRating.Value);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = ui;
            }

            // A house of 300 m³ or less that uses far less energy than its reference, with the same heat loss: the top tier.
            house = House();
            // 280 is below the 300 m³ bound the test name's tier depends on.
            house.House.NaturalAirInfiltration.Specifications.House.Volume = 280M;
            // The stored reference results of the loaded file are edited in place: same heat loss
            // as the user's house, and a consumption of 400.
            Results reference = house.AllResults.First(r => r.HouseCode == "Reference");
            reference.Annual.HeatLoss.Total = stored.Annual.HeatLoss.Total;
            reference.Annual.Consumption.Total = 400M;
            program = Program(house);
            Rate(program, house, TextWriter.Null);
            Assert.Equal(5, program.ErsResults.Tsv.EnergyPerformanceTier.Value);
        }

        [Fact]
        public void OptionsScreenAddsATabAndWritesWhatTheUserTypes()
        {
            ErsProgram program = Program(House());
            var loader = new ScreenLoader();
            // The options screen is loaded into the loader before the loader is put on a form.
            loader.LoadScreen(program, ScreenLoader.Screens.Options);
            using (var form = new Form())
            {
                form.Controls.Add(loader);
                // The form is shown so the loader's controls have window handles while the test
                // sets them.
                form.Show();
                // Each change goes straight through to ErsOptions, with no save step, as the
                // asserts read the options right after typing.
                Find<CheckBox>(loader, "chkHOC").Checked = true;
                var tabs = Find<TabControl>(loader, "tabsERS");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tabHOC");
                Find<TextBox>(loader, "txtOccupants").Text = "5";
                Assert.True(program.ErsOptions.Main.ApplyHouseholdOperatingConditions);
                Assert.Equal(5, program.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants);
            }
        }

        [Fact]
        public void ResultsScreenShowsTheRatingAndSwitchesLanguage()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            Rate(program, house, TextWriter.Null);
            var loader = new ScreenLoader();
            // English is set before loading so the first label texts are the English ones.
            loader.SetLanguage(LanguageOptions.English);
            loader.LoadScreen(program, ScreenLoader.Screens.Results);
            // 129 is the rounded rating of the example house.
            Assert.Equal("129", Find<TextBox>(loader, "txtRating").Text);
            Assert.Equal("ERS rating", Find<Label>(loader, "labelRating").Text);
            loader.SetLanguage(LanguageOptions.French);
            // Switching language relabels the already loaded screen, including the results list
            // rows.
            Assert.Contains(Find<ListView>(loader, "BaseResultsListView").Items.Cast<ListViewItem>(), i => i.Text.StartsWith("Maison référence"));
            Assert.Equal("Cote SCE", Find<Label>(loader, "labelRating").Text);
            // The test ends in English, the language it started by setting.
            loader.SetLanguage(LanguageOptions.English);
        }

        [Fact]
        public void ProgramElementRestoresOptionsAndResultsAndANewerOneIsRefused()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            program.ErsOptions.Main.ApplyHouseholdOperatingConditions = true;
            program.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants = 5;
            HouseFile rated = Rate(program, house, TextWriter.Null);
            // The program element stored on the rated house restores both the options set before
            // rating and the results.
            var loaded = (ErsProgram)ProgramManager.LoadInstance(rated.Program);
            Assert.Equal(5, loaded.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants);
            Assert.Equal(program.ErsResults.Tsv.UGRERSRating.Value, loaded.ErsResults.Tsv.UGRERSRating.Value);
            // With the element's major version raised to 99, LoadInstance returns null instead of
            // a program.
            rated.Program.Element("Version").SetAttributeValue("major", 99);
            Assert.Null(ProgramManager.LoadInstance(rated.Program));
        }

        [Fact]
        public void RemodelWindowAirConditionersReachTheRecord()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            // The value "2;3" ends up as 2 in ACWINDESTAR and 3 in ACWINDNUM, and also switches on
            // portable air conditioning in the options.
            program.SetParameter("ERS Remodel Window AC", "2;3");
            Rate(program, house, TextWriter.Null);
            Assert.True(program.ErsOptions.AtypicalElectricalLoads.PortableAirConditioning);
            Assert.Equal(new[] { 2, 3 }, new[] { program.ErsResults.Tsv.ACWINDESTAR.Value, program.ErsResults.Tsv.ACWINDNUM.Value });
        }

        [Fact]
        public void UpdateCheckListsNewerNewAndDeprecatedModules()
        {
            // Called only so the rating program's assembly sits in the Programs folder before the
            // installed modules are listed.
            Program(House());
            UpdatesDialog dialog = InstalledModules();
            var rows = new List<string>();
            // The rows are read once the dialog is shown, each as name|second column|third column,
            // and then the dialog is closed so the check can return.
            dialog.Shown += (s, e) =>
            {
                rows = Find<ListView>(dialog, "listUpdates").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text).ToList();
                dialog.Close();
            };
            // The check completes on a pool thread rather than through the test runner's busy context.
            SynchronizationContext runner = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            // The example updates file is compared with the installed modules while no
            // synchronization context is set; the runner's context is put back right after.
            CheckForUpdates(dialog, Example("updates.xml"));
            SynchronizationContext.SetSynchronizationContext(runner);
            // One newer module, one not installed (blank second column), and one marked
            // Deprecated.
            Assert.Equal(new[] { "EnerGuide Rating System|1.0.0|1.1.0", "Ontario Reference House| |1.0", "Program SDK|1.0|Deprecated" }, rows);
            string written = Path.GetTempFileName();
            // The written file must list, by id, the SDK module and the rating program's class in
            // that order.
            Assert.True(dialog.WriteUpdateXml(written));
            Assert.Equal(new[] { "ca.pelleria.gc.VELVARIX.ProgramSDK", ErsClass }, XDocument.Load(written).Descendants("Module").Select(m => (string)m.Attribute("id")));
            // The temporary file is removed only when the asserts before it pass.
            File.Delete(written);
        }

        [Fact]
        public void HouseholdAndReducedConditionsAreLaidOverTheStandardOnes()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            // Household options change occupants and daytime heating; reduced options change the
            // clothes dryer and the shower heads.
            program.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants = 5;
            program.ErsOptions.HouseholdOperatingConditions.Thermostat.HeatingDaytime = 22M;
            program.ErsOptions.ReducedOperatingConditions.ApplianceConsumption.ClothesDryer = 500M;
            program.ErsOptions.ReducedOperatingConditions.HotWater.AreShowerHeadsReducedRate = true;
            HouseFile soc = program.GetStandardOperatingConditions(house);
            Simulate(house, soc);
            List<HouseFile> houses = program.GetHousesToCalculate(soc);
            HouseFile hoc = houses[0], hcv = houses[1], roc = houses[2];
            // The 5 occupants are split into 2 adults and 3 children in the household house.
            Assert.Equal(new[] { 2, 3 }, new int[] { hoc.House.BaseLoads.Occupancy.Adults.Occupants, hoc.House.BaseLoads.Occupancy.Children.Occupants });
            // Only the household house takes the 22 set in the options; the other two keep the
            // standard 21.
            Assert.Equal(new[] { 22M, 21M, 21M }, new[] { hoc, hcv, roc }.Select(h => h.House.Temperatures.MainFloors.DaytimeHeatingSetPoint));
            Assert.Equal(500M, roc.House.BaseLoads.ElectricalUsage.ClothesDryer.RatedValue.Value);
            // Reduced-rate shower heads give a low flow shower only in the reduced house; the
            // household house keeps the standard flow.
            Assert.Equal(BaseShowerFlowRates.LowFlow.Code, roc.House.BaseLoads.WaterUsage.Shower.FlowRate.Code);
            Assert.Equal(BaseShowerFlowRates.Standard.Code, hoc.House.BaseLoads.WaterUsage.Shower.FlowRate.Code);
        }

        [Fact]
        public void ReferenceZoneComesFromTheUserDegreeDaysWhenGiven()
        {
            HouseFile house = House();
            ErsProgram program = Program(house);
            // The user's 7500 degree-days are used instead of the weather file's value when
            // picking the reference zone.
            program.ErsOptions.ReferenceHouse.userHDD = 7500;
            HouseFile soc = program.GetStandardOperatingConditions(house);
            Simulate(house, soc);
            HouseFile reference = program.GetHousesToCalculate(soc)[3];
            // Zone 8, though the weather file gives 4500 degree-days (zone 6).
            Assert.Equal("2403d01000", reference.GetComponentsByType<Ceiling>()[0].Construction.CeilingType.Code);
            Assert.Equal(3.85M, reference.GetComponentsByType<Wall>()[0].Construction.Type.RValue);
        }
    }
}

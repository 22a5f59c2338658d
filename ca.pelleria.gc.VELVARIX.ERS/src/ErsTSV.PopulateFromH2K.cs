/*
 * Fills an ErsTSV from a batch of simulated house files. PopulateFromH2K first sorts the houses
 * into fields by the code on each house's first result, then builds upgraded copies of the SOC and
 * HCV houses and loads the program's options. It copies base and upgrade component lists out of
 * the SOC house and picks the Results sets for the base, upgrade, HOC, HCV and Reference figures,
 * where two flags decide whether the SOC or the ROC house supplies the base and upgrade figures.
 * The upgrade lists declared here stay empty until this method runs. Two helpers compute pony-wall
 * areas for basements and walkouts from their measurements.
 */
using System.Collections.Generic;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using CeilingComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using DoorComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using FloorComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using FoundationComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using GenerationComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using NaturalAirInfiltrationComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using VentilationComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using WallComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using WindowComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;

namespace ca.pelleria.gc.VELVARIX.ERS

// ERS Output TSV Files - Generating the TSV

{
    public partial class ErsTSV
    {
        private ErsResults ErsRes = new ErsResults();

        /// <summary>
        /// PopulateFromH2K keeps this default options object when the loaded program instance is
        /// null.
        /// </summary>
        private ErsOptions options = new ErsOptions();

        private ErsProgram ersProgram = new ErsProgram();

        /// <summary>
        /// These lists start empty so they are non-null before PopulateFromH2K replaces each one
        /// with the SOC house's upgrades of that type.
        /// </summary>
        private List<HotWater> HotWaterUpgradeList = new List<HotWater>();

        private List<HeatingCooling> HeatingCoolingUpgradeList = new List<HeatingCooling>();

        private List<VentilationComponents.Ventilation> VentilationUpgradeList = new List<VentilationComponents.Ventilation>();

        private List<DoorComponents.Door> DoorUpgradeList = new List<DoorComponents.Door>();

        private List<WindowComponents.Window> WindowUpgradeList = new List<WindowComponents.Window>();

        /// <summary>
        /// Every house in resultHouses needs at least one result, because the switch reads
        /// AllResults[0] without a check. After the sorting loop, socHouse, ventHouse and Reference
        /// must be non-null, either from this list or left over from an earlier call, since each
        /// one is dereferenced without a check. When two houses share a code, the later one
        /// replaces the earlier.
        /// </summary>
        public void PopulateFromH2K(List<HouseFile> resultHouses, bool useRocHouse, bool useRocUpgradeHouse)
        {
            // Starts below zero, so the first house with an unrecognised code and a total of zero
            // or more always becomes Reference.
            decimal totalConsumptionGJ = -1.0M;

            // Get the results in object model by House Code.                         ----------------------------------
            foreach (HouseFile house in resultHouses)
            {
                switch (house.AllResults[0].HouseCode)
                {
                        //Get all sorts of houses, results and reference
                    case "HOC":
                        hocHouse = house;
                        break;
                    case "ROC":
                        rocHouse = house;
                        break;
                    case "Reference":
                        Reference = house;
                        break;
                    case "SOC":
                        socHouse = house;
                        break;
                    case "HCV":
                        ventHouse = house;
                        break;
                    // Houses coded UserHouse fill no field and take no part in choosing Reference.
                    case "UserHouse":
                        break;
                    // Every other code competes for Reference, and the highest annual total wins;
                    // for example, totals of 120, 150 and 140 leave the house with 150. Both this
                    // branch and the "Reference" case write Reference, so the last write in list
                    // order stands. An unrecognised house that comes after the "Reference" house
                    // replaces it whenever its total beats the best seen so far among unrecognised
                    // houses.
                    default:
                        if (house.AllResults[0].Annual.Consumption.Total > totalConsumptionGJ)
                        {
                            Reference = house;
                            totalConsumptionGJ = (house.AllResults[0].Annual.Consumption.Total);
                        }
                        break;
                }
            }

            // Create Upgrade House from Base House
            socUpgradeHouse = socHouse.GetUpgradedHouse();
            ventUpgradeHouse = ventHouse.GetUpgradedHouse();

            // The cast throws if the loaded instance is not an ErsProgram. A null instance leaves
            // options unchanged.
            var curProgram = (ErsProgram)ProgramManager.LoadInstance(socHouse.Program);
            if (curProgram != null)
            {
                options = (ErsOptions)curProgram.Options;
            }

            //Get the result components from object model by type. ----------------------------------------------
            HotWaterBaseList = socHouse.GetComponentsByType<HotWater>();
            HeatingCoolingBaseList = socHouse.GetComponentsByType<HeatingCooling>();
            HouseBaseList = socHouse.GetComponentsByType<House>();
            WindowBaseList = socHouse.GetComponentsByType<WindowComponents.Window>();
            DoorBaseList = socHouse.GetComponentsByType<DoorComponents.Door>();
            NaturalAirInfiltrationBaseList = socHouse.GetComponentsByType<NaturalAirInfiltrationComponents.NaturalAirInfiltration>();
            VentilationBaseList = socHouse.GetComponentsByType<VentilationComponents.Ventilation>();
            FloorBaseList = socHouse.GetComponentsByType<FloorComponents.Floor>();
            BasementBaseList = socHouse.GetComponentsByType<FoundationComponents.Basement>();
            WalkoutBaseList = socHouse.GetComponentsByType<FoundationComponents.Walkout>();
            CeilingBaseList = socHouse.GetComponentsByType<Ceiling>();
            WallBaseList = socHouse.GetComponentsByType<WallComponents.Wall>();
            CrawlspaceBaseList = socHouse.GetComponentsByType<FoundationComponents.Crawlspace>();
            SlabBaseList = socHouse.GetComponentsByType<FoundationComponents.Slab>();
            VentilatorObjectsBaseList = socHouse.GetComponentsByType<VentilationComponents.VentilatorObjects>();
            TemperaturesBaseList = socHouse.GetComponentsByType<Temperatures>();
            GenerationBaseList = socHouse.GetComponentsByType<GenerationComponents.Generation>();
            FoundationBaseList = socHouse.GetComponentsByType<FoundationComponents.Foundation>();

            //Get the upgrade components from the object model by type. -----------------------------------------
            HotWaterUpgradeList = socHouse.GetUpgradesByType<HotWater>();
            HeatingCoolingUpgradeList = socHouse.GetUpgradesByType<HeatingCooling>();
            VentilationUpgradeList = socHouse.GetUpgradesByType<VentilationComponents.Ventilation>();
            DoorUpgradeList = socHouse.GetUpgradesByType<DoorComponents.Door>();
            WindowUpgradeList = socHouse.GetUpgradesByType<WindowComponents.Window>();
            NaturalAirInfiltrationUpgradeList = socHouse.GetUpgradesByType<NaturalAirInfiltrationComponents.NaturalAirInfiltration>();
            WallUpgradeList = socHouse.GetUpgradesByType<WallComponents.Wall>();
            CeilingUpgradeList = socHouse.GetUpgradesByType<CeilingComponents.Ceiling>();
            GenerationUpgradeList = socHouse.GetUpgradesByType<GenerationComponents.Generation>();
            FloorUpgradeList = socHouse.GetUpgradesByType<FloorComponents.Floor>();
            FoundationUpgradeList = socHouse.GetUpgradesByType<FoundationComponents.Foundation>();
            BasementUpgradeList = socHouse.GetUpgradesByType<FoundationComponents.Basement>();
            WalkoutUpgradeList = socHouse.GetUpgradesByType<FoundationComponents.Walkout>();

            // Reference House list Model
            HotWaterReferenceList = Reference.GetComponentsByType<HotWater>();

            // Fresh Results objects give every slot a value, so a result type missing from the
            // chosen house leaves an empty Results rather than a value from an earlier call.
            socResultBase = new Results();
            socResultUpgrade = new Results();
            socResultCeilings = new Results();
            socResultCeilingsCathedralFlat = new Results();
            socResultWalls = new Results();
            socResultFoundation = new Results();
            socResultExposedFloors = new Results();
            socResultWindows = new Results();
            socResultDoors = new Results();
            socResultAirTightness = new Results();
            socResultHeating = new Results();
            socResultCooling = new Results();
            socResultHotWater = new Results();
            socResultVentilation = new Results();
            socResultGeneration = new Results();
            hocResultBase = new Results();
            hocResultUpgrade = new Results();
            hocResultCeilings = new Results();
            hocResultCeilingsCathedralFlat = new Results();
            hocResultWalls = new Results();
            hocResultFoundation = new Results();
            hocResultExposedFloors = new Results();
            hocResultWindows = new Results();
            hocResultDoors = new Results();
            hocResultAirTightness = new Results();
            hocResultHeating = new Results();
            hocResultCooling = new Results();
            hocResultHotWater = new Results();
            hocResultVentilation = new Results();
            hocResultGeneration = new Results();
            refResultBase = new Results();

            //SOC Base (Original Design) Results --------------------------
            var houseFile = ((useRocHouse) ? rocHouse : socHouse);
            if( (houseFile != null) && (houseFile.AllResults != null))
            {
                socResultBase = houseFile.AllResults.Where(r => r.Type == ResultsType.Base).FirstOrDefault();
            }

            //SOC and ROC Upgrade Results ---------------------------------
            var houseFileUpgrade = ((useRocUpgradeHouse) ? rocHouse : socHouse);
            if ((houseFileUpgrade != null) && (houseFileUpgrade.AllResults != null))
            {
                foreach (Results results in houseFileUpgrade.AllResults)
                {
                    // Codes not listed here, Base among them, are ignored, and a code that appears
                    // twice keeps the later Results.
                    switch (results.Type.Code)
                    {
                        case "AllUpgrades":
                            socResultUpgrade = results;
                            break;
                        case "Ceilings":
                            socResultCeilings = results;
                            break;
                        case "CeilingsCathedralFlat":
                            socResultCeilingsCathedralFlat = results;
                            break;
                        case "Walls":
                            socResultWalls = results;
                            break;
                        case "Foundation":
                            socResultFoundation = results;
                            break;
                        case "Floors":
                            socResultExposedFloors = results;
                            break;
                        case "WindowsAll":
                            socResultWindows = results;
                            break;
                        case "Doors":
                            socResultDoors = results;
                            break;
                        case "AirTightness":
                            socResultAirTightness = results;
                            break;
                        case "Heating":
                            socResultHeating = results;
                            break;
                        case "Cooling":
                            socResultCooling = results;
                            break;
                        case "HotWater":
                            socResultHotWater = results;
                            break;
                        case "Ventilation":
                            socResultVentilation = results;
                            break;
                        case "Generation":
                            socResultGeneration = results;
                            break;
                    }
                }
            }

            //HOC Results ------------------------------------------
            if ((hocHouse != null) && (hocHouse.AllResults != null))
            {
                foreach (var results in hocHouse.AllResults)
                {
                    switch (results.Type.Code)
                    {
                        // Unlike the SOC switch, this one also takes the Base result.
                        case "Base":
                            hocResultBase = results;
                            break;
                        case "AllUpgrades":
                            hocResultUpgrade = results;
                            break;
                        case "Ceilings":
                            hocResultCeilings = results;
                            break;
                        case "CeilingsCathedralFlat":
                            hocResultCeilingsCathedralFlat = results;
                            break;
                        case "Walls":
                            hocResultWalls = results;
                            break;
                        case "Foundation":
                            hocResultFoundation = results;
                            break;
                        case "Floors":
                            hocResultExposedFloors = results;
                            break;
                        case "WindowsAll":
                            hocResultWindows = results;
                            break;
                        case "AirTightness":
                            hocResultAirTightness = results;
                            break;
                        case "Doors":
                            hocResultDoors = results;
                            break;
                        case "Heating":
                            hocResultHeating = results;
                            break;
                        case "Cooling":
                            hocResultCooling = results;
                            break;
                        case "HotWater":
                            hocResultHotWater = results;
                            break;
                        case "Ventilation":
                            hocResultVentilation = results;
                            break;
                        case "Generation":
                            hocResultGeneration = results;
                            break;
                    }
                }
            }

            //Ventilator Results -------------------------------------
            if ((ventHouse != null) && (ventHouse.AllResults != null))
            {
                // These two fields get no fresh Results beforehand, so either one becomes null
                // when the HCV house has no result of that type.
                ventResultBase = ventHouse.AllResults.Where(r => r.Type == ResultsType.Base).FirstOrDefault();
                ventResultUpgrade = ventHouse.AllResults.Where(s => s.Type == ResultsType.AllUpgrades).FirstOrDefault();
            }

            // Reference House Results -------------------------
            if ((Reference != null) && (Reference.AllResults != null))
            { 
                // refResultBase becomes null when the Reference house has no Base result.
                refResultBase = Reference.AllResults.Where(r => r.Type == ResultsType.Base).FirstOrDefault();
            }
        }

        /// <summary>
        /// A rectangular floor uses 2 × (Length + Width) as its perimeter, otherwise the stored
        /// Perimeter is used. That perimeter times PonyWallHeight gives the area; for example, 10
        /// by 8 gives 36, and a height of 1.2 gives 43.2. A zero pony-wall height gives zero area.
        /// </summary>
        private decimal GetBasementPonyWallArea(FoundationComponents.Basement b)
        {
            decimal perimeter = 0.0M;

            if (b.Floor.Measurements.IsRectangular)
            {
                perimeter = ((b.Floor.Measurements.Length) + (b.Floor.Measurements.Width)) * 2;
            }
            else { perimeter = b.Floor.Measurements.Perimeter; }

            var area = perimeter * b.Wall.Measurements.PonyWallHeight;

            return area;
        }

        /// <summary>
        /// Multiplies D5 by twice the sum of L1 and L2, with no rectangular check as in the
        /// basement case. For example, D5 of 0.5 with L1 of 10 and L2 of 8 gives 0.5 × 18 × 2 = 18.
        /// </summary>
        private decimal GetWalkoutPonyWallArea(FoundationComponents.Walkout w)
        {
            var area = ( (w.Measurements.D5) * (w.Measurements.L1 + w.Measurements.L2) * 2);

            return area;
        }
    }
}

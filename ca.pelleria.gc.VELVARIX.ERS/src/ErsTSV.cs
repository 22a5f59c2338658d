/*
 * Declares the private state of the partial class ErsTSV: house files for several variants,
 * Results grouped under soc, hoc, ref and vent prefixes, and component lists split into base and
 * upgrade groups. No field has an initializer, so every house file, result and list is null until
 * a method of the class assigns it. These declarations hold data only and run no logic.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Security.Cryptography;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public partial class ErsTSV
    {
        /// <summary>
        /// Each HouseFile is an independent reference, and no declaration links one to another.
        /// </summary>
        private HouseFile socHouse;
        private HouseFile rocHouse;
        private HouseFile hocHouse;
        private HouseFile Reference;
        private HouseFile socUpgradeHouse;
        private HouseFile ventHouse;
        private HouseFile ventUpgradeHouse;

        /// <summary>
        /// Fifteen soc results are declared: a base, an upgrade, and one per component category
        /// from ceilings through generation. Each is its own field, even though one statement
        /// declares them all.
        /// </summary>
        private Results socResultBase, socResultUpgrade, socResultCeilings,
            socResultCeilingsCathedralFlat,socResultWalls,
            socResultFoundation, socResultExposedFloors,socResultWindows, 
            socResultDoors,socResultAirTightness, socResultHeating,
            socResultCooling, socResultHotWater, socResultVentilation,
            socResultGeneration;

        /// <summary>
        /// The hoc set repeats the soc set name for name, again fifteen fields.
        /// </summary>
        private Results hocResultBase, hocResultUpgrade, hocResultCeilings,
            hocResultCeilingsCathedralFlat, hocResultWalls,
            hocResultFoundation, hocResultExposedFloors, hocResultWindows,
            hocResultDoors, hocResultAirTightness, hocResultHeating,
            hocResultCooling, hocResultHotWater, hocResultVentilation,
            hocResultGeneration;

        /// <summary>
        /// The Reference house file has only a base result.
        /// </summary>
        private Results refResultBase; 
        /// <summary>
        /// The vent pair has a base and an upgrade result, alongside ventHouse and
        /// ventUpgradeHouse.
        /// </summary>
        private Results ventResultBase, ventResultUpgrade; 

        /// <summary>
        /// Base lists cover eighteen component types, and hot water is the only type that also has
        /// a reference list.
        /// </summary>
        private List<HotWater> HotWaterBaseList, HotWaterReferenceList;
        private List<HeatingCooling> HeatingCoolingBaseList;
        private List<House> HouseBaseList;
        private List<Window> WindowBaseList;
        private List<Door> DoorBaseList;
        private List<NaturalAirInfiltration> NaturalAirInfiltrationBaseList;
        private List<Ventilation> VentilationBaseList;
        private List<Floor> FloorBaseList;
        private List<Basement> BasementBaseList;
        private List<Walkout> WalkoutBaseList;
        private List<Ceiling> CeilingBaseList;
        private List<Wall> WallBaseList;
        private List<Crawlspace> CrawlspaceBaseList;
        private List<Slab> SlabBaseList;
        private List<VentilatorObjects> VentilatorObjectsBaseList;
        private List<Temperatures> TemperaturesBaseList;
        private List<Generation> GenerationBaseList;
        private List<Foundation> FoundationBaseList;

        /// <summary>
        /// Upgrade lists exist for only eight of those types, with none for windows, doors, heating
        /// and cooling, hot water or ventilation.
        /// </summary>
        private List<NaturalAirInfiltration> NaturalAirInfiltrationUpgradeList;
        private List<Wall> WallUpgradeList;
        private List<Ceiling> CeilingUpgradeList;
        private List<Generation> GenerationUpgradeList;
        private List<Floor> FloorUpgradeList;
        private List<Foundation> FoundationUpgradeList;
        private List<Basement> BasementUpgradeList;
        private List<Walkout> WalkoutUpgradeList;
    }
}

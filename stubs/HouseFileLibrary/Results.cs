// Stand-in for the host program's house model (HouseFileLibrary): simulation results stored in the house file.
// Energies are in GJ, areas in m2, as the simulation writes them.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public partial class Results
    {
        /// <summary>Code of the house the results belong to (SOC, HOC, ROC, HCV, Reference, UserHouse ...).</summary>
        [XmlAttribute("houseCode")] public string HouseCode { get; set; }
        public Labels Labels { get; set; } = new Labels();
        [XmlIgnore] public ResultsType Type { get; set; } = ResultsType.Base;
        /// <summary>Code of the run: Base, AllUpgrades, or an upgrade category (Ceilings, Walls, ...).</summary>
        [XmlAttribute("type")]
        public string TypeXml
        {
            get => Type?.Code;
            set => Type = new ResultsType(value, value, value);
        }
        public AnnualResults Annual { get; set; } = new AnnualResults();
        public MonthlyResults Monthly { get; set; } = new MonthlyResults();
        public OtherResults Other { get; set; } = new OtherResults();
    }

    public partial class ResultsType : CodeAndText
    {
        public ResultsType() { }
        public ResultsType(string code, string english, string french) : base(code, english, french) { }
        public static ResultsType Base => new ResultsType("Base", "Base", "Base");
        public static ResultsType AllUpgrades => new ResultsType("AllUpgrades", "All upgrades", "Toutes les améliorations");
        public static explicit operator string(ResultsType type) => type?.Code;
    }

    public partial class AnnualResults
    {
        public Consumption Consumption { get; set; } = new Consumption();
        public HeatLoss HeatLoss { get; set; } = new HeatLoss();
        public AnnualLoad Load { get; set; } = new AnnualLoad();
        public FuelCosts ActualFuelCosts { get; set; } = new FuelCosts();
        public ResultValue UtilizedSolarGains { get; set; } = new ResultValue();
        public AnnualAirChangeRate AirChangeRate { get; set; } = new AnnualAirChangeRate();
    }

    /// <summary>Annual air changes per hour.</summary>
    public partial class AnnualAirChangeRate
    {
        public decimal Total { get; set; }
    }

    public partial class ResultValue
    {
        [XmlAttribute("value")] public decimal Value { get; set; }
    }

    public partial class Consumption
    {
        public decimal Total { get; set; }
        public ElectricalConsumption Electrical { get; set; } = new ElectricalConsumption();
        public NaturalGasConsumption NaturalGas { get; set; } = new NaturalGasConsumption();
        public LiquidFuelConsumption Oil { get; set; } = new LiquidFuelConsumption();
        public LiquidFuelConsumption Propane { get; set; } = new LiquidFuelConsumption();
        public Consummable Wood { get; set; } = new Consummable();
        public PrimarySecondary SpaceHeating { get; set; } = new PrimarySecondary();
        public PrimarySecondary HotWater { get; set; } = new PrimarySecondary();
        public SupplementalHeating SupplementalHeating { get; set; } = new SupplementalHeating();
    }

    /// <summary>A fuel's annual use, in GJ.</summary>
    public partial class Consummable
    {
        public decimal TotalInGigaJoules { get; set; }
        public decimal SpaceHeating { get; set; }
    }

    public partial class NaturalGasConsumption : Consummable
    {
        public decimal TotalInCubicMetres { get; set; }
    }

    public partial class LiquidFuelConsumption : Consummable
    {
        public decimal TotalInLitres { get; set; }
    }

    public partial class ElectricalConsumption : Consummable
    {
        public decimal TotalInKiloWattHours { get; set; }
        public decimal SpaceCooling { get; set; }
        public decimal Ventilation { get; set; }
        public decimal Baseload { get; set; }
        public decimal HeatPump { get; set; }
        public decimal Lighting { get; set; }
        public decimal Appliance { get; set; }
        public ElectricalHotWater HotWater { get; set; } = new ElectricalHotWater();
    }

    public partial class ElectricalHotWater
    {
        public decimal Dhw { get; set; }
    }

    public partial class PrimarySecondary
    {
        public decimal Total { get; set; }
        public decimal Primary { get; set; }
        public decimal Secondary { get; set; }
    }

    public partial class SupplementalHeating
    {
        public decimal System1 { get; set; }
        public decimal System2 { get; set; }
        public decimal System3 { get; set; }
        public decimal System4 { get; set; }
        public decimal System5 { get; set; }
    }

    public partial class HeatLoss
    {
        public decimal Total { get; set; }
        public decimal AirLeakageAndNaturalVentilation { get; set; }
        public decimal Ceiling { get; set; }
        public decimal MainWalls { get; set; }
        public decimal Windows { get; set; }
        public decimal Doors { get; set; }
        public decimal ExposedFloors { get; set; }
        public decimal Crawlspace { get; set; }
        public decimal Slab { get; set; }
        public decimal PonyWall { get; set; }
        public decimal BasementAboveGradeWall { get; set; }
        public decimal BasementBelowGradeWall { get; set; }
        public decimal BasementFloorHeaders { get; set; }
        public DoorsAndWindows CrawlspaceDoorsAndWindows { get; set; } = new DoorsAndWindows();
    }

    public partial class DoorsAndWindows
    {
        public ByDirection Windows { get; set; } = new ByDirection();
    }

    public partial class ByDirection
    {
        public decimal North { get; set; }
        public decimal NorthEast { get; set; }
        public decimal East { get; set; }
        public decimal SouthEast { get; set; }
        public decimal South { get; set; }
        public decimal SouthWest { get; set; }
        public decimal West { get; set; }
        public decimal NorthWest { get; set; }
    }

    public partial class AnnualLoad
    {
        public decimal AuxiliaryEnergy { get; set; }
    }

    public partial class FuelCosts
    {
        public decimal Electrical { get; set; }
        public decimal NaturalGas { get; set; }
        public decimal Oil { get; set; }
        public decimal Propane { get; set; }
        public decimal Wood { get; set; }
    }

    public partial class MonthlyResults
    {
        public MonthlyLoad Load { get; set; } = new MonthlyLoad();
        public MonthlyData SolarHotWaterEnergyContribution { get; set; } = new MonthlyData();
        public AirChangeRate AirChangeRate { get; set; } = new AirChangeRate();
    }

    public partial class MonthlyLoad
    {
        public MonthlyData PhotoVoltaicAvailable { get; set; } = new MonthlyData();
        public MonthlyData PhotoVoltaicUtilized { get; set; } = new MonthlyData();
        public MonthlyData WindAvailable { get; set; } = new MonthlyData();
        public MonthlyData WindUtilized { get; set; } = new MonthlyData();
    }

    public partial class AirChangeRate
    {
        public MonthlyData Total { get; set; } = new MonthlyData();
        public MonthlyData Natural { get; set; } = new MonthlyData();
    }

    /// <summary>Twelve monthly values (January first) and the annual figure.</summary>
    public partial class MonthlyData
    {
        [XmlElement("Month")] public List<decimal> Months { get; set; } = new List<decimal>();
        public decimal Annual { get; set; }
        public decimal this[int month] => month < Months.Count ? Months[month] : 0M;
        public decimal January => this[0];
        public decimal February => this[1];
        public decimal March => this[2];
        public decimal April => this[3];
        public decimal May => this[4];
        public decimal June => this[5];
        public decimal July => this[6];
        public decimal August => this[7];
        public decimal September => this[8];
        public decimal October => this[9];
        public decimal November => this[10];
        public decimal December => this[11];
    }

    public partial class OtherResults
    {
        public decimal DesignHeatLossRate { get; set; }
        public decimal DesignCoolLossRate { get; set; }
        public decimal SeasonalHeatEfficiency { get; set; }
        public FanEnergyConsumption FanEnergyConsumption { get; set; } = new FanEnergyConsumption();
        public GrossArea GrossArea { get; set; } = new GrossArea();
    }

    public partial class FanEnergyConsumption
    {
        public FanHours SpaceHeating { get; set; } = new FanHours();
        public FanHours SpaceCooling { get; set; } = new FanHours();
    }

    public partial class FanHours
    {
        public decimal NeitherHours { get; set; }
    }

    public partial class GrossArea
    {
        public decimal BuildingSurfaceArea { get; set; }
        public MainFloorsArea MainFloors { get; set; } = new MainFloorsArea();
        public FloorHeaderArea Basement { get; set; } = new FloorHeaderArea();
        public FloorHeaderArea Crawlspace { get; set; } = new FloorHeaderArea();
    }

    public partial class MainFloorsArea
    {
        public decimal MainWalls { get; set; }
    }

    public partial class FloorHeaderArea
    {
        public decimal FloorHeader { get; set; }
    }
}

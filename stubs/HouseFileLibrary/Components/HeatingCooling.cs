// Stand-in for the host program's house model (HouseFileLibrary): the heating and cooling systems.
// Capacities in kW, efficiencies in percent (or COP/SEER/HSPF where IsCop says), flue diameters in mm.
using System.Collections.Generic;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents
{
    public partial class HeatingCooling : BaseComponent
    {
        public CoolingSeason CoolingSeason { get; set; } = new CoolingSeason();
        public Type1.Type1 Type1 { get; set; } = new Type1.Type1();
        public Type2.Type2 Type2 { get; set; } = new Type2.Type2();
        public List<SupplementaryHeat.SupplementaryHeat> SupplementaryHeating { get; set; } = new List<SupplementaryHeat.SupplementaryHeat>();
        /// <summary>Heating systems of a multi-unit building; null for a single dwelling.</summary>
        public MultipleSystems MultipleSystems { get; set; }
        /// <summary>Fireplaces and other flue openings.</summary>
        public List<AdditionalOpening> AdditionalOpenings { get; set; } = new List<AdditionalOpening>();
    }

    public partial class CoolingSeason
    {
        public Months Start { get; set; } = Months.May;
        public Months End { get; set; } = Months.October;
        public Months Design { get; set; } = Months.July;
    }

    public partial class AdditionalOpening
    {
        [XmlAttribute("code")] public string Code { get; set; }
        [XmlAttribute("flueDiameter")] public decimal FlueDiameter { get; set; }
        [XmlAttribute("damperClosed")] public bool DamperClosed { get; set; }
    }

    public partial class MultipleSystems
    {
        public MultipleSystemsSummary Summary { get; set; } = new MultipleSystemsSummary();
        public List<MultipleSystemsInformation> EquipmentInformation { get; set; } = new List<MultipleSystemsInformation>();
    }

    /// <summary>Counts of heating systems in the building.</summary>
    public partial class MultipleSystemsSummary
    {
        public int EnergySaverHeatingSystems { get; set; }
        public int EnergySaverAirSourceHeatPump { get; set; }
        public int WoodAppliances { get; set; }
        public int EpaCsaHeatingSystems { get; set; }
    }

    public partial class MultipleSystemsInformation
    {
        [XmlAttribute("rank")] public uint Rank { get; set; }
        public HeatingEnergySources EnergySource { get; set; } = new HeatingEnergySources();
        public ResourceList EquipmentType { get; set; } = new ResourceList();
        public MultipleSystemsEfficiencyTypes EfficiencyType { get; set; } = new MultipleSystemsEfficiencyTypes();
        public decimal Efficiency { get; set; }
        public bool EnergyEfficientMotor { get; set; }
    }

    public partial class HeatingSpecifications
    {
        public decimal Efficiency { get; set; }
        public bool IsSteadyState { get; set; }
        public decimal FlueDiameter { get; set; }
        /// <summary>Pilot light, MJ/day.</summary>
        public decimal PilotLight { get; set; }
        public CodeTextAndValue OutputCapacity { get; set; } = new CodeTextAndValue("2", "Calculated", "Calculé", 0M);
    }

    /// <summary>A central heating appliance (furnace, boiler, combination system).</summary>
    public partial class HeatingSystem
    {
        public CommonEquipment Equipment { get; set; } = new CommonEquipment();
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
        public HeatingSpecifications Specifications { get; set; } = new HeatingSpecifications();
    }

    public partial class FanPower
    {
        [XmlAttribute("isCalculated")] public bool IsCalculated { get; set; } = true;
    }

    /// <summary>An efficiency that is either a COP or a seasonal rating (SEER, HSPF).</summary>
    public partial class Efficiency
    {
        [XmlAttribute("value")] public decimal Value { get; set; }
        [XmlAttribute("isCop")] public bool IsCop { get; set; }
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1
{
    public partial class Type1
    {
        public Baseboards Baseboards { get; set; }
        public HeatingSystem Furnace { get; set; }
        public HeatingSystem Boiler { get; set; }
        public ComboHeatDhw ComboHeatDhw { get; set; }
        public P9 P9 { get; set; }
        public FansAndPump FansAndPump { get; set; } = new FansAndPump();
    }

    public partial class Baseboards
    {
        public BaseboardsInformation EquipmentInformation { get; set; } = new BaseboardsInformation();
        public HeatingSpecifications Specifications { get; set; } = new HeatingSpecifications { Efficiency = 100M };
    }

    public partial class BaseboardsInformation : EquipmentInformation
    {
        public decimal NumberOfElectronicThermostats { get; set; }
    }

    public partial class ComboHeatDhw : HeatingSystem
    {
        public ComboTankAndPump ComboTankAndPump { get; set; } = new ComboTankAndPump();
    }

    public partial class ComboTankAndPump
    {
        public DhwTankVolumes TankCapacity { get; set; } = new DhwTankVolumes();
        public DhwTankLocations TankLocation { get; set; } = new DhwTankLocations();
        public HotWaterComponents.EnergyFactor EnergyFactor { get; set; } = new HotWaterComponents.EnergyFactor();
        public CirculationPump CirculationPump { get; set; } = new CirculationPump();
    }

    public partial class CirculationPump
    {
        public bool HasEnergyEfficientMotor { get; set; }
    }

    /// <summary>An integrated space and water heating system rated to CSA P.9.</summary>
    public partial class P9
    {
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
        public bool IsUserSpecified { get; set; }
        public int NumberOfSystems { get; set; } = 1;
        /// <summary>Space heating capacity, W.</summary>
        public decimal SpaceHeatingCapacity { get; set; }
        public decimal SpaceHeatingEfficiency { get; set; }
        public decimal ThermalPerformanceFactor { get; set; }
        public decimal WaterHeatingPerformanceFactor { get; set; }
        public P9TestData TestData { get; set; } = new P9TestData();
    }

    public partial class P9TestData
    {
        public HeatingEnergySources EnergySource { get; set; } = new HeatingEnergySources();
        public NetEfficiency NetEfficiency { get; set; } = new NetEfficiency();
    }

    /// <summary>Net efficiencies at 100, 40 and 15 percent load.</summary>
    public partial class NetEfficiency
    {
        public decimal LoadPerformance100 { get; set; }
        public decimal LoadPerformance40 { get; set; }
        public decimal LoadPerformance15 { get; set; }
    }

    public partial class FansAndPump
    {
        public HeatingFanModes Mode { get; set; } = new HeatingFanModes();
        public bool HasEnergyEfficientMotor { get; set; }
        public FanPower Power { get; set; } = new FanPower();
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2
{
    public partial class Type2
    {
        public AirConditioning AirConditioning { get; set; }
        public HeatPump AirHeatPump { get; set; }
        public HeatPump WaterHeatPump { get; set; }
        public HeatPump GroundHeatPump { get; set; }
    }

    public partial class AirConditioning
    {
        public AirConditioningEquipment Equipment { get; set; } = new AirConditioningEquipment();
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
        public AirConditioningSpecifications Specifications { get; set; } = new AirConditioningSpecifications();
        public CoolingParameters CoolingParameters { get; set; } = new CoolingParameters();
    }

    public partial class AirConditioningEquipment
    {
        public CentralEquipmentTypes CentralType { get; set; } = new CentralEquipmentTypes();
        /// <summary>Crankcase heater, W.</summary>
        public decimal CrankcaseHeater { get; set; }
    }

    public partial class AirConditioningSpecifications
    {
        public Efficiency Efficiency { get; set; } = new Efficiency();
        public CodeTextValueAndUnit RatedCapacity { get; set; } = new CodeTextValueAndUnit();
        public decimal SizingFactor { get; set; } = 1M;
    }

    public partial class CoolingParameters
    {
        public decimal sensibleHeatRatio { get; set; } = 0.76M;
        /// <summary>Openable window area, percent.</summary>
        public decimal openableWindowArea { get; set; }
        public CoolingFans FansAndPump { get; set; } = new CoolingFans();
    }

    public partial class CoolingFans
    {
        public CoolingFanModes Mode { get; set; } = new CoolingFanModes();
        public FanPower Power { get; set; } = new FanPower();
    }

    public partial class HeatPump
    {
        public HeatPumpEquipment Equipment { get; set; } = new HeatPumpEquipment();
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
        public HeatPumpSpecifications Specifications { get; set; } = new HeatPumpSpecifications();
        public CoolingParameters CoolingParameters { get; set; } = new CoolingParameters();
        public HeatPumpTemperature Temperature { get; set; } = new HeatPumpTemperature();
        /// <summary>Cold-climate ratings; null when the heat pump is not a cold-climate unit.</summary>
        public ColdClimateHeatPump ColdClimateHeatPump { get; set; }
    }

    public partial class HeatPumpEquipment
    {
        public HeatPumpFunctions Function { get; set; } = new HeatPumpFunctions();
        /// <summary>Heat pump type (code 3 = mini-split with several heads).</summary>
        public ResourceList Type { get; set; } = new ResourceList();
        public int NumberOfHeads { get; set; }
        /// <summary>Crankcase heater, W.</summary>
        public decimal CrankcaseHeater { get; set; }
    }

    public partial class HeatPumpSpecifications
    {
        public CodeTextAndValue OutputCapacity { get; set; } = new CodeTextAndValue("2", "Calculated", "Calculé", 0M);
        public Efficiency HeatingEfficiency { get; set; } = new Efficiency();
        public Efficiency CoolingEfficiency { get; set; } = new Efficiency();
    }

    /// <summary>How the heat pump stops in the cold (cutoff type) and the outdoor temperature of its rating (Value, degrees C).</summary>
    public partial class HeatPumpTemperature
    {
        public ResourceList CutoffType { get; set; } = new ResourceList();
        public CodeTextAndValue RatingType { get; set; } = new CodeTextAndValue();
    }

    public partial class ColdClimateHeatPump
    {
        public decimal HeatingEfficiency { get; set; }
        public decimal CoolingEfficiency { get; set; }
        public decimal Capacity { get; set; }
        public decimal Cop { get; set; }
        public decimal CapacityMaintenance { get; set; }
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat
{
    public partial class SupplementaryHeat
    {
        [XmlAttribute("rank")] public int Rank { get; set; }
        public SupplementaryEquipment Equipment { get; set; } = new SupplementaryEquipment();
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
        public SupplementarySpecifications Specifications { get; set; } = new SupplementarySpecifications();
    }

    public partial class SupplementaryEquipment
    {
        public HeatingEnergySources EnergySource { get; set; } = new HeatingEnergySources();
        public ResourceList Type { get; set; } = new ResourceList();
    }

    public partial class SupplementarySpecifications
    {
        public decimal Efficiency { get; set; }
        public decimal PilotLight { get; set; }
        public CodeTextAndValue OutputCapacity { get; set; } = new CodeTextAndValue("2", "Calculated", "Calculé", 0M);
        public Flue Flue { get; set; } = new Flue();
        public bool DamperClosed { get; set; }
        /// <summary>How the heater is used (e.g. never, occasionally, daily).</summary>
        public ResourceList Usage { get; set; } = new ResourceList();
        /// <summary>Where it heats; Value is the heated floor area, m2.</summary>
        public CodeTextAndValue LocationHeated { get; set; } = new CodeTextAndValue();
    }

    /// <summary>Flue size: diameter in mm, area in mm2.</summary>
    public partial class Flue
    {
        [XmlAttribute("diameter")] public decimal Diameter { get; set; }
        [XmlAttribute("area")] public decimal Area { get; set; }
    }
}

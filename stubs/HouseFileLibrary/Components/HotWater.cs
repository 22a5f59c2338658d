// Stand-in for the host program's house model (HouseFileLibrary): domestic hot water (primary and secondary heaters).
// Volumes in L, input capacities in W, flue diameters in mm, pilot energy in MJ/day.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents
{
    public partial class HotWater : BaseComponent
    {
        public HotWaterComponent Primary { get; set; } = new HotWaterComponent();
        /// <summary>The second heater; null when there is one.</summary>
        public HotWaterComponent Secondary { get; set; }
        /// <summary>Heater counts of a multi-unit building; null for a single dwelling.</summary>
        public NumberOfHotWaterSystems NumberOfHotWaterSystems { get; set; }
        public NumberOfDwhrSystems NumberOfDwhrSystems { get; set; }

        /// <summary>Shares the load: the primary heater takes fraction, the secondary the rest.</summary>
        public void SetFractionOfPrimary(decimal fraction)
        {
            Primary.Fraction = fraction;
            if (Secondary != null) Secondary.Fraction = 1M - fraction;
        }
    }

    public partial class HotWaterComponent
    {
        public DhwEnergySources EnergySource { get; set; } = new DhwEnergySources();
        /// <summary>Tank type from the list of the heater's energy source.</summary>
        public ResourceList TankType { get; set; } = new ResourceList();
        public DhwTankVolumes TankVolume { get; set; } = new DhwTankVolumes();
        public DhwTankLocations TankLocation { get; set; } = new DhwTankLocations();
        public EnergyFactor EnergyFactor { get; set; } = new EnergyFactor();
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
        /// <summary>Share of the hot water load this heater carries.</summary>
        public decimal Fraction { get; set; } = 1M;
        public bool EnergyStar { get; set; }
        public bool EcoEnergy { get; set; }
        public bool CombinedFlue { get; set; }
        public decimal FlueDiameter { get; set; }
        public decimal PilotEnergy { get; set; }
        public bool UserDefinedPilot { get; set; }
        /// <summary>RSI of an insulating blanket on the tank.</summary>
        public decimal InsulatingBlanket { get; set; }
        public decimal HeatPumpCoefficient { get; set; }
        /// <summary>Draw pattern of a uniform energy factor rating; null when not used.</summary>
        public CodeAndText DrawPattern { get; set; }
        public bool HasDrainWaterHeatRecovery { get; set; }
        public DrainWaterHeatRecovery DrainWaterHeatRecovery { get; set; }
        /// <summary>Dwelling units connected to the drain water heat recovery system.</summary>
        public int ConnectedUnitsDwhr { get; set; }
        public SolarHotWater Solar { get; set; }

        /// <summary>Wood-fired: energy source codes 5 and 8 to 10.</summary>
        public bool HasWoodEnergySource => short.TryParse(EnergySource?.Code, out short code) && (code == 5 || (code >= 8 && code <= 10));
    }

    public partial class EnergyFactor
    {
        [XmlAttribute("code")] public string Code { get; set; }
        [XmlAttribute("value")] public decimal Value { get; set; }
        [XmlAttribute("useDefaults")] public bool UseDefaults { get; set; } = true;
        /// <summary>The rating is a uniform energy factor (UEF) rather than an EF.</summary>
        [XmlAttribute("isUniform")] public bool isUniform { get; set; }
        [XmlAttribute("thermalEfficiency")] public decimal ThermalEfficiency { get; set; }
        [XmlAttribute("standbyHeatLoss")] public decimal StandbyHeatLoss { get; set; }
        /// <summary>0: standby loss in W, 1: in percent per hour.</summary>
        [XmlAttribute("standbyHeatLossMode")] public int StandbyHeatLossMode { get; set; }
        [XmlAttribute("inputCapacity")] public decimal InputCapacity { get; set; }
    }

    public partial class DrainWaterHeatRecovery
    {
        /// <summary>Effectiveness, percent.</summary>
        public decimal Effectiveness { get; set; }
        public decimal DailyShowers { get; set; }
        public ShowerFlowRates ShowerHead { get; set; } = new ShowerFlowRates();
        /// <summary>The recovered heat preheats the shower water and the water heater tank.</summary>
        public bool PreheatShowerTank { get; set; }
        /// <summary>Efficiency rating of the unit (code 2: user specified).</summary>
        public CodeAndText Efficiency { get; set; } = new CodeAndText();
    }

    public partial class SolarHotWater
    {
        public decimal Rating { get; set; }
        public decimal Slope { get; set; }
        public decimal Azimuth { get; set; }
    }

    public partial class NumberOfHotWaterSystems
    {
        public int EnergyStarInstantaneousCondensing { get; set; }
        public int EnergyStarInstantaneous { get; set; }
        public int Condensing { get; set; }
        public int Instantaneous { get; set; }
        public int HeatPumpWaterHeater { get; set; }
    }

    public partial class NumberOfDwhrSystems
    {
        public int LowEfficiency { get; set; }
        public int HighEfficiency { get; set; }
    }
}

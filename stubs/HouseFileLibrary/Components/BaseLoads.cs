// Stand-in for the host program's house model (HouseFileLibrary): the base loads (occupancy, electrical and water use).
// Daily electrical loads in kWh/day, flows in L/min, temperatures in degrees Celsius.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents
{
    public partial class BaseLoads : BaseComponent
    {
        public Occupancy Occupancy { get; set; } = new Occupancy();
        public ElectricalUsage ElectricalUsage { get; set; } = new ElectricalUsage();
        public WaterUsage WaterUsage { get; set; } = new WaterUsage();
        /// <summary>Daily loads as the simulation summarised them.</summary>
        public BaseLoadsSummary Summary { get; set; } = new BaseLoadsSummary();
        /// <summary>Loads given directly by the user instead of the detailed inputs; null when not used.</summary>
        public AdvancedUserSpecified AdvancedUserSpecified { get; set; }
        public decimal BasementFractionOfInternalGains { get; set; } = 0.15M;
        /// <summary>Common-space electrical consumption of a multi-unit building, kWh/day.</summary>
        public decimal CommonSpaceElectricalConsumption { get; set; }

        /// <summary>Resets occupancy, electrical and water use to the standard defaults.</summary>
        public void SetDefaults()
        {
            Occupancy = new Occupancy();
            ElectricalUsage = new ElectricalUsage();
            WaterUsage = new WaterUsage();
            AdvancedUserSpecified = null;
        }
    }

    public partial class Occupancy
    {
        public bool IsHouseOccupied { get; set; } = true;
        public OccupantGroup Adults { get; set; } = new OccupantGroup { Occupants = 2, AtHome = 50M };
        public OccupantGroup Children { get; set; } = new OccupantGroup { Occupants = 2, AtHome = 50M };
        public OccupantGroup Infants { get; set; } = new OccupantGroup();
    }

    public partial class OccupantGroup
    {
        [XmlAttribute("occupants")] public ushort Occupants { get; set; }
        /// <summary>Share of the time at home, percent.</summary>
        [XmlAttribute("atHome")] public decimal AtHome { get; set; }
    }

    public partial class ElectricalUsage
    {
        public InteriorLightingTypes InteriorLighting { get; set; } = UserSpecified<InteriorLightingTypes>(2.6M);
        public decimal OtherLoad { get; set; } = 4.4M;
        public decimal AverageExteriorUse { get; set; } = 0.4M;
        public ClothesDryer ClothesDryer { get; set; } = new ClothesDryer();
        /// <summary>Refrigerator rating, kWh/year.</summary>
        public RefrigeratorRatedConsumptions Refrigerator { get; set; } = UserSpecified<RefrigeratorRatedConsumptions>(639M);
        public Stove Stove { get; set; } = new Stove();

        internal static T UserSpecified<T>(decimal value) where T : ResourceValueList, new() => new T { Code = "1", English = "User specified", French = "Spécifié par l'utilisateur", Value = value };
    }

    public partial class ClothesDryer
    {
        /// <summary>Dryer rating, kWh/year.</summary>
        public DryerRatedConsumptions RatedValue { get; set; } = ElectricalUsage.UserSpecified<DryerRatedConsumptions>(916M);
        public decimal PercentageOfWasherLoads { get; set; } = 71.4M;
    }

    public partial class Stove
    {
        /// <summary>Range rating, kWh/year.</summary>
        public StoveRatedConsumptions RatedValue { get; set; } = ElectricalUsage.UserSpecified<StoveRatedConsumptions>(565M);
    }

    public partial class WaterUsage
    {
        /// <summary>Hot water delivery temperature.</summary>
        public decimal Temperature { get; set; } = 55M;
        /// <summary>Bathroom faucet flow (code 1 = low flow).</summary>
        public ResourceValueList BathroomFaucets { get; set; } = new ResourceValueList { Code = "0", English = "Standard", French = "Standard", Value = 8.3M };
        public Shower Shower { get; set; } = new Shower();
        public WaterAppliance ClothesWasher { get; set; } = new WaterAppliance { NumberPerOccupantPerWeek = 2.28M };
        public WaterAppliance DishWasher { get; set; } = new WaterAppliance { NumberPerOccupantPerWeek = 1.52M };
    }

    public partial class Shower
    {
        public BaseShowerFlowRates FlowRate { get; set; } = BaseShowerFlowRates.Standard;
        public decimal NumberPerOccupantPerWeek { get; set; } = 5.2M;
    }

    public partial class WaterAppliance
    {
        public decimal NumberPerOccupantPerWeek { get; set; }
        public RatedValues RatedValues { get; set; } = new RatedValues();
    }

    /// <summary>Appliance rating; code 0 means the rated figures are used, not a forced value.</summary>
    public partial class RatedValues
    {
        [XmlAttribute("code")] public string Code { get; set; } = "0";
        /// <summary>kWh/year.</summary>
        public decimal RatedAnnualEnergyConsumption { get; set; }
        /// <summary>Litres per cycle.</summary>
        public decimal RatedWaterConsumptionPerCycle { get; set; }
    }

    public partial class BaseLoadsSummary
    {
        public decimal ElectricalAppliances { get; set; }
        public decimal Lighting { get; set; }
        public decimal OtherElectric { get; set; }
        /// <summary>Hot water load, L/day.</summary>
        public decimal HotWaterLoad { get; set; }
    }

    public partial class AdvancedUserSpecified
    {
        public decimal ElectricalLoad { get; set; }
        public decimal HotWaterLoad { get; set; }
    }
}

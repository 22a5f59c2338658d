// Stand-in for the host program's house model (HouseFileLibrary): the house, its fixed sections and its specifications.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents
{
    public partial class House : BaseComponent
    {
        public string Code { get; set; } = string.Empty;
        public Labels Labels { get; set; } = new Labels();
        public Specifications Specifications { get; set; } = new Specifications();
        // The house is component 0; its sections have ids of their own so that upgrades can name them.
        public Temperatures Temperatures { get; set; } = new Temperatures { Id = 1 };
        public BaseLoads BaseLoads { get; set; } = new BaseLoads { Id = 2 };
        public HeatingCooling HeatingCooling { get; set; } = new HeatingCooling { Id = 3 };
        public Ventilation Ventilation { get; set; } = new Ventilation { Id = 4 };
        public NaturalAirInfiltration NaturalAirInfiltration { get; set; } = new NaturalAirInfiltration { Id = 5 };
        public Generation Generation { get; set; } = new Generation { Id = 6 };

        public override IEnumerable<BaseComponent> Children() =>
            new BaseComponent[] { Temperatures, BaseLoads, HeatingCooling, Ventilation, NaturalAirInfiltration, Generation }.Concat(Components);

        public override bool ReplaceChild(BaseComponent child, BaseComponent replacement)
        {
            if (child == Temperatures && replacement is Temperatures t) Temperatures = t;
            else if (child == BaseLoads && replacement is BaseLoads b) BaseLoads = b;
            else if (child == HeatingCooling && replacement is HeatingCooling h) HeatingCooling = h;
            else if (child == Ventilation && replacement is Ventilation v) Ventilation = v;
            else if (child == NaturalAirInfiltration && replacement is NaturalAirInfiltration n) NaturalAirInfiltration = n;
            else if (child == Generation && replacement is Generation g) Generation = g;
            else return base.ReplaceChild(child, replacement);
            return true;
        }
    }

    public partial class Temperatures : BaseComponent
    {
        public MainFloorsTemperatures MainFloors { get; set; } = new MainFloorsTemperatures();
        public ZoneTemperature Basement { get; set; } = new ZoneTemperature();
        public ZoneTemperature Crawlspace { get; set; } = new ZoneTemperature();
        public EquipmentTemperatures Equipment { get; set; } = new EquipmentTemperatures();
    }

    /// <summary>Set points in degrees Celsius, setback in hours.</summary>
    public partial class MainFloorsTemperatures
    {
        public decimal DaytimeHeatingSetPoint { get; set; } = 21M;
        public decimal NighttimeHeatingSetPoint { get; set; } = 18M;
        public decimal NighttimeSetbackDuration { get; set; } = 8M;
        public decimal CoolingSetPoint { get; set; } = 25M;
        public AllowableRise AllowableRise { get; set; } = new AllowableRise();
    }

    public partial class ZoneTemperature
    {
        public bool Heated { get; set; }
        public bool BasementUnit { get; set; }
        public decimal HeatingSetPoint { get; set; }
    }

    public partial class EquipmentTemperatures
    {
        public decimal HeatingSetPoint { get; set; }
        public decimal CoolingSetPoint { get; set; }
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents
{
    public partial class Specifications
    {
        [XmlIgnore] public building_types BuildingType { get; set; } = building_types.House;

        /// <summary>The building type as written in the house file.</summary>
        public string BuildingTypeXml
        {
            get => BuildingType == building_types.MultiUnit ? "Multi-unit: whole building"
                : BuildingType == building_types.MURB ? "Multi-unit: one unit" : "House";
            set => BuildingType = value == "Multi-unit: whole building" ? building_types.MultiUnit
                : value == "Multi-unit: one unit" ? building_types.MURB : building_types.House;
        }
        public ResourceList HouseType { get; set; } = new ResourceList();
        public ResourceList PlanShape { get; set; } = new ResourceList();
        public ResourceList Storeys { get; set; } = new ResourceList();
        public YearBuilt YearBuilt { get; set; } = new YearBuilt();
        public NumberOf NumberOf { get; set; } = new NumberOf();
        public HeatedFloorArea HeatedFloorArea { get; set; } = new HeatedFloorArea();
        public SoilConditions SoilCondition { get; set; } = new SoilConditions();
        public Colours RoofColour { get; set; } = new Colours();
        public Colours WallColour { get; set; } = new Colours();
        public ThermalMass ThermalMass { get; set; } = new ThermalMass();
        public decimal EffectiveMassFraction { get; set; } = 1M;
        public bool DefaultRoofCavity { get; set; }
        public bool EligibleForNBC { get; set; }
    }

    public partial class YearBuilt
    {
        [XmlAttribute("value")] public int Value { get; set; }
        [XmlAttribute("isUserSpecified")] public bool IsUserSpecified { get; set; }
    }

    public partial class NumberOf
    {
        public uint DwellingUnits { get; set; } = 1;
        public uint NonResUnits { get; set; }
        public uint UnitsVisited { get; set; }
        public uint StoreysInBuilding { get; set; } = 1;
    }

    /// <summary>Heated floor areas in m2.</summary>
    public partial class HeatedFloorArea
    {
        public decimal AboveGrade { get; set; }
        public decimal BelowGrade { get; set; }
        public decimal CommonSpace { get; set; }
        public decimal NonResUnits { get; set; }
    }
}

/*
 * Defines option objects that XmlSerializer reads and writes: simple values map to XML attributes
 * and nested option objects map to child elements. Defaults come from constructors and field
 * initializers, which run before stored values are read, so any attribute missing from a file
 * keeps its default. Only the metric values are stored; the square-foot and Fahrenheit properties
 * are XmlIgnore views that convert on each get and set. RURComments accepts each comment either as
 * an attribute or as an element, but writes only elements. The XmlAttribute and XmlElement names
 * fix the stored format.
 */
using ca.pelleria.gc.VELVARIX.ERS.Constants;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// Top-level switches, all starting false, plus a Vermiculite child element that the field
    /// initializer creates, so it is not null after construction.
    /// </summary>
    [Serializable]
    public class Main
    {
        [XmlAttribute("applyHouseholdOperatingConditions")]
        public bool ApplyHouseholdOperatingConditions { get; set; }
        [XmlAttribute("applyReducedOperatingConditions")]
        public bool ApplyReducedOperatingConditions { get; set; }
        [XmlAttribute("atypicalElectricalLoads")]
        public bool AtypicalElectricalLoads { get; set; }
        [XmlAttribute("waterConservation")]
        public bool WaterConservation { get; set; }
        [XmlAttribute("referenceHouse")]
        public bool ReferenceHouse { get; set; }
        [XmlAttribute("greenerHomesTab")]
        public bool GreenerHomesTab { get; set; }

        /// <summary>
        /// These assignments restate the bool default. XmlSerializer keeps whatever the constructor
        /// set for any attribute a file omits, so changing a value here changes how older files
        /// without that attribute load.
        /// </summary>
        public Main(){
	        ApplyHouseholdOperatingConditions = false;
	        ApplyReducedOperatingConditions = false;
	        AtypicalElectricalLoads = false;
	        WaterConservation = false;
	        ReferenceHouse = false;
	        GreenerHomesTab = false;
        }

        [XmlElement("Vermiculite")]
        public VermiculiteCode Vermiculite = new VermiculiteCode();
    }

    /// <summary>
    /// The two area fields hold square metres; their InFt2 twins only convert to and from those
    /// fields.
    /// </summary>
    [Serializable]
    public class ReferenceHouse
    {
        [XmlAttribute("IncludeGeneration")]
        public bool IncludeGeneration { get; set; }
        [XmlAttribute("IncludeHeatPump")]
        public bool IncludeHeatPump { get; set; }
        [XmlAttribute("HPLoadToType1")]
        public bool HPLoadToType1 { get; set; }
        [XmlAttribute("HPStandPerfLevel")]
        public bool HPStandPerfLevel { get; set; }
        [XmlAttribute("NeutraliseFenestration")]
        public bool NeutraliseFenestration { get; set; }
        [XmlAttribute("userHDD")]
        public int userHDD { get; set; }

        /// <summary>
        /// HPLoadToType1 is the only flag that starts true. HPStandPerfLevel is not assigned here,
        /// so it starts false like the others.
        /// </summary>
        public ReferenceHouse()
        {
            IncludeGeneration = false;
            IncludeHeatPump = false;
            HPLoadToType1 = true;
            NeutraliseFenestration = false;
            userHDD = 0;
            areaAgPw = 0.0M;
            areaBgPw = 0.0M;
        }
         
        /// <summary>
        /// Square metres, since the Ft2 property below converts from this field. This is the value
        /// written to XML.
        /// </summary>
        [XmlAttribute("areaAgPw")]
        public decimal areaAgPw { get; set; }
        /// <summary>
        /// Holds nothing itself: reading converts areaAgPw to square feet, and setting overwrites
        /// areaAgPw with the square-metre equivalent. A value set here therefore reaches XML only
        /// through that field.
        /// </summary>
        [XmlIgnore]
        public decimal areaAgPwInFt2
        {
            get { return Conversions.SquareMetersToSquareFeet(areaAgPw); }
            set { areaAgPw = Conversions.SquareFeetToSquareMeters(value); }
        }

        [XmlAttribute("areaBgPw")]
        public decimal areaBgPw { get; set; }
        /// <summary>
        /// The same view as areaAgPwInFt2, but over areaBgPw.
        /// </summary>
        [XmlIgnore]
        public decimal areaBgPwInFt2
        {
            get { return Conversions.SquareMetersToSquareFeet(areaBgPw); }
            set { areaBgPw = Conversions.SquareFeetToSquareMeters(value); }
        }
    }

    /// <summary>
    /// Free-text comments for each house component. Each setter stores null for both null and the
    /// empty string, and XmlSerializer leaves out a null string, so an empty comment produces no
    /// element at all.
    /// </summary>
    [Serializable]
    public class RURComments
    {
        #region Data Fields

        private string _airSeal;
        private string _mainWalls;
        private string _ceilings;
        private string _ceilingCathedral;
        private string _exposedFloors;
        private string _foundation;
        private string _windows;
        private string _doors;
        private string _ventilationSystem;
        private string _hotWaterSystem;
        private string _heatingSystem;
        private string _coolingSystem;
        private string _renewables;
        private string _waterConservation;
        private string _additionalComments;

        #endregion

        /// <summary>
        /// The getter always returns "preserve", so every written object carries
        /// xml:space="preserve", which tells XML readers to keep the whitespace in the comment
        /// text. The setter discards its input; it exists because XmlSerializer only maps
        /// properties that have both a public getter and a public setter.
        /// </summary>
        [XmlAttribute("xml:space")]
        public string XmlLang
        {
            get { return "preserve"; }
            set { }
        }
        [XmlElement("airSeal")]
        public string AirSeal
        {
            get { return _airSeal; }
            set
            {
                // Only null and "" become null; whitespace-only text such as " " is kept
                // unchanged. Every comment property below follows the same rule.
                if (value == null || value.Length == 0)
                {
                    _airSeal = null;
                }
                else
                {
                    _airSeal = value;
                }
            }
        }
        [XmlElement("mainWalls")]
        public string MainWalls
        {
            get { return _mainWalls; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _mainWalls = null;
                }
                else
                {
                    _mainWalls = value;
                }
            }
        }
        [XmlElement("ceilings")]
        public string Ceilings
        {
            get { return _ceilings; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _ceilings = null;
                }
                else
                {
                    _ceilings = value;
                }
            }
        }
        [XmlElement("ceilingsCathedral")]
        public string CeilingsCathedral
        {
            get { return _ceilingCathedral; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _ceilingCathedral = null;
                }
                else
                {
                    _ceilingCathedral = value;
                }
            }
        }
        [XmlElement("exposedFloors")]
        public string ExposedFloors
        {
            get { return _exposedFloors; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _exposedFloors = null;
                }
                else
                {
                    _exposedFloors = value;
                }
            }
        }
        [XmlElement("foundation")]
        public string Foundation
        {
            get { return _foundation; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _foundation = null;
                }
                else
                {
                    _foundation = value;
                }
            }
        }
        [XmlElement("windows")]
        public string Windows
        {
            get { return _windows; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _windows = null;
                }
                else
                {
                    _windows = value;
                }
            }
        }
        [XmlElement("doors")]
        public string Doors
        {
            get { return _doors; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _doors = null;
                }
                else
                {
                    _doors = value;
                }
            }
        }
        /// <summary>
        /// Element names switch from camelCase to PascalCase here. XmlSerializer matches names
        /// case-sensitively, so renaming one would stop existing files from filling this property.
        /// </summary>
        [XmlElement("VentilationSystem")]
        public string VentilationSystem
        {
            get { return _ventilationSystem; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _ventilationSystem = null;
                }
                else
                {
                    _ventilationSystem = value;
                }
            }
        }
        [XmlElement("HotWaterSystem")]
        public string HotWaterSystem
        {
            get { return _hotWaterSystem; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _hotWaterSystem = null;
                }
                else
                {
                    _hotWaterSystem = value;
                }
            }
        }
        [XmlElement("HeatingSystem")]
        public string HeatingSystem
        {
            get { return _heatingSystem; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _heatingSystem = null;
                }
                else
                {
                    _heatingSystem = value;
                }
            }
        }
        [XmlElement("CoolingSystem")]
        public string CoolingSystem
        {
            get { return _coolingSystem; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _coolingSystem = null;
                }
                else
                {
                    _coolingSystem = value;
                }
            }
        }
        [XmlElement("Renewables")]
        public string Renewables
        {
            get { return _renewables; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _renewables = null;
                }
                else
                {
                    _renewables = value;
                }
            }
        }
        [XmlElement("WaterConservation")]
        public string WaterConservation
        {
            get { return _waterConservation; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _waterConservation = null;
                }
                else
                {
                    _waterConservation = value;
                }
            }
        }
        [XmlElement("AdditionalComments")]
        public string AdditionalComments
        {
            get { return _additionalComments; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    _additionalComments = null;
                }
                else
                {
                    _additionalComments = value;
                }
            }
        }

        /// <summary>
        /// Attribute forms of the comments above. The getter returns null, so the attribute is
        /// never written; the setter passes a value read from a file into the element property,
        /// including the empty-to-null rule. XmlSerializer reads a start tag's attributes before
        /// its child elements, so when a file has both forms, the element's text wins.
        /// </summary>
        [XmlAttribute("airSeal")]
        public string AirSealObsolete
        {
            get { return null; }
            set { AirSeal = value; }
        }
        [XmlAttribute("mainWalls")]
        public string MainWallsObsolete
        {
            get { return null; }
            set { MainWalls = value; }
        }
        [XmlAttribute("ceilings")]
        public string ceilingsObsolete
        {
            get { return null; }
            set { Ceilings = value; }
        }
        [XmlAttribute("ceilingsCathedral")]
        public string ceilingsCathedralObsolete
        {
            get { return null; }
            set { CeilingsCathedral = value; }
        }
        [XmlAttribute("exposedFloors")]
        public string ExposedFloorsObsolete
        {
            get { return null; }
            set { ExposedFloors = value; }
        }
        [XmlAttribute("foundation")]
        public string FoundationObsolete
        {
            get { return null; }
            set { Foundation = value; }
        }
        [XmlAttribute("windows")]
        public string WindowsObsolete
        {
            get { return null; }
            set { Windows = value; }
        }
        [XmlAttribute("doors")]
        public string DoorsObsolete
        {
            get { return null; }
            set { Doors = value; }
        }
        [XmlAttribute("VentilationSystem")]
        public string VentilationSystemObsolete
        {
            get { return null; }
            set { VentilationSystem = value; }
        }
        [XmlAttribute("HotWaterSystem")]
        public string HotWaterSystemObsolete
        {
            get { return null; }
            set { HotWaterSystem = value; }
        }
        [XmlAttribute("HeatingSystem")]
        public string HeatingSystemObsolete
        {
            get { return null; }
            set { HeatingSystem = value; }
        }
        [XmlAttribute("CoolingSystem")]
        public string CoolingSystemObsolete
        {
            get { return null; }
            set { CoolingSystem = value; }
        }
        [XmlAttribute("Renewables")]
        public string RenewablesObsolete
        {
            get { return null; }
            set { Renewables = value; }
        }
        [XmlAttribute("WaterConservation")]
        public string WaterConservationObsolete
        {
            get { return null; }
            set { WaterConservation = value; }
        }
        [XmlAttribute("AdditionalComments")]
        public string AdditionalCommentsObsolete
        {
            get { return null; }
            set { AdditionalComments = value; }
        }
    }

    /// <summary>
    /// Shares its name with the bool on Main and the comment string on RURComments, but is separate
    /// from both. Both counts start at 0, and because they are ushort, a stored value outside 0 to
    /// 65535 fails to load.
    /// </summary>
    [Serializable]
    public class WaterConservation
    {
        [XmlAttribute("LowFlushToilets")]
        public ushort LowFlushToilets { get; set; }
        [XmlAttribute("LowFlushToiletsUpgrade")]
        public ushort LowFlushToiletsUpgrade { get; set; }

        public WaterConservation()
        {
            LowFlushToilets = 0;
            LowFlushToiletsUpgrade = 0;
        }
    }

    /// <summary>
    /// Both flags start false. ReducedOperatingConditions holds one of these as its HotWater child.
    /// </summary>
    [Serializable]
    public class HotWaterOptions
    {
        [XmlAttribute("areFaucetsReducedRate")]
        public bool AreFaucetsReducedRate { get; set; }
        [XmlAttribute("areShowerHeadsReducedRate")]
        public bool AreShowerHeadsReducedRate { get; set; }

        public HotWaterOptions()
        {
            AreFaucetsReducedRate = false;
            AreShowerHeadsReducedRate = false;
        }
    }

    [Serializable]
    public class HouseholdOperatingConditions
    {
        /// <summary>
        /// Defaults are 3 occupants, 4 cooling season months and every energy-saver flag false.
        /// </summary>
        public HouseholdOperatingConditions()
        {
            NumberOfOccupants = 3;
            CoolingSeasonMonths = 4;
            IsClothesWasherEnergySaver = false;
            IsLightingEnergySaver = false;
            AreAppliancesEnergySaver = false;
        }

        [XmlAttribute("numberOfOccupants")]
        public ushort NumberOfOccupants { get; set; }
        [XmlAttribute("coolingSeasonMonths")]
        public ushort CoolingSeasonMonths { get; set; }
        [XmlAttribute("isClothesWasherEnergySaver")]
        public bool IsClothesWasherEnergySaver { get; set; }
        [XmlAttribute("isLightingEnergySaver")]
        public bool IsLightingEnergySaver { get; set; }
        [XmlAttribute("areAppliancesEnergySaver")]
        public bool AreAppliancesEnergySaver { get; set; }

        /// <summary>
        /// Created by the field initializer, so it starts with Thermostat's own defaults of 21, 18
        /// and 25.
        /// </summary>
        [XmlElement("Thermostat")]
        public Thermostat Thermostat = new Thermostat();
    }

    [Serializable]
    public class ReducedOperatingConditions
    {
        /// <summary>
        /// Not set in the constructor, so it starts false.
        /// </summary>
        [XmlAttribute("isEnergyStar")]
        public bool IsEnergyStar { get; set; }

        /// <summary>
        /// Field initializers run before this body, so Lighting already holds code "0" and value
        /// 2.6 here; these two lines set the same values again.
        /// </summary>
        public ReducedOperatingConditions()
        {
            Lighting.Code = "0";
            Lighting.Value = 2.6M;
        }

        /// <summary>
        /// All three children are created by initializers, so none is null after construction.
        /// </summary>
        [XmlElement("Lighting")]
        public CodeTextAndValue Lighting = new CodeTextAndValue("0", "", "", 2.6M);
        [XmlElement("ApplianceConsumption")]
        public ApplianceConsumption ApplianceConsumption = new ApplianceConsumption();
        [XmlElement("HotWater")]
        public HotWaterOptions HotWater = new HotWaterOptions();
    }

    /// <summary>
    /// Stores set points in Celsius, since the Fahrenheit properties convert from these fields.
    /// Only the Celsius values are written to XML.
    /// </summary>
    [Serializable]
    public class Thermostat
    {
        /// <summary>
        /// The number of decimal places kept by every Fahrenheit conversion, with halves rounded
        /// away from zero: a converted value of 21.15 is kept as 21.2, and 21.14 as 21.1.
        /// </summary>
        private const int TEMPERATURE_DECIMALS = 1;

        public Thermostat()
        {
            HeatingDaytime = 21; HeatingNighttime = 18; Cooling = 25;
        }

        [XmlAttribute("heatingDaytime")]
        public decimal HeatingDaytime { get; set; }
        [XmlAttribute("heatingNighttime")]
        public decimal HeatingNighttime { get; set; }
        [XmlAttribute("cooling")]
        public decimal Cooling { get; set; }

        [XmlIgnore]
        public decimal HeatingDaytimeInFahrenheit
        {
            // Reading converts the stored Celsius value and rounds the result to one decimal,
            // leaving the stored value unchanged.
            get { return Decimal.Round(Conversions.CelciusToFahrenheit(HeatingDaytime), TEMPERATURE_DECIMALS, MidpointRounding.AwayFromZero); }
            // Setting a Fahrenheit value stores a Celsius value rounded to one decimal. Reading it
            // back converts that rounded value, so it can return a number slightly different from
            // the one entered.
            set { HeatingDaytime = Decimal.Round(Conversions.FahrenheitToCelcius(value), TEMPERATURE_DECIMALS, MidpointRounding.AwayFromZero); }
        }
        [XmlIgnore]
        public decimal HeatingNighttimeInFahrenheit
        {
            get { return Decimal.Round(Conversions.CelciusToFahrenheit(HeatingNighttime), TEMPERATURE_DECIMALS, MidpointRounding.AwayFromZero); }
            set { HeatingNighttime = Decimal.Round(Conversions.FahrenheitToCelcius(value), TEMPERATURE_DECIMALS, MidpointRounding.AwayFromZero); }
        }
        [XmlIgnore]
        public decimal CoolingInFahrenheit
        {
            get { return Decimal.Round(Conversions.CelciusToFahrenheit(Cooling), TEMPERATURE_DECIMALS, MidpointRounding.AwayFromZero); }
            set { Cooling = Decimal.Round(Conversions.FahrenheitToCelcius(value), TEMPERATURE_DECIMALS, MidpointRounding.AwayFromZero); }
        }
    }

    /// <summary>
    /// Greener Homes evaluation items, written as XML attributes. Community is null unless remote
    /// communities is checked, and "N/A" when no community is chosen.
    /// </summary>
    [Serializable]
    public class GreenerHomes
    {
        /// <summary>
        /// There is no constructor, so every flag starts false and both strings start null; a null
        /// string is left out when written.
        /// </summary>
        [XmlAttribute("basementSlabInsulated")]
        public bool BasementSlabInsulated { get; set; }
        [XmlAttribute("moistureProofCrawlSpace")]
        public bool MoistureProofCrawlSpace { get; set; }
        [XmlAttribute("waterproofing")]
        public bool Waterproofing { get; set; }
        [XmlAttribute("roofingMembrane")]
        public bool RoofingMembrane { get; set; }
        [XmlAttribute("minR10ContinuousExposedFloors")]
        public bool MinR10ContinuousExposedFloors { get; set; }
        [XmlAttribute("backwaterValve")]
        public bool BackwaterValve { get; set; }
        [XmlAttribute("sumpPump")]
        public bool SumpPump { get; set; }
        [XmlAttribute("smartThermostats")]
        public bool SmartThermostats { get; set; }
        /// <summary>
        /// Kept as text, so the stored cost is not checked as a number when loading.
        /// </summary>
        [XmlAttribute("evaluationCost")]
        public string EvaluationCostString { get; set; }
        [XmlAttribute("remoteCommunities")]
        public bool RemoteCommunities { get; set; }
        [XmlAttribute("community")]
        public string Community { get; set; }
    }
}

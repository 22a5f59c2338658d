/*
 * Holds the result side of a house energy evaluation: ERSHouseOutput gathers ratings, emissions,
 * leakage figures, operating conditions, warnings and a list of upgrade recommendations, and the
 * smaller classes below describe pieces of that data. Each UpgradeItem carries one upgrade
 * category with its rating reductions and a list of UpgradeOption entries. Each option in turn
 * carries display text, keyed bullet text and QRImageOption links. The constructors pre-create
 * most nested objects and collections, so a freshly built output can be filled in by other code
 * without first allocating its parts.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using System;
using System.Collections.Generic;
using static BusinessObjects.ERS.ERSHouseInput;
using SourcesOfEnergy = BusinessObjects.ERS.ERSHouseInput.SourcesOfEnergy;
using EnergySourcePerformance = BusinessObjects.ERS.ERSHouseInput.EnergySourcePerformance;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// Built empty and populated elsewhere; the constructor allocates most reference members, but
    /// WaterConservationUpgrade, RulesetType and AdditionalComments are left null, and every
    /// numeric member starts at zero.
    /// </summary>
    public class ERSHouseOutput
    {
        //ATTRIBUTES:
        public ERSHouseInput.ComponentList HouseComponentsList { get; set; }
        /// <summary>
        /// VentilationComponents.VentilationUpgrade appends to a list of this type, and it adds its
        /// item only when at least one of that item's options qualifies.
        /// </summary>
        public IList<UpgradeItem> HouseUpgradeList { get; set; }
       
        public UpgradeItem WaterConservationUpgrade { get; set; }
        public WarningsAll Warnings { get; set; }
        public AsumptionBase NZEReducedUse { get; set; }
        public List<Warning> WarningList { get; set; }
        public List<HouseComponent> AssumptionList { get; set; }
        public ErsProgram ersProgram { get; set; }
        public ErsOptions Options { get; set; }
        public String RulesetType { get; set; }
        public decimal GreenHouseGasEmission { get; set; }
        public decimal UGRGreenHouseGasEmission { get; set; }
        public decimal RatedEnergyIntensity { get; set; }
        public decimal UGRRatedEnergyIntensity { get; set; }
        public decimal AnnualEnergyConsumption { get; set; }
        public SourcesOfEnergy EnergySources { get; set; }
        public Renewable RenewableEnergy { get; set; }
        public House HouseInfo { get; set; }

        /// <summary>
        /// These three are public fields rather than properties and are allocated inline, so each
        /// output starts with three separate condition sets whose strings are all empty.
        /// </summary>
        public OperatingConditionsData StandardOperatingConditions = new OperatingConditionsData();
        public OperatingConditionsData HouseOperatingConditions = new OperatingConditionsData();
        public OperatingConditionsData ReducedOperatingConditions = new OperatingConditionsData();
        public EnergySourcePerformance DHW { get; set; }
        public RenewableEnergyGeneration RenewableEnergyGeneration { get; set; }
        public String AdditionalComments { get; set; }
        public decimal OldRating { get; set; }
        public int RatingCurrent { get; set; }
        public int RatingReference { get; set; }
        public decimal RatingReferenceGHG { get; set; }

        public int RatingPotential { get; set; }
        public int HOCRatingCurrent { get; set; }
        public int HOCRatingPotential { get; set; }
        public decimal UtilizedSolarGains { get; set; }
        public decimal PhotoVoltaic { get; set; }
        public int SOCRatingReduction { get; set; }
        public int HOCRatingReduction { get; set; }

        // ROC TO RUR RATIO Property
        public decimal ROCToReferenceRatioEnergyStar { get; set; }

        public HouseSpecificationAttributes HouseSpecification { get; set; }
        public decimal AirLeakageRate { get; set; }
        public decimal EquivalentLeakageArea_cm2 { get; set; }
        public decimal EquivalentLeakageArea_in2 { get; set; }
        public decimal NormalizedLeakageArea_cm2_m2 { get; set; }
        public decimal NormalizedLeakageArea_in2_ft2 { get; set; }
        public int RatingComparatorsR2000 { get; set; }
        public bool PhotovoltaicFlag { get; set; }
        public bool WindturbinesFlag { get; set; }
        public bool SolarReadyFlag { get; set; }
        public RatedEnergyUse EnergyInUse { get; set; }        
        public RatedEnergyUse EnergyInUseUpgrade { get; set; }
        public HeatLoss HeatLossBase { get; set; }
        public HeatLoss HeatLossUpgrade { get; set; }

        public ERSHouseOutput()
        {
            HouseComponentsList = new ERSHouseInput.ComponentList();
            Warnings = new WarningsAll();
            NZEReducedUse = new ERSHouseInput.AsumptionBase();
            WarningList = new List<Warning>();
            AssumptionList = new List<HouseComponent>();
            ersProgram = new ErsProgram();
            Options = new ErsOptions();
            EnergySources = new SourcesOfEnergy();
            RenewableEnergy = new Renewable();
            HouseInfo = new House();
            HouseUpgradeList = new List<UpgradeItem>();
            // Setting these two to zero matches their default value; the other leakage figures
            // rely on the default alone.
            NormalizedLeakageArea_cm2_m2 = decimal.Zero;
            NormalizedLeakageArea_in2_ft2 = decimal.Zero;           
            DHW = new EnergySourcePerformance();
            HouseSpecification = new HouseSpecificationAttributes();
            HeatLossBase = new HeatLoss();
            HeatLossUpgrade = new HeatLoss();

            EnergyInUse = new RatedEnergyUse();
            EnergyInUseUpgrade = new RatedEnergyUse();
            RenewableEnergyGeneration = new RenewableEnergyGeneration();
        }
    }

    /// <summary>
    /// Every member is a string rather than a number, and the constructor sets each one to an empty
    /// string, so a default instance never holds null text.
    /// </summary>
    public class OperatingConditionsData
    {
        public String NumberOfOccupants { get; set; }
        public String ThermostatHeatingDaytime { get; set; }
        public String ThermostatHeatingNighttime { get; set; }
        public String ThermostatCooling { get; set; }
        public String CoolingSeasonMonths { get; set; }
        public String ApplianceLoad { get; set; }
        public String LightingLoad { get; set; }
        public String OtherElectricalLoad { get; set; }
        public String HotWaterTemperature { get; set; }
        public String HotWaterLoad { get; set; }

        public OperatingConditionsData()
        {
            NumberOfOccupants = string.Empty;
            ThermostatHeatingDaytime = string.Empty;
            ThermostatHeatingNighttime = string.Empty;
            ThermostatCooling = string.Empty;
            CoolingSeasonMonths = string.Empty;
            ApplianceLoad = string.Empty;
            LightingLoad = string.Empty;
            OtherElectricalLoad = string.Empty;
            HotWaterTemperature = string.Empty;
            HotWaterLoad = string.Empty;
        }
    }

    public class QRImageOption
    {
        public String Url { get; set; }
        public String Text { get; set; }
        public String TextItalic { get; set; }
        public QRImageOption()
        {
            Url = string.Empty;
            Text = string.Empty;
            TextItalic = string.Empty;
        }

        /// <summary>
        /// Stores the arguments unchanged, so passing null here yields null members, unlike the
        /// parameterless constructor, which uses empty strings.
        /// </summary>
        public QRImageOption(string Urlval, string TextVal, string TextItalicVal)
        {
            Url = Urlval;
            Text = TextVal;
            TextItalic = TextItalicVal;
        }
    }

    public class UpgradeOption
    {
        public String ComponentName { get; set; }
        public List<String> UpgradeText { get; set; }
        public decimal Value { get; set; }
        public decimal DifferenceInsulationValue { get; set; }
        public decimal DifferenceRSI { get; set; }
        public List<QRImageOption> QRList { get; set; }
        /// <summary>
        /// Keyed by the label resource name, so Dictionary.Add throws ArgumentException if the same
        /// key is added twice to one option; VentilationUpgrade builds a fresh option for each
        /// component, so its five keys always go into an empty dictionary.
        /// </summary>
        public Dictionary<String, String> BulletTextList = new Dictionary<String, String>();
        public List<String> Warning = new List<String>();
        /// <summary>
        /// Allocates the two list properties; BulletTextList and Warning are field initializers and
        /// already exist before this body runs.
        /// </summary>
        public UpgradeOption()
        {
            UpgradeText = new List<String>();
            QRList = new List<QRImageOption>();
        }
    }

    /// <summary>
    /// One recommended upgrade category for the report. In VentilationUpgrade, Order comes from the
    /// upgrade priority and SOCRatingReduction is the current rating minus the upgraded rating,
    /// e.g. 150 - 120 = 30; OptionList gets one UpgradeOption per qualifying component.
    /// </summary>
    public class UpgradeItem
    {
        public int Order { get; set; }
        public UpgradeType UpgradeType { get; set; }
        public String Title { get; set; }
        public String Paragraph { get; set; }
        public String Icon { get; set; }
        public decimal SOCRatingReduction { get; set; }
        public decimal HOCRatingReduction { get; set; }
        public bool UpgradeFlag { get; set; }
        public decimal ThermalBreakEdge { get; set; }
        public String AdvisorComments { get; set; }
        public decimal PercentChange { get; set; }
        public decimal Value { get; set; }
        public String Zone { get; set; }
        public List<String> PointList = new List<String>();
        public IList<UpgradeOption> OptionList = new List<UpgradeOption>();

        /// <summary>
        /// Only AdvisorComments is given a default; Title, Paragraph, Icon and Zone stay null until
        /// set.
        /// </summary>
        public UpgradeItem() 
        {
            AdvisorComments = string.Empty;
        }
    }
    public class FoundationComponentItems
    {
        public String Typename { get; set; }
        public foundation FloorsAboveFoundation { get; set; }
        public foundation AddedToSlab { get; set; }
        public foundation WallInterior { get; set; }
        public foundation WallExterior { get; set; }
        public foundation Header { get; set; }
        public foundation ThermalBreakEdge { get; set; }
        /// <summary>
        /// Typename becomes empty and every foundation slot gets its own instance, so the six
        /// members never share an object.
        /// </summary>
        public FoundationComponentItems()
        {
            Typename = string.Empty;
            AddedToSlab = new foundation();
            FloorsAboveFoundation = new foundation();
            WallInterior = new foundation();
            WallExterior = new foundation();
            Header = new foundation();
            ThermalBreakEdge = new foundation();
        }
    }

    internal class UpgradeContainer
    {
        public UpgradeContainer()
        {
        }
    }
}

using System.Windows.Forms;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.ProgramSDK;            // Referenced ProgramSDK dll
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;      // Referenced HouseFileLibrary dll

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// ERS file resource
    /// </summary>
    public class ErsRes : BaseResults
    {
		    #region ERSOUT section
        /// <summary>
        /// Each string passed to XmlElement is the element name written to and read from the
        /// results file. Renaming a field is harmless, but changing one of these strings stops
        /// existing files from loading into that field. XmlSerializer writes fields in declaration
        /// order, so moving a line also changes the element order in the output.
        /// </summary>
        [XmlElement ("UGRCeilingsERSRating")] public StringValue UGRCeilingsERSRating = new StringValue ();
        [XmlElement ("UGRCeilingCathFlatERSRating")] public StringValue UGRCeilingCathFlatERSRating = new StringValue ();
        [XmlElement ("UGRWallsERSRating")] public StringValue UGRWallsERSRating = new StringValue ();
        [XmlElement ("UGRFoundationERSRating")] public StringValue UGRFoundationERSRating = new StringValue ();
        [XmlElement ("UGRWindowsERSRating")] public StringValue UGRWindowsERSRating = new StringValue ();
        [XmlElement ("UGRDoorsERSRating")] public StringValue UGRDoorsERSRating = new StringValue ();
        [XmlElement ("UGRExposedFloorERSRating")] public StringValue UGRExposedFloorERSRating = new StringValue ();
        [XmlElement ("UGRAirTightnessERSRating")] public StringValue UGRAirTightnessERSRating = new StringValue ();
        [XmlElement ("UGRHeatingERSRating")] public StringValue UGRHeatingERSRating = new StringValue ();
        [XmlElement ("UGRCoolingERSRating")] public StringValue UGRCoolingERSRating = new StringValue ();
        [XmlElement ("UGRHotWaterERSRating")] public StringValue UGRHotWaterERSRating = new StringValue ();
        [XmlElement ("UGRVentilationERSRating")] public StringValue UGRVentilationERSRating = new StringValue ();
        [XmlElement ("UGRGenerationERSRating")] public StringValue UGRGenerationERSRating = new StringValue ();

        /// <summary>
        /// This group repeats the thirteen components above with an HOC prefix. Keep both lists the
        /// same length and order so that the matching entries line up when they are read side by
        /// side.
        /// </summary>
        [XmlElement ("HOCUGRCeilingsERSRating")] public StringValue HOCUGRCeilingsERSRating = new StringValue ();
        [XmlElement ("HOCUGRCeilingCathFlatERSRating")] public StringValue HOCUGRCeilingCathFlatERSRating = new StringValue ();
        [XmlElement ("HOCUGRWallsERSRating")] public StringValue HOCUGRWallsERSRating = new StringValue ();
        [XmlElement ("HOCUGRFoundationERSRating")] public StringValue HOCUGRFoundationERSRating = new StringValue ();
        [XmlElement ("HOCUGRWindowsERSRating")] public StringValue HOCUGRWindowsERSRating = new StringValue ();
        [XmlElement ("HOCUGRDoorsERSRating")] public StringValue HOCUGRDoorsERSRating = new StringValue ();
        [XmlElement ("HOCUGRExposedFloorERSRating")] public StringValue HOCUGRExposedFloorERSRating = new StringValue ();
        [XmlElement ("HOCUGRAirTightnessERSRating")] public StringValue HOCUGRAirTightnessERSRating = new StringValue ();
        [XmlElement ("HOCUGRHeatingERSRating")] public StringValue HOCUGRHeatingERSRating = new StringValue ();
        [XmlElement ("HOCUGRCoolingERSRating")] public StringValue HOCUGRCoolingERSRating = new StringValue ();
        [XmlElement ("HOCUGRHotWaterERSRating")] public StringValue HOCUGRHotWaterERSRating = new StringValue ();
        [XmlElement ("HOCUGRVentilationERSRating")] public StringValue HOCUGRVentilationERSRating = new StringValue ();
        [XmlElement ("HOCUGRGenerationERSRating")] public StringValue HOCUGRGenerationERSRating = new StringValue ();

        /// <summary>
        /// This is the component heat-loss breakdown without the UGR marker. The block at 55 has
        /// the same eight components with the UGR marker added. Any component added here needs a
        /// counterpart there.
        /// </summary>
        [XmlElement ("HOCERSHLAir")                ] public StringValue HOCERSHLAir = new StringValue ();
        [XmlElement ("HOCERSHLFound")              ] public StringValue HOCERSHLFound = new StringValue ();
        [XmlElement ("HOCERSHLCeiling")            ] public StringValue HOCERSHLCeiling = new StringValue ();
        [XmlElement ("HOCERSHLWalls")              ] public StringValue HOCERSHLWalls = new StringValue ();
        [XmlElement ("HOCERSHLWinDoor")            ] public StringValue HOCERSHLWinDoor = new StringValue ();
        [XmlElement ("HOCERSHLWindow")             ] public StringValue HOCERSHLWindow = new StringValue ();
        [XmlElement ("HOCERSHLDoor")               ] public StringValue HOCERSHLDoor = new StringValue ();
        [XmlElement ("HOCERSHLExposedFlr")         ] public StringValue HOCERSHLExposedFlr = new StringValue ();

        /// <summary>
        /// These match the block at 46 one for one. Only the UGR marker in the element name tells
        /// them apart, so mixing the two lists when editing assigns values to the wrong set of
        /// results.
        /// </summary>
        [XmlElement ("HOCUGRERSHLAir")             ] public StringValue HOCUGRERSHLAir = new StringValue ();
        [XmlElement ("HOCUGRERSHLFound")           ] public StringValue HOCUGRERSHLFound = new StringValue ();
        [XmlElement ("HOCUGRERSHLCeiling")         ] public StringValue HOCUGRERSHLCeiling = new StringValue ();
        [XmlElement ("HOCUGRERSHLWalls")           ] public StringValue HOCUGRERSHLWalls = new StringValue ();
        [XmlElement ("HOCUGRERSHLWinDoor")         ] public StringValue HOCUGRERSHLWinDoor = new StringValue ();
        [XmlElement ("HOCUGRERSHLWindow")          ] public StringValue HOCUGRERSHLWindow = new StringValue ();
        [XmlElement ("HOCUGRERSHLDoor")            ] public StringValue HOCUGRERSHLDoor = new StringValue ();
        [XmlElement ("HOCUGRERSHLExposedFlr")      ] public StringValue HOCUGRERSHLExposedFlr = new StringValue ();

		    /// <summary>
		    /// This is the energy-by-end-use set without the UGR marker; its UGR counterpart starts
		    /// at 71. The six end uses have to stay in step across both blocks.
		    /// </summary>
		    [XmlElement ("HOCERSSpaceHeatEnergy"      )] public StringValue HOCERSSpaceHeatEnergy = new StringValue ();
        [XmlElement ("HOCERSSpaceCoolEnergy"      )] public StringValue HOCERSSpaceCoolEnergy = new StringValue ();
        [XmlElement ("HOCERSWaterHeatingEnergy"   )] public StringValue HOCERSWaterHeatingEnergy = new StringValue ();
        [XmlElement ("HOCERSVentilationEnergy"    )] public StringValue HOCERSVentilationEnergy = new StringValue ();
        [XmlElement ("HOCERSLightApplianceEnergy" )] public StringValue HOCERSLightApplianceEnergy = new StringValue ();
        [XmlElement ("HOCERSOtherElecEnergy"      )] public StringValue HOCERSOtherElecEnergy = new StringValue ();

        /// <summary>
        /// These pair one for one with the end uses at 64. The only difference in the element names
        /// is the UGR marker.
        /// </summary>
        [XmlElement ("HOCUGRERSSpaceHeatEnergy")   ] public StringValue HOCUGRERSSpaceHeatEnergy = new StringValue ();
        [XmlElement ("HOCUGRERSSpaceCoolEnergy")   ] public StringValue HOCUGRERSSpaceCoolEnergy = new StringValue ();
        [XmlElement ("HOCUGRERSWaterHeatingEnergy")] public StringValue HOCUGRERSWaterHeatingEnergy = new StringValue ();
        [XmlElement ("HOCUGRERSVentilationEnergy")] public StringValue HOCUGRERSVentilationEnergy = new StringValue ();
        [XmlElement ("HOCUGRERSLightApplianceEnergy")] public StringValue HOCUGRERSLightApplianceEnergy = new StringValue ();
        [XmlElement ("HOCUGRERSOtherElecEnergy")]      public StringValue HOCUGRERSOtherElecEnergy = new StringValue ();
		
        /// <summary>
        /// These two fields are ValueOnly, while the neighbouring HOC entries are StringValue.
        /// Changing the type alters how the element is serialized, so keep it matched to the data
        /// the results file carries.
        /// </summary>
        [XmlElement ("ERSPVAvailableEnergy")] public ValueOnly ERSPVAvailableEnergy = new ValueOnly ();        
        [XmlElement ("UGRERSPVAvailableEnergy")]  public ValueOnly UGRERSPVAvailableEnergy = new ValueOnly ();

		    /// <summary>
		    /// These five fields hold consumption by fuel (electricity, natural gas, oil, propane,
		    /// wood). The settings that follow in this group are occupant and thermostat inputs,
		    /// not results.
		    /// </summary>
		    [XmlElement ("HOCERSconElec"              )] public StringValue HOCERSconElec = new StringValue ();
        [XmlElement ("HOCERSconNGas"              )] public StringValue HOCERSconNGas = new StringValue ();
        [XmlElement ("HOCERSconOil"               )] public StringValue HOCERSconOil = new StringValue ();
        [XmlElement ("HOCERSconProp"              )] public StringValue HOCERSconProp = new StringValue ();
        [XmlElement ("HOCERSconWood"              )] public StringValue HOCERSconWood = new StringValue ();
        /// <summary>
        /// The occupant and thermostat settings from here on are held as StringValue. Their plain
        /// counterparts at 116–118 are ValueOnly, so the HOC and non-HOC versions of the same
        /// setting are not interchangeable types.
        /// </summary>
        [XmlElement ("HOCNumberOfOccupants"      )] public StringValue HOCNumberOfOccupants = new StringValue ();
        [XmlElement ("HOCThermostatHeatingDaytime"  )] public StringValue HOCThermostatHeatingDaytime = new StringValue ();
        [XmlElement ("HOCThermostatHeatingNighttime")] public StringValue HOCThermostatHeatingNighttime = new StringValue ();
        [XmlElement ("HOCCoolingSeasonMonths"     )] public StringValue HOCCoolingSeasonMonths = new StringValue ();
        [XmlElement ("HOCThermostatCooling"       )] public StringValue HOCThermostatCooling = new StringValue ();
        [XmlElement ("HOCLightingEnergySaver"     )] public StringValue HOCLightingEnergySaver = new StringValue ();
        [XmlElement ("HOCAppliancesEnergySaver"   )] public StringValue HOCAppliancesEnergySaver = new StringValue ();
        [XmlElement ("HOCClothesWasherEnergySaver")] public StringValue HOCClothesWasherEnergySaver = new StringValue ();
        /// <summary>
        /// This is the last field of the HOC settings group. The greenhouse gas and renewable
        /// production totals that follow use ValueOnly.
        /// </summary>
        [XmlElement ("HOCApplied"     )] public StringValue HOCApplied = new StringValue ();

        /// <summary> Greenhouse gas emissions (kgCO2e/yr), refers to UGRB file </summary>
        [XmlElement("ERSTotalConsGHG")] public ValueOnly ERSTotalConsGHG = new ValueOnly();
        /// <summary> Greenhouse gas emissions (kgCO2e/yr) associated with the renewable energy production of this house, refers to UGRB file </summary>
        [XmlElement("ERSTotalRenewableGHG")] public ValueOnly ERSTotalRenewableGHG = new ValueOnly();
        /// <summary> Design space cooling load </summary>
        [XmlElement("ERSDesCoolLoss")] public ValueOnly ERSDesCoolLoss = new ValueOnly();
        /// <summary> Renewable energy production (kWh) </summary>
        [XmlElement("UGRERSRenewableProd")] public ValueOnly UGRERSRenewableProd = new ValueOnly();        
        /// <summary> Renewable electricity production (kWh) </summary>
        [XmlElement("UGRERSRenewableElec")] public ValueOnly UGRERSRenewableElec = new ValueOnly();
        /// <summary> Renewable solar production (kWh) </summary>
        [XmlElement("UGRERSRenewableSolar")] public ValueOnly UGRERSRenewableSolar = new ValueOnly();
		
        /// <summary> Hot water load for the (SOC) reference house </summary>
        [XmlElement("SOCHotWaterLoad")] public ValueOnly SOCHotWaterLoad = new ValueOnly();        
        /// <summary> Hot water load (SOC) based on 156L/day </summary>
        [XmlElement("ROCHotWaterLoad")] public StringValue ROCHotWaterLoad = new StringValue();
        /// <summary>
        /// These HOC loads are StringValue, and their SOC counterparts at 119–121 are ValueOnly.
        /// When copying between a load and its reference-house value, account for the type
        /// difference.
        /// </summary>
        [XmlElement ("HOCApplianceLoad")] public StringValue HOCApplianceLoad = new StringValue ();
        [XmlElement ("HOCLightingLoad")] public StringValue HOCLightingLoad = new StringValue ();
        [XmlElement ("HOCOtherElectricalLoad")] public StringValue HOCOtherElectricalLoad = new StringValue ();
        /// <summary>
        /// These three fields have the same names as the HOC settings at 88–90 without the prefix.
        /// They are separate elements with a different type, not aliases of those fields.
        /// </summary>
        [XmlElement ("ThermostatHeatingNighttime")] public ValueOnly ThermostatHeatingNighttime = new ValueOnly ();
        [XmlElement ("CoolingSeasonMonths")] public ValueOnly CoolingSeasonMonths = new ValueOnly ();
        [XmlElement ("ThermostatCooling")] public ValueOnly ThermostatCooling = new ValueOnly ();
        /// <summary>
        /// These are the SOC appliance, lighting and other electrical loads. The ROC fields
        /// declared further down are StringValue, even though they also describe reference-house
        /// loads.
        /// </summary>
        [XmlElement ("SOCApplianceLoad")] public ValueOnly SOCApplianceLoad = new ValueOnly ();
        [XmlElement ("SOCLightingLoad")] public ValueOnly SOCLightingLoad = new ValueOnly ();
        [XmlElement ("SOCOtherElectricalLoad")] public ValueOnly SOCOtherElectricalLoad = new ValueOnly ();
        /// <summary>
        /// This field is ValueOnly, like the SOC loads above it. Each field in this class starts
        /// with a new instance, so a field is never null after construction even if its element is
        /// absent from the file.
        /// </summary>
        [XmlElement ("HotWaterTemperature")] public ValueOnly HotWaterTemperature = new ValueOnly ();
        /// <summary> Hot water load for the Alternative House </summary>
        [XmlElement ("HOCHotWaterLoad")] public StringValue HOCHotWaterLoad = new StringValue ();
        /// <summary> The appliance load for the Reference House (kWh) </summary>
        [XmlElement ("ROCApplianceLoad")] public StringValue ROCApplianceLoad = new StringValue ();
        /// <summary> The lighting load for the Reference House (kWh) </summary>
        [XmlElement ("ROCLightingLoad")] public StringValue ROCLightingLoad = new StringValue ();
        /// <summary> The "other electrical" load for the Reference House (kWh) - refers to plug load </summary>
        [XmlElement ("ROCOtherElectricalLoad")] public StringValue ROCOtherElectricalLoad = new StringValue ();

        /// <summary> Utilized solar heat gains (kWh) </summary>
        [XmlElement ("UtilizedSolarGains")] public ValueOnly UtilizedSolarGains = new ValueOnly ();
        /// <summary> Number of building storeys (excludes unheated, unfinished basements and attics) </summary>
        [XmlElement ("NumBuildingStoreys")] public IntegerValue NumBuildingStoreys = new IntegerValue ();
        /// <summary> Electricity consumption of common spaces (kWh) - refers to UGRB file (EEPC = Excluded Energy Prod./Cons.) </summary>
        [XmlElement("CommonSpaceElecCons")] public ValueOnly CommonSpaceElecCons = new ValueOnly();

        /// <summary> Telephone number of the EA Advisor </summary>
        [XmlElement ("EAphone")] public StringValue EAphone = new StringValue ();
        /// <summary> Telephone number of the Simulation Officer </summary>
        [XmlElement ("SOphone")] public StringValue SOphone = new StringValue ();
        /// <summary> Extension of the EA Advisor </summary>
        [XmlElement ("EAextension")] public StringValue EAextension = new StringValue ();
        /// <summary> Extension of the Simulation Officer </summary>
        [XmlElement ("SOextension")] public StringValue SOextension = new StringValue ();

        /// <summary> Reference House air leakage heat loss, slope 1 computation </summary>
        [XmlElement ("RefHLAir")] public ValueOnly RefHLAir = new ValueOnly ();
        /// <summary> Reference House foundation heat loss, slope 2 computation </summary>
        [XmlElement ("RefHLFound")] public ValueOnly RefHLFound = new ValueOnly ();
        /// <summary> Reference House ceiling heat loss, slope 3 computation </summary>
        [XmlElement ("RefHLCeiling")] public ValueOnly RefHLCeiling = new ValueOnly ();
        /// <summary> Reference House wall heat loss, slope 4 computation </summary>
        [XmlElement ("RefHLWalls")] public ValueOnly RefHLWalls = new ValueOnly ();
        /// <summary> Reference House windows and doors heat loss, slope 5 computation </summary>
        [XmlElement ("RefHLWinDoor")] public ValueOnly RefHLWinDoor = new ValueOnly ();
        /// <summary> Reference House exposed floor heat loss, slope 8 computation </summary>
        [XmlElement ("RefHLExposedFlr")] public ValueOnly RefHLExposedFlr = new ValueOnly ();
        /// <summary> Reference House windows heat loss, slope 6 computation </summary>
        [XmlElement ("RefHLWindow")] public ValueOnly RefHLWindow = new ValueOnly ();
        /// <summary> Reference House doors heat loss, slope 7 computation </summary>
        [XmlElement ("RefHLDoor")] public ValueOnly RefHLDoor = new ValueOnly ();

        /// <summary> Reference House design heat loss </summary>
        [XmlElement ("RefDesHtLoss")] public ValueOnly RefDesHtLoss = new ValueOnly ();
        /// <summary> Reference House design cooling loss </summary>
        [XmlElement ("RefDesCoolLoss")] public ValueOnly RefDesCoolLoss = new ValueOnly ();
        /// <summary> Reference House space heating </summary>
        [XmlElement ("RefSpaceEnergy")] public ValueOnly RefSpaceEnergy = new ValueOnly ();
        /// <summary> Reference House air conditioning </summary>
        [XmlElement ("RefSpaceCoolEnergy")] public ValueOnly RefSpaceCoolEnergy = new ValueOnly ();
        /// <summary> Reference House domestic hot water </summary>
        [XmlElement ("RefWaterHeatingEnergy")] public ValueOnly RefWaterHeatingEnergy = new ValueOnly ();
        /// <summary> Reference House ventilation </summary>
        [XmlElement ("RefVentilationEnergy")] public ValueOnly RefVentilationEnergy = new ValueOnly ();

        #endregion
	}
}

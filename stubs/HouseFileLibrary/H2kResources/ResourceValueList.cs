// Stand-in for the host program's house model (HouseFileLibrary): a coded list item that carries a value.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    // Properties typed ResourceList hold items of the lists below; XmlSerializer writes them with their list class.
    [XmlInclude(typeof(ResourceValueList)), XmlInclude(typeof(AirTightnessTypes)), XmlInclude(typeof(AllowableRise)),
     XmlInclude(typeof(BaseShowerFlowRates)), XmlInclude(typeof(BlowerTestPressures)), XmlInclude(typeof(CeilingTypes)),
     XmlInclude(typeof(CentralEquipmentTypes)), XmlInclude(typeof(Colours)), XmlInclude(typeof(CoolingFanModes)),
     XmlInclude(typeof(DhwEnergySources)), XmlInclude(typeof(DhwTankLocations)), XmlInclude(typeof(DhwTankTypeElectric)),
     XmlInclude(typeof(DhwTankTypeGasPropane)), XmlInclude(typeof(DhwTankTypeOil)), XmlInclude(typeof(DhwTankTypeSolar)),
     XmlInclude(typeof(DhwTankTypeWood)), XmlInclude(typeof(DhwTankVolumes)), XmlInclude(typeof(DoorTypes)),
     XmlInclude(typeof(DryerRatedConsumptions)), XmlInclude(typeof(ElectricBoilerTypes)), XmlInclude(typeof(ElectricFurnaceTypes)),
     XmlInclude(typeof(ExhaustLocationOptions)), XmlInclude(typeof(GasPropaneBoilerTypes)),
     XmlInclude(typeof(GasPropaneComboHeatDhwTypes)), XmlInclude(typeof(GasPropaneFurnaceTypes)),
     XmlInclude(typeof(GasPropaneSupplementaryHeatingTypes)), XmlInclude(typeof(HeatPumpFunctions)),
     XmlInclude(typeof(HeatingEnergySources)), XmlInclude(typeof(HeatingFanModes)), XmlInclude(typeof(HouseOwnerships)),
     XmlInclude(typeof(InteriorLightingTypes)), XmlInclude(typeof(LocalShieldings)), XmlInclude(typeof(Months)),
     XmlInclude(typeof(MultipleSystemsEfficiencyTypes)), XmlInclude(typeof(OilBoilerTypes)),
     XmlInclude(typeof(OilComboHeatDhwTypes)), XmlInclude(typeof(OilFurnaceTypes)), XmlInclude(typeof(OpeningsUpstairs)),
     XmlInclude(typeof(OperationSchedules)), XmlInclude(typeof(RefrigeratorRatedConsumptions)),
     XmlInclude(typeof(ShowerFlowRates)), XmlInclude(typeof(SoilConditions)), XmlInclude(typeof(StoveRatedConsumptions)),
     XmlInclude(typeof(Terrains)), XmlInclude(typeof(ThermalMass)), XmlInclude(typeof(VentilationTypes)),
     XmlInclude(typeof(VentilationUses)), XmlInclude(typeof(VentilatorTypes)), XmlInclude(typeof(WallDirections)),
     XmlInclude(typeof(WindowDirections)), XmlInclude(typeof(WindowTilts)), XmlInclude(typeof(WoodFurnaceTypes))]
    public partial class ResourceList { }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public class ResourceValueList : ResourceList
    {
        [XmlAttribute("value")]
        public decimal Value;
    }

    /// <summary>Builds list items: each read of a list member gives a new item, so callers may change it.</summary>
    internal static class Item
    {
        internal static T Of<T>(string code, string english, string french) where T : ResourceList, new() =>
            new T { Code = code, English = english, French = french };

        internal static T Of<T>(string code, string english, string french, decimal value) where T : ResourceValueList, new()
        {
            T item = Of<T>(code, english, french);
            item.Value = value;
            return item;
        }
    }
}

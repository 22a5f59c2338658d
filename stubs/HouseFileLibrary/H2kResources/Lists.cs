// Stand-in for the host program's house model (HouseFileLibrary): the coded lists (English/French) that the rating program picks from.
// Members are the ones the program calls; codes are the positions used by the stand-in house files.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public class AirTightnessTypes : ResourceList
    {
        public static AirTightnessTypes BlowerDoorTestValues => Item.Of<AirTightnessTypes>("1", "Blower door test values", "Valeurs de l'essai d'infiltrométrie");
    }

    public class AllowableRise : ResourceList
    {
        public static AllowableRise High => Item.Of<AllowableRise>("3", "High", "Élevée");
    }

    public class BaseShowerFlowRates : ResourceValueList
    {
        public static BaseShowerFlowRates Standard => Item.Of<BaseShowerFlowRates>("1", "Standard (9.5 L/min)", "Standard (9,5 L/min)", 9.5M);
        public static BaseShowerFlowRates LowFlow => Item.Of<BaseShowerFlowRates>("2", "Low flow (7.6 L/min)", "Débit réduit (7,6 L/min)", 7.6M);
    }

    public class BlowerTestPressures : ResourceList
    {
        public static BlowerTestPressures TenPascals => Item.Of<BlowerTestPressures>("1", "10 Pa", "10 Pa");
    }

    public class CeilingTypes : ResourceList
    {
        public static CeilingTypes AtticGable => Item.Of<CeilingTypes>("2", "Attic/gable", "Comble/pignon");
        public static CeilingTypes AtticHip => Item.Of<CeilingTypes>("3", "Attic/hip", "Comble/en croupe");
        public static CeilingTypes Cathedral => Item.Of<CeilingTypes>("4", "Cathedral", "Cathédrale");
        public static CeilingTypes Flat => Item.Of<CeilingTypes>("5", "Flat", "Plat");
        public static CeilingTypes Scissor => Item.Of<CeilingTypes>("6", "Scissor", "En ciseaux");
    }

    public class CentralEquipmentTypes : ResourceList
    {
        public static CentralEquipmentTypes CentralSplitSystem => Item.Of<CentralEquipmentTypes>("1", "Central split system", "Système central bibloc");
        public static CentralEquipmentTypes CentralSinglePackageSystem => Item.Of<CentralEquipmentTypes>("2", "Central single package system", "Système central monobloc");
    }

    public class Colours : ResourceList
    {
        public static Colours Default => Item.Of<Colours>("1", "Default", "Par défaut");
    }

    public class CoolingFanModes : ResourceList
    {
        public static CoolingFanModes Auto => Item.Of<CoolingFanModes>("1", "Auto", "Auto");
    }

    public class DhwEnergySources : ResourceList
    {
        public static DhwEnergySources Electricity => Item.Of<DhwEnergySources>("1", "Electricity", "Électricité");
        public static DhwEnergySources NaturalGas => Item.Of<DhwEnergySources>("2", "Natural gas", "Gaz naturel");
        public static DhwEnergySources Oil => Item.Of<DhwEnergySources>("3", "Oil", "Mazout");
        public static DhwEnergySources Propane => Item.Of<DhwEnergySources>("4", "Propane", "Propane");
        public static DhwEnergySources MixedWood => Item.Of<DhwEnergySources>("5", "Mixed wood", "Bois mélangé");
        public static DhwEnergySources Solar => Item.Of<DhwEnergySources>("6", "Solar", "Solaire");
        public static DhwEnergySources NotApplicable => Item.Of<DhwEnergySources>("7", "Not applicable", "Sans objet");
    }

    public class DhwTankLocations : ResourceList
    {
        public static DhwTankLocations MainFloor => Item.Of<DhwTankLocations>("1", "Main floor", "Rez-de-chaussée");
        public static DhwTankLocations Basement => Item.Of<DhwTankLocations>("2", "Basement", "Sous-sol");
        public static DhwTankLocations Attic => Item.Of<DhwTankLocations>("3", "Attic", "Comble");
        public static DhwTankLocations Garage => Item.Of<DhwTankLocations>("4", "Garage", "Garage");
        public static DhwTankLocations Outside => Item.Of<DhwTankLocations>("5", "Outside", "Extérieur");
        public static DhwTankLocations Porch => Item.Of<DhwTankLocations>("6", "Porch", "Porche");
    }

    public class DhwTankTypeElectric : ResourceList
    {
        public static DhwTankTypeElectric NotApplicable => Item.Of<DhwTankTypeElectric>("1", "Not applicable", "Sans objet");
        public static DhwTankTypeElectric ConventionalTank => Item.Of<DhwTankTypeElectric>("2", "Conventional tank", "Réservoir classique");
        public static DhwTankTypeElectric ConserverTank => Item.Of<DhwTankTypeElectric>("3", "Conserver tank", "Réservoir à faible consommation");
        public static DhwTankTypeElectric Instantaneous => Item.Of<DhwTankTypeElectric>("4", "Instantaneous", "Instantané");
        public static DhwTankTypeElectric TanklessHeatPump => Item.Of<DhwTankTypeElectric>("5", "Tankless heat pump", "Thermopompe sans réservoir");
        public static DhwTankTypeElectric HeatPump => Item.Of<DhwTankTypeElectric>("6", "Heat pump", "Thermopompe");
        public static DhwTankTypeElectric IntegratedHeatPump => Item.Of<DhwTankTypeElectric>("7", "Integrated heat pump", "Thermopompe intégrée");
    }

    public class DhwTankTypeGasPropane : ResourceList
    {
        public static DhwTankTypeGasPropane ConventionalTank => Item.Of<DhwTankTypeGasPropane>("2", "Conventional tank", "Réservoir classique");
        public static DhwTankTypeGasPropane ConventionalTankPilot => Item.Of<DhwTankTypeGasPropane>("3", "Conventional tank (pilot)", "Réservoir classique (veilleuse)");
        public static DhwTankTypeGasPropane TanklessCoil => Item.Of<DhwTankTypeGasPropane>("4", "Tankless coil", "Serpentin sans réservoir");
        public static DhwTankTypeGasPropane InducedDraftFan => Item.Of<DhwTankTypeGasPropane>("5", "Induced draft fan", "Ventilateur à tirage induit");
        public static DhwTankTypeGasPropane InducedDraftFanPilot => Item.Of<DhwTankTypeGasPropane>("6", "Induced draft fan (pilot)", "Ventilateur à tirage induit (veilleuse)");
        public static DhwTankTypeGasPropane DirectVentSealed => Item.Of<DhwTankTypeGasPropane>("7", "Direct vent (sealed)", "Évacuation directe (étanche)");
        public static DhwTankTypeGasPropane DirectVentSealedPilot => Item.Of<DhwTankTypeGasPropane>("8", "Direct vent (sealed, pilot)", "Évacuation directe (étanche, veilleuse)");
        public static DhwTankTypeGasPropane Condensing => Item.Of<DhwTankTypeGasPropane>("9", "Condensing", "À condensation");
        public static DhwTankTypeGasPropane Instantaneous => Item.Of<DhwTankTypeGasPropane>("10", "Instantaneous", "Instantané");
        public static DhwTankTypeGasPropane InstantaneousCondensing => Item.Of<DhwTankTypeGasPropane>("11", "Instantaneous (condensing)", "Instantané (à condensation)");
        public static DhwTankTypeGasPropane InstantaneousPilot => Item.Of<DhwTankTypeGasPropane>("12", "Instantaneous (pilot)", "Instantané (veilleuse)");
    }

    public class DhwTankTypeOil : ResourceList
    {
        public static DhwTankTypeOil NotApplicable => Item.Of<DhwTankTypeOil>("1", "Not applicable", "Sans objet");
        public static DhwTankTypeOil ConventionalTank => Item.Of<DhwTankTypeOil>("2", "Conventional tank", "Réservoir classique");
        public static DhwTankTypeOil TanklessCoil => Item.Of<DhwTankTypeOil>("3", "Tankless coil", "Serpentin sans réservoir");
    }

    public class DhwTankTypeSolar : ResourceList
    {
        public static DhwTankTypeSolar SolarCollectorSystem => Item.Of<DhwTankTypeSolar>("1", "Solar collector system", "Système de capteurs solaires");
    }

    public class DhwTankTypeWood : ResourceList
    {
        public static DhwTankTypeWood NotApplicable => Item.Of<DhwTankTypeWood>("1", "Not applicable", "Sans objet");
    }

    public class DhwTankVolumes : ResourceValueList
    {
        public static DhwTankVolumes UserSpecified => Item.Of<DhwTankVolumes>("1", "User specified", "Spécifié par l'utilisateur", 0M);
    }

    public class DoorTypes : ResourceValueList
    {
        public static DoorTypes UserSpecified => Item.Of<DoorTypes>("1", "User specified", "Spécifié par l'utilisateur", 0M);
    }

    public class DryerRatedConsumptions : ResourceValueList
    {
        public static DryerRatedConsumptions UserSpecified => Item.Of<DryerRatedConsumptions>("1", "User specified", "Spécifié par l'utilisateur", 0M);
    }

    public class ElectricBoilerTypes : ResourceList
    {
        public static ElectricBoilerTypes ElectricBoiler => Item.Of<ElectricBoilerTypes>("1", "Electric boiler", "Chaudière électrique");
    }

    public class ElectricFurnaceTypes : ResourceList
    {
        public static ElectricFurnaceTypes ElectricFurnace => Item.Of<ElectricFurnaceTypes>("1", "Electric furnace", "Générateur d'air chaud électrique");
    }

    public class ExhaustLocationOptions : ResourceList
    {
        public static ExhaustLocationOptions Outdoors => Item.Of<ExhaustLocationOptions>("1", "Outdoors", "Extérieur");
    }

    public class GasPropaneBoilerTypes : ResourceList
    {
        public static GasPropaneBoilerTypes InducedDraftFanBoiler => Item.Of<GasPropaneBoilerTypes>("2", "Induced draft fan", "Ventilateur à tirage induit");
        public static GasPropaneBoilerTypes Condensing => Item.Of<GasPropaneBoilerTypes>("3", "Condensing", "À condensation");
    }

    public class GasPropaneComboHeatDhwTypes : ResourceList
    {
        public static GasPropaneComboHeatDhwTypes HeaterInducedDraftFan => Item.Of<GasPropaneComboHeatDhwTypes>("2", "Induced draft fan", "Ventilateur à tirage induit");
        public static GasPropaneComboHeatDhwTypes CondensingHeater => Item.Of<GasPropaneComboHeatDhwTypes>("3", "Condensing", "À condensation");
    }

    public class GasPropaneFurnaceTypes : ResourceList
    {
        public static GasPropaneFurnaceTypes InducedDraftFanFurnace => Item.Of<GasPropaneFurnaceTypes>("4", "Induced draft fan", "Ventilateur à tirage induit");
        public static GasPropaneFurnaceTypes Condensing => Item.Of<GasPropaneFurnaceTypes>("5", "Condensing", "À condensation");
    }

    public class GasPropaneSupplementaryHeatingTypes : ResourceList
    {
        public static GasPropaneSupplementaryHeatingTypes FireplaceSparkIgnitionSealed => Item.Of<GasPropaneSupplementaryHeatingTypes>("1", "Fireplace, spark ignition (sealed)", "Foyer, allumage électronique (étanche)");
    }

    public class HeatPumpFunctions : ResourceList
    {
        public static HeatPumpFunctions Heating => Item.Of<HeatPumpFunctions>("1", "Heating", "Chauffage");
        public static HeatPumpFunctions HeatingCooling => Item.Of<HeatPumpFunctions>("2", "Heating/cooling", "Chauffage/climatisation");
    }

    public class HeatingEnergySources : ResourceList
    {
        public static HeatingEnergySources Electric => Item.Of<HeatingEnergySources>("1", "Electricity", "Électricité");
        public static HeatingEnergySources Oil => Item.Of<HeatingEnergySources>("3", "Oil", "Mazout");
    }

    public class HeatingFanModes : ResourceList
    {
        public static HeatingFanModes Auto => Item.Of<HeatingFanModes>("1", "Auto", "Auto");
    }

    public class HouseOwnerships : ResourceList
    {
        public static HouseOwnerships FederalHousing => Item.Of<HouseOwnerships>("2", "Federal housing", "Logement fédéral");
        public static HouseOwnerships DwellingAboriginal => Item.Of<HouseOwnerships>("3", "Dwelling (Aboriginal)", "Logement (autochtone)");
        public static HouseOwnerships SpecialProjectsAboriginal => Item.Of<HouseOwnerships>("4", "Special projects (Aboriginal)", "Projets spéciaux (autochtones)");
    }

    public class InteriorLightingTypes : ResourceValueList
    {
        public static InteriorLightingTypes UserSpecified => Item.Of<InteriorLightingTypes>("1", "User specified", "Spécifié par l'utilisateur", 0M);
    }

    public class LocalShieldings : ResourceList
    {
        public static LocalShieldings Light => Item.Of<LocalShieldings>("2", "Light", "Légère");
        public static LocalShieldings Heavy => Item.Of<LocalShieldings>("4", "Heavy", "Forte");
    }

    public class Months : ResourceList
    {
        public static Months May => Item.Of<Months>("5", "May", "Mai");
        public static Months June => Item.Of<Months>("6", "June", "Juin");
        public static Months July => Item.Of<Months>("7", "July", "Juillet");
        public static Months August => Item.Of<Months>("8", "August", "Août");
        public static Months September => Item.Of<Months>("9", "September", "Septembre");
        public static Months October => Item.Of<Months>("10", "October", "Octobre");
    }

    public class MultipleSystemsEfficiencyTypes : ResourceList
    {
        public static MultipleSystemsEfficiencyTypes SteadyState => Item.Of<MultipleSystemsEfficiencyTypes>("1", "Steady state", "Régime permanent");
        public static MultipleSystemsEfficiencyTypes Afue => Item.Of<MultipleSystemsEfficiencyTypes>("2", "AFUE", "AFUE");
        public static MultipleSystemsEfficiencyTypes Percent => Item.Of<MultipleSystemsEfficiencyTypes>("3", "Percent", "Pourcentage");
    }

    public class OilBoilerTypes : ResourceList
    {
        public static OilBoilerTypes MidEffBoilerNoDilAir => Item.Of<OilBoilerTypes>("2", "Mid-efficiency (no dilution air)", "Efficacité moyenne (sans air de dilution)");
    }

    public class OilComboHeatDhwTypes : ResourceList
    {
        public static OilComboHeatDhwTypes DirectVentNonCondensingHeater => Item.Of<OilComboHeatDhwTypes>("2", "Direct vent, non-condensing", "Évacuation directe, sans condensation");
    }

    public class OilFurnaceTypes : ResourceList
    {
        public static OilFurnaceTypes FurnaceFlameRetHead => Item.Of<OilFurnaceTypes>("2", "Flame retention head", "Brûleur à tête de rétention de flamme");
        public static OilFurnaceTypes MidEffFurnaceNoDilAir => Item.Of<OilFurnaceTypes>("3", "Mid-efficiency (no dilution air)", "Efficacité moyenne (sans air de dilution)");
    }

    public class OpeningsUpstairs : ResourceValueList
    {
        public static OpeningsUpstairs StandardDoorOpen => Item.Of<OpeningsUpstairs>("1", "Standard door open", "Porte standard ouverte", 1.56M);
    }

    public class OperationSchedules : ResourceValueList
    {
        public static OperationSchedules UserSpecified => Item.Of<OperationSchedules>("0", "User specified", "Spécifié par l'utilisateur", 0M);
        public static OperationSchedules SeventyTwoMinsPerDay => Item.Of<OperationSchedules>("1", "72 min/day", "72 min/jour", 72M);
        public static OperationSchedules FourHundredEightyMinsPerDay => Item.Of<OperationSchedules>("2", "480 min/day", "480 min/jour", 480M);
        public static OperationSchedules Continuous => Item.Of<OperationSchedules>("3", "Continuous", "Continu", 1440M);
    }

    public class RefrigeratorRatedConsumptions : ResourceValueList
    {
        public static RefrigeratorRatedConsumptions UserSpecified => Item.Of<RefrigeratorRatedConsumptions>("1", "User specified", "Spécifié par l'utilisateur", 0M);
    }

    public class ShowerFlowRates : ResourceValueList
    {
        public static ShowerFlowRates Standard => Item.Of<ShowerFlowRates>("1", "Standard (9.5 L/min)", "Standard (9,5 L/min)", 9.5M);
        public static ShowerFlowRates LowFlow => Item.Of<ShowerFlowRates>("2", "Low flow (7.6 L/min)", "Débit réduit (7,6 L/min)", 7.6M);
    }

    public class SoilConditions : ResourceList
    {
        public static SoilConditions PermaFrostSoil => Item.Of<SoilConditions>("3", "Permafrost", "Pergélisol");
    }

    public class StoveRatedConsumptions : ResourceValueList
    {
        public static StoveRatedConsumptions UserSpecified => Item.Of<StoveRatedConsumptions>("1", "User specified", "Spécifié par l'utilisateur", 0M);
    }

    public class Terrains : ResourceList
    {
        public static Terrains OpenFlatTerrainGrass => Item.Of<Terrains>("2", "Open flat terrain, grass", "Terrain plat dégagé, herbe");
        public static Terrains SuburbanForest => Item.Of<Terrains>("5", "Suburban, forest", "Banlieue, forêt");
    }

    public class ThermalMass : ResourceList
    {
        public static ThermalMass LightWoodFrame => Item.Of<ThermalMass>("1", "Light, wood frame", "Légère, ossature de bois");
    }

    public class VentilationTypes : ResourceList
    {
        public static VentilationTypes Open => Item.Of<VentilationTypes>("2", "Open", "Ouvert");
    }

    public class VentilationUses : ResourceList
    {
        public static VentilationUses NotApplicable => Item.Of<VentilationUses>("1", "Not applicable", "Sans objet");
    }

    public class VentilatorTypes : ResourceList
    {
        public static VentilatorTypes Utility => Item.Of<VentilatorTypes>("1", "Utility", "Service");
        public static VentilatorTypes Bathroom => Item.Of<VentilatorTypes>("2", "Bathroom", "Salle de bains");
        public static VentilatorTypes RangeHood => Item.Of<VentilatorTypes>("3", "Range hood", "Hotte de cuisinière");
        public static VentilatorTypes Dryer => Item.Of<VentilatorTypes>("4", "Dryer", "Sécheuse");
    }

    public class WallDirections : ResourceList
    {
        public static WallDirections NotApplicable => Item.Of<WallDirections>("0", "Not applicable", "Sans objet");
    }

    public class WindowDirections : ResourceList
    {
        public static WindowDirections South => Item.Of<WindowDirections>("1", "South", "Sud");
        public static WindowDirections East => Item.Of<WindowDirections>("3", "East", "Est");
        public static WindowDirections North => Item.Of<WindowDirections>("5", "North", "Nord");
        public static WindowDirections West => Item.Of<WindowDirections>("7", "West", "Ouest");
    }

    public class WindowTilts : ResourceValueList
    {
        public static WindowTilts UserSpecified => Item.Of<WindowTilts>("0", "User specified", "Spécifié par l'utilisateur", 0M);
        public static WindowTilts Vertical => Item.Of<WindowTilts>("1", "Vertical", "Vertical", 90M);
    }

    public class WoodFurnaceTypes : ResourceList
    {
        public static WoodFurnaceTypes PelletStove => Item.Of<WoodFurnaceTypes>("3", "Pellet stove", "Poêle à granules");
    }
}

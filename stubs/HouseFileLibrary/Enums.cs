// Stand-in for the host program's house model (HouseFileLibrary): unit systems and building types.
// The rating program names one member under several spellings; the spellings share one value, so they compare as meant.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public enum unit_classes { SI = 0, METRIC = SI, Imperial = 1 }

    public enum building_types
    {
        // a house (single dwelling)
        House = 0, house = House, Dwelling = House, SiteBuiltDwelling = House, Detached = House, DetachedHouse = House,
        SingleDetached = House, Single_Detached = House, single_detached = House, SmallHouse = House,
        // one unit of a multi-unit building
        MURB = 1, Attached = MURB, SingleAttached = MURB, SingleDetachedComponent = MURB, MultiUnitResidentialUnit = MURB,
        DoubleDuplex = MURB, Semi_Detached = MURB, Row = MURB,
        // a whole multi-unit building
        MultiUnitResidentialBuilding = 2, MultiUnit = MultiUnitResidentialBuilding, MultisegmentedUnit = MultiUnitResidentialBuilding,
        Multi_Attached = MultiUnitResidentialBuilding, Apartment = MultiUnitResidentialBuilding, apartment_unit = MultiUnitResidentialBuilding,
        ConnectedSemiDetached = MultiUnitResidentialBuilding,
        // construction classes that no building type carries
        Wood = 3, Brick = 4,
    }
}

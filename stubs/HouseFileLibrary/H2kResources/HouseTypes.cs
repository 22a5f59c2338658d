// Stand-in for the host program's house model (HouseFileLibrary): house types of single dwellings and of multi-unit buildings.
// Specifications.HouseType holds a ResourceList; the rating program reads it through either list with a cast, so the two
// lists are not ResourceLists themselves but convert from one. The codes match ERS Constants.House_SpecHouseType (1 to 8).
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public class HouseTypes : CodeAndText
    {
        static HouseTypes Of(string code, string english, string french) => new HouseTypes { Code = code, English = english, French = french };
        public static explicit operator HouseTypes(ResourceList item) => item is null ? null : Of(item.Code, item.English, item.French);

        public static HouseTypes SingleDetached => Of("1", "Single Detached", "Maison individuelle");
        public static HouseTypes DoubleSemiDetached => Of("2", "Double/Semi Detached", "Maison jumelée");
        public static HouseTypes DuplexNonMurb => Of("3", "Duplex (non-MURB)", "Duplex (non IRLM)");
        public static HouseTypes TriplexNonMurb => Of("4", "Triplex (non-MURB)", "Triplex (non IRLM)");
        public static HouseTypes ApartmentNonMurb => Of("5", "Apartment (non-MURB)", "Appartement (non IRLM)");
        public static HouseTypes RowHouseEndUnit => Of("6", "Row/ end unit", "En rangée/ unité d'extrémité");
        public static HouseTypes MobileHome => Of("7", "Mobile Home", "Maison mobile");
        public static HouseTypes RowHouseMiddleUnit => Of("8", "Row/ middle unit", "En rangée/ unité centrale");
    }

    public class HouseTypesMurb : CodeAndText
    {
        static HouseTypesMurb Of(string code, string english, string french) => new HouseTypesMurb { Code = code, English = english, French = french };
        public static explicit operator HouseTypesMurb(ResourceList item) => item is null ? null : Of(item.Code, item.English, item.French);

        public static HouseTypesMurb DetachedDuplex => Of("9", "Detached duplex", "Duplex détaché");
        public static HouseTypesMurb DetachedTriplex => Of("10", "Detached triplex", "Triplex détaché");
        public static HouseTypesMurb AttachedDuplex => Of("11", "Attached duplex", "Duplex attenant");
        public static HouseTypesMurb AttachedTriplex => Of("12", "Attached triplex", "Triplex attenant");
        public static HouseTypesMurb Apartment => Of("13", "Apartment", "Appartement");
        public static HouseTypesMurb ApartmentRow => Of("14", "Apartment row", "Appartements en rangée");
    }
}

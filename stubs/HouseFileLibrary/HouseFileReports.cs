// Stand-in for the host program's house model (HouseFileLibrary): one-line descriptions of the envelope for the rating record.
// Each helper lists one entry per component, separated by ";"; RSI and areas with two decimals.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class HouseFile
    {
        static string Join(IEnumerable<string> items) => string.Join(";", items);
        static string Number(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);
        static bool IsFlat(Ceiling c) => c.Construction.Type == CeilingTypes.Cathedral || c.Construction.Type == CeilingTypes.Flat || c.Construction.Type == CeilingTypes.Scissor;

        public string GetCeilingTypes() => Join(GetComponentsByType<Ceiling>().Select(c => c.Construction.Type?.English).Distinct());

        /// <summary>Attic ceilings.</summary>
        public string GetCeilingNonFlatNominalInsulations() =>
            Join(GetComponentsByType<Ceiling>().Where(c => !IsFlat(c)).Select(c => Number(c.Construction.CeilingType.NominalInsulation)));

        /// <summary>Cathedral, flat and scissor ceilings.</summary>
        public string GetCeilingFlatNominalInsulations() =>
            Join(GetComponentsByType<Ceiling>().Where(IsFlat).Select(c => Number(c.Construction.CeilingType.NominalInsulation)));

        public string GetFoundationTypes() => Join(GetComponentsByType<Foundation>().Select(f => f.GetType().Name).Distinct());

        /// <summary>Configuration of each foundation (type and subtype, e.g. BCCB4).</summary>
        public string GetFoundationDefinitions() =>
            Join(GetComponentsByType<Foundation>().Select(f => f.Configuration.Type + f.Configuration.Subtype.ToString(CultureInfo.InvariantCulture)));

        /// <summary>RSI of the exterior insulation of each basement and walkout.</summary>
        public string GetExteriorFoundationInsulations() =>
            Join(GetComponentsByType<FullHeightFoundation>().Select(f => Number(f.Wall.Construction?.ExteriorAddedInsulation.EffectiveRsiValue(0M) ?? 0M)));

        /// <summary>Floor headers of foundations.</summary>
        public string GetFoundationFloorHeaderNominalInsulations() =>
            Join(GetComponentsByType<FloorHeader>().Where(h => h.Parent is Foundation).Select(h => Number(h.Construction.Type.NominalInsulation)));

        public string GetWallNominalInsulations() => Join(GetComponentsByType<Wall>().Select(w => Number(w.Construction.Type.NominalInsulation)));

        public string GetFloorNominalInsulations() => Join(GetComponentsByType<Floor>().Select(f => Number(f.Construction.Type.NominalInsulation)));

        /// <summary>Area of each exposed floor, m2.</summary>
        public string GetExposedFloorArea() => Join(GetComponentsByType<Floor>().Select(f => Number(f.Measurements.Area)));
    }
}

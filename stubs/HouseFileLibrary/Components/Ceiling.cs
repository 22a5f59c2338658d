// Stand-in for the host program's house model (HouseFileLibrary): ceilings (areas in m2, RSI in m2.K/W).
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents
{
    public partial class Ceiling : BaseComponent
    {
        public string Label { get; set; }
        public CeilingConstruction Construction { get; set; } = new CeilingConstruction();
        public CeilingMeasurements Measurements { get; set; } = new CeilingMeasurements();
    }

    public partial class CeilingConstruction
    {
        /// <summary>Attic, cathedral, flat ...</summary>
        public CeilingTypes Type { get; set; } = new CeilingTypes();
        /// <summary>The insulated assembly.</summary>
        public CodeReference CeilingType { get; set; } = new CodeReference();
    }

    public partial class CeilingMeasurements
    {
        [XmlAttribute("area")] public decimal Area { get; set; }
        [XmlAttribute("heelHeight")] public decimal HeelHeight { get; set; }
    }
}

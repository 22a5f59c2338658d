// Stand-in for the host program's house model (HouseFileLibrary): floor headers (lengths in m, RSI in m2.K/W).
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents
{
    public partial class FloorHeader : BaseComponent
    {
        public string Label { get; set; }
        public FloorHeaderConstruction Construction { get; set; } = new FloorHeaderConstruction();
        public FloorHeaderMeasurements Measurements { get; set; } = new FloorHeaderMeasurements();
    }

    public partial class FloorHeaderConstruction
    {
        public CodeReference Type { get; set; } = new CodeReference();
    }

    public partial class FloorHeaderMeasurements
    {
        [XmlAttribute("height")] public decimal Height { get; set; }
        [XmlAttribute("perimeter")] public decimal Perimeter { get; set; }
        /// <summary>Header area, m2.</summary>
        public decimal Area => Height * Perimeter;
    }
}

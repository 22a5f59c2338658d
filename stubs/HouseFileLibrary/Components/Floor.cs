// Stand-in for the host program's house model (HouseFileLibrary): exposed floors (area in m2, RSI in m2.K/W).
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents
{
    public partial class Floor : BaseComponent
    {
        public string Label { get; set; }
        public FloorConstruction Construction { get; set; } = new FloorConstruction();
        public ExposedFloorMeasurements Measurements { get; set; } = new ExposedFloorMeasurements();
    }

    public partial class FloorConstruction
    {
        public CodeReference Type { get; set; } = new CodeReference();
    }

    public partial class ExposedFloorMeasurements
    {
        [XmlAttribute("area")] public decimal Area { get; set; }
    }
}

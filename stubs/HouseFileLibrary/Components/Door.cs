// Stand-in for the host program's house model (HouseFileLibrary): doors (sizes in m, RSI in m2.K/W).
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents
{
    public partial class Door : BaseComponent
    {
        public string Label { get; set; }
        public DoorConstruction Construction { get; set; } = new DoorConstruction();
        public DoorMeasurements Measurements { get; set; } = new DoorMeasurements();
        public bool AdjacentEnclosedSpace { get; set; }
        /// <summary>RSI of the door, from its type.</summary>
        public decimal RValue => Construction.Type.Value;
    }

    public partial class DoorConstruction
    {
        /// <summary>Door type; Value is its RSI.</summary>
        public DoorTypes Type { get; set; } = new DoorTypes();
        public bool EnergyStar { get; set; }
    }

    public partial class DoorMeasurements
    {
        [XmlAttribute("height")] public decimal Height { get; set; }
        [XmlAttribute("width")] public decimal Width { get; set; }
        /// <summary>Door area, m2.</summary>
        public decimal Area => Height * Width;
    }
}

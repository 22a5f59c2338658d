// Stand-in for the host program's house model (HouseFileLibrary): main walls (lengths in m, RSI in m2.K/W).
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components
{
    /// <summary>What component constructions share: the coded assembly.</summary>
    public partial class Construction
    {
        public CodeReference Type { get; set; } = new CodeReference();
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents
{
    public partial class Wall : BaseComponent
    {
        public string Label { get; set; }
        public WallConstruction Construction { get; set; } = new WallConstruction();
        public WallMeasurements Measurements { get; set; } = new WallMeasurements();
        public WallDirections FacingDirection { get; set; } = new WallDirections();
        public bool AdjacentEnclosedSpace { get; set; }
    }

    public partial class WallConstruction : Construction
    {
        public decimal Corners { get; set; }
    }

    public partial class WallMeasurements
    {
        [XmlAttribute("height")] public decimal Height { get; set; }
        [XmlAttribute("perimeter")] public decimal Perimeter { get; set; }
        /// <summary>Gross wall area, m2.</summary>
        public decimal Area => Height * Perimeter;
    }
}

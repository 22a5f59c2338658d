// Stand-in for the host program's house model (HouseFileLibrary): foundations (basement, walkout, crawlspace, slab).
// Lengths in m, areas in m2, RSI in m2.K/W.
using System;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public partial class Foundation : BaseComponent
    {
        public string Label { get; set; }
        public Configuration Configuration { get; set; } = new Configuration();
        public FoundationFloor Floor { get; set; } = new FoundationFloor();
        /// <summary>Length of the foundation perimeter exposed to outside air or ground.</summary>
        public decimal? ExposedSurfacePerimeter { get; set; } = 0M;

        /// <summary>Floor perimeter.</summary>
        protected decimal Perimeter => Floor.Measurements.IsRectangular ? 2 * (Floor.Measurements.Width + Floor.Measurements.Length) : Floor.Measurements.Perimeter;

        /// <summary>Wall areas above and below grade: exterior over the exposed perimeter, interior over the rest.</summary>
        protected ExposedSurfaces WallAreas(decimal height, decimal depth)
        {
            decimal exposed = Math.Min(ExposedSurfacePerimeter.GetValueOrDefault(), Perimeter);
            decimal above = Math.Max(0, height - depth);
            return new ExposedSurfaces
            {
                ExteriorAboveGroundArea = exposed * above,
                ExteriorBelowGroundArea = exposed * depth,
                InteriorAboveGroundArea = (Perimeter - exposed) * above,
                InteriorBelowGroundArea = (Perimeter - exposed) * depth,
            };
        }
    }

    /// <summary>What basements and walkouts share.</summary>
    public abstract partial class FullHeightFoundation : Foundation
    {
        public FoundationWall Wall { get; set; } = new FoundationWall();
        public OpeningsUpstairs OpeningUpstairs { get; set; } = new OpeningsUpstairs();
        /// <summary>RSI of the insulation added inside the wall.</summary>
        public decimal InteriorWallEffectiveRsiValue => Wall.Construction?.InteriorAddedInsulation.EffectiveRsiValue(0M) ?? 0M;
        public abstract ExposedSurfaces UpdateSummary();
    }

    public partial class Basement : FullHeightFoundation
    {
        public override ExposedSurfaces UpdateSummary() => WallAreas(Wall.Measurements.Height, Wall.Measurements.Depth);
    }

    public partial class Walkout : FullHeightFoundation
    {
        public WalkoutMeasurements Measurements { get; set; } = new WalkoutMeasurements();

        /// <summary>
        /// Walls of the L1 x L2 walkout, all exposed: the L1 sides are D1 and D2 deep, the L2 sides slope from one to the other.
        /// </summary>
        public ExposedSurfaces GetExtFndPortions()
        {
            WalkoutMeasurements m = Measurements;
            decimal below = (m.L1 + m.L2) * (m.D1 + m.D2);
            return new ExposedSurfaces
            {
                ExteriorBelowGroundArea = below,
                ExteriorAboveGroundArea = Math.Max(0, 2 * (m.L1 + m.L2) * m.Height - below),
            };
        }

        public override ExposedSurfaces UpdateSummary() => GetExtFndPortions();
    }

    public partial class Crawlspace : Foundation
    {
        public CrawlspaceWall Wall { get; set; } = new CrawlspaceWall();
        public VentilationTypes VentilationType { get; set; } = new VentilationTypes();
        public ExposedSurfaces UpdateSummary() => WallAreas(Wall.Measurements.Height, Wall.Measurements.Depth);
    }

    public partial class Slab : Foundation
    {
        public SlabWall Wall { get; set; } = new SlabWall();
    }

    /// <summary>The foundation below an attached unit.</summary>
    public partial class AttachmentFoundation : Foundation
    {
    }

    public partial class Configuration
    {
        /// <summary>Configuration type code (e.g. BCCB, SCB).</summary>
        [XmlAttribute("type")] public string Type { get; set; }
        [XmlAttribute("subtype")] public uint Subtype { get; set; }
        public string Text { get; set; }
    }

    public partial class ExposedSurfaces
    {
        public decimal ExteriorAboveGroundArea { get; set; }
        public decimal ExteriorBelowGroundArea { get; set; }
        public decimal InteriorAboveGroundArea { get; set; }
        public decimal InteriorBelowGroundArea { get; set; }
    }

    public partial class FoundationFloor
    {
        public FoundationFloorConstruction Construction { get; set; } = new FoundationFloorConstruction();
        public FloorMeasurements Measurements { get; set; } = new FloorMeasurements();
    }

    public partial class FloorMeasurements
    {
        [XmlAttribute("isRectangular")] public bool IsRectangular { get; set; } = true;
        [XmlAttribute("width")] public decimal Width { get; set; }
        [XmlAttribute("length")] public decimal Length { get; set; }
        [XmlAttribute("area")] public decimal Area { get; set; }
        [XmlAttribute("perimeter")] public decimal Perimeter { get; set; }
    }

    public partial class FoundationFloorConstruction
    {
        public bool HasIntegralFooting { get; set; }
        public bool HeatedFloor { get; set; }
        public bool IsBelowFrostline { get; set; }
        public CodeReference AddedToSlab { get; set; } = new CodeReference();
        /// <summary>The floor above a crawlspace.</summary>
        public CodeReference FloorsAbove { get; set; } = new CodeReference();
    }

    public partial class FoundationWall
    {
        public bool HasPonyWall { get; set; }
        public FoundationWallConstruction Construction { get; set; } = new FoundationWallConstruction();
        public FoundationWallMeasurements Measurements { get; set; } = new FoundationWallMeasurements();
        public FoundationRValues RValues { get; set; } = new FoundationRValues();
    }

    public partial class FoundationWallConstruction
    {
        public CodeDescriptionAndComposite InteriorAddedInsulation { get; set; } = new CodeDescriptionAndComposite();
        public CodeDescriptionAndComposite ExteriorAddedInsulation { get; set; } = new CodeDescriptionAndComposite();
        public CodeDescriptionAndComposite PonyWallType { get; set; } = new CodeDescriptionAndComposite();
    }

    public partial class FoundationWallMeasurements
    {
        [XmlAttribute("height")] public decimal Height { get; set; }
        /// <summary>Depth below grade.</summary>
        [XmlAttribute("depth")] public decimal Depth { get; set; }
        [XmlAttribute("ponyWallHeight")] public decimal PonyWallHeight { get; set; }
    }

    public partial class FoundationRValues
    {
        [XmlAttribute("skirt")] public decimal Skirt { get; set; }
        [XmlAttribute("thermalBreak")] public decimal ThermalBreak { get; set; }
    }

    public partial class CrawlspaceWall
    {
        public CrawlspaceWallConstruction Construction { get; set; } = new CrawlspaceWallConstruction();
        public FoundationWallMeasurements Measurements { get; set; } = new FoundationWallMeasurements();
        public FoundationRValues RValues { get; set; } = new FoundationRValues();
    }

    public partial class CrawlspaceWallConstruction
    {
        public CodeDescriptionAndComposite Type { get; set; } = new CodeDescriptionAndComposite();
    }

    public partial class SlabWall
    {
        public FoundationRValues RValues { get; set; } = new FoundationRValues();
    }

    /// <summary>Walkout geometry: Height, depths D1..D5 and lengths L1..L4 of the walkout sketch.</summary>
    public partial class WalkoutMeasurements
    {
        [XmlAttribute("withSlab")] public bool WithSlab { get; set; }
        [XmlAttribute("height")] public decimal Height { get; set; }
        [XmlAttribute("d1")] public decimal D1 { get; set; }
        [XmlAttribute("d2")] public decimal D2 { get; set; }
        [XmlAttribute("d3")] public decimal D3 { get; set; }
        [XmlAttribute("d4")] public decimal D4 { get; set; }
        [XmlAttribute("d5")] public decimal D5 { get; set; }
        [XmlAttribute("l1")] public decimal L1 { get; set; }
        [XmlAttribute("l2")] public decimal L2 { get; set; }
        [XmlAttribute("l3")] public decimal L3 { get; set; }
        [XmlAttribute("l4")] public decimal L4 { get; set; }
    }
}

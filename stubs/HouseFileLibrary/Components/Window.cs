// Stand-in for the host program's house model (HouseFileLibrary): windows (sizes in mm, areas in mm2, RSI in m2.K/W).
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents
{
    public partial class Window : BaseComponent
    {
        public string Label { get; set; }
        public WindowConstruction Construction { get; set; } = new WindowConstruction();
        public WindowMeasurements Measurements { get; set; } = new WindowMeasurements();
        public WindowDirections FacingDirection { get; set; } = new WindowDirections();
        /// <summary>Number of identical windows.</summary>
        public decimal Number { get; set; } = 1M;
        /// <summary>Share of the window area taken by the frame.</summary>
        public decimal FrameAreaFraction { get; set; }
        /// <summary>ENERGY STAR rating; null when the window has none.</summary>
        public WindowEnergyStar EnergyStar { get; set; }
        public WindowShading Shading { get; set; } = new WindowShading();
    }

    public partial class WindowConstruction
    {
        /// <summary>The window code; user-defined windows carry their layers.</summary>
        public CodeReference Type { get; set; } = new CodeReference();
        public bool EnergyStar { get; set; }
        /// <summary>Glazing of a library window code (double, triple ...), frame material, and whether a pane has a low-e coating.</summary>
        public CodeAndText Glazing { get; set; } = new CodeAndText();
        public CodeAndText FrameMaterial { get; set; } = new CodeAndText();
        public bool LowEmissivity { get; set; }

        public string numberPanes(bool french) => (french ? Glazing.French : Glazing.English) ?? string.Empty;
        public string frameMaterialType(bool french) => (french ? FrameMaterial.French : FrameMaterial.English) ?? string.Empty;
        /// <summary>"Yes" or "No" ("Oui"/"Non" in French).</summary>
        public string isLowEmissivity(bool french) => LowEmissivity ? (french ? "Oui" : "Yes") : (french ? "Non" : "No");
    }

    public partial class WindowMeasurements
    {
        [XmlAttribute("height")] public decimal Height { get; set; }
        [XmlAttribute("width")] public decimal Width { get; set; }
        /// <summary>Window area, mm2.</summary>
        public decimal Area => Height * Width;
        /// <summary>Overhang width and header height, m.</summary>
        [XmlAttribute("overhangWidth")] public decimal OverhangWidth { get; set; }
        [XmlAttribute("headerHeight")] public decimal HeaderHeight { get; set; }
        public WindowTilts Tilt { get; set; } = new WindowTilts();
    }

    public partial class WindowEnergyStar
    {
        /// <summary>Energy rating (ER); null when the window is rated by U-value.</summary>
        public int? EnergyRating { get; set; }
        /// <summary>U-value range index.</summary>
        public int UValueRange { get; set; }
    }

    public partial class WindowShading
    {
        /// <summary>Curtain factor, 1 = no curtain.</summary>
        public decimal Curtain { get; set; } = 1M;
        public decimal ShutterRValue { get; set; }
    }

    /// <summary>The overall layer of a user-defined window: its RSI, frame height (mm) and glazing description.</summary>
    public partial class WindowUserDefined : UserDefinedLayer
    {
        public WindowUserDefined() { }
        public WindowUserDefined(uint rank, decimal rsi, int frameHeight, decimal inwardHeatTransferResistance, bool shgcUserSpecified)
        {
            Rank = rank;
            Rsi = rsi;
            FrameHeight = frameHeight;
            InwardHeatTransferResistance = inwardHeatTransferResistance;
            ShgcUserSpecified = shgcUserSpecified;
        }
        [XmlAttribute("frameHeight")] public int FrameHeight { get; set; }
        [XmlAttribute("inwardHeatTransferResistance")] public decimal InwardHeatTransferResistance { get; set; }
        [XmlAttribute("shgcUserSpecified")] public bool ShgcUserSpecified { get; set; }
        public CodeAndText GlazingType { get; set; } = new CodeAndText();
        public CodeAndText WindowStyle { get; set; } = new CodeAndText();
        public CodeAndText FillGas { get; set; } = new CodeAndText();
        public CodeAndText LowECoating { get; set; } = new CodeAndText();
    }
}

// Stand-in for the host program's house model (HouseFileLibrary): coded values with English/French text.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class CodeAndText
    {
        public CodeAndText() { }
        public CodeAndText(string code, string english, string french) { Code = code; English = english; French = french; }
        [XmlAttribute("code")] public string Code { get; set; }
        public string English { get; set; }
        public string French { get; set; }
        /// <summary>The text in the user-interface language; setting it sets both languages.</summary>
        [XmlIgnore]
        public string Text
        {
            get => Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? French : English;
            set => English = French = value;
        }

        // Items compare by code. Equals is left as reference equality: XmlSerializer tracks the
        // objects it is writing with it.
        public static bool operator ==(CodeAndText a, CodeAndText b) =>
            ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.Code == b.Code);
        public static bool operator !=(CodeAndText a, CodeAndText b) => !(a == b);
        public override string ToString() => Text;

        public void Set(string code, string english, string french)
        {
            Code = code;
            English = english;
            French = french;
        }
    }

    public partial class ResourceList : CodeAndText
    {
        public ResourceList() { }
        public ResourceList(string code, string english, string french) : base(code, english, french) { }
    }

    public partial class CodeTextAndValue : CodeAndText
    {
        public CodeTextAndValue() { }
        public CodeTextAndValue(string code, string english, string french, decimal value) : base(code, english, french) { Value = value; }
        [XmlAttribute("value")] public decimal Value;
        [XmlIgnore] public string EnglishText { get => English; set => English = value; }
        [XmlIgnore] public string FrenchText { get => French; set => French = value; }
    }

    public partial class CodeTextValueAndUnit : CodeTextAndValue
    {
        [XmlAttribute("unit")] public string Unit { get; set; }

        public void Set(string code, string english, string french, decimal value, string unit)
        {
            Set(code, english, french);
            Value = value;
            Unit = unit;
        }
    }

    /// <summary>A coded assembly reference with its RSI (m2.K/W).</summary>
    public partial class CodeReference : CodeAndText
    {
        [XmlAttribute("idref")] public string IdRef { get; set; }
        [XmlAttribute("rValue")] public decimal RValue { get; set; }
        /// <summary>Nominal RSI of the insulation in the assembly.</summary>
        [XmlAttribute("nominalInsulation")] public decimal NominalInsulation { get; set; }
        /// <summary>Layers of a user-defined assembly; null when the code is a library one.</summary>
        public List<UserDefinedLayer> UserDefinedCodeLayers { get; set; }
    }

    [XmlInclude(typeof(Components.WindowComponents.WindowUserDefined))]
    public partial class UserDefinedLayer
    {
        [XmlAttribute("rank")] public uint Rank { get; set; }
        [XmlAttribute("rsi")] public decimal Rsi { get; set; }
    }

    /// <summary>An assembly described by parallel sections, each with its share of the area and its RSI.</summary>
    public partial class CodeDescriptionAndComposite
    {
        [XmlAttribute("code")] public string Code { get; set; }
        [XmlAttribute("idref")] public string IdRef { get; set; }
        public string Description { get; set; }
        [XmlArrayItem("Section")] public List<RsiSection> Composite { get; set; } = new List<RsiSection>();

        /// <summary>Nominal RSI of the sections, weighted by their share of the area; 0 when there is no section.</summary>
        public decimal NominalInsulation
        {
            get
            {
                decimal percentage = Composite.Sum(s => s.Percentage);
                return percentage == 0 ? 0 : Composite.Sum(s => s.Percentage * s.NominalRsi) / percentage;
            }
        }

        /// <summary>Parallel-path RSI of the sections, each with extraRsi added in series; 0 when there is no section.</summary>
        public decimal EffectiveRsiValue(decimal extraRsi)
        {
            decimal percentage = Composite.Sum(s => s.Percentage);
            decimal conductance = Composite.Where(s => s.Rsi + extraRsi > 0).Sum(s => s.Percentage / (s.Rsi + extraRsi));
            return conductance == 0 ? 0 : percentage / conductance;
        }
    }

    public partial class RsiSection
    {
        public RsiSection() { }
        public RsiSection(uint rank, decimal percentage, decimal rsi, decimal nominalRsi)
        {
            Rank = rank;
            Percentage = percentage;
            Rsi = rsi;
            NominalRsi = nominalRsi;
        }
        [XmlAttribute("rank")] public uint Rank { get; set; }
        [XmlAttribute("percentage")] public decimal Percentage { get; set; }
        [XmlAttribute("rsi")] public decimal Rsi { get; set; }
        [XmlAttribute("nominalRsi")] public decimal NominalRsi { get; set; }
    }
}

// Stand-in for the host program's house model (HouseFileLibrary): coded values with English/French text.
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

        public static bool operator ==(CodeAndText a, CodeAndText b) =>
            ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.Code == b.Code);
        public static bool operator !=(CodeAndText a, CodeAndText b) => !(a == b);
        public override bool Equals(object obj) => obj is CodeAndText other && this == other;
        public override int GetHashCode() => Code?.GetHashCode() ?? 0;
        public override string ToString() => Text;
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
}

// Stand-in for the host program's house model (HouseFileLibrary): the assembly codes of a house file (library and user-defined).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent
{
    public partial class Codes
    {
        public CodeList Wall { get; set; } = new CodeList();
        public CodeList Window { get; set; } = new CodeList();
    }

    public partial class CodeList
    {
        [XmlArrayItem("Code")] public List<Code> AllCodes { get; set; } = new List<Code>();
    }

    /// <summary>A code that components name by its id (their Type.IdRef).</summary>
    [XmlInclude(typeof(Standard)), XmlInclude(typeof(UserDefined))]
    public partial class Code
    {
        [XmlAttribute("id")] public string Id { get; set; }
    }

    /// <summary>A code built from the library layers.</summary>
    public partial class Standard : Code
    {
        public CodeLayers Layers { get; set; } = new CodeLayers();
    }

    /// <summary>A code whose layers the user entered.</summary>
    public partial class UserDefined : Code
    {
    }

    public partial class CodeLayers
    {
        /// <summary>Framing size, e.g. 38x89 mm (2x4 in).</summary>
        public CodeTextAndValue ComponentTypeSize { get; set; } = new CodeTextAndValue();
        /// <summary>Framing material and spacing.</summary>
        public CodeAndText StructureType { get; set; } = new CodeAndText();
    }
}

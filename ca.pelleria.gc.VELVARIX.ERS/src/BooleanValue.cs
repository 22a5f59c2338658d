using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// A true/false result value, written as an XML attribute named "value" like IntegerValue.
    /// </summary>
    public class BooleanValue
    {
        [XmlAttribute("value")]
        public bool Value;
    }
}

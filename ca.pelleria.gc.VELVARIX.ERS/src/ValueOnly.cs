using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// A decimal result value, written as an XML attribute named "value" like IntegerValue.
    /// </summary>
    public class ValueOnly
    {
        [XmlAttribute("value")]
        public decimal Value;
    }
}

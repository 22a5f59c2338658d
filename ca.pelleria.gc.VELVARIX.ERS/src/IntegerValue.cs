using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// An integer to be used in house configuration options
    /// </summary>
    public class IntegerValue
    {
        /// <summary>
        /// This is serialized as an XML attribute named "value" so option files can write the
        /// number in that form.
        /// </summary>
        [XmlAttribute("value")]
        public int Value;

        /// <summary>
        /// The parameterless constructor is needed by XmlSerializer and defaults the value to 0.
        /// </summary>
        public IntegerValue()
        {
            Value = 0;
        }

        public IntegerValue(int initialValue)
        {
            Value = initialValue;
        }
    }
}

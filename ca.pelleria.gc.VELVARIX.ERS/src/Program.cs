/*
 * Describes, for XmlSerializer, an ERS result tree whose Results root holds RefHse, Tsv and Ers
 * sections, each extending BaseResults.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

using ca.pelleria.gc.VELVARIX.ProgramSDK;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ERS.Constants;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;


namespace ca.pelleria.gc.VELVARIX.ERS
{
    [XmlRoot("Results")]
	public class ErsResults : BaseResults
	{
        /// <summary>
        /// Unlike Tsv and Ers, this field starts null, so XmlSerializer writes no RefHse element
        /// until it is assigned.
        /// </summary>
        [XmlElement("RefHse")]
        public RefHseRes RefHse;

		[XmlElement("Tsv")]
		public TsvRes Tsv = new TsvRes();

        [XmlElement("Ers")]
        public ErsRes Ers = new ErsRes();
    }

    public class RefHseRes:BaseResults
    {
        /// <summary>
        /// Each value starts created, so its element is always serialized.
        /// </summary>
        [XmlElement("theHouseFDWR")]
        public ValueOnly theHouseFDWR = new ValueOnly();

        [XmlElement("theRefHseFDWR")]
        public ValueOnly theRefHseFDWR = new ValueOnly();

        [XmlElement("theRefHseFWR")]
        public ValueOnly theRefHseFWR = new ValueOnly();
    }
}

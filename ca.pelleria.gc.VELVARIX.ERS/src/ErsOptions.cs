/*
 * Holds the settings that XmlSerializer reads and writes under an "Options" root element, with
 * each settings section stored as a child element named after its field.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using ca.pelleria.gc.VELVARIX.ProgramSDK;

namespace ca.pelleria.gc.VELVARIX.ERS
{
	[Serializable]
	[XmlRoot( "Options" )]
	public class ErsOptions : BaseOptions
	{
		/// <summary>
		/// Each section starts as a new instance, so if a deserialized document omits a section's
		/// element, that field keeps its default object instead of being null.
		/// </summary>
		[XmlElement( "Main" )] public Options.Main Main = new Options.Main();
		[XmlElement( "HouseholdOperatingConditions" )] public Options.HouseholdOperatingConditions HouseholdOperatingConditions = new Options.HouseholdOperatingConditions();
		[XmlElement( "ReducedOperatingConditions" )] public Options.ReducedOperatingConditions ReducedOperatingConditions = new Options.ReducedOperatingConditions();
		[XmlElement( "AtypicalElectricalLoads" )] public Options.AtypicalElectricalLoads AtypicalElectricalLoads = new Options.AtypicalElectricalLoads();
		[XmlElement( "WaterConservation" )] public Options.WaterConservation WaterConservation = new Options.WaterConservation();
		[XmlElement( "ReferenceHouse" )] public Options.ReferenceHouse ReferenceHouse = new Options.ReferenceHouse();
		[XmlElement( "RURComments" )] public Options.RURComments RURComments = new Options.RURComments();
		/// <summary>
		/// Element names here set the XML format; changing one means documents using the old name
		/// no longer fill that field.
		/// </summary>
		[XmlElement( "GreenerHomes" )] public Options.GreenerHomes GreenerHomes = new Options.GreenerHomes();
	}
}

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Each flag or count maps to one XML attribute. On load, any attribute absent from the file
	/// keeps the constructor's value, so a file written without it reads as having no such load.
	/// </summary>
	[ Serializable() ]
	public class AtypicalElectricalLoads
	{
		#region Name Attribute

		/// <summary>
		/// DeIcingCables column name xml attribute
		/// </summary>
		[ XmlAttribute( "deIcingCables" )]
		public bool DeIcingCables { get; set; }

		/// <summary>
		/// ExteriorLighting column name xml attribute
		/// </summary>
		[ XmlAttribute( "exteriorLighting" )]
		public bool ExteriorLighting { get; set; }

		/// <summary>
		/// HotTub column name xml attribute
		/// </summary>
		[ XmlAttribute( "hotTub" )]
		public bool HotTub { get; set; }

		/// <summary>
		/// HeatedGarage column name xml attribute
		/// </summary>
		[ XmlAttribute( "heatedGarage" )]
		public bool HeatedGarage { get; set; }

		/// <summary>
		/// PortableAirConditioning column name xml attribute
		/// </summary>
		[ XmlAttribute( "portableAirConditioning" )]
		public bool PortableAirConditioning { get; set; }

		/// <summary>
		/// Pool column name xml attribute
		/// </summary>
		[ XmlAttribute( "pool" )]
		public bool Pool { get; set; }

		/// <summary>
		/// MixedUse column name xml attribute
		/// </summary>
		[ XmlAttribute( "mixedUse" )]
		public bool MixedUse { get; set; }

		/// <summary>
		/// TotalUnits column name xml attribute
		/// </summary>
		[ XmlAttribute( "totalUnits" )]
		public ushort TotalUnits { get; set; }
		
		/// <summary>
		/// EnergyStarUnits column name xml attribute
		/// </summary>
		[ XmlAttribute( "energyStarUnits" )]
		public ushort EnergyStarUnits { get; set; }

		/// <summary>
		/// EvChargingStation column name xml attribute
		/// </summary>
		[ XmlAttribute( "evChargingStation" )]
		public bool EvChargingStation { get; set; }

		/// <summary>
		/// OutdoorGasAppliances column name xml attribute
		/// </summary>
		[ XmlAttribute( "outdoorGasAppliances" )]
		public bool OutdoorGasAppliances { get; set; }

		/// <summary>
		/// CommonSpace column name xml attribute
		/// </summary>
		[ XmlAttribute( "commonSpace" )]
		public bool CommonSpace { get; set; }

		/// <summary>
		/// Elevator column name xml attribute
		/// </summary>
		[ XmlAttribute( "elevator" )]
		public bool Elevator { get; set; }

		/// <summary>
		/// FitnessRoom column name xml attribute
		/// </summary>
		[ XmlAttribute( "fitnessRoom" )]
		public bool FitnessRoom { get; set; }

		/// <summary>
		/// SnowmeltSystem column name xml attribute
		/// </summary>
		[ XmlAttribute( "snowmeltSystem" )]
		public bool SnowmeltSystem { get; set; }

		/// <summary>
		/// UnheatedGarage column name xml attribute
		/// </summary>
		[ XmlAttribute( "unheatedGarage" )]
		public bool UnheatedGarage { get; set; }

		#endregion	// Name Attribute
		#region Construction and Default

		/// <summary>
		/// Every flag starts false and both counts start at zero. Flags not assigned below get the
		/// same value from the bool default.
		/// </summary>
		public AtypicalElectricalLoads()
		{
			DeIcingCables				= false;
			ExteriorLighting			= false;		
			HotTub						= false;
			HeatedGarage				= false;
			PortableAirConditioning		= false;
			// ushort limits each count to 0 through 65535. A saved value that is negative or out
			// of range makes deserialization fail rather than clamp.
			TotalUnits					= 0;
			EnergyStarUnits				= 0;
			Pool						= false;
			MixedUse					= false;
		}

		#endregion	// Construction and Default
	}
}

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Saved as XML attributes. XmlSerializer needs the public parameterless constructor below, and
	/// any attribute missing from a saved file keeps the value set there.
	/// </summary>
	[ Serializable() ]
	public class ApplianceConsumption
	{
		#region Name Attribute
		
		/// <summary>
		/// ClothesDryer Column name xml attribute
		/// </summary>
		[ XmlAttribute( "clothesDryer" )]
		public decimal ClothesDryer { get; set; }

		/// <summary>
		/// IsClothesDryerEnergyStar column name xml attribute
		/// </summary>
		[ XmlAttribute( "isClothesDryerEnergyStar" )]
		public bool IsClothesDryerEnergyStar { get; set; }

		/// <summary>
		/// ClothesWasher column name xml attribute
		/// </summary>
		[ XmlAttribute( "clothesWasher" )]
		public decimal ClothesWasher { get; set; }

		/// <summary>
		/// IsClothesWasherEnergyStar column name xml attribute
		/// </summary>
		[ XmlAttribute( "isClothesWasherEnergyStar" )]
		public bool IsClothesWasherEnergyStar { get; set; }


		/// <summary>
		/// DishWasher column name xml attribute
		/// </summary>
		[ XmlAttribute( "dishWasher" )]
		public decimal DishWasher { get; set; }

		/// <summary>
		/// IsDishWasherEnergyStar column name xml attribute
		/// </summary>
		[ XmlAttribute( "isDishWasherEnergyStar" )]
		public bool IsDishWasherEnergyStar { get; set; }

		/// <summary>
		/// Refrigerator column name xml attribute
		/// </summary>
		[ XmlAttribute( "refrigerator" )]
		public decimal Refrigerator { get; set; }

		/// <summary>
		/// IsRefrigeratorEnergyStar column name xml attribute
		/// </summary>
		[ XmlAttribute( "isRefrigeratorEnergyStar" )]
		public bool IsRefrigeratorEnergyStar { get; set; }

		/// <summary>
		/// Range column name xml attribute
		/// </summary>
		[ XmlAttribute( "range" )]
		public decimal Range { get; set; }

		#endregion	// Name Attribute
		#region Construction and Default

		public ApplianceConsumption()
		{
			// Default yearly consumption figures. Decimals are written and read in invariant form,
			// so a saved value does not depend on the user's locale.
			ClothesDryer				= 916m;
			// Every Energy Star flag starts false, so the defaults describe uncertified
			// appliances.
			IsClothesDryerEnergyStar	= false;
			ClothesWasher				= 197m;
			IsClothesWasherEnergyStar	= false;

			DishWasher					= 260m;
			IsDishWasherEnergyStar		= false;

			Refrigerator				= 639m;
			IsRefrigeratorEnergyStar	= false;

			Range						= 565m;			
		}

		#endregion	// Construction and Default
	}
}

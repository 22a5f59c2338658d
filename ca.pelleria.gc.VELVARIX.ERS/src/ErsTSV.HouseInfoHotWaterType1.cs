/*
 * Fills the ErsTSV output fields in ErsRes.Tsv from the loaded house: year built, client, weather
 * location, floor areas, domestic hot water and Type 1 heating. Each base method has an UGR twin
 * for the upgrade case. The UGR twin reads the upgrade lists and falls back to the base heating
 * list when no heating upgrade exists. Hot water and heating data go through shared extractors
 * that fill a fresh values object, which the caller then copies field by field into Tsv. Problems
 * are recorded as HouseFileError entries in HouseFile.Errors rather than thrown, and the affected
 * outputs keep their default or empty values.
 */
using System;
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.ERS.Resources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
namespace ca.pelleria.gc.VELVARIX.ERS
{
	public partial class ErsTSV
	{
		#region Private Method
		/// <summary>
		/// Returns the year only when it is user-specified and nonzero; otherwise it logs
		/// InvalidYearBuilt and returns an empty string, so the caller never gets null or an
		/// exception here.
		/// </summary>
		private string YearBuilt()
		{
			if (socHouse.House.Specifications.YearBuilt.IsUserSpecified && socHouse.House.Specifications.YearBuilt.Value != 0)
			{
				return socHouse.House.Specifications.YearBuilt.Value.ToString();
			}
			HouseFile.Errors.Add(new HouseFileError(ErrorMessages.InvalidYearBuilt, ErrorMessages.InvalidYearBuilt));
			return "";
		}

		private string ClientCity()
		{
			// A null city yields an empty string rather than null.
			if (socHouse.ProgramInformation.Client.StreetAddress.City.Text != null)
			{
				return socHouse.ProgramInformation.Client.StreetAddress.City.Text;
			}
			return "";
		}

		private string WeatherLoc()
		{

			// Joins the English city and region names with a comma and upper-cases the result,
			// e.g. "Ottawa" and "Ontario" give "OTTAWA,ONTARIO". A null part concatenates as
			// empty, giving something like ",ONTARIO".
			string city = socHouse.ProgramInformation.Weather.LocationXml.EnglishText;
			string province = socHouse.ProgramInformation.Weather.RegionXml.EnglishText;

			return (city + "," + province).ToUpper();
		}


		private string ClientName()
		{
			// Produces "Last, First" only when both name parts are non-null, e.g. "Smith, Ann". If
			// either is missing, the bare ", " separator is returned so the field shape stays the
			// same.
			string clientName = "";
			if (socHouse.ProgramInformation.Client.Name.First != null && socHouse.ProgramInformation.Client.Name.Last != null)
			{
				clientName = socHouse.ProgramInformation.Client.Name.Last + ", " + socHouse.ProgramInformation.Client.Name.First;
			}
			else
			{
				clientName = ", ";
			}
			return clientName;
		}
		private decimal FloorArea()
		{
			// Estimates floor area as house volume divided by a fixed ceiling height of 2.5,
			// rounded to one decimal, e.g. 512.3 / 2.5 = 204.92 becomes 204.9. It returns 0 when
			// the first record's Specifications or House is null.
			decimal ceilingHeight = 2.5M;
			// Volume is read only after the null check below; an empty list throws here.
			if (NaturalAirInfiltrationBaseList[0].Specifications != null && NaturalAirInfiltrationBaseList[0].Specifications.House != null)
			{
				decimal HouseVolume = NaturalAirInfiltrationBaseList[0].Specifications.House.Volume;
				return Math.Round(HouseVolume / ceilingHeight,1);
			}
			return 0;
		}

		private void DomesticHotWater()
		{
			DomesticHotWaterValues DHWValues = new DomesticHotWaterValues();

			// With no base heating records the extractor is skipped, so every hot water field is
			// copied from the values object's defaults.
			if (HeatingCoolingBaseList.Count > 0)
			{

				GetDomesticHotWater(DHWValues, HeatingCoolingBaseList, HotWaterBaseList);

			}
			ErsRes.Tsv.pDHWType.Value = DHWValues.pDHWType;
			ErsRes.Tsv.pDHWEF.Value = DHWValues.pDHWEF;
			ErsRes.Tsv.pDHWFuel.Value = DHWValues.pDHWFuel;
			ErsRes.Tsv.DHWHPtype.Value = DHWValues.DHWHPtype;
			ErsRes.Tsv.DHWHPcop.Value = DHWValues.DHWHPcop;
			ErsRes.Tsv.CSIA.Value = DHWValues.CSIA;
			ErsRes.Tsv.sDHWType.Value = DHWValues.sDHWType;
			ErsRes.Tsv.sDHWEF.Value = DHWValues.sDHWEF;
			ErsRes.Tsv.sDHWFuel.Value = DHWValues.sDHWFuel;
			ErsRes.Tsv.sDHWHPtype.Value = DHWValues.sDHWHPtype;
			ErsRes.Tsv.sDHWHPcop.Value = DHWValues.sDHWHPcop;
			// UEF and draw pattern are copied only when the first record's primary or secondary
			// system is marked uniform; otherwise those Tsv fields keep whatever they held.
			if (HotWaterBaseList.Count > 0)
			{

				if (HotWaterBaseList[0].Primary != null && HotWaterBaseList[0].Primary.EnergyFactor.isUniform)
				{
					ErsRes.Tsv.pDHWUEF.Value = DHWValues.pDHWUEF;
					ErsRes.Tsv.pDrawPattern.Value = DHWValues.pDrawPattern;

				}

				if (HotWaterBaseList[0].Secondary != null && HotWaterBaseList[0].Secondary.EnergyFactor.isUniform)
				{
					ErsRes.Tsv.sDHWUEF.Value = DHWValues.sDHWUEF;
					// For a uniform secondary system, the secondary EF output is overwritten with
					// the UEF, so sDHWEF carries the UEF value.
					ErsRes.Tsv.sDHWEF.Value = ErsRes.Tsv.sDHWUEF.Value;
					ErsRes.Tsv.sDrawPattern.Value = DHWValues.sDrawPattern;

				}
				if (HotWaterBaseList[0].Secondary != null)
				{
					// The secondary fuel code is parsed to a short, and a non-numeric code makes
					// Convert.ToInt16 throw a FormatException.
					ErsRes.Tsv.baseHotWaterSecondaryFuelCode = Convert.ToInt16(HotWaterBaseList[0].Secondary.EnergySource.Code);
				}

			}
		}

		private void UGRDomesticHotWater()
		{
			DomesticHotWaterValues DHWValues = new DomesticHotWaterValues();

			// When heating is not upgraded, the upgrade hot water list is evaluated against the
			// base heating list; with neither heating list populated, all UGR fields get defaults.
			if (HeatingCoolingUpgradeList.Count > 0)
			{
				GetDomesticHotWater(DHWValues, HeatingCoolingUpgradeList, HotWaterUpgradeList);
			}
			else
			{
				if (HeatingCoolingBaseList.Count > 0)
				{
					GetDomesticHotWater(DHWValues, HeatingCoolingBaseList, HotWaterUpgradeList);
				}

			}

			ErsRes.Tsv.UGRDHWsysType.Value = DHWValues.pDHWType;
			ErsRes.Tsv.UGRDHWsysEF.Value = DHWValues.pDHWEF;
			ErsRes.Tsv.UGRDHWsysFuel.Value = DHWValues.pDHWFuel;
			ErsRes.Tsv.UGRDHWHPtype.Value = DHWValues.DHWHPtype;
			ErsRes.Tsv.UGRDHWHPcop.Value = DHWValues.DHWHPcop;
			ErsRes.Tsv.UGRDHWcsia.Value = DHWValues.CSIA;
			ErsRes.Tsv.UGRsDHWsysTYPE.Value = DHWValues.sDHWType;
			ErsRes.Tsv.UGRsDHWsysEF.Value = DHWValues.sDHWEF;
			ErsRes.Tsv.UGRsDHWsysFuel.Value = DHWValues.sDHWFuel;
			ErsRes.Tsv.UGRsDHWHPtype.Value = DHWValues.sDHWHPtype;
			ErsRes.Tsv.UGRsDHWHPcop.Value = DHWValues.sDHWHPcop;

			if (HotWaterUpgradeList.Count > 0)
			{
				if (HotWaterUpgradeList[0].Primary != null && HotWaterUpgradeList[0].Primary.EnergyFactor.isUniform)
				{
					ErsRes.Tsv.UGRpDHWUEF.Value = DHWValues.pDHWUEF;
					// For a uniform primary system, the upgrade primary EF output is replaced by
					// the UEF, mirroring what is done for the secondary.
					ErsRes.Tsv.UGRDHWsysEF.Value = ErsRes.Tsv.UGRpDHWUEF.Value;
					ErsRes.Tsv.UGRpDrawPattern.Value = DHWValues.pDrawPattern;

				}

				if (HotWaterUpgradeList[0].Secondary != null && HotWaterUpgradeList[0].Secondary.EnergyFactor.isUniform)
				{
					ErsRes.Tsv.UGRsDHWUEF.Value = DHWValues.sDHWUEF;
					ErsRes.Tsv.UGRsDHWsysEF.Value = ErsRes.Tsv.UGRsDHWUEF.Value;
					ErsRes.Tsv.UGRsDrawPattern.Value = DHWValues.sDrawPattern;

				}
				if (HotWaterUpgradeList[0].Secondary != null)
				{
					// Same parse as the base case; a non-numeric code throws.
					ErsRes.Tsv.upgradeHotWaterSecondaryFuelCode = Convert.ToInt16(HotWaterUpgradeList[0].Secondary.EnergySource.Code);
				}
			}

		}

		private void GetDomesticHotWater(DomesticHotWaterValues DHWvalues, List<HeatingCooling> HeatingCoolingLST, List<HotWater> HotWaterLST)
		{
			// Only the first heating record and the first hot water record are ever read. An empty
			// heating list logs InvalidHotWater and leaves the values object at its defaults.
			if (HeatingCoolingLST.Count > 0)
			{

				if (HotWaterLST.Count == 0)
				{
					// With no hot water records, a P9 system supplies type, performance factor and
					// fuel. With neither P9 nor a combo system, InvalidDHW is logged and the
					// method returns before the heat pump and solar fields are set. A combo system
					// alone falls through and sets only those fields.
					if (HeatingCoolingLST[0].Type1.P9 != null)
					{
						DHWvalues.pDHWType = "P9 system Type";
						DHWvalues.pDHWEF = HeatingCoolingLST[0].Type1.P9.WaterHeatingPerformanceFactor;
						DHWvalues.pDHWFuel = GetDHWFuel(HeatingCoolingLST[0].Type1.P9.TestData.EnergySource.Code);
					}
					else if (HeatingCoolingLST[0].Type1.P9 == null && HeatingCoolingLST[0].Type1.ComboHeatDhw == null)
					{
						HouseFile.Errors.Add(new HouseFileError(ErrorMessages.InvalidDHW, ErrorMessages.InvalidDHW));
						return;
					}
					DHWvalues.DHWHPtype = "";
					DHWvalues.DHWHPcop = 0;
					// Solar credit is still computed here even though the hot water list is empty.
					DHWvalues.CSIA = GetPrimarySolarDHW(HotWaterLST);


				}
				else if (HotWaterLST.Count > 0)
				{
					// A combo heating/DHW system takes precedence over the hot water record's own
					// tank data. The early return skips every secondary system field.
					if (HeatingCoolingLST[0].Type1.ComboHeatDhw != null)
					{

						// Oil-fired combo systems are always labelled "Conventional tank"; other
						// fuels use the combo equipment type's English name if present, otherwise
						// pDHWType keeps its default.
						if (HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource == HeatingEnergySources.Oil)
						{
							DHWvalues.pDHWType = "Conventional tank";
						}
						else if (HeatingCoolingLST.Count > 0 && HeatingCoolingLST[0].Type1.ComboHeatDhw != null && HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType != null)
						{
							DHWvalues.pDHWType = HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.English;
						}


						// Primary values are read only inside the null check below.
						DHWvalues.pDHWFuel = GetDHWFuel(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code);
						DHWvalues.DHWHPtype = "";

						// EF and heat pump COP come from the primary hot water record only when
						// one exists; fuel always comes from the combo equipment.
						if (HotWaterLST[0].Primary != null)
						{
							DHWvalues.pDHWEF = HotWaterLST[0].Primary.EnergyFactor.Value;
							DHWvalues.DHWHPcop = HotWaterLST[0].Primary.HeatPumpCoefficient;
						}
						DHWvalues.CSIA = GetPrimarySolarDHW(HotWaterLST);
						return;

					}
					else if (HotWaterLST[0].Primary != null)
					{
						// Energy source code "1" together with tank type code 5, 6 or 7 is treated
						// as a heat pump, so the tank type name is also written to the heat pump
						// type fields. Any other combination clears the heat pump type. The &
						// operator evaluates both sides, so EnergySource and TankType must both be
						// non-null.
						if (HotWaterLST[0].Primary.EnergySource.Code.Equals("1") &
							(HotWaterLST[0].Primary.TankType.Code.Equals("5")
							|| HotWaterLST[0].Primary.TankType.Code.Equals("6")
							|| HotWaterLST[0].Primary.TankType.Code.Equals("7")))
						{
							DHWvalues.pDHWType = HotWaterLST[0].Primary.TankType.English;
							DHWvalues.DHWHPtype = HotWaterLST[0].Primary.TankType.English;
							if (HotWaterLST[0].Secondary != null)
							{
								DHWvalues.sDHWType = HotWaterLST[0].Secondary.TankType.English;
								DHWvalues.sDHWHPtype = HotWaterLST[0].Secondary.TankType.English;
							}
						}
						else
						{
							DHWvalues.pDHWType = HotWaterLST[0].Primary.TankType.English;
							DHWvalues.DHWHPtype = "";
							if (HotWaterLST[0].Secondary != null)
							{
								DHWvalues.sDHWType = HotWaterLST[0].Secondary.TankType.English;
								DHWvalues.sDHWHPtype = "";

							}

						}
						// EF code "3" means the factor is calculated by
						// DomesticHotWater.getEnergyFactor and rounded to three decimals.
						// Otherwise a uniform record supplies UEF and draw pattern, and a
						// non-uniform one supplies EF directly.
						if (HotWaterLST[0].Primary.EnergyFactor.Code == "3")
						{
							DHWvalues.pDHWEF = Math.Round(global::ca.pelleria.gc.VELVARIX.ERS.DomesticHotWater.getEnergyFactor(HotWaterLST[0].Primary), 3);
						}
						else
						{
							if (HotWaterLST[0].Primary.EnergyFactor.isUniform)
							{
								DHWvalues.pDHWUEF = HotWaterLST[0].Primary.EnergyFactor.Value;
								DHWvalues.pDrawPattern = HotWaterLST[0].Primary.DrawPattern.English;
							}
							else
							{
								DHWvalues.pDHWEF = HotWaterLST[0].Primary.EnergyFactor.Value;
							}
						}


						DHWvalues.pDHWFuel = HotWaterLST[0].Primary.EnergySource.English;


						DHWvalues.DHWHPcop = HotWaterLST[0].Primary.HeatPumpCoefficient;
					}



					// Reached even when Primary is null, so CSIA and the secondary fields are
					// filled independently of the primary system.
					DHWvalues.CSIA = GetPrimarySolarDHW(HotWaterLST);
					if (HotWaterLST[0].Secondary != null)
					{
						// The secondary system follows the same three-way EF rule as the primary.
						if (HotWaterLST[0].Secondary.EnergyFactor.Code == "3")
						{
							DHWvalues.sDHWEF = Math.Round(global::ca.pelleria.gc.VELVARIX.ERS.DomesticHotWater.getEnergyFactor(HotWaterLST[0].Secondary), 3);
						}
						else
						{
							if (HotWaterLST[0].Secondary.EnergyFactor.isUniform)
							{
								DHWvalues.sDHWUEF = HotWaterLST[0].Secondary.EnergyFactor.Value;
								DHWvalues.sDrawPattern = HotWaterLST[0].Secondary.DrawPattern.English;
							}
							else
							{
								DHWvalues.sDHWEF = HotWaterLST[0].Secondary.EnergyFactor.Value;
							}

						}

						DHWvalues.sDHWFuel = HotWaterLST[0].Secondary.EnergySource.English;
						DHWvalues.sDHWHPcop = HotWaterLST[0].Secondary.HeatPumpCoefficient;

					}
				}
			}
			else
			{
				HouseFile.Errors.Add(new HouseFileError(ErrorMessages.InvalidHotWater, ErrorMessages.InvalidHotWater));
			}
		}

		private string GetComboHeatDhw(List<HeatingCooling> HeatingCoolingLST)
		{
			string primaryDhw = "";
			if (HeatingCoolingLST.Count > 0 && HeatingCoolingLST[0].Type1.ComboHeatDhw != null)
			{
				// Maps the combo equipment type code to a label: "1" conventional, "2"
				// conventional with pilot, "3" direct vent, "4" induced draft, "5" condensing. An
				// unmatched code, an empty list or no combo system returns an empty string.
				switch (HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code)
				{
					case "2":
						primaryDhw = "Conventional tank (pilot)";
						break;
					case "1":
						primaryDhw = "Conventional tank";
						break;
					case "3":
						primaryDhw = "Direct vent (sealed)";
						break;
					case "4":
						primaryDhw = "Induced draft fan";
						break;
					case "5":
						primaryDhw = "Condensing";
						break;

				}
			}
			return primaryDhw;
		}
		private decimal Footprint()
		{
			// This local sums the area of each floor record and is separate from the
			// SlabFloorArea() helper added alongside it.
			decimal slabFloorArea;
			slabFloorArea = 0;
			if (FloorBaseList.Count > 0)
			{
				for (int i = 0; i < FloorBaseList.Count; i++)
				{
					slabFloorArea += FloorBaseList[i].Measurements.Area;
				}
			}
			// The total is rounded to one decimal with Math.Round's default midpoint-to-even rule,
			// so 120.35 becomes 120.4 and 120.25 becomes 120.2.
			return Math.Round(BasementFloorAr() + WalkoutFloorAr() + CrawlSpFloorAr() + SlabFloorArea() + slabFloorArea, 1);
		}

		private void Type1HeatingSystem()
		{
			Type1HeatingSystemValues type1Heat = new Type1HeatingSystemValues();
			// The base list is passed even when empty, so GetType1HeatingSystem must handle that
			// case; furnace efficiency is rounded to one decimal on output.
			GetType1HeatingSystem(HeatingCoolingBaseList, type1Heat);
			ErsRes.Tsv.FurnaceType.Value = type1Heat.FurnaceType;
			ErsRes.Tsv.FurSSEff.Value = Math.Round(type1Heat.FurSSEff, 1);
			ErsRes.Tsv.HEATAFUE.Value = type1Heat.HEATAFUE;
			ErsRes.Tsv.FurnaceFuel.Value = type1Heat.Type1Fuel;
			ErsRes.Tsv.EPACSA.Value = type1Heat.EPACSA;

		}

		private void UGRType1HeatingSystem()
		{
			Type1HeatingSystemValues type1Heat = new Type1HeatingSystemValues();

			// Upgrade heating data is used when present; otherwise the base system is reported, so
			// unchanged heating shows the same values in base and upgrade columns.
			if (HeatingCoolingUpgradeList.Count > 0)
			{
				GetType1HeatingSystem(HeatingCoolingUpgradeList, type1Heat);
			}
			else
			{
				GetType1HeatingSystem(HeatingCoolingBaseList, type1Heat);
			}
			ErsRes.Tsv.UGRFurnaceType.Value = type1Heat.FurnaceType;
			ErsRes.Tsv.UGRFurnaceEff.Value = Math.Round(type1Heat.FurSSEff, 1);
			ErsRes.Tsv.UGRHEATAFUE.Value = type1Heat.HEATAFUE;
			ErsRes.Tsv.UGRFurnaceFuel.Value = type1Heat.Type1Fuel;
			ErsRes.Tsv.UGREPACSA.Value = type1Heat.EPACSA;
		}
		private void HeatingSysValues()
		{
			int heatingSystemSize = 0;
			decimal spaceHeatingCapacity = 0;
			string modelNumber = "";
			// The first non-null system on the first heating record wins, checked in the order
			// baseboards, furnace, boiler, combo, P9; with none, or an empty list, the outputs are
			// 0, "" and 0.
			if (HeatingCoolingBaseList.Count > 0)
			{
				if (HeatingCoolingBaseList[0].Type1.Baseboards != null)
				{
					heatingSystemSize = GetHeatSysSizeOP(HeatingCoolingBaseList[0].Type1.Baseboards.Specifications.OutputCapacity.Code);
					modelNumber = GetFurnaceModel(HeatingCoolingBaseList, HeatingCoolingBaseList[0].Type1.Baseboards.EquipmentInformation.Model);
					// Output capacity is multiplied by 1000, e.g. 24.5 becomes 24500.
					spaceHeatingCapacity = HeatingCoolingBaseList[0].Type1.Baseboards.Specifications.OutputCapacity.Value * 1000;
				}
				else if (HeatingCoolingBaseList[0].Type1.Furnace != null)
				{
					heatingSystemSize = GetHeatSysSizeOP(HeatingCoolingBaseList[0].Type1.Furnace.Specifications.OutputCapacity.Code);
					modelNumber = GetFurnaceModel(HeatingCoolingBaseList, HeatingCoolingBaseList[0].Type1.Furnace.EquipmentInformation.Model);
					spaceHeatingCapacity = HeatingCoolingBaseList[0].Type1.Furnace.Specifications.OutputCapacity.Value * 1000;
				}
				else if (HeatingCoolingBaseList[0].Type1.Boiler != null)
				{
					heatingSystemSize = GetHeatSysSizeOP(HeatingCoolingBaseList[0].Type1.Boiler.Specifications.OutputCapacity.Code);
					modelNumber = GetFurnaceModel(HeatingCoolingBaseList, HeatingCoolingBaseList[0].Type1.Boiler.EquipmentInformation.Model);
					spaceHeatingCapacity = HeatingCoolingBaseList[0].Type1.Boiler.Specifications.OutputCapacity.Value * 1000;
				}
				else if (HeatingCoolingBaseList[0].Type1.ComboHeatDhw != null)
				{
					heatingSystemSize = GetHeatSysSizeOP(HeatingCoolingBaseList[0].Type1.ComboHeatDhw.Specifications.OutputCapacity.Code);
					modelNumber = GetFurnaceModel(HeatingCoolingBaseList, HeatingCoolingBaseList[0].Type1.ComboHeatDhw.EquipmentInformation.Model);
					spaceHeatingCapacity = HeatingCoolingBaseList[0].Type1.ComboHeatDhw.Specifications.OutputCapacity.Value * 1000;
				}
				else if (HeatingCoolingBaseList[0].Type1.P9 != null)
				{
					// P9 systems have no output capacity code, so size is fixed at 1 and
					// SpaceHeatingCapacity is used unscaled.
					heatingSystemSize = 1;
					modelNumber = GetFurnaceModel(HeatingCoolingBaseList, HeatingCoolingBaseList[0].Type1.P9.EquipmentInformation.Model);
					spaceHeatingCapacity = HeatingCoolingBaseList[0].Type1.P9.SpaceHeatingCapacity;
				}
			}
			ErsRes.Tsv.HeatSysSizeOP.Value = heatingSystemSize;
			ErsRes.Tsv.FurnaceModel.Value = modelNumber;
			ErsRes.Tsv.TYPE1CAPACITY.Value = spaceHeatingCapacity;
		}
		#endregion Private methods
	}

}

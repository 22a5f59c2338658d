/*
 * Derives the report figures for a house and its upgrade: component heat losses, an area-weighted
 * R-value for exposed floors, fuel use, greenhouse-gas totals and wood tonnage. The heat-loss
 * helpers read annual heat-loss values from a Results object, multiply them by 1000 and round to
 * one decimal. Each upgrade getter falls back to the base figure when the upgrade results have a
 * null HouseCode, so upgrade values equal base values when no upgrade was simulated.
 * EnergyConsumptionFuel and UGREnergyConsumptionFuel write into ErsRes fields, taking per-fuel
 * data from GetEnergyConsumptionFuel and adding wood emissions derived from GetWoodTonnage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using H2kResources = ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ERS {
    public partial class ErsTSV {

        #region UPGRADE - WINDOW AND DOOR HEAT LOSS(VELVARIX_04)

        /// <summary>
        /// Window plus door heat loss for the upgrade; a null HouseCode on the upgrade results is
        /// treated as no upgrade run, so the base figure from EGHHLWinDoor is returned instead.
        /// </summary>
        private decimal UGRHLWinDoor() {
			if (socResultUpgrade.HouseCode != null) {
				return WindowDoorHeatLoss(socResultUpgrade);
			}
			else {
				return EGHHLWinDoor();
			}
			
		}
		#endregion

		#region EXPOSED FLOOR HEAT LOSSES (VELVARIX_05)

		//*** 1 *** Exposed floors
		private Decimal EGHHLExposedFlr()
		{
			//*** 1 ***
			return this.ExposedFloorHeatLoss(this.socResultBase);
		}

		//*** 2 *** Exposed floors
		private Decimal UGRHLExposedFlr()
		{
			//*** 2 ***
			if (this.socResultUpgrade.HouseCode != null) {
				//*** 2.A ***
				return this.ExposedFloorHeatLoss(this.socResultUpgrade);
			}
			else{
				//*** 2.B ***
				return this.EGHHLExposedFlr();
			}
		}

		#endregion

		#region EXPOSED FLOOR INSULATIONS (VELVARIX_13)

		//*** 1 *** Exposed floors
		private Decimal EGHInExposedFlr()
		{
			//*** 1 ***
			decimal result = this.ExposedFloorInsulation(this.FloorBaseList, false);

			// Base mode takes every R-value from FloorBaseList itself; the value is already
			// rounded to two decimals by ExposedFloorInsulation.
			return result;
		}

		//*** 2 *** Exposed floors
		private decimal UGRInExposedFlr() {
            // Upgrade mode still walks the base floors, so areas and the set of floors come from
            // FloorBaseList; only R-values are replaced by those of an upgrade floor with the same
            // Id.
            return ExposedFloorInsulation(FloorBaseList, true);
        }

		//*** 3 *** Exposed floors
		private decimal ExposedFloorInsulation(List<Floor> FloorLST, bool modeUpgrade) {

			// Computes an area-weighted effective R-value: total area divided by the sum of
			// area/R. For floors of area 10 with R 2 and area 20 with R 4, s1 = 30, s2 = 5 + 5 =
			// 10, and the result is 3.00. An empty list leaves s2 at 0, so 0 is returned.
			int i;
			decimal RValuearea;
			decimal area;
			decimal s1;
			decimal area_RValue;
			decimal s2;
			decimal result;
			int iFound = -1;

			RValuearea = 0;
			area = 0;
			s1 = 0;
			area_RValue = 0;
			s2 = 0;

			result = 0;


			//*** 3 *** Exposed floors
			if (FloorLST.Count > 0) {

				//*** 3.A *** Exposed floors
				for (i = 0; i < FloorLST.Count; i++) {
					//*** 3.B *** Exposed floors
					if (modeUpgrade) {
						//*** 3.C *** Exposed floors
						if ((iFound = FloorUpgradeList.FindIndex(x => x.Id == FloorLST[i].Id)) >= 0) {
							//*** 3.E *** Exposed floors
							RValuearea = FloorUpgradeList[iFound].Construction.Type.RValue;
						}
						else {
							// No upgrade floor has this Id, so the floor keeps its base R-value.
							RValuearea = FloorLST[i].Construction.Type.RValue;
						}
					}
					else {
						//*** 3.D *** Exposed floors
						RValuearea = FloorLST[i].Construction.Type.RValue;
					}

					//*** 3.F *** Exposed floors
					area = FloorLST[i].Measurements.Area;
					// s1 collects the area of every floor, whatever its R-value.
					s1 = s1 + area;

					//*** 3.G *** Exposed floors
					if (RValuearea != 0) {
						// Division happens only for a nonzero R-value, which avoids a
						// DivideByZeroException on decimals.
						area_RValue = area / RValuearea;
					}

					//*** 3.H *** Exposed floors
					s2 = s2 + area_RValue;
				}
			}

			//*** 3.I *** Exposed floors
			if (s2 != 0) {
				// The quotient is then rounded to two decimals with decimal's default to-even
				// rounding, so 2.125 gives 2.12.
				result = s1 / s2;
			}

			//*** 3.J *** Exposed floors
			return Math.Round(result, 2);
		}

		#endregion

		#region WINDOWS DOORS (VELVARIX_07)

		/// <summary>
		/// Base-house window heat loss, read from socResultBase.
		/// </summary>
		private decimal ERSHLWindow() {
			return WindowHeatLoss(socResultBase);
		}
	
		/// <summary>
		/// Base-house door heat loss, read from socResultBase.
		/// </summary>
		private decimal ERSHLDoor() {
			return DoorHeatLoss(socResultBase);
		}
	
		/// <summary>
		/// The upgrade window and door getters use the same fallback as UGRHLWinDoor and return the
		/// base value when the upgrade HouseCode is null.
		/// </summary>
		private decimal UGRERSHLWindow() {
			if (socResultUpgrade.HouseCode != null) {
				return WindowHeatLoss(socResultUpgrade);
			}
			else {
				return ERSHLWindow();
			}
		}

		private decimal UGRERSHLDoor() {
			if (socResultUpgrade.HouseCode != null) {
				return DoorHeatLoss(socResultUpgrade);
			}
			else {
				return ERSHLDoor();
			}
		}
		#endregion 

		/// <summary>
		/// Air leakage and natural ventilation loss, multiplied by 1000 and rounded to one decimal
		/// like the other heat-loss helpers.
		/// </summary>
		private decimal AirHeatLoss(Results results) {
			return Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.AirLeakageAndNaturalVentilation), 1);
		}

		/// <summary>
		/// Sums crawlspace window heat loss over the eight compass directions with no scaling or
		/// rounding, unlike the helpers that multiply by 1000.
		/// </summary>
		private decimal CrawlspaceWindowsTotal(Results results) {
			return results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.North +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.NorthEast +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.NorthWest +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.South +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.SouthEast +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.SouthWest +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.West +
			       results.Annual.HeatLoss.CrawlspaceDoorsAndWindows.Windows.East;
		}

		#region Formulas

		private decimal FoundationHeatLoss(Results results) {
            // Six heat-loss parts are added before scaling, so rounding happens once, on the
            // total.
            return Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.BasementBelowGradeWall +
		                                         results.Annual.HeatLoss.BasementAboveGradeWall +
		                                         results.Annual.HeatLoss.PonyWall +
		                                         results.Annual.HeatLoss.Crawlspace +
		                                         results.Annual.HeatLoss.Slab +
		                                         results.Annual.HeatLoss.BasementFloorHeaders), 1);
        }

		private decimal CeilingHeatLoss(Results results) {
			return Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.Ceiling), 1);
		}

		private decimal WallsHeatLoss(Results results) {
			return  Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.MainWalls), 1);
		}

		private decimal WindowDoorHeatLoss(Results results) {
			// Each part is rounded before adding, so the sum can differ from rounding the combined
			// loss: 0.01225 and 0.00425 become 12.2 + 4.2 = 16.4, while the combined 16.50 would
			// round to 16.5.
			return WindowHeatLoss(results) + DoorHeatLoss(results);
		}

	    private decimal WindowHeatLoss(Results results) {
	        return Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.Windows), 1);
	    }

	    private decimal DoorHeatLoss(Results results) {
	        return Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.Doors), 1);
	    }

		private decimal ExposedFloorHeatLoss(Results results) {
			return Math.Round(GigaJoulesToMegaJoules(results.Annual.HeatLoss.ExposedFloors), 1);
		}
		#endregion

		#region Helpers

		private decimal GigaJoulesToMegaJoules(decimal value) {
	        // Multiplies by 1000, so 1.234 GJ becomes 1234 MJ; decimal arithmetic keeps this
	        // exact.
	        return value*1000;
	    }

		private decimal MegaJoulesToGigaJoules(decimal value) {
			// Inverse of GigaJoulesToMegaJoules: 1500 MJ gives 1.5 GJ.
			return (value / 1000);
		}
        #endregion

        #region ENERGY CONSUMPTION FUEL (VELVARIX_06)

        /// <summary>
        /// Fills the base-house consumption and emission fields, then the reference-house GHG.
        /// GetEnergyConsumptionFuel must run first because the following assignments read its
        /// dataBlock output.
        /// </summary>
        private void EnergyConsumptionFuel() {
			SourcesOfEnergy dataBlock;
            // HotWaterBaseList, socResultBase and socHouse describe the base house; dataBlock
            // receives per-fuel units, GHG, rating, intensity and renewable figures.
            GetEnergyConsumptionFuel(HotWaterBaseList, socResultBase, out dataBlock, socHouse);

			this.ErsRes.Tsv.EGHFconTotal.Value = Math.Round(dataBlock.TotalEnergyConsumptionMJ, 1);

			this.ErsRes.Tsv.ERSElecGHG.Value = Math.Round(dataBlock.Electricity.GHG, 1);
			this.ErsRes.Tsv.ERSNGasGHG.Value = Math.Round(dataBlock.NaturalGas.GHG, 1);
			this.ErsRes.Tsv.ERSOilGHG.Value = Math.Round(dataBlock.Oil.GHG, 1);
			this.ErsRes.Tsv.ERSPropGHG.Value = Math.Round(dataBlock.Propane.GHG, 1);

			// Tonnage is rounded to one decimal here, and that rounded value feeds ERSWoodGHG, so
			// emissions follow the reported tonnage.
			this.ErsRes.Tsv.EGHFconWood.Value = Math.Round(GetWoodTonnage(HotWaterBaseList, socResultBase, socHouse), 1);

			// Tonnes times 1000 is multiplied by the mixed-wood emission factor; 2.5 t gives 2500
			// times that factor.
			this.ErsRes.Tsv.ERSWoodGHG.Value = Math.Round(this.ErsRes.Tsv.EGHFconWood.Value * 1000 * Conversions.GreenHouseEmissionFactor(H2kResources.DhwEnergySources.MixedWood), 1);

			this.ErsRes.Tsv.ERSRating.Value = (Int32)dataBlock.Rating;
			this.ErsRes.Tsv.ERSEnergyIntensity.Value = dataBlock.EnergyIntensity;

			// Total GHG adds the fuel GHG from dataBlock and the wood GHG, each rounded to one
			// decimal first.
			this.ErsRes.Tsv.ERSGHG.Value = Math.Round(dataBlock.GHG, 1) + Math.Round(this.ErsRes.Tsv.ERSWoodGHG.Value, 1);

			this.ErsRes.Tsv.ERSRenewableProd.Value = Math.Round(dataBlock.RenewableProduction.MJ, 1);
			this.ErsRes.Tsv.ERSRenewableElec.Value = Math.Round(dataBlock.RenewableElectricity.MJ, 1);
			this.ErsRes.Tsv.ERSRenewableSolar.Value = Math.Round(dataBlock.SolarWaterHeating.MJ, 1);
			this.ErsRes.Tsv.ERSRenewableElecGHG.Value = Math.Round(dataBlock.RenewableElectricity.GHG, 1);
			this.ErsRes.Tsv.ERSRenewableSolarGHG.Value = Math.Round(dataBlock.SolarWaterHeating.GHG, 1);
			this.ErsRes.Ers.ERSPVAvailableEnergy.Value = Math.Round(dataBlock.PhotoVoltaicAvailable.EquivalentUnits, 1);

			this.ErsRes.Ers.ERSTotalRenewableGHG.Value = Math.Round(dataBlock.SolarWaterHeating.GHG, 1) + Math.Round(dataBlock.RenewableElectricity.GHG, 1);
			// Here the wood GHG is added before rounding, unlike ERSGHG, which rounds each part.
			this.ErsRes.Ers.ERSTotalConsGHG.Value = Math.Round(dataBlock.TotalEnergyConsumptionGHG + this.ErsRes.Tsv.ERSWoodGHG.Value, 1);

			this.ErsRes.Tsv.EGHFconElec.Value = Math.Round(dataBlock.Electricity.EquivalentUnits, 1);
			this.ErsRes.Tsv.EGHFconNGas.Value = Math.Round(dataBlock.NaturalGas.EquivalentUnits, 1);
			this.ErsRes.Tsv.EGHFconOil.Value = Math.Round(dataBlock.Oil.EquivalentUnits, 1);
			this.ErsRes.Tsv.EGHFconProp.Value = Math.Round(dataBlock.Propane.EquivalentUnits, 1);
			this.ErsRes.Tsv.EGHFconWoodGJ.Value = Math.Round(dataBlock.Wood.GJ, 1);

            //Get greenhouse gas emissions of the Reference House
            var ghg = new GreenHouseGas();

            // The province name comes from the client's street address; its code selects the
            // provincial electricity and natural-gas factors below.
            var province = ProvinceOrTerritory.GetByName(socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory);
            var provinceCode = province.Code;

            // Reference-house fuel GHG: consumption in GJ from refResultBase is converted to fuel
            // units in double, cast back to decimal and multiplied by a factor; the next three
            // lines repeat this pattern for the other fuels.
            var electricityGHG = (decimal)Conversions.GigaJoulesToKiloWattHours((double)refResultBase.Annual.Consumption.Electrical.TotalInGigaJoules)
                * ghg.GetGHGFactorElectricity(provinceCode);
            var naturalGasGHG = (decimal)Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)refResultBase.Annual.Consumption.NaturalGas.TotalInGigaJoules)
                * ghg.GetGHGFactorNaturalGas(provinceCode);
            var oilGHG = (decimal)Conversions.GigaJoulesToLitresOfPropane((double)refResultBase.Annual.Consumption.Propane.TotalInGigaJoules)
                * ghg.GetGHGFactorOilPropaneWood("propane");
            var propaneGHG = (decimal)Conversions.GigaJoulesToLitresOfOil((double)refResultBase.Annual.Consumption.Oil.TotalInGigaJoules)
                * ghg.GetGHGFactorOilPropaneWood("oil");

            // The fuel terms stay unrounded; only the final sum with wood GHG is rounded.
            var totalGHG = electricityGHG + naturalGasGHG + oilGHG + propaneGHG;

            // Reference wood uses HotWaterReferenceList, refResultBase and the Reference house,
            // and it is rounded before the emission factor is applied, as for the base house.
            var woodReferenceRounded = Math.Round(GetWoodTonnage(HotWaterReferenceList, refResultBase, Reference), 1);
            var woodGHG = Math.Round((woodReferenceRounded * 1000 * Conversions.GreenHouseEmissionFactor(H2kResources.DhwEnergySources.MixedWood)), 1);
            this.ErsRes.Tsv.ERSRefHouseGHG.Value = Math.Round(totalGHG + woodGHG, 1);
		}
        #endregion

        #region UPGRADE - ENERGY CONSUMPTION FUEL(VELVARIX_03)

        /// <summary>
        /// Chooses the inputs that describe the upgrade. With an upgrade HouseCode it uses upgrade
        /// results and the upgrade house, with the upgrade hot-water list if that list is not empty
        /// and the base list otherwise. Without an upgrade HouseCode it uses base results, house
        /// and hot water. dataBlock is assigned on every path, and the return value is the matching
        /// wood tonnage.
        /// </summary>
        private decimal GetEnergyConsumptionTonnageUpgrade(List<HotWater> domesticHotWaterBaseList, List<HotWater> domesticHotWaterUpgradeList, out SourcesOfEnergy dataBlock, HouseFile baseHouse, HouseFile upgradeHouse, Results resultsForBase, Results resultsForUpgrade) {
			decimal EGHFconWood = (decimal)0.0;


			if (resultsForUpgrade.HouseCode != null) {
				if (domesticHotWaterUpgradeList.Count > 0) {
					GetEnergyConsumptionFuel(domesticHotWaterUpgradeList, resultsForUpgrade, out dataBlock, upgradeHouse);
					EGHFconWood = GetWoodTonnage(domesticHotWaterUpgradeList, resultsForUpgrade, upgradeHouse);
				}
				else {
					GetEnergyConsumptionFuel(domesticHotWaterBaseList, resultsForUpgrade, out dataBlock,upgradeHouse);
					EGHFconWood = GetWoodTonnage(domesticHotWaterBaseList, resultsForUpgrade, upgradeHouse);
				}
			}
			else {
				GetEnergyConsumptionFuel(domesticHotWaterBaseList, resultsForBase, out dataBlock, baseHouse);
				EGHFconWood = GetWoodTonnage(domesticHotWaterBaseList, resultsForBase, baseHouse);
			}

			return EGHFconWood;

		}

		/// <summary>
		/// Upgrade counterpart of EnergyConsumptionFuel; it fills fewer fields and gets all of its
		/// inputs through GetEnergyConsumptionTonnageUpgrade.
		/// </summary>
		private void UGREnergyConsumptionFuel() {
			decimal woodGHG = (decimal)0.0;

			SourcesOfEnergy dataBlock;

			decimal woodConsumptionTonnage = GetEnergyConsumptionTonnageUpgrade(HotWaterBaseList, HotWaterUpgradeList, out dataBlock, socHouse, socUpgradeHouse, socResultBase, socResultUpgrade);

			this.ErsRes.Tsv.UGRERSRating.Value = (int)dataBlock.Rating;
			this.ErsRes.Tsv.UGRERSEnergyIntensity.Value = dataBlock.EnergyIntensity;

			// Uses the unrounded tonnage, whereas the base house rounds tonnage before applying
			// the emission factor; the sum with dataBlock.GHG is rounded once.
			woodGHG = woodConsumptionTonnage * 1000 * Conversions.GreenHouseEmissionFactor(H2kResources.DhwEnergySources.MixedWood);
			this.ErsRes.Tsv.UGRERSGHG.Value = Math.Round(dataBlock.GHG + woodGHG, 1);

			this.ErsRes.Ers.UGRERSPVAvailableEnergy.Value = Math.Round(dataBlock.PhotoVoltaicAvailable.EquivalentUnits, 1);

			this.ErsRes.Ers.UGRERSRenewableProd.Value = Math.Round(dataBlock.RenewableProduction.MJ, 1);
			this.ErsRes.Ers.UGRERSRenewableElec.Value = Math.Round(dataBlock.RenewableElectricity.MJ, 1);
			this.ErsRes.Ers.UGRERSRenewableSolar.Value = Math.Round(dataBlock.SolarWaterHeating.MJ, 1);

			this.ErsRes.Tsv.UGRFconElec.Value = Math.Round(dataBlock.Electricity.EquivalentUnits, 1);
			this.ErsRes.Tsv.UGRFconNGas.Value = Math.Round(dataBlock.NaturalGas.EquivalentUnits, 1);
			this.ErsRes.Tsv.UGRFconOil.Value = Math.Round(dataBlock.Oil.EquivalentUnits, 1);
			this.ErsRes.Tsv.UGRFconProp.Value = Math.Round(dataBlock.Propane.EquivalentUnits, 1);
			this.ErsRes.Tsv.UGRFconTotal.Value = Math.Round(dataBlock.TotalEnergyConsumptionMJ, 1);

			// Tonnage is stored as returned, without rounding to one decimal.
			this.ErsRes.Tsv.UGRFconWood.Value = woodConsumptionTonnage;
		}

		#endregion

		#region TOTAL ENERGY CONSUMPTION - GHG EMISSION(VELVARIX_09)

		//*** Function to test whether heating energy source type is wood
		private Boolean IsHeatingSourceWood(Int16 energySource) {
			// Returns true only for codes 5 through 8 inclusive; any code below 5 or above 8 gives
			// false.
			return (energySource < 5 || energySource > 8) ? false : true;
		}


		//*** Function to calculate total supplemental energy
		private Decimal CalculateTotalSupplementaryEnergy(Results results, HouseFile theHouse) {
			// Adds System1 to System5 supplemental consumption, one for each listed supplementary
			// system in list order, so three systems sum System1 + System2 + System3. A null list
			// gives 0, and entries past the fifth match no case and add nothing.
			Decimal result = 0;
			Int16 i;
			if (theHouse.House.HeatingCooling.SupplementaryHeating != null){
				for (i = 0; i < theHouse.House.HeatingCooling.SupplementaryHeating.Count; i++) {
					switch (i) {
						case 0:
							result += results.Annual.Consumption.SupplementalHeating.System1;
							break;
						case 1:
							result += results.Annual.Consumption.SupplementalHeating.System2;
							break;
						case 2:
							result += results.Annual.Consumption.SupplementalHeating.System3;
							break;
						case 3:
							result += results.Annual.Consumption.SupplementalHeating.System4;
							break;
						case 4:
							result += results.Annual.Consumption.SupplementalHeating.System5;
							break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Estimates tonnes of wood by adding a conversion for each wood-fired source: the boiler,
		/// the furnace, up to five supplementary systems and the first hot-water entry. A null
		/// house returns 0.
		/// </summary>
		private decimal GetWoodTonnage(List<HotWater> HotWaterLST, Results results,HouseFile theHouse) {

			decimal woodConsumptionTonnage = (decimal)0.0;

			if (theHouse != null) {
				//*** 1 ***  calculate total supplementary energy
				var totalSupplEnergy = CalculateTotalSupplementaryEnergy(results, theHouse);
				Int16 energySource;

				//*** 2 ***  estimate related tonnage of wood heating
				if (theHouse.House.HeatingCooling.Type1.Boiler != null) {

					// The reference casts throw InvalidCastException if Equipment or EnergySource
					// has another runtime type; the resource code is then converted with
					// Convert.ToInt16.
					energySource = Convert.ToInt16(((ResourceList)((CommonEquipment)theHouse.House.HeatingCooling.Type1.Boiler.Equipment).EnergySource).Code);

					if (IsHeatingSourceWood(energySource)) {
						// With no Type2 heat pump, the wood boiler is given the whole primary
						// space-heating consumption; when any heat pump exists, its share is
						// secondary space heating minus all supplementary consumption.
						if (theHouse.House.HeatingCooling.Type2.GroundHeatPump == null &&
						    theHouse.House.HeatingCooling.Type2.WaterHeatPump == null &&
						    theHouse.House.HeatingCooling.Type2.AirHeatPump == null) {
							woodConsumptionTonnage +=
								(decimal)
								Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SpaceHeating.Primary, energySource, true);
						}
						else {
							woodConsumptionTonnage +=
								(decimal)
								Conversions.GigaJoulesToTonneOfWood((Double)(results.Annual.Consumption.SpaceHeating.Secondary - totalSupplEnergy),
									energySource, true);
						}
					}
				}

				//*** 3 ***  estimate related tonnage of wood heating
				if (theHouse.House.HeatingCooling.Type1.Furnace != null) {

					// The furnace follows the same rules as the boiler; if both exist and are
					// wood-fired, each adds its own conversion of the same consumption figure.
					energySource =
						Convert.ToInt16(
							((ResourceList)((CommonEquipment)theHouse.House.HeatingCooling.Type1.Furnace.Equipment).EnergySource).Code);

					if (IsHeatingSourceWood(energySource)) {
						if (theHouse.House.HeatingCooling.Type2.GroundHeatPump == null &&
						    theHouse.House.HeatingCooling.Type2.WaterHeatPump == null &&
						    theHouse.House.HeatingCooling.Type2.AirHeatPump == null) {
							woodConsumptionTonnage +=
								(decimal)
								Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SpaceHeating.Primary, energySource, true);
						}
						else {
							woodConsumptionTonnage +=
								(decimal)
								Conversions.GigaJoulesToTonneOfWood((Double)(results.Annual.Consumption.SpaceHeating.Secondary - totalSupplEnergy),
									energySource, true);
						}
					}
				}

				//*** 4 ***  estimate related tonnage of wood heating
				if (theHouse.House.HeatingCooling.SupplementaryHeating != null) {
					// The list index selects the SupplementalHeating.System value, so list order
					// must match System1 to System5; indexes past 4 add nothing.
					for (var indexSuppl = 0; indexSuppl < theHouse.House.HeatingCooling.SupplementaryHeating.Count; indexSuppl++) {

						energySource =
							Convert.ToInt16(((ResourceList)theHouse.House.HeatingCooling.SupplementaryHeating[indexSuppl].Equipment.EnergySource).Code);

						if (IsHeatingSourceWood(energySource)) {
							switch (indexSuppl) {
								case 0:
									woodConsumptionTonnage +=
										(decimal)
										Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SupplementalHeating.System1, energySource, true);
									break;
								case 1:
									woodConsumptionTonnage +=
										(decimal)
										Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SupplementalHeating.System2, energySource, true);
									break;
								case 2:
									woodConsumptionTonnage +=
										(decimal)
										Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SupplementalHeating.System3, energySource, true);
									break;
								case 3:
									woodConsumptionTonnage +=
										(decimal)
										Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SupplementalHeating.System4, energySource, true);
									break;
								case 4:
									woodConsumptionTonnage +=
										(decimal)
										Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.SupplementalHeating.System5, energySource, true);
									break;
							}
						}
					}
				}

				//*** 5 ***  estimate related tonnage of wood heating
				if (HotWaterLST.Count > 0) {
					// Only the first hot-water entry is read, its wood test is
					// DomesticHotWater.IsHotWaterSourceWood, and its conversions pass false as the
					// third argument where space heating passes true.
					if (HotWaterLST[0].Primary != null) {
						energySource = Convert.ToInt16(((ResourceList)HotWaterLST[0].Primary.EnergySource).Code);
						if (global::ca.pelleria.gc.VELVARIX.ERS.DomesticHotWater.IsHotWaterSourceWood(energySource)) {
							woodConsumptionTonnage += (decimal)Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.HotWater.Primary, energySource, false);
						}
					}

					if (HotWaterLST[0].Secondary != null) {
						energySource = Convert.ToInt16(((ResourceList)HotWaterLST[0].Secondary.EnergySource).Code);
						if (global::ca.pelleria.gc.VELVARIX.ERS.DomesticHotWater.IsHotWaterSourceWood(energySource)) {

							woodConsumptionTonnage +=
								(decimal)Conversions.GigaJoulesToTonneOfWood((Double)results.Annual.Consumption.HotWater.Secondary, energySource, false);
						}
					}
				}
			}

			// Returned unrounded: EnergyConsumptionFuel rounds it to one decimal, while the
			// upgrade path uses it as is.
			return woodConsumptionTonnage;

		}
		#endregion
	}
}

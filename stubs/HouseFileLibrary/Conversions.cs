// Stand-in for the host program's house model (HouseFileLibrary): unit and energy conversions with published factors.
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    /// <summary>
    /// Kinds of quantity that ConvertUnits and GetFactor convert. The kinds after Volume always go from SI to imperial:
    /// RSI to R, m2 to ft2, cm2 to in2 (AreaRes), kW to Btu/h (Capacity); the report library names them several ways.
    /// </summary>
    public enum eConversionType
    {
        TEMPERATURE, Volume,
        Rsi, RSI = Rsi, RSIToR = Rsi, RSI_TO_IP = Rsi, SI = Rsi, SIToMetric = Rsi, AREA_INSULATION = Rsi, r_USI = Rsi, Rx1000 = Rsi, CtoR = Rsi,
        temperaturecoefficient_rsi_RSI_to_r_power_temperaturecoefficient_btu = Rsi,
        AREA, AreaBldg = AREA, Area_m2_ft2 = AREA, area_m2_to_ft2 = AREA,
        AreaRes,
        Capacity, GJ_to_MBH = Capacity, Consumption = Capacity,
    }

    /// <summary>The unit system a value is given in; ConvertUnits turns it into the other system (the report kinds ignore it).</summary>
    public enum eUnitType
    {
        Metric, native = Metric, NA = Metric, ENERGY = Metric, LowestAllowed = Metric, kW = Metric,
        Imperial, IMPERIAL = Imperial, IP = Imperial, US = Imperial,
    }

    public static class Conversions
    {
        const double KiloWattHoursPerGigaJoule = 1e6 / 3600;      // 1 kWh = 3.6 MJ
        const double GigaJoulesPerCubicMetreOfNaturalGas = 0.03789;  // 37.89 MJ/m3
        const double GigaJoulesPerLitreOfOil = 0.03868;            // light fuel oil, 38.68 MJ/L
        const double GigaJoulesPerLitreOfPropane = 0.02531;        // 25.31 MJ/L
        const decimal SquareFeetPerSquareMetre = 10.7639104M;      // 1 ft = 0.3048 m
        const double CubicFeetPerCubicMetre = 35.3146667;
        const decimal BtuPerWattHour = 3.412142M;                  // HSPF and SEER are Btu/Wh; COP is W/W
        const double RPerRsi = 5.678263;                           // h.ft2.F/Btu per m2.K/W
        const double SquareCentimetresPerSquareInch = 6.4516;
        const double LitresPerUsGallon = 3.785411784;

        public static double GigaJoulesToKiloWattHours(double gigaJoules) => gigaJoules * KiloWattHoursPerGigaJoule;
        public static decimal GigaJoulesToKiloWattHours(decimal gigaJoules) => gigaJoules * 1000M / 3.6M;
        public static decimal KiloWattHoursToGigaJoules(decimal kiloWattHours) => kiloWattHours * 0.0036M;
        public static double KiloWattHoursToGigaJoules(double kiloWattHours) => kiloWattHours * 0.0036;
        public static double MegaJoulesToGigaJoules(double megaJoules) => megaJoules / 1000;
        public static double CubicMetersToGigaJoulesOfNaturalGas(double cubicMetres) => cubicMetres * GigaJoulesPerCubicMetreOfNaturalGas;
        public static double LitresToGigaJoulesOfOil(double litres) => litres * GigaJoulesPerLitreOfOil;
        public static double LitresToGigaJoulesOfPropane(double litres) => litres * GigaJoulesPerLitreOfPropane;
        public static double LitresToGallonsUS(double litres) => litres / LitresPerUsGallon;
        public static decimal BritishThermalUnitPerHourToKiloWatts(decimal btuPerHour) => btuPerHour / BtuPerWattHour / 1000M;
        public static double GigaJoulesToCubicMetersOfNaturalGas(double gigaJoules) => gigaJoules / GigaJoulesPerCubicMetreOfNaturalGas;
        public static double GigaJoulesToLitresOfOil(double gigaJoules) => gigaJoules / GigaJoulesPerLitreOfOil;
        public static double GigaJoulesToLitresOfPropane(double gigaJoules) => gigaJoules / GigaJoulesPerLitreOfPropane;

        /// <summary>
        /// Tonnes of wood holding the energy. energySource is a space-heating code (5 mixed wood, 6 hardwood, 7 softwood,
        /// 8 pellets) when spaceHeating is true, else a hot-water code (5 mixed wood, 8 hardwood, 9 softwood, 10 pellets).
        /// Higher heating values: air-dried cordwood at 20 % moisture holds 80 % of oven-dry hardwood (19.9 GJ/t) or
        /// softwood (20.5 GJ/t), mixed wood in between; pellets at 8 % moisture hold 92 % of 20.1 GJ/t.
        /// </summary>
        public static double GigaJoulesToTonneOfWood(double gigaJoules, short energySource, bool spaceHeating = false)
        {
            int wood = spaceHeating ? energySource - 5 : (energySource == 5 ? 0 : energySource - 7);
            double[] gigaJoulesPerTonne = { 16.1, 15.9, 16.4, 18.5 };   // mixed, hard, soft, pellets
            return wood >= 0 && wood < gigaJoulesPerTonne.Length ? gigaJoules / gigaJoulesPerTonne[wood] : 0;
        }

        public static decimal SquareMetersToSquareFeet(decimal squareMetres) => squareMetres * SquareFeetPerSquareMetre;
        public static decimal SquareFeetToSquareMeters(decimal squareFeet) => squareFeet / SquareFeetPerSquareMetre;
        public static decimal CelciusToFahrenheit(decimal celsius) => celsius * 9M / 5M + 32M;
        public static decimal FahrenheitToCelcius(decimal fahrenheit) => (fahrenheit - 32M) * 5M / 9M;

        /// <summary>
        /// Steady-state efficiency from AFUE: AFUE also counts the off-cycle and jacket losses, about 1 point for
        /// condensing gas or propane equipment (code 3) and 2 points for the others; electric equipment (fuel 1) has none.
        /// </summary>
        public static decimal AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(ushort fuelCode, ushort equipmentCode, ushort generationCode, decimal afue)
        {
            if (fuelCode == 1) return afue;
            bool condensing = (fuelCode == 2 || fuelCode == 4) && equipmentCode == 3;
            return Math.Min(100M, afue + (condensing ? 1M : 2M));
        }

        public static decimal HeatingSeasonalPerformanceFactor2CoefficientOfPerformance(decimal hspf) => hspf / BtuPerWattHour;
        public static decimal SeasonalEnergyEfficiencyRatio2CoefficentOfPerformance(decimal seer) => seer / BtuPerWattHour;

        /// <summary>
        /// Tonnes CO2e per litre of oil or propane and per kg of wood (CH4 and N2O only), as in the GHG factor files;
        /// 0 for sources whose factor depends on the province (electricity, natural gas).
        /// </summary>
        public static decimal GreenHouseEmissionFactor(ResourceList energySource)
        {
            switch (energySource?.Code)
            {
                case "3": return 0.002755M;
                case "4": return 0.001544M;
                case "5": case "8": case "9": case "10": return 0.000400M;
                default: return 0M;
            }
        }

        public static eUnitType GetEUnitType(unit_classes from, unit_classes to) => from == unit_classes.METRIC ? eUnitType.Metric : eUnitType.Imperial;

        /// <summary>Factor from the given system to the other one (for TEMPERATURE, the factor of the difference).</summary>
        public static double GetFactor(eConversionType conversion, eUnitType from)
        {
            switch (conversion)
            {
                case eConversionType.Rsi: return RPerRsi;
                case eConversionType.AREA: return (double)SquareFeetPerSquareMetre;
                case eConversionType.AreaRes: return 1 / SquareCentimetresPerSquareInch;
                case eConversionType.Capacity: return (double)BtuPerWattHour * 1000;
            }
            double factor = conversion == eConversionType.Volume ? CubicFeetPerCubicMetre : 1.8;
            return from == eUnitType.Metric ? factor : 1 / factor;
        }

        public static decimal ConvertUnits(eConversionType conversion, eUnitType from, decimal value)
        {
            if (conversion == eConversionType.TEMPERATURE)
                return from == eUnitType.Metric ? CelciusToFahrenheit(value) : FahrenheitToCelcius(value);
            return value * (decimal)GetFactor(conversion, from);
        }

        public static decimal ConvertUnits(eConversionType conversion, eUnitType from, double value) => ConvertUnits(conversion, from, (decimal)value);
    }
}

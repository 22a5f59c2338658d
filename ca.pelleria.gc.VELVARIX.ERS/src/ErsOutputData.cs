/*
 * Defines value holders whose constructors set each string to fixed placeholder text or to empty
 * and each number to zero, so those fields never start out null. GreenHouseGas is the only type
 * with behaviour. Its constructor reads three XML files embedded in the assembly into lists of
 * per-province or per-fuel factors. Its three lookup methods then scan those lists by name or
 * code. The lists are filled only during construction, so every lookup works on any built instance
 * and returns 0 when no row matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.ProgramSDK;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public class DomesticHotWaterValues
    {
        // SECTION: Hot Water - Domestic Hot Water
        public string pDHWType;
        public decimal pDHWEF;
        public string pDHWFuel;
        public string DHWHPtype;
        public decimal DHWHPcop;
        public decimal CSIA;
        public string sDHWType;
        public decimal sDHWEF;
        public string sDHWFuel;
        public string sDHWHPtype;
        public decimal sDHWHPcop;
        public decimal pDHWUEF;         // ERS SOC Tool Version 2020.0
        public decimal sDHWUEF;         // ERS SOC Tool Version 2020.0
        public string pDrawPattern;     // ERS SOC Tool Version 2020.0
        public string sDrawPattern;     // ERS SOC Tool Version 2020.0

        /// <summary>
        /// The primary type, fuel and heat-pump type start empty and the secondary heat-pump type
        /// starts empty. The secondary type and fuel start as "Not Applicable" instead. Every
        /// decimal starts at zero.
        /// </summary>
        public DomesticHotWaterValues()
        {
            // Section: Hot Water - Domestic Hot Water
            pDHWType = "";
            pDHWEF = 0.0M;
            pDHWFuel = "";
            DHWHPtype = "";
            DHWHPcop = 0.000M;
            CSIA = 0.0M;
            sDHWType = "Not Applicable";
            sDHWEF = 0.000M;
            sDHWFuel = "Not Applicable";
            sDHWHPtype = "";
            sDHWHPcop = 0.0M;
            pDHWUEF = 0.000M;           // ERS SOC Tool Version 2020.0
            sDHWUEF = 0.000M;           // ERS SOC Tool Version 2020.0
            pDrawPattern = "";          // ERS SOC Tool Version 2020.0
            sDrawPattern = "";          // ERS SOC Tool Version 2020.0
        }
    }

    public class Type1HeatingSystemValues
    {
        //For Type 1 Heating System
        public string Type1Fuel;
        public string FurnaceType;
        public decimal FurSSEff;   // Steady State Efficiency ( % )   
        public decimal HEATAFUE;   // Annualized Fuel Utilization Efficiency ( % )
        public string EPACSA;

        /// <summary>
        /// Fuel and furnace type start empty, both efficiencies start at zero and EPACSA starts as
        /// "N/A".
        /// </summary>
        public Type1HeatingSystemValues()
        {
            Type1Fuel = "";
            FurnaceType = "";
            FurSSEff = 0.0M;
            HEATAFUE = 0.0M;
            EPACSA = "N/A";
        }
    }

    public class Type2SystemValues
    {
        //For Type 2 Heating System
        public string HPsourceStr;
        public decimal COP;

        //For Air Conditioner
        public string AirConditionerType;
        public decimal AirConditionerCop;
        public string AirConditionerEstar;

        /// <summary>
        /// The starting values describe no heat pump and no air conditioner: placeholder text plus
        /// zero COP values, kept until a caller overwrites them.
        /// </summary>
        public Type2SystemValues()
        {
            COP = 0.000M;
            HPsourceStr = "N/A {no Heat Pump}";
            AirConditionerType = "Not installed";
            AirConditionerCop = 0.000M;
            AirConditionerEstar = "N/A";
        }
    }

    public class SupplementarySystemValues
    {
        //For supplementary heating system
        public string SuppHtgType;
        public string SuppHtgFuel;
        public string EPACSASuppHtg;

        /// <summary>
        /// All three fields start as the text "N/A" rather than empty.
        /// </summary>
        public SupplementarySystemValues()
        {
            SuppHtgType = "N/A";
            SuppHtgFuel = "N/A";
            EPACSASuppHtg = "N/A";
        }
    }

    public class AirQuality
    {
        public decimal criticalMonthNatural; //For Natural air exchange rates
        public decimal criticalMonthTotal; //For total envelope air exchange rates (includes mechanical ventilation)
        public decimal Qtot; 

        public AirQuality()
        {
            criticalMonthNatural = 0.0M;
            criticalMonthTotal = 0.0M;
            Qtot = 0.0M;
        }
    }

    public class WindowObject
    {
        public string Type;
        public decimal TotalArea;
        public int Count;

        public WindowObject()
        {
            Type = "";
            TotalArea = 0.0M;
            Count = 0;
        }
    }

    /// <summary>
    /// Has no constructor, so every property starts at the decimal default of zero.
    /// </summary>
    public class EnergySourcePerformance
    {
        public decimal EstimatedAmount { get; set; }
        public decimal EquivalentUnits { get; set; }
        public decimal GHG { get; set; }
        public decimal GJ { get; set; }
        public decimal MJ { get; set; }
    }

    public class SourcesOfEnergy
    {
        public EnergySourcePerformance Electricity { get; set; }
        public EnergySourcePerformance NaturalGas { get; set; }
        public EnergySourcePerformance Propane { get; set; }
        public EnergySourcePerformance Oil { get; set; }
        public EnergySourcePerformance Wood { get; set; }
        public EnergySourcePerformance PhotoVoltaicAvailable { get; set; }
        public EnergySourcePerformance PhotoVoltaicUtilized { get; set; }
        public EnergySourcePerformance WindAvailable { get; set; }
        public EnergySourcePerformance WindUtilized { get; set; }
        public EnergySourcePerformance SolarWaterHeating { get; set; }
        public EnergySourcePerformance Wind { get; set; }
        public EnergySourcePerformance RenewableElectricity { get; set; }
        public EnergySourcePerformance RenewableProduction { get; set; }  // Contains PV and SWH - Renewable Produced On-Site
        public decimal TotalEnergyConsumptionMJ { get; set; }
        public decimal TotalEnergyConsumptionGHG { get; set; }
        public decimal Rating { get; set; }
        public decimal EnergyIntensity { get; set; }
        public decimal GHG { get; set; }

        /// <summary>
        /// Allocates every EnergySourcePerformance up front, so a caller can assign, for example,
        /// Electricity.GJ directly without a null check. The five totals start at zero.
        /// </summary>
        public SourcesOfEnergy()
        {
            Electricity = new EnergySourcePerformance();
            NaturalGas = new EnergySourcePerformance();
            Propane = new EnergySourcePerformance();
            Oil = new EnergySourcePerformance();
            Wood = new EnergySourcePerformance();
            PhotoVoltaicAvailable = new EnergySourcePerformance();
            PhotoVoltaicUtilized = new EnergySourcePerformance();
            WindAvailable = new EnergySourcePerformance();
            WindUtilized = new EnergySourcePerformance();
            SolarWaterHeating = new EnergySourcePerformance();
            Wind = new EnergySourcePerformance();
            RenewableElectricity = new EnergySourcePerformance();
            RenewableProduction = new EnergySourcePerformance();
            TotalEnergyConsumptionMJ = decimal.Zero;
            TotalEnergyConsumptionGHG = decimal.Zero;
            Rating = decimal.Zero;
            EnergyIntensity = decimal.Zero;
            GHG = decimal.Zero;
        }
    }

    public class PonyWall
    {
        public decimal Area;
        public decimal RSI;

        public PonyWall()
        {
            Area = 0.0M;
            RSI = 0.0M;
        }

        /// <summary>
        /// Stores both values as given with no range check; the parameterless constructor gives an
        /// area and RSI of 0.
        /// </summary>
        public PonyWall(decimal AreaValue, decimal RSIValue)
        {
            Area = AreaValue;
            RSI = RSIValue;
        }
    }

    /// <summary>
    /// Each instance reloads all three embedded files in its constructor, so every new
    /// GreenHouseGas repeats the resource reads and the culture switch.
    /// </summary>
    public class GreenHouseGas
    {
        /// <summary>
        /// One factor row holding English and French names, the parsed factor and a code. Rows in
        /// the oil, propane and wood list never set Code, so it stays null there.
        /// </summary>
        public class GHG
        {
            public string KeyEn { get; set; }
            public string KeyFr { get; set; }
            public decimal Value { get; set; }
            public string Code { get; set; }
        }

        public List<GHG> ghgElectricity { get; set; }
        public List<GHG> ghgNaturalGas { get; set; }
        public List<GHG> ghgOilPropanWood { get; set; }
      
        public GreenHouseGas()
        {
            PopulateGHG();
        }

        /// <summary>
        /// Switches the thread culture to en-CA before parsing, because decimal.TryParse reads the
        /// current culture; a factor written with a period separator then parses the same whatever
        /// the user's culture. After all three files are read, the culture is set back to fr-CA
        /// only when that was the starting name. Any other starting culture leaves the thread in
        /// en-CA.
        /// </summary>
        private void PopulateGHG()
        {
            GHG ghg;
            // Only the culture name is kept, and it is compared at the end to decide whether to
            // restore.
            var CurrentCulture =  Thread.CurrentThread.CurrentCulture.Name;

            Thread.CurrentThread.CurrentCulture = LanguageOptions.FromLanguageCode("en-CA");
            Thread.CurrentThread.CurrentUICulture = LanguageOptions.FromLanguageCode("en-CA");

            // If RestoreFileStream finds no resource of that name it returns null, and
            // XDocument.Load then throws, so the constructor fails.
            var doc = XDocument.Load(RestoreFileStream("GHGNaturalGas.xml"));
            ghgNaturalGas = new List<GHG>();

            decimal value= 0;

            // Every province element needs nameEn, nameFr and code attributes, because each one is
            // read through .Value without a check.
            foreach (XElement provElement in doc.Root.Elements("province"))
            {
                ghg = new GHG();

                string provEleValue = provElement.Value;

                value = 0;
                // Text that is not a number leaves value at 0, so that province gets a factor of 0
                // instead of raising an error.
                decimal.TryParse(provEleValue, out value);

                ghg.Value = value;

                ghg.KeyEn = provElement.Attribute("nameEn").Value;
                ghg.KeyFr = provElement.Attribute("nameFr").Value;
                ghg.Code = provElement.Attribute("code").Value;

                ghgNaturalGas.Add(ghg);
            }


            //Resources.GHGElectricity  // this is a resource file and needed to be converted to an xDocument
            doc = XDocument.Load(RestoreFileStream("GHGElectricity.xml"));
            ghgElectricity = new List<GHG>();

            foreach (XElement provElement in doc.Root.Elements("province"))
            {
                ghg = new GHG();
                value = 0;
                decimal.TryParse(provElement.Value, out value);

                ghg.Value = value;
                ghg.KeyEn = provElement.Attribute("nameEn").Value;
                ghg.KeyFr = provElement.Attribute("nameFr").Value;
                ghg.Code = provElement.Attribute("code").Value;

                ghgElectricity.Add(ghg);
            }

            //Resources.GHGOilPropanWood, this is a resource file and needed to be converted to an xDocument
            doc = XDocument.Load(RestoreFileStream("GHGOilPropanWood.xml"));
            ghgOilPropanWood = new List<GHG>();

            // This list is keyed by fuelType elements rather than province elements, and only the
            // two name attributes are read.
            foreach (XElement provElement in doc.Root.Elements("fuelType"))
            {
                ghg = new GHG();
                value = 0;
                decimal.TryParse(provElement.Value, out value);
                ghg.Value = value;
                ghg.KeyEn = provElement.Attribute("nameEn").Value;
                ghg.KeyFr = provElement.Attribute("nameFr").Value;

                ghgOilPropanWood.Add(ghg);
            }
            if (CurrentCulture == "fr-CA")
            {
                Thread.CurrentThread.CurrentCulture = LanguageOptions.FromLanguageCode("fr-CA");
                Thread.CurrentThread.CurrentUICulture = LanguageOptions.FromLanguageCode("fr-CA");
            }
        }

        /// <summary>
        /// Scans the list in order and returns the first row whose English name, French name or
        /// code equals key exactly, case included. A key that matches nothing yields 0, which looks
        /// the same as a stored factor of 0.
        /// </summary>
        public decimal GetGHGFactorElectricity(string key)
        {
            decimal value = 0;
            foreach (GHG ghg in ghgElectricity)
            {
                if (key == ghg.KeyEn || key == ghg.KeyFr || key == ghg.Code)
                {
                    value = ghg.Value;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Matches the same way as GetGHGFactorElectricity, against the natural gas rows.
        /// </summary>
        public decimal GetGHGFactorNaturalGas(string key)
        {
            decimal value = 0;
            foreach (GHG ghg in ghgNaturalGas)
            {
                if (key == ghg.KeyEn || key == ghg.KeyFr || key == ghg.Code)
                {
                    value = ghg.Value;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Lowercases only the key, not the stored names, so a row can match only if its nameEn or
        /// nameFr is itself all lowercase. For example, "Propane" becomes "propane", which matches
        /// a stored "propane" but not a stored "Propane". A null key throws on ToLower.
        /// </summary>
        public decimal GetGHGFactorOilPropaneWood(string key)
        {
            decimal value = 0;
            foreach (GHG ghg in ghgOilPropanWood)
            {
                if (key.ToLower() == ghg.KeyEn || key.ToLower() == ghg.KeyFr)
                {
                    value = ghg.Value;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Reads from the assembly of the calling method, using the fixed prefix plus filePath. For
        /// example, "GHGElectricity.xml" becomes
        /// "ca.pelleria.gc.VELVARIX.ERS.GHG.GHGElectricity.xml". GetManifestResourceStream returns
        /// null when no resource has that name.
        /// </summary>
        public static Stream RestoreFileStream(string filePath)
        {
            var currentAssembly = Assembly.GetCallingAssembly();
            string@namespace = "ca.pelleria.gc.VELVARIX.ERS.GHG." + filePath;      //namespace of embedded resource
            return currentAssembly.GetManifestResourceStream(@namespace);

        }
    }
}

/*
 * Loads three tables of emission factors from XML resources embedded in the assembly, once, in the
 * constructor, and then answers lookups against them. PopulateGHG opens each resource through
 * RestoreFileStream, turns every province or fuelType element into a GHG holding its parsed number
 * and its English and French names, and fills the three public lists. Each Get method scans one
 * list and returns the first matching entry's Value, or 0 when nothing matches. The lists are
 * settable properties, so a caller may replace them after construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace ca.pelleria.gc.VELVARIX.ONrh {
    /// <summary>
    /// Emission factors per province and fuel type
    /// are read from Embedded files
    /// </summary>
    public class GreenHouseGas {
        public List<GHG> ghgElectricity { get; set; }
        public List<GHG> ghgNaturalGas { get; set; }
        public List<GHG> ghgOilPropanWood { get; set; }

        /// <summary>
        /// All loading happens here, so a missing resource or attribute surfaces as an exception
        /// from the constructor.
        /// </summary>
        public GreenHouseGas() {
            PopulateGHG();
        }

        private void PopulateGHG() {
            GHG ghg;
            // Only the culture name is kept, so the thread can be switched back after parsing.
            string cult = Thread.CurrentThread.CurrentCulture.Name;
            // decimal.TryParse reads numbers with the current culture, so en-CA makes a period the
            // decimal separator and text such as "0.5" parses as 0.5m.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");

            XDocument doc = XDocument.Load(RestoreFileStream("GHGNaturalGas.xml"));
            ghgNaturalGas = new List<GHG>();
            decimal factor = 0m;

            foreach (XElement provElement in doc.Root.Elements("province")) {
                ghg = new GHG();
                string val = provElement.Value;
                factor = 0m;
                // Text that does not parse leaves factor at 0, so the entry is still added, with a
                // zero factor.
                decimal.TryParse(val, out factor);
                ghg.Value = factor;
                // Attribute returns null when the attribute is absent, and reading Value on it
                // throws, so every province element needs nameEn, nameFr and code.
                ghg.KeyEn = provElement.Attribute("nameEn").Value;
                ghg.KeyFr = provElement.Attribute("nameFr").Value;
                ghg.Code = provElement.Attribute("code").Value;
                ghgNaturalGas.Add(ghg);
            }

            //Electricity
            doc = XDocument.Load(RestoreFileStream("GHGElectricity.xml"));
            ghgElectricity = new List<GHG>();

            foreach (XElement provElement in doc.Root.Elements("province")) {
                ghg = new GHG();
                factor = 0m;
                decimal.TryParse(provElement.Value, out factor);
                ghg.Value = factor;
                ghg.KeyEn = provElement.Attribute("nameEn").Value;
                ghg.KeyFr = provElement.Attribute("nameFr").Value;
                ghg.Code = provElement.Attribute("code").Value;
                ghgElectricity.Add(ghg);
            }

            //Oil, Propan, Wood
            doc = XDocument.Load(RestoreFileStream("GHGOilPropanWood.xml"));
            ghgOilPropanWood = new List<GHG>();

            // Fuel entries come from fuelType elements and read no code attribute, so Code stays
            // null on them.
            foreach (XElement fuelTypeElement in doc.Root.Elements("fuelType")) {
                ghg = new GHG();
                factor = 0m;
                decimal.TryParse(fuelTypeElement.Value, out factor);
                ghg.Value = factor;
                ghg.KeyEn = fuelTypeElement.Attribute("nameEn").Value;
                ghg.KeyFr = fuelTypeElement.Attribute("nameFr").Value;
                ghgOilPropanWood.Add(ghg);
            }

            // Only fr-CA is put back; a thread that started in any other culture is left in en-CA.
            if (cult == "fr-CA") {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-CA");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-CA");
            }
        }
        /// <summary>
        /// Gets the GHG Emission Factor for electricity per Province
        /// </summary>
        /// <param name="key">Name of the Province in English or French</param>
        /// <returns></returns>
        public decimal GetGHGFactorElectricity(string key) {
            decimal retVal = 0;
            foreach (GHG ghg in ghgElectricity) {
                // The comparison is exact and case-sensitive. The key may match the English name,
                // the French name or the code, and the first match in file order wins.
                if (key == ghg.KeyEn || key == ghg.KeyFr || key == ghg.Code) {
                    retVal = ghg.Value;
                    break;
                }
            }
            return retVal;

        }
        /// <summary>
        /// Gets the GHG Emission Factor for natural gas per Province
        /// </summary>
        /// <param name="key">Name or code of the Province in English or French</param>
        /// <returns></returns>
        public decimal GetGHGFactorNaturalGas(string key) {
            decimal retVal = 0;
            foreach (GHG ghg in ghgNaturalGas) {
                // Same matching as the electricity lookup, over the natural gas table.
                if (key == ghg.KeyEn || key == ghg.KeyFr || key == ghg.Code) {
                    retVal = ghg.Value;
                    break;
                }
            }
            return retVal;

        }
        /// <summary>
        /// Gets the GHG Emission Factor for Oil, Heating Propane and Firewood
        /// </summary>
        /// <param name="key">Fuel Name in English or French</param>
        /// <returns></returns>
        public decimal GetGHGFactorOilPropaneWood(string key) {
            decimal retVal = 0;
            foreach (GHG ghg in ghgOilPropanWood) {
                // Only the incoming key is lowercased, so it matches only stored names written in
                // lowercase, and a null key throws here.
                if (key.ToLower() == ghg.KeyEn || key.ToLower() == ghg.KeyFr) {
                    retVal = ghg.Value;
                    break;
                }
            }
            return retVal;

        }

        public static Stream RestoreFileStream(string filePath) {
            // GetCallingAssembly gives the assembly whose code called this method, so that is
            // where the resource is looked up.
            System.Reflection.Assembly myAssemvbly = System.Reflection.Assembly.GetCallingAssembly();
            // Resource names are the namespace plus the GHG folder plus the file name, such as
            // ca.pelleria.gc.VELVARIX.ONrh.GHG.GHGElectricity.xml.
            string xpath = "ca.pelleria.gc.VELVARIX.ONrh.GHG." + filePath;
            // GetManifestResourceStream returns null for an unknown name, and XDocument.Load then
            // throws during construction.
            return myAssemvbly.GetManifestResourceStream(xpath);
        }

        /// <summary>
        /// One row of a factor table: display names in English and French, the factor, and a code
        /// that only the province tables set.
        /// </summary>
        public class GHG {
            public string KeyEn { get; set; }
            public string KeyFr { get; set; }
            public decimal Value { get; set; }
            public string Code { get; set; }
        }
    }
}

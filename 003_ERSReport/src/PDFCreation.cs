using System.Collections.Generic;
using System.Linq;
using ResourcesLibrary;
using iTextSharp.text;

namespace ERSReport
{
    /// <summary>
    /// Builds the table of available report assemblies, each in English and French.
    /// </summary>
    public class PDFCreation
    {
        // Font control
        iTextSharp.text.BaseColor greenText;
        public bool WaterMark { get; set; }

        public PDFCreation()
        {
            // RGB components, each in the range 0–255.
            greenText = new BaseColor(153, 204, 0);
            WaterMark = true;
        }

        /// <summary>
        /// Called from a main class to create an instance and run other methods to create a PDF page
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<string>> Main()
        {
            // Keys run 1–6, because ++i starts counting at 1. Keys 1–3 are English and 4–6 French,
            // in the order ERSReport, HOISReport, SRUReport. Each value holds five strings in this
            // order: namespace, assembly name, "Report", localized label, culture code.
            Dictionary<int, List<string>> dxls = new Dictionary<int, List<string>>();

            string xlNamespace = "ERSReport";
            int i = 0;

            List<string> xlFile = new List<string>();
            xlFile.Add(xlNamespace);
            xlFile.Add("ERSReport");//from assemly name  "ERSReport"
            xlFile.Add("Report");//from xliff file
            xlFile.Add(Labels.DLL_lblERSLabel_EN);
            xlFile.Add("EN");
            dxls.Add(++i, xlFile);

            xlFile = new List<string>();
            xlFile.Add(xlNamespace);
            xlFile.Add("HOISReport");
            xlFile.Add("Report");
            xlFile.Add(Labels.DLL_lblHOISReport_EN);
            xlFile.Add("EN");
            dxls.Add(++i, xlFile);

            xlFile = new List<string>();
            xlFile.Add(xlNamespace);
            xlFile.Add("SRUReport");
            xlFile.Add("Report");
            xlFile.Add(Labels.DLL_lblSimplifyUPGReport_EN);
            xlFile.Add("EN");
            dxls.Add(++i, xlFile);

            xlFile = new List<string>();
            xlFile.Add(xlNamespace);
            xlFile.Add("ERSReport");
            xlFile.Add("Report");
            xlFile.Add(Labels.DLL_lblERSLabel_FR);
            xlFile.Add("FR");
            dxls.Add(++i, xlFile);

            xlFile = new List<string>();
            xlFile.Add(xlNamespace);
            xlFile.Add("HOISReport");
            xlFile.Add("Report");
            xlFile.Add(Labels.DLL_lblHOISReport_FR);
            xlFile.Add("FR");
            dxls.Add(++i, xlFile);

            xlFile = new List<string>();
            xlFile.Add(xlNamespace);
            xlFile.Add("SRUReport");
            xlFile.Add("Report");
            xlFile.Add(Labels.DLL_lblSimplifyUPGReport_FR);
            xlFile.Add("FR");
            dxls.Add(++i, xlFile);

            return dxls;
        }
    }
}

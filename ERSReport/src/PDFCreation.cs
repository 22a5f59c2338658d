/*
 * Lists the reports this assembly offers, in English and in French, as numbered entries of
 * strings. The constructor only sets a green colour field and turns WaterMark on by default.
 */
using System.Collections.Generic;
using System.Linq;
using ResourcesLibrary;
using iTextSharp.text;

namespace ERSReport
{
    public class PDFCreation
    {
        // Font control
        iTextSharp.text.BaseColor greenText;
        public bool WaterMark { get; set; }

        public PDFCreation()
        {
            greenText = new BaseColor(153, 204, 0);
            WaterMark = true;
        }

        /// <summary>
        /// Called from a main class to create an instance and run other methods to create a PDF page
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<string>> Main()
        {
            // Keys run 1 to 6 because ++i increments before each Add. Entries 1 to 3 are English
            // and 4 to 6 French, each group in the order ERSReport, HOISReport, SRUReport. Every
            // value holds five strings: namespace, class name, method name "Report", display label
            // from Labels, and a culture code that matches the cultureName the Report methods
            // compare with "EN".
            Dictionary<int, List<string>> reports = new Dictionary<int, List<string>>();

            string reportNamespace = "ERSReport";
            int i = 0;

            List<string> reportEntry = new List<string>();
            reportEntry.Add(reportNamespace);
            reportEntry.Add("ERSReport");//from assemly name  "ERSReport"
            reportEntry.Add("Report");//from xliff file
            reportEntry.Add(Labels.DLL_lblERSLabel_EN);
            reportEntry.Add("EN");
            // Dictionary.Add throws on a repeated key, so each entry must get its own number.
            reports.Add(++i, reportEntry);

            // A new list is made for each entry so no two keys share one list object.
            reportEntry = new List<string>();
            reportEntry.Add(reportNamespace);
            reportEntry.Add("HOISReport");
            reportEntry.Add("Report");
            reportEntry.Add(Labels.DLL_lblHOISReport_EN);
            reportEntry.Add("EN");
            reports.Add(++i, reportEntry);

            reportEntry = new List<string>();
            reportEntry.Add(reportNamespace);
            reportEntry.Add("SRUReport");
            reportEntry.Add("Report");
            reportEntry.Add(Labels.DLL_lblSimplifyUPGReport_EN);
            reportEntry.Add("EN");
            reports.Add(++i, reportEntry);

            reportEntry = new List<string>();
            reportEntry.Add(reportNamespace);
            reportEntry.Add("ERSReport");
            reportEntry.Add("Report");
            reportEntry.Add(Labels.DLL_lblERSLabel_FR);
            reportEntry.Add("FR");
            reports.Add(++i, reportEntry);

            reportEntry = new List<string>();
            reportEntry.Add(reportNamespace);
            reportEntry.Add("HOISReport");
            reportEntry.Add("Report");
            reportEntry.Add(Labels.DLL_lblHOISReport_FR);
            reportEntry.Add("FR");
            reports.Add(++i, reportEntry);

            reportEntry = new List<string>();
            reportEntry.Add(reportNamespace);
            reportEntry.Add("SRUReport");
            reportEntry.Add("Report");
            reportEntry.Add(Labels.DLL_lblSimplifyUPGReport_FR);
            reportEntry.Add("FR");
            reports.Add(++i, reportEntry);

            return reports;
        }
    }
}

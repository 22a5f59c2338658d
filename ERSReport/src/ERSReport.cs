/*
 * Checks an H2K house file path, loads the file, runs label validation and, when that validation
 * finds nothing, builds an English or French ERS label PDF and writes it to disk. Report clears
 * the shared error list, calls Validation, and returns early on any path error. Otherwise it loads
 * the XML into a HouseFile, copies the LabelValidation errors, chooses the culture, and builds the
 * label only if there were no label errors. Failures become ERSFieldError entries in the one list
 * that is returned.
 */
using System.Collections.Generic;
using BusinessObjects.ERS;

namespace ERSReport
{
    using System.IO;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
    using System;
    using System.Xml.Linq;
    using System.Globalization;
    using System.Threading;
    using Utility = global::ERSReport.Reports.Utility;
    using Path = System.IO.Path;

    /// <summary>
    /// The ers report.
    /// </summary>
    public class ERSReport : IReport
    {
        private iTextSharp.text.BaseColor greenText;
        public bool WaterMark { get; set; }

        /// <summary>
        /// Shared by Validation and Report and returned itself. The next Report call clears it, so
        /// a list kept by a caller from an earlier call is emptied too.
        /// </summary>
        private List<ERSFieldError> errors = new List<ERSFieldError>();

        public ERSReport()
        {

            this.greenText = new iTextSharp.text.BaseColor(153, 204, 0);
            this.WaterMark = true;
        }

        /// <summary>
        /// validate the house path is valid or not.
        /// </summary>
        /// <param name="housePath">
        /// The house Path.
        /// </param>
        /// <param name="houseImage">
        /// The house image.
        /// </param>
        /// <returns>
        /// The list of error.
        /// </returns>
        private List<ERSFieldError> Validation(string housePath, string houseImage)
        {
            //house path validation
            if (!string.IsNullOrEmpty(housePath) && housePath.Trim().Length > 0)
            {
                // An empty or blank path gives S10004 and a missing file gives S10003. An existing
                // file with any extension other than .h2k gives C10001; the check ignores case, so
                // ".H2K" passes.
                if (File.Exists(housePath))
                {
                    if (Path.GetExtension(housePath).ToLower() != ".h2k")
                    {
                        this.errors.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "C10001", ResourcesLibrary.ERSReports.ERSMessages.C10001));
                    }
                }
                else
                {
                    this.errors.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10003", ResourcesLibrary.ERSReports.ERSMessages.S10003));
                }
            }
            else
            {
                this.errors.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10004", ResourcesLibrary.ERSReports.ERSMessages.S10004));
            }

            return errors;
        }

        public List<ERSFieldError> Report(string housePath, string houseImage, string cultureName)
        {
            this.errors.Clear();
           // Validation adds to this.errors and returns it, so any count here means a path error,
           // and the file is never loaded.
           if(this.Validation(housePath, houseImage).Count>0)
                return errors;
            try
            {
                CultureInfo culture;
                XDocument h2kXDoc = XDocument.Load(housePath);
                //MemoryStream to contain the report pdf file content in it.
                MemoryStream ms = new MemoryStream();
                //HouseFile is H2K File.
                HouseFile hsInput = new HouseFile();
                hsInput.Load(h2kXDoc, null);
                // The thread culture is changed here and again below, and it is not restored when
                // Report returns.
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
                ERSLabel ersLabel = new ERSLabel();

                LabelValidation lbValidation = new LabelValidation(hsInput);

                foreach (ERSFieldError errorobj in lbValidation.FieldErrorList)
                 {
                    errors.Add(errorobj);
                }
                
                string langCode = string.Empty;
                // The match is exact: null, empty or "EN" selects en-CA, and any other value, such
                // as "en", selects fr-CA.
                if (string.IsNullOrEmpty(cultureName) || cultureName.Equals("EN"))
                {
                    culture = CultureInfo.CreateSpecificCulture("en-CA");
                    langCode = "EN";
                }
                else
                {
                    culture = CultureInfo.CreateSpecificCulture("fr-CA");
                    langCode = "FR";
                }
               
                Thread.CurrentThread.CurrentCulture = culture;
                // Label errors stop PDF creation, but they are still returned to the caller.
                if (lbValidation.FieldErrorList.Count == 0)
                {
                    string houseFileName = houseFileName = Path.GetFileName(housePath);
                    // The length works out to LastIndexOf("."), which strips the extension:
                    // "House1.h2k" has its dot at 6, giving "House1" and the label name
                    // "House1LBL(EN)". Validation has already made sure a dot exists.
                    string output = houseFileName.Substring(0, houseFileName.Length - (houseFileName.Length - houseFileName.LastIndexOf(".")));
                    string labelOutput = $"{output}LBL({langCode})";
                    ersLabel.FileName = $"{labelOutput}";

                    // The culture name passed here is the en-CA or fr-CA culture set just above.
                    ersLabel.CreateERSLabel(out ms, hsInput, CultureInfo.CurrentCulture.Name);
                    ms.ToArray();

                    try
                    {
                        // Wraps the bytes in a new stream positioned at 0 before it is written.
                        ms = new MemoryStream(ms.ToArray());
                        Utility.WritePdfOnDisk(ms, labelOutput, output);
                    }
                    catch (Exception)
                    {
                        // A write failure is reported with the file name, for example
                        // "House1LBL(EN).pdf".
                        errors.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10001",
                            string.Format(ResourcesLibrary.ERSReports.ERSMessages.S10001, $"{labelOutput}.pdf")));
                    }

                }
            }
            catch (Exception)
            {
                // Any earlier exception, such as malformed XML at load, adds S10002; label errors
                // already copied stay in the list.
                errors.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10002",
                            ResourcesLibrary.ERSReports.ERSMessages.S10002));
            }

            return errors;
        }
    }
}

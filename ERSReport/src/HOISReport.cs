/*
 * Builds the HOIS PDF for one house file and returns every problem found as a list of
 * ERSFieldError instead of throwing. Report clears the shared oList and lets Validation check the
 * path. It then loads the file into a HouseFile and runs HOISValidation. Only when that validation
 * finds nothing does it set the picture, name and culture on ERSHOISReport, call CreateHOIS into a
 * memory stream and pass the bytes to Utility.WritePdfOnDisk. The thread's CurrentCulture is
 * switched to en-CA or fr-CA for the build and set back from the saved UI culture name at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using BusinessObjects;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Globalization;
using System.Threading;
using System.Drawing;
using ERSReport.Reports;
using ResourcesLibrary.ERSReports;
namespace ERSReport
{
    public class HOISReport : IReport
    {
        /// <summary>
        /// Holds the errors of the current call. Validation appends to it and both methods return
        /// this same instance, so a list a caller keeps is cleared and refilled by the next Report
        /// call.
        /// </summary>
        List<ERSFieldError> oList = new List<ERSFieldError>();
            
        /// <summary>
        /// Validates Input house path.
        /// </summary>
        /// <param name="housePath">house path with file name</param>
        /// <param name="houseImage">house image path</param>
        /// <returns>List of BusinessObject.ERSFieldError</returns>
        private List<ERSFieldError> Validation(string housePath, string houseImage)
        {
            // At most one error is added: a null or blank path gives S10004, a missing file
            // S10003, and an extension other than .h2k in any letter case gives C10001, so "A.H2K"
            // passes.
            if (!string.IsNullOrEmpty(housePath) && housePath.Trim().Length > 0)
            {
                if (File.Exists(housePath))
                {
                    if (Path.GetExtension(housePath).ToLower() != ".h2k")
                        oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "C10001", ERSMessages.C10001));
                }
                else
                    oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "S10003", ERSMessages.S10003));
            }
            else
                oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "S10004", ERSMessages.S10004));

            return oList;
        }

        /// <summary>
        /// Generates the HOIS Report
        /// </summary>
        /// <param name="housePath">House path and name</param>
        /// <param name="houseImage">House image path</param>
        /// <param name="cultureName">EN: creates the English report, otherwise the French report.</param>
        /// <returns>List of BusinessObject.ERSFieldError</returns>
        public List<ERSFieldError> Report(string housePath, string houseImage, string cultureName)
        {
            CultureInfo selectedCulture;
            string currentThreadCulture = string.Empty;

            oList.Clear();
            
            // Validation writes into oList itself, so a nonzero count means oList already holds
            // the path error to return.
            if (Validation(housePath, houseImage).Count > 0)
            {
                return oList;
            }
            try
            {
                MemoryStream msPdfStream = new MemoryStream();
                // From here on, any exception, such as malformed XML or a HouseFile that cannot
                // load, ends in the outer catch as S10006.
                XDocument houseXml = XDocument.Load(housePath);
                HouseFile hf = new HouseFile();
                hf.Load(houseXml, null);
                // CurrentCulture is aligned with CurrentUICulture, and that UI culture's name is
                // saved so the end of the method can restore both. If loading threw before this
                // point, the name stays empty and no restore happens.
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
                currentThreadCulture = Thread.CurrentThread.CurrentUICulture.Name;
                ERSHOISReport ersHOISReport = new ERSHOISReport();
                HOISValidation hoisValidation = new HOISValidation(hf);

                // Add the validation field errors.
                foreach (ERSFieldError errErrors in hoisValidation.FieldErrorList)
                {
                    oList.Add(errErrors);
                }

                //initialization of culture
                string cultureFile = string.Empty;
                // Only null, empty or exactly "EN" selects en-CA. The test is case-sensitive, so
                // "en" and "fr" both give fr-CA. cultureFile becomes the suffix in the PDF name.
                if (string.IsNullOrEmpty(cultureName) || cultureName.Equals("EN"))
                {
                    selectedCulture = CultureInfo.CreateSpecificCulture("en-CA");
                    cultureFile = "EN";
                }
                else
                {
                    selectedCulture = CultureInfo.CreateSpecificCulture("fr-CA");
                    cultureFile = "FR";
                }
                // Only CurrentCulture changes here, which governs number and date formatting;
                // CurrentUICulture keeps the saved value.
                Thread.CurrentThread.CurrentCulture = selectedCulture;

                // Only HOISValidation errors block the PDF. Errors found in HOISFieldErrorList
                // after CreateHOIS are added, but the file is still written.
                if (hoisValidation.FieldErrorList.Count == 0)
                {
                    // A null houseImage throws on Trim, and Image.FromFile throws for a missing or
                    // unreadable picture; both end as S10006.
                    if (houseImage.Trim().Length > 0)
                        ersHOISReport.HousePictureOnFirstPage = Image.FromFile(houseImage.Trim());
                    else
                        ersHOISReport.HousePictureOnFirstPage = null;

                    //all initialization goes in here.
                    string fullFileName = Path.GetFileName(housePath);
                    // This is Substring(0, LastIndexOf(".")). A dot always exists because
                    // validation required ".h2k". Example:
                    // "C:\\h\\abc.h2k" gives "abc.h2k", then "abc", then "abcHOIS(EN)".
                    string shortFileName = fullFileName.Substring(0, fullFileName.Length - (fullFileName.Length - fullFileName.LastIndexOf(".")));
                    string houseName = string.Format("{0}HOIS({1})", shortFileName, cultureFile);
                    ersHOISReport.FileName = houseName;
                    ersHOISReport.SelectedCulture = selectedCulture.Name;
                    ersHOISReport.CreateHOIS(msPdfStream, hf);

                    // Append field errors
                    foreach (ERSFieldError errError in ersHOISReport.HOISFieldErrorList)
                    {
                        oList.Add(errError);
                    }
                    // ToArray copies all written bytes, whatever the old stream's position and
                    // even if it was closed, into a new stream positioned at 0.
                    msPdfStream = new MemoryStream(msPdfStream.ToArray());
                    try
                    {
                        Utility.WritePdfOnDisk(msPdfStream, houseName, shortFileName);
                    }
                    catch (Exception)
                    {
                        // The caller's culture is put back before the S10001 message is formatted;
                        // the final block sets it again.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(currentThreadCulture);
                        // Write Permission denied
                        oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "S10001", string.Format(ERSMessages.S10001, string.Format("{0}.pdf", houseName))));
                    }
                }
            }
            catch (Exception)
            {
                // Error occurs while file import
                oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "S10006", ERSMessages.S10006));
            }

            //finalization of culture: set it back to the current thread culture.
            if (!string.IsNullOrEmpty(currentThreadCulture))
            {
                // This runs on success and after S10006 alike, but only when the saved name was
                // captured.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(currentThreadCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(currentThreadCulture);
            }

            return oList;
        }
    }
}

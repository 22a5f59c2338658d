/*
 * Builds the Simplified Upgrade Report PDF for one house file and returns all problems as
 * ERSFieldError items. Report clears oList, checks the path with Validation, loads the XML into a
 * HouseFile and runs RURValidation with ERSReportType.SUR. With no validation errors it configures
 * SimplRuReport and calls CreateSuReport with both the HouseFile and the raw XDocument. It writes
 * the PDF only if no errors were collected at all.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Drawing;
using BusinessObjects;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Globalization;
using System.Threading;
using ERSReport.Reports;
using ResourcesLibrary.ERSReports;
using System.Collections.Generic;
using ERSReport.SimplRUReport;

namespace ERSReport
{
    public class SRUReport : IReport
    {
        /// <summary>
        /// Shared by Validation and Report and returned as is, so each Report call clears and
        /// refills the same list a caller may still hold.
        /// </summary>
        List<ERSFieldError> oList = new List<ERSFieldError>();

        /// <summary>
        /// Validates Input house path.
        /// </summary>
        /// <param name="housePath">house path with file name</param>
        /// <returns>List of BusinessObject.ERSFieldError</returns>
        private List<ERSFieldError> Validation(string housePath)
        {
            // Adds at most one error: a null or blank path gives S10004, a missing file S10003,
            // and an extension that is not ".h2k" in any case gives C10001.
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
        /// Generates the Simplified Upgrade Report
        /// </summary>
        /// <param name="housePath">House path and name</param>
        /// <param name="houseImage">House image path</param>
        /// <returns>List of BusinessObject.ERSFieldError</returns>
        public List<ERSFieldError> Report(string housePath, string houseImage, string cultureName)
        {

            oList.Clear();
            
            if (Validation(housePath).Count > 0)
            {
                return oList;
            }
            try
            {
                CultureInfo selectedCulture;
                MemoryStream msPdfStream = new MemoryStream();
                // Load, parse or build failures anywhere in this try block are reported only as
                // the single S10006 error.
                XDocument houseXml = XDocument.Load(housePath.Trim());
                string cultureFile = string.Empty;
                HouseFile hf = new HouseFile();
                hf.Load(houseXml, null);
                // Aligns CurrentCulture with the UI culture before validation runs.
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
                SimplRuReport sruReport = new SimplRuReport();

                //Initialize SimplifiedUpgradeReport
                RURValidation rurValidation = new RURValidation(hf, ERSReportType.SUR);

                foreach (ERSFieldError errErrors in rurValidation.FieldErrorList)
                {
                    oList.Add(errErrors);
                }

                // Only null, empty or exactly "EN" gives en-CA; any other value, including
                // lowercase "en", gives fr-CA.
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
                // Nothing in this method restores the previous culture, so the thread keeps en-CA
                // or fr-CA after Report returns.
                Thread.CurrentThread.CurrentCulture = selectedCulture;

                if (rurValidation.FieldErrorList.Count == 0)
                {
                    // A null houseImage throws on Trim and is caught as S10006.
                    sruReport.HousePictureOnFirstPage = houseImage.Trim().Length > 0 ? Image.FromFile(houseImage.Trim()) : null;

                    //Initialize name for report
                    string fullFileName = Path.GetFileName(housePath);
                    // Cuts at the last dot, which exists because the extension is ".h2k". For
                    // example, "house.v2.h2k" gives "house.v2" and, with FR, the name
                    // "house.v2SRUR(FR)".
                    string shortFileName = fullFileName.Substring(0, fullFileName.Length - (fullFileName.Length - fullFileName.LastIndexOf(".")));
                    string sruName = string.Format("{0}SRUR({1})", shortFileName, cultureFile);
                    sruReport.FileName = sruName; 
                    sruReport.SelectedCulture = selectedCulture.Name;

                    //create simplified upgrade report
                    sruReport.CreateSuReport(msPdfStream, hf, houseXml);

                    //Check errors while creation of simplified Upgrade report.
                    if (sruReport.RURFieldErrorList.Count > 0)
                    {
                        // Add validation field errors
                        foreach (ERSFieldError errors in sruReport.RURFieldErrorList)
                        {
                            oList.Add(errors);
                        }
                    }

                    //Generate none validation errors
                    if (oList.Count == 0)
                    {
                        // Reached only when oList is empty, which at this point means
                        // CreateSuReport left RURFieldErrorList empty. The bytes are copied into a
                        // fresh stream positioned at 0.
                        msPdfStream = new MemoryStream(msPdfStream.ToArray());
                        try
                        {
                            // A failed write becomes S10001, naming the file as sruName plus
                            // ".pdf".
                            Utility.WritePdfOnDisk(msPdfStream, sruName, shortFileName);
                        }
                        catch (Exception)
                        {
                            // Write Permission denied
                            oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "S10001", string.Format(ERSMessages.S10001, string.Format("{0}.pdf", sruName))));
                        }

                    }
                    
                }//if (rurValidation.FieldErrorList.Count == 0)
            }
            catch (Exception)
            {
                // Error occurs while file import
                oList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.ERR, "S10006", ERSMessages.S10006));
            }

            return oList;
        }
    }
}

using System.Collections.Generic;
using BusinessObjects.ERS;

namespace ERSReport
{
    /// <summary>
    /// This is implemented by each report type.
    /// </summary>
    internal interface IReport
    {
        /// <summary>
        /// Writes the request report, its a PDF.
        /// </summary>
        /// <param name="housePath">Path to the H2k file.</param>
        /// <param name="houseImage">Image path to display on report</param>
        /// <param name="cultureName">The language to use for the report.</param>
        /// <returns>Field errors that occurred.</returns>
        List<ERSFieldError> Report(string housePath, string houseImage, string cultureName);
    }
}

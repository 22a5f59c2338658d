/*
 * Holds one validation finding: the field it concerns, its severity, a code such as C10004 and the
 * message text. CommonValidation creates these and collects them in its FieldErrorList.
 */
namespace BusinessObjects.ERS
{
    /// <summary>
    /// Used to identify warnings and error in the file.
    /// </summary>
    public class ERSFieldError
    {
        public enum enErrorLevel
        {
            Information = 0,
            Warning = 1,
            Critical = 2,
            // Spellings used by the report plug-in and the window.
            Info = Information, WARNING = Warning, Error = Critical, ERR = Critical, Mandatory = Critical,
        };
        public string FieldName { get; set; }
        public enErrorLevel ErrorLevel { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        public ERSFieldError()
        {
            FieldName = string.Empty;
            ErrorLevel = enErrorLevel.Information;
            ErrorCode = string.Empty;
            ErrorMessage = string.Empty;
        }

        public ERSFieldError(string strFieldName, enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            FieldName = strFieldName;
            ErrorLevel = enErrorLevel;
            ErrorCode = strErrorCode;
            ErrorMessage = strErrorMessage;
        }

        /// <summary>
        /// FieldName is not assigned here, so it stays null, unlike the parameterless constructor,
        /// which sets it to an empty string.
        /// </summary>
        public ERSFieldError(enErrorLevel enErrorLevel, string strErrorCode, string strErrorMessage)
        {
            ErrorLevel = enErrorLevel;
            ErrorCode = strErrorCode;
            ErrorMessage = strErrorMessage;
        }
    }
}

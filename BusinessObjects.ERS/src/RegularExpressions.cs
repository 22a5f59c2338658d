namespace BusinessObjects.ERS
{
    /// <summary>
    /// Regular expressions used throughout the app.
    /// </summary>
    public class RegularExpressions
    {
        public const string EmailRegEx = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$";
        /// <summary>
        /// Matches ten-digit phone numbers, with optional brackets around the area code. Dashes or spaces are allowed between groups of three and four.
        /// </summary>
        public const string PhoneRegEx = @"^\(?([0-9]{3})\)?[- ]?([0-9]{3})[- ]?([0-9]{4})$";
        /// <summary>
        /// Takes letter-digit-letter, an optional single space, then digit-letter-digit. For
        /// example, both "K1A 0B1" and "K1A0B1" match.
        /// </summary>
        public const string PostalCodeRegEx = @"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$";
        /// <summary>
        /// Accepts a partial postal code of 3, 4, 5 or 6 characters, not counting the optional
        /// space. For example, "K1A", "K1A 0" and "K1A0B" all match.
        /// </summary>
        public const string PostalCode3DigitsRegEx = @"(^[A-Za-z]\d[A-Za-z]$)|(^[A-Za-z]\d[A-Za-z] ?\d$)|(^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]$)|(^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$)";
        public const string DigitsRegex = @"^\d+$";
        public const string NameRegex = @"^[\p{L}\s'.-]+$";
        public const string DigitBraketDashRegex = @"^[\d\(\)\- ]+$";
        public const string AlphaNumericDashRegex = @"^[\d\p{L}\s'.-]+$";
        public const string AlphaNumericRegex = @"^[a-zA-Z0-9\s,]*$";
        /// <summary>
        /// This is a character class and not a set of alternatives. Any string made only of the
        /// listed characters matches, including "4321".
        /// </summary>
        public const string TargetVersionRegEx = "^[\\b(1|2|3|4|12.1|12.2|12.3|12.4\b]+$";
        public const string ContainsLot = "^.*lot.*$";
        public const string BuilderCode = @"^A\d{8}$";
        public const string ContainsES = "^.*ES.*$";
        public const string DateRegEx = @"^\d{2}\/\d{2}\/\d{4}$";
        /// <summary>
        /// Only the first and last characters must be digits, and anything can sit between them.
        /// For example, "1a2" matches and "7" alone does not.
        /// </summary>
        public const string NumberRegex = @"^\d+?.*\d+$";
    }
}

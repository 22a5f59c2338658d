// Stand-in for the host program's house model (HouseFileLibrary): a bilingual error message.
using System;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class HouseFileError
    {
        public enum ErrorLevels { Information, Warning, Error }

        public HouseFileError() { }
        public HouseFileError(string english, string french, ErrorLevels level = ErrorLevels.Error)
        {
            Labels = new Labels(english, french);
            ErrorLevel = level;
        }
        public Labels Labels { get; set; } = new Labels();
        public ErrorLevels ErrorLevel { get; set; } = ErrorLevels.Error;

        /// <summary>An error with the exception's message (and its inner exception's, which XmlSerializer wraps).</summary>
        public static HouseFileError CreateErrorFromException(Exception exception)
        {
            string message = exception.InnerException == null ? exception.Message : exception.Message + " " + exception.InnerException.Message;
            return new HouseFileError(message, message, ErrorLevels.Error);
        }

        public override string ToString() => ErrorLevel + ": " + Labels.English;
    }
}

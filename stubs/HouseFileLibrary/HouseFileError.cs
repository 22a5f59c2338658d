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

        public static HouseFileError CreateErrorFromException(Exception exception) =>
            new HouseFileError(exception.ToString(), exception.ToString(), ErrorLevels.Error);

        public override string ToString() => ErrorLevel + ": " + Labels.English;
    }
}

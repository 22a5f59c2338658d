// Stand-in for the host program's house model (HouseFileLibrary): the two user-interface languages.
using System.Globalization;
using System.Threading;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class LanguageOptions
    {
        public static readonly LanguageOptions English = new LanguageOptions(new CultureInfo("en-CA"));
        public static readonly LanguageOptions French = new LanguageOptions(new CultureInfo("fr-CA"));

        private LanguageOptions(CultureInfo culture) { CultureInfo = culture; }
        public CultureInfo CultureInfo { get; }

        public static LanguageOptions FromLanguageCode(string code) =>
            code != null && code.StartsWith("fr", System.StringComparison.OrdinalIgnoreCase) ? French : English;
        public static LanguageOptions FromCurrentCulture() => FromLanguageCode(Thread.CurrentThread.CurrentUICulture.Name);
        public static implicit operator CultureInfo(LanguageOptions language) => language.CultureInfo;
    }
}

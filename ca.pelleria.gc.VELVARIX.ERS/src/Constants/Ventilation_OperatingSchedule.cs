/*
 * String codes and display labels for the ventilation operating schedule.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct Ventilation_OperatingSchedule
    {
      public const string UserSpecified_code = "0";
      public const string UserSpecified_text = "User specified";

      public const string Continuous_code = "1";
      public const string Continuous_text = "Continuous";

      /// <summary>
      /// This code is "2s", not "2", so matching must compare the whole string.
      /// </summary>
      public const string TemperatureControlled_code = "2s";
      public const string TemperatureControlled_text = "Temperature controlled";

      /// <summary>
      /// The 35, 72 and 90 min entries have codes only, with no label; min480 has both.
      /// </summary>
      public const string min35_code = "3";

      public const string min72_code = "4";

      public const string min90_code = "5";

      public const string min480_code = "6";
      public const string min480_text = "480 min/day";

    }
}

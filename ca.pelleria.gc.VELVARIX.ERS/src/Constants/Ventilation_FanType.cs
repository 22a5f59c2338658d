/*
 * String codes "1" to "5" with display labels for kinds of ventilation fan.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct Ventilation_FanType
    {

      public const string HRV_code = "1";
      public const string HRV_text = "HRV";

      public const string RangeHood_code = "2";
      public const string RangeHood_text = "Range hood";

      /// <summary>
      /// The bathroom and utility labels leave out the word fan that their member names carry, so
      /// labels cannot be rebuilt from names.
      /// </summary>
      public const string BathroomFan_code = "3";
      public const string BathroomFan_text = "Bathroom";

      public const string UtilityFan_code = "4";
      public const string UtilityFan_text = "Utility";

      public const string Dryer_code = "5";
      public const string Dryer_text = "Dryer";

    }
}

/*
 * Codes "1" to "3" with labels for allowable temperature rise; Low is 0 deg, and the Medium and
 * High labels give Celsius and Fahrenheit, such as 2.8 C = 5 F.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct SOC_AllowableRise
    {
      public const string Low_0_deg_code = "1";
      public const string Low_0_deg_text = "Low (0 deg)";

      public const string Medium_2_8_C___5_F_code = "2";
      public const string Medium_2_8_C___5_F_text = "Medium (2.8 C = 5 F)";

      public const string High_5_5_C__9_9_F_code = "3";
      public const string High_5_5_C__9_9_F_text = "High (5.5 C = 9.9 F)";

    }
}

/*
 * String codes and display labels for the fan and pump mode of heating equipment. Code "0",
 * labelled "N/A", is the not-applicable entry, and the three modes take "1" to "3".
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_heating_fansAndPumps
    {
      public const string fansAndPump_mode_NA_code = "0";
      public const string fansAndPump_mode_NA_text = "N/A";

      public const string fansAndPump_mode_Auto_code = "1";
      public const string fansAndPump_mode_Auto_text = "Auto";

      public const string fansAndPump_mode_Continuous_code = "2";
      public const string fansAndPump_mode_Continuous_text = "Continuous";

      public const string fansAndPump_mode_TwoSpeed_code = "3";
      public const string fansAndPump_mode_TwoSpeed_text = "Two speed";

    }
}

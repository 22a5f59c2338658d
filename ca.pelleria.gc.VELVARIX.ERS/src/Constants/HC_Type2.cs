/*
 * String codes for type 2 systems, with no display text: "0" is not applicable and "1" to "4" are
 * system kinds.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_Type2
    {
      public const string N_A_code = "0";

      public const string Air_source_heat_pump_code = "1";

      public const string Water_source_heat_pump_code = "2";

      public const string Ground_source_heat_pump_code = "3";

      public const string Air_conditioning_code = "4";
    }

}

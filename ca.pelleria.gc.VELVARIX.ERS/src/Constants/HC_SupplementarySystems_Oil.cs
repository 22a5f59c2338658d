/*
 * String codes and display labels for oil supplementary heating; here Other takes code "2", not
 * "5".
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_SupplementarySystems_Oil
    {

      public const string Space_heater_code = "1";
      public const string Space_heater_text = "Space heater";

      public const string Other_describe_code = "2";
      public const string Other_describe_text = "Other (describe)";

    }
}

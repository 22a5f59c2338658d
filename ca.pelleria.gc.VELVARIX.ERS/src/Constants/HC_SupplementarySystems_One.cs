/*
 * Holds a single choice, code "8", one past the gas list's highest code "7".
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_SupplementarySystems_One
    {

      public const string Same_as_type1_heating_system_code = "8";
      public const string Same_as_type1_heating_system_text = "Same as type 1 heating system";

    }
}

/*
 * String codes "1" to "5" for type 1 heating systems, with no display text; Type1 numbers Furnace
 * 0, while here it is "2".
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_Type1
    {
      public const string Baseboards_Hydronics_Plenum_heaters_code = "1";

      public const string Furnace_code = "2";

      public const string Boiler_code = "3";

      public const string Combo_Heat_DHW_code = "4";

      public const string Integrated_Mechanical_System_IMS_code = "5";


    }
}

/*
 * Holds string codes "1" to "7", each with a display label, for natural gas or propane
 * supplementary heating equipment. Because these are const fields, their values are copied into
 * any assembly that uses them, so changing one means recompiling the code that reads it.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_SupplementarySystems_NaturalGasOrPropane
    {
      public const string Furnace_Boiler_w_spark_ignition_code = "1";
      public const string Furnace_Boiler_w_spark_ignition_text = "Furnace/Boiler w/ spark ignition";

      public const string Fireplace_w_spark_ignit__unsealed_code = "2";
      public const string Fireplace_w_spark_ignit__unsealed_text = "Fireplace with spark ignit. (unsealed)";

      public const string Fireplace_w_spark_ignit__sealed_code = "3";
      public const string Fireplace_w_spark_ignit__sealed_text = "Fireplace with spark ignit. (sealed)";

      public const string Portable_heater_code = "4";
      public const string Portable_heater_text = "Portable heater";

      public const string Other_describe_code = "5";
      public const string Other_describe_text = "Other (describe)";

      /// <summary>
      /// Pilot fireplaces take codes "6" and "7", after Other at "5", so the codes do not keep the
      /// fireplace kinds next to each other.
      /// </summary>
      public const string Fireplace_w_pilot__unsealed_code = "6";
      public const string Fireplace_w_pilot__unsealed_text = "Fireplace with pilot (unsealed)";

      public const string Fireplace_w_pilot__sealed_code = "7";
      public const string Fireplace_w_pilot__sealed_text = "Fireplace with pilot (sealed)";

    }
}

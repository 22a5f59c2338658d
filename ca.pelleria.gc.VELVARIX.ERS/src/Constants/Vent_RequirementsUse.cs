/*
 * Codes "1" to "4" with labels for which ventilation requirement basis applies; not applicable is
 * "4" here, while in HC_Type2 it is "0".
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct Vent_RequirementsUse
    {
      public const string F326_code = "1";
      public const string F326_text = "F326";

      public const string ACH_code = "2";
      public const string ACH_text = "ACH";

      public const string FlowRate_code = "3";
      public const string FlowRate_text = "Flow Rate";

      public const string NotApplicable_code = "4";
      public const string NotApplicable_text = "Not Applicable";
    }
}

/*
 * String codes "1" to "4" with display labels for window tilt: vertical, horizontal, same as the
 * roof, or user specified.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct windowTilt
    {
      public const string vertical_code = "1";
      public const string vertical_text = "Vertical";

      public const string horizontal_code = "2";
      public const string horizontal_text = "Horizontal";

      public const string sameAsRoof_code = "3";
      public const string sameAsRoof_text = "Same as roof";

      public const string userSpecified_code = "4";
      public const string userSpecified_text = "User specified";

    }
}

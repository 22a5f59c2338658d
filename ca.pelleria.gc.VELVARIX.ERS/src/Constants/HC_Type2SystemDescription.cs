/*
 * String codes "1" to "3" with display labels for the kind of type 2 system. For the first two,
 * the label matches only the part of the member name after the double underscore, as in "Central
 * split system".
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct HC_Type2SystemDescription
    {
      public const string SplitDucted__CentralSplitSystem_code = "1";
      public const string SplitDucted__CentralSplitSystem_text = "Central split system";

      public const string SinglePackageDucted__CentralSinglePackageSystem_code = "2";
      public const string SinglePackageDucted__CentralSinglePackageSystem_text = "Central single package system";

      public const string MiniSplitDuctless_code = "3";
      public const string MiniSplitDuctless_text = "Mini-split ductless";

    }
}

/*
 * Same single user-specified entry, code "1", as OpaqueAssemblies_ConstType, here for main walls.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct OpaqueAssemblies_MainWalls
    {
      public const string UserSpecified_code = "1";
      public const string UserSpecified_text = "User specified";
    }
}

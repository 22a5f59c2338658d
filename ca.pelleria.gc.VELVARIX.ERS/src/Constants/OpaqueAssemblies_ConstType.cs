/*
 * Holds a single user-specified entry, code "1", for construction type.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct OpaqueAssemblies_ConstType
    {
      public const string UserSpecified_code = "1";
      public const string UserSpecified_text = "User specified";

    }
}

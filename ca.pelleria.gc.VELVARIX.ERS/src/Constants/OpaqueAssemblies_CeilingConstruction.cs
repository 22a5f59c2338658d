/*
 * String codes and display labels for kinds of ceiling construction.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct OpaqueAssemblies_CeilingConstruction
    {
      /// <summary>
      /// Codes run from "2" to "6"; no entry here uses code "1".
      /// </summary>
      public const string AtticGable_code = "2";
      public const string AtticGable_text = "Attic/gable";

      public const string AtticHip_code = "3";
      public const string AtticHip_text = "Attic/hip";

      public const string Cathedral_code = "4";
      public const string Cathedral_text = "Cathedral";

      public const string Flat_code = "5";
      public const string Flat_text = "Flat";

      public const string Scissor_code = "6";
      public const string Scissor_text = "Scissor";

    }
}

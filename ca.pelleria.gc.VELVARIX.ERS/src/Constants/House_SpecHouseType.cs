/*
 * String codes "1" to "8", each with a display label, for the kind of house. The labels mark
 * duplex, triplex and apartment entries as non-MURB, so each label gives more detail than its
 * member name alone.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct House_SpecHouseType
    {
      public const string SingleDetached_code = "1";
      public const string SingleDetached_text = "Single Detached";

      public const string DoubleSemiDetached_code = "2";
      public const string DoubleSemiDetached_text = "Double/Semi Detached";

      public const string DuplexNonMURB_code = "3";
      public const string DuplexNonMURB_text = "Duplex (non-MURB)";

      public const string TriplexNonMURB_code = "4";
      public const string TriplexNonMURB_text = "Triplex (non-MURB)";

      public const string ApartmentNonMURB_code = "5";
      public const string ApartmentNonMURB_text = "Apartment (non-MURB)";

      public const string RowEndUnit_code = "6";
      public const string RowEndUnit_text = "Row/ end unit";

      public const string MobileHome_code = "7";
      public const string MobileHome_text = "Mobile Home";

      /// <summary>
      /// Row middle unit takes "8", not "7", so the two row entries are not adjacent; mobile home
      /// sits between them.
      /// </summary>
      public const string RowMiddleUnit_code = "8";
      public const string RowMiddleUnit_text = "Row/ middle unit";


    }
}

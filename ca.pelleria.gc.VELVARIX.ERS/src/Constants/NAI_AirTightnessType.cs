/*
 * Codes and display labels for the air-tightness setting; unlike the other lists, these codes are
 * letters.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
    public struct NAI_AirTightnessType
    {
      /// <summary>
      /// Lowercase "x" selects measured blower door values, while uppercase "A" to "D" carry fixed
      /// ACH at 50 Pa in their labels, falling from 10.35 to 1.5.
      /// </summary>
      public const string BlowerDoorTestValues_code = "x";
      public const string BlowerDoorTestValues_text = "Blower door test values";

      public const string Loose_10_35_ACH__50_Pa_code = "A";
      public const string Loose_10_35_ACH__50_Pa_text = "Loose (10.35 ACH @50 Pa)";

      public const string Average_4_55_ACH__50_Pa_code = "B";
      public const string Average_4_55_ACH__50_Pa_text = "Average (4.55 ACH @ 50 Pa)";

      public const string Present_3_57_ACH__50_Pa_code = "C";
      public const string Present_3_57_ACH__50_Pa_text = "Present (3.57 ACH @ 50 Pa)";

      public const string Energy_tight_1_5_ACH__50_Pa_code = "D";
      public const string Energy_tight_1_5_ACH__50_Pa_text = "Energy tight (1.5 ACH @ 50 Pa)";

    }
}

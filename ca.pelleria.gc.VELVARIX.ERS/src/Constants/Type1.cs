/*
 * Zero-based ushort numbers for three heating kinds, unlike HC_Type1's string codes.
 */
namespace ca.pelleria.gc.VELVARIX.ERS.Constants
{
  public struct Type1
  {
    public const ushort Furnace = 0;
    public const ushort Boiler = 1;
    public const ushort ComboHeatDhw = 2;

  }
}

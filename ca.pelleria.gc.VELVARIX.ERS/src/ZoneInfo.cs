/*
 * Maps a heating degree-day count to a climate zone in steps of 1000, from zone4 at 2000 up to
 * zone8 at 7000 and above.
 */
#region


#endregion

namespace ca.pelleria.gc.VELVARIX.ERS
{
    internal class ZoneInfo
    {
        public static void getZoneInfo(int HDD, out Constants.Zones Zone)
        {
            // Values below 2000, negatives included, keep this default of zone4; for example, 4500
            // falls in zone6.
            Zone = Constants.Zones.zone4;
            if (HDD >= 2000 && HDD <= 2999)
            {
                Zone = Constants.Zones.zone4;
            }
            else if (HDD >= 3000 && HDD <= 3999)
            {
                Zone = Constants.Zones.zone5;
            }
            else if (HDD >= 4000 && HDD <= 4999)
            {
                Zone = Constants.Zones.zone6;
            }
            else if (HDD >= 5000 && HDD <= 5999)
            {
                Zone = Constants.Zones.zone7a;
            }
            else if (HDD >= 6000 && HDD <= 6999)
            {
                Zone = Constants.Zones.zone7b;
            }
            else if (HDD >= 7000)
            {
                Zone = Constants.Zones.zone8;
            }

        }
    }
}

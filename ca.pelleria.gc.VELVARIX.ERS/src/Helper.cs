/*
 * Holds one process-wide boolean and one string in static fields, exposed through plain get/set
 * properties, so every caller reads and writes the same shared values, and nothing here resets or
 * synchronizes them.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public static class Helper
    {
        static bool _flag;
        static string _source;

        public static bool Flag
        {
            get
            {
                return _flag;
            }

            set
            {
                _flag = value;
            }
        }

        public static string Source
        {
            get
            {
                return _source;
            }

            set
            {
                _source = value;
            }
        }
    }
}

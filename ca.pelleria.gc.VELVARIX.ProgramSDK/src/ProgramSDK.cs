/*
 * Holds the SDK name and version that BaseProgram reports and ToXml writes as SdkVersion.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public static class ProgramSDK
    {
        public const string Name = "Program SDK";
        /// <summary>
        /// Read from this assembly's metadata on each access.
        /// </summary>
        public static HouseFileVersion SdkVersion => new HouseFileVersion(typeof(ProgramSDK).Assembly.GetName().Version);
    }
}

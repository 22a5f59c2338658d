using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System.ComponentModel.Composition;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// ProgramManage is a singleton class that loads, tracks, and manages all 3rd party programs placed in the specified "Programs" sub-directory.  
    /// Programs are loaded using the Managed Extension Framework, see: https://learn.microsoft.com/en-us/archive/msdn-magazine/2008/december/the-managed-extensibility-framework-a-look-at-the-new-clr-composition-model
    /// </summary>
    public class ProgramManager
    {
        /// <summary>
        /// A relative path is resolved by DirectoryCatalog against the application base directory;
        /// a change after the first load only takes effect through LoadPrograms(true).
        /// </summary>
        public static string Path = "Programs";
        /// <summary>
        /// Shared by all callers; null before the first load, and an empty list is also treated as
        /// not loaded, so each access scans the folder again.
        /// </summary>
        static List<IProgram> m_loadedPrograms = null;

        private ProgramManager()
        {
        }

        /// <summary>
        /// Lists all the programs currently loaded
        /// </summary>
        public static List<IProgram> Programs
        {
            get {
                if (LoadPrograms() == true)
                    return m_loadedPrograms; 
                else
                    return new List<IProgram>();
            }
        }
        /// <summary>
        /// Returns an instance of a program based upon the sequential index
        /// </summary>
        /// <param name="programIndex">Sequential index of loaded programs</param>
        /// <returns>IProgram instance or null</returns>
        public static IProgram CreateInstance(uint programIndex)
        {
            if (LoadPrograms() == false)
                return null;

            // The index follows discovery order; an out-of-range value throws
            // ArgumentOutOfRangeException.
            return m_loadedPrograms[(int)programIndex].CreateInstance();
        }

        /// <summary>
        /// Returns an instance of a program based upon the class string
        /// </summary>
        /// <param name="programClass">class or null</param>
        public static IProgram CreateInstance(string programClass)
        {
            if (LoadPrograms() == false)
                return null;

            // Matches the full type name; if several exports share it, the first one wins.
            IProgram tmpProgram = m_loadedPrograms.Where(p => p.Class == programClass).FirstOrDefault();
            if (tmpProgram == null)
                return null;
            return tmpProgram.CreateInstance();
        }

        /// <summary>
        /// Initializes an instance of a program based upon the XML element passed as an argument.
        /// </summary>
        /// <param name="program">program XElement extracted from a house document</param>
        /// <returns></returns>
        public static IProgram LoadInstance(XElement program)
        {
            // The class attribute is checked before any disk scan.
            if (program == null || program.Attribute("class") == null)
                return null;

            if (LoadPrograms() == false)
                return null;

            IProgram tmpProgram = m_loadedPrograms.Where(p => p.Class == program.Attribute("class").Value).FirstOrDefault();
            if (tmpProgram == null)
                return null;
            // The loaded entry serves as a template; a fresh instance receives the XML so the
            // cached one stays untouched, and any FromXml failure discards it.
            IProgram instance = tmpProgram.CreateInstance();
            if (instance.FromXml(program) == false)
                return null;

            return instance;
        }

        /// <summary>
        /// Loads programs from the already established "Programs" directory.  The method will skip the loading process if direction already exists and has ben loaded in the past.
        /// </summary>
        /// <param name="force">Clears the existing list of programs and forces a reload. </param>
        /// <returns>True if programs are loaded from any source, false otherwise.</returns>
        public static bool LoadPrograms(bool force = false)
        {
            // Reloads when forced, never loaded or empty; a folder with no plug-ins is therefore
            // rescanned on every call.
            if (force || m_loadedPrograms == null || m_loadedPrograms.Count() == 0)
            {
                // A new manager is needed because ImportMany fills an instance property; the
                // result is copied into the static cache.
                ProgramManager mgr = new ProgramManager();
                return mgr.LoadProgramsFromPath();
            }
            else if (m_loadedPrograms.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Temporary list of loaded programs that we populate via the ExportAttribute
        /// </summary>
        [ImportMany]
        List<IProgram> m_tmpLoadedPrograms { get; set; }

        /// <summary>
        /// Loads all instances of IProgram in the sub-directory to the executing program
        /// </summary>
        /// <returns>TRUE if at least 1 instance has been located, FALSE otherwise</returns>
        private Boolean LoadProgramsFromPath()
        {
            // Cleared first, so a failed reload leaves no programs rather than the previous ones.
            if (m_loadedPrograms != null && m_loadedPrograms.Count > 0)
                m_loadedPrograms.Clear();

            try
            {
                DirectoryCatalog directoryCatalogue = new DirectoryCatalog(Path);
                // The SDK assembly is added so exports defined inside it are found as well.
                var aggregateCatalog = new AggregateCatalog(directoryCatalogue, new AssemblyCatalog(Assembly.GetExecutingAssembly()));
                CompositionContainer container = new CompositionContainer(aggregateCatalog);
                var batch = new CompositionBatch();
                batch.AddPart(this);
                container.Compose(batch);

                if (m_tmpLoadedPrograms == null)
                {
                    m_loadedPrograms = new List<IProgram>();
                    return false;
                }
                else
                {
                    m_loadedPrograms = m_tmpLoadedPrograms;
                    return m_loadedPrograms.Count > 0;
                }
            }
            catch (Exception ex)
            {
                // Errors, including a missing Programs folder, are recorded in HouseFile.Errors
                // instead of thrown; callers only see false.
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(ex));
            }
            return false;
        }
    }
}

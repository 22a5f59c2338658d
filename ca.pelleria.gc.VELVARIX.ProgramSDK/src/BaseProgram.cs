using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// BaseProgram offers a base implementation of the IProgram class.
    /// All methods are declared virtual allowing for overriding.
    /// Developers can either fully implement the IProgram interface or inherit from BaseProgram to speed-up development.
    /// </summary>
    public abstract class BaseProgram : IProgram
    {
        /// <summary>
        /// Fallback language used only while no options or results screen is registered; the
        /// CurrentLanguage getter overwrites it with a screen's language whenever one exists.
        /// </summary>
        protected LanguageOptions currentLanguage = LanguageOptions.French;
        #region IProgram Interface members that are custom implemented by derived classes
        /// <summary>
        /// Return the official English name of the program.  This string will appear on the program selection menu.
        /// </summary>
        public abstract String EnglishName { get; }

        /// <summary>
        /// Return the official French name of the program.  This string will appear on the program selection menu.
        /// </summary>
        public abstract String FrenchName { get; }

        /// <summary>
        /// Return the version number of the program.  This allows the CHREC analytical engines to differentiate different program versions within the HDF
        /// </summary>
        public abstract HouseFileVersion Version { get; }

        /// <summary>
        /// Returns a new instance of an active IProgram
        /// </summary>
        /// <returns>instance of IProgram</returns>
        public abstract IProgram CreateInstance();
        #endregion

        #region IProgram Interface members wth base implementations
        /// <summary>
        /// Returns the name of the class which implements IProgram.
        /// The CHREC analytical engine will use this information to identify the appropriate program implementation.
        /// </summary>
        public string Class => GetType().ToString();

        /// <summary>
        /// Returns the version of the ProgramSDK used by this implementation
        /// </summary>
        public HouseFileVersion SdkVersion => ProgramSDK.SdkVersion;

        /// <summary>
        /// Assigns or retrieves the values for the PreCheck, Processing, and/or PostProcessing options.
        /// While the class member is assigned a BaseOptions class type, in reality the assigned value must be derived from BaseOptions.
        /// </summary>
        public virtual BaseOptions Options
        {
            // The base getter returns null and the setter discards the value, so a program with
            // options must override both accessors for assigned options to be kept.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Assigns the results from the house processing & postprocessing steps
        /// </summary>
        public virtual BaseResults Results
        {
            // As with Options, the base discards assignments and always reads null until a derived
            // class overrides both accessors.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Assigns a value to a named, program custom parameter.This is used for inter-operation with MicroPas simulation programs
        /// </summary>
        /// <param name="name">Name of custom parameter</param>
        /// <param name="value">Value of parameter represented as a string</param>
        public virtual void SetParameter(string name, string value)
        {
            // null implementaiton.  Derived classes will overload
        }
        /// <summary>
        /// Returns the list of available rules used to choose from a single House a list of Houses needed for processing.
        /// If the developer does not use rules, then method will return an empty list.
        /// </summary>
        /// <returns>list of available rules</returns>
        public virtual List<Rule> Rules => new List<Rule>();

        /// <summary>
        /// Executes all of the available pre-check rules associated with the referenced house.
        /// </summary>
        /// <param name="houseToCheck">House to check against the rules</param>
        /// <returns>list of returned error messages</returns>
        public virtual List<HouseFileError> Precheck(HouseFile houseToCheck)
        {
            // The base performs no checks, so every house passes pre-check with an empty error
            // list.
            return new List<HouseFileError>();
        }

        /// <summary>
        /// Returns the Standardized Operating Conditions (SOC) version of the user proif=vided house file
        /// </summary>
        /// <param name="userHouse">User HouseFile</param>
        /// <returns>SOC version of the HouseFile</returns>
        public virtual HouseFile GetStandardOperatingConditions(HouseFile userHouse)
        {
            // The base treats the user house as already standardized and returns the argument
            // itself.
            return userHouse;
        }
        /// <summary>
        /// Returns a list of 1 or more HouseFiles that need to be processed.
        /// If this list is empty, then the SOC Version of the HouseFile will be assumed.
        /// </summary>
        /// <param name="socHouse">house that contains Standardized Operating Conditions (SOC) results</param>
        /// <returns>a list of 1 or more HouseFiles that need to be processed</returns>
        public virtual List<HouseFile> GetHousesToCalculate(HouseFile socHouseWithResults) => new List<HouseFile>();

        /// <summary>
        /// Applies a rule, selected by index, to the referenced standardized SOC House file.
        /// The method will always return a list of houses.  If no additional processing is required, the method will return a list with the SOC house.
        /// </summary>
        /// <param name="ruleIndex">index of the selected rule</param>
        /// <param name="socHouse">house to apply rule to</param>
        /// <returns>list of one or more houses that require processing.  If no additional processing is required, the list will be populated with the referenced house.</returns>
        public List<HouseFile> ApplyRule(int ruleIndex, HouseFile socHouse)
        {
            // ruleIndex indexes Rules directly; an out-of-range index throws
            // ArgumentOutOfRangeException, and with the base Rules list being empty any index
            // throws unless Rules is overridden.
            return Rules[ruleIndex].Apply(socHouse);
        }

        /// <summary>
        /// Post processes a list of 1 or more HouseFiles.  This list will always include at a least 1 HouseFile.
        /// If the post processing steps requires no additional configuration, the method will be a null implementation.
        /// </summary>
        /// <param name="resultHouses">list of HouseFiles to process</param>
        /// <returns>true if successful, false otherwise</returns>
        public virtual bool ProcessResults(List<HouseFile> resultHouses)
        {
            // The base reports success without touching the houses.
            return true;
        }
        #endregion

        #region virtual methods handling the current language and UI handling
        /// <summary>
        /// Allows reading or setting the current language.  The getter and setter will be propagated to the registered OptionsScreen and ResultsScreen.
        /// </summary>
        public virtual LanguageOptions CurrentLanguage
        {
            get
            {
                // The options screen takes precedence over the results screen; the value read is
                // cached in currentLanguage so it survives once the screens are released.
                LanguageOptions language = currentLanguage;
                if (OptionsScreen != null)
                {
                    language = OptionsScreen.CurrentLanguage;
                }
                else if (ResultsScreen != null)
                {
                    language = ResultsScreen.CurrentLanguage;
                }
                if (currentLanguage != language)
                {
                    currentLanguage = language;
                }
                return currentLanguage;
            }
            set
            {
                // Stored before pushing to the screens so the value is kept even when no screen
                // exists; each screen switches culture and raises OnLanguageChange only if its own
                // value differs.
                currentLanguage = value;
                if (OptionsScreen != null)
                {
                    OptionsScreen.CurrentLanguage = value;
                }
                if (ResultsScreen != null)
                {
                    ResultsScreen.CurrentLanguage = value;
                }
            }
        }

        /// <summary>
        /// Returns a user control to configure the run-time options. 
        /// </summary>
        public virtual BaseScreen OptionsScreen
        {
            // Overrides should return the same instance on every read: CurrentLanguage pushes the
            // language into it and ScreenLoader.LoadScreen reads it twice, so a fresh instance per
            // read would lose those settings.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Returns a user control to display the program results. 
        /// </summary>
        public virtual BaseScreen ResultsScreen
        {
            get { return null; }
            set { }
        }
        #endregion

        #region FromXML, ToXML, Save, Load
        /// <summary>
        /// Returns false for a null element, a name other than Program, or a missing Version or
        /// SdkVersion; Options and Results are optional. Version is read first because it is passed
        /// to the options and results readers for backward compatibility.
        /// </summary>
        public bool FromXml(XElement program)
        {
            if (program == null)
                return false;

            if (program.Name != "Program")
                return false;

            // First obtain the HDF version information
            XElement tmpElem = program.Element("Version");
            if (tmpElem == null)
                return false;
            HouseFileVersion fileVersion = new HouseFileVersion(0, 1);
            if (tmpElem != null)
                fileVersion = XmlToClass<HouseFileVersion>(tmpElem);

            // Second, obtain the HDF ProgramSDK version -- really not needed
            tmpElem = program.Element("SdkVersion");
            // SdkVersion must be present, but its value is never read.
            if (tmpElem == null)
                return false;
            // ignore the tmpElem since we always assume our current ProgramSDK version

            tmpElem = program.Element("Options");
            if (tmpElem != null)
            {
                // A failed options read stops here, so Results is not read.
                if (!OptionsFromXml(fileVersion, tmpElem))
                    return false;
            }
            tmpElem = program.Element("Results");
            if (tmpElem != null)
            {
                if (!ResultsFromXml(fileVersion, tmpElem))
                    return false; ;
            }
            return true;
        }

        public bool Load(string filename)
        {
            // Exceptions from XDocument.Load, such as a missing file or malformed XML, reach the
            // caller; only a structural mismatch gives false.
            XDocument doc = XDocument.Load(filename);
            return FromXml(doc.Root);
        }

        /// <summary>
        /// Receives the element named Options; ToXml renames whatever root OptionsToXml returns to
        /// Options, so the root name chosen when writing is not preserved.
        /// </summary>
        public virtual bool OptionsFromXml(HouseFileVersion fileVersion, XElement options)
        {
            // null implementation.  Derived classes that require program options must implement this method.
            return true;
        }

        /// <summary>
        /// Returning null leaves the Options element out entirely; a non-null element is renamed to
        /// Options by ToXml.
        /// </summary>
        public virtual XElement OptionsToXml()
        {
            // null implementation
            return null;
        }

        /// <summary>
        /// Null implementation.  Override this method in derived implementation if the program sponsor creates its own Results container.
        /// </summary>
        /// <param name="fileVersion">HouseFile VersionNumber that contained this program element.  This allows for backwards compatibility.</param>
        /// <param name="results">Element containing results from an include HouseFile</param>
        /// <returns>true if successful, otherwise false.</returns>
        public virtual bool ResultsFromXml(HouseFileVersion fileVersion, XElement results)
        {
            // null implementation.  To build your own implementation, override this function
            return true;
        }

        /// <summary>
        /// Returning null leaves the Results element out; a non-null element is renamed to Results
        /// by ToXml.
        /// </summary>
        public virtual XElement ResultsToXml()
        {
            // null implementation.  To build your own implementation, override this function
            return null;
        }
        /// <summary>
        /// Writes ToXml as the document root, UTF-8 and indented. Only errors raised while writing
        /// are caught; those are recorded in HouseFile.Errors and give false, and the writer is
        /// closed either way.
        /// </summary>
        public bool Save(string filename)
        {
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-8", null));
            doc.Add(ToXml());
            var sw = new System.Xml.XmlTextWriter(filename, Encoding.UTF8)
            {
                Formatting = System.Xml.Formatting.Indented
            };
            try
            {
                doc.WriteTo(sw);
                return true;
            }
            catch (Exception ex)
            {
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(ex));
                return false;
            }
            finally
            {
                sw.Close();
            }
        }

        public XElement ToXml()
        {
            // The class attribute holds the full type name that ProgramManager.LoadInstance
            // matches to pick the plug-in. Children are written as Labels, Version, SdkVersion,
            // then the optional Options and Results; FromXml ignores Labels.
            XElement program = new XElement("Program"
                , new XAttribute("class", this.Class));

            Labels labels = new Labels(EnglishName, FrenchName);
            program.Add(ClassToXml<Labels>(labels));

            XElement tmpElement = ClassToXml<HouseFileVersion>(Version);
            // Version and SdkVersion serialize as the same type, so each is renamed to the element
            // name FromXml looks for.
            tmpElement.Name = "Version";
            program.Add(tmpElement);

            tmpElement = ClassToXml<HouseFileVersion>(SdkVersion);
            tmpElement.Name = "SdkVersion";
            program.Add(tmpElement);

            tmpElement = OptionsToXml();
            if (tmpElement != null)
            {
                tmpElement.Name = "Options";
                program.Add(tmpElement);
            }
            tmpElement = ResultsToXml();
            if (tmpElement != null)
            {
                tmpElement.Name = "Results";
                program.Add(tmpElement);
            }

            return program;
        }

        public static XElement ClassToXml<T>(T instance)
        {
            return HouseFile.XmlSerializer<T>(instance);
        }
        public static T XmlToClass<T>(XElement xml)
        {
            return HouseFile.XmlDeserializer<T>(xml);
        }
        #endregion
    }
}

/*
 * Runs report classes from the cached assemblies by reflection. LoadReports calls LoadAssembly
 * with just each assembly's simple name, which runs Main on that assembly's PDFCreation type, and
 * collects the results under 1-based keys. Reports sets the thread UI culture, then calls a named
 * class and method with the file path, image path and one extra argument. It returns that method's
 * error list, or a single S10002 error on any failure. LoadAssembly creates a new instance of the
 * located type on every call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BusinessObjects.ERS;


using System.Threading;
using System.Globalization;
using System.Linq;

namespace ReportGeneratorCore
{
    public class Report
    {
        IList<ERSFieldError> ErrorList = new List<ERSFieldError>();

        string error = string.Empty;

        object o = new object();

        public object Reports(List<string> rptName , string h2kFilePath , string imagePath, CultureInfo culture)
        {
            // The culture stays set on the calling thread after this method returns, so resource
            // lookups in the report and in the S10002 message both use it.
            Thread.CurrentThread.CurrentUICulture = culture;
            try
            {
                // Expects at least five entries: assembly, class and method names at 0 to 2 and
                // the extra argument at 4. A failure gives S10002, the report could not be created.
                ErrorList = (IList<ERSFieldError>)LoadAssembly(rptName[0], rptName[1], rptName[2], new object[] { h2kFilePath, imagePath,rptName[4]});
            }
            catch (Exception)
            {
                // Any exception ends here, including a result that does not implement
                // IList<ERSFieldError>; a null result passes the cast and is returned as null.
                ErrorList = new List<ERSFieldError> { new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10002", ResourcesLibrary.ERSReports.ERSMessages.S10002) };
            }

            return ErrorList;
        }

        public object LoadReports()
        {
            List<System.Reflection.Assembly> allAssemblies = Cache.Instance.allAssemblies;

            // Clearing first lets repeated calls restart keys at 1 without Dictionary.Add throwing
            // on duplicate keys.
            availableRpts.Clear();

            int i = 1;
            try
            {
                foreach (Assembly _Assembly in allAssemblies)
                {
                    // FullName has the form "Name, Version=..., Culture=..., PublicKeyToken=...",
                    // so split[0] is the simple name that LoadAssembly matches against the module
                    // file name.
                    string[] split = _Assembly.FullName.Split(',');

                    if (split != null && split.Count() > 0)
                        availableRpts.Add(i++,  LoadAssembly(split[0]));                    
                }
            }
            catch (Exception ex)
            {

                // An exception stops the loop, so entries added before it stay and the partial
                // dictionary is returned.
                var a = ex.Message;
            }

            return availableRpts;
        }

        /// <summary>
        /// Keys follow the order of the cached assembly list; each value is whatever that
        /// assembly's Main returned.
        /// </summary>
        private Dictionary<int ,object> availableRpts = new Dictionary<int , object>();
        public static object LoadAssembly(string AssemblyName, string className = null, string methodName = null, object[] parameterForTheMethod = null)
        {
            //Variable declarations
            const string FileName = "PDFCreation";
            const string MethodName = "Main";

            object objReport = null;
            MethodInfo method = null;
            object obj = null;
            Type type = null;
            Type[] paramType = null;
            int count = 0;

            try
            {

                //Loading assembly from the loaded report assemblies
                if (string.IsNullOrEmpty(className))
                {
                    // The assembly is matched by its main module file name plus ".dll". When no
                    // assembly matches, FirstOrDefault gives null and the GetType call throws.
                    type = Cache.Instance.allAssemblies.FirstOrDefault(x => x.ManifestModule.ScopeName == AssemblyName + ".dll").GetType(AssemblyName + "." + FileName);
                }
                else
                    type = Cache.Instance.allAssemblies.FirstOrDefault(x => x.ManifestModule.Name == AssemblyName + ".dll").GetType(AssemblyName + "." + className);
                   
                if (parameterForTheMethod != null)
                {
                    paramType = new Type[parameterForTheMethod.GetUpperBound(0) + 1];

                    foreach (object param in parameterForTheMethod)
                    {
                        if (param != null)
                            paramType[count] = param.GetType();

                        count++;
                    }
                }



                if (string.IsNullOrEmpty(className))
                {
                    // GetMethod by name alone returns null when no public method has that name,
                    // and Invoke then throws.
                    method = type.GetMethod(MethodName);
                }
                else
                {
                    method = type.GetMethod(methodName);
                }


                // The type needs a public parameterless constructor.
                obj = Activator.CreateInstance(type);

                objReport = (method.Invoke(obj, parameterForTheMethod));
                
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                method = null;
                obj = null;
                type = null;
                paramType = null;
            }
            return objReport;         

        }
        public Report()
        {
        }
    }
}

/*
 * Loads every .dll in the reports folder under the application base directory on first access to
 * Instance, and keeps those assemblies in one shared list that report lookups read.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ReportGeneratorCore
{
    public class Cache
    {
        public List<Assembly> allAssemblies = new List<Assembly>();
        private Cache()
        {
            var files = Directory.GetFiles(System.AppDomain.CurrentDomain.BaseDirectory + "reports", "*.dll");
            foreach (var item in files)
            {
                allAssemblies.Add(Assembly.LoadFile(item));
            }
        }
        private static Cache instance;
        public static Cache Instance
        {
            get
            {
                // The constructor runs only on the first get; later calls return the same instance
                // without rescanning the folder.
                if (instance == null)
                    instance = new Cache();
                return instance;
            }
        }
    }
}

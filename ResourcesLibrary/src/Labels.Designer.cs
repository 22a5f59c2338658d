namespace ResourcesLibrary {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Written in the style of the StronglyTypedResourceBuilder output beside it (Labels.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Labels {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Labels() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourcesLibrary.Labels", typeof(Labels).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public static string Air_Change {
            get {
                return ResourceManager.GetString("Air_Change", resourceCulture);
            }
        }

        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }

        public static string Basement_Foundation {
            get {
                return ResourceManager.GetString("Basement_Foundation", resourceCulture);
            }
        }

        public static string Ceiling {
            get {
                return ResourceManager.GetString("Ceiling", resourceCulture);
            }
        }

        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }

        public static string DLL_lblERSLabel_EN {
            get {
                return ResourceManager.GetString("DLL_lblERSLabel_EN", resourceCulture);
            }
        }

        public static string DLL_lblERSLabel_FR {
            get {
                return ResourceManager.GetString("DLL_lblERSLabel_FR", resourceCulture);
            }
        }

        public static string DLL_lblHOISReport_EN {
            get {
                return ResourceManager.GetString("DLL_lblHOISReport_EN", resourceCulture);
            }
        }

        public static string DLL_lblHOISReport_FR {
            get {
                return ResourceManager.GetString("DLL_lblHOISReport_FR", resourceCulture);
            }
        }

        public static string DLL_lblSimplifyUPGReport_EN {
            get {
                return ResourceManager.GetString("DLL_lblSimplifyUPGReport_EN", resourceCulture);
            }
        }

        public static string DLL_lblSimplifyUPGReport_FR {
            get {
                return ResourceManager.GetString("DLL_lblSimplifyUPGReport_FR", resourceCulture);
            }
        }

        public static string Entered_By {
            get {
                return ResourceManager.GetString("Entered_By", resourceCulture);
            }
        }

        public static string ERS_Label {
            get {
                return ResourceManager.GetString("ERS_Label", resourceCulture);
            }
        }

        public static string Evaluation_Date {
            get {
                return ResourceManager.GetString("Evaluation_Date", resourceCulture);
            }
        }

        public static string Heated_Floor_Area {
            get {
                return ResourceManager.GetString("Heated_Floor_Area", resourceCulture);
            }
        }

        public static string HOIS {
            get {
                return ResourceManager.GetString("HOIS", resourceCulture);
            }
        }

        public static string HotWater_Primary_EnergySource {
            get {
                return ResourceManager.GetString("HotWater_Primary_EnergySource", resourceCulture);
            }
        }

        public static string Main_Wall {
            get {
                return ResourceManager.GetString("Main_Wall", resourceCulture);
            }
        }

        public static string myenerguide_pelleria_gc_ca {
            get {
                return ResourceManager.GetString("myenerguide_pelleria_gc_ca", resourceCulture);
            }
        }

        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        public static string Province {
            get {
                return ResourceManager.GetString("Province", resourceCulture);
            }
        }

        public static string Space_heating {
            get {
                return ResourceManager.GetString("Space_heating", resourceCulture);
            }
        }

        public static string Specifications {
            get {
                return ResourceManager.GetString("Specifications", resourceCulture);
            }
        }

        public static string Street_Name {
            get {
                return ResourceManager.GetString("Street_Name", resourceCulture);
            }
        }

        public static string This_House {
            get {
                return ResourceManager.GetString("This_House", resourceCulture);
            }
        }

        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        public static string Windows {
            get {
                return ResourceManager.GetString("Windows", resourceCulture);
            }
        }

        public static string Year_Built {
            get {
                return ResourceManager.GetString("Year_Built", resourceCulture);
            }
        }
    }
}

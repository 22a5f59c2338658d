namespace ResourcesLibrary {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Written in the style of the StronglyTypedResourceBuilder output beside it (ErrorMessages.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ErrorMessages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessages() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourcesLibrary.ErrorMessages", typeof(ErrorMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public static string Correct_H2K_file {
            get {
                return ResourceManager.GetString("Correct_H2K_file", resourceCulture);
            }
        }

        public static string houseFileLoadFailure {
            get {
                return ResourceManager.GetString("houseFileLoadFailure", resourceCulture);
            }
        }

        public static string MISSING {
            get {
                return ResourceManager.GetString("MISSING", resourceCulture);
            }
        }

        public static string REJECT13 {
            get {
                return ResourceManager.GetString("REJECT13", resourceCulture);
            }
        }
    }
}

namespace ResourcesLibrary.ERSReports {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Written in the style of the StronglyTypedResourceBuilder output beside it (ERSImages.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ERSImages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ERSImages() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourcesLibrary.ERSReports.ERSImages", typeof(ERSImages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public static string Additional_comments_background {
            get {
                return ResourceManager.GetString("Additional_comments_background", resourceCulture);
            }
        }

        public static string ClipboardSRUR {
            get {
                return ResourceManager.GetString("ClipboardSRUR", resourceCulture);
            }
        }

        public static string green_parallelogram {
            get {
                return ResourceManager.GetString("green_parallelogram", resourceCulture);
            }
        }

        public static string Hammer {
            get {
                return ResourceManager.GetString("Hammer", resourceCulture);
            }
        }

        public static string Image_arrow_down {
            get {
                return ResourceManager.GetString("Image_arrow_down", resourceCulture);
            }
        }

        public static string Image_arrow_down_ghgs {
            get {
                return ResourceManager.GetString("Image_arrow_down_ghgs", resourceCulture);
            }
        }

        public static string Image_arrow_up {
            get {
                return ResourceManager.GetString("Image_arrow_up", resourceCulture);
            }
        }

        public static string Image_arrow_up_ghgs {
            get {
                return ResourceManager.GetString("Image_arrow_up_ghgs", resourceCulture);
            }
        }

        public static string image_blacktitle_1 {
            get {
                return ResourceManager.GetString("image_blacktitle_1", resourceCulture);
            }
        }

        public static string Image_bullet {
            get {
                return ResourceManager.GetString("Image_bullet", resourceCulture);
            }
        }

        public static string image_clipboard_icon {
            get {
                return ResourceManager.GetString("image_clipboard_icon", resourceCulture);
            }
        }

        public static string Image_footer {
            get {
                return ResourceManager.GetString("Image_footer", resourceCulture);
            }
        }

        public static string Image_GrayGradient {
            get {
                return ResourceManager.GetString("Image_GrayGradient", resourceCulture);
            }
        }

        public static string Image_Green {
            get {
                return ResourceManager.GetString("Image_Green", resourceCulture);
            }
        }

        public static string Image_GreenGradient {
            get {
                return ResourceManager.GetString("Image_GreenGradient", resourceCulture);
            }
        }

        public static string image_greentitle_1 {
            get {
                return ResourceManager.GetString("image_greentitle_1", resourceCulture);
            }
        }

        public static string Image_information {
            get {
                return ResourceManager.GetString("Image_information", resourceCulture);
            }
        }

        public static string Image_logo {
            get {
                return ResourceManager.GetString("Image_logo", resourceCulture);
            }
        }

        public static string Image_shevron {
            get {
                return ResourceManager.GetString("Image_shevron", resourceCulture);
            }
        }

        public static string Image_shevron_arrow {
            get {
                return ResourceManager.GetString("Image_shevron_arrow", resourceCulture);
            }
        }

        public static string Image_warning {
            get {
                return ResourceManager.GetString("Image_warning", resourceCulture);
            }
        }

        public static string KeepingTheHeatIn {
            get {
                return ResourceManager.GetString("KeepingTheHeatIn", resourceCulture);
            }
        }

        public static string KeepingTheHeatIn_FR {
            get {
                return ResourceManager.GetString("KeepingTheHeatIn_FR", resourceCulture);
            }
        }

        public static string RUR_ChevronGHGScale {
            get {
                return ResourceManager.GetString("RUR_ChevronGHGScale", resourceCulture);
            }
        }

        public static string RUR_HouseAsSystem {
            get {
                return ResourceManager.GetString("RUR_HouseAsSystem", resourceCulture);
            }
        }

        public static string RUR_HouseGreen {
            get {
                return ResourceManager.GetString("RUR_HouseGreen", resourceCulture);
            }
        }

        public static string RUR_HouseGrey {
            get {
                return ResourceManager.GetString("RUR_HouseGrey", resourceCulture);
            }
        }

        public static string RUR_image_ac_icon {
            get {
                return ResourceManager.GetString("RUR_image_ac_icon", resourceCulture);
            }
        }

        public static string RUR_Image_add_renewables {
            get {
                return ResourceManager.GetString("RUR_Image_add_renewables", resourceCulture);
            }
        }

        public static string RUR_Image_Air_seal {
            get {
                return ResourceManager.GetString("RUR_Image_Air_seal", resourceCulture);
            }
        }

        public static string RUR_Image_black_title {
            get {
                return ResourceManager.GetString("RUR_Image_black_title", resourceCulture);
            }
        }

        public static string RUR_image_dhw_icon {
            get {
                return ResourceManager.GetString("RUR_image_dhw_icon", resourceCulture);
            }
        }

        public static string RUR_image_floor_icon {
            get {
                return ResourceManager.GetString("RUR_image_floor_icon", resourceCulture);
            }
        }

        public static string RUR_Image_green_title {
            get {
                return ResourceManager.GetString("RUR_Image_green_title", resourceCulture);
            }
        }

        public static string RUR_Image_insulate_ceilings {
            get {
                return ResourceManager.GetString("RUR_Image_insulate_ceilings", resourceCulture);
            }
        }

        public static string RUR_Image_insulate_foundation {
            get {
                return ResourceManager.GetString("RUR_Image_insulate_foundation", resourceCulture);
            }
        }

        public static string RUR_Image_ToiletIcon {
            get {
                return ResourceManager.GetString("RUR_Image_ToiletIcon", resourceCulture);
            }
        }

        public static string RUR_Image_upgrade_heating_system {
            get {
                return ResourceManager.GetString("RUR_Image_upgrade_heating_system", resourceCulture);
            }
        }

        public static string RUR_Image_upgrade_windows_doors {
            get {
                return ResourceManager.GetString("RUR_Image_upgrade_windows_doors", resourceCulture);
            }
        }

        public static string RUR_image_ventilation_icon {
            get {
                return ResourceManager.GetString("RUR_image_ventilation_icon", resourceCulture);
            }
        }

        public static string RUR_image_walls_icon {
            get {
                return ResourceManager.GetString("RUR_image_walls_icon", resourceCulture);
            }
        }

        public static string RUR_UpdradeSwoosh {
            get {
                return ResourceManager.GetString("RUR_UpdradeSwoosh", resourceCulture);
            }
        }

        public static string square_bullet {
            get {
                return ResourceManager.GetString("square_bullet", resourceCulture);
            }
        }

        public static string square_bullet2 {
            get {
                return ResourceManager.GetString("square_bullet2", resourceCulture);
            }
        }

        public static string square_bullet_green {
            get {
                return ResourceManager.GetString("square_bullet_green", resourceCulture);
            }
        }

        public static string SRUR_Doors {
            get {
                return ResourceManager.GetString("SRUR_Doors", resourceCulture);
            }
        }

        public static string SRUR_HeatingSystem_20140306 {
            get {
                return ResourceManager.GetString("SRUR_HeatingSystem_20140306", resourceCulture);
            }
        }

        public static string SRUR_Lightbulb {
            get {
                return ResourceManager.GetString("SRUR_Lightbulb", resourceCulture);
            }
        }

        public static string SRUR_Socket {
            get {
                return ResourceManager.GetString("SRUR_Socket", resourceCulture);
            }
        }
    }
}

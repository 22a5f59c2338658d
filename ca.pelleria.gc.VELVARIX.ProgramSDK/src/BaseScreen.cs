using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public class BaseScreen : System.Windows.Forms.UserControl
    {
        protected IProgram programInstance;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Units, building type and year built are static, so every screen shares them and setting
        /// one on any screen changes what all others read; ClientRegion and language stay per
        /// instance.
        /// </summary>
        protected static unit_classes currentUnits = unit_classes.SI;
        protected static building_types currentBuildingType = building_types.House;
        protected static short currentYearBuilt = 1984;
        protected LanguageOptions currentLanguage = LanguageOptions.English;

        public BaseScreen()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ScreenLoader calls this after language, units, building type, year and region are
        /// assigned, so overrides can rely on them.
        /// </summary>
        public virtual void DataBind(IProgram programInstance)
        {
            this.programInstance = programInstance;
        }
        protected virtual void OnLanguageChange()
        {
            // default null implementation
        }

        /// <summary>
        /// Provides an opportunity to store and save information when loosing the focus
        /// </summary>
        public virtual void OnKillFocus()
        {
            // default null implementation
        }
        /// <summary>
        /// Returns or assigns the localized language.
        /// If the new value is different from the current value, the OnLanguageChange() event handler is called.
        /// </summary>
        public LanguageOptions CurrentLanguage
        {
            get
            {
                // Reading has a side effect: it switches the thread UI culture to this screen's
                // language when the two-letter codes differ.
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName != currentLanguage.CultureInfo.TwoLetterISOLanguageName)
                {
                    Thread.CurrentThread.CurrentUICulture = currentLanguage.CultureInfo;
                }
                return currentLanguage;
            }
            set
            {
                // Only a real change switches the culture and calls OnLanguageChange; assigning
                // the current value does nothing.
                if (currentLanguage != value)
                {
                    currentLanguage = value;
                    Thread.CurrentThread.CurrentUICulture = (System.Globalization.CultureInfo)currentLanguage;
                    OnLanguageChange();
                }
            }
        }

        public virtual unit_classes Units
        {
            get => currentUnits;
            set => currentUnits = value;
        }

        public virtual building_types BuildingType
        {
            get => currentBuildingType;
            set => currentBuildingType = value;
        }

        public virtual string ClientRegion { get; set; }

        public virtual short YearBuilt
        {
            get => currentYearBuilt;
            set => currentYearBuilt = value;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}

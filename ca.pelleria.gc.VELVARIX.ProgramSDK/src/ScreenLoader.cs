using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// ScreenLoader is a UserControl designed to host the options and results window produced by an external program class.
    /// It will set the specified language and assure that new screens inherit the established language.
    /// </summary>
    public class ScreenLoader : UserControl
    {
        /// <summary>
        /// Configuration screens
        /// </summary>
        public enum Screens
        {
            Options,
            Results
        }
        private BaseScreen screenReference;
        /// <summary>
        /// Remembered so a screen loaded later starts with the last settings; units and building
        /// type start at their enum defaults, year at 1984, region empty.
        /// </summary>
        private unit_classes lastUnits;
        private building_types lastBuildingType;
        private System.ComponentModel.IContainer components;
        private short lastYearBuilt = 1984;
        private string lastClientRegion = "";

        public ScreenLoader()
        {
            screenReference = null;
            InitializeComponent();
        }

        /// <summary>
        /// Loads a screen from the provided program instance 
        /// </summary>
        /// <param name="program">IProgram instance</param>
        /// <param name="ScreenToLoad">indicates which screen to load</param>
        public void LoadScreen(IProgram program, Screens ScreenToLoad)
        {
            // Cleared first, so when no screen can be loaded the setters below have no current
            // screen to update.
            screenReference = null;
            // && binds tighter than ||, so this returns when the program is null or the requested
            // screen is null.
            if (program == null || ScreenToLoad == Screens.Options && program.OptionsScreen == null || ScreenToLoad == Screens.Results && program.ResultsScreen == null)
            {
                return;
            }
            if (ScreenToLoad == Screens.Options)
            {
                // Only hidden here; nothing in this class shows it again.
                btnOK.Visible = false;
            }

            // The screen property is read a second time here, so it must return the instance
            // checked above.
            screenReference = ScreenToLoad == Screens.Options ? program.OptionsScreen : program.ResultsScreen;
            // assure the language matches the current thread assignment
            screenReference.CurrentLanguage = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == LanguageOptions.French.CultureInfo.TwoLetterISOLanguageName ? LanguageOptions.French : LanguageOptions.English;
            // Assigned before DataBind so the screen's binding sees them; in BaseScreen these
            // setters write static fields shared by every screen.
            screenReference.Units = lastUnits;
            screenReference.BuildingType = lastBuildingType;
            screenReference.YearBuilt = lastYearBuilt;
            screenReference.ClientRegion = lastClientRegion;
            screenReference.DataBind(program);
            // The loader only grows to fit the screen; it never shrinks.
            if (screenReference.Width > Width)
            {
                Width = screenReference.Width;
            }
            if (screenReference.Height > Height)
            {
                Height = screenReference.Height;
            }
            Controls.Add(screenReference);
        }

        /// <summary>
        /// Assigns the language for the screen as well as the currently loaded screen.
        /// </summary>
        /// <param name="desiredLanguage">desired language</param>
        public void SetLanguage(LanguageOptions desiredLanguage)
        {
            // CultureInfo has no equality operator, so this compares references; the loaded
            // screen's language is updated only when the thread culture is reassigned here.
            if (Thread.CurrentThread.CurrentUICulture != desiredLanguage.CultureInfo)
            {
                // the CHREC UI NEEDS the currentUICultured to match the CurrentLanguage.TwoLetterISO so it's important that we update this now 
                Thread.CurrentThread.CurrentUICulture = desiredLanguage.CultureInfo;
                if (screenReference != null)
                {
                    screenReference.CurrentLanguage = desiredLanguage;
                }
            }
        }

        /// <summary>
        /// Each setter updates the current screen, if any, and remembers the value for the next
        /// LoadScreen.
        /// </summary>
        public void SetUnits(unit_classes desiredUnits)
        {
            if (screenReference != null)
            {
                screenReference.Units = desiredUnits;
            }
            lastUnits = desiredUnits;
        }

        public void SetBuildingType(building_types desiredBuildingType)
        {
            if (screenReference != null)
            {
                screenReference.BuildingType = desiredBuildingType;
            }
            lastBuildingType = desiredBuildingType;
        }
        
        public void SetClientRegion(string desiredClientRegion)
        {
            if (screenReference != null)
            {
                screenReference.ClientRegion = desiredClientRegion;
            }
            lastClientRegion = desiredClientRegion;
        }
        
        public void SetYearBuilt(short desiredYearBuilt)
        {
            if (screenReference != null)
            {
                screenReference.YearBuilt = desiredYearBuilt;
            }
            lastYearBuilt = desiredYearBuilt;
        }

        /// <summary>
        /// Locates all TabControl instances in the currently loaded screen.
        /// </summary>
        public List<TabControl> TabControls
        {
            get
            {
                List<TabControl> results = new List<TabControl>();
                if (screenReference != null)
                {
                    // Only direct children are scanned; TabControls nested inside other containers
                    // are not returned.
                    foreach (var c in screenReference.Controls)
                    {
                        if (c is TabControl)
                        {
                            results.Add((TabControl)c);
                        }
                    }
                }
                return results;
            }
        }
        /// <summary>
        /// Provides an opportunity to update status related variables prior to loosing the screen focus.
        /// </summary>
        public void OnKillFocus()
        {
            if (screenReference != null)
            {
                screenReference.OnKillFocus();
            }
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
            btnOK = new Button();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(257, 314);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // ScreenLoader
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(btnOK);
            Name = "ScreenLoader";
            Size = new System.Drawing.Size(350, 350);
            ResumeLayout(false);
        }

        #endregion

        public Button btnOK;
    }
}

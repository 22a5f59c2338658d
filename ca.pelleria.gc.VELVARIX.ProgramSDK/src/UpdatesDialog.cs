/*
 * Shows a modal dialog of available module updates. The caller registers installed modules into
 * the current list, then CheckForUpdates loads an XML document on a BackgroundWorker from the
 * given path or URI. The completion handler shows the document's message and parses its Module
 * elements into the latest list. It matches them to installed modules by Id and keeps only new,
 * deprecated or newer ones. The dialog is shown only if there is a message or a row to list. Every
 * language choice reads the thread's CurrentUICulture: fr means French and any other language
 * means English.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public partial class UpdatesDialog : Form
    {
        #region Private Properties

        /// <summary>
        /// Installed modules, filled by AddCurrent and AddCurrentList and emptied only by
        /// ClearCurrent, so calling AddCurrentList twice appends duplicate entries.
        /// </summary>
        List<VersionedModule> current = new List<VersionedModule>();
        /// <summary>
        /// Modules read from the downloaded document; after the completion handler runs it holds
        /// only the entries shown as rows.
        /// </summary>
        List<VersionedModule> latest = new List<VersionedModule>();

        #endregion

        #region Constructor

        public UpdatesDialog()
        {
            InitializeComponent();
            // downloadWorker is created by its field initializer before this constructor body
            // runs, so it is not null here.
            this.downloadWorker.DoWork += new DoWorkEventHandler(this.DownloadWorker_DoWork);
            this.downloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DownloadWorker_WorkerCompleted);
            // Replaces the designer's English captions when the UI culture is already French.
            this.UpdateUiLanguage();
        }

        #endregion

        #region Public Methods

        public void AddCurrent(VersionedModule currentModule)
        {
            current.Add(currentModule);
        }

        /// <summary>
        /// Names are fixed in the language current at the time of the call, so a later language
        /// switch does not rename entries already added.
        /// </summary>
        public void AddCurrentList(List<IProgram> currentModules)
        {
            bool isFrench = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr";

            foreach (var module in currentModules)
            {
                VersionedModule newModule = new VersionedModule();
                newModule.Name = isFrench ? module.FrenchName : module.EnglishName;
                newModule.Id = module.Class;
                newModule.Version = module.Version;
                this.current.Add(newModule);
            }
        }

        /// <summary>
        /// Returns "label (version without build)" when the version has a label in the current
        /// language that is non-empty after trimming and differs from its Text. Otherwise the
        /// result is TextWithoutBuild, unless otherVersion is given and lacks a meaningful label of
        /// its own. In that case the full Text, build included, is returned, so two unlabelled
        /// versions that differ only by build still show a visible difference.
        /// </summary>
        protected string FormatVersion(HouseFileVersion version, HouseFileVersion otherVersion = null)
        {
            var isFrench = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr";
            var label = isFrench ? version.Labels.French.Trim() : version.Labels.English.Trim();

            if ((label.Length == 0) || (label == version.Text))
            {
                if (otherVersion == null)
                {
                    return version.TextWithoutBuild;
                }

                label = isFrench ? otherVersion.Labels.French.Trim() : otherVersion.Labels.English.Trim();
                if ((label != otherVersion.Text) && (label.Length > 0))
                {
                    return version.TextWithoutBuild;
                }

                return version.Text;
            }

            // Uses the untrimmed label, so surrounding spaces appear in the output.
            return String.Format("{0} ({1})", isFrench ? version.Labels.French : version.Labels.English, version.TextWithoutBuild);
        }


        #region PelleRia Download Links

        /// <summary>
        /// Public static and writable; UpdateUiLanguage shows these as the link text and
        /// linkDownload_LinkClicked opens them, so changing them changes both.
        /// </summary>
        public static String DownloadUrlEnglish = "http://203.0.113.10/eng/software_tools/hot2000/egh_advisor_software.html";
        public static String DownloadUrlFrench = "http://203.0.113.10/fra/outils_logiciels/hot2000/logiciels_conseiller_egm.html";

        #endregion

        /// <summary>
        /// Clears earlier results and their controls first. BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException if a previous check is still running.
        /// </summary>
        public void CheckForUpdates(String updatesUrl)
        {
            this.ClearLatest();
            this.downloadWorker.RunWorkerAsync(updatesUrl.Trim());
        }

        public void ClearCurrent()
        {
            this.current.Clear();
        }

        /// <summary>
        /// Touches controls, so it must run on the thread that owns the form.
        /// </summary>
        public void ClearLatest()
        {
            this.richMessage.Text = String.Empty;
            this.richNotes.Text = String.Empty;
            this.listUpdates.Items.Clear();
            this.latest.Clear();
        }

        /// <summary>
        /// Compares two-letter language names only and sets the culture of the calling thread;
        /// captions are refreshed only when the language actually changes.
        /// </summary>
        public void SetUiLanguage(LanguageOptions desiredLanguage)
        {
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName != desiredLanguage.CultureInfo.TwoLetterISOLanguageName)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = desiredLanguage.CultureInfo;
                this.UpdateUiLanguage();
            }
        }

        /// <summary>
        /// Refreshes captions and the link text only; list rows, notes and the message already
        /// shown keep their language.
        /// </summary>
        public void UpdateUiLanguage()
        {
            bool isFrench = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr";
            string updates = isFrench ? "Mises-à-jour disponibles" : "Updates Available";
            this.Text = updates;
            this.grpMessages.Text = isFrench ? "Message important" : "Important Message";
            this.grpUpdates.Text = updates;
            this.colName.Text = isFrench ? "Nom" : "Name";
            this.colCurrent.Text = isFrench ? "Vous" : "Yours";
            this.colLatest.Text = isFrench ? "Plus récent" : "Latest";
            this.lblNotes.Text = isFrench ? "Notes" : "Release Notes";
            this.linkDownload.Text = isFrench ? DownloadUrlFrench : DownloadUrlEnglish;
            this.lblLink.Text = isFrench ? "Pour télécharger ces mises-à-jour, S.V.P. visiter le" : "To download these updates, please visit";
            this.chkCheckForUpdates.Text = isFrench ? "Vérifier pour les mises-à-jour au démarrage" : "Check for updates at startup";
        }

        /// <summary>
        /// Writes a LatestVersions document with empty English and French Message elements. When
        /// any modules are installed it also adds a Modules element, and any module that serializes
        /// to null is skipped. The result has the shape the completion handler reads. Save failures
        /// are added to HouseFile.Errors and reported by returning false.
        /// </summary>
        public bool WriteUpdateXml(string updateFileName)
        {
            XDocument updateDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XElement("LatestVersions", new XElement("Message", new XElement("English"), new XElement("French"))));
            if (this.current.Count > 0)
            {
                XElement modulesElement = new XElement("Modules");
                foreach (var module in this.current)
                {
                    XElement moduleElement = HouseFile.XmlSerializer(module);
                    if (moduleElement != null)
                    {
                        modulesElement.Add(moduleElement);
                    }
                }

                updateDocument.Root.Add(modulesElement);
            }

            try
            {
                updateDocument.Save(updateFileName);
            }
            catch (Exception exception)
            {
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(exception));
                return false;
            }

            return true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The designer creates this checkbox checked and hidden.
        /// </summary>
        public bool CheckForUpdatesPreference
        {
            get { return this.chkCheckForUpdates.Checked; }
        }

        /// <summary>
        /// Unlike SetUiLanguage, the setter changes the culture without refreshing any caption.
        /// </summary>
        public LanguageOptions CurrentLanguage
        {
            get
            {
                return System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? LanguageOptions.French : LanguageOptions.English;
            }
            set
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = value.CultureInfo;
            }
        }

        public String Message
        {
            get { return this.richMessage.Text; }
        }

        #endregion

        #region Event Handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rows are matched back to latest by displayed Name, so when two modules share a name the
        /// notes of the first are shown. MultiSelect is off, so at most one item is selected.
        /// </summary>
        private void listUpdates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listUpdates.SelectedItems.Count > 0)
            {
                var selectedItem = this.listUpdates.SelectedItems[0];
                var displayedVersion = this.latest.Where(vm => vm.Name == selectedItem.SubItems[0].Text).FirstOrDefault();
                if (displayedVersion != null && displayedVersion.Notes != null)
                {
                    string notes = this.CurrentLanguage == LanguageOptions.French ? displayedVersion.Notes.French : displayedVersion.Notes.English;
                    if (notes != null)
                    {
                        // Text counts as RTF when it is longer than 5 characters and, after
                        // leading whitespace, starts with {\rtf. The other property is cleared
                        // first so that no earlier content remains.
                        if (notes.Length > 5 && notes.TrimStart(null).StartsWith("{\\rtf", StringComparison.Ordinal))
                        {
                            this.richNotes.Text = String.Empty;
                            this.richNotes.Rtf = notes;
                        }
                        else
                        {
                            this.richNotes.Rtf = String.Empty;
                            this.richNotes.Text = notes;
                        }
                    }
                    else
                    {
                        this.richNotes.Rtf = String.Empty;
                        this.richNotes.Text = String.Empty;
                    }
                }
            }
        }

        #region Background Download

        private BackgroundWorker downloadWorker = new BackgroundWorker();

        /// <summary>
        /// Runs off the UI thread; XDocument.Load accepts a file path or URI, and any exception it
        /// throws arrives in the completed handler as e.Error.
        /// </summary>
        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string updatesFile = e.Argument as string;
            e.Result = XDocument.Load(updatesFile);
        }

        private void DownloadWorker_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load is only recorded in HouseFile.Errors; the dialog is not shown.
            if (e.Error != null)
            {
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(e.Error));
                return;
            }

            var updateDocument = e.Result as XDocument;
            if (updateDocument == null || updateDocument.Root == null)
            {
                return;
            }

            // process Message tag
            bool isFrench = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == LanguageOptions.French.CultureInfo.TwoLetterISOLanguageName;
            var message = updateDocument.Root.Element("Message");
            if (message != null)
            {
                // Only the element for the current language is read; a missing one leaves the
                // message box empty, as ClearLatest left it.
                message = message.Element(isFrench ? "French" : "English");
                if (message != null)
                {
                    string messageText = message.Value;
                    if (messageText != null)
                    {
                        // Same RTF test as for release notes.
                        if (messageText.Length > 5 && messageText.TrimStart(null).StartsWith("{\\rtf", StringComparison.Ordinal))
                        {
                            richMessage.Text = String.Empty;
                            richMessage.Rtf = message.Value;
                        }
                        else
                        {
                            richMessage.Rtf = String.Empty;
                            richMessage.Text = message.Value;
                        }
                    }
                    else
                    {
                        richMessage.Rtf = String.Empty;
                        richMessage.Text = String.Empty;
                    }
                }
            }

            // process the list of modules
	    message = updateDocument.Root.Element("Modules");
            // The message variable is reused to hold the Modules element.
            if (message != null)
            {
                VersionedModule module = null;
                foreach (var moduleNode in message.Elements("Module"))
                {
                    module = null;
                    try
                    {
                        // A Module that fails to deserialize is silently skipped.
                        module = HouseFile.XmlDeserializer<VersionedModule>(moduleNode);
                    }
                    catch { }

                    if (module != null)
                    {
                        this.latest.Add(module);
                    }
                }
            }

            // add available updates for this library release to list
            List<ListViewItem> updates = new List<ListViewItem>();
            // Walks backward so that RemoveAt(m) never shifts entries not yet visited. Rows are
            // collected in reverse and flipped back later. For example, with latest [A, B, C] and
            // B up to date, the visit order is C, B (removed), A, which gives rows [C, A],
            // reversed to [A, C], and latest [A, C].
            for (int m = latest.Count - 1; m >= 0; m--)
            {
                var module = this.current.Where(vm => vm.Id == latest[m].Id).FirstOrDefault();
                if (module == null)
                {
                    // Not installed: the Yours column is left blank.
                    ListViewItem newItem = new ListViewItem(latest[m].Name);
                    newItem.SubItems.Add(" ");
                    newItem.SubItems.Add(FormatVersion(latest[m].Version));
                    updates.Add(newItem);
                }
                else if (latest[m].Deprecated)
                {
                    ListViewItem newItem = new ListViewItem(latest[m].Name);
                    newItem.SubItems.Add(FormatVersion(module.Version));
                    newItem.SubItems.Add(isFrench ? "Désuet" : "Deprecated");
                    updates.Add(newItem);
                }
                else if (latest[m].Version > module.Version)
                {
                    ListViewItem newItem = new ListViewItem(latest[m].Name);
                    newItem.SubItems.Add(FormatVersion(module.Version, latest[m].Version));
                    newItem.SubItems.Add(FormatVersion(latest[m].Version, module.Version));
                    updates.Add(newItem);
                }
                else
                {
                    // Equal or older versions are dropped, so latest.Count afterwards equals the
                    // number of listed rows.
                    latest.RemoveAt(m);
                }
            }

            if (updates.Count > 0)
            {
                updates.Reverse();
                this.listUpdates.Items.AddRange(updates.ToArray());
            }

            // Opens the form modally from inside the completion handler; when there is neither a
            // message nor a listed update, nothing is shown.
            if (richMessage.Text.Trim().Length > 0 || latest.Count > 0)
            {
                this.ShowDialog();
            }
        }

        #endregion

        // hyperlink to download updates
        private void linkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same French or English URL that UpdateUiLanguage shows as the link text.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr")
                System.Diagnostics.Process.Start(UpdatesDialog.DownloadUrlFrench);
            else
                System.Diagnostics.Process.Start(UpdatesDialog.DownloadUrlEnglish);
        }

        #endregion
    }

    /// <summary>
    /// XML form of one module: a Module element with id and deprecated attributes and Name, Version
    /// and Notes children. The same type is used for downloaded entries and for WriteUpdateXml.
    /// </summary>
    [Serializable]
    [XmlRoot("Module")]
    public class VersionedModule
    {
        #region Constructor
 
        public VersionedModule()
        {
        }

        #endregion

        #region Properties

        [XmlAttribute("id")]
        public String Id;

        [XmlAttribute("deprecated")]
        public bool Deprecated;

        [XmlElement("Name")]
        public String Name;

        [XmlElement("Version")]
        public HouseFileVersion Version;

        /// <summary>
        /// Starts as a pair of empty strings rather than null.
        /// </summary>
        [XmlElement("Notes")]
        public Labels Notes = new Labels(string.Empty, string.Empty);

        #endregion
    }
}

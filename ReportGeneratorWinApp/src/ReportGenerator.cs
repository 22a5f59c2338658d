/*
 * Windows Forms window that turns a house file (.h2k) and an optional picture into PDF reports
 * chosen from a catalog. The constructor works out the reports output folder, applies the saved UI
 * language, builds the controls, and calls languageFlagSet, which fills RptList and the Rpt lookup
 * from oReport.LoadReports. Browse buttons, menu items and drag-drop fill the two path boxes, and
 * updatePicture draws the preview. The Generate click validates the inputs, then for each selected
 * report it deletes any old PDF and runs oReport.Reports on a worker thread while a modal
 * ProgressWindow blocks the UI thread. Every message is collected and shown in lvMessages. The
 * language menu resets the culture, saves it, reloads the catalog and relabels every control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using ReportGeneratorCore;
using BusinessObjects.ERS;
using ResourcesLibrary.ERSReports;
using System.Globalization;

namespace ReportGeneratorWinApp
{
	public class ReportGenerator : Form
	{
		#region "Constants"
		/// <summary>
		/// Extensions swapped in browseHouseFile to find a picture with the same base name as the
		/// house file; comparisons with them are case-sensitive.
		/// </summary>
		private const string H2K = ".h2k";
		private const string JPEG = ".jpeg";
		private const string JPG = ".jpg";
		#endregion

		#region "Controls"
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblHouseFile;
		private System.Windows.Forms.PictureBox pctBox;
		private System.Windows.Forms.TextBox txtPicturePath;
		private System.Windows.Forms.Label lblHousePicture;
		private System.Windows.Forms.Button btnBrowsePicture;
		private System.Windows.Forms.TextBox txtHousePath;
		private System.Windows.Forms.Button btnBrowseH2k;
		private System.Windows.Forms.Label lblReportList;
		private System.Windows.Forms.Button btnGenerateReports;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem houseFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem housePictureToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ListBox RptList;
		private System.Windows.Forms.Label lblPicturePreview;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
		private System.Windows.Forms.Label lblMessages;
		private System.Windows.Forms.ImageList ilIcons;
		private System.Windows.Forms.ListView lvMessages;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label txtExpireSoft;
		#endregion

		#region "Properties"
		/// <summary>
		/// Set and cleared by the worker thread in btnGenerateReports_Click, and read on the UI
		/// thread before a new worker starts.
		/// </summary>
		private bool isProcessRunning;
		private ProgressWindow pbw;
		/// <summary>
		/// Supplies both the report catalog (LoadReports) and report generation (Reports).
		/// </summary>
		private Report oReport = new Report();
		/// <summary>
		/// Folder where FileLocked looks for and deletes earlier PDFs; both branches of the
		/// constructor end it with a separator.
		/// </summary>
		private string directoryPath;
		private int lastCoor;
		/// <summary>
		/// Maps a running counter, starting at 1 in catalog order, to a report descriptor list:
		/// index 1 is the report type, 3 the display name, and 4 the suffix used in the file name.
		/// </summary>
		private Dictionary<int, List<string>> Rpt = new Dictionary<int, List<string>>();
		/// <summary>
		/// Category key mapped to a Dictionary&lt;int, List&lt;string&gt;&gt; of that category's
		/// reports, as returned by LoadReports.
		/// </summary>
		private Dictionary<int, object> availableRpts = new Dictionary<int, object>();
		private string error = string.Empty;
		private string reportName = string.Empty;
		/// <summary>
		/// Read while the form is constructed; if the "expireddate" key is missing, ToString on
		/// null throws before the constructor body runs.
		/// </summary>
		private DateTime expired = DateTime.Parse(ConfigurationManager.AppSettings["expireddate"].ToString());
		/// <summary>
		/// Convert.ToBoolean on a missing (null) setting gives false, which selects the training
		/// window title.
		/// </summary>
		private bool printable = Convert.ToBoolean(ConfigurationManager.AppSettings["printable"]);
		public ReportGenerator()
		{
			// When running from a build folder, the output folder is a sibling of bin: for
			// example, base "C:\app\bin\Debug\" gives index 6 and "C:\app\<ReportsFolder>\". An
			// index of 0 or -1 falls through to the else branch.
			lastCoor = AppDomain.CurrentDomain.BaseDirectory.IndexOf("\\bin\\");
			if (lastCoor > 0)
			{
				directoryPath = string.Format(@"{0}\{1}\", AppDomain.CurrentDomain.BaseDirectory.Substring(0, lastCoor), ConfigurationManager.AppSettings["ReportsFolder"].ToString());
			}
			else
			{
				directoryPath = string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ReportsFolder"].ToString(), Path.DirectorySeparatorChar);
			}
			// Must come before InitializeComponent, because every label text is read from
			// Resources.LabelsReports under the current UI culture.
			Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(ReportGeneratorWinApp.Properties.Settings.Default.Lang);

			Application.EnableVisualStyles();
            InitializeComponent();

			// Hooked after InitializeComponent because lvMessages exists only after that call.
			lvMessages.ColumnWidthChanging += new ColumnWidthChangingEventHandler(lvMessages_ColumnWidthChanging);

			try
			{
				// Besides setting the menu checks, this loads the report catalog; any failure
				// there is reported in a message box, and the form still opens.
				languageFlagSet(ReportGeneratorWinApp.Properties.Settings.Default.Lang);
				
			}

			catch
			{
				MessageBox.Show(string.Format(Resources.LabelsReports.errorUnableToLoadReports), Resources.LabelsReports.errorDialogueName,
				   MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
		#endregion

		#region "Layout"
		/// <summary>
		/// Label texts come from Resources.LabelsReports, and the window title depends on
		/// printable. The ilIcons key order (info, warning, error) is the order that
		/// StateImageIndex 0–2 relies on when messages are listed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGenerator));
			this.lblHouseFile = new System.Windows.Forms.Label();
			this.pctBox = new System.Windows.Forms.PictureBox();
			this.txtPicturePath = new System.Windows.Forms.TextBox();
			this.lblHousePicture = new System.Windows.Forms.Label();
			this.btnBrowsePicture = new System.Windows.Forms.Button();
			this.txtHousePath = new System.Windows.Forms.TextBox();
			this.btnBrowseH2k = new System.Windows.Forms.Button();
			this.lblReportList = new System.Windows.Forms.Label();
			this.btnGenerateReports = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.houseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.housePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RptList = new System.Windows.Forms.ListBox();
			this.lblPicturePreview = new System.Windows.Forms.Label();
			this.lblMessages = new System.Windows.Forms.Label();
			this.ilIcons = new System.Windows.Forms.ImageList(this.components);
			this.lvMessages = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.txtExpireSoft = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pctBox)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHouseFile
			// 
			this.lblHouseFile.AccessibleName = "House File";
			this.lblHouseFile.AutoSize = true;
			this.lblHouseFile.Location = new System.Drawing.Point(12, 42);
			this.lblHouseFile.Name = "lblHouseFile";
			this.lblHouseFile.Size = new System.Drawing.Size(87, 13);
			this.lblHouseFile.TabIndex = 0;
			this.lblHouseFile.Text = Resources.LabelsReports.lblHouseFile;
			// 
			// pctBox
			// 
			this.pctBox.BackColor = System.Drawing.Color.White;
			this.pctBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pctBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pctBox.Location = new System.Drawing.Point(15, 115);
			this.pctBox.Name = "pctBox";
			this.pctBox.Size = new System.Drawing.Size(285, 173);
			this.pctBox.TabIndex = 17;
			this.pctBox.TabStop = false;
			// 
			// txtPicturePath
			// 
			this.txtPicturePath.AllowDrop = true;
			this.txtPicturePath.Location = new System.Drawing.Point(144, 71);
			this.txtPicturePath.Name = "txtPicturePath";
			this.txtPicturePath.Size = new System.Drawing.Size(443, 20);
			this.txtPicturePath.TabIndex = 3;
			this.txtPicturePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtPicturePath_DragDrop);
			this.txtPicturePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtPicturePath_DragEnter);
			// 
			// lblHousePicture
			// 
			this.lblHousePicture.AutoSize = true;
			this.lblHousePicture.Location = new System.Drawing.Point(12, 74);
			this.lblHousePicture.Name = "lblHousePicture";
			this.lblHousePicture.Size = new System.Drawing.Size(106, 13);
			this.lblHousePicture.TabIndex = 15;
			this.lblHousePicture.Text = Resources.LabelsReports.lblHousePicture;
			// 
			// btnBrowsePicture
			// 
			this.btnBrowsePicture.Location = new System.Drawing.Point(593, 69);
			this.btnBrowsePicture.Name = "btnBrowsePicture";
			this.btnBrowsePicture.Size = new System.Drawing.Size(92, 23);
			this.btnBrowsePicture.TabIndex = 4;
			this.btnBrowsePicture.Text = Resources.LabelsReports.lblBrowse;
			this.btnBrowsePicture.UseVisualStyleBackColor = true;
			this.btnBrowsePicture.Click += new System.EventHandler(this.btnBrowsePicture_Click);
			// 
			// txtHousePath
			// 
			this.txtHousePath.AccessibleDescription = "Path to the h2k file";
			this.txtHousePath.AccessibleName = "House file path";
			this.txtHousePath.AllowDrop = true;
			this.txtHousePath.Location = new System.Drawing.Point(144, 39);
			this.txtHousePath.Name = "txtHousePath";
			this.txtHousePath.ShortcutsEnabled = false;
			this.txtHousePath.Size = new System.Drawing.Size(443, 20);
			this.txtHousePath.TabIndex = 1;
			this.txtHousePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHousePath_DragDrop);
			this.txtHousePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHousePath_DragEnter);
			// 
			// btnBrowseH2k
			// 
			this.btnBrowseH2k.Location = new System.Drawing.Point(594, 37);
			this.btnBrowseH2k.Name = "btnBrowseH2k";
			this.btnBrowseH2k.Size = new System.Drawing.Size(92, 23);
			this.btnBrowseH2k.TabIndex = 2;
			this.btnBrowseH2k.Text = Resources.LabelsReports.lblBrowse;
			this.btnBrowseH2k.UseVisualStyleBackColor = true;
			this.btnBrowseH2k.Click += new System.EventHandler(this.btnBrowseH2k_Click);
			// 
			// lblReportList
			// 
			this.lblReportList.AutoSize = true;
			this.lblReportList.Location = new System.Drawing.Point(303, 99);
			this.lblReportList.Name = "lblReportList";
			this.lblReportList.Size = new System.Drawing.Size(58, 13);
			this.lblReportList.TabIndex = 21;
			this.lblReportList.Text = Resources.LabelsReports.lblReportList;
			// 
			// btnGenerateReports
			// 
			this.btnGenerateReports.Location = new System.Drawing.Point(443, 309);
			this.btnGenerateReports.Name = "btnGenerateReports";
			this.btnGenerateReports.Size = new System.Drawing.Size(103, 31);
			this.btnGenerateReports.TabIndex = 28;
			this.btnGenerateReports.Text = Resources.LabelsReports.btnGenerateReport;
			this.btnGenerateReports.UseVisualStyleBackColor = true;
			this.btnGenerateReports.Click += new System.EventHandler(this.btnGenerateReports_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(698, 24);
			this.menuStrip1.TabIndex = 29;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.loadToolStripMenuItem,
			this.languageToolStripMenuItem,
			this.toolStripSeparator1,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = Resources.LabelsReports.fileToolStripMenuItem;
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.houseFileToolStripMenuItem,
			this.housePictureToolStripMenuItem});
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.loadToolStripMenuItem.Text = Resources.LabelsReports.lblBrowse;
			// 
			// houseFileToolStripMenuItem
			// 
			this.houseFileToolStripMenuItem.Name = "houseFileToolStripMenuItem";
			this.houseFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.F)));
			this.houseFileToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
			this.houseFileToolStripMenuItem.Text = Resources.LabelsReports.lblHouseFile;
			this.houseFileToolStripMenuItem.Click += new System.EventHandler(this.houseFileToolStripMenuItem_Click);
			// 
			// housePictureToolStripMenuItem
			// 
			this.housePictureToolStripMenuItem.Name = "housePictureToolStripMenuItem";
			this.housePictureToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.P)));
			this.housePictureToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
			this.housePictureToolStripMenuItem.Text = Resources.LabelsReports.lblHousePicture;
			this.housePictureToolStripMenuItem.Click += new System.EventHandler(this.housePictureToolStripMenuItem_Click);
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.englishToolStripMenuItem,
			this.frenchToolStripMenuItem});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.languageToolStripMenuItem.Text = Resources.LabelsReports.languageToolStripMenuItem;
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Checked = true;
			this.englishToolStripMenuItem.CheckOnClick = true;
			this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.englishToolStripMenuItem.Text = Resources.LabelsReports.englishToolStripMenuItem;
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// frenchToolStripMenuItem
			// 
			this.frenchToolStripMenuItem.CheckOnClick = true;
			this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
			this.frenchToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.frenchToolStripMenuItem.Text = Resources.LabelsReports.frenchToolStripMenuItem;
			this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.exitToolStripMenuItem.Text = Resources.LabelsReports.exitToolStripMenuItem;
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = Resources.LabelsReports.helpToolStripMenuItem;
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = Resources.LabelsReports.lblAbout;
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// RptList
			// 
			this.RptList.FormattingEnabled = true;
			this.RptList.Location = new System.Drawing.Point(306, 115);
			this.RptList.Name = "RptList";
			this.RptList.Size = new System.Drawing.Size(379, 173);
			this.RptList.TabIndex = 30;
			// 
			// lblPicturePreview
			// 
			this.lblPicturePreview.AutoSize = true;
			this.lblPicturePreview.Location = new System.Drawing.Point(12, 99);
			this.lblPicturePreview.Name = "lblPicturePreview";
			this.lblPicturePreview.Size = new System.Drawing.Size(115, 13);
			this.lblPicturePreview.TabIndex = 31;
			this.lblPicturePreview.Text = Resources.LabelsReports.lblPicturePreview;
			// 
			// lblMessages
			// 
			this.lblMessages.AutoSize = true;
			this.lblMessages.Location = new System.Drawing.Point(12, 348);
			this.lblMessages.Name = "lblMessages";
			this.lblMessages.Size = new System.Drawing.Size(55, 13);
			this.lblMessages.TabIndex = 34;
			this.lblMessages.Text = Resources.LabelsReports.lblMessages;
			// 
			// ilIcons
			// 
			this.ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
			this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.ilIcons.Images.SetKeyName(0, "109_AllAnnotations_Info_16x16_72.png");
			this.ilIcons.Images.SetKeyName(1, "109_AllAnnotations_Warning_16x16_72.png");
			this.ilIcons.Images.SetKeyName(2, "109_AllAnnotations_Error_16x16_72.png");
			// 
			// lvMessages
			// 
			this.lvMessages.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lvMessages.AutoArrange = false;
			this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3});
			this.lvMessages.FullRowSelect = true;
			this.lvMessages.GridLines = true;
			this.lvMessages.HotTracking = true;
			this.lvMessages.HoverSelection = true;
			this.lvMessages.Location = new System.Drawing.Point(15, 364);
			this.lvMessages.MultiSelect = false;
			this.lvMessages.Name = "lvMessages";
			this.lvMessages.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lvMessages.ShowItemToolTips = true;
			this.lvMessages.Size = new System.Drawing.Size(670, 153);
			this.lvMessages.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvMessages.StateImageList = this.ilIcons;
			this.lvMessages.TabIndex = 36;
			this.lvMessages.UseCompatibleStateImageBehavior = false;
			this.lvMessages.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 25;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = Resources.LabelsReports.msgError;
			this.columnHeader2.Width = 50;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = Resources.LabelsReports.Description;
			this.columnHeader3.Width = 605;
			// 
			// txtExpireSoft
			// 
			this.txtExpireSoft.AutoSize = true;
			this.txtExpireSoft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtExpireSoft.ForeColor = System.Drawing.Color.Red;
			this.txtExpireSoft.Location = new System.Drawing.Point(12, 316);
			this.txtExpireSoft.Name = "txtExpireSoft";
			this.txtExpireSoft.Size = new System.Drawing.Size(165, 15);
			this.txtExpireSoft.TabIndex = 37;
			this.txtExpireSoft.Text = Resources.LabelsReports.Soft_is_expired;
			this.txtExpireSoft.Visible = false;
			// 
			// ReportGenerator
			// 
			this.AllowDrop = true;
			this.ClientSize = new System.Drawing.Size(698, 524);
			this.Controls.Add(this.txtExpireSoft);
			this.Controls.Add(this.lvMessages);
			this.Controls.Add(this.lblMessages);
			this.Controls.Add(this.lblPicturePreview);
			this.Controls.Add(this.RptList);
			this.Controls.Add(this.btnGenerateReports);
			this.Controls.Add(this.lblReportList);
			this.Controls.Add(this.txtHousePath);
			this.Controls.Add(this.btnBrowseH2k);
			this.Controls.Add(this.pctBox);
			this.Controls.Add(this.txtPicturePath);
			this.Controls.Add(this.lblHousePicture);
			this.Controls.Add(this.btnBrowsePicture);
			this.Controls.Add(this.lblHouseFile);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "ReportGenerator";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			if (printable)
			{
				this.Text = Resources.LabelsReports.ReportGenerator;
			}
			else
			{
				this.Text = Resources.LabelsReports.ReportGeneratorTraining;
			}
			((System.ComponentModel.ISupportInitialize)(this.pctBox)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region "Events"
		private void btnBrowsePicture_Click(object sender, EventArgs e)
		{
			browseHousePicture();
		}
		/// <summary>
		/// Scales the image to the box height while keeping its aspect ratio, then pads the box to
		/// centre it. Image.FromFile throws on missing or unreadable files, and the caller is left
		/// to handle that.
		/// </summary>
		private void updatePicture(string imagePath)
		{
			Image orignalImg = Image.FromFile(imagePath);
			// orignalWidth actually holds the image height and orignalHeight the width. An 800×600
			// image in the 173-pixel box gives factor 600/173 ≈ 3.468 and new width 800/3.468 ≈
			// 231.
			decimal orignalWidth = orignalImg.Size.Height;
			decimal orignalHeight = orignalImg.Size.Width;
			int newHeight = pctBox.Size.Height;
			decimal newFactor = orignalWidth / newHeight;
			int  newWidth = Convert.ToInt32(orignalHeight / newFactor);
			Image resizedImg = new Bitmap(newWidth, newHeight);
			using (Graphics graphicImg = Graphics.FromImage(resizedImg))
			{
				// set the resize quality modes to high quality
				graphicImg.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphicImg.DrawImage(Image.FromFile(imagePath), 0, 0, newWidth, newHeight);
			}

			pctBox.Image = resizedImg;   // display the resized image

			//Adjust pctBox padding to center the image
			Padding np = new Padding();
			// Continuing the example, the left padding is (285 - 231) / 2 = 27 and the top padding
			// is 0, because the height fills the box.
			np.Left =Convert.ToInt32(  (pctBox.Width - resizedImg.Width)/2);
			np.Top = Convert.ToInt32(  (pctBox.Height - resizedImg.Height) / 2);
			pctBox.Padding = np;
		}
		private void btnBrowseH2k_Click(object sender, EventArgs e)
		{
			browseHouseFile();
		}

		/// <summary>
		/// GetData returns null when the drop is not a file list. With several files dropped, the
		/// text box ends up holding the last one; nothing else is loaded.
		/// </summary>
		private void txtHousePath_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files == null)
			{
				return;
			}
			foreach (string file in files)
			{
				txtHousePath.Text = file;
			}
		}

		private void txtHousePath_DragEnter(object sender, DragEventArgs e)
		{
			// Every drag is accepted here; non-file drops are filtered out in the DragDrop
			// handler.
			e.Effect = DragDropEffects.Move;
		}
		private void txtPicturePath_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}
		private void txtPicturePath_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files == null)
			{
				return;
			}
			// Each dropped file is previewed in turn, so the last readable one stays shown; every
			// failure raises its own error box.
			foreach (string file in files)
			{
				txtPicturePath.Text = file;
				try
				{
					updatePicture(file);
				}
				catch
				{
					MessageBox.Show(string.Format(Resources.LabelsReports.errorFileRead), Resources.LabelsReports.errorDialogueName,
							 MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnGenerateReports_Click(object sender, EventArgs e)
		{
			
			// Holds validation errors and every message returned by report runs; all of them are
			// rendered together at the end.
			IList<ERSFieldError> errorList = new List<ERSFieldError>();
			btnGenerateReports.Text = Resources.LabelsReports.btnGenerateReportProgress;
			btnGenerateReports.Enabled = false;
			lvMessages.Items.Clear();
			lvMessages.Columns[0].Width = 25;
			lvMessages.Columns[1].Width = 50;
			// The description column takes the remaining width: for the 670-pixel list view, 670 -
			// 95 = 575.
			lvMessages.Columns[2].Width = lvMessages.Width - 95;

			if (txtHousePath.Text.Trim().Length < 1 )
			{
				errorList.Add(new ERSFieldError( ERSFieldError.enErrorLevel.Error, "S10004", ERSMessages.S10004));
			}
			if (RptList.SelectedItems.Count == 0)
			{
				errorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10005", ERSMessages.S10005));
			}
			// Reports run only when neither validation check failed.
			if (errorList.Count == 0)
			{			
				// Captured so it can be passed explicitly to the worker thread's report call, and
				// restored once the loop ends.
				CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
				System.Threading.Thread.CurrentThread.Priority = ThreadPriority.Highest;

                foreach (Object selectedItem in RptList.SelectedItems)
				{
					bool H2KhasErrors = false;
                    // Items that are not ReportList are skipped silently.
                    ReportList rpt = selectedItem as ReportList;
					try
					{
						if (rpt != null)
						{
                        List<string> callRpt = new List<string>();
                        // Looks up the descriptor in Rpt using the ID stored on the list item.
                        if (Rpt.TryGetValue(Convert.ToInt32(rpt.ID), out callRpt))
						{
							// For example, "C:\h\house1.h2k" with type "ERSReport" and suffix "E"
							// gives "house1LBL(E)".
							reportName = ReportFileName(callRpt, txtHousePath.Text);

                            // FileLocked also deletes any existing PDF; if the delete fails, this
                            // report is skipped with S10001.
                            if (FileLocked(reportName))
                            {
								errorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Error, "S10001", string.Format(ERSMessages.S10001, string.Format("{0}.pdf", reportName))));
							}
							else
							{
								// Returns from the whole handler if a worker is still marked as
								// running.
								if (isProcessRunning)
								{ 
									return ;
								}

								
								pbw = new ProgressWindow(reportName);

								// Runs on the worker thread and adds to errorList while the UI
								// thread waits in ShowDialog. Any code starting with "C" marks the
								// house file as faulty; the empty check keeps Substring from
								// throwing on "".
								ThreadStart ts = new ThreadStart(delegate()
								{
									isProcessRunning = true;
									pbw.SetIndeterminate(true);
									foreach (ERSFieldError msg in (IList<ERSFieldError>)oReport.Reports(callRpt,txtHousePath.Text.Trim(), txtPicturePath.Text.Trim(), culture))
									{
										errorList.Add(msg);
										if (!msg.ErrorCode.Equals(string.Empty) && string.Compare(msg.ErrorCode.Substring(0,1), "C") ==0)
										{
											H2KhasErrors = true;
										}
									}
									// Close is marshalled to the UI thread, and that ends the
									// ShowDialog call below.
									if (pbw.InvokeRequired) {
										pbw.BeginInvoke(new Action(delegate() {
														pbw.Close();
													}));
									}
									isProcessRunning = false;
								} );
								Thread ts_t = new Thread(ts);
								ts_t.Start();
								// Modal until the worker closes it, so the reports run one after
								// another.
								pbw.ShowDialog();
								if (H2KhasErrors)
								{
									// A house file error stops the remaining selected reports,
									// because they share the same input.
									break;
								}
							}
						}
						}
					}
					catch (Exception)
					{
						btnGenerateReports.Enabled = true;
						MessageBox.Show(string.Format(Resources.LabelsReports.errorUnableToLoadReports), Resources.LabelsReports.msgImportantNote,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				System.Threading.Thread.CurrentThread.Priority = ThreadPriority.Normal;
				System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
			}
			if (errorList.Count > 0)
			{
				error = string.Empty;
				foreach (ERSFieldError state in errorList)
				{
					ListViewItem lvi = new ListViewItem(new string[] { "", "", "" });
					// The error code is placed in the item text so that Sort orders messages by
					// code; the first column shows the state icon.
					lvi.SubItems[0].Text = state.ErrorCode;
					lvi.SubItems[1].Text = state.ErrorCode;
					// Only C00000 messages prefix the field name to the text.
					lvi.SubItems[2].Text = state.ErrorCode == "C00000" ? state.FieldName + state.ErrorMessage : state.ErrorMessage;
					// Indices match the ilIcons order; any unknown level uses the info icon.
					switch (state.ErrorLevel)
					{
						case ERSFieldError.enErrorLevel.Info:							
							lvi.StateImageIndex = 0;
							break;
						case ERSFieldError.enErrorLevel.Warning:
							lvi.StateImageIndex = 1;
							break;
						case ERSFieldError.enErrorLevel.Error:
							lvi.StateImageIndex = 2;
							break;
						default:
							lvi.StateImageIndex = 0;
							break;
					}
					lvMessages.Items.Add(lvi);
				}
				lvMessages.Sort();
			}

			btnGenerateReports.Enabled = true;
			btnGenerateReports.Text = Resources.LabelsReports.btnGenerateReport;
			txtExpireSoft.Text = Resources.LabelsReports.Soft_is_expired;
          this.Show();
		}
		/// <summary>
		/// Returns false when no PDF exists or it was deleted, and true when the delete throws, for
		/// example when a viewer still holds the file open.
		/// </summary>
		private bool FileLocked(string fileName)
		{
			bool flag = true;
			try
			{
				if (File.Exists(string.Format("{0}{1}.pdf", directoryPath, fileName)))
				{
					File.Delete(string.Format("{0}{1}.pdf", directoryPath, fileName));
				}
				flag = false;
			}
			catch
			{
				flag = true;
			}
			return flag;
		}
        /// <summary>
        /// Builds "&lt;house file name without extension&gt;&lt;short
        /// code&gt;(&lt;callRpt[4]&gt;)". An unknown type gives an empty code; a name with no dot
        /// makes Substring(0, -1) throw.
        /// </summary>
        private string ReportFileName(List<string> callRpt, string filePath )
        {  
            string shortFileName = string.Empty;
            switch (callRpt[1])
            {
                case "ERSReport": shortFileName = "LBL"; break;
                case "HOISReport": shortFileName = "HOIS"; break;
                case "UPGReport": shortFileName = "RUR"; break;
                case "SRUReport": shortFileName = "SRUR"; break;
                default:
                    break;
            }
            string file = Path.GetFileName(filePath);
            // The length arithmetic reduces to Substring(0, LastIndexOf(".")), which strips only
            // the last extension.
            return file.Substring(0, file.Length - (file.Length - file.LastIndexOf("."))) + string.Format("{0}({1})", shortFileName, callRpt[4].ToString());
        }
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox frm = new AboutBox();
			frm.ShowInTaskbar = false;
			frm.ShowDialog();
		}
		private void houseFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			browseHouseFile();
		}
		private void housePictureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			browseHousePicture();
		}
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The culture codes must match the "fr-CA" test in languageFlagSet.
			ChangeCulture("en-CA");
		}

		private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeCulture("fr-CA");
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// After the dialog, even if it was cancelled, tries to preview a picture that shares the
		/// house file's base name. That updatePicture call has no try here.
		/// </summary>
		private void browseHouseFile()
		{
			OpenFileDialog dlgOpenFile = new OpenFileDialog();
            dlgOpenFile.Filter = "HOT2000 Files (*.h2k)|*.h2k|All files (*.*)|*.*";
			dlgOpenFile.InitialDirectory = Assembly.GetExecutingAssembly().Location;
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{

				try
				{
					txtHousePath.Text = dlgOpenFile.FileName;
				}
				catch
				{
					MessageBox.Show(string.Format(Resources.LabelsReports.errorFileRead), Resources.LabelsReports.errorDialogueName,
							 MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			
			//Try and Load the picture based on the house file name
			if (txtHousePath.Text.Trim().Length > 0) { 
				if ( System.IO.File.Exists(txtHousePath.Text.Trim()) ) {
					if (Path.GetExtension(txtHousePath.Text.Trim()).Length > 0)
					{
						// Replace changes every ".h2k" occurrence, and the extension checks
						// confirm the result really ends in .jpeg or .jpg; "HOUSE.H2K" fails them
						// because the comparison is case-sensitive. ".jpeg" is tried before
						// ".jpg".
						String JpegPath = txtHousePath.Text.Trim().Replace(H2K, JPEG);
						String JpgPath = txtHousePath.Text.Trim().Replace(H2K, JPG);
						if (File.Exists(JpegPath) && Path.GetExtension(JpegPath) == JPEG)
						{
							txtPicturePath.Text = JpegPath;
							updatePicture(txtPicturePath.Text);
						}
						else if (File.Exists(JpgPath) && Path.GetExtension(JpgPath) == JPG)
						{
							txtPicturePath.Text = JpgPath;
							updatePicture(txtPicturePath.Text);
						}
					}
				}
			}
		}
		private void browseHousePicture()
		{
			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			dlgOpenFile.Filter = "Picture (*.jpg;*.jpeg)|*.jpg;*.jpeg|All files (*.*)|*.*";
			dlgOpenFile.InitialDirectory = Assembly.GetExecutingAssembly().Location;
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				try
				{
					txtPicturePath.Text = dlgOpenFile.FileName;

					updatePicture(txtPicturePath.Text);
                    
                }
				catch
				{
					MessageBox.Show(string.Format(Resources.LabelsReports.errorFileRead), Resources.LabelsReports.errorDialogueName,
							 MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Reapplies component resources for the culture to top-level controls and one level of
		/// their children only.
		/// </summary>
		private void ChangeLanguage(string cultureCode)
		{
			foreach (Control oControl in Controls)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportGenerator));
				resources.ApplyResources(oControl, oControl.Name, new CultureInfo(cultureCode));
				foreach (Control oControl1 in oControl.Controls)
				{
					resources.ApplyResources(oControl1, oControl1.Name, new CultureInfo(cultureCode));
				}
			}
		}
		/// <summary>
		/// The thread culture is set first so that the Resources lookups below return the new
		/// language.
		/// </summary>
		private void ChangeCulture(string cultureCode)
		{
			CultureInfo culture = CultureInfo.GetCultureInfo(cultureCode);
			Thread.CurrentThread.CurrentUICulture = culture;

			// Reloads the catalog, which clears any current report selection, and restores
			// exclusive checks even though CheckOnClick can uncheck an item that was already
			// checked.
			languageFlagSet(cultureCode);
			try
			{
				ReportGeneratorWinApp.Properties.Settings.Default.Lang = cultureCode;
				ReportGeneratorWinApp.Properties.Settings.Default.Save();
			}

			catch
			{
			}

			txtExpireSoft.Text = Resources.LabelsReports.Soft_is_expired;
			SuspendLayout();
			this.Text = printable ? Resources.LabelsReports.ReportGenerator : Resources.LabelsReports.ReportGeneratorTraining;
			lblHouseFile.Text = Resources.LabelsReports.lblHouseFile;
			lblHousePicture.Text = Resources.LabelsReports.lblHousePicture;
			btnBrowsePicture.Text = Resources.LabelsReports.lblBrowse;
			btnBrowseH2k.Text = Resources.LabelsReports.lblBrowse;
			lblReportList.Text = Resources.LabelsReports.lblReportList;
			btnGenerateReports.Text = Resources.LabelsReports.btnGenerateReport;
			fileToolStripMenuItem.Text = Resources.LabelsReports.fileToolStripMenuItem;
			loadToolStripMenuItem.Text = Resources.LabelsReports.lblBrowse;
			houseFileToolStripMenuItem.Text = Resources.LabelsReports.lblHouseFile;
			housePictureToolStripMenuItem.Text = Resources.LabelsReports.lblHousePicture;
			languageToolStripMenuItem.Text = Resources.LabelsReports.languageToolStripMenuItem;
			englishToolStripMenuItem.Text = Resources.LabelsReports.englishToolStripMenuItem;
			frenchToolStripMenuItem.Text = Resources.LabelsReports.frenchToolStripMenuItem;
			exitToolStripMenuItem.Text = Resources.LabelsReports.exitToolStripMenuItem;
			helpToolStripMenuItem.Text = Resources.LabelsReports.helpToolStripMenuItem;
			aboutToolStripMenuItem.Text = Resources.LabelsReports.lblAbout;
			lblPicturePreview.Text = Resources.LabelsReports.lblPicturePreview;
			lblMessages.Text = Resources.LabelsReports.lblMessages;
			lvMessages.Columns[1].Text = Resources.LabelsReports.msgError;
			lvMessages.Columns[2].Text = Resources.LabelsReports.Description;
			ResumeLayout();
		}
		private void btnClose_Click(object sender, EventArgs e)
		{

			Close();
		}
		/// <summary>
		/// Clears RptList and Rpt before refilling them, so the counter keys restart at 1 and no
		/// duplicate-key error occurs on reload.
		/// </summary>
		private void languageFlagSet( string langCode) {
			if (langCode == "fr-CA")
			{
				englishToolStripMenuItem.Checked = false;
				frenchToolStripMenuItem.Checked = true;
			}
			else{
				frenchToolStripMenuItem.Checked = false;
				englishToolStripMenuItem.Checked = true;
			}

			int counter = 1;
			object rptObj = oReport.LoadReports();
			// An InvalidCastException here reaches the constructor's catch during startup.
			availableRpts = (Dictionary<int, object>)rptObj;
			//Show all available reports
			RptList.DisplayMember = "Name";
			RptList.ValueMember = "ID";
			RptList.SelectionMode = SelectionMode.MultiExtended;
			RptList.Items.Clear();
			Rpt.Clear();
			//Load the available reports
			foreach (KeyValuePair<int, object> category in availableRpts)
			{
				foreach (KeyValuePair<int, List<string>> rptByCategory in (Dictionary<int, List<string>>)availableRpts[category.Key])
				{
					// The list shows descriptor index 3 and carries the inner catalog key as its
					// ID, while Rpt is keyed by the running counter.
					RptList.Items.Add(new ReportList(rptByCategory.Key.ToString(), rptByCategory.Value[3]));
					Rpt.Add(counter++, rptByCategory.Value);
				}
			}
		}
		private void lvMessages_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Columns 0 and 1 are locked by cancelling; for column 2 the change continues after
			// NewWidth is first set to its current width.
			e.NewWidth = lvMessages.Columns[e.ColumnIndex].Width;
            if (e.ColumnIndex != 2)
			{
				e.Cancel = true;
				return;
			}
		}

		public void ShowProgressWindow()
		{
		}
		#endregion
	}
}

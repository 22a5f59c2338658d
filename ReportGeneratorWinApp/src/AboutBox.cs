/*
 * Builds a fixed-size About dialog, centred on its parent, whose label texts and title come from
 * the LabelsReports resources.
 */
using System;
using System.Windows.Forms;

namespace ReportGeneratorWinApp
{
	public class AboutBox : Form
	{
		#region "Controls"
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblCompany;
		/// <summary>
		/// Serves as both AcceptButton and CancelButton, so Enter or Escape presses it, and its
		/// Cancel DialogResult ends a ShowDialog call.
		/// </summary>
		private System.Windows.Forms.Button btnClose;
		#endregion

		public AboutBox()
		{
			InitializeComponent();
		}

		#region "Layout"
		private void InitializeComponent()
		{
			this.lblProductName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblCompany = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProductName
			// 
			this.lblProductName.AutoSize = true;
			this.lblProductName.Location = new System.Drawing.Point(12, 15);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Text = Resources.LabelsReports.ReportGenerator;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(12, 40);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Text = Resources.LabelsReports.lblVersion;
			// 
			// lblCopyright
			// 
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.Location = new System.Drawing.Point(12, 65);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Text = Resources.LabelsReports.lblCopyright;
			// 
			// lblCompany
			// 
			this.lblCompany.AutoSize = true;
			this.lblCompany.Location = new System.Drawing.Point(12, 90);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Text = Resources.LabelsReports.lblCompany;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(207, 120);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = Resources.LabelsReports.btnClose;
			// 
			// AboutBox
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(294, 155);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProductName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Resources.LabelsReports.lblAbout;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

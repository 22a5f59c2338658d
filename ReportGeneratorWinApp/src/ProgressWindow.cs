using System;
using System.Windows.Forms;

namespace ReportGeneratorWinApp
{
	/// <summary>
	/// Modal window shown while one report is generated on a worker thread.
	/// </summary>
	public class ProgressWindow : Form
	{
		#region "Controls"
		private System.Windows.Forms.Label lblProgressMessage;
		private System.Windows.Forms.Label lblReportName;
		private System.Windows.Forms.ProgressBar pbProgress;
		#endregion

		public ProgressWindow(string reportName)
		{
			InitializeComponent();
			lblReportName.Text = reportName;
			// The handle exists before the worker starts, so the worker's InvokeRequired is true
			// and its BeginInvoke(Close) waits in the queue even when it finishes before ShowDialog.
			CreateHandle();
		}

		#region "Layout"
		private void InitializeComponent()
		{
			this.lblProgressMessage = new System.Windows.Forms.Label();
			this.lblReportName = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblProgressMessage
			// 
			this.lblProgressMessage.AutoSize = true;
			this.lblProgressMessage.Location = new System.Drawing.Point(12, 12);
			this.lblProgressMessage.Name = "lblProgressMessage";
			this.lblProgressMessage.Text = Resources.LabelsReports.lblProgressMessage;
			// 
			// lblReportName
			// 
			this.lblReportName.AutoSize = true;
			this.lblReportName.Location = new System.Drawing.Point(12, 36);
			this.lblReportName.Name = "lblReportName";
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(15, 62);
			this.pbProgress.MarqueeAnimationSpeed = 30;
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(350, 20);
			// 
			// ProgressWindow
			// 
			this.ClientSize = new System.Drawing.Size(380, 100);
			this.Controls.Add(this.pbProgress);
			this.Controls.Add(this.lblReportName);
			this.Controls.Add(this.lblProgressMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Resources.LabelsReports.Generating_report;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Called from the worker thread; runs on the window's thread.
		/// </summary>
		public void SetIndeterminate(bool isIndeterminate)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action(delegate() { SetIndeterminate(isIndeterminate); }));
				return;
			}
			pbProgress.Style = isIndeterminate ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
		}
	}
}

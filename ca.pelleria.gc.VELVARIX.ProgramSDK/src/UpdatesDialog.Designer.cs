namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    partial class UpdatesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatesDialog));
            this.grpMessages = new System.Windows.Forms.GroupBox();
            this.richMessage = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.listUpdates = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCurrent = new System.Windows.Forms.ColumnHeader();
            this.colLatest = new System.Windows.Forms.ColumnHeader();
            this.grpUpdates = new System.Windows.Forms.GroupBox();
            this.linkDownload = new System.Windows.Forms.LinkLabel();
            this.lblLink = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.richNotes = new System.Windows.Forms.RichTextBox();
            this.chkCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.grpMessages.SuspendLayout();
            this.grpUpdates.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMessages
            // 
            this.grpMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMessages.Controls.Add(this.richMessage);
            this.grpMessages.Location = new System.Drawing.Point(12, 12);
            this.grpMessages.Name = "grpMessages";
            this.grpMessages.Size = new System.Drawing.Size(570, 145);
            this.grpMessages.TabIndex = 2;
            this.grpMessages.TabStop = false;
            this.grpMessages.Text = "Important Message";
            // 
            // richMessage
            // 
            this.richMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richMessage.Location = new System.Drawing.Point(6, 19);
            this.richMessage.Name = "richMessage";
            this.richMessage.ReadOnly = true;
            this.richMessage.Size = new System.Drawing.Size(558, 120);
            this.richMessage.TabIndex = 3;
            this.richMessage.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(507, 504);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listUpdates
            // 
            this.listUpdates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listUpdates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCurrent,
            this.colLatest});
            this.listUpdates.FullRowSelect = true;
            this.listUpdates.Location = new System.Drawing.Point(6, 19);
            this.listUpdates.MultiSelect = false;
            this.listUpdates.Name = "listUpdates";
            this.listUpdates.Size = new System.Drawing.Size(558, 120);
            this.listUpdates.TabIndex = 5;
            this.listUpdates.UseCompatibleStateImageBehavior = false;
            this.listUpdates.View = System.Windows.Forms.View.Details;
            this.listUpdates.SelectedIndexChanged += new System.EventHandler(this.listUpdates_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 300;
            // 
            // colCurrent
            // 
            this.colCurrent.Text = "Yours";
            this.colCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCurrent.Width = 125;
            // 
            // colLatest
            // 
            this.colLatest.Text = "Latest";
            this.colLatest.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colLatest.Width = 125;
            // 
            // grpUpdates
            // 
            this.grpUpdates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUpdates.Controls.Add(this.listUpdates);
            this.grpUpdates.Controls.Add(this.linkDownload);
            this.grpUpdates.Controls.Add(this.lblLink);
            this.grpUpdates.Controls.Add(this.lblNotes);
            this.grpUpdates.Controls.Add(this.richNotes);
            this.grpUpdates.Location = new System.Drawing.Point(12, 163);
            this.grpUpdates.Name = "grpUpdates";
            this.grpUpdates.Size = new System.Drawing.Size(570, 335);
            this.grpUpdates.TabIndex = 4;
            this.grpUpdates.TabStop = false;
            this.grpUpdates.Text = "Updates Available";
            // 
            // linkDownload
            // 
            this.linkDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkDownload.AutoSize = true;
            this.linkDownload.LinkColor = System.Drawing.Color.Blue;
            this.linkDownload.Location = new System.Drawing.Point(6, 315);
            this.linkDownload.Name = "linkDownload";
            this.linkDownload.Size = new System.Drawing.Size(384, 13);
            this.linkDownload.TabIndex = 7;
            this.linkDownload.TabStop = true;
            this.linkDownload.Text = "http://203.0.113.10/eng/software_tools/hot2000/egh_advisor_software.html";
            this.linkDownload.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownload_LinkClicked);
            // 
            // lblLink
            // 
            this.lblLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new System.Drawing.Point(6, 295);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(200, 13);
            this.lblLink.TabIndex = 9;
            this.lblLink.Text = "To download these updates, please visit:";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(6, 152);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(77, 13);
            this.lblNotes.TabIndex = 6;
            this.lblNotes.Text = "Release Notes";
            // 
            // richNotes
            // 
            this.richNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richNotes.Location = new System.Drawing.Point(6, 168);
            this.richNotes.Name = "richNotes";
            this.richNotes.ReadOnly = true;
            this.richNotes.Size = new System.Drawing.Size(558, 122);
            this.richNotes.TabIndex = 6;
            this.richNotes.Text = "";
            // 
            // chkCheckForUpdates
            // 
            this.chkCheckForUpdates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCheckForUpdates.AutoSize = true;
            this.chkCheckForUpdates.Checked = true;
            this.chkCheckForUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckForUpdates.Location = new System.Drawing.Point(12, 508);
            this.chkCheckForUpdates.Name = "chkCheckForUpdates";
            this.chkCheckForUpdates.Size = new System.Drawing.Size(160, 17);
            this.chkCheckForUpdates.TabIndex = 8;
            this.chkCheckForUpdates.Text = "Check for updates at startup";
            this.chkCheckForUpdates.UseVisualStyleBackColor = true;
            this.chkCheckForUpdates.Visible = false;
            // 
            // UpdatesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 537);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkCheckForUpdates);
            this.Controls.Add(this.grpUpdates);
            this.Controls.Add(this.grpMessages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(610, 560);
            this.Name = "UpdatesDialog";
            this.Text = "Updates Available";
            this.grpMessages.ResumeLayout(false);
            this.grpUpdates.ResumeLayout(false);
            this.grpUpdates.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMessages;
        private System.Windows.Forms.RichTextBox richMessage;
        private System.Windows.Forms.GroupBox grpUpdates;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.RichTextBox richNotes;
        private System.Windows.Forms.CheckBox chkCheckForUpdates;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.LinkLabel linkDownload;
        private System.Windows.Forms.Label lblLink;
        private System.Windows.Forms.ListView listUpdates;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colCurrent;
        private System.Windows.Forms.ColumnHeader colLatest;
    }
}

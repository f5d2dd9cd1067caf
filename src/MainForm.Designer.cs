namespace SetupBootstraper
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.licenseText = new System.Windows.Forms.RichTextBox();
            this.panelHeading = new System.Windows.Forms.Panel();
            this.screenComment = new System.Windows.Forms.TextBox();
            this.screenCaption = new System.Windows.Forms.Label();
            this.productPicture = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAction = new System.Windows.Forms.Button();
            this.attentionNote = new System.Windows.Forms.Label();
            this.actionComment = new System.Windows.Forms.TextBox();
            this.panelActions = new System.Windows.Forms.Panel();
            this.lblbottomLine = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.panelLicenseAgreement = new System.Windows.Forms.Panel();
            this.panelUninstall = new System.Windows.Forms.Panel();
            this.panelActionsResult = new System.Windows.Forms.Panel();
            this.checkRunProgram = new System.Windows.Forms.CheckBox();
            this.panelActionChoice = new System.Windows.Forms.Panel();
            this.radioRepare = new System.Windows.Forms.RadioButton();
            this.radioUninstall = new System.Windows.Forms.RadioButton();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelUpgrade = new System.Windows.Forms.Panel();
            this.textStopText = new System.Windows.Forms.TextBox();
            this.panelError = new System.Windows.Forms.Panel();
            this.labelWarning = new System.Windows.Forms.Label();
            this.pictureStop = new System.Windows.Forms.PictureBox();
            this.lblTopLine = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.pictureBoxExplanation = new System.Windows.Forms.TableLayoutPanel();
            this.panelUnistallUserFeedBack = new System.Windows.Forms.Panel();
            this.pbDescription = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panelHeading.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.panelLicenseAgreement.SuspendLayout();
            this.panelActionsResult.SuspendLayout();
            this.panelActionChoice.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.panelError.SuspendLayout();
            this.panel.SuspendLayout();
            this.pictureBoxExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // licenseText
            // 
            this.licenseText.Location = new System.Drawing.Point(12, 27);
            this.licenseText.Name = "licenseText";
            this.licenseText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.licenseText.Size = new System.Drawing.Size(471, 165);
            this.licenseText.TabIndex = 9;
            this.licenseText.Text = "";
            // 
            // panelHeading
            // 
            this.panelHeading.BackColor = System.Drawing.Color.White;
            this.panelHeading.Controls.Add(this.screenComment);
            this.panelHeading.Controls.Add(this.screenCaption);
            this.panelHeading.Controls.Add(this.productPicture);
            this.panelHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeading.Location = new System.Drawing.Point(0, 0);
            this.panelHeading.Name = "panelHeading";
            this.panelHeading.Size = new System.Drawing.Size(495, 60);
            this.panelHeading.TabIndex = 10;
            // 
            // screenComment
            // 
            this.screenComment.BackColor = System.Drawing.Color.White;
            this.screenComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.screenComment.Enabled = false;
            this.screenComment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.screenComment.ForeColor = System.Drawing.Color.Black;
            this.screenComment.Location = new System.Drawing.Point(89, 26);
            this.screenComment.Multiline = true;
            this.screenComment.Name = "screenComment";
            this.screenComment.Size = new System.Drawing.Size(354, 31);
            this.screenComment.TabIndex = 2;
            this.screenComment.Text = "not set";
            // 
            // screenCaption
            // 
            this.screenCaption.AutoSize = true;
            this.screenCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.screenCaption.Location = new System.Drawing.Point(71, 9);
            this.screenCaption.Name = "screenCaption";
            this.screenCaption.Size = new System.Drawing.Size(52, 14);
            this.screenCaption.TabIndex = 1;
            this.screenCaption.Text = "not set";
            // 
            // productPicture
            // 
            this.productPicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.productPicture.Image = global::SetupBootstraper.Properties.Resources.logo;
            this.productPicture.Location = new System.Drawing.Point(0, 0);
            this.productPicture.Name = "productPicture";
            this.productPicture.Size = new System.Drawing.Size(95, 60);
            this.productPicture.TabIndex = 0;
            this.productPicture.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(408, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = global::SetupBootstraper.Resources.UserMessages.CancelButtonText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAction
            // 
            this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction.Location = new System.Drawing.Point(327, 19);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(75, 23);
            this.btnAction.TabIndex = 12;
            this.btnAction.Text = "Install";
            this.btnAction.UseVisualStyleBackColor = true;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // attentionNote
            // 
            this.attentionNote.Location = new System.Drawing.Point(12, 5);
            this.attentionNote.Name = "attentionNote";
            this.attentionNote.Size = new System.Drawing.Size(471, 19);
            this.attentionNote.TabIndex = 13;
            this.attentionNote.Text = "not set";
            // 
            // actionComment
            // 
            this.actionComment.BackColor = System.Drawing.SystemColors.Control;
            this.actionComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.actionComment.Location = new System.Drawing.Point(12, 198);
            this.actionComment.Multiline = true;
            this.actionComment.Name = "actionComment";
            this.actionComment.Size = new System.Drawing.Size(471, 31);
            this.actionComment.TabIndex = 14;
            this.actionComment.Text = "If you accept the terms of the agreement, click I Agree to continue. You must acc" +
    "ept the agreement to install Office 365 Backup.";
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.lblbottomLine);
            this.panelActions.Controls.Add(this.labelVersion);
            this.panelActions.Controls.Add(this.btnCancel);
            this.panelActions.Controls.Add(this.btnAction);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 305);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(495, 54);
            this.panelActions.TabIndex = 16;
            // 
            // lblbottomLine
            // 
            this.lblbottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbottomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblbottomLine.Location = new System.Drawing.Point(0, 0);
            this.lblbottomLine.Name = "lblbottomLine";
            this.lblbottomLine.Size = new System.Drawing.Size(495, 2);
            this.lblbottomLine.TabIndex = 25;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Enabled = false;
            this.labelVersion.Location = new System.Drawing.Point(12, 22);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(150, 13);
            this.labelVersion.TabIndex = 16;
            this.labelVersion.Text = "Office 365 Backup v1.0.0.125";
            this.labelVersion.Visible = false;
            // 
            // panelLicenseAgreement
            // 
            this.panelLicenseAgreement.Controls.Add(this.licenseText);
            this.panelLicenseAgreement.Controls.Add(this.actionComment);
            this.panelLicenseAgreement.Controls.Add(this.attentionNote);
            this.panelLicenseAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLicenseAgreement.Location = new System.Drawing.Point(0, 0);
            this.panelLicenseAgreement.Name = "panelLicenseAgreement";
            this.panelLicenseAgreement.Size = new System.Drawing.Size(495, 243);
            this.panelLicenseAgreement.TabIndex = 17;
            // 
            // panelUninstall
            // 
            this.panelUninstall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUninstall.Location = this.panelLicenseAgreement.Location;
            this.panelUninstall.Name = "panelUninstall";
            this.panelUninstall.Size = this.panelLicenseAgreement.Size;
            this.panelUninstall.TabIndex = 18;
            // 
            // panelActionsResult
            // 
            this.panelActionsResult.Controls.Add(this.checkRunProgram);
            this.panelActionsResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActionsResult.Location = this.panelLicenseAgreement.Location;
            this.panelActionsResult.Name = "panelActionsResult";
            this.panelActionsResult.Size = this.panelLicenseAgreement.Size;
            this.panelActionsResult.TabIndex = 19;
            // 
            // checkRunProgram
            // 
            this.checkRunProgram.AutoSize = true;
            this.checkRunProgram.Checked = true;
            this.checkRunProgram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRunProgram.Location = new System.Drawing.Point(12, 219);
            this.checkRunProgram.Name = "checkRunProgram";
            this.checkRunProgram.Size = new System.Drawing.Size(189, 17);
            this.checkRunProgram.TabIndex = 0;
            this.checkRunProgram.Text = "Launch the PrivaLix Office 365 Backup";
            this.checkRunProgram.UseVisualStyleBackColor = true;
            // 
            // panelActionChoice
            // 
            this.panelActionChoice.Controls.Add(this.radioRepare);
            this.panelActionChoice.Controls.Add(this.radioUninstall);
            this.panelActionChoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActionChoice.Location = this.panelLicenseAgreement.Location;
            this.panelActionChoice.Name = "panelActionChoice";
            this.panelActionChoice.Size = this.panelLicenseAgreement.Size;
            this.panelActionChoice.TabIndex = 20;
            // 
            // radioRepare
            // 
            this.radioRepare.AutoSize = true;
            this.radioRepare.Location = new System.Drawing.Point(118, 122);
            this.radioRepare.Name = "radioRepare";
            this.radioRepare.Size = new System.Drawing.Size(60, 17);
            this.radioRepare.TabIndex = 1;
            this.radioRepare.TabStop = true;
            this.radioRepare.Text = "Repare";
            this.radioRepare.UseVisualStyleBackColor = true;
            this.radioRepare.Visible = false;
            this.radioRepare.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioUninstall
            // 
            this.radioUninstall.AutoSize = true;
            this.radioUninstall.Location = new System.Drawing.Point(117, 75);
            this.radioUninstall.Name = "radioUninstall";
            this.radioUninstall.Size = new System.Drawing.Size(65, 17);
            this.radioUninstall.TabIndex = 0;
            this.radioUninstall.TabStop = true;
            this.radioUninstall.Text = "Uninstall";
            this.radioUninstall.UseVisualStyleBackColor = true;
            this.radioUninstall.Visible = false;
            this.radioUninstall.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProgress.Location = this.panelLicenseAgreement.Location;
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = this.panelLicenseAgreement.Size;
            this.panelProgress.TabIndex = 21;
            this.panelProgress.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 219);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(471, 17);
            this.progressBar.TabIndex = 0;
            // 
            // panelUpgrade
            // 
            this.panelUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUpgrade.Location = this.panelLicenseAgreement.Location;
            this.panelUpgrade.Name = "panelUpgrade";
            this.panelUpgrade.Size = this.panelLicenseAgreement.Size;
            this.panelUpgrade.TabIndex = 22;
            // 
            // textStopText
            // 
            this.textStopText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textStopText.Location = new System.Drawing.Point(54, 106);
            this.textStopText.Multiline = true;
            this.textStopText.Name = "textStopText";
            this.textStopText.ReadOnly = true;
            this.textStopText.Size = new System.Drawing.Size(411, 30);
            this.textStopText.TabIndex = 1;
            this.textStopText.Text = "Another instace of the application PrivaLix Office 365 Backup is running. Please c" +
    "lose it and press Next to continue.";
            // 
            // panelError
            // 
            this.panelError.Controls.Add(this.labelWarning);
            this.panelError.Controls.Add(this.pictureStop);
            this.panelError.Controls.Add(this.textStopText);
            this.panelError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelError.Location = this.panelLicenseAgreement.Location;
            this.panelError.Name = "panelError";
            this.panelError.Size = this.panelLicenseAgreement.Size;
            this.panelError.TabIndex = 23;
            // 
            // labelWarning
            // 
            this.labelWarning.AutoSize = true;
            this.labelWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelWarning.Location = new System.Drawing.Point(92, 70);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(206, 13);
            this.labelWarning.TabIndex = 2;
            this.labelWarning.Text = "Can\'t proceed. Read details below:";
            // 
            // pictureStop
            // 
            this.pictureStop.BackColor = System.Drawing.Color.Transparent;
            this.pictureStop.Image = ((System.Drawing.Image)(resources.GetObject("pictureStop.Image")));
            this.pictureStop.Location = new System.Drawing.Point(54, 60);
            this.pictureStop.Name = "pictureStop";
            this.pictureStop.Size = new System.Drawing.Size(32, 32);
            this.pictureStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureStop.TabIndex = 0;
            this.pictureStop.TabStop = false;
            // 
            // lblTopLine
            // 
            this.lblTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopLine.Location = new System.Drawing.Point(0, 60);
            this.lblTopLine.Name = "lblTopLine";
            this.lblTopLine.Size = new System.Drawing.Size(495, 2);
            this.lblTopLine.TabIndex = 24;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.pictureBoxExplanation);
            this.panel.Controls.Add(this.panelUnistallUserFeedBack);
            this.panel.Controls.Add(this.panelActionsResult);
            this.panel.Controls.Add(this.panelError);
            this.panel.Controls.Add(this.panelProgress);
            this.panel.Controls.Add(this.panelLicenseAgreement);
            this.panel.Controls.Add(this.panelUpgrade);
            this.panel.Controls.Add(this.panelActionChoice);
            this.panel.Controls.Add(this.panelUninstall);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 62);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(495, 243);
            this.panel.TabIndex = 25;
            // 
            // pictureBoxExplanation
            // 
            this.pictureBoxExplanation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(167)))), ((int)(((byte)(205)))));
            this.pictureBoxExplanation.ColumnCount = 1;
            this.pictureBoxExplanation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pictureBoxExplanation.Controls.Add(this.pbDescription, 0, 1);
            this.pictureBoxExplanation.Controls.Add(this.pbLogo, 0, 0);
            this.pictureBoxExplanation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxExplanation.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxExplanation.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxExplanation.Name = "pictureBoxExplanation";
            this.pictureBoxExplanation.RowCount = 2;
            this.pictureBoxExplanation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pictureBoxExplanation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pictureBoxExplanation.Size = new System.Drawing.Size(495, 216);
            this.pictureBoxExplanation.TabIndex = 25;
            // 
            // panelUnistallUserFeedBack
            // 
            this.panelUnistallUserFeedBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUnistallUserFeedBack.Location = this.panelLicenseAgreement.Location;
            this.panelUnistallUserFeedBack.Name = "panelUnistallUserFeedBack";
            this.panelUnistallUserFeedBack.Size = this.panelLicenseAgreement.Size;
            this.panelUnistallUserFeedBack.TabIndex = 24;
            this.panelUnistallUserFeedBack.Visible = false;
            // 
            // pbDescription
            // 
            this.pbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(167)))), ((int)(((byte)(205)))));
            this.pbDescription.Image = global::SetupBootstraper.Properties.Resources.instalDescription;
            this.pbDescription.InitialImage = global::SetupBootstraper.Properties.Resources.instalDescription;
            this.pbDescription.Location = new System.Drawing.Point(74, 108);
            this.pbDescription.Margin = new System.Windows.Forms.Padding(0);
            this.pbDescription.Name = "pbDescription";
            this.pbDescription.Size = new System.Drawing.Size(421, 108);
            this.pbDescription.TabIndex = 3;
            this.pbDescription.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(167)))), ((int)(((byte)(205)))));
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbLogo.Image = global::SetupBootstraper.Properties.Resources.instalLogo;
            this.pbLogo.InitialImage = global::SetupBootstraper.Properties.Resources.instalLogo;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(495, 108);
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // MainForm
            // 
            this.AcceptButton = this.btnAction;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(495, 359);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.lblTopLine);
            this.Controls.Add(this.panelActions);
            this.Controls.Add(this.panelHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrivaLix Office 365 Backup Freeware Setup";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panelHeading.ResumeLayout(false);
            this.panelHeading.PerformLayout();
            this.panelActions.ResumeLayout(false);
            this.panelActions.PerformLayout();
            this.panelLicenseAgreement.ResumeLayout(false);
            this.panelLicenseAgreement.PerformLayout();
            this.panelActionsResult.ResumeLayout(false);
            this.panelActionsResult.PerformLayout();
            this.panelActionChoice.ResumeLayout(false);
            this.panelActionChoice.PerformLayout();
            this.panelProgress.ResumeLayout(false);
            this.panelError.ResumeLayout(false);
            this.panelError.PerformLayout();
            this.panel.ResumeLayout(false);
            this.pictureBoxExplanation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox licenseText;
        private System.Windows.Forms.Panel panelHeading;
        private System.Windows.Forms.TextBox screenComment;
        private System.Windows.Forms.Label screenCaption;
        private System.Windows.Forms.PictureBox productPicture;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.Label attentionNote;
        private System.Windows.Forms.TextBox actionComment;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Panel panelLicenseAgreement;
        private System.Windows.Forms.Panel panelUninstall;
        private System.Windows.Forms.Panel panelActionsResult;
        private System.Windows.Forms.Panel panelActionChoice;
        private System.Windows.Forms.RadioButton radioRepare;
        private System.Windows.Forms.RadioButton radioUninstall;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panelUpgrade;
        private System.Windows.Forms.Panel panelError;
        private System.Windows.Forms.Label lblTopLine;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label lblbottomLine;
        private System.Windows.Forms.CheckBox checkRunProgram;
        private System.Windows.Forms.PictureBox pictureStop;
        private System.Windows.Forms.TextBox textStopText;
        private System.Windows.Forms.Panel panelUnistallUserFeedBack;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.TableLayoutPanel pictureBoxExplanation;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.PictureBox pbDescription;
    }
}

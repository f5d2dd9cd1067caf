/*
 * Runs a WinForms setup wizard on top of a WiX bootstrapper application. The form owns the
 * controls, and a scenario object chosen after detection decides what each click of the action
 * button does next. Loading the form subscribes to detection and starts it. When detection
 * completes, the installed flag and the related-bundle information pick one of three scenarios,
 * which then steers the form through its internal Show, Set and Enable methods. Engine error,
 * progress and detection events arrive off the UI thread and are queued onto it with BeginInvoke.
 */
using System;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SetupBootstraper.Resources;
using SetupBootstraper.UISequences;

namespace SetupBootstraper
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Parameterless delegate type, so methods and lambdas can be passed to BeginInvoke, which
        /// takes a Delegate; inside this class it hides System.Action.
        /// </summary>
        private delegate void Action();

        #region ctors

        /// <summary>
        /// Builds only the controls; no bootstrapper application is attached, so no engine events
        /// are subscribed.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        public MainForm(CustomBootstrapperApplication p_bootstrapperApplication)
        {
            this.BootstrapperApplication = p_bootstrapperApplication;
            BootstrapperApplication.Log("GUI::InitializeComponent()");
            InitializeComponent();

            // Resizes the description picture box to the pixel size of its image, replacing the
            // designer size of 421 by 108.
            pbDescription.Size = pbDescription.Image.Size;
            BootstrapperApplication.Log("exiting ctor of MainForm");
        }

        #endregion ctors

        #region scenario

        /// <summary>
        /// Null until detection completes and a scenario is chosen; while it is null, errors are
        /// handled by the form and the action button closes the form.
        /// </summary>
        private SetupBootstraper.UISequences.Scenario m_scenario;

        #endregion

        #region particular scenario

        private LaunchAction m_plannedAction;
        /// <summary>
        /// Set only by radio_CheckedChanged; it stays at the enum's default value until a radio
        /// button becomes checked.
        /// </summary>
        internal LaunchAction PlannedAction
        {
            get { return m_plannedAction; }
        }

        private CustomBootstrapperApplication m_bootstrapperApplication;
        internal CustomBootstrapperApplication BootstrapperApplication
        {
            get
            {
                return m_bootstrapperApplication;
            }

            // May be assigned once; a second assignment throws, which also keeps the Error and
            // Progress handlers from being subscribed twice.
            private set
            {
                if (m_bootstrapperApplication != null)
                    throw new InvalidOperationException();

                this.m_bootstrapperApplication = value;

                BootstrapperApplication.Error += OnBootstrapperError;
                this.m_bootstrapperApplication.Progress += OnProgress;
            }
        }

        internal void SetActionButtonText(string p_text)
        {
            btnAction.Text = p_text;
        }

        internal void DisableActionButton()
        {
            btnAction.Enabled = false;
        }

        internal void EnableActionButton()
        {
            btnAction.Enabled = true;
        }
        #endregion scenarios
        #region results screen
        public void SetResultsText(string p_resultsText)
        {
        }

        public void ShowResultsCheckBox(string p_checkBoxCaption)
        {
            checkRunProgram.Text = p_checkBoxCaption;

            checkRunProgram.Visible = true;
        }

        /// <summary>
        /// Unchecks as well as hides, so ResultsCheckBoxChecked reads false afterwards even though
        /// the designer starts the box checked.
        /// </summary>
        public void HideResultCheckBox()
        {
            checkRunProgram.Checked = false;
            checkRunProgram.Visible = false;
        }

        #endregion results screen


        internal void SetSreenCaption(string p_screenCaptionText, string p_screenComment)
        {
            screenCaption.Text = p_screenCaptionText;
            screenComment.Text = p_screenComment;
        }

        internal void SetAttentionNote(string p_attentionText, bool p_visible)
        {
            attentionNote.Visible = p_visible;
            attentionNote.Text = p_attentionText;
        }


        private EventHandler ButtonActionUIClickHandler;

        /// <summary>
        /// Until a scenario exists, the action button simply closes the form; this is also what
        /// happens after ProcessError has shown the error screen.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            ButtonActionUIClickHandler = (p_sender, p_args) =>
            {
                this.Close();
            };

            // Subscribed and enabled before Detect is started, so the completion of this detection
            // is not missed.
            BootstrapperApplication.DetectComplete += OnDetectPackage;
            EnabledDetectionReaction = true;
            BootstrapperApplication.Engine.Detect();
            // Window title is the formatted caption followed by the bundle version in parentheses.
            this.Text =string.Format(UserMessages.MainWindowCaption,Consts.FullProductName) + " (" +  BootstrapperApplication.Version + ")";
            
        }

        private void OnBootstrapperError(Object p_sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs p_errorArgs)
        {
            // Once a scenario exists, this handler leaves the error to the rest of the flow and
            // changes no screen.
            if (m_scenario != null)
                return;

            Action errorInvoker = ProcessError;
            // Error arrives on an engine thread, and controls may only be touched on the UI
            // thread. Always queued: under Mono, InvokeRequired reads false while the form loads.
            this.BeginInvoke(errorInvoker);
        }

        private void ProcessError()
        {
            // No scenario yet: the detection completion that follows must not cover the error.
            EnabledDetectionReaction = false;
            this.HidePanels();
            this.ShowErrorPanel();
            this.HideCancelButton();
            SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);

            this.textStopText.Visible = true;
            this.textStopText.Text = "Error while installing: " + BootstrapperApplication.ErrorInfo.ErrorMessage;
        }

        /// <summary>
        /// Only logs and queues; the decision is made on the UI thread in OnDetectCompleteInvoked.
        /// </summary>
        private void OnDetectPackage(Object p_sender, DetectCompleteEventArgs p_args)
        {
            BootstrapperApplication.Log("MainForm.OnDetectPackageComplete Status=" + p_args.Status);
            BootstrapperApplication.Log("EnabledDetectionReaction=" + EnabledDetectionReaction);

            var invoker = new Action(OnDetectCompleteInvoked);
            this.BeginInvoke(invoker);
        }

        public bool EnabledDetectionReaction { get; set; }

        public bool ResultsCheckBoxChecked
        {
            get
            {
                return checkRunProgram.Checked;
            }
        }

        /// <summary>
        /// Chooses the scenario from two flags: not installed and no related bundle gives
        /// NotFinded; not installed with a related bundle gives InstalledRelated; installed and no
        /// related bundle gives Installed; installed with a related bundle throws
        /// NotSupportedException.
        /// </summary>
        private void OnDetectCompleteInvoked()
        {
            // False after ProcessError has run, because the error was queued before this call.
            if (EnabledDetectionReaction == false)
                return;

            if (!BootstrapperApplication.Installed && BootstrapperApplication.RelatedBundleInformation == null)
            {
                this.BootstrapperApplication.Log("scenario = NotFinded");
                m_scenario = new SetupBootstraper.UISequences.NotFinded(this, m_bootstrapperApplication);
            }
            else if (!BootstrapperApplication.Installed && BootstrapperApplication.RelatedBundleInformation != null)
            {
                this.BootstrapperApplication.Log("scenario = InstalledRelated");
                m_scenario = new SetupBootstraper.UISequences.InstalledRelated(this, m_bootstrapperApplication);
            }
            else if (BootstrapperApplication.Installed && BootstrapperApplication.RelatedBundleInformation == null)
            {
                this.BootstrapperApplication.Log("scenario = Installed");
                m_scenario = new SetupBootstraper.UISequences.Installed(this, m_bootstrapperApplication);
            }
            else
                throw new NotSupportedException("this installation scenario not supported");
        }




        #region common elements
        #region common panels

        /// <summary>
        /// All these panels are docked to fill the same parent and overlap, so every Show method
        /// below hides them all first, leaving exactly one panel visible.
        /// </summary>
        internal void HidePanels()
        {
            panelProgress.Hide();
            panelActionChoice.Hide();
            panelActionsResult.Hide();
            panelLicenseAgreement.Hide();
            panelUninstall.Hide();
            panelUpgrade.Hide();
            panelError.Hide();
            panelUnistallUserFeedBack.Hide();
            this.pictureBoxExplanation.Hide();
        }

        internal void ShowProgressPanel()
        {
            HidePanels();
            this.pictureBoxExplanation.Show();
            panelProgress.Show();
        }

        /// <summary>
        /// Progress, results, choice and upgrade screens also show the explanation images; the
        /// license and error screens do not.
        /// </summary>
        internal void ShowResultsPanel()
        {
            HidePanels();
            this.pictureBoxExplanation.Show();
            panelActionsResult.Show();
        }

        internal void ShowLicenseAgreementScreen()
        {
            BootstrapperApplication.Log("ShowingLicenseAgreementScreen");
            HidePanels();
            panelLicenseAgreement.Show();
            
            System.Reflection.Assembly thisExe = this.GetType().Assembly;
            // Reads the license from an embedded RTF resource; if it is missing, only the null
            // result is logged and the text box keeps whatever it held before.
            System.IO.Stream manifestResourceStream = thisExe.GetManifestResourceStream("SetupBootstraper.Resources.license.rtf");
            bool isNull = manifestResourceStream == null;
            BootstrapperApplication.Log("manifestResourceStream isNull =" + isNull);
            if (isNull == false)
            {
                licenseText.LoadFile(manifestResourceStream, RichTextBoxStreamType.RichText);
            }
        }
        #endregion common panels

        /// <summary>
        /// Runs plan and then apply one after the other, blocking on WaitCompleted after each; if
        /// planning leaves ErrorInfo set, apply is skipped. The log line uses the application's
        /// PlannedAction, not this form's.
        /// </summary>
        internal void PlanAndApply()
        {
            actionComment.Text += "planing " + m_bootstrapperApplication.PlannedAction.ToString() + Environment.NewLine;
            BootstrapperApplication.Plan();
            BootstrapperApplication.WaitCompleted();
            if (BootstrapperApplication.ErrorInfo != null)
                return;
            actionComment.Text += "Applying " + Environment.NewLine;
            // The form's window handle is passed to the engine as the parent window for the apply
            // step.
            BootstrapperApplication.Apply(this.Handle);
            BootstrapperApplication.WaitCompleted();
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            // CheckedChanged fires for the button being unchecked as well as for the one being
            // checked; only the newly checked one sets the action.
            if (!radio.Checked) return;
            SetActionButtonText(UserMessages.Default_ActionButtonText);

            if (radio == radioUninstall)
                m_plannedAction = LaunchAction.Uninstall;
            else if (radio == radioRepare)
                m_plannedAction = LaunchAction.Repair;
            else throw new NotImplementedException();
            btnAction.Enabled = true;
        }

        /// <summary>
        /// Also reached by Esc, because the designer makes this the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_bootstrapperApplication.FinalResult = Result.Cancel;
            Close();
        }

        private void btnAction_Click(object sender, EventArgs e)
        {
            if (m_scenario != null)
            {
                try
                {
                    m_scenario.NextStep();
                }
                catch (Exception ex)
                {
                    // A failing step is logged in full, but only its message is shown on the error
                    // panel, and Cancel is hidden so just the action button remains.
                    this.BootstrapperApplication.LogError(ex.ToString());
                    ShowErrorPanel(ex.Message);
                    HideCancelButton();
                }
            }
            else
                ButtonActionUIClickHandler(this, e);
        }

        public void DisableCancelButton()
        {
            btnCancel.Enabled = false;
        }
        #endregion

        protected void OnProgress(Object p_sender, ProgressEventArgs p_progressEventArgs)
        {
            // progressBar keeps the default 0 to 100 range, which matches a percentage. Values
            // outside it throw ArgumentOutOfRangeException. Progress arrives on the engine thread,
            // so the bar is set on the UI thread.
            Action progressInvoker = () => this.progressBar.Value = p_progressEventArgs.OverallPercentage;
            this.BeginInvoke(progressInvoker);
        }

        internal void ShowChoiceScreen()
        {
            HidePanels();
            panelActionChoice.Show();
            btnAction.Enabled = false;
            // Raises radio_CheckedChanged only if Uninstall was not already checked; that handler
            // plans Uninstall and re-enables the action button. If Uninstall was already checked,
            // no event fires and the button stays disabled.
            radioUninstall.Checked = true;
            this.pictureBoxExplanation.Visible = true;
        }

        internal void ShowUpgradePanel()
        {
            HidePanels();
            this.pictureBoxExplanation.Show();
            panelUpgrade.Show();
        }

        /// <summary>
        /// The error text is left unchanged; use the overload or SetErrorText to replace it.
        /// </summary>
        public void ShowErrorPanel()
        {
            HidePanels();
            panelError.Show();
        }

        /// <summary>
        /// Uses the form as owner and its title as caption, and returns OK or Cancel for the caller
        /// to act on.
        /// </summary>
        public DialogResult ShowMessageBox(string p_messageText)
        {
            return MessageBox.Show(this, p_messageText, this.Text, MessageBoxButtons.OKCancel);
        }

        /// <summary>
        /// Moves the action button into Cancel's place, so the one remaining button sits at the
        /// right edge; both buttons are anchored bottom-right.
        /// </summary>
        public void HideCancelButton()
        {
            btnCancel.Visible = false;
            btnAction.Left = btnCancel.Left;
            btnAction.Top = btnCancel.Top;
        }

        public void EnableCancelButton()
        {
            btnCancel.Enabled = true;
        }

        public void SetErrorText(string p_errorMessage)
        {
            this.textStopText.Text = p_errorMessage;
        }

        public void ShowErrorPanel(string p_attentionText)
        {
            ShowErrorPanel();
            textStopText.Text = p_attentionText;
        }


    }
}

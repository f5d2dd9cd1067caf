/*
 * Drives the first-install wizard, moving from a license screen through progress to a result
 * screen as NextStep is called. Accepting the license plans an Install, stores UNINSTALLER_PATH,
 * and runs UI.PlanAndApply. A non-null ErrorInfo afterwards shows an error with Retry that returns
 * to the license step; success shows the result with a check box. The last NextStep call starts
 * the installed program if the box is ticked, then closes the form.
 */
using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SetupBootstraper.Resources;

namespace SetupBootstraper.UISequences
{
    internal class NotFinded : Scenario
    {
        private Step m_currentStep;

        public NotFinded(MainForm p_form, CustomBootstrapperApplication p_bootstrapperApplication) : base(p_form, p_bootstrapperApplication)
        {
         

            UI.SetActionButtonText(UserMessages.LicenseScreen_ActionButtonText);
            string screenComment = string.Format(UserMessages.LicenseScreen_ScreenComment, Consts.FullProductName);
                              
            UI.SetSreenCaption(UserMessages.LicenseScreen_ScreenCaption, screenComment);
            UI.SetAttentionNote(UserMessages.LicenseScreen_AttentionNote, true);

            UI.ShowLicenseAgreementScreen();

            m_currentStep = Step.LicenseAgreement;
        }

        public override void NextStep()
        {
            // Formatted on every call, though only the install path below uses it.
            string screenComment = string.Format(UserMessages.ProgressScreen_Installation_ScreenComment, Consts.FullProductName);

            switch (m_currentStep)
            {
                case Step.LicenseAgreement:
                    break;
                // Reaching this step again only shows the result screen; it does not run the
                // install a second time.
                case Step.ActionProgress:
                    ShowActionResult();
                    return;
                case Step.ActionResult:
                    // The program is started before the form closes; an exception from
                    // LaunchInstalledProgram propagates and UI.Close is not reached.
                    StartApplicationIfRequsted();
                    UI.Close();
                    return;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            m_currentStep = Step.ActionProgress;
            UI.ShowProgressPanel();

            UI.SetSreenCaption(UserMessages.ActionProgressScreen_Installing_ScreenComment, screenComment);
            UI.SetAttentionNote(string.Empty, false);

            UI.SetActionButtonText(UserMessages.ProgressScreen_ActionButtonText);
            UI.DisableActionButton();

            BootstrapperApplication.SetPlannedAction(LaunchAction.Install);
            // UNINSTALLER_PATH is placed in the engine variables before planning, so the value is
            // already set when the engine plans and applies the install.
            BootstrapperApplication.SetUninstallerPath();

            UI.PlanAndApply();

            if (null != BootstrapperApplication.ErrorInfo)
            {
                UI.ShowErrorPanel();
                UI.EnableActionButton();

                UI.SetActionButtonText("Retry");
                UI.EnableCancelButton();
                // Returning to LicenseAgreement makes Retry run the whole install path again,
                // including the planned action and UNINSTALLER_PATH.
                m_currentStep = Step.LicenseAgreement;
                return;
            }
            
            UI.EnableActionButton();

            UI.SetSreenCaption(UserMessages.ProgressScreen_InstallationCompleted_ScreenCaption, UserMessages.ProgressScreen_InstallationCompleted_ScreenComment);
            UI.HideCancelButton();

            ShowActionResult();
        }

        private void ShowActionResult()
        {
            m_currentStep = Step.ActionResult;
            UI.ShowResultsPanel();
            string resultsTitle = string.Format(UserMessages.ResultScreen_Installation_ScreenCaption, Consts.FullProductName);
            UI.SetResultsText(resultsTitle);

            UI.SetSreenCaption(UserMessages.ProgressScreen_InstallationCompleted_ScreenCaption, resultsTitle);
          
            UI.ShowResultsCheckBox(string.Format(UserMessages.ResultsCheckText_RunProgram, Consts.FullProductName));
            UI.SetAttentionNote(string.Empty, false);

            UI.SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);
            UI.HideCancelButton();
        }

        public override void PreviousStep()
        {
            throw new NotSupportedException();
        }
        private enum Step
        {
            LicenseAgreement,
            ActionProgress,
            ActionResult
        }
    }
}

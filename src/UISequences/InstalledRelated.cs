/*
 * Drives the setup screens when a related bundle is already installed, using a three-step state
 * machine. The constructor reads the related bundle's operation. A minor update or major upgrade
 * plans an Install action and shows an upgrade confirmation. A downgrade, or any other operation,
 * goes straight to the result step with an error screen. Each NextStep call moves forward from
 * confirmation (blocked while the product is running) through progress, where the plan is applied,
 * to the result step, which calls StartApplicationIfRequsted and then closes the form; a failed
 * apply returns to confirmation so the action button retries.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SetupBootstraper.Resources;
using System;

namespace SetupBootstraper.UISequences
{
    /// <summary>
    /// This sequece deals with situation when we already have our product installed.
    /// In this case we just want to let user decide whether he wants to upgrade existing product.
    /// </summary>
    internal class InstalledRelated : Scenario
    {
		/// <summary>
		/// Steps in forward order; NextStep only moves forward, or back to OperationConfirmation
		/// after a failure.
		/// </summary>
		private enum Step
		{
            OperationConfirmation,
            ActionProgress,
            ActionResult
        }

        /// <summary>
        /// Chosen by the constructor and changed only by NextStep; ActionResult means the next
        /// NextStep call ends the sequence.
        /// </summary>
        private Step m_currentStep;

		public InstalledRelated(MainForm p_form, CustomBootstrapperApplication p_bootstrapperApplication)
			: base(p_form, p_bootstrapperApplication)
        {
            string screenCaption = string.Empty;
            string screenComment = string.Empty;

            // The related bundle's Operation alone picks the starting screen and step.
            BundleInformation relatedBundle = p_bootstrapperApplication.RelatedBundleInformation;
            switch (relatedBundle.Operation)
            {
                // Downgrade returns RelatedOperation.Downgrade (similar to MajorUpgrade).
                case RelatedOperation.Downgrade:
                    UI.SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);
                    screenCaption = UserMessages.ErrorScreen_ScreenCaption;
                    screenComment = UserMessages.ErrorScreen_ScreenComment;
                    m_currentStep = Step.ActionResult;
                    UI.ShowErrorPanel(UserMessages.ErrorScreen_Downgrade_BodyText);
                    UI.HideCancelButton();
                    UI.HideResultCheckBox();
                    break;
                // Regular upgrade needs to make sure about running product.
                case RelatedOperation.MinorUpdate:
                // Both kinds share one confirmation screen; the Install action is planned here,
                // before PlanAndApply runs in the progress step.
                case RelatedOperation.MajorUpgrade:
                    UI.SetActionButtonText(UserMessages.UpgradeScreen_ActionButtonText);
                    screenCaption = UserMessages.UpgradeScreen_ScreenCaption;
                    screenComment = string.Format(UserMessages.UpgradeScreen_ScreenComment, Consts.FullProductName);
                    BootstrapperApplication.SetPlannedAction(LaunchAction.Install);
                    m_currentStep = Step.OperationConfirmation;
                    UI.ShowUpgradePanel();
                    UI.SetAttentionNote(UserMessages.UpgradeScreen_AttentionNote, true);
                    break;

                // The nested switch separates known but unsupported operations from unrecognized
                // values; both start at ActionResult, so no install is attempted.
                default:
                    switch (relatedBundle.Operation)
                    {
                        case RelatedOperation.Remove:
                        case RelatedOperation.Install:
                        case RelatedOperation.Repair:
                            m_currentStep = Step.ActionResult;
                            UI.SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);
                            screenCaption = UserMessages.ErrorScreen_InvalidOperation_ScreenCaption;
                            screenComment = UserMessages.ErrorScreen_InvalidOperation_ScreenComment;
                            UI.SetAttentionNote(string.Empty, false);
                            UI.HideResultCheckBox();
                            UI.ShowErrorPanel();
                            break;

                        // For values outside the listed operations, only the button text, caption,
                        // comment and attention note are set here.
                        default:
                            m_currentStep = Step.ActionResult;
                            UI.SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);
                        screenCaption = UserMessages.ErrorScreen_UnrecognizedOperation_ScreenCaption;
                        screenComment = UserMessages.ErrorScreen_UnrecognizedOperation_ScreenComment;
                        UI.SetAttentionNote(string.Empty, false);
                        break;
                    }
                    break;
            }

            // Each branch only fills the two strings, so the caption is applied once for every
            // case.
            UI.SetSreenCaption(screenCaption, screenComment);
        }

        /// <summary>
        /// Advances one step per call; when confirmation succeeds, it calls itself to enter the
        /// progress step without a second call.
        /// </summary>
        public override void NextStep()
        {
            switch (m_currentStep)
            {
                case Step.OperationConfirmation:
                    // While the product is running, the error panel is shown and the step stays at
                    // confirmation, so a later call repeats this check.
                    if (BootstrapperApplication.IsProductRuning)
                    {
                        UI.ShowErrorPanel();
                        m_currentStep = Step.OperationConfirmation;
                    }
                    else
                    {
                        m_currentStep = Step.ActionProgress;
                        NextStep();
                    }
                    break;

                case Step.ActionProgress:
                    UI.ShowProgressPanel();
                    UI.DisableActionButton();
					UI.SetSreenCaption(UserMessages.ProgressScreen_Upgrading_ScreenCaption, UserMessages.ProgressScreen_Upgrading_ScreenComment);
                    // Minor updates skip this block and go directly to PlanAndApply; for a major
                    // upgrade, the uninstall, re-detection and uninstaller path refresh run in
                    // that order before applying.
                    if (BootstrapperApplication.RelatedBundleInformation.Operation == RelatedOperation.MajorUpgrade)
                    {
						// Prevent BA from getting into restart-retry loop caused by long CAs after major upgrade.
                        BootstrapperApplication.UninstallPreviousProduct();

                        // After we removed the previous version we need to let BA know that it got "Absent"
                        UI.EnabledDetectionReaction = false;
                        BootstrapperApplication.Engine.Detect();

                        // Upon detection of new version status we need to pick up the new uninstall keys:
                        BootstrapperApplication.SetUninstallerPath();
                    }
                    // ErrorInfo is read right after this call; any non-null value is treated as a
                    // failed upgrade.
                    UI.PlanAndApply();
                    if (BootstrapperApplication.ErrorInfo != null)
                    {
                        UI.ShowErrorPanel();
                        UI.SetActionButtonText("Retry");
                        UI.EnableActionButton();
                        UI.EnableCancelButton();
                        // Going back to OperationConfirmation makes the Retry press rerun the
                        // running-product check and then the whole progress step.
                        m_currentStep = Step.OperationConfirmation;
                    }
                    else
                    {
                        UI.SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);
                        string screenComment = string.Format(UserMessages.ResultScreen_Upgrading_ScreenComment, Consts.FullProductName);
                        UI.SetSreenCaption(UserMessages.ResultScreen_Upgrading_ScreenCaption, screenComment);
                        UI.EnableActionButton();
                        UI.ShowResultsPanel();
                        UI.ShowResultsCheckBox(string.Format(UserMessages.ResultsCheckText_RunProgram, Consts.FullProductName));
                        UI.DisableCancelButton();

						// We do not have a way to change cancel button text now, thereby we hide it completely.
                        UI.HideCancelButton();
                        // The next NextStep call runs the ActionResult branch.
                        m_currentStep = Step.ActionResult;
                    }
                    break;

                // Reached after a successful upgrade or from any error start state; either way,
                // this call ends the sequence.
                case Step.ActionResult:
                    StartApplicationIfRequsted();
                    UI.Close();
                    break;

                default:
                    // Reached only if m_currentStep holds a value outside the Step enum.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// This sequence offers no backward navigation, so every call throws.
        /// </summary>
        public override void PreviousStep()
        {
            throw new NotSupportedException();
        }
	}
}

/*
 * Drives the wizard shown when the product is already installed, advancing a private Step value on
 * each NextStep call. The first call refuses to continue while IsProductRuning is true; otherwise
 * it copies the action chosen on the form into the bootstrapper application and runs
 * UI.PlanAndApply. A non-null ErrorInfo afterwards switches to an error screen with Retry, and
 * success moves to the result screen, whose button closes the form.
 */
using SetupBootstraper.Resources;

namespace SetupBootstraper.UISequences
{
    internal class Installed : Scenario
    {
        private Step m_currentStep;

        public Installed(MainForm p_form, CustomBootstrapperApplication p_bootstrapperApplication) : base(p_form, p_bootstrapperApplication)
        {
            m_currentStep = Step.ChoosingAction;

            UI.SetActionButtonText(UserMessages.Default_ActionButtonText);
            UI.SetSreenCaption(UserMessages.Installed_Choice_action_ScreenCaption, UserMessages.Installed_Choice_action_ScreenComment);

            UI.SetAttentionNote(string.Empty, false);

            UI.ShowChoiceScreen();
        }

        public override void NextStep()
        {

            switch (m_currentStep)
            {
                case Step.ChoosingAction:      
                    // The error panel is shown and the step stays ChoosingAction, so the next
                    // button press checks again whether the product is running.
                    if (BootstrapperApplication.IsProductRuning)
                    {
                        UI.ShowErrorPanel();
                        m_currentStep = Step.ChoosingAction;
                        return;
                    }
                    break;
                // Executing falls through to the same action path as ChoosingAction.
                case Step.Executing:
                    break;
                case Step.ActionCompleted:
                    ShowActionResult();
                    return;
                case Step.ActionResult:
                    UI.Close();
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
            BootstrapperApplication.SetPlannedAction(UI.PlannedAction);
            // The step moves past the execution path before the long-running PlanAndApply, so a
            // later NextStep call with this step shows the result instead of starting the action
            // again.
            m_currentStep = Step.ActionCompleted;

            UI.SetSreenCaption(UserMessages.Executing_ScreenCaption, UserMessages.Executing_ScreenComment);
            UI.SetAttentionNote(string.Empty, false);

            UI.ShowProgressPanel();
            UI.DisableActionButton();

            UI.PlanAndApply();

            if (null != BootstrapperApplication.ErrorInfo)
            {
                UI.ShowErrorPanel();
                UI.EnableActionButton();

                UI.SetErrorText(BootstrapperApplication.ErrorInfo.ErrorMessage);

                UI.SetActionButtonText("Retry");
                UI.EnableCancelButton();
                // Going back to ChoosingAction makes Retry repeat the running-product check and
                // the whole plan and apply.
                m_currentStep = Step.ChoosingAction;
                return;
            }

            UI.EnableActionButton();

            ShowActionResult();
        }

        private void ShowActionResult()
        {
            m_currentStep = Step.ActionResult;

            UI.SetSreenCaption(UserMessages.ActionResult_ScreenCaption, UserMessages.ActionResult_ScreenComment);
            UI.SetAttentionNote(string.Empty, false);

            UI.DisableCancelButton();
            UI.ShowResultsPanel();
            UI.HideResultCheckBox();
            UI.SetActionButtonText(UserMessages.ResultScreen_ActionButtonText);
            UI.HideCancelButton();

        }

        public override void PreviousStep()
        {
            throw new System.NotSupportedException();
        }

        private enum Step
        {
            ChoosingAction,
            Executing,
            ActionCompleted,
            ActionResult
        }
    }
}

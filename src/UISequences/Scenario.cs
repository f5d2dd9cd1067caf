/*
 * Shared base for the UI wizards. It holds the form and the bootstrapper application they drive,
 * and leaves step navigation to each subclass.
 */
namespace SetupBootstraper.UISequences
{
    public abstract class Scenario
    {
        private readonly MainForm m_form;
        private readonly CustomBootstrapperApplication m_bootstrapperApplication;
        public abstract void NextStep();
        public abstract void PreviousStep();

        protected CustomBootstrapperApplication BootstrapperApplication { get { return m_bootstrapperApplication; } }
        protected MainForm UI { get { return m_form; } }

        protected Scenario(MainForm p_form, CustomBootstrapperApplication p_bootstrapperApplication)
        {
            m_form = p_form;
            m_bootstrapperApplication = p_bootstrapperApplication;
        }

        /// <summary>
        /// Exceptions from LaunchInstalledProgram are not caught here and reach the caller.
        /// </summary>
        protected void StartApplicationIfRequsted()
        {
            if (UI.ResultsCheckBoxChecked)
                BootstrapperApplication.LaunchInstalledProgram();
        }
    }
}

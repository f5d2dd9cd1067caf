/*
 * Hosts a WiX Burn bootstrapper application that either runs a silent uninstall or shows a Windows
 * Forms UI, then returns a result code to the engine through Engine.Quit. Engine callbacks store
 * their outcome in fields and signal one AutoResetEvent. WaitCompleted blocks on that event, so a
 * caller can start Plan or Apply and then wait for the matching completion. Plan and Apply clear
 * ErrorInfo first, so a non-null ErrorInfo after the wait means OnError fired during that step.
 * Detection fills Installed and RelatedBundleInformation, which the registry helpers use to find
 * the related product's uninstall entry.
 */
using System;
using System.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Application = System.Windows.Forms.Application;
using Command = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Command;
using Microsoft.Win32;
using ErrorEventArgs = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs;
using System.Diagnostics;

[assembly: BootstrapperApplication(typeof(SetupBootstraper.CustomBootstrapperApplication))]

namespace SetupBootstraper
{
    /// <summary>
    /// Copy of the fields reported for a related bundle, filled in OnDetectRelatedBundle.
    /// </summary>
    public class BundleInformation
    {
        public string BundleTag { get; set; }

        public RelatedOperation Operation { get; set; }
        public bool PerMachine { get; set; }
        public string ProductCode { get; set; }
    }

    public class CustomBootstrapperApplication : BootstrapperApplication
    {
        private const string ProductMutexName = @"{79AE56B8-AB22-45E1-B69B-EB66171D0026}";
        /// <summary>
        /// Starts unsignalled and resets after each successful wait, so each Set from
        /// OnPlanComplete or OnApplyComplete releases exactly one WaitCompleted.
        /// </summary>
        private readonly AutoResetEvent m_event;
        private LaunchAction m_plannedAction = LaunchAction.Unknown;
        /// <summary>
        /// Status from the last plan completion; the silent path quits with it when it is non-zero.
        /// </summary>
        private int m_plannedResult = 0;
        private Result m_applyResult;

        public BundleInformation RelatedBundleInformation { get; private set; }
        public bool Installed { get; private set; }


        public CustomBootstrapperApplication()
        {
            m_event = new AutoResetEvent(false);
        }



        /// <summary>
        /// Opening the named mutex succeeds only if some process has created it, which is taken as
        /// the product running; the handle is closed at once because only its existence matters.
        /// </summary>
        internal bool IsProductRuning
        {
            get
            {
                Mutex productMutex;
                try
                {
                    productMutex = Mutex.OpenExisting(ProductMutexName);
                }
                catch (WaitHandleCannotBeOpenedException)
                {
                    return false;
                }
                productMutex.Close();
                return true;
            }
        }

        internal LaunchAction PlannedAction { get { return m_plannedAction; } }

        /// <summary>
        /// Callers on the UI thread must keep the form responsive while the engine works, so the
        /// wait polls every 20 ms and processes pending window messages in between; without a
        /// message loop there is nothing to pump and a plain blocking wait is used.
        /// </summary>
        internal void WaitCompleted()
        {
            if (!Application.MessageLoop)
            {
                Log("No messageLoop, simple waiting");
                m_event.WaitOne();
            }
            else
            {
                Log("messageLoop, waiting in loop with calling ");
                while (!m_event.WaitOne(20))
                    Application.DoEvents();
            }

        }



        /// <summary>
        /// ErrorInfo is cleared before starting so that only errors raised by this plan are left in
        /// it afterwards.
        /// </summary>
        internal void Plan()
        {
            ErrorInfo = null;
            Engine.Plan(m_plannedAction);
        }

        internal void Apply(IntPtr p_hwndParent)
        {
            ErrorInfo = null;
            Engine.Apply(p_hwndParent);
        }

        internal void SetPlannedAction(LaunchAction p_plannedAction)
        {
            m_plannedAction = p_plannedAction;
        }




        internal string Version { get { return Engine.VersionVariables["WixBundleVersion"].ToString(); } }

        internal void SetUninstallerPath()
        {
            Log("Setting \"UNINSTALLER_PATH\"");
            string providerKey = Engine.StringVariables["WixBundleProviderKey"];
            ProcessModule currentModule = Process.GetCurrentProcess().MainModule;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(currentModule.FileName);
            Log("Original file name is: " + info.OriginalFilename);
            string localApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.
            LocalApplicationData);

            Engine.StringVariables["UNINSTALLER_PATH"] = string.Format("{0}\\{1}\\{2}\\{3}",
               localApplicationData,
               "Package Cache",
               providerKey,
               info.OriginalFilename);
        }

        /// <summary>
        /// A registry read failure is logged and rethrown, while a missing value is only logged and
        /// the method returns without starting anything.
        /// </summary>
        public void LaunchInstalledProgram()
        {
            object mainExecutable;
            try
            {
                mainExecutable = Registry.GetValue(Consts.ProgramRegKey, @"MainExecutable", null);

            }
            catch(Exception exc)
            {
                LogError("cant get value of regKey: " + Consts.ProgramRegKey);
                LogError("\t exception: " + exc);
                throw;
            }
         
            if (null == mainExecutable)
            {
                LogError("cant get value of regKey: " + Consts.ProgramRegKey);
                return;
            }

            var backuperPath = (string)mainExecutable;
            try
            {
                Log("starting application " + backuperPath);
       
                Utils.RunCommandLine(backuperPath, false);
            }
            catch(Exception exc)
            {
                LogError(exc.Message);
                throw;
            }
        }

        /// <summary>
        /// RelatedBundleInformation must already have been set by OnDetectRelatedBundle, because
        /// its ProductCode selects the uninstall registry key. If the QuietUninstallString value is
        /// missing, the failure is logged and nothing runs; if the command fails, the exception is
        /// logged and rethrown.
        /// </summary>
        public void UninstallPreviousProduct()
        {
            Log("unistalling related product");
            var prodCode = RelatedBundleInformation.ProductCode;
            string registryPath = Consts.CurrentUserUninstPath + @"\" + prodCode;
            object uninstallerPath = Registry.GetValue(registryPath, @"QuietUninstallString", null);
            if (null == uninstallerPath)
            {
                LogError("cant get value of regKey: " + registryPath);
                return;
            }

            var prodUninstallerPath = (string)uninstallerPath;
            try
            {
                int code = Utils.RunCommandLine(prodUninstallerPath, true);
                Log("unistalled, ExitCode = " + code);
            }
            catch (Exception exc)
            {
                LogError(exc.Message);
                throw;
            }
        }

        /// <summary>
        /// Uses the same uninstall key as UninstallPreviousProduct and returns DisplayName and
        /// DisplayVersion joined by a space, for example "Product 1.2". If either value is missing,
        /// it returns the fixed text "can't get version".
        /// </summary>
        public string GetPreviousVersionName()
        {
            var prodCode = RelatedBundleInformation.ProductCode;
            string registryPath = Consts.CurrentUserUninstPath + @"\" + prodCode;
            object displayName = Registry.GetValue(registryPath, @"DisplayName", null);
            object displayVersion = Registry.GetValue(registryPath, @"DisplayVersion", null);
            if ((null == displayName) || (null == displayVersion))
            {
                LogError("cant get value of regKey: " + registryPath);
                return "can't get version";
            }
            return (string)displayName + " " + (string)displayVersion;
        }

        /// <summary>
        /// Set by the UI before the form closes; if nothing assigns it, its default enum value is
        /// passed to Engine.Quit.
        /// </summary>
        internal Result FinalResult { get; set; }
        protected override void Run()
        {
            
            Log("Command.Display = " + Command.Display);
            Log("Command.Action = " + Command.Action);
            string[] commandLineArgs = Command.GetCommandLineArgs();
            Log("commandLineArgs: ");
            bool disbaledVisualStyles = false;
            bool compatibleTextRendering = false;
            // Arguments are compared after upper-casing both sides, so "CompatibleTextRendering"
            // and "compatibletextrendering" both match.
            if (null != commandLineArgs)
                foreach (var arg in commandLineArgs)
                {
                    Log("\t " + arg);
                    if (arg.ToUpper() == "disbaledVisualStyles".ToUpper())
                        disbaledVisualStyles = true;

                    if (arg.ToUpper() == "compatibleTextRendering".ToUpper())
                        compatibleTextRendering = true;
                }

            // Uninstall with no UI or with passive display skips the form entirely and drives the
            // engine from this thread.
            if ((Command.Action == LaunchAction.Uninstall) &&
                ((Command.Display == Display.None) ||
                 (Command.Display == Display.Passive)
                    ))
            {
                //tihs is silient uninstall
                
                Engine.Detect();

                Engine.Plan(Command.Action);
                // There is no message loop here, so WaitCompleted blocks until OnPlanComplete
                // stores m_plannedResult; a non-zero status ends the run before anything is
                // applied.
                WaitCompleted();
                if (m_plannedResult != 0)
                {
                    Engine.Quit(m_plannedResult);
                    return;
                }

                // IntPtr.Zero is passed because there is no parent window in silent mode.
                Engine.Apply(IntPtr.Zero);
                WaitCompleted();
                Engine.Quit((int)m_applyResult);
                return;
            }

            Log("starting GUI");

            if (!disbaledVisualStyles)
                Application.EnableVisualStyles();
            // These settings must come before the form is created, because Windows Forms rejects
            // changing text rendering after the first window exists.
            Application.SetCompatibleTextRenderingDefault(compatibleTextRendering);

            var form = new MainForm(this);

            // Blocks until the form closes, so FinalResult is read only after the UI has finished.
            Application.Run(form);


            Engine.Quit((int)FinalResult);
        }

        protected override void OnDetectBegin(DetectBeginEventArgs args)
        {
            Installed = args.Installed;
            base.OnDetectBegin(args);
        }

        protected override void OnPlanComplete(PlanCompleteEventArgs args)
        {
            // The status is stored before the event is set, so the waiting thread sees the new
            // value when it wakes.
            m_plannedResult = args.Status;
            m_event.Set();
            base.OnPlanComplete(args);
        }

        /// <summary>
        /// Each call replaces RelatedBundleInformation, so when several related bundles are
        /// reported, the last one is kept.
        /// </summary>
        protected override void OnDetectRelatedBundle(DetectRelatedBundleEventArgs args)
        {
            var  str = "\r\nOnDetectRelatedBundle, " +
                     "\r\n\t BundleTag=" + args.BundleTag +
                     "\r\n\t result=" + args.Result +
                   "\r\n\t Operation=" + args.Operation +
                 "\r\n\t PerMachine=" + args.PerMachine +
                    "\r\n\t ProductCode=" + args.ProductCode +
                     "\r\n\t RelationType=" + args.RelationType +
                       "\r\n\t Version=" + args.Version;
            Engine.Log(LogLevel.Standard, str);
            var bundleInformation = new BundleInformation();
            bundleInformation.BundleTag = args.BundleTag;
            bundleInformation.Operation = args.Operation;
            bundleInformation.PerMachine = args.PerMachine;
            bundleInformation.ProductCode = args.ProductCode;
            RelatedBundleInformation = bundleInformation;
            base.OnDetectRelatedBundle(args);
        }


        internal class StringArgs : EventArgs
        {
            public string String { get; private set; }


            public StringArgs(string p_string)
            {
                String = p_string;
            }
        }

        public ErrorEventArgs ErrorInfo { get; private set; }

        /// <summary>
        /// Keeps only the most recent error; Plan and Apply reset it to null before each run.
        /// </summary>
        protected override void OnError(ErrorEventArgs p_args)
        {
            ErrorInfo = p_args;
            base.OnError(p_args);
        }

        /// <summary>
        /// As in OnPlanComplete, the result is stored before the event is signalled so that Run
        /// reads the value for this apply.
        /// </summary>
        protected override void OnApplyComplete(ApplyCompleteEventArgs args)
        {
            m_applyResult = args.Result;
            m_event.Set();
            base.OnApplyComplete(args);
        }

        public void Log(string p_logLine)
        {
            Engine.Log(LogLevel.Standard, p_logLine);
        }

        public void LogError(string p_logLine)
        {
            Engine.Log(LogLevel.Error, p_logLine);
        }
    }
}

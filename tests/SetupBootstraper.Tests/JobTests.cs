/*
 * Runs each job of the application end to end: every test starts a BundleRun, whose arguments
 * stand for the machine (installed, related bundle, failure, version), then presses the window's
 * buttons and checks panels, control texts, the ordered engine log and the exit code. The side
 * effects outside the process are a registry key under HKEY_CURRENT_USER and a shell script that
 * leaves a .ran file when started. Tests that write registry values delete them again in finally
 * blocks, because the keys are shared between tests. BundleRun.cs turns off parallel test runs for
 * the same reason.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;
using SetupBootstraper.Resources;
using Xunit;

namespace SetupBootstraper.Tests
{
    /// <summary>One test a job of the application, hosted as Burn hosts it.</summary>
    public class JobTests
    {
        /// <summary>
        /// A fixed bundle id passed with -related. OldBundleKey is the uninstall key under
        /// Consts.CurrentUserUninstPath where the tests put the old bundle's values.
        /// </summary>
        internal const string OldBundle = "{6F1E0B9A-3C2D-4E5F-8A7B-9C0D1E2F3A4B}";
        internal static readonly string OldBundleKey = Consts.CurrentUserUninstPath + "\\" + OldBundle;

        /// <summary>The path of a full HKEY_CURRENT_USER key below Registry.CurrentUser.</summary>
        internal static string UserSubKey(string key)
        {
            // Precondition: key starts with "HKEY_CURRENT_USER\\", and only that prefix is cut
            // off, so "HKEY_CURRENT_USER\\Software\\A" gives "Software\\A".
            return key.Substring("HKEY_CURRENT_USER\\".Length);
        }

        internal static void DeleteKey(string key)
        {
            // The false argument means a missing key is no error, so cleanup can run even when a
            // test never created the key.
            Registry.CurrentUser.DeleteSubKeyTree(UserSubKey(key), false);
        }

        [Fact]
        public void FirstInstall_AcceptInstallsAndOkStartsTheProgram()
        {
            // An empty body means the script only records its arguments, so its .ran file existing
            // proves that it was started.
            string program = BundleRun.Script("");
            // The application reads MainExecutable from this key to find the program it starts
            // after installing.
            Registry.SetValue(Consts.ProgramRegKey, "MainExecutable", program);
            try
            {
                using (var run = new BundleRun())
                {
                    Assert.True(run.Visible("panelLicenseAgreement"));
                    Assert.Contains("placeholder for the licence agreement", run.Text("licenseText"));

                    run.Press();
                    // The quoted name matches the engine's "Setting string variable" line, so the
                    // UNINSTALLER_PATH variable must be set before Install is planned and applied.
                    run.AssertLogged("'UNINSTALLER_PATH'", "Plan begin, action: Install", "Apply begin");
                    Assert.True(run.Visible("panelActionsResult") && run.Visible("checkRunProgram"));

                    // On the result screen the action button is OK; with checkRunProgram shown it
                    // starts the program and quits with 0.
                    run.Press();
                    Assert.Equal(0, run.ExitCode);
                    // The script starts in its own process, so its .ran file is polled for up to
                    // 30 seconds rather than checked once.
                    BundleRun.WaitFor(() => File.Exists(BundleRun.Ran(program)) ? program : null);
                }
            }
            finally
            {
                DeleteKey(Consts.ProgramRegKey);
            }
        }

        [Fact]
        public void FailedInstall_ShowsRetryAndTheNextPressInstalls()
        {
            using (var run = new BundleRun("-fail", "apply", "disk full"))
            {
                run.Press();
                Assert.True(run.Visible("panelError"));
                Assert.Equal("Retry", run.Text("btnAction"));

                run.Press();
                // Splitting by the line gives one piece more than it has occurrences: two Install
                // plans split the log into 3 pieces, so 3 - 1 = 2 shows that Retry planned again.
                Assert.Equal(2, run.Log.Split(new[] { "Plan begin, action: Install" }, StringSplitOptions.None).Length - 1);
                Assert.True(run.Visible("panelActionsResult"));
            }
        }

        [Fact]
        public void Maintenance_UninstallsAndOkCloses()
        {
            // With -installed, detection reports the bundle as present, which leads to the
            // maintenance choice panel.
            using (var run = new BundleRun("-installed"))
            {
                Assert.True(run.Visible("panelActionChoice"));

                run.Press();
                run.AssertLogged("Plan begin, action: Uninstall", "Apply begin");
                Assert.True(run.Visible("panelActionsResult"));
                // After an uninstall the result screen offers no program to run.
                Assert.False(run.Visible("checkRunProgram"));

                run.Press();
                Assert.Equal(0, run.ExitCode);
            }
        }

        [Theory]
        [InlineData("MajorUpgrade", true)]
        [InlineData("MinorUpdate", false)]
        public void Upgrade_InstallsOverTheRelatedBundle(string operation, bool runsOldUninstaller)
        {
            // Because of the one-second sleep, the .ran file exists right after Press only if the
            // old uninstaller had already finished by then.
            string uninstaller = BundleRun.Script("sleep 1");
            // The old bundle's quiet uninstall command: the quoted script path followed by -quiet.
            Registry.SetValue(OldBundleKey, "QuietUninstallString", "\"" + uninstaller + "\" -quiet");
            try
            {
                using (var run = new BundleRun("-related", operation, OldBundle))
                {
                    Assert.True(run.Visible("panelUpgrade"));

                    run.Press();
                    Assert.Equal(runsOldUninstaller, File.Exists(BundleRun.Ran(uninstaller)));
                    string log = run.Log;
                    // IndexOf differs from LastIndexOf only when "Detect begin" occurs at least
                    // twice, so MajorUpgrade must detect again after the old uninstaller ran, and
                    // MinorUpdate detects once.
                    Assert.Equal(runsOldUninstaller, log.IndexOf("Detect begin") != log.LastIndexOf("Detect begin"));
                    run.AssertLogged("Plan begin, action: Install", "Apply begin");
                    Assert.Equal(UserMessages.ResultScreen_Upgrading_ScreenCaption, run.Text("screenCaption"));
                    Assert.True(run.Visible("panelActionsResult") && run.Visible("checkRunProgram"));
                }
            }
            finally
            {
                DeleteKey(OldBundleKey);
            }
        }

        /// <summary>
        /// Each related operation is paired with the resource name of its expected caption, which
        /// is looked up through UserMessages.ResourceManager.
        /// </summary>
        [Theory]
        [InlineData("Downgrade", "ErrorScreen_ScreenCaption")]
        [InlineData("Repair", "ErrorScreen_InvalidOperation_ScreenCaption")]
        [InlineData("None", "ErrorScreen_UnrecognizedOperation_ScreenCaption")]
        public void OtherRelatedOperations_ShowTheirErrorAndOkCloses(string operation, string caption)
        {
            using (var run = new BundleRun("-related", operation, OldBundle))
            {
                Assert.Equal(UserMessages.ResourceManager.GetString(caption), run.Text("screenCaption"));
                // Only Downgrade has a body text to check.
                if (operation == "Downgrade")
                    Assert.Equal(UserMessages.ErrorScreen_Downgrade_BodyText, run.Text("textStopText"));

                run.Press();
                Assert.Equal(0, run.ExitCode);
            }
        }

        [Theory]
        [InlineData("-quiet")]
        [InlineData("-passive")]
        public void SilentUninstall_RunsWithoutWindowAndQuitsWithTheApplyResult(string display)
        {
            // Silent uninstall: no window is opened, and the application plans, applies and quits
            // by itself, so ExitCode alone is awaited.
            using (var run = new BundleRun("-uninstall", display, "-installed"))
            {
                Assert.Equal((int)Result.None, run.ExitCode);
                Assert.Empty(Application.OpenForms);
                run.AssertLogged("Detect begin", "Plan begin, action: Uninstall", "Apply begin", "Quit, exit code: 0");
            }
        }

        [Fact]
        public void Cancel_QuitsWithCancel()
        {
            using (var run = new BundleRun())
            {
                // Reading Form waits for the window and its first screen, so CancelButton exists
                // before it is clicked.
                Assert.NotNull(run.Form);
                run.Cancel();
                Assert.Equal((int)Result.Cancel, run.ExitCode);
            }
        }

        [Fact]
        public void EngineErrorBeforeAScenario_ShowsTheMessage()
        {
            using (var run = new BundleRun("-fail", "detect", "no network"))
            {
                // The error panel is read only after the application has logged its own
                // detect-complete line; the message is shown with "Error while installing: " in
                // front.
                BundleRun.WaitFor(() => run.Log.Contains("MainForm.OnDetectPackageComplete") ? run : null);
                Assert.True(run.Visible("panelError"));
                Assert.False(run.Visible("panelLicenseAgreement"));
                Assert.Equal("Error while installing: no network", run.Text("textStopText"));
                run.Press();
                Assert.Equal(0, run.ExitCode);
                // A failed detection stops the run before any plan.
                Assert.DoesNotContain("Plan begin", run.Log);
            }
        }

        [Fact]
        public void Progress_BarHoldsTheEngineOverallPercentage()
        {
            // Controls touched off the UI thread throw, as under a debugger on Windows.
            Control.CheckForIllegalCrossThreadCalls = true;
            // CheckForIllegalCrossThreadCalls is a static setting for the whole process, so it is
            // reset here or it would affect the tests that run later.
            try
            {
                using (var run = new BundleRun())
                {
                    run.Press();
                    Assert.Equal(100, run.Read(f => ((ProgressBar)f.Controls.Find("progressBar", true)[0]).Value));
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void Switches_ReachRunAndTheWindowOpens()
        {
            // Arguments without - or / go to the application's command line, and the application
            // logs each one on a line of its own after "commandLineArgs:".
            using (var run = new BundleRun("disbaledVisualStyles", "compatibleTextRendering"))
            {
                Assert.True(run.Visible("panelLicenseAgreement"));
                run.AssertLogged("commandLineArgs:", "\t disbaledVisualStyles", "\t compatibleTextRendering");
            }
        }

        [Fact]
        public void Caption_CarriesTheBundleVersion()
        {
            using (var run = new BundleRun("-version", "2.3.4.5"))
            {
                // The -version setting replaces WixBundleVersion, and the window caption ends with
                // it in parentheses.
                Assert.EndsWith(" (2.3.4.5)", run.Read(f => f.Text));
            }
        }
    }
}

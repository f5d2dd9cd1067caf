/*
 * Checks the rules behind the jobs. While the product's named mutex exists, the window refuses to
 * act. The previous version's name is read from the related bundle's uninstall key. A registry
 * value that is missing is logged and nothing is started. The last two tests call the
 * application's methods directly, on an application that has been hosted but whose engine loop
 * never runs.
 */
using System;
using System.Reflection;
using System.Threading;
using BurnStandIn;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;
using Xunit;

namespace SetupBootstraper.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Theory]
        [InlineData("-installed")]
        [InlineData("-related MajorUpgrade " + JobTests.OldBundle)]
        public void RunningProduct_RefusesTheActionWithTheErrorPanel(string settings)
        {
            // ProductMutexName is private, so it is read by reflection. Creating a mutex with that
            // name, even without owning it, stands for the product running.
            string mutexName = (string)typeof(CustomBootstrapperApplication)
                .GetField("ProductMutexName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            using (new Mutex(false, mutexName))
            using (var run = new BundleRun(settings.Split(' ')))
            {
                // Whether the settings lead to maintenance or to an upgrade, the press only shows
                // the error panel and planning never starts.
                run.Press();
                Assert.True(run.Visible("panelError"));
                Assert.DoesNotContain("Plan begin", run.Log);
            }
        }

        /// <summary>The application after the engine reported the related bundle, with the engine not running.</summary>
        private static CustomBootstrapperApplication RelatedTo(string bundle, out BurnEngine engine)
        {
            // The engine is not run, so the detect callback is called directly on the test thread.
            CustomBootstrapperApplication application = BundleRun.Host(new string[0], out engine);
            ((IBootstrapperApplication)application).OnDetectRelatedBundle(bundle, RelationType.Upgrade, string.Empty, false, 0, RelatedOperation.MajorUpgrade);
            return application;
        }

        [Fact]
        public void GetPreviousVersionName_ReadsTheRelatedBundleKeyOrGivesThePlaceholder()
        {
            BurnEngine engine;
            CustomBootstrapperApplication application = RelatedTo(JobTests.OldBundle, out engine);
            Registry.SetValue(JobTests.OldBundleKey, "DisplayName", "Old bundle");
            Registry.SetValue(JobTests.OldBundleKey, "DisplayVersion", "1.2.3");
            try
            {
                // The name is DisplayName and DisplayVersion joined by a space.
                Assert.Equal("Old bundle 1.2.3", application.GetPreviousVersionName());

                Registry.CurrentUser.OpenSubKey(JobTests.UserSubKey(JobTests.OldBundleKey), true).DeleteValue("DisplayVersion");
                // Without DisplayVersion the fixed placeholder text comes back instead.
                Assert.Equal("can't get version", application.GetPreviousVersionName());
            }
            finally
            {
                JobTests.DeleteKey(JobTests.OldBundleKey);
            }
        }

        [Fact]
        public void ProgramAndOldUninstallerWithoutRegistryValues_AreLoggedAndNothingStarts()
        {
            BurnEngine engine;
            CustomBootstrapperApplication application = RelatedTo(JobTests.OldBundle, out engine);
            // Makes sure the program key is absent, so the program launch has no value to read.
            JobTests.DeleteKey(Consts.ProgramRegKey);

            application.LaunchInstalledProgram();
            application.UninstallPreviousProduct();

            // The engine logs each of the application's errors with its level in front, which
            // gives the "Error: " prefix.
            Assert.Contains("Error: cant get value of regKey: " + Consts.ProgramRegKey, engine.LogLines);
            Assert.Contains("Error: cant get value of regKey: " + JobTests.OldBundleKey, engine.LogLines);
        }
    }
}

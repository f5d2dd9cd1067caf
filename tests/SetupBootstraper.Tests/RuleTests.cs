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
        private const string OldBundle = "{0A1B2C3D-4E5F-6A7B-8C9D-0E1F2A3B4C5D}";
        private static readonly string OldBundleKey = Consts.CurrentUserUninstPath + "\\" + OldBundle;

        [Theory]
        [InlineData("-installed")]
        [InlineData("-related MajorUpgrade " + OldBundle)]
        public void RunningProduct_RefusesTheActionWithTheErrorPanel(string settings)
        {
            string mutexName = (string)typeof(CustomBootstrapperApplication)
                .GetField("ProductMutexName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            using (new Mutex(false, mutexName))
            using (var run = new BundleRun(settings.Split(' ')))
            {
                run.Press();
                Assert.True(run.Visible("panelError"));
                Assert.DoesNotContain("Plan begin", run.Log);
            }
        }

        /// <summary>The application after the engine reported the related bundle, with the engine not running.</summary>
        private static CustomBootstrapperApplication RelatedTo(string bundle, out BurnEngine engine)
        {
            Command command;
            engine = BurnEngine.FromArgs(new string[0], out command);
            var application = (CustomBootstrapperApplication)new BootstrapperApplicationFactory().Create(engine, ref command);
            ((IBootstrapperApplication)application).OnDetectRelatedBundle(bundle, RelationType.Upgrade, string.Empty, false, 0, RelatedOperation.MajorUpgrade);
            return application;
        }

        [Fact]
        public void GetPreviousVersionName_ReadsTheRelatedBundleKeyOrGivesThePlaceholder()
        {
            BurnEngine engine;
            CustomBootstrapperApplication application = RelatedTo(OldBundle, out engine);
            Registry.SetValue(OldBundleKey, "DisplayName", "Old bundle");
            Registry.SetValue(OldBundleKey, "DisplayVersion", "1.2.3");
            try
            {
                Assert.Equal("Old bundle 1.2.3", application.GetPreviousVersionName());

                Registry.CurrentUser.OpenSubKey(OldBundleKey.Substring("HKEY_CURRENT_USER\\".Length), true).DeleteValue("DisplayVersion");
                Assert.Equal("can't get version", application.GetPreviousVersionName());
            }
            finally
            {
                JobTests.DeleteKey(OldBundleKey);
            }
        }

        [Fact]
        public void ProgramAndOldUninstallerWithoutRegistryValues_AreLoggedAndNothingStarts()
        {
            BurnEngine engine;
            CustomBootstrapperApplication application = RelatedTo(OldBundle, out engine);
            JobTests.DeleteKey(Consts.ProgramRegKey);

            application.LaunchInstalledProgram();
            application.UninstallPreviousProduct();

            Assert.Contains("Error: cant get value of regKey: " + Consts.ProgramRegKey, engine.LogLines);
            Assert.Contains("Error: cant get value of regKey: " + OldBundleKey, engine.LogLines);
        }
    }
}

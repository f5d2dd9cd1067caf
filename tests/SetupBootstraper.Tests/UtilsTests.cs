using System.IO;
using Xunit;

namespace SetupBootstraper.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void ParseCommandLine_SplitsQuotedPathFromArguments()
        {
            Utils.ParseCommandLine("\"/opt/old setup/uninstall.sh\" -quiet -x", out string exe, out string args);
            Assert.Equal("/opt/old setup/uninstall.sh", exe);
            Assert.Equal(" -quiet -x", args);
        }

        [Fact]
        public void ParseCommandLine_KeepsAnUnquotedPathWithSpacesWhole()
        {
            Utils.ParseCommandLine("/opt/old setup/uninstall.sh", out string exe, out string args);
            Assert.Equal("/opt/old setup/uninstall.sh", exe);
            Assert.Equal(string.Empty, args);
        }

        [Fact]
        public void RunCommandLine_WaitsAndReturnsTheExitCode()
        {
            string script = BundleRun.Script("sleep 1\necho \"$@\" > \"$0.ran\"\nexit 3");
            Assert.Equal(3, Utils.RunCommandLine("\"" + script + "\" a b", true));
            Assert.Equal("a b\n", File.ReadAllText(BundleRun.Ran(script)));
        }
    }
}

/*
 * Checks how Utils splits a command line into executable and arguments, and that RunCommandLine
 * waits for the process and returns its exit code.
 */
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
            // Arguments keep the space that followed the closing quote.
            Assert.Equal(" -quiet -x", args);
        }

        [Theory]
        [InlineData("/opt/setup/uninstall.sh", "")]
        [InlineData("/opt/setup/uninstall.sh -quiet -x", " -quiet -x")]
        [InlineData("/opt/setup/uninstall.sh \"-log file\"", " \"-log file\"")]
        public void ParseCommandLine_EndsAnUnquotedPathAtTheFirstSpace(string commandLine, string arguments)
        {
            Utils.ParseCommandLine(commandLine, out string exe, out string args);
            Assert.Equal("/opt/setup/uninstall.sh", exe);
            Assert.Equal(arguments, args);
        }

        [Fact]
        public void RunCommandLine_WaitsAndReturnsTheExitCode()
        {
            // The one-second sleep before writing means exit code 3 plus the file prove the call
            // waited.
            string script = BundleRun.Script("sleep 1\necho \"$@\" > \"$0.ran\"\nexit 3");
            Assert.Equal(3, Utils.RunCommandLine("\"" + script + "\" a b", true));
            // echo writes both arguments joined by a space.
            Assert.Equal("a b\n", File.ReadAllText(BundleRun.Ran(script)));
        }
    }
}

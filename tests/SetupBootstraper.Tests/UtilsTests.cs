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
    }
}

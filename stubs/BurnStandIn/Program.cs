// Stand-in for Burn's host of a managed bootstrapper application (mbahost), see BurnEngine.cs: loads the
// application from its folder into an AppDomain configured by its BootstrapperCore.config, creates it
// through BootstrapperCore's own factory, and runs the engine until the application quits.
// Usage: BurnStandIn.exe <application folder> [Burn switches and settings] [application arguments]
using System;
using System.IO;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace BurnStandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args[0]);
            Command command;
            BurnEngine engine = BurnEngine.FromArgs(args.Skip(1).ToArray(), out command);

            var setup = new AppDomainSetup
            {
                ApplicationBase = folder,
                ConfigurationFile = Path.Combine(folder, "BootstrapperCore.config"),
            };
            AppDomain domain = AppDomain.CreateDomain("BootstrapperApplication", null, setup);
            var factory = (IBootstrapperApplicationFactory)domain.CreateInstanceAndUnwrap(
                typeof(BootstrapperApplicationFactory).Assembly.FullName, typeof(BootstrapperApplicationFactory).FullName);
            IBootstrapperApplication application = factory.Create(engine, ref command);

            Environment.Exit(engine.Run(application));
        }
    }
}

// Stand-in for the WiX Burn engine. Burn is native Windows code and cannot run here, so this plain
// engine does Burn's part towards a bootstrapper application and no more: it queues Detect, Plan, Apply
// and Quit and handles them in order on its own thread, calling the application back from there, keeps
// string and version variables, and writes the log. What Burn would find on a real machine (an installed
// bundle, a related bundle, a failure) comes from its command line. It installs nothing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace BurnStandIn
{
    public class BurnEngine : MarshalByRefObject, IBootstrapperEngine
    {
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_NOTFOUND = unchecked((int)0x80070490);
        private const int E_MOREDATA = unchecked((int)0x800700EA);

        private readonly BlockingCollection<Action> m_requests = new BlockingCollection<Action>();
        private readonly Dictionary<string, string> m_strings = new Dictionary<string, string>();
        private readonly Dictionary<string, long> m_versions = new Dictionary<string, long>();
        private IBootstrapperApplication m_application;
        private bool m_quit;
        private int m_exitCode;

        public bool Installed { get; private set; }
        public RelatedOperation? RelatedOperation { get; private set; }
        public string RelatedBundleId { get; private set; }
        public string DetectError { get; private set; }
        public string ApplyError { get; private set; }

        /// <summary>Every line logged, by the engine and by the application, in order.</summary>
        public List<string> LogLines { get; } = new List<string>();

        /// <summary>
        /// Reads Burn's switches (- or /): -uninstall, -repair, -quiet, -passive; and the settings that stand
        /// for the machine: -installed, -related &lt;RelatedOperation&gt; &lt;bundle id&gt;,
        /// -fail detect|apply &lt;message&gt;, -version &lt;x.y.z.w&gt;. Every other argument goes to the
        /// application's command line.
        /// </summary>
        public static BurnEngine FromArgs(string[] args, out Command command)
        {
            var engine = new BurnEngine();
            var action = LaunchAction.Install;
            var display = Display.Full;
            var applicationArgs = new List<string>();
            engine.m_strings["WixBundleProviderKey"] = "{3C7B3B8E-5F0B-4E4A-9D43-2B7A6C1E9F10}";
            engine.SetVersion("1.0.0.0");

            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i].Length > 1 && (args[i][0] == '-' || args[i][0] == '/') ? args[i].Substring(1).ToLowerInvariant() : null;
                switch (name)
                {
                    case "uninstall": action = LaunchAction.Uninstall; break;
                    case "repair": action = LaunchAction.Repair; break;
                    case "quiet": display = Display.None; break;
                    case "passive": display = Display.Passive; break;
                    case "installed": engine.Installed = true; break;
                    case "related":
                        engine.RelatedOperation = (RelatedOperation)Enum.Parse(typeof(RelatedOperation), args[++i], true);
                        engine.RelatedBundleId = args[++i];
                        break;
                    case "fail":
                        if (args[++i].ToLowerInvariant() == "detect")
                            engine.DetectError = args[++i];
                        else
                            engine.ApplyError = args[++i];
                        break;
                    case "version": engine.SetVersion(args[++i]); break;
                    default:
                        applicationArgs.Add(args[i].Contains(" ") ? "\"" + args[i] + "\"" : args[i]);
                        break;
                }
            }

            object boxed = new Command();
            SetField(boxed, "action", action);
            SetField(boxed, "display", display);
            SetField(boxed, "wzCommandLine", applicationArgs.Count == 0 ? null : string.Join(" ", applicationArgs));
            command = (Command)boxed;
            return engine;
        }

        private static void SetField(object command, string name, object value)
        {
            typeof(Command).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(command, value);
        }

        private void SetVersion(string version)
        {
            m_versions["WixBundleVersion"] = Engine.VersionToLong(new Version(version));
        }

        /// <summary>
        /// Burn's main loop: OnStartup, then the queued requests in order until Quit, then OnShutdown.
        /// Returns the exit code that the application passed to Quit.
        /// </summary>
        public int Run(IBootstrapperApplication application)
        {
            m_application = application;
            application.OnStartup();
            while (!m_quit)
                m_requests.Take()();
            application.OnShutdown();
            return m_exitCode;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private void Write(string line)
        {
            lock (LogLines)
                LogLines.Add(line);
            Console.WriteLine(line);
        }

        public void Log(LogLevel level, string wzMessage)
        {
            Write(level + ": " + wzMessage);
        }

        public void Detect(IntPtr hwndParent)
        {
            m_requests.Add(() =>
            {
                Write("Detect begin, installed: " + Installed);
                // The package count is fixed at 1 here; Burn passes the bundle's real number of
                // packages.
                m_application.OnDetectBegin(Installed, 1);
                if (RelatedOperation.HasValue)
                    m_application.OnDetectRelatedBundle(RelatedBundleId, RelationType.Upgrade, string.Empty, false, m_versions["WixBundleVersion"], RelatedOperation.Value);
                int status = DetectError == null ? S_OK : Fail(DetectError);
                m_application.OnDetectComplete(status);
            });
        }

        public void Plan(LaunchAction action)
        {
            m_requests.Add(() =>
            {
                Write("Plan begin, action: " + action);
                // Plan makes no per-package callbacks here, only begin and complete, while Burn
                // plans each package between them.
                m_application.OnPlanBegin(1);
                m_application.OnPlanComplete(S_OK);
            });
        }

        /// <summary>A failure set with -fail apply fails the first Apply only, so that a retry succeeds.</summary>
        public void Apply(IntPtr hwndParent)
        {
            m_requests.Add(() =>
            {
                Write("Apply begin");
                m_application.OnApplyBegin();
                // Apply installs nothing and sends only four progress steps, while Burn runs the
                // packages and reports their real progress.
                for (int percentage = 25; percentage <= 100; percentage += 25)
                    m_application.OnProgress(percentage, percentage);
                int status = S_OK;
                if (ApplyError != null)
                {
                    status = Fail(ApplyError);
                    ApplyError = null;
                }
                Write("Apply complete, result: 0x" + status.ToString("x8"));
                m_application.OnApplyComplete(status, ApplyRestart.None);
            });
        }

        private int Fail(string message)
        {
            Write("Error: " + message);
            m_application.OnError(ErrorType.Apply, null, 1603, message, 0, 0, new string[0], 0);
            return E_FAIL;
        }

        public void Quit(int dwExitCode)
        {
            m_requests.Add(() =>
            {
                Write("Quit, exit code: " + dwExitCode);
                m_exitCode = dwExitCode;
                m_quit = true;
            });
        }

        /// <summary>Burn's buffer protocol: a short buffer gets E_MOREDATA and the length it needs.</summary>
        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value;
            lock (m_strings)
                if (!m_strings.TryGetValue(wzVariable, out value))
                    return E_NOTFOUND;
            if (pcchValue <= value.Length)
            {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }
            Marshal.Copy((value + "\0").ToCharArray(), 0, wzValue, value.Length + 1);
            pcchValue = value.Length;
            return S_OK;
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            string value = wzValue == IntPtr.Zero ? null : Marshal.PtrToStringUni(wzValue);
            Write("Setting string variable '" + wzVariable + "' to value '" + value + "'");
            lock (m_strings)
                m_strings[wzVariable] = value;
        }

        public int GetVariableVersion(string wzVariable, out long pqwValue)
        {
            return m_versions.TryGetValue(wzVariable, out pqwValue) ? S_OK : E_NOTFOUND;
        }

        public void GetPackageCount(out int pcPackages) { throw new NotImplementedException(); }
        public int GetVariableNumeric(string wzVariable, out long pllValue) { throw new NotImplementedException(); }
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotImplementedException(); }
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotImplementedException(); }
        public void EvaluateCondition(string wzCondition, out bool pf) { throw new NotImplementedException(); }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { throw new NotImplementedException(); }
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { throw new NotImplementedException(); }
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { throw new NotImplementedException(); }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { throw new NotImplementedException(); }
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { throw new NotImplementedException(); }
        public void SetVariableNumeric(string wzVariable, long llValue) { throw new NotImplementedException(); }
        public void SetVariableVersion(string wzVariable, long qwValue) { throw new NotImplementedException(); }
        public void CloseSplashScreen() { throw new NotImplementedException(); }
        public int Elevate(IntPtr hwndParent) { throw new NotImplementedException(); }
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { throw new NotImplementedException(); }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BurnStandIn;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SetupBootstraper.Tests
{
    /// <summary>
    /// Hosts the application as Burn does, through BootstrapperCore's factory with the Burn stand-in's
    /// engine on a thread of its own, and drives its window from the test thread as a person would.
    /// </summary>
    internal sealed class BundleRun : IDisposable
    {
        public readonly BurnEngine Engine;
        public readonly CustomBootstrapperApplication Bootstrapper;
        private readonly Task<int> m_exit;
        private MainForm m_form;

        public BundleRun(params string[] args)
        {
            Bootstrapper = Host(args, out Engine);
            m_exit = Task.Factory.StartNew(() => Engine.Run(Bootstrapper), TaskCreationOptions.LongRunning);
        }

        /// <summary>The application as BootstrapperCore's factory creates it for the stand-in's engine.</summary>
        public static CustomBootstrapperApplication Host(string[] args, out BurnEngine engine)
        {
            Command command;
            engine = BurnEngine.FromArgs(args, out command);
            return (CustomBootstrapperApplication)new BootstrapperApplicationFactory().Create(engine, ref command);
        }

        public string Log
        {
            get { lock (Engine.LogLines) return string.Join("\n", Engine.LogLines); }
        }

        /// <summary>Asserts that the engine logged these lines, in this order.</summary>
        public void AssertLogged(params string[] lines)
        {
            string log = Log;
            int at = 0;
            foreach (string line in lines)
            {
                at = log.IndexOf(line, at, StringComparison.Ordinal);
                Assert.True(at >= 0, "not logged in order: " + line + "\n" + log);
            }
        }

        public int ExitCode
        {
            get
            {
                Assert.True(m_exit.Wait(30000), "the engine did not quit");
                return m_exit.Result;
            }
        }

        /// <summary>The window, once detection has chosen its screen or an error has shown its panel.</summary>
        public MainForm Form
        {
            get
            {
                if (m_form == null)
                {
                    m_form = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.IsHandleCreated));
                    WaitFor(() => Text("screenCaption") != "not set" || Text("textStopText").StartsWith("Error while") ? "shown" : null);
                }
                return m_form;
            }
        }

        /// <summary>Reads on the UI thread, after what is queued there: Mono's Invoke can run on the caller's thread.</summary>
        public T Read<T>(Func<MainForm, T> read)
        {
            IAsyncResult reading = Form.BeginInvoke(new Func<T>(() => read(m_form)));
            Assert.True(reading.AsyncWaitHandle.WaitOne(30000), "the window does not answer");
            return (T)m_form.EndInvoke(reading);
        }

        public string Text(string control)
        {
            return Read(f => f.Controls.Find(control, true)[0].Text);
        }

        public bool Visible(string control)
        {
            return Read(f => f.Controls.Find(control, true)[0].Visible);
        }

        /// <summary>Presses the action button (the form's AcceptButton).</summary>
        public void Press()
        {
            Read(f => { f.AcceptButton.PerformClick(); return 0; });
        }

        public void Cancel()
        {
            Read(f => { f.CancelButton.PerformClick(); return 0; });
        }

        public static T WaitFor<T>(Func<T> find) where T : class
        {
            for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 30000; Thread.Sleep(50))
            {
                try
                {
                    T found = find();
                    if (found != null)
                        return found;
                }
                catch (InvalidOperationException)
                {
                }
            }
            throw new TimeoutException();
        }

        /// <summary>A shell script in a new folder; its run writes its arguments to the file named by Ran.</summary>
        public static string Script(string body)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "program.sh");
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\necho \"$@\" > \"" + Ran(path) + "\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        public static string Ran(string script)
        {
            return script + ".ran";
        }

        public void Dispose()
        {
            if (!m_exit.IsCompleted)
                foreach (MainForm form in Application.OpenForms.OfType<MainForm>().ToList())
                    form.BeginInvoke(new Action(form.Close));
            m_exit.Wait(10000);
        }
    }
}

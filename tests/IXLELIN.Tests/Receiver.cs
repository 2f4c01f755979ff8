using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>
    /// The receiver stand-in (stubs/receiver) on a pty linked at /dev/ttyUSB9 (or RECEIVER_TEST_LINK), connected as the
    /// main window connects: a Runner whose Connect opens the line, in GPSmodule.Instance.module.
    /// The test run needs LD_PRELOAD=stubs/ptyfix/ptyfix.so (tests/run sets it).
    /// </summary>
    public sealed class Receiver : IDisposable
    {
        public static readonly string Link = Environment.GetEnvironmentVariable("RECEIVER_TEST_LINK") ?? "/dev/ttyUSB9";
        public readonly string FilesDir = Path.Combine(Path.GetTempPath(), "receiver-test-files" + Link.Replace('/', '-'));
        public readonly Runner Runner = new Runner();
        private readonly Process m_Process;

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "IXLELIN.csproj")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public Receiver()
        {
            if (Directory.Exists(FilesDir))
                Directory.Delete(FilesDir, true);
            m_Process = Process.Start(new ProcessStartInfo("python3",
                "stubs/receiver/receiver.py --link " + Link + " --files " + FilesDir)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.StartsWith("receiver ready", m_Process.StandardOutput.ReadLine());
            Assert.True(Runner.Connect(Link));
            GPSmodule.Instance.module.Add(new GPSmodule.Module { runner = Runner, m_strPort = Link });
        }

        /// <summary>Waits up to a few seconds for a condition the receive path sets.</summary>
        public static bool WaitFor(Func<bool> condition, int nMilliseconds = 5000)
        {
            for (int i = 0; i < nMilliseconds / 50 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        /// <summary>Runs the windows' messages (replies reach a form through Invoke) until the condition holds.</summary>
        public static bool Pump(Func<bool> condition, int nMilliseconds)
        {
            return WaitFor(() => { System.Windows.Forms.Application.DoEvents(); return condition(); }, nMilliseconds);
        }

        /// <summary>
        /// The main window the windows report to when they close, made once and shared by the tests, its command
        /// loop paused (a test that needs the queued queries lets it run).
        /// </summary>
        public static Form_Main_DockPanel MainWindow()
        {
            if (FormDataSingleton.Instance.form_Main_DockPanel == null)
                new Form_Main_DockPanel().PauseRunning();
            return FormDataSingleton.Instance.form_Main_DockPanel;
        }

        /// <summary>Stops ("STOP") or continues ("CONT") the stand-in, as a receiver that goes quiet and comes back.</summary>
        public void Signal(string strSignal) => Process.Start("kill", "-" + strSignal + " " + m_Process.Id).WaitForExit();

        public void Dispose()
        {
            GPSmodule.Instance.module.Clear();
            Runner.Disconnect();
            m_Process.Kill();
            m_Process.WaitForExit();
        }
    }

    [CollectionDefinition("Receiver")]
    public class ReceiverCollection : ICollectionFixture<Receiver> { }
}

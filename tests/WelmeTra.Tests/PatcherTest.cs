using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The patcher works in the current folder and the registry: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelmeTra.Tests
{
    /// <summary>
    /// Each test runs in a temporary folder that stands for the patcher's, against the patch server stand-in
    /// on the address of App.config, and leaves no process, folder or registry key behind.
    /// </summary>
    public abstract class PatcherTest : IDisposable
    {
        protected const string Version = "2.0", Zip = "LorvoNia-2.0.zip";
        protected static readonly string StandIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LorvoNiaNew.exe");
        static readonly string served = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "welmetra-served")).FullName;
        static readonly UpdateServer.PatchServer server = StartServer();
        static readonly BlockingCollection<Action> uiSteps = StartUiThread();

        protected readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "welmetra-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly string previousFolder = Environment.CurrentDirectory;
        protected readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        protected readonly List<string> boxes = new List<string>();

        protected PatcherTest()
        {
            Environment.CurrentDirectory = folder;
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\LorvoNia", false);
        }

        static UpdateServer.PatchServer StartServer()
        {
            // RestSharp encodes through System.Web, whose encoder, left to Mono to pick, swaps in a web configuration
            // that has no appSettings: every ServerControl made after the first request in a process would read none.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            // a failed test's download may still hold one of the two connections allowed by default
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            File.WriteAllText(Path.Combine(served, "config.json"),
                "{\"Version\":\"" + Version + "\",\"Notification\":\"\",\"DownloadUrl\":\"" + Zip + "\",\"IsActive\":true}");
            File.Delete(Path.Combine(served, Zip));
            using (var zip = ZipFile.Open(Path.Combine(served, Zip), ZipArchiveMode.Create))
                zip.CreateEntryFromFile(StandIn, "LorvoNiaNew.exe");
            var uri = new Uri(ConfigurationManager.AppSettings["apiUrl"]);
            var started = new UpdateServer.PatchServer(uri.GetLeftPart(UriPartial.Authority) + "/", served);
            started.Start();
            return started;
        }

        /// <summary>The registry and LorvoNia/ as an installed LorvoNia of that version leaves them.</summary>
        protected void Installed(string version, string exe = "old")
        {
            Registry.CurrentUser.CreateSubKey("SOFTWARE\\LorvoNia").SetValue("version", version);
            Directory.CreateDirectory("LorvoNia");
            if (exe != null)
                File.WriteAllText("LorvoNia/LorvoNiaNew.exe", exe);
        }

        /// <summary>
        /// Runs the steps on the one thread that all the tests' windows live on: Mono hands every WinForms
        /// callback (the downloads' among them) to the first thread that asked for them. Each message box
        /// that opens meanwhile goes into boxes and gets the next of answers; one with none left fails the test.
        /// </summary>
        protected void OnUiThread(Action steps)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                uiSteps.Add(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) => Answer(ref failure);
                    timer.Start();
                    try { steps(); }
                    catch (Exception e) { failure = failure ?? e; }
                    timer.Dispose();
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    // takes in the quit that a patcher's Application.Exit leaves, which would end the next message box at once
                    Application.DoEvents();
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        void Answer(ref Exception failure)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (box == null)
                return;
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            boxes.Add(text);
            if (answers.Count == 0)
                failure = failure ?? new Exception("message box left unanswered: " + text);
            box.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.Cancel;
        }

        static BlockingCollection<Action> StartUiThread()
        {
            var queue = new BlockingCollection<Action>();
            var thread = new Thread(() => { foreach (Action steps in queue.GetConsumingEnumerable()) steps(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        /// <summary>Opens the main window as Program does: its Load runs the job (after changes to its ServerControl, if any).</summary>
        protected static welmeTra Open(Action<ServerControl> change = null)
        {
            var form = new welmeTra();
            change?.Invoke(Field<ServerControl>(form, "server"));
            form.Show();
            return form;
        }

        protected static T Field<T>(welmeTra form, string name)
        {
            return (T)typeof(welmeTra).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected static string InstalledVersion()
        {
            return Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia")?.GetValue("version")?.ToString();
        }

        protected static void PumpUntil(Func<bool> done, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            do
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            } while (!done());
        }

        /// <summary>Starts a native process (a copy of sleep) whose file has that name, as a running program of that name.</summary>
        protected Process Native(string name)
        {
            string file = Path.Combine(folder, "native", Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy("/bin/sleep", file);
            return Process.Start(new ProcessStartInfo(file, "60") { UseShellExecute = false });
        }

        [DllImport("libc", SetLastError = true)]
        static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>The other processes of this machine: id, command line and the folder each runs in.</summary>
        static IEnumerable<Tuple<int, string, string>> Processes()
        {
            int self = Process.GetCurrentProcess().Id;
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                var buffer = new byte[4096];
                int pid, length;
                if (!int.TryParse(Path.GetFileName(dir), out pid) || pid == self || (length = readlink(dir + "/cwd", buffer, buffer.Length)) < 0)
                    continue;
                string cmdline;
                try { cmdline = File.ReadAllText(dir + "/cmdline").Replace('\0', ' '); }
                catch (IOException) { continue; }
                yield return Tuple.Create(pid, cmdline, Encoding.UTF8.GetString(buffer, 0, length));
            }
        }

        /// <summary>Whether a process started from that file runs in that folder.</summary>
        protected static bool StartedIn(string file, string where)
        {
            return Processes().Any(p => p.Item2.Contains(file) && p.Item3 == where);
        }

        /// <summary>Stops what the test started: every other process that runs in its folder.</summary>
        protected void StopStarted()
        {
            foreach (var process in Processes().Where(p => p.Item3.StartsWith(folder)))
                try { Process.GetProcessById(process.Item1).Kill(); } catch (Exception) { }
        }

        public void Dispose()
        {
            StopStarted();
            Environment.CurrentDirectory = previousFolder;
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\LorvoNia", false);
            Directory.Delete(folder, true);
        }
    }
}

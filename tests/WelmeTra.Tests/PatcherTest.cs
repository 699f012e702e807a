using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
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

        protected readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "welmetra-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly string previousFolder = Environment.CurrentDirectory;

        protected PatcherTest()
        {
            Environment.CurrentDirectory = folder;
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\LorvoNia", false);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        static UpdateServer.PatchServer StartServer()
        {
            // RestSharp encodes through System.Web, whose encoder, left to Mono to pick, swaps in a web configuration
            // that has no appSettings: every ServerControl made after the first request in a process would read none.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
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

        /// <summary>Opens the main window as Program does: its Load runs the job.</summary>
        protected static welmeTra Open()
        {
            var form = new welmeTra();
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
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers each message box that opens with the result, and collects their texts.</summary>
        protected static List<string> Answer(DialogResult result)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return texts;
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

        /// <summary>The folder that a process started from that file runs in, or null while none runs.</summary>
        protected static string StartedIn(string file)
        {
            return Processes().Where(p => p.Item2.Contains(file)).Select(p => p.Item3).FirstOrDefault();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            foreach (var process in Processes().Where(p => p.Item3.StartsWith(folder)))
                try { Process.GetProcessById(process.Item1).Kill(); } catch (Exception) { }
            Environment.CurrentDirectory = previousFolder;
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\LorvoNia", false);
            Thread.Sleep(200);
            Directory.Delete(folder, true);
        }
    }
}

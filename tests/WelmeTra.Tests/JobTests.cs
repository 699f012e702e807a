using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WelmeTra.Tests
{
    public class JobTests : PatcherTest
    {
        [Fact]
        public void OpeningShowsTheWindowWithTheServedVersion()
        {
            OnUiThread(() =>
            {
                // The stored version equals the served one, so the job has nothing to download.
                Installed(Version);

                var form = Open();

                Assert.Equal(new Size(552, 400), form.Size);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal("LorvoNia versiyon - " + Version, Field<Label>(form, "versionLabel").Text);

                // a server that answers with an error status is named as such, and nothing is touched
                answers.Enqueue(DialogResult.OK);
                Open(server => server.apiUrl += "-missing");
                Assert.Contains("Sunucuya bağlanılamadı.", boxes);
                Assert.Equal(Version, InstalledVersion());
            });
        }

        [Fact]
        public void OnlyOnePatcherAtATime()
        {
            OnUiThread(() =>
            {
                Installed("1.0");
                // the test host is not named WelmeTra: one process stands for this patcher, the other for a second one
                Native("WelmeTra");
                // Two processes of this name make the patcher see another instance besides itself.
                Native("WelmeTra");
                answers.Enqueue(DialogResult.OK);

                Open();

                Assert.Contains("Aynı anda sadece 1 patcher açabilirsiniz.", boxes);
                // The file still holds the text Installed wrote, so no download took place.
                Assert.Equal("old", File.ReadAllText("LorvoNia/LorvoNiaNew.exe"));
            });
        }

        [Fact]
        public void RunningLorvoNiaIsLeftAloneOnNoAndClosedOnYes()
        {
            // Started outside both steps so the same process is seen by each; Dispose stops it if
            // it is still running.
            var lorvoNia = Native("LorvoNiaNew");
            OnUiThread(() =>
            {
                Installed("1.0");
                // No answers the first box and OK the next one, which announces that WelmeTra is
                // closing.
                answers.Enqueue(DialogResult.No);
                answers.Enqueue(DialogResult.OK);

                Open();

                Assert.Contains("Programı aynı anda sadece 1 kez açabilirsiniz. WelmeTra kapanıyor.", boxes);
                Assert.False(lorvoNia.HasExited);
                Assert.Equal("old", File.ReadAllText("LorvoNia/LorvoNiaNew.exe"));
            });
            OnUiThread(() =>
            {
                Installed(Version);
                // With the version current, Yes must end the running LorvoNiaNew, which gets up to
                // 5000 ms to exit.
                answers.Enqueue(DialogResult.Yes);

                Open();

                Assert.True(lorvoNia.WaitForExit(5000));
            });
        }

        [Fact]
        public void FirstInstallDownloadsExtractsKeepsTheDataAndStartsLorvoNia()
        {
            OnUiThread(() =>
            {
                // With no registry key and no LorvoNia folder this is a first install, and the
                // data file in the patcher folder must end up inside LorvoNia.
                File.WriteAllText("data.sqlite", "data");

                var form = Open();
                // Waits up to 30 seconds until LorvoNiaNew.exe runs with LorvoNia as its working
                // folder, the last step of the job.
                PumpUntil(() => StartedIn("LorvoNiaNew.exe", Path.Combine(folder, "LorvoNia")));

                Assert.Equal("Bitti", Field<Label>(form, "percentLabel").Text);
                // The extracted file must match the one packed into the served zip byte for byte,
                // and the zip itself must be gone.
                Assert.Equal(File.ReadAllBytes(StandIn), File.ReadAllBytes("LorvoNia/LorvoNiaNew.exe"));
                Assert.Equal("data", File.ReadAllText("LorvoNia/data.sqlite"));
                Assert.False(File.Exists("data.sqlite"));
                Assert.False(File.Exists("LorvoNia/" + Zip));
                Assert.Equal(Version, InstalledVersion());
            });
        }

        [Fact]
        public void InstallWhoseDownloadFailsSaysSoAndKeepsTheData()
        {
            OnUiThread(() =>
            {
                Directory.CreateDirectory("LorvoNia");
                File.WriteAllText("LorvoNia/data.sqlite", "data");
                answers.Enqueue(DialogResult.OK);

                // The changed download folder makes the download fail while the config request
                // still succeeds.
                var form = Open(server => server.apiDownloadFolder += "missing-");
                // The failure is reported in a box, so waiting for the first one is waiting for
                // the job to give up.
                PumpUntil(() => boxes.Count > 0);

                Assert.Equal("LorvoNia indirilemedi.", boxes[0]);
                Assert.NotEqual("Bitti", Field<Label>(form, "percentLabel").Text);
                Assert.Equal("data", File.ReadAllText("LorvoNia/data.sqlite"));
                Assert.False(File.Exists("data.sqlite"));
                Assert.False(File.Exists("LorvoNia/" + Zip));
            });
        }

        [Fact]
        public void UpdateReplacesLorvoNiaKeepsTheHotelsAndStoresTheVersion()
        {
            OnUiThread(() =>
            {
                Installed("1.0");
                File.WriteAllText("LorvoNia/hotels.sqlite", "hotels");

                Open();
                // The job is done once the version is stored and the zip deleted.
                PumpUntil(() => InstalledVersion() == Version && !File.Exists("LorvoNia/" + Zip));

                Assert.Equal(File.ReadAllBytes(StandIn), File.ReadAllBytes("LorvoNia/LorvoNiaNew.exe"));
                Assert.Equal("hotels", File.ReadAllText("LorvoNia/hotels.sqlite"));
            });
        }

        [Fact]
        public void UpToDateShowsItsPanelAndDownloadsNothing()
        {
            OnUiThread(() =>
            {
                Installed(Version);

                var form = Open();
                // Nothing signals that no download starts, so the window gets one second of
                // message pumping before the files are checked.
                var until = DateTime.Now.AddSeconds(1);
                PumpUntil(() => DateTime.Now > until);

                // The up-to-date panel takes the setup panel's place while the setup panel is
                // hidden.
                Assert.Equal(Field<Control>(form, "setupPanel").Location, Field<Control>(form, "guncelPanel").Location);
                Assert.False(Field<Control>(form, "setupPanel").Visible);
                Assert.Equal("old", File.ReadAllText("LorvoNia/LorvoNiaNew.exe"));
            });
        }

        [Fact]
        public void MissingLorvoNiaIsRepaired()
        {
            OnUiThread(() =>
            {
                // The version is current but the executable is missing, which must still start a
                // download.
                Installed(Version, exe: null);

                var form = Open();
                Assert.Equal("LorvoNia Onarılıyor.", Field<Label>(form, "updateVersionLabel").Text);
                PumpUntil(() => File.Exists("LorvoNia/LorvoNiaNew.exe") && !File.Exists("LorvoNia/" + Zip));

                Assert.Equal(File.ReadAllBytes(StandIn), File.ReadAllBytes("LorvoNia/LorvoNiaNew.exe"));
            });
        }

        [Fact]
        public void StartButtonStartsLorvoNiaOrRepairsItWhenMissing()
        {
            // Runs on the test thread, in the test folder, with a real runnable executable so the
            // button can start it.
            Installed(Version);
            File.Copy(StandIn, "LorvoNia/LorvoNiaNew.exe", true);

            OnUiThread(() =>
            {
                Field<Button>(Open(), "startLorvoNia").PerformClick();
                PumpUntil(() => StartedIn("LorvoNiaNew.exe", Path.Combine(folder, "LorvoNia")));
            });
            // Kills the LorvoNia started above, along with anything else running in the test
            // folder, before the second step.
            StopStarted();

            OnUiThread(() =>
            {
                var form = Open();
                // Deleted after Open, so Load finds it present and only the click finds it missing
                // and starts the repair.
                File.Delete("LorvoNia/LorvoNiaNew.exe");
                answers.Enqueue(DialogResult.OK);
                Field<Button>(form, "startLorvoNia").PerformClick();
                PumpUntil(() => File.Exists("LorvoNia/LorvoNiaNew.exe") && !File.Exists("LorvoNia/" + Zip));
            });
            // The box list outlives the step, so the repair message can be checked here.
            Assert.Contains("LorvoNia bulunamadı.Dosyalar onarılıyor.", boxes);
        }

        [Fact]
        public void RemoveDeletesLorvoNiaAndItsKeyAndRunsTheUninstaller()
        {
            OnUiThread(() =>
            {
                Installed(Version);
                // A runnable copy, so its start can be seen in the process list.
                File.Copy(StandIn, "Uninstall.exe");

                Field<Button>(Open(), "removeButton").PerformClick();
                PumpUntil(() => StartedIn("Uninstall.exe", folder));

                Assert.False(Directory.Exists("LorvoNia"));
                Assert.Null(InstalledVersion());
            });
        }
    }
}

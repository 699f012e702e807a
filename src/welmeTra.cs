/*
 * Keeps a LorvoNia install in a LorvoNia folder under the working directory in step with a server.
 * On load the form compares the version stored under HKCU\SOFTWARE\LorvoNia with the server's,
 * then runs a first install, an update or a repair, or shows the start/remove panel. Setup, update
 * and repair each empty the folder, moving data.sqlite and hotels.sqlite out to the working
 * directory first, and start an asynchronous zip download. They record in DownloadType, zipPath
 * and extractPath how that download should finish. Wc_DownloadFileCompleted reads this shared
 * state to extract the archive, move the two databases back, store the new version after an update
 * or repair, and optionally launch LorvoNiaNew.exe before exiting.
 */
using Microsoft.Win32;
using Newtonsoft.Json;




using RestSharp;
using System;
using System.ComponentModel;
using System.Diagnostics;


using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace WelmeTra
{
    public class welmeTra : Form
    {

        RegistryKey key;
        /// <summary>
        /// Set to 0 by Setup, 1 by update and 2 by repair. The download handlers use it to choose
        /// which progress widgets to drive and what to do once the download completes.
        /// </summary>
        int DownloadType;
        /// <summary>
        /// Relative path of the downloaded archive. The completion handler extracts it into
        /// extractPath and then deletes it.
        /// </summary>
        string zipPath;
        string extractPath;

        private System.ComponentModel.IContainer components;
        private Guna.UI2.WinForms.Guna2GradientPanel topPanel;
        private Guna.UI2.WinForms.Guna2ControlBox guna2ControlBox1;
        private Guna.UI2.WinForms.Guna2DragControl guna2DragControl1;
        private Guna.UI2.WinForms.Guna2ShadowForm guna2ShadowForm1;
        private Guna.UI2.WinForms.Guna2PictureBox guna2PictureBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Guna.UI2.WinForms.Guna2GradientButton removeButton;
        public Guna.UI2.WinForms.Guna2ProgressBar downloadProgress;
        public System.Windows.Forms.Label percentLabel;
        public System.Windows.Forms.Label updatePercentLabel;
        public Guna.UI2.WinForms.Guna2ProgressBar updateProgressBar;
        public System.Windows.Forms.Label updateVersionLabel;
        private Guna.UI2.WinForms.Guna2GradientButton startLorvoNia;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label guncelLabel;
        private System.Windows.Forms.Label autoStartLabelSetup;
        private Guna.UI2.WinForms.Guna2CustomCheckBox autoStartCheckBoxSetup;
        private System.Windows.Forms.Label autoStartLabelUpdate;
        private Guna.UI2.WinForms.Guna2CustomCheckBox autoStartCheckBoxUpdate;
        public Guna.UI2.WinForms.Guna2ShadowPanel setupPanel;
        public Guna.UI2.WinForms.Guna2ShadowPanel updatePanel;
        private Guna.UI2.WinForms.Guna2ShadowPanel guncelPanel;
        public System.Windows.Forms.Label label1;

        /// <summary>
        /// GetApiRecord(0) is used throughout as the server's current version and GetApiRecord(1)
        /// as the archive file name. Load treats a null record 0 as a failed connection.
        /// </summary>
        ServerControl server = new ServerControl();

        public welmeTra()
        {
            // Turns off WinForms cross-thread checks for every control, so the download event
            // handlers can set labels and progress bars without going through Invoke.
            CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the source URL and the local file name from the same record. With filePath
        /// "LorvoNia/", the file lands at "LorvoNia/" plus record 1, which is the zipPath that
        /// update and repair assign. A new WebClient is created on each call, so every download
        /// gets its own pair of handlers.
        /// </summary>
        void downloadLorvoNia(string filePath)
        {
            String url = server.apiDownloadFolder + server.GetApiRecord(1);
            String downloadFile = server.GetApiRecord(1);
            
            WebClient wc = new WebClient();
            wc.DownloadFileAsync(new Uri(url), filePath + downloadFile);
            wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
            wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
        }

        /// <summary>
        /// Progress values are 0–100. A first install (type 0) drives the widgets on setupPanel.
        /// Updates (1) and repairs (2) both drive the widgets on updatePanel.
        /// </summary>
        private void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (DownloadType==0)
            {
                downloadProgress.Value = e.ProgressPercentage;
                percentLabel.Text = "LorvoNia - İndiriliyor % " + e.ProgressPercentage;
            }
            else if (DownloadType == 1)
            {
                updateProgressBar.Value = e.ProgressPercentage;
                updatePercentLabel.Text = "LorvoNia - İndiriliyor % " + e.ProgressPercentage;
            }
            else if (DownloadType == 2)
            {
                updateProgressBar.Value = e.ProgressPercentage;
                updatePercentLabel.Text = "LorvoNia - İndiriliyor % " + e.ProgressPercentage;
            }

        }
        /// <summary>
        /// Runs once per download, whether it succeeded, failed or was cancelled. It depends on the
        /// zipPath, extractPath and DownloadType left by the method that started the download.
        /// </summary>
        void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {

            if (e.Error == null)
            {
                // ExtractToDirectory throws if an entry would overwrite an existing file. Setup,
                // update and repair therefore recreate the folder empty before downloading.
                System.IO.Compression.ZipFile.ExtractToDirectory(zipPath, extractPath);
            }
            string LorvoNiaExePath = extractPath + "/LorvoNiaNew.exe";

            
            // These moves run even when the download failed. They return the databases that Setup,
            // update or repair parked in the working directory, so the user's data ends up back
            // inside LorvoNia/ either way.
            if (File.Exists("data.sqlite"))
            {
                File.Move("data.sqlite", "LorvoNia/data.sqlite");
            }

            if (File.Exists("hotels.sqlite"))
            {
                File.Move("hotels.sqlite", "LorvoNia/hotels.sqlite");
            }



            if (e.Error != null)
            {
                MessageBox.Show("LorvoNia indirilemedi.", "HATA");
            }
            else if (DownloadType==0)
            {
                
                percentLabel.Text = "Bitti";
                if (File.Exists(LorvoNiaExePath) && autoStartCheckBoxSetup.Checked == true)
                {
                    System.Diagnostics.Process.Start(
                        new ProcessStartInfo
                        {
                            FileName = Path.GetFullPath(LorvoNiaExePath),
                            WorkingDirectory = Path.GetDirectoryName(LorvoNiaExePath),

                });

                    Application.Exit();
                }
            }
            else if (DownloadType==1) {
                
        updatePercentLabel.Text = "Bitti";
                // Records the version only after a successful download. Load will then find the
                // installed and server versions equal on the next start.
                key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia", true);
                key.SetValue("version",server.GetApiRecord(0));
                if (File.Exists(LorvoNiaExePath) && autoStartCheckBoxUpdate.Checked == true)
                {
                    System.Diagnostics.Process.Start(
                        new ProcessStartInfo
                        {
                            FileName = Path.GetFullPath(LorvoNiaExePath),
                            WorkingDirectory = Path.GetDirectoryName(LorvoNiaExePath),

                        });

                    // Application.Exit does not end this method, so the zip deletion at the bottom
                    // still runs after the launch.
                    Application.Exit();
                    

                }
            }

            else if (DownloadType == 2)
            {
                updatePercentLabel.Text = "Bitti.";
                key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia", true);
                key.SetValue("version", server.GetApiRecord(0));
                if (File.Exists(LorvoNiaExePath) && autoStartCheckBoxUpdate.Checked == true)
                {
                    System.Diagnostics.Process.Start(
                        new ProcessStartInfo
                        {
                            FileName = Path.GetFullPath(LorvoNiaExePath),
                            WorkingDirectory = Path.GetDirectoryName(LorvoNiaExePath),

                        });

                    Application.Exit();


                }
            }

            // The archive is removed whatever the outcome, including after a failed download if a
            // partial file exists.
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }
            



        }


        /// <summary>
        /// Reinstalls the server's current version into a fresh LorvoNia folder, keeping the two
        /// database files. It is called from Load when the registry version matches but
        /// LorvoNiaNew.exe is missing, and from the start button when the executable cannot be
        /// found.
        /// </summary>
        void repair()
        {
            
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia", true);



            // Set before the download starts, so the first progress event already goes to
            // updatePanel.
            DownloadType = 2;



            // Every process named chrome is killed, not only those started by LorvoNia, before the
            // folder is deleted.
            foreach (var proc in Process.GetProcessesByName("chrome"))
            {
                proc.Kill();
            }
            if (Directory.Exists("LorvoNia"))
            {
                // File.Move throws if data.sqlite or hotels.sqlite already exists in the working
                // directory, which would stop the repair before the folder is cleared.
                if (File.Exists("LorvoNia/data.sqlite"))
                {
                    File.Move("LorvoNia/data.sqlite", "data.sqlite");
                }

                if (File.Exists("LorvoNia/hotels.sqlite"))
                {
                    File.Move("LorvoNia/hotels.sqlite", "hotels.sqlite");
                }
                Directory.Delete("LorvoNia", true);
                Directory.CreateDirectory("LorvoNia");


            }
            else
            {
                Directory.CreateDirectory("LorvoNia");
            }
            setupPanel.Visible = false;
            // The designer places updatePanel at x 584 and guncelPanel at x 663. Both lie beyond
            // the 552-pixel width that Load gives the window, so copying setupPanel.Location is
            // what brings a panel into view.
            updatePanel.Location = setupPanel.Location;
            downloadLorvoNia("LorvoNia/");
            zipPath = "LorvoNia/" + server.GetApiRecord(1);
            extractPath = "LorvoNia";
            updateVersionLabel.Text = "LorvoNia Onarılıyor.";
            updatePercentLabel.Visible = true;
            updateProgressBar.Visible = true;
        }

        /// <summary>
        /// Compares the registry version with the Version field from the "?type=config" endpoint,
        /// not with GetApiRecord(0). The two are assumed to agree. When they differ, it reinstalls
        /// through the same clear-and-download sequence as repair.
        /// </summary>
        void update()
        {
            var client = new RestClient(server.apiUrl + "?type=config");
            var request = new RestRequest(Method.GET);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", ParameterType.RequestBody);



            var response = client.Execute(request);



            // The version here comes from the deserialized ApplicationConfig. The completion
            // handler later stores GetApiRecord(0) instead.
            ServerControl.ApplicationConfig UpdateApp = JsonConvert.DeserializeObject<ServerControl.ApplicationConfig>(response.Content);
            String version = UpdateApp.Version;

            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia", true);
            // Reads the registry value as a string. An installed "1.0" and a server "1.0.0" count
            // as different and trigger a full download.
            if (key.GetValue("version").ToString() != version)
            {

                setupPanel.Visible = false;
                updatePanel.Location = setupPanel.Location;
                // Sized so that updatePanel, now at setupPanel's y of 179 and 188 pixels tall,
                // fits inside the window.
                this.Size = new Size(552, 365);
                foreach (var proc in Process.GetProcessesByName("chrome"))
                {
                    proc.Kill();
                }
                if (File.Exists("LorvoNia/data.sqlite"))
                {
                    File.Move("LorvoNia/data.sqlite", "data.sqlite");
                }

                if (File.Exists("LorvoNia/hotels.sqlite"))
                {
                    File.Move("LorvoNia/hotels.sqlite", "hotels.sqlite");
                }

                if (Directory.Exists("LorvoNia"))
                {
                    Directory.Delete("LorvoNia/", true);
                }


                Directory.CreateDirectory("LorvoNia");
                Console.WriteLine("Indiriliyor...");




                downloadLorvoNia("LorvoNia/");
                zipPath = "LorvoNia/" + server.GetApiRecord(1);
                extractPath = "LorvoNia";
                updatePercentLabel.Visible = true;
                updateProgressBar.Visible = true;
                // Assigned after the download has already started. Progress events that arrive
                // before this line still see the previous DownloadType value.
                DownloadType = 1;

            }

        }

        /// <summary>
        /// First install. The server version is written to the registry before the download
        /// finishes. If the download then fails, the next Load sees matching versions and no
        /// executable, and so takes the repair path.
        /// </summary>
        void Setup()
        {
            var client = new RestClient(server.apiUrl + "?type=config");
            var request = new RestRequest(Method.GET);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", ParameterType.RequestBody);

            var response = client.Execute(request);

            ServerControl.ApplicationConfig UpdateApp = JsonConvert.DeserializeObject<ServerControl.ApplicationConfig>(response.Content);

            DownloadType = 0;

            String version = UpdateApp.Version;
            // CreateSubKey opens the key if it already exists and creates it if not, so this also
            // works over a leftover install.
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LorvoNia");
            key.SetValue("version", version);


            if (Directory.Exists("LorvoNia"))
            {
                if (File.Exists("LorvoNia/data.sqlite"))
                {
                    File.Move("LorvoNia/data.sqlite", "data.sqlite");
                }

                if (File.Exists("LorvoNia/hotels.sqlite"))
                {
                    File.Move("LorvoNia/hotels.sqlite", "hotels.sqlite");
                }


                Directory.Delete("LorvoNia",true);
                Directory.CreateDirectory("LorvoNia");
                Console.WriteLine("Indiriliyor...");
                downloadLorvoNia("LorvoNia/");
                // Unlike update and repair, the archive name here comes from the config's
                // DownloadUrl. It must equal GetApiRecord(1) so that zipPath names the file
                // downloadLorvoNia saved.
                zipPath = "LorvoNia/" + UpdateApp.DownloadUrl;
                extractPath = "LorvoNia";
            }
            else
            {
                Directory.CreateDirectory("LorvoNia");
                Console.WriteLine("Indiriliyor...");
                downloadLorvoNia("LorvoNia/");
                zipPath = "LorvoNia/" + UpdateApp.DownloadUrl;
                extractPath = "LorvoNia";
            }
            percentLabel.Visible = true;
            downloadProgress.Visible = true;
        }
        /// <summary>
        /// Decides which of the three panels the user sees, and may start a download before the
        /// form is shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            foreach (var proc in Process.GetProcessesByName("chromedriver"))
            {
                proc.Kill();
            }
            Size = new Size(552, 400);
            CenterToScreen();
            // The process list includes this instance, so a count above 1 means another copy is
            // already running.
            var processesPatcher = Process.GetProcessesByName("WelmeTra");

            var lorvoNiaProcess = Process.GetProcessesByName("LorvoNiaNew");
            if (processesPatcher.Length > 1)
            {
                // more than one process exists

                MessageBox.Show("Aynı anda sadece 1 patcher açabilirsiniz.", "HATA");
                Application.Exit();
                return;
            }
            if (lorvoNiaProcess.Length != 0)
            {
                if (MessageBox.Show("LorvoNia zaten açık. Açık olan program kapatılsın mı?", "Uyarı", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (var process in lorvoNiaProcess)
                    {
                        process.Kill();
                    }
                }
                else
                {
                    MessageBox.Show("Programı aynı anda sadece 1 kez açabilirsiniz. WelmeTra kapanıyor.", "Uyarı");
                    Application.Exit();
                    return;

                }
            }
            guna2ShadowForm1.SetShadowForm(this);
            var version = server.GetApiRecord(0);
            if (version == null)
            {
                MessageBox.Show("Sunucuya bağlanılamadı.", "HATA");
                Application.Exit();
                return;
            }

            versionLabel.Text = "LorvoNia versiyon - " + version;

            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia") != null)
            {


                // Re-opens the key read-only. GetValue returns null if the key exists without a
                // "version" value, and ToString would then throw.
                string installedVersion = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia").GetValue("version").ToString();

                if (installedVersion == server.GetApiRecord(0))
                {

                   

                    // The versions match, so nothing is downloaded. guncelPanel is moved into the
                    // visible slot to offer start and remove.
                    if (File.Exists("LorvoNia/LorvoNiaNew.exe"))
                    {
                        setupPanel.Visible = false;
                        guncelPanel.Location = setupPanel.Location;
                        updatePanel.Visible = false;
                    }
                    else
                    {
                        repair();
                    }



                }
                else
                {
                    update();
                }
            }
            else
            {


                // The registry key is missing, so this is a first install. Setup starts the
                // download and setupPanel stays visible to show its progress.
                Setup();
                setupPanel.Visible = true;
                updatePanel.Visible = false;
                guncelPanel.Visible = false;
            }


        }

      
        private void tatilcomAddButton_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
           

        }

        private void guna2GradientButton1_Click_1(object sender, EventArgs e)
        {
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        private void shortCutLabel_Click(object sender, EventArgs e)
        {

        }

        private void autoStartLabelSetup_Click(object sender, EventArgs e)
        {


        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void setupPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void autoStartLabelUpdate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uninstalls: stops the processes, deletes the registry key and the install folder, and
        /// hands over to Uninstall.exe if one sits in the working directory.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click cannot start the deletion again while processes
            // are being killed.
            removeButton.Enabled = false;
            // Only replaced with "LorvoNia/" when the registry key exists. Without the key, the
            // Directory.Exists check below runs on the relative path "n".
            var path = "n";
            var processesLorvoNia = Process.GetProcessesByName("LorvoNiaNew");
            foreach (var process in processesLorvoNia)
            {
                process.Kill();
            }

            var processes = Process.GetProcessesByName("chrome");
            foreach (var process in processes)
            {
                process.Kill();
            }
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia") != null)
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia", true);
                path = "LorvoNia/";
                // The value is deleted before the key. DeleteSubKey fails on a key that still has
                // subkeys, but values do not block it.
                key.DeleteValue("version");
                Registry.CurrentUser.DeleteSubKey("SOFTWARE\\LorvoNia");
            }
           


            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            if (File.Exists("Uninstall.exe"))
            {
                System.Diagnostics.Process.Start(
                    new ProcessStartInfo
                    {
                        FileName = Path.GetFileName("Uninstall.exe"),
                        WorkingDirectory = Path.GetDirectoryName("Uninstall.exe"),

                    });

            }

            Application.Exit();

        }

        private void SetupButton_Click(object sender, EventArgs e)
        {

        }

        private void selectFolderButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Launches the installed executable with its own folder as working directory, so relative
        /// paths inside it resolve to LorvoNia/. If the file is missing, it falls back to repair.
        /// </summary>
        private void startLorvoNia_Click(object sender, EventArgs e)
        {
            var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LorvoNia", true);
            String LorvoNiaExePath = "LorvoNia/LorvoNiaNew.exe";
            if (File.Exists(LorvoNiaExePath))
            {
                System.Diagnostics.Process.Start(
                    new ProcessStartInfo
                    {
                        FileName = Path.GetFullPath(LorvoNiaExePath),
                        WorkingDirectory = Path.GetDirectoryName(LorvoNiaExePath),

                    });


                Application.Exit();
            }
            else
            {
                MessageBox.Show("LorvoNia bulunamadı.Dosyalar onarılıyor.", "HATA");
                repair();
            }
        }

        private void label1_Click_1(object sender, EventArgs e)
        {

        }

        private void guncelLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container, which owns the drag and shadow components
        /// created with it, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at design-time positions. The window is 1531 pixels wide here, but
        /// Load shrinks it to 552, which leaves updatePanel and guncelPanel off screen until code
        /// moves them to setupPanel's location at (32, 179). Both auto-start checkboxes begin
        /// checked, so downloads launch the program unless the user unticks them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(welmeTra));
            this.topPanel = new Guna.UI2.WinForms.Guna2GradientPanel();
            this.guna2ControlBox1 = new Guna.UI2.WinForms.Guna2ControlBox();
            this.guna2DragControl1 = new Guna.UI2.WinForms.Guna2DragControl(this.components);
            this.guna2ShadowForm1 = new Guna.UI2.WinForms.Guna2ShadowForm(this.components);
            this.guna2PictureBox1 = new Guna.UI2.WinForms.Guna2PictureBox();
            this.setupPanel = new Guna.UI2.WinForms.Guna2ShadowPanel();
            this.autoStartLabelSetup = new System.Windows.Forms.Label();
            this.autoStartCheckBoxSetup = new Guna.UI2.WinForms.Guna2CustomCheckBox();
            this.percentLabel = new System.Windows.Forms.Label();
            this.downloadProgress = new Guna.UI2.WinForms.Guna2ProgressBar();
            this.removeButton = new Guna.UI2.WinForms.Guna2GradientButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.updatePanel = new Guna.UI2.WinForms.Guna2ShadowPanel();
            this.autoStartLabelUpdate = new System.Windows.Forms.Label();
            this.autoStartCheckBoxUpdate = new Guna.UI2.WinForms.Guna2CustomCheckBox();
            this.updateVersionLabel = new System.Windows.Forms.Label();
            this.updatePercentLabel = new System.Windows.Forms.Label();
            this.updateProgressBar = new Guna.UI2.WinForms.Guna2ProgressBar();
            this.startLorvoNia = new Guna.UI2.WinForms.Guna2GradientButton();
            this.versionLabel = new System.Windows.Forms.Label();
            this.guncelLabel = new System.Windows.Forms.Label();
            this.guncelPanel = new Guna.UI2.WinForms.Guna2ShadowPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.guna2PictureBox1)).BeginInit();
            this.setupPanel.SuspendLayout();
            this.updatePanel.SuspendLayout();
            this.guncelPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.guna2ControlBox1);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(64)))));
            this.topPanel.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(64)))));
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.ShadowDecoration.Parent = this.topPanel;
            this.topPanel.Size = new System.Drawing.Size(1531, 54);
            this.topPanel.TabIndex = 0;
            // 
            // guna2ControlBox1
            // 
            this.guna2ControlBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.guna2ControlBox1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(152)))), ((int)(((byte)(166)))));
            this.guna2ControlBox1.HoverState.Parent = this.guna2ControlBox1;
            this.guna2ControlBox1.IconColor = System.Drawing.Color.White;
            this.guna2ControlBox1.Location = new System.Drawing.Point(1474, 12);
            this.guna2ControlBox1.Name = "guna2ControlBox1";
            this.guna2ControlBox1.ShadowDecoration.Parent = this.guna2ControlBox1;
            this.guna2ControlBox1.Size = new System.Drawing.Size(45, 29);
            this.guna2ControlBox1.TabIndex = 1;
            // 
            // guna2DragControl1
            // 
            this.guna2DragControl1.TargetControl = this.topPanel;
            // 
            // guna2PictureBox1
            // 
            this.guna2PictureBox1.Image = global::WelmeTra.Properties.Resources.hms_logo_400x100;
            this.guna2PictureBox1.Location = new System.Drawing.Point(133, 60);
            this.guna2PictureBox1.Name = "guna2PictureBox1";
            this.guna2PictureBox1.ShadowDecoration.Parent = this.guna2PictureBox1;
            this.guna2PictureBox1.Size = new System.Drawing.Size(300, 90);
            this.guna2PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.guna2PictureBox1.TabIndex = 1;
            this.guna2PictureBox1.TabStop = false;
            // 
            // setupPanel
            // 
            this.setupPanel.BackColor = System.Drawing.Color.Transparent;
            this.setupPanel.Controls.Add(this.label1);
            this.setupPanel.Controls.Add(this.autoStartLabelSetup);
            this.setupPanel.Controls.Add(this.autoStartCheckBoxSetup);
            this.setupPanel.Controls.Add(this.percentLabel);
            this.setupPanel.Controls.Add(this.downloadProgress);
            this.setupPanel.FillColor = System.Drawing.Color.White;
            this.setupPanel.Location = new System.Drawing.Point(32, 179);
            this.setupPanel.Name = "setupPanel";
            this.setupPanel.ShadowColor = System.Drawing.Color.Black;
            this.setupPanel.Size = new System.Drawing.Size(482, 196);
            this.setupPanel.TabIndex = 2;
            this.setupPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.setupPanel_Paint);
            // 
            // autoStartLabelSetup
            // 
            this.autoStartLabelSetup.AutoSize = true;
            this.autoStartLabelSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.autoStartLabelSetup.Location = new System.Drawing.Point(50, 110);
            this.autoStartLabelSetup.Name = "autoStartLabelSetup";
            this.autoStartLabelSetup.Size = new System.Drawing.Size(191, 16);
            this.autoStartLabelSetup.TabIndex = 35;
            this.autoStartLabelSetup.Text = "İndirme bitince otomatik başlat.";
            this.autoStartLabelSetup.Click += new System.EventHandler(this.autoStartLabelSetup_Click);
            // 
            // autoStartCheckBoxSetup
            // 
            this.autoStartCheckBoxSetup.Animated = true;
            this.autoStartCheckBoxSetup.Checked = true;
            this.autoStartCheckBoxSetup.CheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.autoStartCheckBoxSetup.CheckedState.BorderRadius = 2;
            this.autoStartCheckBoxSetup.CheckedState.BorderThickness = 0;
            this.autoStartCheckBoxSetup.CheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.autoStartCheckBoxSetup.CheckedState.Parent = this.autoStartCheckBoxSetup;
            this.autoStartCheckBoxSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoStartCheckBoxSetup.Location = new System.Drawing.Point(26, 108);
            this.autoStartCheckBoxSetup.Name = "autoStartCheckBoxSetup";
            this.autoStartCheckBoxSetup.ShadowDecoration.Parent = this.autoStartCheckBoxSetup;
            this.autoStartCheckBoxSetup.Size = new System.Drawing.Size(20, 20);
            this.autoStartCheckBoxSetup.TabIndex = 34;
            this.autoStartCheckBoxSetup.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.autoStartCheckBoxSetup.UncheckedState.BorderRadius = 2;
            this.autoStartCheckBoxSetup.UncheckedState.BorderThickness = 0;
            this.autoStartCheckBoxSetup.UncheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.autoStartCheckBoxSetup.UncheckedState.Parent = this.autoStartCheckBoxSetup;
            // 
            // percentLabel
            // 
            this.percentLabel.AutoSize = true;
            this.percentLabel.Location = new System.Drawing.Point(25, 133);
            this.percentLabel.Name = "percentLabel";
            this.percentLabel.Size = new System.Drawing.Size(79, 13);
            this.percentLabel.TabIndex = 30;
            this.percentLabel.Text = "İndiriliyor % 100";
            this.percentLabel.Visible = false;
            // 
            // downloadProgress
            // 
            this.downloadProgress.BorderRadius = 5;
            this.downloadProgress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.downloadProgress.Location = new System.Drawing.Point(24, 149);
            this.downloadProgress.Name = "downloadProgress";
            this.downloadProgress.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.downloadProgress.ProgressColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.downloadProgress.ShadowDecoration.Parent = this.downloadProgress;
            this.downloadProgress.Size = new System.Drawing.Size(435, 28);
            this.downloadProgress.TabIndex = 29;
            this.downloadProgress.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.downloadProgress.Visible = false;
            // 
            // removeButton
            // 
            this.removeButton.Animated = true;
            this.removeButton.BorderRadius = 5;
            this.removeButton.CheckedState.Parent = this.removeButton;
            this.removeButton.CustomImages.Parent = this.removeButton;
            this.removeButton.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.removeButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.removeButton.ForeColor = System.Drawing.Color.White;
            this.removeButton.HoverState.Parent = this.removeButton;
            this.removeButton.Location = new System.Drawing.Point(393, 125);
            this.removeButton.Name = "removeButton";
            this.removeButton.ShadowDecoration.Parent = this.removeButton;
            this.removeButton.Size = new System.Drawing.Size(70, 36);
            this.removeButton.TabIndex = 28;
            this.removeButton.Text = "Kaldır";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.SelectedPath = "C:\\Program Files (x86)";
            this.folderBrowserDialog1.Tag = "LorvoNia";
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // updatePanel
            // 
            this.updatePanel.BackColor = System.Drawing.Color.Transparent;
            this.updatePanel.Controls.Add(this.autoStartLabelUpdate);
            this.updatePanel.Controls.Add(this.autoStartCheckBoxUpdate);
            this.updatePanel.Controls.Add(this.updateVersionLabel);
            this.updatePanel.Controls.Add(this.updatePercentLabel);
            this.updatePanel.Controls.Add(this.updateProgressBar);
            this.updatePanel.FillColor = System.Drawing.Color.White;
            this.updatePanel.Location = new System.Drawing.Point(584, 74);
            this.updatePanel.Name = "updatePanel";
            this.updatePanel.ShadowColor = System.Drawing.Color.Black;
            this.updatePanel.Size = new System.Drawing.Size(482, 188);
            this.updatePanel.TabIndex = 29;
            // 
            // autoStartLabelUpdate
            // 
            this.autoStartLabelUpdate.AutoSize = true;
            this.autoStartLabelUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.autoStartLabelUpdate.Location = new System.Drawing.Point(49, 81);
            this.autoStartLabelUpdate.Name = "autoStartLabelUpdate";
            this.autoStartLabelUpdate.Size = new System.Drawing.Size(191, 16);
            this.autoStartLabelUpdate.TabIndex = 37;
            this.autoStartLabelUpdate.Text = "İndirme bitince otomatik başlat.";
            this.autoStartLabelUpdate.Click += new System.EventHandler(this.autoStartLabelUpdate_Click);
            // 
            // autoStartCheckBoxUpdate
            // 
            this.autoStartCheckBoxUpdate.Animated = true;
            this.autoStartCheckBoxUpdate.Checked = true;
            this.autoStartCheckBoxUpdate.CheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.autoStartCheckBoxUpdate.CheckedState.BorderRadius = 2;
            this.autoStartCheckBoxUpdate.CheckedState.BorderThickness = 0;
            this.autoStartCheckBoxUpdate.CheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.autoStartCheckBoxUpdate.CheckedState.Parent = this.autoStartCheckBoxUpdate;
            this.autoStartCheckBoxUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoStartCheckBoxUpdate.Location = new System.Drawing.Point(25, 79);
            this.autoStartCheckBoxUpdate.Name = "autoStartCheckBoxUpdate";
            this.autoStartCheckBoxUpdate.ShadowDecoration.Parent = this.autoStartCheckBoxUpdate;
            this.autoStartCheckBoxUpdate.Size = new System.Drawing.Size(20, 20);
            this.autoStartCheckBoxUpdate.TabIndex = 36;
            this.autoStartCheckBoxUpdate.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.autoStartCheckBoxUpdate.UncheckedState.BorderRadius = 2;
            this.autoStartCheckBoxUpdate.UncheckedState.BorderThickness = 0;
            this.autoStartCheckBoxUpdate.UncheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.autoStartCheckBoxUpdate.UncheckedState.Parent = this.autoStartCheckBoxUpdate;
            // 
            // updateVersionLabel
            // 
            this.updateVersionLabel.AutoSize = true;
            this.updateVersionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.updateVersionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.updateVersionLabel.Location = new System.Drawing.Point(21, 21);
            this.updateVersionLabel.Name = "updateVersionLabel";
            this.updateVersionLabel.Size = new System.Drawing.Size(189, 20);
            this.updateVersionLabel.TabIndex = 31;
            this.updateVersionLabel.Text = "LorvoNia Güncelleniyor...";
            // 
            // updatePercentLabel
            // 
            this.updatePercentLabel.AutoSize = true;
            this.updatePercentLabel.Location = new System.Drawing.Point(22, 122);
            this.updatePercentLabel.Name = "updatePercentLabel";
            this.updatePercentLabel.Size = new System.Drawing.Size(79, 13);
            this.updatePercentLabel.TabIndex = 30;
            this.updatePercentLabel.Text = "İndiriliyor % 100";
            // 
            // updateProgressBar
            // 
            this.updateProgressBar.BorderRadius = 5;
            this.updateProgressBar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.updateProgressBar.Location = new System.Drawing.Point(17, 139);
            this.updateProgressBar.Name = "updateProgressBar";
            this.updateProgressBar.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.updateProgressBar.ProgressColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.updateProgressBar.ShadowDecoration.Parent = this.updateProgressBar;
            this.updateProgressBar.Size = new System.Drawing.Size(448, 28);
            this.updateProgressBar.TabIndex = 29;
            this.updateProgressBar.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // startLorvoNia
            // 
            this.startLorvoNia.Animated = true;
            this.startLorvoNia.BorderRadius = 5;
            this.startLorvoNia.CheckedState.Parent = this.startLorvoNia;
            this.startLorvoNia.CustomImages.Parent = this.startLorvoNia;
            this.startLorvoNia.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(180)))));
            this.startLorvoNia.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.startLorvoNia.ForeColor = System.Drawing.Color.White;
            this.startLorvoNia.HoverState.Parent = this.startLorvoNia;
            this.startLorvoNia.Location = new System.Drawing.Point(33, 75);
            this.startLorvoNia.Name = "startLorvoNia";
            this.startLorvoNia.ShadowDecoration.Parent = this.startLorvoNia;
            this.startLorvoNia.Size = new System.Drawing.Size(430, 36);
            this.startLorvoNia.TabIndex = 29;
            this.startLorvoNia.Text = "LorvoNia Başlat";
            this.startLorvoNia.Click += new System.EventHandler(this.startLorvoNia_Click);
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.versionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.versionLabel.Location = new System.Drawing.Point(35, 154);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(155, 20);
            this.versionLabel.TabIndex = 31;
            this.versionLabel.Text = "LorvoNia versiyon - ";
            // 
            // guncelLabel
            // 
            this.guncelLabel.AutoSize = true;
            this.guncelLabel.BackColor = System.Drawing.Color.Transparent;
            this.guncelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.guncelLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.guncelLabel.Location = new System.Drawing.Point(80, 47);
            this.guncelLabel.Name = "guncelLabel";
            this.guncelLabel.Size = new System.Drawing.Size(336, 20);
            this.guncelLabel.TabIndex = 32;
            this.guncelLabel.Text = "LorvoNia - en güncel sürümü kullanıyorsunuz.";
            this.guncelLabel.Click += new System.EventHandler(this.guncelLabel_Click);
            // 
            // guncelPanel
            // 
            this.guncelPanel.BackColor = System.Drawing.Color.Transparent;
            this.guncelPanel.Controls.Add(this.removeButton);
            this.guncelPanel.Controls.Add(this.startLorvoNia);
            this.guncelPanel.Controls.Add(this.guncelLabel);
            this.guncelPanel.FillColor = System.Drawing.Color.White;
            this.guncelPanel.Location = new System.Drawing.Point(663, 289);
            this.guncelPanel.Name = "guncelPanel";
            this.guncelPanel.ShadowColor = System.Drawing.Color.Black;
            this.guncelPanel.Size = new System.Drawing.Size(482, 188);
            this.guncelPanel.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(27, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 20);
            this.label1.TabIndex = 36;
            this.label1.Text = "LorvoNia Yükleniyor";
            this.label1.Click += new System.EventHandler(this.label1_Click_1);
            // 
            // welmeTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1531, 503);
            this.Controls.Add(this.guncelPanel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.updatePanel);
            this.Controls.Add(this.setupPanel);
            this.Controls.Add(this.guna2PictureBox1);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "welmeTra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WelmeTra";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.guna2PictureBox1)).EndInit();
            this.setupPanel.ResumeLayout(false);
            this.setupPanel.PerformLayout();
            this.updatePanel.ResumeLayout(false);
            this.updatePanel.PerformLayout();
            this.guncelPanel.ResumeLayout(false);
            this.guncelPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

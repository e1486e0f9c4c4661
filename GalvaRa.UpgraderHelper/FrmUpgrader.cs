/*
 * Runs a two-stage self-update inside one form. First, startDownload asks the update service for a
 * newline-separated list of file URLs and downloads each into an UpgradedFiles subfolder. It
 * reports progress to the UI thread through BeginInvoke and the two delegates. On success it
 * launches the upgrader copy in that subfolder with the "copy" argument and exits. When a form
 * titled "Finishing Installation" loads, CopyFiles waits for the main program to close, copies the
 * subfolder's files up one level, and restarts the main program.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalvaRa.Helpers;


namespace GalvaRa.UpgraderHelper
{
    public class FrmUpgrader : Form
    {
        private ProgressBar progress;
        private Label label1;
        private IContainer components = null;

        public FrmUpgrader()
        {
            InitializeComponent();
        }

        public void startDownload()
        {
            string sFile="",sError="";
            // The query string carries the user's domain, user name and current time, joined by
            // '|', along with this assembly's version.
            string uName = SystemInformation.UserDomainName + "|" + SystemInformation.UserName+"|"+DateTime.Now;
            
            HttpHelper.httpRequest("http://services.example/getVersion.php?action=upgradefiles&uname=" + uName + "&v=" + getVersion(), out sFile, out sError);
            // The literal reply "error" means the server refused the request, while an empty reply
            // means the request itself failed.
            if (sFile != "" && sFile != "error")
            {
                string[] files = sFile.Split('\n');
                WebClient webClient = new WebClient();
                Directory.CreateDirectory(Application.StartupPath + "\\UpgradedFiles");
                int i = 0;
                string downloadFile;
                foreach (string file in files)
                {
                    i++;
                    if (file != "")
                    {
                        try
                        {
                            // The saved file name is the URL's last '/' segment. For example,
                            // ".../bin/GalvaRa.exe" is saved as "GalvaRa.exe".
                            downloadFile = file.Split('/')[file.Split('/').Length - 1];
                            webClient.DownloadFile(file, Application.StartupPath + "\\UpgradedFiles\\" + downloadFile);
                        }
                        catch (Exception)
                        {

                            MessageBox.Show("Unable to Download File.\n\n" + file, "Upgrade Error");
                            webClient.Dispose();
                            completeDownload n = new completeDownload(completeDownloadNow);
                            // Posting false makes completeDownloadNow hide the form instead of
                            // launching the copy step.
                            this.BeginInvoke(n, false);
                            return;
                        }
                        updateProgress p = new updateProgress(updateProgressNow);
                        // BeginInvoke runs the update on the form's UI thread, so this method can
                        // run off it. The counter i also counts blank lines, so a list with a
                        // trailing newline never reaches 100. For example, 3 files plus a blank
                        // line gives 3*100/4 = 75.
                        this.BeginInvoke(p, new object[] { i * 100 / files.Length });
                    }
                }
                webClient.Dispose();

                completeDownload d = new completeDownload(completeDownloadNow);
                this.BeginInvoke(d, new object[] { true });

            }
            else
            {
                if (sFile == "error")
                    MessageBox.Show("Error in sending. Try again later");
                else
                {
                    // A non-empty sError means the HTTP call failed.
                    if (sError != "")
                        MessageBox.Show("Please check your internet connection");
                    else
                        MessageBox.Show("Unable to connect");
                }
            }
        }

        private void FrmUpgrader_Load(object sender, EventArgs e)
        {
            // The window title acts as the mode switch. Only the "Finishing Installation" title
            // runs the copy stage.
            if (this.Text == "Finishing Installation")
                CopyFiles();
        }

        private void updateProgressNow(int Percent)
        {
            progress.Value = Percent;
        }

        private void completeDownloadNow(bool isSuccess)
        {
            if (isSuccess)
            {
                // Runs the freshly downloaded upgrader from UpgradedFiles so it can overwrite the
                // files of the installed folder.
                Process.Start(Path.Combine(Application.StartupPath, "UpgradedFiles", "GalvaRa.Upgrader.exe"), "copy");
                Application.Exit();
            }
            else
            {
                this.Hide();
            }
        }

        public void CopyFiles()
        {
            Thread.Sleep(5000);
            // The main program may take longer to exit and release its files, so wait for it too.
            foreach (Process running in Process.GetProcessesByName("GalvaRa")) running.WaitForExit();
            // The startup directory here is UpgradedFiles, so its files go to its parent folder.
            // Subfolders are not included, and existing files are overwritten.
            String[] updatedFiles = Directory.GetFiles(Application.StartupPath);
            string saveLocation = Path.GetDirectoryName(Application.StartupPath);
            int i = 0;
            foreach (string file in updatedFiles)
            {
                i++;
                File.Copy(file, saveLocation + "\\" + Path.GetFileName(file), true);
                // This runs on the UI thread during Load, so the progress bar is set directly.
                progress.Value = i * 100 / updatedFiles.Length;
            }
            Process.Start(Path.Combine(saveLocation, "GalvaRa.exe"));
            Application.Exit();
        }
        public static string getVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.Major + "."
                                    + Assembly.GetExecutingAssembly().GetName().Version.Minor + "."
                                    + Assembly.GetExecutingAssembly().GetName().Version.Build;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progress = new ProgressBar();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // progress
            // 
            this.progress.Location = new Point(40, 26);
            this.progress.Name = "progress";
            this.progress.Size = new Size(278, 19);
            this.progress.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(37, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please wait... Working..";
            // 
            // FrmUpgrader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(358, 80);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progress);
            this.Name = "FrmUpgrader";
            this.Text = "GalvaRa Upgrader";
            this.Load += new EventHandler(this.FrmUpgrader_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Matches completeDownloadNow and updateProgressNow so they can be passed to BeginInvoke.
        /// </summary>
        public delegate void completeDownload(bool isSuccess);
        public delegate void updateProgress(int Percent);
    }
}

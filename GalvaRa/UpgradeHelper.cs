/*
 * Asks a remote version service for the latest release number and compares it with the running
 * assembly's major.minor.build version. Each request sends the user's domain, user name, current
 * time and local version, plus the creation time of GalvaRa-log-file.txt when that file exists in
 * the working directory. doUpdate(bool) asks the user before opening FrmUpgrader, whose download
 * runs on a background thread. checkForUpdate performs the same comparison without any user
 * interface.
 */
namespace GalvaRa

{
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using GalvaRa.Helpers;
    using GalvaRa.UpgraderHelper;

    public static class UpgradeHelper

    {
        public static void doUpdate(bool isStartup)
        {
            string remoteversionText;
            string responseText;
            string username = SystemInformation.UserDomainName + "|" + SystemInformation.UserName + "|" + System.DateTime.Now;
            if (File.Exists("GalvaRa-log-file.txt"))
            {
                HttpHelper.httpRequest("http://services.example/getVersion.php?action=version&uname=" + username + "&v=" + getVersion() + "&date=" + File.GetCreationTime("GalvaRa-log-file.txt"), out remoteversionText, out responseText);
            }
            else
            {
                HttpHelper.httpRequest("http://services.example/getVersion.php?action=version&uname=" + username + "&v=" + getVersion(), out remoteversionText, out responseText);
            }

            // An empty reply shows nothing, and an "error" reply shows a message only for manual
            // checks. Any other text must parse as a version, or the Version constructor throws.
            if (remoteversionText != "" && remoteversionText != "error")
            {
                System.Version remoteversion = new System.Version(remoteversionText);
                System.Version currVersion = new System.Version(getVersion());
                // Version compares components numerically, so a remote "1.10.0" is newer than a
                // local "1.9.5".
                if (remoteversion > currVersion)
                {
                    if (MessageBox.Show("New Version " + remoteversion.ToString() + " is available.\nDo you want to upgrade now?", "GalvaRa", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        doUpdate();
                    }
                }
                else
                {
                    // At startup an up-to-date result stays silent, and only a user-started check
                    // confirms it.
                    if (!isStartup)
                        MessageBox.Show("Congratulations! Your version (" + currVersion.ToString() + ") is upto date", "GalvaRa");
                }
            }
            else if (remoteversionText == "error")
            {
                if (!isStartup)
                    MessageBox.Show("Error in sending. Try again later");
            }
        }

        public static bool checkForUpdate()
        {
            string remoteversionText;
            string responseText;
            string username = SystemInformation.UserDomainName + "|" + SystemInformation.UserName + "|" + System.DateTime.Now;
            if (File.Exists("GalvaRa-log-file.txt"))
            {
                HttpHelper.httpRequest("http://services.example/getVersion.php?action=version&uname=" + username + "&v=" + getVersion() + "&date=" + File.GetCreationTime("GalvaRa-log-file.txt"), out remoteversionText, out responseText);
            }
            else
            {
                HttpHelper.httpRequest("http://services.example/getVersion.php?action=version&uname=" + username + "&v=" + getVersion(), out remoteversionText, out responseText);
            }

            // Any empty, "error", equal or older reply yields false.
            if (remoteversionText != "" && remoteversionText != "error")
            {
                System.Version remoteversion = new System.Version(remoteversionText);
                System.Version currVersion = new System.Version(getVersion());
                if (remoteversion > currVersion)
                {
                    return true;
                }
            }

            return false;

        }

        public static void doUpdate()
        {
            FrmUpgrader frm = new FrmUpgrader();
            frm.Show();

            // The form is shown on the calling thread while startDownload runs on a background
            // thread, which does not keep the process alive once the foreground threads end.
            System.Threading.Thread worker = new System.Threading.Thread(frm.startDownload);
            worker.IsBackground = true;
            worker.Start();
        }
        public static string getVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor + "." + Assembly.GetExecutingAssembly().GetName().Version.Build;
        }
    }
}

using System;
using System.Windows.Forms;
using GalvaRa.UpgraderHelper;

namespace GalvaRa.Upgrader
{
    /// <summary>
    /// starts the upgrader; with "copy" as first argument it finishes the installation
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmUpgrader frm = new FrmUpgrader();
            // FrmUpgrader_Load runs CopyFiles when the title is "Finishing Installation".
            if (args.Length > 0 && args[0] == "copy") frm.Text = "Finishing Installation";
            Application.Run(frm);
        }
    }
}

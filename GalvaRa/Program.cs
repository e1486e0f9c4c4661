/*
 * Starts the GalvaRa desktop application. It registers the name and version with Habanero, starts
 * the framework, points the database at a path beside the executable, runs the upgrader, then
 * picks the opening Flash form from an optional command-line file. It also makes sure a "Dynamic
 * Template" record exists before running the message loop. An exception during startup is shown in
 * a message box and Main then returns.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalvaRa.Objects;
using Habanero.Base;
using Habanero.BO;
using Habanero.DB;
using Habanero.UI.Win;

namespace GalvaRa
{
    /// <summary>
    /// is the main class that runs the application
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            GlobalRegistry.ApplicationName = "GalvaRa";
            GlobalRegistry.ApplicationVersion = "v" + Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor + "." + Assembly.GetExecutingAssembly().GetName().Version.Build;
            HabaneroAppWin app = new HabaneroAppWin(GlobalRegistry.ApplicationName, GlobalRegistry.ApplicationVersion);
            app.ClassDefsXml = BOBroker.GetClassDefsXml();
            try
            {
                bool started = app.Startup();
                // If Startup reports failure, Main returns before any database work.
                if (started == false) return;
                DatabaseConfig databaseConfig = app.DatabaseConfig;
                // The configured database value is combined with the executable's folder;
                // Path.Combine keeps the configured value as it is when it is already a rooted
                // path.
                databaseConfig.Database = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), databaseConfig.Database);
                DatabaseConnection.CurrentConnection = databaseConfig.GetDatabaseConnection();
                Upgrader.Upgrader upgrader = new Upgrader.Upgrader();
                // The upgrade runs on the connection set just above, before the data accessor is
                // registered.
                upgrader.Upgrade();
                BORegistry.DataAccessor = new DataAccessorDB();
                // "UpgradedFiles" is resolved against the current working directory, not the
                // executable's folder.
                if (Directory.Exists("UpgradedFiles")) Directory.Delete("UpgradedFiles", true);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Flash flash = null;
                // Only the first argument is looked at. Its case-sensitive extension picks the
                // Flash constructor, and a missing file or other extension shows a warning and
                // leaves flash null, so the default Flash is used.
                if (args.Length > 0)
                {
                    if (File.Exists(args[0]))
                    {
                        if (args[0].EndsWith(".ctd")) flash = new Flash("Template", args[0]);
                        else if (args[0].EndsWith(".csv")) flash = new Flash("CSV File", args[0]);
                        else MessageBox.Show("Unsupported File Format", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } else
                    {
                        MessageBox.Show("Invalid file", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                if (flash == null) flash = new Flash();
                // Count <= 0 means the template is saved only when none with that name exists, so
                // repeated launches add no duplicates.
                BusinessObjectCollection<Template> templates = Broker.GetBusinessObjectCollection<Template>(new Criteria("TmpName", Criteria.ComparisonOp.Equals, "Dynamic Template"));
                if (templates.Count <= 0)
                {
                    Template template = new Template();
                    template.TmpName = "Dynamic Template";
                    template.TmpFileFormat = "Comma Separated Values (*.csv)|*.csv";
                    template.TmpDelimiter = ",";
                    template.TmpDeleted = false;
                    template.Save();
                }
                Application.Run(flash);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}

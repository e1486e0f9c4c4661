/*
 * Starts the data layer once for the whole test run. It loads the class definitions, points the
 * connection at a new temporary SQLite file, runs the GalvaRa.sql schema and then the upgrade, and
 * sets the data accessor for business objects. NewTemplate then saves templates with parsed field
 * specs for the other fixtures.
 */
using System;
using System.IO;
using GalvaRa.Objects;
using Habanero.Base;
using Habanero.BO;
using Habanero.DB;
using Habanero.UI.Win;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>
    /// Starts the data layer as Program.Main does, on a fresh database made from GalvaRa.sql.
    /// </summary>
    [SetUpFixture]
    public class TestDatabase
    {
        [OneTimeSetUp]
        public void Start()
        {
            HabaneroAppWin app = new HabaneroAppWin("GalvaRa", "v1.0.0");
            app.ClassDefsXml = BOBroker.GetClassDefsXml();
            Assert.That(app.Startup(), Is.True);
            DatabaseConfig databaseConfig = app.DatabaseConfig;
            // A new file per run, so runs never share data; the path is set before the connection
            // is made from the config.
            databaseConfig.Database = Path.Combine(Path.GetTempPath(), "galvara-tests-" + Guid.NewGuid() + ".db");
            DatabaseConnection.CurrentConnection = databaseConfig.GetDatabaseConnection();
            DatabaseConnection.CurrentConnection.ExecuteRawSql(
                File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "GalvaRa.sql")));
            // The upgrade runs after the schema script, as at a first start; StartTests relies on
            // it having run once.
            new Upgrader.Upgrader().Upgrade();
            // Without a data accessor, the Save calls on templates and fields would have nowhere
            // to write.
            BORegistry.DataAccessor = new DataAccessorDB();
        }

        /// <summary>A saved template with a unique name and the given fields ("Kind:Name:Type:Format").</summary>
        public static Template NewTemplate(params string[] fields)
        {
            Template template = new Template();
            // "T" and eight hex digits from a new Guid give each template its own name, and so its
            // own table.
            template.TmpName = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            template.TmpDelimiter = ",";
            template.TmpFileFormat = "Comma Separated Values (*.csv)|*.csv";
            template.TmpDeleted = false;
            template.Save();
            // Orders are counted separately per kind: Header uses slot 0, Data slot 1, and any
            // other kind slot 2. For "Header:H", "Data:A", "Data:B" the orders are 1, 1, 2.
            int[] orders = new int[3];
            foreach (string field in fields)
            {
                // The split limit of 4 keeps any ':' inside the format part as part of the format.
                string[] parts = field.Split(new[] { ':' }, 4);
                TemplateField f = new TemplateField();
                f.TmfFieldType = parts[0];
                f.TmfName = parts[1];
                f.TmfType = parts[2];
                f.TmfFormat = parts.Length > 3 ? parts[3] : "Default";
                f.TmfOrder = ++orders[parts[0] == "Header" ? 0 : parts[0] == "Data" ? 1 : 2];
                f.TmfDeleted = false;
                f.TmpId = template.TmpId;
                f.Save();
            }
            return template;
        }
    }
}

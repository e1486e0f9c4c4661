/*
 * Registers migration 1, which creates the template_filter table, on a DBMigrator bound to the
 * current connection. It then applies any migrations newer than the version stored through
 * GlobalRegistry.Settings.
 */
using Habanero.Base;
using Habanero.DB;

namespace GalvaRa.Upgrader
{

    public class Upgrader : IApplicationVersionUpgrader
    {
        public void Upgrade()
        {
            var migrator = new DBMigrator(DatabaseConnection.CurrentConnection);
            migrator.SetSettingsStorer(GlobalRegistry.Settings);
            migrator.AddMigration(1, @"CREATE TABLE main.template_filter (tmt_id INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , tmt_name VARCHAR, tmt_order INTEGER DEFAULT 0, tmf_id INTEGER, tmt_find_text VARCHAR, tmt_case_match BOOL, tmt_exact_match BOOL, tmt_doesnt_match BOOL, tmt_deleted BOOL, tmp_id INTEGER);");
            migrator.MigrateToLatestVersion();
        }
    }
}

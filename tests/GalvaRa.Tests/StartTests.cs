using GalvaRa.Objects;
using Habanero.Base;
using Habanero.BO;
using Habanero.DB;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>The database upgrade that Program.Main runs at every start.</summary>
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void TheUpgradeRunsItsMigrationOnce()
        {
            // TestDatabase has already run it once, as the first start does.
            new Upgrader.Upgrader().Upgrade();
            Assert.That(GlobalRegistry.Settings.GetString("DATABASE_VERSION"), Is.EqualTo("1"));
            Assert.That(DatabaseConnection.CurrentConnection.LoadDataTable(
                "SELECT name FROM sqlite_master WHERE name = 'template_filter'").Rows.Count, Is.EqualTo(1));
        }
    }
}

/*
 * Checks QueryHelper, which mirrors a template's records in a database table that Advanced View
 * queries. getDBName turns a template name into a quoted table name, and createTable makes the
 * table from the data fields. insertInTable, updateInTable, deleteInTable and the batched loadToDB
 * change rows by record number. Results are read back with plain SQL through the current
 * connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalvaRa.Helpers;
using GalvaRa.Objects;
using Habanero.DB;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>The table of loaded records that Advanced View queries.</summary>
    [TestFixture]
    public class QueryHelperTests
    {
        private static DataTable Query(string sql)
        {
            return DatabaseConnection.CurrentConnection.LoadDataTable(sql);
        }

        [Test]
        public void GetDBNameMakesATableName()
        {
            // Outer spaces are trimmed, inner spaces become '_', '.' is dropped, and the result is
            // wrapped in double quotes.
            Assert.That(QueryHelper.getDBName(" My Sheet.v2 "), Is.EqualTo("\"My_Sheetv2\""));
        }

        [Test]
        public void RecordsAreInsertedUpdatedAndDeleted()
        {
            Template t = TestDatabase.NewTemplate("Header:Batch:String", "Data:Name:String", "Data:Amount:Number",
                "Data:Paid:Boolean", "Data:Due:Date:dd/MM/yyyy", "Data:Order-State:Enum:Open/Closed");
            // The suffix adds '-' and '@' to the name; the table is still created and queried
            // under getDBName's result.
            t.TmpName += "-Q1@HQ";
            string table = QueryHelper.getDBName(t.TmpName);
            QueryHelper.createTable(t);
            // Header fields get no column. The table has id and then each Data field in order,
            // keeping names such as "Order-State" as they are.
            Assert.That(Query("PRAGMA table_info(" + table + ")").Rows.Cast<DataRow>().Select(r => r["name"]),
                Is.EqualTo(new[] { "id", "Name", "Amount", "Paid", "Due", "Order-State" }));

            var fields = TemplateHelper.getDataFieldsByOrder(t);
            // The list gives the record number first, then field values; the apostrophe in the
            // name must survive the insert.
            QueryHelper.insertInTable(t, 1, new ArrayList { 1m, "O'Brien", 12.5m, true, new DateTime(2026, 3, 4), "Open" }, fields);
            QueryHelper.insertInTable(t, 2, new ArrayList { 2m, "Lee", 3m, false, new DateTime(2026, 5, 6), "Closed" }, fields);
            QueryHelper.updateInTable(t, 2, new ArrayList { 2m, "Lee", 4m, true, new DateTime(2026, 5, 6), "Open" }, fields);
            QueryHelper.deleteInTable(t, 1);

            DataRow row = Query("SELECT * FROM " + table).Rows.Cast<DataRow>().Single();
            // After updating record 2 and deleting record 1 only record 2 remains. The true
            // Boolean reads back as 1 and the date as text with milliseconds.
            Assert.That(row.ItemArray.Select(Convert.ToString),
                Is.EqualTo(new[] { "2", "Lee", "4", "1", "2026-05-06 00:00:00.000", "Open" }));
        }

        /// <summary>Loads records 1..count (Name "n1", Amount 2, ...) with loadToDB; gives COUNT(*) and MAX(Amount).</summary>
        private static DataRow LoadRecords(int count)
        {
            Template t = TestDatabase.NewTemplate("Data:Name:String", "Data:Amount:Number");
            QueryHelper.createTable(t);
            IDictionary<int, IList> records = new Dictionary<int, IList>();
            // Record i is {i, "n"+i, 2i}, so MAX(Amount) equals 2 × count.
            for (int i = 1; i <= count; i++) records.Add(i, new ArrayList { (decimal)i, "n" + i, (decimal)i * 2 });
            // loadToDB takes the non-generic IDictionary, hence the cast.
            QueryHelper.loadToDB(t, (IDictionary)records);
            return Query("SELECT COUNT(*), MAX(Amount) FROM " + QueryHelper.getDBName(t.TmpName)).Rows[0];
        }

        [Test]
        public void LoadToDBLoadsMoreRowsThanOneBatch()
        {
            DataRow row = LoadRecords(1203);
            // 1203 rows span more than one batch; all of them arrive and MAX(Amount) is 2 × 1203 =
            // 2406.
            Assert.That(Convert.ToInt32(row[0]), Is.EqualTo(1203));
            Assert.That(Convert.ToInt32(row[1]), Is.EqualTo(2406));
        }

        [Test]
        public void LoadToDBLoadsALastBatchOfOneLessThanFull()
        {
            // The last batch here is one short of full, and none of its rows is lost.
            Assert.That(Convert.ToInt32(LoadRecords(499)[0]), Is.EqualTo(499));
        }
    }
}

/*
 * Checks templates and their saved filters as the forms read them. Templates come from
 * TestDatabase.NewTemplate. TemplateFilterTests shares one template and saves a new filter for
 * each check, then calls ApplyFilter on a record array whose item 0 is the record number.
 */
using System.Linq;
using GalvaRa.Objects;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>Templates, their fields and filters as the forms read them back.</summary>
    [TestFixture]
    public class TemplateTests
    {
        [Test]
        public void ToStringCountsDataFieldsAndHeaderTrailerAreFoundFromSavedFields()
        {
            Template t = TestDatabase.NewTemplate("Header:H:String", "Data:A:String", "Data:B:Number");
            // ToString is the name plus " ( n )", where n counts only Data fields, here 2; the
            // Header field is not counted.
            Assert.That(t.ToString(), Is.EqualTo(t.TmpName + " ( 2 )"));
            // Header and trailer availability follows from the saved fields: one Header field and
            // no Trailer field.
            Assert.That(t.isHeaderAvailable(), Is.True);
            Assert.That(t.isTrailerAvailable(), Is.False);
        }
    }

    /// <summary>Saved filters of the filter bar.</summary>
    [TestFixture]
    public class TemplateFilterTests
    {
        private Template template;

        [OneTimeSetUp]
        public void MakeTemplate()
        {
            // One template serves every test in the fixture; each Filter call adds one more filter
            // to it.
            template = TestDatabase.NewTemplate("Data:First:String", "Data:Second:String");
        }

        private TemplateFilter Filter(string find, int? fieldOrder, bool caseMatch = false, bool exact = false, bool doesntMatch = false)
        {
            TemplateFilter filter = new TemplateFilter();
            filter.TmtName = find;
            filter.TmtFindText = find;
            filter.TmtCaseMatch = caseMatch;
            filter.TmtExactMatch = exact;
            filter.TmtDoesntMatch = doesntMatch;
            filter.TmtDeleted = false;
            // Orders continue from the filters already on the template, so every saved filter gets
            // a new order number.
            filter.TmtOrder = template.TemplateFilters.Count + 1;
            filter.Template = template;
            // Data fields are numbered 1 and 2 by TmfOrder; null leaves the field unset, so the
            // filter searches every column.
            filter.TemplateField = fieldOrder == null ? null : template.TemplateFields.Single(f => f.TmfOrder == fieldOrder);
            filter.Save();
            return filter;
        }

        [Test]
        public void OneColumnMatchesIgnoringCaseUnlessCaseMatchIsSet()
        {
            object[] record = { 1m, "Alpha", "Beta" };
            // Field order 2 reads "Beta", since record item 0 is the record number. Matching is a
            // substring test that ignores case unless case match is set.
            Assert.That(Filter("bet", 2).ApplyFilter(record), Is.True);
            Assert.That(Filter("bet", 1).ApplyFilter(record), Is.False);
            Assert.That(Filter("bet", 2, caseMatch: true).ApplyFilter(record), Is.False);
            Assert.That(Filter("Bet", 2, caseMatch: true).ApplyFilter(record), Is.True);
        }

        [Test]
        public void ExactMatchAndDoesntMatch()
        {
            object[] record = { 1m, "Alpha", "Beta" };
            // With exact match, only the whole value "Beta" matches; with doesn't-match, a hit
            // becomes false.
            Assert.That(Filter("Bet", 2, exact: true).ApplyFilter(record), Is.False);
            Assert.That(Filter("Beta", 2, exact: true).ApplyFilter(record), Is.True);
            Assert.That(Filter("bet", 2, doesntMatch: true).ApplyFilter(record), Is.False);
        }

        [Test]
        public void AllColumnsMatchWhenAnyFieldMatches()
        {
            object[] record = { 1m, "Alpha", "Beta" };
            // With no field, the filter matches when any value contains the text ignoring case.
            // Doesn't-match turns a miss into true.
            Assert.That(Filter("ALP", null).ApplyFilter(record), Is.True);
            Assert.That(Filter("eta", null).ApplyFilter(record), Is.True);
            Assert.That(Filter("Gamma", null).ApplyFilter(record), Is.False);
            Assert.That(Filter("Gamma", null, doesntMatch: true).ApplyFilter(record), Is.True);
        }
    }
}

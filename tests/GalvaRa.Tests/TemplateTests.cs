using System.Linq;
using GalvaRa.Objects;
using Habanero.Base;
using Habanero.BO;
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
            Assert.That(t.ToString(), Is.EqualTo(t.TmpName + " ( 2 )"));
            Assert.That(t.isHeaderAvailable(), Is.True);
            Assert.That(t.isTrailerAvailable(), Is.False);
        }

        [Test]
        public void ASavedTemplateIsFoundAgainWithItsFieldsInOrder()
        {
            Template t = TestDatabase.NewTemplate("Data:A:String", "Data:B:String", "Data:C:String");
            TemplateField a = t.TemplateFields[0];
            a.TmfOrder = 4;
            a.Save();

            Template found = Broker.GetBusinessObject<Template>(new Criteria("tmpName", Criteria.ComparisonOp.Equals, t.TmpName));
            Assert.That(found, Is.SameAs(t));
            OrderCriteria order = new OrderCriteria();
            order.Fields.Add(new OrderCriteriaField("TmfOrder", SortDirection.Ascending));
            var fields = Broker.GetBusinessObjectCollection<TemplateField>(
                new Criteria("TmpId", Criteria.ComparisonOp.Equals, found.TmpId), order);
            Assert.That(fields.Select(f => f.TmfName), Is.EqualTo(new[] { "B", "C", "A" }));
        }

        [Test]
        public void DeletedFieldsAndTemplateAreGoneAfterSaving()
        {
            Template t = TestDatabase.NewTemplate("Data:A:String", "Trailer:T:String");
            int? id = t.TmpId;
            // As FrmTemplates deletes a template: each field, then the fields, then the template.
            while (t.TemplateFields.Count > 0)
                t.TemplateFields[0].Delete();
            t.TemplateFields.SaveAll();
            t.Delete();
            t.Save();

            Assert.That(Broker.GetBusinessObjectCollection<TemplateField>(new Criteria("TmpId", Criteria.ComparisonOp.Equals, id)), Is.Empty);
            Assert.That(Broker.GetBusinessObject<Template>(new Criteria("TmpId", Criteria.ComparisonOp.Equals, id)), Is.Null);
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
            filter.TmtOrder = template.TemplateFilters.Count + 1;
            filter.Template = template;
            filter.TemplateField = fieldOrder == null ? null : template.TemplateFields.Single(f => f.TmfOrder == fieldOrder);
            filter.Save();
            return filter;
        }

        [Test]
        public void AFilterIsKeptWithItsTemplateAndColumn()
        {
            TemplateFilter filter = Filter("kept", 2);
            Assert.That(template.TemplateFilters, Does.Contain(filter));
            Assert.That(filter.TemplateField.TmfName, Is.EqualTo("Second"));
        }

        [Test]
        public void OneColumnMatchesIgnoringCaseUnlessCaseMatchIsSet()
        {
            object[] record = { 1m, "Alpha", "Beta" };
            Assert.That(Filter("bet", 2).ApplyFilter(record), Is.True);
            Assert.That(Filter("bet", 1).ApplyFilter(record), Is.False);
            Assert.That(Filter("bet", 2, caseMatch: true).ApplyFilter(record), Is.False);
            Assert.That(Filter("Bet", 2, caseMatch: true).ApplyFilter(record), Is.True);
        }

        [Test]
        public void ExactMatchAndDoesntMatch()
        {
            object[] record = { 1m, "Alpha", "Beta" };
            Assert.That(Filter("Bet", 2, exact: true).ApplyFilter(record), Is.False);
            Assert.That(Filter("Beta", 2, exact: true).ApplyFilter(record), Is.True);
            Assert.That(Filter("bet", 2, doesntMatch: true).ApplyFilter(record), Is.False);
        }

        [Test]
        public void AllColumnsMatchWhenAnyFieldMatches()
        {
            object[] record = { 1m, "Alpha", "Beta" };
            Assert.That(Filter("ALP", null).ApplyFilter(record), Is.True);
            Assert.That(Filter("eta", null).ApplyFilter(record), Is.True);
            Assert.That(Filter("Gamma", null).ApplyFilter(record), Is.False);
            Assert.That(Filter("Gamma", null, doesntMatch: true).ApplyFilter(record), Is.True);
        }
    }
}

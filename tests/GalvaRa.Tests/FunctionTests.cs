/*
 * Checks function fields computed through FunctionHelper, each looked up by name among the
 * function rows in the test database. Value builds three records keyed 1 to 3 and calls GetValue
 * at row index 2. Results come back as strings, with "" for a wrong parameter count, reversed
 * bounds or a function class that can't be found.
 */
using System.Collections;
using System.Collections.Generic;
using GalvaRa.Constants;
using GalvaRa.Functions;
using GalvaRa.Objects;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>Function fields computed from the seeded function rows.</summary>
    [TestFixture]
    public class FunctionTests
    {
        private static string Value(string name, params string[] parameters)
        {
            IDictionary<int, IList> records = new Dictionary<int, IList>();
            for (int i = 1; i <= 3; i++) records.Add(i, new ArrayList { i, "r" + i });
            // Row index 2 is the third record, so functions that use the index see it as the last
            // record.
            return FunctionHelper.GetValue(FunctionHelper.getFunction(name), parameters, records,
                new ArrayList(), new ArrayList(), 2, DataType.Data);
        }

        [Test]
        public void CountGivesTheNumberOfRecordsAndTakesNoParameters()
        {
            // Count gives the number of records, 3, and takes no parameters; passing one gives "".
            Assert.That(Value("Count"), Is.EqualTo("3"));
            Assert.That(Value("Count", "1"), Is.EqualTo(""));
        }

        [Test]
        public void SequenceFollowsTheRowIndex()
        {
            // With no parameters the result is index + 1 = 3. A start of 100 gives 100 + 2 = 102,
            // and start 10 with step 5 gives 10 + 2 × 5 = 20.
            Assert.That(Value("Sequence"), Is.EqualTo("3"));
            Assert.That(Value("Sequence", "100"), Is.EqualTo("102"));
            Assert.That(Value("Sequence", "10", "5"), Is.EqualTo("20"));
            // A non-numeric start falls back to the no-parameter result, 3; three parameters give
            // "".
            Assert.That(Value("Sequence", "ten"), Is.EqualTo("3"));
            Assert.That(Value("Sequence", "1", "2", "3"), Is.EqualTo(""));
        }

        [Test]
        public void RandomAndSubStringStayWithinTheirBounds()
        {
            foreach (string name in new[] { "Random", "SubString" })
            {
                for (int i = 0; i < 20; i++)
                {
                    // One bound is an exclusive upper limit, giving 0 to 2; two bounds give 5 to
                    // 6. Twenty draws each check the range.
                    Assert.That(int.Parse(Value(name, "3")), Is.InRange(0, 2));
                    Assert.That(int.Parse(Value(name, "5", "7")), Is.InRange(5, 6));
                }
                // A lower bound above the upper one gives "".
                Assert.That(Value(name, "7", "5"), Is.EqualTo(""));
            }
        }

        [Test]
        public void AFunctionRowNamingNoClassGivesAnEmptyValue()
        {
            Function fun = new Function();
            fun.FunName = "Missing";
            fun.FunAssembly = "GalvaRa.Functions";
            fun.FunClass = "GalvaRa.Functions.Missing";
            // A class that can't be found gives "" instead of an exception.
            Assert.That(FunctionHelper.GetValue(fun, new string[0], new Dictionary<int, IList>(),
                new ArrayList(), new ArrayList(), 0, DataType.Data), Is.EqualTo(""));
        }
    }
}

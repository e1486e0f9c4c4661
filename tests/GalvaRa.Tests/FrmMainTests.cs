/*
 * Tests the main window by reaching its private fields and handlers through reflection. Get reads
 * a field, Set writes one, CallOn invokes the one method with a given name and argument count, and
 * Click passes the fixture as sender with empty event args. Each test calls Open first: it saves a
 * fresh template through TestDatabase, shows the form and selects that template, which builds the
 * grid. Records reads the form's record dictionary, ShownRows counts grid rows, and TableRows
 * counts rows in the template's database table. The form is disposed after every test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalvaRa.Constants;
using GalvaRa.Controls;
using GalvaRa.Helpers;
using GalvaRa.Objects;
using Habanero.DB;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own handlers as the menus, buttons and grid
    /// call them (paths without a modal dialog).
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class FrmMainTests
    {
        /// <summary>
        /// Assigned by Open and disposed in CloseForm; it stays null in a test that fails before
        /// Open runs.
        /// </summary>
        private FrmMain form;
        /// <summary>
        /// Set by Open; FillEditor and TableRows read it, so both need Open to have run.
        /// </summary>
        private Template template;

        [TearDown]
        public void CloseForm()
        {
            // The null check covers a test that failed before Open created the form.
            if (form != null) form.Dispose();
        }

        private T Get<T>(string name)
        {
            return Get<T>(form, name);
        }

        /// <summary>A private field of a form or control, e.g. one of its controls.</summary>
        internal static T Get<T>(object owner, string name)
        {
            // Uses the owner's runtime type, so private fields declared on a base class are not
            // found. A wrong name gives a null FieldInfo and fails as a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>A method of a form or control, found by its name and number of parameters.</summary>
        internal static void CallOn(object owner, string name, params object[] args)
        {
            // Single throws when no method, or more than one overload, has this name and parameter
            // count. Argument types are not compared, so overloads with the same arity can't be
            // reached this way.
            owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        private void Set(string name, object value)
        {
            // Unlike Get, the field is looked up on FrmMain itself rather than on the runtime
            // type.
            typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        private void Call(string name, params object[] args)
        {
            CallOn(form, name, args);
        }

        private void Click(string handler)
        {
            // Event handlers take a sender and EventArgs; the fixture itself is passed as the
            // sender.
            Call(handler, this, EventArgs.Empty);
        }

        private IDictionary<int, IList> Records
        {
            // Keys are record numbers starting at 1. Each value list starts with that number as a
            // decimal, followed by one value per data field, e.g. {1m, name, age, ...}.
            get { return Get<IDictionary<int, IList>>("DataCollection"); }
        }

        private GalvaRa.Controls.DataGrid Grid
        {
            get { return Get<GalvaRa.Controls.DataGrid>("grid"); }
        }

        /// <summary>The main window with a new template chosen in its template box.</summary>
        private void Open(params string[] fields)
        {
            template = TestDatabase.NewTemplate(fields);
            form = new FrmMain();
            form.Show();
            // Choosing the template is what makes the form build its grid columns and enable or
            // disable the header and trailer buttons.
            Get<ToolStripComboBox>("cmbTemplates").SelectedItem = template;
        }

        /// <summary>Add New, the field editor filled with the values, Save.</summary>
        private void AddRecord(params object[] values)
        {
            // Add opens the field editor for a new record; Save then commits it to the records and
            // to the template's table.
            Click("btnAdd_Click");
            FillEditor(values);
            Click("btnSave_Click");
        }

        private void FillEditor(object[] values)
        {
            // Editors are paired with data fields by position, so the panel's FieldDetail order
            // must match getDataFieldsByOrder. values must hold at least one item per editor.
            List<FieldDetail> editors = Get<Panel>("Space").Controls.OfType<FieldDetail>().ToList();
            List<TemplateField> fields = TemplateHelper.getDataFieldsByOrder(template);
            for (int i = 0; i < editors.Count; i++)
                editors[i].initialize(fields[i], values[i], Records, new ArrayList(), new ArrayList(), Records.Count, DataType.Data);
        }

        private int ShownRows
        {
            // The grid shows a placeholder row for typing a new record; it is excluded so an empty
            // grid counts 0.
            get { return Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow); }
        }

        private int TableRows()
        {
            // The single COUNT(*) cell comes back as a provider type rather than int, hence
            // Convert.ToInt32. The table name comes from getDBName, which quotes it.
            return Convert.ToInt32(DatabaseConnection.CurrentConnection.LoadDataTable(
                "SELECT COUNT(*) FROM " + QueryHelper.getDBName(template.TmpName)).Rows[0][0]);
        }

        private static void WaitFor(params BackgroundWorker[] workers)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // IsBusy clears only once the worker's posted completion runs on this UI thread.
            // Without DoEvents the loop would spin until the 30-second limit.
            while (workers.Any(w => w.IsBusy) && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // After 30 seconds the test fails here instead of hanging.
            Assert.That(workers.Any(w => w.IsBusy), Is.False, "the worker did not finish");
        }

        [Test]
        public void ChoosingATemplateMakesGridColumnsByType()
        {
            // The Header field gets no column. Each Data field gets one column, in order, after a
            // leading GridID column.
            Open("Data:Name:String", "Data:Paid:Boolean:Y/N", "Data:Due:Date:dd/MM/yyyy", "Data:Amount:Number",
                "Data:State:Enum:Open / Closed", "Data:Seq:Function:Sequence", "Header:Title:String");
            DataGridViewColumn[] columns = Grid.Columns.Cast<DataGridViewColumn>().ToArray();
            Assert.That(columns.Select(c => c.Name), Is.EqualTo(new[] { "GridID", "Name", "Paid", "Due", "Amount", "State", "Seq" }));
            Assert.That(columns[2], Is.InstanceOf<DataGridViewCheckBoxColumn>());
            Assert.That(columns[3], Is.InstanceOf<Habanero.UI.Win.DataGridViewDateTimeColumn>());
            Assert.That(columns[4], Is.InstanceOf<Habanero.UI.DataGridViewNumericUpDownColumn>());
            // An Enum format is split on '/' with its spaces trimmed, so "Open / Closed" gives the
            // items Open and Closed.
            Assert.That(((DataGridViewComboBoxColumn)columns[5]).Items, Is.EqualTo(new[] { "Open", "Closed" }));
            // Function columns are computed, so the user cannot type into them.
            Assert.That(columns[6].ReadOnly, Is.True);
            // The header button is enabled because the template has a Header field; the trailer
            // button is disabled because there is no Trailer field.
            Assert.That(Get<RadioButton>("btnHeader").Enabled, Is.True);
            Assert.That(Get<RadioButton>("btnTrailer").Enabled, Is.False);
        }

        [Test]
        public void TheFieldEditorAddsAndEditsARecord()
        {
            // The text after '|' is the function's parameter, here a Sequence starting at 100.
            Open("Data:Name:String", "Data:Age:Number", "Data:Member:Boolean:Y/N", "Data:Joined:Date:dd/MM/yyyy",
                "Data:Level:Enum:Gold/Silver", "Data:Seq:Function:Sequence|100");
            DateTime joined = new DateTime(2020, 2, 1);
            // Seq is given null, yet the stored record holds the computed string "100".
            AddRecord("Ann", 34.5m, true, joined, "Gold", null);
            Assert.That(Records[1], Is.EqualTo(new object[] { 1m, "Ann", 34.5m, true, joined, "Gold", "100" }));
            Assert.That(ShownRows, Is.EqualTo(1));

            // With a row selected, Save updates that record in place, so the key stays 1 and no
            // second row appears.
            Grid.Rows[0].Selected = true;
            FillEditor(new object[] { "Bea", 35m, false, joined, "Silver", "100" });
            Click("btnSave_Click");
            Assert.That(Records[1], Is.EqualTo(new object[] { 1m, "Bea", 35m, false, joined, "Silver", "100" }));
            Assert.That(Grid.Rows[0].Cells[1].Value, Is.EqualTo("Bea"));
            // The edit also reaches the database row, not only the dictionary and the grid.
            Assert.That(DatabaseConnection.CurrentConnection.LoadDataTable("SELECT Name, Level FROM "
                + QueryHelper.getDBName(template.TmpName)).Rows[0].ItemArray, Is.EqualTo(new object[] { "Bea", "Silver" }));
        }

        [Test]
        public void ARecordTypedInTheGridIsAddedWithItsFunctionComputed()
        {
            // Age, a Number, is left empty and holds 0, as an up-down control would.
            Open("Data:Name:String", "Data:Age:Number", "Data:Seq:Function:Sequence|10");
            // Column 1 is Name, since column 0 is GridID. Editing the placeholder row and ending
            // the edit adds the record without the field editor.
            Grid.CurrentCell = Grid[1, Grid.NewRowIndex];
            Grid.BeginEdit(false);
            Grid.EditingControl.Text = "Zed";
            Grid.EndEdit();
            Assert.That(Records.Count, Is.EqualTo(1));
            Assert.That(Records[1][2], Is.EqualTo(0m));
            // Index 3 is Seq: index 0 holds the record number, and 1 and 2 hold Name and Age.
            // "Sequence|10" gives "10" for the first record.
            Assert.That(Records[1][3], Is.EqualTo("10"));
            Assert.That(Grid.Rows[0].Cells[3].Value, Is.EqualTo("10"));
            Assert.That(DatabaseConnection.CurrentConnection.LoadDataTable("SELECT Seq FROM "
                + QueryHelper.getDBName(template.TmpName)).Rows.Cast<System.Data.DataRow>().Select(r => r[0]), Is.EqualTo(new[] { "10" }));
        }

        [Test]
        public void CopyRecordsAndFreezeColumns()
        {
            Open("Data:Name:String", "Data:Age:Number");
            AddRecord("Ann", 1m);
            Grid.Rows[0].Selected = true;
            // Copying appends the selected record under the next key, 2, with its leading number
            // renumbered to 2m. A table row is added too.
            Click("mnuCopy_Click");
            Assert.That(Records.Keys, Is.EqualTo(new[] { 1, 2 }));
            Assert.That(Records[2], Is.EqualTo(new object[] { 2m, "Ann", 1m }));
            Assert.That(TableRows(), Is.EqualTo(2));

            Grid.ClearSelection();
            // Selecting a single cell picks its column, 2 (Age), as the one to freeze.
            Grid.Rows[0].Cells[2].Selected = true;
            Click("mnuFreezeColumn_Click");
            Assert.That(Grid.Columns[2].Frozen, Is.True);
            Click("mnuUnfreezeColumn_Click");
            Assert.That(Grid.Columns[2].Frozen, Is.False);
        }

        [Test]
        public void AFileIsOpenedQueriedAndSavedWithItsTemplate()
        {
            Open("Header:Title:String", "Data:Name:String", "Data:Age:Number", "Trailer:Total:Function:Count");
            // The delimiter is saved before LoadFile so the loader splits lines on ';'.
            template.TmpDelimiter = ";";
            template.Save();
            string input = Path.GetTempFileName();
            // One header line, two data lines and one trailer line, matching the template's
            // Header, two Data and Trailer fields.
            File.WriteAllLines(input, new[] { "People", "Ann;34", "Bob;41.50", "2" });
            Call("LoadFile", input, template);
            // Both workers are waited on together, because the load runs on FileLoader and
            // DataLoader.
            WaitFor(Get<BackgroundWorker>("FileLoader"), Get<BackgroundWorker>("DataLoader"));
            Assert.That(ShownRows, Is.EqualTo(2));
            // The header line goes to HeaderList rather than becoming a grid row.
            Assert.That(Get<ArrayList>("HeaderList"), Is.EqualTo(new[] { "People" }));

            // After the load the Advanced View tab is present, and its query reports one row per
            // loaded record.
            Assert.That(Get<TabControl>("tabView").TabPages.Contains(Get<TabPage>("tabAdvancedView")), Is.True);
            AdvancedView advancedView = Get<AdvancedView>("advancedView1");
            CallOn(advancedView, "RunQuery");
            Assert.That(Get<Label>(advancedView, "lblStatus").Text, Is.EqualTo("2 row(s)"));

            string output = Path.GetTempFileName();
            // Setting FileName lets Save write to that path without a dialog.
            Set("FileName", output);
            Click("saveToolStripMenuItem_Click");
            WaitFor(Get<BackgroundWorker>("FileSaver"));
            // "41.50" is written back as "41.5", so saved numbers are not copied from the text as
            // read.
            Assert.That(File.ReadAllLines(output), Is.EqualTo(new[] { "People", "Ann;34", "Bob;41.5", "2" }));
        }

        [Test]
        public void SearchShowsTheMatchingRecordsWhileThePanelIsOn()
        {
            Open("Data:Name:String", "Data:City:String");
            AddRecord("Ann", "Oslo");
            AddRecord("anna", "Rome");
            AddRecord("Bob", "Anncy");
            // Index 1 searches Name only: "ann" ignoring case matches two names, while "Anncy" in
            // City is not searched.
            Get<ComboBox>("spColumns").SelectedIndex = 1;
            Get<TextBox>("spFind").Text = "ann";
            Click("spBtnFilter_Click");
            Assert.That(ShownRows, Is.EqualTo(2));

            Get<CheckBox>("spCaseMatch").Checked = true;
            // refreshGrid is called after each option change to run the search again. Case match
            // leaves only the lowercase "anna".
            Call("refreshGrid");
            Assert.That(ShownRows, Is.EqualTo(1));
            Get<CheckBox>("spDontMatch").Checked = true;
            Call("refreshGrid");
            // Inverted with case match, the rows whose Name lacks "ann" case-sensitively remain,
            // i.e. two.
            Assert.That(ShownRows, Is.EqualTo(2));
            Get<CheckBox>("spDontMatch").Checked = false;
            Get<CheckBox>("spExactMatch").Checked = true;
            Get<TextBox>("spFind").Text = "Ann";
            Call("refreshGrid");
            Assert.That(ShownRows, Is.EqualTo(1));

            Get<ComboBox>("spColumns").SelectedIndex = 0;
            Get<CheckBox>("spExactMatch").Checked = false;
            Get<CheckBox>("spCaseMatch").Checked = false;
            Call("refreshGrid");
            // Index 0 searches every column, so "Anncy" in City brings the third record back.
            Assert.That(ShownRows, Is.EqualTo(3));

            Get<TextBox>("spFind").Text = "Bob";
            Call("refreshGrid");
            Assert.That(ShownRows, Is.EqualTo(1));
            // Turning the search panel off shows every record again, so the search applies only
            // while the panel is on.
            Click("searchPanelToolStripMenuItem_Click");
            Assert.That(ShownRows, Is.EqualTo(3));
        }

        [Test]
        public void SavedFiltersAreAppliedAndDisabled()
        {
            Open("Data:Name:String");
            // No TemplateField is set, so the filter searches every column.
            TemplateFilter filter = new TemplateFilter();
            filter.TmtName = "Bobs";
            filter.TmtFindText = "bob";
            filter.TmtCaseMatch = false;
            filter.TmtExactMatch = false;
            filter.TmtDoesntMatch = false;
            filter.TmtDeleted = false;
            filter.Template = template;
            filter.Save();
            // Clearing and re-selecting the template makes the form read it again, including the
            // filter saved after Open.
            Get<ToolStripComboBox>("cmbTemplates").SelectedItem = null;
            Get<ToolStripComboBox>("cmbTemplates").SelectedItem = template;
            AddRecord("Ann");
            AddRecord("Bobby");

            Click("menuApplyAllFilters_Click");
            // "bob", ignoring case, matches only "Bobby".
            Assert.That(ShownRows, Is.EqualTo(1));
            Click("menuDisableAllFilters_Click");
            Assert.That(ShownRows, Is.EqualTo(2));
        }

        [Test]
        public void NewClearsTheRecordsAndCutIsNotExit()
        {
            Open("Data:Name:String");
            // Ctrl+X in the find box is left to the box, where it cuts.
            object[] key = { Message.Create(Get<TextBox>("spFind").Handle, 0x100, (IntPtr)Keys.X, IntPtr.Zero), Keys.Control | Keys.X };
            // ProcessCmdKey is protected, so it is called through reflection; false means the form
            // did not take the key.
            Assert.That(typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, key), Is.False);

            AddRecord("Ann");
            // New empties the records and the grid, and numbering restarts, so the next record
            // gets key 1.
            Click("newToolStripMenuItem_Click");
            Assert.That(Records, Is.Empty);
            Assert.That(ShownRows, Is.EqualTo(0));
            AddRecord("Bob");
            Assert.That(Records.Keys, Is.EqualTo(new[] { 1 }));
        }
    }
}

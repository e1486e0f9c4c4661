/*
 * Edits delimited text files whose layout comes from a Template and its TemplateFields. Data
 * records live in DataCollection under an id taken from NextIndex. Each record is an ArrayList
 * with the id at index 0 and one value per Data field in TmfOrder, which lines up with the grid's
 * hidden GridID column followed by the field columns; HeaderList and TrailerList hold the header
 * and trailer line. Edits made in the FieldDetail editors or in the grid are mirrored into
 * QueryHelper's table. Open parses on FileLoader, then DataLoader fills that table before Advanced
 * View returns, while Save formats lines on FileSaver. isToBeShown combines the search panel and
 * the checked filter buttons to pick which rows are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalvaRa.Objects;
using Habanero.Base;
using Habanero.BO;
using System.Collections;
using GalvaRa.Controls;
using Habanero.UI.Win;
using GalvaRa.Constants;
using GalvaRa.Functions;
using GalvaRa.Helpers;
using System.Diagnostics;

namespace GalvaRa
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because RefreshTemplates fills cmbTemplates and may
        /// clear the grid's columns.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            RefreshTemplates();
            // The Advanced View tab stays out until a template is chosen;
            // cmbTemplates_SelectedIndexChanged adds it back ahead of Error View.
            tabView.TabPages.Remove(tabAdvancedView);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e); 
            // Closing this window ends the whole application, so no other open form keeps the
            // process running.
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Reloads every template whose TmpDeleted is false and keeps the earlier choice by
        /// matching TmpId rather than object reference. Re-selecting it raises
        /// cmbTemplates_SelectedIndexChanged, which rebuilds the grid columns, the editors and the
        /// filter bar.
        /// </summary>
        private void RefreshTemplates()
        {
            Template template = null;
            if (cmbTemplates.SelectedItem != null) template = (Template)cmbTemplates.SelectedItem;
            // flag stays true when the earlier template is missing from the reloaded list, for
            // example after it was deleted in the Template Manager; its columns are then removed
            // from the grid, since no selection remains to rebuild them.
            bool flag = true;

            cmbTemplates.Items.Clear();
            BusinessObjectCollection<Template> templates=Broker.GetBusinessObjectCollection<Template>(
                new Criteria("TmpDeleted",Criteria.ComparisonOp.Equals,false));
            foreach (Template t in templates)
            {
                cmbTemplates.Items.Add(t);
                if (template != null && template.TmpId == t.TmpId)
                {
                    cmbTemplates.SelectedItem = t;
                    flag = false;
                }
            }

            if(flag && template!=null)grid.Columns.Clear();
        }

        private void templateManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTemplates frm = new FrmTemplates();
            frm.ShowDialog();
            this.Focus();
            // The refresh is skipped while cmbTemplates is disabled, which is the case once
            // records are loaded, so the current records keep the template and columns they were
            // built with.
            if(cmbTemplates.Enabled)  RefreshTemplates();
        }


        /// <summary>
        /// Asks to save only when isDataModified is set; with no unsaved change, or after the user
        /// answers No, the application exits at once.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isDataModified)
            {
                if (MessageBox.Show("Data was not saved. Do you want to save ?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                   saveToolStripMenuItem_Click(this, null);
                   // The save handler leaves isDataModified set when it refuses to save or the
                   // dialog is cancelled, and FileSaver sets it again when the file can't be
                   // written; in those cases exit is abandoned. Otherwise exit waits until
                   // FileSaver has written the file.
                   if (isDataModified) return;
                   while (FileSaver.IsBusy) System.Windows.Forms.Application.DoEvents();
                   if (isDataModified) return;
                }
            }
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Rebuilds everything that depends on the chosen template. Grid columns come from its Data
        /// fields in TmfOrder after a hidden "GridID" column, so grid column n and record list
        /// index n refer to the same field. Each column's Tag holds its TemplateField, which
        /// grid_CellValueChanged reads. The Header and Trailer buttons are enabled only when the
        /// template has such fields, and the search column list, query table and filter bar are
        /// reset. A null selection only empties the search column list.
        /// </summary>
        private void cmbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            Template t = (Template)cmbTemplates.SelectedItem;
            spColumns.Items.Clear();
            if (t != null)
            {
                advancedView1.Initialize((Template)cmbTemplates.SelectedItem);              

                spColumns.Items.Add("(All)");
                spColumns.Text = "(All)";
                SearchPanel.Enabled = true;
                FilterBar.Enabled = true;
                grid.Columns.Clear();

                // creating Grid Header
                OrderCriteria oc = new OrderCriteria();
                oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                    Habanero.Base.SortDirection.Ascending));

                BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>(
                    new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), oc);
                // Column 0 holds the record id and stays hidden; every handler that reads Cells[0]
                // or "GridID" to find the DataCollection key depends on it being first.
                int index = grid.Columns.Add("GridID", "ID");
                DataGridViewColumn col = grid.Columns[index];
                col.Visible = false;

                bool isHeaderAvailable = false;
                bool isTrailerAvailable = false;
                foreach (TemplateField f in fields)
                {
                    // The column class follows TmfType: Boolean gets check boxes, Date, Time and
                    // DateTime get a date column, Number gets a numeric up-down, Enum gets a
                    // drop-down, Function gets a read-only text column, and every other type gets
                    // plain text.
                    if (f.TmfFieldType.Equals("Data"))
                    {
                        if (f.TmfType.Equals("Boolean"))
                        {
                            DataGridViewCheckBoxColumn chkFld = new DataGridViewCheckBoxColumn();
                            chkFld.Name = f.TmfName;
                            chkFld.Tag = f;
                            chkFld.SortMode = DataGridViewColumnSortMode.Automatic;
                            grid.Columns.Add(chkFld);
                        }
                        else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                        {

                            DataGridViewDateTimeColumn dtFld = new DataGridViewDateTimeColumn();
                            dtFld.Name = f.TmfName;
                            dtFld.SortMode = Habanero.UI.Base.DataGridViewColumnSortMode.Automatic;
                            dtFld.Tag = f;
                            grid.Columns.Add(dtFld);
                        }
                        else if (f.TmfType.Equals("Number"))
                        {
                            Habanero.UI.DataGridViewNumericUpDownColumn numFld = new Habanero.UI.DataGridViewNumericUpDownColumn();
                            numFld.Name = f.TmfName;
                            numFld.Tag = f;
                            numFld.SortMode = DataGridViewColumnSortMode.Automatic;
                            grid.Columns.Add(numFld);
                        }
                        else if (f.TmfType.Equals("Enum"))
                        {
                            DataGridViewComboBoxColumn cmbFld = new DataGridViewComboBoxColumn();
                            // Enum choices come from TmfFormat split on '/' and trimmed, so a
                            // format "Yes / No" offers "Yes" and "No".
                            string[] cmbItems = f.TmfFormat.Split('/');
                            foreach (string s in cmbItems)
                            {
                                cmbFld.Items.Add(s.Trim());
                            }
                            cmbFld.Name = f.TmfName;
                            cmbFld.Tag = f;
                            cmbFld.SortMode = DataGridViewColumnSortMode.Automatic;
                            grid.Columns.Add(cmbFld);

                        }
                        else if (f.TmfType.Equals("Function"))
                        {
                            // Function columns are read-only because their cells are computed by
                            // FunctionHelper in grid_CellValueChanged and again on save.
                            index = grid.Columns.Add(f.TmfName, f.TmfName);
                            col = grid.Columns[index];
                            col.Tag = f;
                            col.ReadOnly = true;
                        }
                        else
                        {
                            index = grid.Columns.Add(f.TmfName, f.TmfName);
                            col = grid.Columns[index];
                            col.Tag = f;
                            // type is string
                        }
                    }
                    else if (f.TmfFieldType.Equals("Header"))
                    {
                        isHeaderAvailable = true;

                    }
                    else if (f.TmfFieldType.Equals("Trailer"))
                    {
                        isTrailerAvailable = true;
                    }
                }
                if (isHeaderAvailable) btnHeader.Enabled = true;
                else btnHeader.Enabled = false;
                if (isTrailerAvailable) btnTrailer.Enabled = true;
                else btnTrailer.Enabled = false;

                // Data mode is selected with Add enabled and Save disabled; Save becomes available
                // once editors are shown, either by Add or by selecting a row.
                btnData.Checked = true;
                btnData.Enabled = true;
                btnAdd.Enabled = true;
                btnSave.Enabled = false;
                
                Space.Controls.Clear();
                // "(All)" stays first and the Data fields follow as TemplateField objects, which
                // isToBeShown and spBtnReplace_Click cast back to read TmfOrder and TmfType.
                foreach (TemplateField f in t.TemplateFields)
                {
                    if(f.TmfFieldType=="Data")                                        
                        spColumns.Items.Add(f);
                }

                // query helper
                QueryHelper.createTable(t);

                // Removing and re-adding Error View after Advanced View keeps Error View as the
                // last tab.
                if (!tabView.TabPages.Contains(tabAdvancedView))
                {
                    tabView.TabPages.Add(tabAdvancedView);
                    tabView.TabPages.Remove(tabErrorView);
                    tabView.TabPages.Add(tabErrorView);
                }
                RefreshFilters();
            }

        }

        /// <summary>
        /// Opens empty editors for a new record: one FieldDetail per Data field in TmfOrder, each
        /// given null as its value and DataCollection.Count as its row index. Setting isNew to true
        /// makes btnSave_Click append a record rather than overwrite one. The SplitterMoved call
        /// sizes the new editors to the panel.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Space.Controls.Clear();
            Template t = (Template)cmbTemplates.SelectedItem;
            if (t != null)
            {
                OrderCriteria oc = new OrderCriteria();
                oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                    Habanero.Base.SortDirection.Ascending));

                BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>(
                    new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                    new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Data")), oc);
                int i = 0;
                foreach (TemplateField f in fields)
                {
                    FieldDetail cntrl = new FieldDetail();
                    cntrl.initialize(f, null, DataCollection, HeaderList, TrailerList, DataCollection.Count, DataType.Data);
                    cntrl.Name = "cntrl" + i.ToString();
                    Space.Controls.Add(cntrl);
                    // i++ yields the old i and then increments it, so with a height of 30 the tops
                    // are 1, 32 and 63: the editors are stacked with a gap that grows by one pixel
                    // per row.
                    cntrl.Top = i++ * cntrl.Height + i;
                }
                isNew = true;
                btnSave.Enabled = true;
                btnAdd.Enabled = false;
                splitContainer1_SplitterMoved(this,null);
            }
        }

        public delegate void newMenuCaller(object sender, EventArgs e);

        /// <summary>
        /// Resets to an empty, unnamed document: records, grid rows and editors are cleared, the
        /// template choice is unlocked and ids restart at 1. LoadFile also calls this before
        /// parsing, so everything reset here is reset on every open.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabView.TabPages.Remove(tabAdvancedView);
            DataCollection.Clear();
            grid.Rows.Clear();
            cmbTemplates.Enabled = true;
            Space.Controls.Clear();
            // With a template chosen only Add is offered; without one every editor button is
            // disabled, since the editors need template fields.
            if (cmbTemplates.SelectedItem != null)
            {
                btnData.Checked = true;
                btnAdd.Enabled = true;
                btnSave.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = false;
                btnSave.Enabled = false;
                btnHeader.Enabled = false;
                btnTrailer.Enabled = false;
                btnData.Enabled = false;
            }
            btnData.Checked = true;
            saveAsToolStripMenuItem.Enabled = false;
            // isSaveAsEnabled remembers the Save As state, so DataLoader_RunWorkerCompleted can
            // restore it after the file menu was disabled during loading.
            isSaveAsEnabled = saveAsToolStripMenuItem.Enabled;
            FileName = "";
            lblFileName.Text = "File : (Unnamed)";
            RefreshTemplates();
            NextIndex = 1;

            // Cancelling stops a pending DataLoader completion from re-adding Advanced View and
            // re-enabling the file menu for records that were just cleared; the worker itself
            // doesn't poll the flag.
            DataLoader.CancelAsync();
            lblAdvancedViewStatus.Visible = false;
            errorView1.Clear();
        }

        /// <summary>
        /// Stores what the editors show, according to the checked mode. In Data mode with isNew
        /// set, a new record is appended; otherwise the record of the first selected grid row is
        /// overwritten. Header and Trailer modes replace HeaderList or TrailerList. Editor values
        /// are read in Space.Controls order, which is the TmfOrder order they were added in, so
        /// value n lands at list index n. Every path marks the data modified and rebuilds the grid,
        /// so the filters are applied to the change.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {           
            if (btnData.Checked)
            {
                if (isNew)
                {                    
                    ArrayList list = new ArrayList();
                    // Example: with NextIndex 5 the list starts [5, ...] and is stored under key
                    // 5, NextIndex becomes 6, and the query table gets id NextIndex - 1, which is
                    // 5.
                    list.Add(NextIndex);
                    
                    foreach (Control c in Space.Controls)
                    {
                        if (c is FieldDetail)
                        {
                            FieldDetail f = (FieldDetail)c;
                            list.Add(f.getValue());
                        }
                    }

                    // NextIndex is a decimal that only ever grows by one, so its text is a whole
                    // number that parses as the int key; list[0] keeps the decimal itself.
                    DataCollection.Add(int.Parse(NextIndex.ToString()), list);
                    NextIndex++;

                    if (isToBeShown(list.ToArray()))
                        grid.Rows.Add(list.ToArray());

                    QueryHelper.insertInTable(getTemplate(), (int)NextIndex - 1, list, TemplateHelper.getDataFieldsByOrder(getTemplate()));

                    btnSave.Enabled = false;
                    btnAdd.Enabled = true;
                    if (!isNew)
                    {
                        btnSave.Enabled = true;
                        btnAdd.Enabled = true;
                    }
                }
                else
                {
                    // Requires a selected row. Its hidden id cell is the DataCollection key, so
                    // the stored record is changed in place.
                    ArrayList list = (ArrayList)DataCollection[int.Parse(grid.SelectedRows[0].Cells[0].Value.ToString())];                                        
                    
                    int i = 1;
                    // i starts at 1 to skip the id; each editor value is written both to the
                    // record and to the matching grid cell.
                    foreach (Control c in Space.Controls)
                    {
                        if (c is FieldDetail)
                        {
                            FieldDetail f = (FieldDetail)c;
                            list[i] = f.getValue();
                            grid.SelectedRows[0].Cells[i++].Value = f.getValue();                            
                        }
                    }
                    QueryHelper.updateInTable(getTemplate(), int.Parse(grid.SelectedRows[0].Cells[0].Value.ToString()),list,
                        TemplateHelper.getDataFieldsByOrder(getTemplate()));
                   
                    btnAdd.Enabled = true;
                    btnSave.Enabled = true;
                }
            }
            else if (btnHeader.Checked)
            {
                // Header and trailer values are kept without an id, so unlike data records, index
                // 0 of HeaderList is the first header field.
                HeaderList.Clear();
                int i = 1;
                foreach (Control c in Space.Controls)
                {
                    if (c is FieldDetail)
                    {
                        FieldDetail f = (FieldDetail)c;
                        HeaderList.Add(f.getValue());
                    }                    
                }
                btnAdd.Enabled = false;
                btnSave.Enabled = true;
            }
            else if (btnTrailer.Checked)
            {
                TrailerList.Clear();
                int i = 1;
                foreach (Control c in Space.Controls)
                {
                    if (c is FieldDetail)
                    {
                        FieldDetail f = (FieldDetail)c;
                        TrailerList.Add(f.getValue());
                    }
                }
                btnAdd.Enabled = false;
                btnSave.Enabled = true;
            }
            // The data is marked modified even for header and trailer edits, which change only
            // HeaderList or TrailerList.
            isDataModified = true;
            refreshGrid();
            updateStatus();
        }

        /// <summary>
        /// Rebuilds the grid from DataCollection in the dictionary's enumeration order, keeping
        /// only records that pass isToBeShown, then tries to reselect the row at the same position.
        /// A position, not an id, is restored, so after a filter change another record may be
        /// selected. Example: row 3 was selected and the rebuilt grid has Rows.Count 3; 3 - 1 = 2
        /// is below 3, so nothing is reselected.
        /// </summary>
        private void refreshGrid()
        {
            int selectedRow = -1;
            if (grid.SelectedRows.Count > 0) selectedRow=grid.SelectedRows[0].Index;

            grid.Rows.Clear();
            foreach (Object o in DataCollection.Values)
            {
                ArrayList list = (ArrayList)o;
                if (isToBeShown(list.ToArray())) 
                    grid.Rows.Add(list.ToArray());
            }
            if (grid.Rows.Count-1 >= selectedRow && selectedRow >= 0)
            {
                grid.Rows[selectedRow].Selected = true;
                // Row 0 is deselected unless it is the row being restored, so only that row ends
                // up selected.
                if(selectedRow!=0)grid.Rows[0].Selected = false;
            }
        }
        /// <summary>
        /// Each selection change builds a fresh context menu. When the first selected row is a
        /// stored record, it is loaded into the editors with isNew false, so btnSave_Click
        /// overwrites it; the new-row line has no id and is skipped. Delete and Copy act on the
        /// selected rows, and Freeze and Unfreeze appear whenever cells are selected, after a
        /// separator if other items exist. The template box is locked while the grid holds rows.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            grid.ContextMenuStrip = new ContextMenuStrip();
            if (grid.SelectedRows.Count > 0 && grid.SelectedRows[0].Cells[0].Value != null)
            {
                ArrayList list = (ArrayList)DataCollection[int.Parse(grid.SelectedRows[0].Cells[0].Value.ToString())];

                Space.Controls.Clear();
                Template t = (Template)cmbTemplates.SelectedItem;
                if (t != null)
                {
                    OrderCriteria oc = new OrderCriteria();
                    oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                        Habanero.Base.SortDirection.Ascending));

                    // Fields are fetched in TmfOrder, the same order used for the grid columns, so
                    // editor i shows list[i + 1].
                    BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>(
                        new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                        new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Data")), oc);
                    int i = 0;
                    foreach (TemplateField f in fields)
                    {
                        FieldDetail cntrl = new FieldDetail();
                        // list[i + 1] skips the id at index 0, and the row index passed is the
                        // record id less one, the 0-based index that the grid's own calls pass.
                        cntrl.initialize(f, list[i + 1], DataCollection, HeaderList, TrailerList, int.Parse(grid.SelectedRows[0].Cells[0].Value.ToString()) - 1, DataType.Data);
                        cntrl.Name = "cntrl" + i.ToString();
                        Space.Controls.Add(cntrl);
                        cntrl.Top = i++ * cntrl.Height + i;
                    }
                    isNew = false;
                    btnAdd.Enabled = true;
                    btnSave.Enabled = true;

                    // reloading the space panel from left
                    splitContainer1_SplitterMoved(this, null);
                }

                ToolStripItem ts;
                ts=grid.ContextMenuStrip.Items.Add("Delete", null, new EventHandler(mnuDelete_Click));
                ts.Image = Images.delete;
                ts=grid.ContextMenuStrip.Items.Add("Copy", null, new EventHandler(mnuCopy_Click));
                ts.Image = Images.saveas;
            }
            else
            {
                grid.ContextMenuStrip = new ContextMenuStrip();
            }
            if (grid.Rows.Count > 0) cmbTemplates.Enabled = false;
            else cmbTemplates.Enabled = true;

            if (grid.SelectedCells.Count > 0)
            {
                if (grid.ContextMenuStrip.Items.Count > 0)
                    grid.ContextMenuStrip.Items.Add(new ToolStripSeparator());

                ToolStripItem ts;
                ts = grid.ContextMenuStrip.Items.Add("Freeze Column(s)", null, new EventHandler(mnuFreezeColumn_Click));
                ts.Image = Images.column;

                ts = grid.ContextMenuStrip.Items.Add("Unfreeze Column(s)", null, new EventHandler(mnuUnfreezeColumn_Click));
                ts.Image = Images.column_delete;
            }
        }

        /// <summary>
        /// Deletes every selected record after confirmation. Each pass removes the first selected
        /// row, its DataCollection entry and its query-table row, and i caps the passes at the
        /// count taken before deleting. NextIndex isn't lowered, so ids are never reused and gaps
        /// remain. refreshGrid runs even when the user answers No.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to really delete all selected records ?",
                "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int i = grid.SelectedRows.Count;
                while (grid.SelectedRows.Count > 0 && i-- > 0)
                {
                    DataCollection.Remove(int.Parse(grid.SelectedRows[0].Cells[0].Value.ToString()));                    
                    QueryHelper.deleteInTable(getTemplate(), int.Parse(grid.SelectedRows[0].Cells[0].Value.ToString()));

                    grid.Rows.Remove(grid.SelectedRows[0]);
                }                
                btnSave.Enabled = false;
                isDataModified = true;
            }
            refreshGrid();
        }

        /// <summary>
        /// Duplicates each selected record under a new id from NextIndex. The values are copied
        /// element by element into a separate list, whose index 0 is overwritten with the new id
        /// before it is stored and inserted into the query table. Unlike btnSave_Click, the insert
        /// uses NextIndex before it is incremented, which gives the same id. The copy is shown only
        /// if it passes isToBeShown.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.SelectedRows.Count; i++)
            {
                ArrayList tmpList = (ArrayList)DataCollection[int.Parse(grid.SelectedRows[i].Cells[0].Value.ToString())];
                Array source = tmpList.ToArray();
                Array dest = new object[tmpList.Count];
                Array.Copy(source, dest, source.Length);
                ArrayList list = new ArrayList(dest);
                list[0] = NextIndex;

                DataCollection.Add(int.Parse(NextIndex.ToString()), list);

                //inserting into the DB
                QueryHelper.insertInTable(getTemplate(), (int)NextIndex, list
                    , TemplateHelper.getDataFieldsByOrder(getTemplate()));
                NextIndex++;

                if (isToBeShown(list.ToArray()))
                    grid.Rows.Add(list.ToArray());
            }
            isDataModified = true;
            updateStatus();
        }

        /// <summary>
        /// Checks in order that a template is chosen, that at least one record exists, and that
        /// HeaderList and TrailerList are filled when the template defines header or trailer
        /// fields; the first failure shows a message and nothing is saved. A document without a
        /// name asks for one: the dialog result is ignored and an empty FileName counts as cancel.
        /// Later saves reuse FileName without asking.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Template t = (Template)cmbTemplates.SelectedItem;
            if (t == null)
            {
                MessageBox.Show("Can't save file until you choose Template");
            }
            else if (DataCollection.Count <= 0)
            {
                MessageBox.Show("Can't create blank file");
            }
            else if (t.isHeaderAvailable() && !(HeaderList.Count > 0))
            {
                MessageBox.Show("Header is mandatory as per template Definition");
            }
            else if (t.isTrailerAvailable() && !(TrailerList.Count > 0))
            {
                MessageBox.Show("Trailer is mandatory as per template Definition");
            }
            else
            {
                if (FileName == "")
                {

                    SaveFileDialog sfd = new SaveFileDialog();
                    // The template's TmpFileFormat is used as the filter unchanged, so it must be
                    // in file dialog filter syntax, such as "description|pattern".
                    sfd.Filter = t.TmpFileFormat;
                    sfd.ShowDialog();
                    if (sfd.FileName != "")
                    {
                        FileName = sfd.FileName;
                        lblFileName.Text = "File : " + FileName;
                    }
                    else return;
                }
                saveAsToolStripMenuItem.Enabled = true;
                isSaveAsEnabled = saveAsToolStripMenuItem.Enabled;
                // isDataModified is cleared before the save starts, and set again if the file
                // can't be written. FileSaver runs asynchronously, so this handler returns before
                // the file is written.
                isDataModified = false;
                SaveFile(FileName, t);
            }
        }

        /// <summary>
        /// Starts FileSaver with an ArrayList holding the file name and then the template, the
        /// order FileSaver_DoWork reads them in. The file menu items are disabled first, and
        /// through their EnabledChanged handlers the toolbar buttons as well, so no second save or
        /// open can start while the worker runs; FileSaver_RunWorkerCompleted enables them again.
        /// </summary>
        private void SaveFile(string FN, Template t)
        {
            LoadFileProgress.Visible = true;
            RecordProgressLbl.Visible = true;

            ArrayList list = new ArrayList();
            list.Add(FN);
            list.Add(t);

            saveToolStripMenuItem.Enabled = false;
            newToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            saveAsToolStripMenuItem.Enabled = false;

            FileSaver.RunWorkerAsync(list);
        }

        /// <summary>
        /// Always asks for a file name, starting from the current one, and then saves through
        /// SaveFile. The filter falls back to CSV when the template has no TmpFileFormat and always
        /// adds an "All files" entry. isDataModified is cleared after the save starts, and
        /// FileSaver_RunWorkerCompleted, which runs later on this thread, sets it again if writing
        /// fails.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Template t = (Template)cmbTemplates.SelectedItem;
            if (t == null)
            {
                MessageBox.Show("Can't save file with out Template Base");
            }
            else if (DataCollection.Count <= 0)
            {
                MessageBox.Show("Can't create blank file");
            }
            else
            {
               
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = Path.GetFileName(FileName);
                sfd.Filter =(t.TmpFileFormat ?? "Comma Separated Values (*.csv)|*.csv") + "|All files (*.*)|*.*";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileName = sfd.FileName;
                    lblFileName.Text = "File : " + FileName;
                }
                else return;

                SaveFile(FileName, t);
                isDataModified = false;

            }

        }

        /// <summary>
        /// Opens a file with the chosen template. When none is chosen and templates exist, one is
        /// asked for through FrmTemplateList. An empty file name from the dialog counts as cancel.
        /// Ids restart at 1 and old errors are cleared. The template named "Dynamic Template" goes
        /// through LoadDynamicFile, which first rebuilds that template's fields from the file;
        /// every other template parses the file as it is defined.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabView.TabPages.Remove(tabAdvancedView);
            Template t = (Template)cmbTemplates.SelectedItem;
            if (t == null)
            {
                if (cmbTemplates.Items.Count > 0)
                {
                    FrmTemplateList f1 = new FrmTemplateList();

                    if (f1.ShowDialog() == DialogResult.Cancel) return;

                    cmbTemplates.SelectedItem = f1.Template;
                    t = f1.Template;
                }
                else
                {
                    MessageBox.Show("No templates have been defined. Please create any template in Tools > Template Manger");
                    return ;
                }                    
            }
            OpenFileDialog ofd = new OpenFileDialog();
            string filter = "Comma Separated Values (*.csv)|*.csv";
            if (t.TmpFileFormat != null) filter = t.TmpFileFormat;
            ofd.Filter = filter + "|All files (*.*)|*.*";
            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                FileName = ofd.FileName;
                lblFileName.Text = "File : " + FileName;
            }
            else return;
            NextIndex = 1;
            DataLoader.CancelAsync();
            errorView1.Clear();
            if (t.TmpName == "Dynamic Template") 
                LoadDynamicFile(FileName);
            else LoadFile(FileName, t);
            
            saveAsToolStripMenuItem.Enabled = true;
            isSaveAsEnabled = saveAsToolStripMenuItem.Enabled;
            // This runs before the background load finishes, so the counts shown are those of the
            // reset document; FileLoader_RunWorkerCompleted updates them again.
            updateStatus();


        }

        public delegate void itemAdder(ArrayList list);
        /// <summary>
        /// Resets the document through newToolStripMenuItem_Click, which also blanks FileName, and
        /// locks the template choice before starting FileLoader with the file name and template.
        /// FileLoader_DoWork sets FileName back from its argument, and the completion handler shows
        /// it again. RunWorkerAsync throws if FileLoader is still busy.
        /// </summary>
        private void LoadFile(string FN, Template t)
        {
            LoadFileProgress.Visible = true;
            RecordProgressLbl.Visible = true;

            newToolStripMenuItem_Click(this, null);

            cmbTemplates.Enabled = false;

            ArrayList list = new ArrayList();
            list.Add(FN);
            list.Add(t);
            FileLoader.RunWorkerAsync(list);

        }

        /// <summary>
        /// Appends one record's values as a grid row when it passes the current search and filters.
        /// </summary>
        private void addItemToGrid(ArrayList list)
        {
            if (isToBeShown(list.ToArray()))
                grid.Rows.Add(list.ToArray());
        }

        private void FileLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            string FN  = (string)((ArrayList)e.Argument)[0];
            Template t = (Template)((ArrayList)e.Argument)[1];
            string[] fileContents = File.ReadAllLines(FN);
            QueryHelper.createTable(t);
            OrderCriteria oc = new OrderCriteria();
            oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                Habanero.Base.SortDirection.Ascending));

            BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>(
                new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Data")), oc);

            oc = new OrderCriteria();
            oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                Habanero.Base.SortDirection.Ascending));

            BusinessObjectCollection<TemplateField> headerFields = Broker.GetBusinessObjectCollection<TemplateField>(
                new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Header")), oc);

            oc = new OrderCriteria();
            oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                Habanero.Base.SortDirection.Ascending));

            BusinessObjectCollection<TemplateField> trailerFields = Broker.GetBusinessObjectCollection<TemplateField>(
                new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Trailer")), oc);


            // initial flags for file upload respectively
            isDataModified = false;
            isNewFile = false;
            FileName = FN;
            bool isHeaderAvailable = t.isHeaderAvailable();
            bool isTrailerAvailable = t.isTrailerAvailable();
            int rejectedCount = 0;

            // rejectedCount is the number of lines taken by the header and trailer, so
            // fileContents.Length - rejectedCount is the number of data lines expected; the
            // closing messages compare it with the records parsed. Example: 10 lines with a header
            // and a trailer expect 8, and if 7 parse, "Not all the records parsed" is shown.
            if (isHeaderAvailable) rejectedCount++;
            if (isTrailerAvailable) rejectedCount++;

            // initializing variables
            HeaderList.Clear();
            TrailerList.Clear();
            int i = 1;
            foreach (String str1 in fileContents)
            {
                // The header test comes first, so in a one-line file whose template has both
                // header and trailer fields, that line becomes the header and no trailer is read.
                if (isHeaderAvailable && (i == 1))
                {
                    HeaderList.Clear();
                    int j = 0;
                    // Conversion follows TmfType: String, Enum and Function keep the text; Number
                    // gives "" for an empty token and otherwise decimal.Parse; Boolean is true
                    // when the token equals the first '/'-part of TmfFormat; date types use
                    // DateTime.ParseExact with TmfFormat. Example with delimiter "," and Boolean
                    // format "Y/N": token "Y" gives true, while "N" or "x" gives false.
                    string[] lst = str1.Split(new string[] { t.TmpDelimiter }, StringSplitOptions.None);
                    bool isParsed = true;
                    foreach (TemplateField f in headerFields)
                    {
                        try
                        {
                            if (f.TmfType.Equals("String") || f.TmfType.Equals("Enum") || f.TmfType.Equals("Function"))
                                HeaderList.Add(lst[j]+ "");
                            else if (f.TmfType.Equals("Number"))
                                HeaderList.Add((lst[j]=="")?"":(object)decimal.Parse(lst[j]));
                            else if (f.TmfType.Equals("Boolean"))
                                HeaderList.Add((f.TmfFormat.Split('/')[0] == lst[j]));
                            else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                            {
                                // An empty date token leaves the default DateTime value in the
                                // header instead of failing.
                                DateTime dt = new DateTime();

                                if (lst[j] != "") dt = DateTime.ParseExact(lst[j], f.TmfFormat, null);
                                HeaderList.Add(dt);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failed header field, including a missing token, empties
                            // HeaderList, so saving reports the header as missing until one is
                            // entered.
                            isParsed = false;
                            HeaderList.Clear();
                            break;
                        }
                        j++;
                    }

                }
                else if (isTrailerAvailable && (i == fileContents.Length))
                {
                    TrailerList.Clear();
                    int j = 0;
                    string[] lst = str1.Split(new string[] { t.TmpDelimiter }, StringSplitOptions.None);
                    bool isParsed = true;
                    foreach (TemplateField f in trailerFields)
                    {
                        try
                        {
                            if (f.TmfType.Equals("String") || f.TmfType.Equals("Enum") || f.TmfType.Equals("Function"))
                                TrailerList.Add(lst[j]);
                            else if (f.TmfType.Equals("Number"))
                                TrailerList.Add((lst[j] == "") ? "" : (object)decimal.Parse(lst[j]));
                            else if (f.TmfType.Equals("Boolean"))
                                TrailerList.Add((f.TmfFormat.Split('/')[0] == lst[j]));
                            else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                            {
                                DateTime dt = new DateTime();
                                if (lst[j] != "") dt = DateTime.ParseExact(lst[j], f.TmfFormat, null);
                                TrailerList.Add(dt);
                            }
                        }
                        catch (Exception ex)
                        {
                            isParsed = false;
                            TrailerList.Clear();
                            break;
                        }
                        j++;
                    }
                }
                else
                {
                    ArrayList list = new ArrayList();
                    list.Add(NextIndex);
                    int j = 0;
                    string[] lst = str1.Split(new string[] { t.TmpDelimiter }, StringSplitOptions.None);
                    bool isParsed = true;
                    foreach (TemplateField f in fields)
                    {
                        try
                        {
                            if (f.TmfType.Equals("String") || f.TmfType.Equals("Enum") || f.TmfType.Equals("Function"))
                                list.Add(lst[j]);
                            else if (f.TmfType.Equals("Number"))
                                list.Add((lst[j] == "")?"":(object)decimal.Parse(lst[j]));
                            else if (f.TmfType.Equals("Boolean"))
                                list.Add((f.TmfFormat.Split('/')[0] == lst[j]));
                            else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                            {
                                DateTime dt = new DateTime();
                                // Unlike the header and trailer, a data date has no empty case: an
                                // empty token fails ParseExact and rejects the whole line.
                                dt = DateTime.ParseExact(lst[j], f.TmfFormat, null);
                                list.Add(dt);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A missing token raises an index error that is caught here like a
                            // parse error; j at or past the token count tells the two apart in the
                            // message.
                            RecordError re = new RecordError();

                            if (j >= lst.Length)
                                re.setError(i,f.ToString() + " : Field Not found", str1);
                            else re.setError(i,f.ToString()+" : " + lst[j],str1);

                            errorView1.AddError(re);
                            
                            isParsed = false;
                            break;
                        }
                        j++;
                    }
                    if (isParsed)
                    {
                        DataCollection.Add(int.Parse(NextIndex.ToString()), list);

                        BackgroundWorker bw = (BackgroundWorker)sender;
                        ArrayList ls = new ArrayList();
                        ls.Add(i);
                        ls.Add(fileContents.Length);
                        bw.ReportProgress(i * 100 / fileContents.Length, ls);

                        NextIndex++;
                    }
                }
                i++;
            }

            // user message section
            if (DataCollection.Count <= 0 && (fileContents.Length - rejectedCount) > 0)
                MessageBox.Show("No record was parsed successfully. Wrong template might have been choosen");
            else if ((fileContents.Length-rejectedCount)<=0 && rejectedCount > 0) 
                MessageBox.Show("No Entries were found, Only Header/Trailer was found");
            else if ((fileContents.Length - rejectedCount) <= 0) 
                MessageBox.Show("No Entries were found");
            else if (DataCollection.Count != (fileContents.Length-rejectedCount)) 
                MessageBox.Show("Not all the records parsed");
        }

        private void FileLoader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LoadFileProgress.Value = e.ProgressPercentage;
            RecordProgressLbl.Text = ((ArrayList)e.UserState)[0].ToString() + " / " + ((ArrayList)e.UserState)[1].ToString(); 
        }

        /// <summary>
        /// Runs on the UI thread after parsing, even when it failed, so whatever was parsed before
        /// an exception is still shown.
        /// </summary>
        private void FileLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) MessageBox.Show("Unable to open the file.\n\n" + e.Error.Message, "GalvaRa");
            //initiated to add all the members of the dataCollection at once using the refreshGrid()
            //which is so much faster than using the delegate invokers
            grid.Rows.Clear();
            foreach (Object o in DataCollection.Values)
            {
                ArrayList list = (ArrayList)o;
                if (isToBeShown(list.ToArray()))
                    grid.Rows.Add(list.ToArray());
            }

            // Once the records are in memory a copy of the record dictionary is handed to
            // DataLoader for QueryHelper.loadToDB, so records added meanwhile don't change it under
            // the worker. Advanced View stays removed and the file menu items stay disabled until
            // DataLoader_RunWorkerCompleted restores them.
            ArrayList temp = new ArrayList();
            temp.Add(this.CurrentTemplate);
            temp.Add(new Dictionary<int, IList>(DataCollection));
            tabView.TabPages.Remove(tabAdvancedView);
            // increasing the cancellation capabilty of the loader
            DataLoader.WorkerSupportsCancellation = true;

            lblAdvancedViewStatus.Visible = true;

            saveToolStripMenuItem.Enabled = false;
            newToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            saveAsToolStripMenuItem.Enabled = false;

            DataLoader.RunWorkerAsync(temp);
            
            // The template choice stays locked while records exist, the same rule
            // grid_SelectionChanged applies.
            if (DataCollection.Count > 0) cmbTemplates.Enabled = false;
            else cmbTemplates.Enabled = true;
            

            LoadFileProgress.Visible = false;
            RecordProgressLbl.Visible = false;

            lblFileName.Text = "File : " + FileName;

            updateStatus();
        }

        /// <summary>
        /// The selected template, or null when none is chosen; it is the same value getTemplate
        /// returns.
        /// </summary>
        public GalvaRa.Objects.Template CurrentTemplate
        {
            get { 
                return (cmbTemplates.SelectedItem==null)?null:(Template)cmbTemplates.SelectedItem; 
            }
        }

        /// <summary>
        /// Runs on the worker thread and builds every output line before a single write. The header
        /// comes first when the template defines header fields and HeaderList is filled, then one
        /// line per record in DataCollection's enumeration order, then the trailer under the same
        /// rule. File.WriteAllLines replaces any existing file, and an exception reaches
        /// FileSaver_RunWorkerCompleted as e.Error.
        /// </summary>
        private void FileSaver_DoWork(object sender, DoWorkEventArgs e)
        {
            string FN  = (string)((ArrayList)e.Argument)[0];
            Template t = (Template)((ArrayList)e.Argument)[1];
                        
            // The array size must equal the number of lines written: the records plus one for each
            // header or trailer line that passes the same tests below.
            int linesToWrite=DataCollection.Count;

            if (t.isHeaderAvailable() && HeaderList.Count>0) linesToWrite ++;
            if (t.isTrailerAvailable() && TrailerList.Count>0) linesToWrite ++;

            string[] fileContent = new string[linesToWrite];
           
            OrderCriteria oc = new OrderCriteria();
            oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                Habanero.Base.SortDirection.Ascending));

            BusinessObjectCollection<TemplateField> dataFields = Broker.GetBusinessObjectCollection<TemplateField>(
                new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId),
                Criteria.LogicalOp.And ,
                new Criteria("TmfFieldType" , Criteria.ComparisonOp.Equals ,"Data")),oc);

            oc = new OrderCriteria();
            oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                Habanero.Base.SortDirection.Ascending));

            BusinessObjectCollection<TemplateField> headerFields = Broker.GetBusinessObjectCollection<TemplateField>(
              new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId),
              Criteria.LogicalOp.And ,
              new Criteria("TmfFieldType" , Criteria.ComparisonOp.Equals ,"Header")),oc);

            oc = new OrderCriteria();
            oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                Habanero.Base.SortDirection.Ascending));

            BusinessObjectCollection<TemplateField> trailerFields = Broker.GetBusinessObjectCollection<TemplateField>(
              new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId),
              Criteria.LogicalOp.And ,
              new Criteria("TmfFieldType" , Criteria.ComparisonOp.Equals ,"Trailer")),oc);

            int fileCounter = 0;
            if (t.isHeaderAvailable() && HeaderList.Count>0)
            {
                int i = 0;
                string tmp = "";
                foreach (TemplateField f in headerFields)
                {
                    // Formatting reverses the loader. Boolean writes the first '/'-part of
                    // TmfFormat for true and the second for false, so "Y/N" writes "Y" or "N".
                    // Number goes through double, so a stored 12.50 is written as "12.5", and ""
                    // stays empty. Dates use TmfFormat.
                    if (f.TmfType.Equals("String") || f.TmfType.Equals("Enum"))
                        tmp += (string)HeaderList[i];
                    else if (f.TmfType.Equals("Boolean"))
                        tmp += ((bool)HeaderList[i]) ? f.TmfFormat.Split('/')[0] : f.TmfFormat.Split('/')[1];
                    else if (f.TmfType.Equals("Number"))
                        tmp += (HeaderList[i].ToString() == "") ? "" : double.Parse(HeaderList[i].ToString()).ToString();
                    else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                        tmp += ((DateTime)HeaderList[i]).ToString(f.TmfFormat);
                    else if (f.TmfType.Equals("Function"))
                    {
                        // The TmfFormat of a Function field is "name|arg|arg". Example: "Sum|A|B"
                        // looks up the Function named "Sum" and passes ["A", "B"], and a format
                        // with no '|' passes no arguments. When no Function has that name, nothing
                        // but the delimiter is written for the field.
                        string args = f.TmfFormat;
                        string[] functionDetails = args.Split('|');
                        Function fun = Habanero.BO.Broker.GetBusinessObject<Function>(new Criteria("FunName", Criteria.ComparisonOp.Equals, functionDetails[0]));
                        if (fun != null)
                        {
                            tmp += FunctionHelper.GetValue(fun, (args.IndexOf('|') != -1) ? args.Substring(args.IndexOf('|') + 1).Split('|') : new string[0], DataCollection, HeaderList, TrailerList, 0, DataType.Header);
                        }
                    }
                    // A delimiter follows every field but the last. Header and trailer count i
                    // from 0, while data lines count from 1 because list[0] holds the id, hence
                    // the two different tests.
                    if (i != headerFields.Count - 1) tmp += t.TmpDelimiter;
                    i++;

                }
                fileContent[fileCounter] = tmp;
                fileCounter ++;

            }
            // k is the record's 0-based position in enumeration order and is passed to
            // FunctionHelper as the row index for data fields; header and trailer functions get 0.
            int k = 0;
            foreach (ArrayList list in DataCollection.Values)
            {
                int i = 1;
                string tmp = "";
                foreach (TemplateField f in dataFields)
                {
                    if (f.TmfType.Equals("String") || f.TmfType.Equals("Enum"))
                        tmp += (string)list[i];
                    else if (f.TmfType.Equals("Boolean"))
                        tmp += ((bool)list[i]) ? f.TmfFormat.Split('/')[0] : f.TmfFormat.Split('/')[1];
                    else if (f.TmfType.Equals("Number"))
                        tmp += (list[i].ToString() == "") ? "" : double.Parse(list[i].ToString()).ToString();
                    else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                        tmp += ((DateTime)list[i]).ToString(f.TmfFormat);
                    else if (f.TmfType.Equals("Function"))
                    {
                        string args = f.TmfFormat;
                        string[] functionDetails = args.Split('|');
                        Function fun = Habanero.BO.Broker.GetBusinessObject<Function>(new Criteria("FunName", Criteria.ComparisonOp.Equals, functionDetails[0]));
                        if (fun != null)
                        {
                            tmp += FunctionHelper.GetValue(fun, (args.IndexOf('|') != -1) ? args.Substring(args.IndexOf('|') + 1).Split('|') : new string[0], DataCollection, HeaderList, TrailerList, k, DataType.Data);
                        }
                    }
                    if (i != dataFields.Count) tmp += t.TmpDelimiter;
                    i++;
                }
                fileContent[fileCounter] = tmp;
                fileCounter ++;
                k++;

                // Progress counts lines written, header included, so the percentage can pass 100:
                // with a header and 4 records the last report is 5 * 100 / 4 = 125. Dividing by
                // DataCollection.Count works only because saving is refused for an empty
                // collection.
                ArrayList ls = new ArrayList();
                ls.Add(fileCounter);
                ls.Add(DataCollection.Count);
                ((System.ComponentModel.BackgroundWorker)sender).ReportProgress(fileCounter * 100 / DataCollection.Count, ls);
            }
            if (t.isTrailerAvailable() && TrailerList.Count>0)
            {
                int i=0;
                string tmp="";
                foreach(TemplateField f in trailerFields)
                {
                    if (f.TmfType.Equals("String") || f.TmfType.Equals("Enum"))
                        tmp += (string)TrailerList[i];
                    else if (f.TmfType.Equals("Boolean"))
                        tmp += ((bool)TrailerList[i]) ? f.TmfFormat.Split('/')[0] : f.TmfFormat.Split('/')[1];
                    else if (f.TmfType.Equals("Number"))
                        tmp += (TrailerList[i].ToString() == "") ? "" : double.Parse(TrailerList[i].ToString()).ToString();
                    else if (f.TmfType.Equals("Date") || f.TmfType.Equals("Time") || f.TmfType.Equals("DateTime"))
                        tmp += ((DateTime)TrailerList[i]).ToString(f.TmfFormat);
                    else if (f.TmfType.Equals("Function"))
                    {
                        string args = f.TmfFormat;
                        string[] functionDetails = args.Split('|');
                        Function fun = Habanero.BO.Broker.GetBusinessObject<Function>(new Criteria("FunName", Criteria.ComparisonOp.Equals, functionDetails[0]));
                        if (fun != null)
                        {
                            tmp += FunctionHelper.GetValue(fun, (args.IndexOf('|') != -1) ? args.Substring(args.IndexOf('|') + 1).Split('|') : new string[0], DataCollection, HeaderList, TrailerList, 0, DataType.Trailer);
                        }
                    }

                    if (i != trailerFields.Count-1) tmp += t.TmpDelimiter;
                    i++;

                }
                fileContent[fileCounter] = tmp;
                fileCounter ++;
            }

            File.WriteAllLines(FN, fileContent);
        }

        private void FileSaver_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage is clamped because the header line counts toward FileSaver's
            // progress, and setting Value above the bar's Maximum of 100 throws.
            LoadFileProgress.Value = (e.ProgressPercentage>100)?100:e.ProgressPercentage;
            RecordProgressLbl.Text = ((ArrayList)e.UserState)[0].ToString() + " / " + ((ArrayList)e.UserState)[1].ToString(); 
        }

        /// <summary>
        /// Hides the progress display, marks the data modified again on failure, and enables all
        /// four file menu items in every case, Save As included.
        /// </summary>
        private void FileSaver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadFileProgress.Visible = false;
            RecordProgressLbl.Visible = false;
            if (e.Error != null)
            {
                isDataModified = true;
                MessageBox.Show("Unable to save the file.\n\n" + e.Error.Message, "GalvaRa");
            }

            saveToolStripMenuItem.Enabled = true;
            newToolStripMenuItem.Enabled = true;
            openToolStripMenuItem.Enabled = true;
            saveAsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the header editors are rebuilt
        /// whenever this button changes state. Editors are prefilled only when HeaderList holds
        /// exactly one value per header field, as after a load or a header save; otherwise they
        /// start empty. Header functions get row index 0. Setting isNew and enabling Save let
        /// btnSave_Click replace HeaderList.
        /// </summary>
        private void btnHeader_CheckedChanged(object sender, EventArgs e)
        {
            Space.Controls.Clear();
            Template t = (Template)cmbTemplates.SelectedItem;
            if (t != null)
            {
                OrderCriteria oc = new OrderCriteria();
                oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                    Habanero.Base.SortDirection.Ascending));

                BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>(
                    new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                    new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Header")), oc);
                int i = 0;
                bool isNeedToLoad = false;
                if (HeaderList.Count == fields.Count) isNeedToLoad = true;
                foreach (TemplateField f in fields)
                {
                    FieldDetail cntrl = new FieldDetail();
                    if(isNeedToLoad)cntrl.initialize(f, HeaderList[i], DataCollection, HeaderList, TrailerList, 0, DataType.Header);
                    else cntrl.initialize(f, null, DataCollection, HeaderList, TrailerList, 0, DataType.Header);

                    cntrl.Name = "cntrl" + i.ToString();
                    Space.Controls.Add(cntrl);
                    cntrl.Top = i++ * cntrl.Height + i;
                }

                isNew = true;
                btnSave.Enabled = true;
                btnAdd.Enabled = false;

                // making the components to match the screen width
                splitContainer1_SplitterMoved(this, null);
            }
        }

        /// <summary>
        /// Works like the header handler, for the trailer fields and TrailerList.
        /// </summary>
        private void btnTrailer_CheckedChanged(object sender, EventArgs e)
        {
            Space.Controls.Clear();
            Template t = (Template)cmbTemplates.SelectedItem;
            if (t != null)
            {
                OrderCriteria oc = new OrderCriteria();
                oc.Fields.Add(new OrderCriteriaField("TmfOrder",
                    Habanero.Base.SortDirection.Ascending));

                BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>(
                    new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, t.TmpId), Criteria.LogicalOp.And,
                    new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Trailer")), oc);
                int i = 0;
                bool isNeedToLoad = false;
                if (TrailerList.Count == fields.Count) isNeedToLoad = true;
                foreach (TemplateField f in fields)
                {
                    FieldDetail cntrl = new FieldDetail();

                    if (isNeedToLoad) cntrl.initialize(f, TrailerList[i], DataCollection, HeaderList, TrailerList,0, DataType.Trailer); 
                    else cntrl.initialize(f, null, DataCollection, HeaderList, TrailerList,0, DataType.Trailer);

                    cntrl.Name = "cntrl" + i.ToString();
                    Space.Controls.Add(cntrl);
                    cntrl.Top = i++ * cntrl.Height + i;
                }

                isNew = true;
                btnSave.Enabled = true;
                btnAdd.Enabled = false;

                // making the components to match the screen width
                splitContainer1_SplitterMoved(this, null);
            }
        }

        /// <summary>
        /// Leaves the editor empty; a record is edited by selecting a grid row or added with Add
        /// New.
        /// </summary>
        private void btnData_CheckedChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = true;
            btnSave.Enabled = false;
            Space.Controls.Clear();
        }


        private void grid_Click(object sender, EventArgs e)
        {

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAbout f = new FrmAbout();
            f.ShowDialog();
        }

        /// <summary>
        /// Keeps the editor panel at least 350 pixels wide by moving the splitter to the form width
        /// less 350. Every FieldDetail is then widened to the panel width less twice its left
        /// offset, which leaves equal margins: a 371-pixel panel with Left 5 gives a width of 361.
        /// Other handlers call this with null arguments just to resize the editors.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (splitContainer1.Panel2.Width < 350)
            {
                splitContainer1.SplitterDistance = this.Width - 350;
            }
            foreach (Control c in Space.Controls)
            {
                if (c is FieldDetail)
                {
                    FieldDetail cntrl = (FieldDetail)c;
                    cntrl.Width = splitContainer1.Panel2.Width - 2 * cntrl.Left;
                }
            }
        }

        private void mailNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMail fm = new FrmMail();
            fm.ShowDialog();
        }

        /// <summary>
        /// Hiding the panel rebuilds the grid at once, because isToBeShown applies the search only
        /// while this menu item is checked. Showing it clears Find and Replace, so no search
        /// applies until text is entered and the grid is refreshed.
        /// </summary>
        private void searchPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SearchPanel.Visible)
            {
                SearchPanel.Visible = false;
                searchPanelToolStripMenuItem.Checked = false;
                refreshGrid();
                updateStatus();
            }
            else
            {
                SearchPanel.Visible = true;
                searchPanelToolStripMenuItem.Checked = true;
                spFind.Text = "";
                spReplaceWith.Text = "";
            }
        }

        private bool isToBeShown(object[] objs)
        {
            return this.isToBeShown(objs, false);
        }


        /// <summary>
        /// objs is a record as an array with the id at 0, and each field's value is read at
        /// objs[TmfOrder]. The search applies only while the search menu item is checked and Find
        /// has text, and a record that fails it returns false before any filter is tried. A passing
        /// record must also pass every checked filter button unless isReplaceFilter is set, which
        /// lets Replace act on search matches alone. Any failing filter hides the record.
        /// </summary>
        private bool isToBeShown(object[] objs, bool isReplaceFilter)
        {
            bool ret = false;
            bool isFilter = true;
            if (searchPanelToolStripMenuItem.Checked == true && spFind.Text != "")
            {
                if (spColumns.SelectedItem != null)
                {
                    // With "(All)" the fields are tested in turn and the first match ends the
                    // loop. If no column item is selected, ret stays false, so the record is
                    // hidden unless Doesn't Match is checked.
                    if (spColumns.SelectedItem.ToString() == "(All)")
                    {
                        foreach (TemplateField f in ((Template)cmbTemplates.SelectedItem).TemplateFields)
                        {
                            if (!spCaseMatch.Checked && (objs[f.TmfOrder.Value].ToString().ToUpper().Contains(spFind.Text.ToUpper())))
                            {
                                ret = true;
                            }
                            if (spCaseMatch.Checked && (objs[f.TmfOrder.Value].ToString().Contains(spFind.Text)))
                            {
                                ret = true;
                            }
                            // Exact Match overrides the contains tests with a case-sensitive
                            // equality. Example: Find "ab" and value "XABY": without Case Match
                            // the contains test gives true, but with Exact Match checked the value
                            // isn't "ab", so ret becomes false.
                            if (spExactMatch.Checked && (objs[f.TmfOrder.Value].ToString() == spFind.Text))
                            {
                                ret = true;
                            }
                            else if (spExactMatch.Checked && (objs[f.TmfOrder.Value].ToString() != spFind.Text))
                            {
                                ret = false;
                            }
                            if (ret) break;
                        }
                    }
                    else
                    {
                        TemplateField field = (TemplateField)spColumns.SelectedItem;
                        if (!spCaseMatch.Checked && (objs[field.TmfOrder.Value].ToString().ToUpper().Contains(spFind.Text.ToUpper())))
                        {
                            ret = true;
                        }
                        if (spCaseMatch.Checked && (objs[field.TmfOrder.Value].ToString().Contains(spFind.Text)))
                        {
                            ret = true;
                        }
                        if (spExactMatch.Checked && (objs[field.TmfOrder.Value].ToString() == spFind.Text))
                        {
                            ret = true;
                        }
                        else if (spExactMatch.Checked && (objs[field.TmfOrder.Value].ToString() != spFind.Text))
                        {
                            ret = false;
                        }
                    }
                }

                // Doesn't Match inverts the result after the matching tests, so with Exact Match
                // on one column it keeps every value not equal to Find.
                if (spDontMatch.Checked) ret = !ret;

                isFilter = ret;
            }

            if (!isFilter) return ret;
            if (!isReplaceFilter)
            {
                foreach (ToolStripItem x in FilterBar.Items)
                {
                    if (x is ToolStripButton && ((ToolStripButton)x).Checked == true && x.Tag != null && x.Tag is TemplateFilter)
                    {
                        TemplateFilter y = (TemplateFilter)x.Tag;
                        bool tmp = y.ApplyFilter(objs);
                        if (!tmp) return tmp;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The search is read again on every grid rebuild; this button only checks that Find has
        /// text and forces a rebuild. For "(All)" the user is warned first, and No aborts.
        /// </summary>
        private void spBtnFilter_Click(object sender, EventArgs e)
        {
            if (spFind.Text == "")
            {
                MessageBox.Show("Blank Filter can not be applied", "Not done");
            }
            else
            {
                if (spColumns.Text == "(All)")
                {
                    if( MessageBox.Show("No Specific column is chosen. So It may take more time depending on data. During that time the application may hang. \n" +
                        "Do you still want to continue ?", "Attention Requirred",
                        MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
                        return ;
                }
                refreshGrid();
                updateStatus();
            }
        }

        /// <summary>
        /// Rows.Count - 1 leaves out the grid's new-row line. Example: 10 records with 7 rows shown
        /// give Rows.Count 8, so "Filtered : 7" appears; when all 10 show, the label is hidden.
        /// </summary>
        private void updateStatus()
        {
            lblRecordCount.Text = "Record(s) : " + DataCollection.Count.ToString();
            if (DataCollection.Count != grid.Rows.Count - 1)
            {
                lblFilteredCount.Text = "Filtered : " + (grid.Rows.Count - 1).ToString();
                lblFilteredCount.Visible = true;
            }
            else
            {
                lblFilteredCount.Visible = false;
            }
        }

        /// <summary>
        /// Replaces values in one chosen column across the records that match the search, ignoring
        /// the filter buttons. The replacement is first checked against the column's type: String
        /// takes any text, Enum must be one of its choices, and Number must parse as a double and
        /// is stored as one; other types are refused. Each changed record is written back to the
        /// query table.
        /// </summary>
        private void spBtnReplace_Click(object sender, EventArgs e)
        {
            if (spColumns.SelectedItem.ToString() == "(All)")
            {
                MessageBox.Show("Replace can not be done on all the fields. Because each column can be of different data type", "GalvaRa");
            }
            else
            {
                TemplateField fld = (TemplateField)spColumns.SelectedItem;
                object obj = null;

                switch (fld.TmfType)
                {
                    case "String" :
                         obj = spReplaceWith.Text;
                         break;

                    case "Enum":
                        // The value must equal one of the '/'-separated parts, trimmed as the grid
                        // and field editor show them. With format "Yes / No", "No" is accepted and
                        // "no" is rejected.
                        string[] str = fld.TmfFormat.Split('/');
                        bool tmpFlag = false;
                        foreach (string s in str)
                        {
                            if (s.Trim() == spReplaceWith.Text)
                            {
                                tmpFlag = true;
                                break;
                            }
                        }
                        if (!tmpFlag)
                        {
                            MessageBox.Show("Replace with value is not valid for Enum data type", "GalvaRa");
                            return ;
                        }
                        else
                        {
                            obj = spReplaceWith.Text;
                        }
                        break;
                    case "Number" :
                        double dNum;
                        if (!double.TryParse(spReplaceWith.Text, out dNum))
                        {
                            MessageBox.Show("Replace with value is invalid for Numeric Data Type", "GalvaRa");
                            return ;
                        }
                        else
                        {
                            obj = dNum;
                        }
                        
                        break;

                        default:
                            MessageBox.Show("Replace can not be applied on data types other than String, Enum, Number");                            
                            return;
                }


                // With Find empty the search is inactive and isToBeShown lets every record
                // through, so every record gets the new value in that column.
                int replaceCount = 0;
                BusinessObjectCollection<TemplateField> tmfList = TemplateHelper.getDataFieldsByOrder(getTemplate());
                foreach (ArrayList list in DataCollection.Values)
                {
                    if (isToBeShown(list.ToArray(),true))
                    {
                        // String values get a case-sensitive substring replace of Find whatever
                        // Case Match says. For example, Find "a" with Replace "b" turns "banana"
                        // into "bbnbnb". With Find empty they take the whole new value, as Enum
                        // and Number columns always do.
                        switch (fld.TmfType)
                        {
                            case "String":
                                if (spFind.Text == "") break;
                                string val="";
                                val = (string)list[fld.TmfOrder.Value];
                                val = val.Replace(spFind.Text, spReplaceWith.Text);
                                obj=val;
                                break;
                            default :
                                break;
                        }

                        list[fld.TmfOrder.Value] = obj;
                        QueryHelper.updateInTable(getTemplate(), int.Parse(list[0].ToString()), list, tmfList);
                        
                        replaceCount ++;
                    }
                }

                // Find and Replace are cleared afterwards, so the search no longer narrows the
                // grid rebuilt below.
                spFind.Text = "";
                spReplaceWith.Text = "";

                if (replaceCount > 0)
                {
                    isDataModified = true;
                    MessageBox.Show("Total incidents replaced : " + replaceCount.ToString(), "GalvaRa");
                }
                else MessageBox.Show("No incidents found", "GalvaRa");
                refreshGrid();
                updateStatus();
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpgradeHelper.doUpdate(false);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The relative name is resolved against the current working directory, and Process.Start
        /// opens the file with the program associated with PDF files.
        /// </summary>
        private void helpDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists("GalvaRa.pdf"))
                Process.Start("GalvaRa.pdf");
            else MessageBox.Show("GalvaRa.pdf file not found. Please reinstall the GalvaRa","File not found");
        }

        /// <summary>
        /// Returns the selected template or null; used wherever the query table or the filters need
        /// the current template.
        /// </summary>
        public Template getTemplate()
        {
            return (Template)cmbTemplates.SelectedItem;
        }

        /// <summary>
        /// Creates a filter whose order is one past the template's filter count, with every match
        /// option off, and lets FrmFilter edit it. A button is added only on OK, and it starts
        /// unchecked, so the filter has no effect until clicked. The button setup must stay in step
        /// with RefreshFilters. getTemplate is non-null here because FilterBar is enabled only
        /// after a template is chosen.
        /// </summary>
        private void menuAddFilter_Click(object sender, EventArgs e)
        {
            TemplateFilter tf = new TemplateFilter();
            tf.TmtOrder = getTemplate().TemplateFilters.Count + 1;
            tf.TmtDoesntMatch = false;
            tf.TmtCaseMatch = false;
            tf.TmtExactMatch = false;
            tf.TmtDeleted = false;
            tf.Template = getTemplate();
            FrmFilter fil = new FrmFilter(tf);
            fil.ShowDialog();
            if (fil.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ToolStripButton tsb = new ToolStripButton();
                tsb.Text = tf.TmtName;
                tsb.Image = Images.bullet_ball_glass_yellow;
                tsb.Tag = tf;
                tsb.Click += new EventHandler(tsb_Click);
                tsb.CheckedChanged += new EventHandler(tsb_CheckedChanged);                
                tsb.MouseLeave += new EventHandler(tsb_MouseLeave);
                tsb.MouseDown += new MouseEventHandler(tsb_MouseDown);
                tsb.ToolTipText = "Find : " + tf.TmtFindText + "\nColumn : " + ((tf.TemplateField == null) ? "(All)" : tf.TemplateField.TmfName);
                FilterBar.Items.Add(tsb);
            }
        }

        /// <summary>
        /// Rebuilds the bar with the five fixed items, whose Tag is null so the filter loops skip
        /// them. One unchecked button follows for each of the template's filters not marked
        /// TmtDeleted, with a Tag holding the TemplateFilter that isToBeShown applies.
        /// </summary>
        private void RefreshFilters()
        {
            FilterBar.Items.Clear();
            FilterBar.Items.Add(menuAddFilter);
            FilterBar.Items.Add(FilterSeparater1);
            FilterBar.Items.Add(menuApplyAllFilters);
            FilterBar.Items.Add(menuDisableAllFilters);
            FilterBar.Items.Add(FilterSeparater2);
            foreach (TemplateFilter tf in getTemplate().TemplateFilters)
            {
                if (!(bool)tf.TmtDeleted)
                {
                    ToolStripButton tsb = new ToolStripButton();
                    tsb.Text = tf.TmtName;
                    tsb.Image = Images.bullet_ball_glass_yellow;
                    tsb.Tag = tf;
                    tsb.Click += new EventHandler(tsb_Click);
                    tsb.CheckedChanged += new EventHandler(tsb_CheckedChanged);
                    tsb.MouseLeave += new EventHandler(tsb_MouseLeave);
                    tsb.MouseDown += new MouseEventHandler(tsb_MouseDown);
                    tsb.ToolTipText = "Find : " + tf.TmtFindText + "\nColumn : " + ((tf.TemplateField == null) ? "(All)" : tf.TemplateField.TmfName);
                    FilterBar.Items.Add(tsb);
                }
            }
        }

        /// <summary>
        /// Red marks an active filter and yellow an idle one; this also runs when Apply All or
        /// Disable All set Checked.
        /// </summary>
        private void tsb_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            if (tsb.Checked) tsb.Image = Images.bullet_ball_glass_red;
            else tsb.Image = Images.bullet_ball_glass_yellow;
        }
        /// <summary>
        /// Acts on right-click only. The clicked button is kept in the tsb field, which
        /// tsmEdit_Click and tsmDelete_Click act on, and a new Edit/Delete menu is attached to
        /// FilterBar. FilterBar_MouseEnter empties that menu again, so a right-click elsewhere on
        /// the bar shows no items.
        /// </summary>
        public void tsb_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right) return;
            tsb = (ToolStripItem)sender;
            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripMenuItem tsm = new ToolStripMenuItem("Edit");
            tsm.Image = Images.save;
            tsm.Click +=new EventHandler(tsmEdit_Click);
            cms.Items.Add(tsm);
            tsm = new ToolStripMenuItem("Delete");
            tsm.Click += new EventHandler(tsmDelete_Click);
            tsm.Image = Images.delete;
            cms.Items.Add(tsm);
            FilterBar.ContextMenuStrip = cms;
        }

        private void tsb_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the filter right-clicked last: MarkForDelete followed by Save removes it from
        /// storage, and its button is removed. The grid is rebuilt only if the filter was active,
        /// since an unchecked filter hides nothing.
        /// </summary>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            TemplateFilter tf = (TemplateFilter)tsb.Tag;
            if (MessageBox.Show("Do you want to delete this filter?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                tf.MarkForDelete();
                tf.Save();
                FilterBar.Items.Remove(tsb);
                if (((ToolStripButton)tsb).Checked)
                {
                    refreshGrid();
                    updateStatus();
                }
            }
        }

        /// <summary>
        /// The button takes the edited name and filter object, and an active filter rebuilds the
        /// grid so the new criteria apply.
        /// </summary>
        private void tsmEdit_Click(object sender, EventArgs e)
        {
            FrmFilter fil = new FrmFilter((TemplateFilter)tsb.Tag);
            fil.ShowDialog();
            if (fil.DialogResult == DialogResult.OK)
            {
                tsb.Text = fil.tfObj.TmtName;
                tsb.Tag = fil.tfObj;
                if (((ToolStripButton)tsb).Checked)
                {
                    refreshGrid();
                    updateStatus();
                }
            }
        }

        /// <summary>
        /// The local tsb is the clicked button and hides the field of the same name, which keeps
        /// the last right-clicked button. Checked is toggled by hand, then the grid is rebuilt.
        /// </summary>
        private void tsb_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            tsb.Checked = !tsb.Checked;
            refreshGrid();
            updateStatus();
        }

        /// <summary>
        /// Hiding the bar doesn't switch filters off: isToBeShown reads FilterBar.Items whatever
        /// their visibility, so checked filters keep hiding rows.
        /// </summary>
        private void filtersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FilterBar.Visible)
            {
                FilterBar.Visible = false;
                filtersToolStripMenuItem.Checked = false;
                updateStatus();
            }
            else
            {
                FilterBar.Visible = true;
                filtersToolStripMenuItem.Checked = true;
            }
        }

        private void FilterBar_MouseEnter(object sender, EventArgs e)
        {
            if (FilterBar.ContextMenuStrip != null) FilterBar.ContextMenuStrip.Items.Clear();
        }

        private void FilterBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
           
        }

        /// <summary>
        /// Checks every button whose Tag is a TemplateFilter, leaving the fixed items alone, then
        /// rebuilds the grid once.
        /// </summary>
        private void menuApplyAllFilters_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem x in FilterBar.Items)
            {
                if (x is ToolStripButton && x.Tag != null && x.Tag is TemplateFilter)
                {
                    ((ToolStripButton)x).Checked = true;
                }
            }
            refreshGrid();
            updateStatus();
        }

        private void menuDisableAllFilters_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem x in FilterBar.Items)
            {
                if (x is ToolStripButton && x.Tag != null && x.Tag is TemplateFilter)
                {
                    ((ToolStripButton)x).Checked = false;
                }
            }
            refreshGrid();
            updateStatus();
        }

        private void toolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Toolbar.Visible)
            {
                Toolbar.Visible = false;
                toolbarToolStripMenuItem.Checked = false;
            }
            else
            {
                Toolbar.Visible = true;
                toolbarToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Each toolbar button follows its menu item's Enabled state through these EnabledChanged
        /// handlers, so code only needs to set the menu items.
        /// </summary>
        private void saveAsToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            saveAsToolbar.Enabled = saveAsToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// The toolbar buttons call the matching menu handlers, so both paths share one behaviour.
        /// </summary>
        private void newToolBar_Click(object sender, EventArgs e)
        {
            newToolStripMenuItem_Click(sender, e);
        }

        private void openToolBar_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem_Click(sender, e);
        }

        private void saveToolBar_Click(object sender, EventArgs e)
        {
            saveToolStripMenuItem_Click(sender, e);
        }

        private void saveAsToolbar_Click(object sender, EventArgs e)
        {
            saveAsToolStripMenuItem_Click(sender, e);
        }

        private void templateMgrToolbar_Click(object sender, EventArgs e)
        {
            templateManagerToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The timer starts enabled with a 60-second interval and disables itself on its first
        /// tick, so the update check runs once, about a minute after start-up; a positive result
        /// reveals the hidden Upgrade menu.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            tmrUpdate.Enabled = false;
            if (UpgradeHelper.checkForUpdate())
                upgradeMenu.Visible = true;
        }

        private void upgradeMenu_Click(object sender, EventArgs e)
        {
            UpgradeHelper.doUpdate();
        }

        /// <summary>
        /// The Advanced and Error views hide and disable the editor panel; Simple View brings it
        /// back only if the Out Line Editor item is checked.
        /// </summary>
        private void tabAdvancedView_Enter(object sender, EventArgs e)
        {
            this.splitContainer1.Panel2.Enabled = false;           
            this.splitContainer1.Panel2Collapsed = true;
        }

        private void tabSimpleView_Enter(object sender, EventArgs e)
        {
            if (outLineEditorToolStripMenuItem.Checked)
            {
                this.splitContainer1.Panel2.Enabled = true;               
                this.splitContainer1.Panel2Collapsed = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread with the template and the dictionary copy made in
        /// FileLoader_RunWorkerCompleted. CancellationPending isn't polled, so loadToDB always runs
        /// to its end.
        /// </summary>
        private void DataLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            QueryHelper.loadToDB((Template)((ArrayList)e.Argument)[0],
                (IDictionary)((ArrayList)e.Argument)[1]);
        }

        /// <summary>
        /// Only a run that wasn't cancelled restores the UI: Advanced View returns ahead of Error
        /// View, the status label is hidden, and the file menu is enabled, with Save As restored
        /// from isSaveAsEnabled. A run cancelled by New or Open leaves the state the newer action
        /// set, and RunWorkerAsync clears the cancel flag for the next run.
        /// </summary>
        private void DataLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(DataLoader.CancellationPending == false)
            {
                tabView.TabPages.Add(tabAdvancedView);
                tabView.TabPages.Remove(tabErrorView);
                tabView.TabPages.Add(tabErrorView);

                lblAdvancedViewStatus.Visible = false;

                saveToolStripMenuItem.Enabled = true;
                newToolStripMenuItem.Enabled = true;
                openToolStripMenuItem.Enabled = true;
                saveAsToolStripMenuItem.Enabled = isSaveAsEnabled;

            }
        }

        /// <summary>
        /// Below 780 pixels wide the panel grows from 64 to 80 pixels high; AutoScroll is on, so
        /// controls beyond the visible width are reached by scrolling.
        /// </summary>
        private void SearchPanel_Resize(object sender, EventArgs e)
        {
            if (SearchPanel.Width < 780)
                SearchPanel.Height = 80;
            else
                SearchPanel.Height = 64;
        }

        /// <summary>
        /// Selects the n-th grid row, not the record with id n, and the number is checked only
        /// against the record count. With filters or deletions that row may hold another record or
        /// may not exist: with 10 records and 3 shown, 5 is accepted, but Rows[4] is out of range
        /// and the message is shown.
        /// </summary>
        private void mnuGotoLine_Click(object sender, EventArgs e)
        {
            object o;
            if (ValueBox.Show("Goto Line", "Enter Line Number", "", ValueBox.DataTypes.Integer, out o) == DialogResult.OK)
            {
                if ((int)o > 0 && (int)o <= this.DataCollection.Keys.Count)
                {
                    foreach (DataGridViewRow r in grid.SelectedRows)
                        r.Selected = false;

                    try
                    {
                        grid.Rows[(int)o - 1].Selected = true;
                        grid.FirstDisplayedScrollingRowIndex = (int)o - 1;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Line can not be displayed. It may be because of filters", "Unable to display", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    
                }
                else
                    MessageBox.Show("Line Number is not found", "Line not found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        
        /// <summary>
        /// Keeps DataCollection in step with typing in the grid. A row whose GridID cell is empty
        /// is the new-row line and becomes a record only once it is complete; for an existing row,
        /// the edited cell is written back to its record.
        /// </summary>
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (grid["GridId", e.RowIndex].Value == null)
            {
                bool flag = true;
                ArrayList list = new ArrayList();
                list.Add(NextIndex);
                
                foreach (DataGridViewColumn col in grid.Columns)
                {

                    if (col.Name == "GridID") continue;
                    TemplateField field = (TemplateField)col.Tag;
                    // String, Number and Function columns accept an empty cell. Other types must
                    // hold a value, or the cell turns cyan and no record is created. The event
                    // fires again on each later edit, so the record appears once every required
                    // cell is filled.
                    if ((field.TmfType == "String" || field.TmfType == "Number" || field.TmfType=="Function")|| grid[col.Index, e.RowIndex].Value!=null)                                     
                        list.Add(grid[col.Index, e.RowIndex].Value);
                    else
                    {
                        grid[col.Index, e.RowIndex].Style.BackColor=Color.Cyan;
                        flag = false;
                    }
                }
                if (flag)
                {
                    DataCollection.Add(int.Parse(NextIndex.ToString()), list);
                    NextIndex++;
                    // Writing the id into the GridID cell raises this event again, which now takes
                    // the edit branch for column 0, stores the same id in list[0], and computes
                    // the row's Function values.
                    grid["GridID", e.RowIndex].Value = (int)NextIndex - 1;

                    foreach (DataGridViewColumn col in grid.Columns)
                    {

                        if (col.Name == "GridID") continue;
                        TemplateField field = (TemplateField)col.Tag;
                        if (field.TmfType.Equals("Function"))
                        {
                            // Function values get the row's id less one as their row index, the
                            // same index FieldDetail receives in grid_SelectionChanged.
                            string args = field.TmfFormat;
                            string[] functionDetails=args.Split('|');
                            string functionName=functionDetails[0];
                            Function fun = FunctionHelper.getFunction( functionName);
                            if (fun != null)
                            {
                                string val=FunctionHelper.GetValue(fun,(args.IndexOf('|')!=-1)?args.Substring(args.IndexOf('|') + 1).Split('|'):new string[0],DataCollection,HeaderList,TrailerList,int.Parse(grid["GridId",e.RowIndex].Value.ToString())-1,DataType.Data);
                                grid[col.Index, e.RowIndex].Value = val;
                                list[col.Index] = val;
                            }
                        }
                    }
                    // The record enters the query table only after its Function values are filled
                    // in.
                    QueryHelper.insertInTable(getTemplate(), (int)NextIndex-1, list, TemplateHelper.getDataFieldsByOrder(getTemplate()));
                      
                }
            }
            else
            {
                // The edited cell goes to the same index in the record. Every Function column of
                // this row is then recomputed, since its inputs may have changed; a computed value
                // written into a (read-only) Function column recomputes nothing, or it never ends.
                DataCollection [int.Parse(grid["GridId", e.RowIndex].Value.ToString())] [e.ColumnIndex] = grid[e.ColumnIndex, e.RowIndex].Value;
                isDataModified = true;
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    if (col.Name != "GridID" && ((TemplateField)col.Tag).TmfType.Equals("Function") && !grid.Columns[e.ColumnIndex].ReadOnly)
                    {
                        TemplateField field = (TemplateField)col.Tag;
                        string args = field.TmfFormat;
                        string[] functionDetails=args.Split('|');
                        string functionName=functionDetails[0];
                        Function fun = FunctionHelper.getFunction(functionName);
                        if (fun != null)
                        {
                            string val=FunctionHelper.GetValue(fun,(args.IndexOf('|')!=-1)?args.Substring(args.IndexOf('|') + 1).Split('|'):new string[0],DataCollection,HeaderList,TrailerList,int.Parse(grid["GridId",e.RowIndex].Value.ToString())-1,DataType.Data);
                            grid[col.Index, e.RowIndex].Value = val;
                            DataCollection[int.Parse(grid["GridId", e.RowIndex].Value.ToString())][col.Index] = val;
                        }
                    }
                }
            }
        }

        private void saveToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            saveToolBar.Enabled = saveToolStripMenuItem.Enabled;
        }

        private void openToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            openToolBar.Enabled = openToolStripMenuItem.Enabled;
        }

        private void newToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            newToolBar.Enabled = newToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// Toggles the editor panel according to its Enabled state and flips the menu check mark,
        /// which tabSimpleView_Enter reads to decide whether to restore the panel.
        /// </summary>
        private void outLineEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.splitContainer1.Panel2.Enabled == true)
            {
                this.splitContainer1.Panel2.Enabled = false;               
                this.splitContainer1.Panel2Collapsed = true;
            }
            else
            {
                this.splitContainer1.Panel2.Enabled = true;
                this.splitContainer1.Panel2Collapsed = false;
            }

            outLineEditorToolStripMenuItem.Checked = !outLineEditorToolStripMenuItem.Checked;
        }

        private void tabErrorView_Enter(object sender, EventArgs e)
        {
            this.splitContainer1.Panel2.Enabled = false;           
            this.splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Public entry point that imports a template from a file path through FrmTemplates; the
        /// list is refreshed only while the template choice is unlocked.
        /// </summary>
        public void ImportTemplate(string CTDFile)
        {
            FrmTemplates frm = new FrmTemplates();
            frm.ImportTemplate(CTDFile);
            if (cmbTemplates.Enabled) RefreshTemplates();
        }

        /// <summary>
        /// Rebuilds the fields of the template named "Dynamic Template" from the file's own lines,
        /// then opens the file with it. FrmDynamicTemplate picks the template and says whether the
        /// first and last lines are a header and a trailer. Every existing field is deleted and new
        /// String fields "Field 1" to "Field n" are made, one per token: the header from the first
        /// line, the trailer from the last, and the data from the first data line. Example: data
        /// line "a;b;c" with delimiter ";" gives Field 1 to Field 3. Any other template chosen in
        /// the dialog loads the file unchanged.
        /// </summary>
        public void LoadDynamicFile(string FileName)
        {
            Template t1=null;
            BusinessObjectCollection<Template> ts =Broker.GetBusinessObjectCollection<Template>(
                new Criteria("TmpName",Criteria.ComparisonOp.Equals,"Dynamic Template"));
            if (ts.Count > 0)
            {
                t1 = ts[0];
            }
            FrmDynamicTemplate frm = new FrmDynamicTemplate();
            frm.Initialize();
            frm.ShowDialog();
            this.Focus(); 
            if (frm.DialogResult == DialogResult.OK)
            {
                Template t = (Template)frm.cmbTemplates.SelectedItem;
                if (t.TmpName == t1.TmpName)
                {

                    string[] lines = File.ReadAllLines(FileName);
                    if (lines.Length <= 0)
                    {
                        MessageBox.Show("Empty File is selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Each pass deletes and saves the field at position 0, repeating until the
                    // collection reports no fields.
                    while (t1.TemplateFields.Count > 0)
                    {
                        TemplateField f1 = t1.TemplateFields[0];
                        f1.MarkForDelete();
                        f1.Save();
                    }

                    // linesTaken counts the lines already taken by a header or trailer. A trailer
                    // is read only if a line remains after the header, and data fields only if one
                    // still remains, so a one-line file with both options checked yields header
                    // fields only.
                    int linesTaken = 0;
                    if (frm.cbSkipHeader.Checked)
                    {
                        string tok = lines[0];
                        string[] toks = tok.Split(new string[] { t.TmpDelimiter }, StringSplitOptions.None);
                        int i = 1;
                        foreach (string str in toks)
                        {
                            TemplateField f1 = createDynamicTemplateField("Field " + i.ToString(), DataType.Header, i++);
                            f1.Template = t1;
                            t1.TemplateFields.Add(f1);
                            f1.Save();

                        }
                        linesTaken++;
                    }
                    if (frm.cbSkipTrailer.Checked && lines.Length > linesTaken)
                    {
                        string tok = lines[lines.Length - 1];
                        string[] toks = tok.Split(new string[] { t.TmpDelimiter }, StringSplitOptions.None);
                        int i = 1;
                        foreach (string str in toks)
                        {
                            TemplateField f1 = createDynamicTemplateField("Field " + i.ToString(), DataType.Trailer, i++);
                            f1.Template = t1;
                            t1.TemplateFields.Add(f1);
                            f1.Save();


                        }
                        linesTaken++;
                    }
                    if (lines.Length > linesTaken)
                    {



                        int k = 0;
                        if (frm.cbSkipHeader.Checked)
                        {
                            // k=1 denotes that the header would be skipped
                            k = 1;
                        }

                        // Only the first data line after any header sets the field count;
                        // FileLoader_DoWork ignores the extra tokens of longer lines and rejects
                        // shorter ones.
                        string tok = lines[k];
                        string[] toks = tok.Split(new string[] { t.TmpDelimiter }, StringSplitOptions.None);
                        int i = 1;
                        foreach (string str in toks)
                        {
                            TemplateField f1 = createDynamicTemplateField("Field " + i.ToString(), DataType.Data, i++);
                            f1.Template = t1;
                            t1.TemplateFields.Add(f1);
                            f1.Save();
                        }

                    }
                }
                // Selecting the template rebuilds the grid columns from the new fields before
                // LoadFile parses the file with them.
                cmbTemplates.SelectedItem = t;
                refreshGrid();
                LoadFile(FileName, t);
            }
        }

        /// <summary>
        /// Builds an unsaved TemplateField of type String with format "Default". dt.ToString()
        /// gives the enum member's name, so DataType.Header becomes "Header", the text that the
        /// loader, the saver and the editors compare TmfFieldType with.
        /// </summary>
        private TemplateField createDynamicTemplateField(string FieldName,Constants.DataType dt,int orderNo)
        {
            TemplateField f1 = new TemplateField();
            f1.TmfName = FieldName;
            f1.TmfFormat = "Default";
            f1.TmfFieldType = dt.ToString();
            f1.TmfType = "String";
            f1.TmfOrder = orderNo;
            f1.TmfDeleted = false;
            return f1;
           
        }

        private void changeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChangeLog f1 = new FrmChangeLog();
            f1.ShowDialog();
        }

        /// <summary>
        /// Setting Frozen on a column also freezes every column displayed to its left, so freezing
        /// a cell in the third visible column keeps the first three in place while scrolling.
        /// </summary>
        private void mnuFreezeColumn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell d in grid.SelectedCells)
            {
                grid.Columns[d.ColumnIndex].Frozen = true;
            }
        }

        private void mnuUnfreezeColumn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell d in grid.SelectedCells)
            {
                grid.Columns[d.ColumnIndex].Frozen = false;
            }
        }

        /// <summary>
        /// Copies the chosen template, and once FrmTemplateDetail returns OK, copies every field to
        /// the new template's TmpId, deleted ones included, keeping the name, types, format and
        /// order; RefreshTemplates then lists the copy.
        /// </summary>
        private void newTemplateFromDynamicTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cmbTemplates.SelectedItem != null)
            {
                Template t = (Template)cmbTemplates.SelectedItem;
                // The copy takes the name, delimiter, file format and deleted flag, and
                // FrmTemplateDetail edits it before any fields are copied.
                Template t1 = new Template();
                t1.TmpDeleted = t.TmpDeleted;
                t1.TmpName = t.TmpName;
                t1.TmpDelimiter = t.TmpDelimiter;                              
                t1.TmpFileFormat = t.TmpFileFormat;
                FrmTemplateDetail frmd = new FrmTemplateDetail(GalvaRa.Constants.EntityType.Template, t1);

                if (frmd.ShowDialog() == DialogResult.OK)
                {
                    foreach (TemplateField f in t.TemplateFields)
                    {
                        TemplateField f1 = new TemplateField();
                        f1.TmfDeleted = f.TmfDeleted;
                        f1.TmfFieldType = f.TmfFieldType;
                        f1.TmfFormat = f.TmfFormat;
                        f1.TmfName = f.TmfName;
                        f1.TmfOrder = f.TmfOrder;
                        f1.TmfType = f.TmfType;
                        f1.TmpId = t1.TmpId;
                        f1.Save();
                    }
                    RefreshTemplates();
                    MessageBox.Show("Template copied successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            else
            {
                MessageBox.Show("No template is chosen", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
    }
}

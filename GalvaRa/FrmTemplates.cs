/*
 * Lets the user manage export templates: a template list on the left and, for the selected
 * template, its Data, Header and Trailer fields in three lists. Every change goes through context
 * menus whose click handlers pick the action by the menu item's text and the target list by its
 * Tag, save the business objects, then rebuild the lists. InitializeControls reloads the template
 * list, which through TemplateList_SelectedIndexChanged reloads the field lists and their menus,
 * and the field lists' selection handlers then add the Edit, Delete and move items. Templates can
 * also be written to and read back from a comma-separated ".ctd" text file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Habanero.Base;
using Habanero.Base.Exceptions;
using Habanero.BO;
using Habanero.UI.Base;
using Habanero.UI.Win;
using Habanero.Util;
using GalvaRa.Constants;
using GalvaRa.Controls;
using GalvaRa.Functions;
using GalvaRa.Helpers;
using GalvaRa.Objects;

namespace GalvaRa
{
    /// <summary>
    /// Summary description for Template Manager.
    /// </summary>
    public class FrmTemplates : System.Windows.Forms.Form
    {
        #region Form Designer generated code
        /// <summary>
        /// Designer-created controls; TemplateList holds Template objects and the three field lists
        /// hold TemplateField objects split by TmfFieldType.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox TemplateList;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox TemplateFieldList;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ListBox TemplateHeaderFieldList;
        private System.Windows.Forms.ListBox TemplateTrailerFieldList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because InitializeControls uses the list boxes it
        /// creates.
        /// </summary>
        public FrmTemplates()
        {
            InitializeComponent();
            InitializeControls();

        }

        /// <summary>
        /// Rebuilds the template list from the store and restores or picks a selection; it runs
        /// from the constructor and again after every add, edit, copy, delete or import.
        /// </summary>
        private void InitializeControls()
        {
            // Templates ContextMenu

            this.TemplateList.ContextMenuStrip = new ContextMenuStrip();
            this.TemplateList.ContextMenuStrip.Items.Clear();
            ToolStripItem mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("New", null, templateMnu_Click);
            mnuItem.Image = Images.new1;
            mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("Import", null, templateMnu_Click);
            mnuItem.Image = Images.import1;

           

            // The selection is remembered before Clear so it can be restored after reloading.
            Object SelItem = this.TemplateList.SelectedItem;
            this.TemplateList.Items.Clear();
            // Only templates whose TmpDeleted flag is false are fetched.
            BusinessObjectCollection<Template> tmpCol = Broker.GetBusinessObjectCollection<Template>(new Criteria("TmpDeleted", Criteria.ComparisonOp.Equals, false));
            foreach(Template tmp in tmpCol)
            {
                // A template named exactly "Dynamic Template" is never shown, so it cannot be
                // edited, copied or deleted here.
                if (tmp.TmpName != "Dynamic Template") this.TemplateList.Items.Add(tmp);

            }

            // Restores the earlier selection if the reloaded list contains it; otherwise the first
            // template is selected, and an empty list leaves nothing selected.
            if (SelItem != null && this.TemplateList.Items.Contains(SelItem))
            {
                this.TemplateList.SelectedItem = SelItem;
            }
            else
            {
               if (this.TemplateList.Items.Count > 0) this.TemplateList.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Hides instead of closing, so this form object stays usable and ImportFile can show it
        /// again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Fills the three field lists from the selected template and gives each list a fresh
        /// context menu holding only New; does nothing when no template is selected.
        /// </summary>
        private void LoadTemplateFieldLists()
        {
            Template tmp = (Template)this.TemplateList.SelectedItem;
            if (tmp != null)
            {
                // Broker is asked to refresh the field collection first, so the lists show the
                // stored state after earlier saves.
                Broker.Refresh(tmp.TemplateFields);
                this.TemplateFieldList.Items.Clear();
                this.TemplateHeaderFieldList.Items.Clear();
                this.TemplateTrailerFieldList.Items.Clear();

                foreach (TemplateField tmfld in tmp.TemplateFields)
                {
                    // Fields are routed by the exact strings "Data", "Header" and "Trailer"; a
                    // field with any other type appears in no list.
                    if (tmfld.TmfFieldType == "Data") this.TemplateFieldList.Items.Add(tmfld);
                    else if (tmfld.TmfFieldType == "Header") this.TemplateHeaderFieldList.Items.Add(tmfld);
                    else if (tmfld.TmfFieldType == "Trailer") this.TemplateTrailerFieldList.Items.Add(tmfld);

                }
                // Sorted makes each ListBox order its items by their display text, and that
                // displayed order is what UpdateFieldOrders later writes back as TmfOrder.
                TemplateFieldList.Sorted = true;
                TemplateHeaderFieldList.Sorted = true;
                TemplateTrailerFieldList.Sorted = true;

                // A new menu replaces the old one, so Edit, Delete and move items added by the
                // selection handlers are dropped until a field is selected again.
                ContextMenuStrip mnu = new ContextMenuStrip();
                if (TemplateList.SelectedItem != null)
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("New");
                    mnuItem.Image = Images.new1;
                    // The Tag tells mnuItem_Click which of the three lists the new field belongs
                    // to.
                    mnuItem.Tag = "Data";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnu.Items.Add(mnuItem);

                }
                this.TemplateFieldList.ContextMenuStrip = mnu;

                mnu = new ContextMenuStrip();
                if (TemplateList.SelectedItem != null)
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("New");
                    mnuItem.Image = Images.new1;
                    mnuItem.Tag = "Header";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnu.Items.Add(mnuItem);
                }
                this.TemplateHeaderFieldList.ContextMenuStrip = mnu;

                mnu = new ContextMenuStrip();
                if (TemplateList.SelectedItem != null )
                {
                  ToolStripMenuItem mnuItem = new ToolStripMenuItem("New");
                    mnuItem.Image = Images.new1;
                    mnuItem.Tag = "Trailer";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnu.Items.Add(mnuItem);
                }
                this.TemplateTrailerFieldList.ContextMenuStrip = mnu;
            }

        }

        /// <summary>
        /// Renumbers each list's fields 1, 2, 3 and so on in their current display order and saves
        /// each one; for example, three data fields shown A, B, C get orders 1, 2, 3 whatever they
        /// held before.
        /// </summary>
        private void UpdateFieldOrders()
        {
            // Numbering restarts at 1 for each field type, so Data, Header and Trailer orders are
            // independent.
            int CurrOrder = 1;
            foreach (TemplateField tmfld in TemplateFieldList.Items)
            {
                tmfld.TmfOrder = CurrOrder++;
                tmfld.Save(); 
            }

            CurrOrder = 1;
            foreach (TemplateField tmfld in TemplateHeaderFieldList.Items)
            {
                tmfld.TmfOrder = CurrOrder++;
                tmfld.Save();
            }

            CurrOrder = 1;
            foreach (TemplateField tmfld in TemplateTrailerFieldList.Items)
            {
                tmfld.TmfOrder = CurrOrder++;
                tmfld.Save();
            }
        }

        /// <summary>
        /// Runs whenever the template selection changes, including when InitializeControls sets it:
        /// reloads the field lists, then rebuilds the template menu.
        /// </summary>
        private void TemplateList_SelectedIndexChanged(object sender, EventArgs e)
        {
          

            this.LoadTemplateFieldLists();
            // The menu is cleared and rebuilt rather than patched, so items never pile up across
            // selections.
            this.TemplateList.ContextMenuStrip.Items.Clear();
            ToolStripItem mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("New", null, templateMnu_Click);
            mnuItem.Image = Images.new1;

            // Edit, Delete, Copy and Export need a selected template, so they appear only when one
            // is selected.
            if (TemplateList.SelectedItem != null)
            {
                mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("Edit", null, templateMnu_Click);
                // The Name lets TemplateList_DoubleClick find and click this item by key.
                mnuItem.Name = "Edit";
                mnuItem.Image = Images.save;
                mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("Delete", null, templateMnu_Click);
                mnuItem.Image = Images.delete;
                mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("Copy", null, templateMnu_Click);
                mnuItem.Image = Images.saveas;
                mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("Export", null, templateMnu_Click);
                mnuItem.Image = Images.export2;

            }
            mnuItem = this.TemplateList.ContextMenuStrip.Items.Add("Import", null, templateMnu_Click);
            mnuItem.Image = Images.import1;
        }

        /// <summary>
        /// Handles every template menu item; ToolStripItem.ToString returns the item's Text, so the
        /// action is chosen by the caption, and renaming a caption changes which branch runs.
        /// </summary>
        private void templateMnu_Click(object sender, EventArgs e)
        {
            FrmTemplateDetail frmTmplDetail;
            Template tmpl;

            if (sender.ToString().Equals("New"))
            {
                // A new Template goes to the detail dialog; it is saved here only when the dialog
                // returns OK.
                frmTmplDetail = new FrmTemplateDetail(EntityType.New, new Template());

                if (frmTmplDetail.ShowDialog() == DialogResult.OK)
                {
                    tmpl = frmTmplDetail.Template;
                    tmpl.TmpDeleted = false;
                    tmpl.Save();

                    // Reloading first and then selecting the saved template shows its (empty)
                    // field lists.
                    InitializeControls();
                    this.TemplateList.SelectedItem = tmpl;

                }
            }
            else if (sender.ToString().Equals("Edit"))
            {
                // The detail dialog works on the selected template; after OK the list is reloaded
                // and that template is selected again.
                tmpl = (Template)this.TemplateList.SelectedItem;
                frmTmplDetail = new FrmTemplateDetail(EntityType.Edit, tmpl);

                if (frmTmplDetail.ShowDialog() == DialogResult.OK)
                {
                    tmpl = frmTmplDetail.Template;
                    InitializeControls();
                    this.TemplateList.SelectedItem = tmpl;
                }



            }
            else if (sender.ToString().Equals("Delete"))
            {
                tmpl = (Template)this.TemplateList.SelectedItem;

                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show("Do you want really delete this template ?", "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Deletes the first field repeatedly until the collection reports none; the
                    // loop ends only if each Delete removes that field from TemplateFields.
                    while (tmpl.TemplateFields.Count > 0)
                        tmpl.TemplateFields[0].Delete();
                    // The field deletions are saved before the template itself is deleted and
                    // saved.
                    tmpl.TemplateFields.SaveAll();
                    tmpl.Delete();
                    tmpl.Save();
                    MessageBox.Show("Template Deleted");

                    InitializeControls();
                    // When no template remains selected, the field lists get empty menus and are
                    // cleared so no field of the deleted template stays visible.
                    if (this.TemplateList.SelectedItem == null)
                    {
                        this.TemplateFieldList.ContextMenuStrip = new ContextMenuStrip();
                        this.TemplateHeaderFieldList.ContextMenuStrip = new ContextMenuStrip();
                        this.TemplateTrailerFieldList.ContextMenuStrip = new ContextMenuStrip();
                        // Walks the template list and removes every item whose display text is not
                        // "New"; i only advances past kept items, since RemoveAt shifts the next
                        // item into the same index.
                        for (int i = 0; i < TemplateList.Items.Count; )
                        {
                            if (TemplateList.Items[i].ToString().Equals("New")) i++;
                            else TemplateList.Items.RemoveAt(i);
                        }
                        this.TemplateTrailerFieldList.Items.Clear();
                        this.TemplateHeaderFieldList.Items.Clear();
                        this.TemplateFieldList.Items.Clear();
                    }

                }



            }
            else if (sender.ToString().Equals("Copy"))
            {
                // Copy builds a new Template from four properties of the selected one and hands it
                // to the detail dialog in Edit mode.
                tmpl = (Template)this.TemplateList.SelectedItem;
                Template newTmpl = new Template();
                newTmpl.TmpDeleted = tmpl.TmpDeleted;
                newTmpl.TmpName = tmpl.TmpName;
                newTmpl.TmpDelimiter = tmpl.TmpDelimiter;
                newTmpl.TmpFileFormat = tmpl.TmpFileFormat;
                    
                frmTmplDetail = new FrmTemplateDetail(EntityType.Edit, newTmpl);

                if (frmTmplDetail.ShowDialog() == DialogResult.OK)
                {
                    // After OK, each field of the source template is cloned with all its
                    // properties and attached through TmpId to the new template, so the copy keeps
                    // the same field orders.
                    foreach (TemplateField fld in tmpl.TemplateFields)
                    {
                        TemplateField newfld = new TemplateField();
                        newfld.TmfDeleted = fld.TmfDeleted;
                        newfld.TmfFieldType = fld.TmfFieldType;
                        newfld.TmfFormat = fld.TmfFormat;
                        newfld.TmfName = fld.TmfName;
                        newfld.TmfOrder = fld.TmfOrder;
                        newfld.TmfType = fld.TmfType;
                        newfld.TmpId = newTmpl.TmpId;
                        newfld.Save();
                    }
                    
                    InitializeControls();
                    this.TemplateList.SelectedItem = newTmpl;
                }
            }
            else if (sender.ToString().Equals("Export"))
            {
                // Export writes three header lines followed by one line per field, so the array
                // holds 3 plus the field count.
                tmpl = (Template)this.TemplateList.SelectedItem;
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter="CSV Template Definition (*.ctd)|*.ctd";
                // Writing proceeds only when a file name was chosen in the dialog.
                dlg.ShowDialog();

                if (dlg.FileName != "")
                {
                    string[] cnt=new string[3+tmpl.TemplateFields.Count];

                    // Line layout: "TEMP,name", then "DELIMITER" and "FILEFORMAT" each followed
                    // directly by their value without a comma; ImportFile strips these prefixes by
                    // length.
                    cnt[0]="TEMP,"+tmpl.TmpName;
                    cnt[1]="DELIMITER"+tmpl.TmpDelimiter;
                    cnt[2]="FILEFORMAT"+tmpl.TmpFileFormat;

                    int CurrIndex = 3;

                    foreach(TemplateField tmfld in tmpl.TemplateFields)
                    {
                        // Each field line is "type,format,name,order,type-of-data" in the token
                        // order ImportFile reads back: tokens 0 to 4.
                        cnt[CurrIndex++]=tmfld.TmfFieldType+","+tmfld.TmfFormat+","+tmfld.TmfName+","+tmfld.TmfOrder+","+tmfld.TmfType;
                            
                    }

                    // WriteAllLines creates the file or overwrites an existing one.
                    System.IO.File.WriteAllLines(dlg.FileName, cnt);

                    MessageBox.Show("Exported Successfully");

                }

            }
            else if (sender.ToString().Equals("Import"))
            {
                // Import reads the chosen file through ImportFile, which also reloads and shows
                // this form.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "CSV Template Definition (*.ctd)|*.ctd";

                dlg.ShowDialog();

                if (dlg.FileName != "")
                {
                    
                    ImportFile(dlg.FileName);
                    
                    
                }
            }
        }

        /// <summary>
        /// Handles every field menu item; the action comes from the item's Text and the target list
        /// from its Tag ("Data", "Header" or "Trailer").
        /// </summary>
        private void mnuItem_Click(object sender, EventArgs e)
        {
            FrmFieldDetail frm;
            TemplateField fld;
            // New also needs a selected template, because the field takes its TmpId.
            if (sender.ToString().Equals("New") && TemplateList.SelectedItem != null)
            {
                frm = new FrmFieldDetail();
                fld = new TemplateField();
                fld.TmfDeleted = false;
                fld.TmfFieldType = (String)((ToolStripMenuItem)sender).Tag;
                fld.TmpId = ((Template)TemplateList.SelectedItem).TmpId;
                // A new field is placed after the last one of its list: with 4 data fields it gets
                // order 5.
                if (((ToolStripMenuItem)sender).Tag.Equals("Data")) fld.TmfOrder = TemplateFieldList.Items.Count + 1;
                else if (((ToolStripMenuItem)sender).Tag.Equals("Header")) fld.TmfOrder = TemplateHeaderFieldList.Items.Count + 1;
                else if (((ToolStripMenuItem)sender).Tag.Equals("Trailer")) fld.TmfOrder = TemplateTrailerFieldList.Items.Count + 1;
                

                frm.initialize(fld, true);

                frm.ShowDialog();

                // InitializeControls reloads templates, and restoring the selection reloads the
                // field lists so the new field shows.
                InitializeControls();
            }
            else if (sender.ToString().Equals("Edit"))
            {
                
                frm = new FrmFieldDetail();

                // Edit opens the dialog on the selected field of the list named by the Tag; any
                // Tag other than Data or Header means the trailer list.
                if (((ToolStripMenuItem)sender).Tag.Equals("Data")) frm.initialize((TemplateField)TemplateFieldList.SelectedItem, false);
                else if (((ToolStripMenuItem)sender).Tag.Equals("Header")) frm.initialize((TemplateField)TemplateHeaderFieldList.SelectedItem, false);
                else frm.initialize((TemplateField)TemplateTrailerFieldList.SelectedItem, false);
                frm.ShowDialog();
                // Only the field lists are reloaded after editing, since the template list is
                // unchanged.
                this.LoadTemplateFieldLists();
                
            }
            else if (sender.ToString().Equals("Delete"))
            {
                if (MessageBox.Show("Do you really want to delete the field ?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    TemplateField tmfldDel=null;
                    if (((ToolStripMenuItem)sender).Tag.Equals("Data")) tmfldDel = (TemplateField)TemplateFieldList.SelectedItem;
                    else if (((ToolStripMenuItem)sender).Tag.Equals("Header")) tmfldDel = (TemplateField)TemplateHeaderFieldList.SelectedItem;
                    else if (((ToolStripMenuItem)sender).Tag.Equals("Trailer")) tmfldDel = (TemplateField)TemplateTrailerFieldList.SelectedItem;
                    // Nothing happens if no field is selected in the tagged list.
                    if (tmfldDel != null)
                    {
                        tmfldDel.MarkForDelete();
                        tmfldDel.Save();
                        MessageBox.Show("Field Deleted");
                        // The lists are reloaded before renumbering so UpdateFieldOrders sees only
                        // the remaining fields: orders 1, 2, 3 with the second deleted become 1,
                        // 2.
                        LoadTemplateFieldLists();
                        UpdateFieldOrders();
                        InitializeControls();
                    }
                }
            }
            else if (sender.ToString().Equals("Move Down"))
            {
                // Move Down swaps the order values of the selected field and the one shown below
                // it; the item is only offered when a next item exists.
                TemplateField tmfldCurr=null, tmfldNext=null;
                if (((ToolStripMenuItem)sender).Tag.Equals("Data"))
                {
                    tmfldCurr = (TemplateField)TemplateFieldList.SelectedItem;
                    tmfldNext = (TemplateField)TemplateFieldList.Items[TemplateFieldList.SelectedIndex+1];
                }
                else if (((ToolStripMenuItem)sender).Tag.Equals("Header"))
                {
                    tmfldCurr = (TemplateField)TemplateHeaderFieldList.SelectedItem;
                    tmfldNext = (TemplateField)TemplateHeaderFieldList.Items[TemplateHeaderFieldList.SelectedIndex+1];
                }
                else if (((ToolStripMenuItem)sender).Tag.Equals("Trailer"))
                {
                    tmfldCurr = (TemplateField)TemplateTrailerFieldList.SelectedItem;
                    tmfldNext = (TemplateField)TemplateTrailerFieldList.Items[TemplateTrailerFieldList.SelectedIndex+1];
                }

                // Swap example: selected field with order 2 and next field with order 3 end up
                // with 3 and 2 and are saved.
                int Curr = tmfldCurr.TmfOrder.Value;
                tmfldCurr.TmfOrder = tmfldNext.TmfOrder;
                tmfldNext.TmfOrder = Curr;
                tmfldCurr.Save();
                tmfldNext.Save();
                // Reloading shows the new positions; the selection is not carried over.
                LoadTemplateFieldLists();
                
            }
            else if (sender.ToString().Equals("Move Up"))
            {
                // Move Up mirrors Move Down with the item shown above; it is only offered when the
                // selected index is above 0.
                TemplateField tmfldCurr = null, tmfldPrev = null;
                if (((ToolStripMenuItem)sender).Tag.Equals("Data"))
                {
                    tmfldCurr = (TemplateField)TemplateFieldList.SelectedItem;
                    tmfldPrev = (TemplateField)TemplateFieldList.Items[TemplateFieldList.SelectedIndex - 1];
                }
                else if (((ToolStripMenuItem)sender).Tag.Equals("Header"))
                {
                    tmfldCurr = (TemplateField)TemplateHeaderFieldList.SelectedItem;
                    tmfldPrev = (TemplateField)TemplateHeaderFieldList.Items[TemplateHeaderFieldList.SelectedIndex - 1];
                }
                else if (((ToolStripMenuItem)sender).Tag.Equals("Trailer"))
                {
                    tmfldCurr = (TemplateField)TemplateTrailerFieldList.SelectedItem;
                    tmfldPrev = (TemplateField)TemplateTrailerFieldList.Items[TemplateTrailerFieldList.SelectedIndex - 1];
                }

                // The selected field takes the previous field's order and the previous field takes
                // the selected one's, then both are saved.
                int Curr = tmfldCurr.TmfOrder.Value;
                tmfldCurr.TmfOrder = tmfldPrev.TmfOrder;
                tmfldPrev.TmfOrder = Curr;
                tmfldCurr.Save();
                tmfldPrev.Save();
                LoadTemplateFieldLists();
                
            }

        }

        /// <summary>
        /// Keeps the data list menu in step with the selection: Edit and Delete are added once, and
        /// Move Up and Move Down are removed and added again according to the new position.
        /// </summary>
        private void TemplateFieldList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TemplateFieldList.SelectedItem != null)
            {
                

                // ContainsKey looks items up by Name, which is why each added item gets a Name
                // equal to its text.
                if (!TemplateFieldList.ContextMenuStrip.Items.ContainsKey("Edit"))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Edit");
                    mnuItem.Image = Images.save;
                    mnuItem.Name = "Edit";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Data";
                    TemplateFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (!TemplateFieldList.ContextMenuStrip.Items.ContainsKey("Delete"))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Delete");
                    mnuItem.Image = Images.delete;
                    mnuItem.Name = "Delete";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Data";
                    TemplateFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                // Removing both move items first means the checks below decide from scratch for
                // the current position.
                if (TemplateFieldList.ContextMenuStrip.Items.ContainsKey("Move Up"))
                {
                    TemplateFieldList.ContextMenuStrip.Items.RemoveByKey("Move Up");
                }
                if (TemplateFieldList.ContextMenuStrip.Items.ContainsKey("Move Down"))
                {
                    TemplateFieldList.ContextMenuStrip.Items.RemoveByKey("Move Down");
                }

                // With 3 items, index 0 gets only Move Down, index 1 gets both, and index 2 gets
                // only Move Up; a single item gets neither.
                if (TemplateFieldList.SelectedIndex > 0)
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Move Up");
                    mnuItem.Image = Images.arrow_up_green;
                    mnuItem.Name = "Move Up";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Data";
                    TemplateFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                // Items.Count - 1 is the last index, so the last item gets no Move Down.
                if (TemplateFieldList.SelectedIndex < (TemplateFieldList.Items.Count - 1))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Move Down");
                    mnuItem.Image = Images.arrow_down_green;
                    mnuItem.Name = "Move Down";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Data";
                    TemplateFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }



                

            }
            else
            {
                
                
                
                // With no selection only Edit and Delete are removed; RemoveByKey does nothing for
                // a missing key.
                TemplateFieldList.ContextMenuStrip.Items.RemoveByKey("Edit");
                TemplateFieldList.ContextMenuStrip.Items.RemoveByKey("Delete");
               
            }
        }

        /// <summary>
        /// Same menu upkeep as the data list, with the Tag "Header" so mnuItem_Click acts on the
        /// header list.
        /// </summary>
        private void TemplateHeaderFieldList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TemplateHeaderFieldList.SelectedItem != null)
            {
                

                if (!TemplateHeaderFieldList.ContextMenuStrip.Items.ContainsKey("Edit"))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Edit");
                    mnuItem.Image = Images.save;
                    mnuItem.Name = "Edit";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Header";
                    TemplateHeaderFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (!TemplateHeaderFieldList.ContextMenuStrip.Items.ContainsKey("Delete"))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Delete");
                    mnuItem.Image = Images.delete;
                    mnuItem.Name = "Delete";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Header";
                    TemplateHeaderFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (TemplateHeaderFieldList.ContextMenuStrip.Items.ContainsKey("Move Up"))
                {
                    TemplateHeaderFieldList.ContextMenuStrip.Items.RemoveByKey("Move Up");
                }
                if (TemplateHeaderFieldList.ContextMenuStrip.Items.ContainsKey("Move Down"))
                {
                    TemplateHeaderFieldList.ContextMenuStrip.Items.RemoveByKey("Move Down");
                }

                if (TemplateHeaderFieldList.SelectedIndex > 0)
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Move Up");
                    mnuItem.Image = Images.arrow_up_green;
                    mnuItem.Name = "Move Up";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Header";
                    TemplateHeaderFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (TemplateHeaderFieldList.SelectedIndex <(TemplateHeaderFieldList.Items.Count-1))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Move Down");
                    mnuItem.Image = Images.arrow_down_green;
                    mnuItem.Name = "Move Down";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Header";
                    TemplateHeaderFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
            }
            else
            {
               
                TemplateHeaderFieldList.ContextMenuStrip.Items.RemoveByKey("Edit");
                TemplateHeaderFieldList.ContextMenuStrip.Items.RemoveByKey("Delete");
                
            }
        }

        /// <summary>
        /// Same menu upkeep as the data list, with the Tag "Trailer" so mnuItem_Click acts on the
        /// trailer list.
        /// </summary>
        private void TemplateTrailerFieldList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TemplateTrailerFieldList.SelectedItem != null)
            {
                

                if (!TemplateTrailerFieldList.ContextMenuStrip.Items.ContainsKey("Edit"))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Edit");
                    mnuItem.Image = Images.save;
                    mnuItem.Name = "Edit";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Trailer";
                    TemplateTrailerFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (!TemplateTrailerFieldList.ContextMenuStrip.Items.ContainsKey("Delete"))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Delete");
                    mnuItem.Image = Images.delete;
                    mnuItem.Name = "Delete";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Trailer";
                    TemplateTrailerFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (TemplateTrailerFieldList.ContextMenuStrip.Items.ContainsKey("Move Up"))
                {
                    TemplateTrailerFieldList.ContextMenuStrip.Items.RemoveByKey("Move Up");
                }
                if (TemplateTrailerFieldList.ContextMenuStrip.Items.ContainsKey("Move Down"))
                {
                    TemplateTrailerFieldList.ContextMenuStrip.Items.RemoveByKey("Move Down");
                }

                if (TemplateTrailerFieldList.SelectedIndex > 0)
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Move Up");
                    mnuItem.Image = Images.arrow_up_green;
                    mnuItem.Name = "Move Up";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Trailer";
                    TemplateTrailerFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
                if (TemplateTrailerFieldList.SelectedIndex < (TemplateTrailerFieldList.Items.Count - 1))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem("Move Down");
                    mnuItem.Image = Images.arrow_down_green;
                    mnuItem.Name = "Move Down";
                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    mnuItem.Tag = "Trailer";
                    TemplateTrailerFieldList.ContextMenuStrip.Items.Add(mnuItem);
                    
                }
            }
            else
            {
              
                TemplateTrailerFieldList.ContextMenuStrip.Items.RemoveByKey("Edit");
                TemplateTrailerFieldList.ContextMenuStrip.Items.RemoveByKey("Delete");
            }
        }

        /// <summary>
        /// Double-click runs Edit through its menu item, so it works only after a selection has
        /// added Edit.
        /// </summary>
        private void TemplateFieldList_DoubleClick(object sender, EventArgs e)
        {
            if (TemplateFieldList.ContextMenuStrip.Items.ContainsKey("Edit")) TemplateFieldList.ContextMenuStrip.Items["Edit"].PerformClick();
        }

        private void TemplateHeaderFieldList_DoubleClick(object sender, EventArgs e)
        {
            if (TemplateHeaderFieldList.ContextMenuStrip.Items.ContainsKey("Edit")) TemplateHeaderFieldList.ContextMenuStrip.Items["Edit"].PerformClick();
        }

        private void TemplateTrailerFieldList_DoubleClick(object sender, EventArgs e)
        {
            if (TemplateTrailerFieldList.ContextMenuStrip.Items.ContainsKey("Edit")) TemplateTrailerFieldList.ContextMenuStrip.Items["Edit"].PerformClick();
        }

        /// <summary>
        /// Double-click on a template runs the Edit item, which exists only while a template is
        /// selected.
        /// </summary>
        private void TemplateList_DoubleClick(object sender, EventArgs e)
        {
            if (TemplateList.ContextMenuStrip.Items.ContainsKey("Edit")) TemplateList.ContextMenuStrip.Items["Edit"].PerformClick();
        }

        /// <summary>
        /// Public entry point that imports a .ctd file without going through the menu; on success
        /// it also shows this form.
        /// </summary>
        public void ImportTemplate(string CTDFile)
        {
            ImportFile(CTDFile);
        }

        /// <summary>
        /// Reads a .ctd file line by line: a TEMP line creates and saves a template, DELIMITER and
        /// FILEFORMAT lines set its properties, and every other line with at least five tokens and
        /// a numeric fourth token becomes a field of the latest template.
        /// </summary>
        private void ImportFile(string fileName)
        {
            // Read the file at once
            string[] cnt = System.IO.File.ReadAllLines(fileName);

            // The template for which the data is being imported
            Template tmpl = null;
            // Is the file importable?
            bool IsImportable = true;

            // A file with several TEMP lines creates several templates, and each field attaches to
            // the template created most recently above it.
            foreach (string ln in cnt)
            {
                // Split Each Line
                string[] tkns = ln.Split(',');

                // First token should be "TEMP"
                // This is a new Template's definition
                if (tkns[0] == "TEMP")
                {
                    // Check for Template name in DB
                    BusinessObjectCollection<Template> tmplCol = Broker.GetBusinessObjectCollection<Template>(new Criteria("tmpName", Criteria.ComparisonOp.Equals, tkns[1]));
                    // A name clash is allowed only after confirmation; answering No stops the
                    // whole import, but templates and fields already saved from earlier lines stay
                    // saved.
                    if (tmplCol.Count > 0)
                    {
                        if (MessageBox.Show("Another Template with the same name '" + tkns[1] + "' is available. Do you want to import anyway?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            //This is a new template
                            tmpl = new Template();
                            tmpl.TmpName = tkns[1];
                            tmpl.TmpDeleted = false;
                            tmpl.Save();
                        }
                        else
                        {
                            // Cancel the Import here
                            IsImportable = false;
                            // break leaves the loop with IsImportable false, so the form is hidden
                            // below.
                            break;
                        }

                    }
                    else
                    {
                        // This is a new template
                        tmpl = new Template();
                        tmpl.TmpName = tkns[1];
                        tmpl.TmpDeleted = false;
                        tmpl.Save();
                    }
                }
                else if (tkns[0].StartsWith("DELIMITER"))
                {
                    // The value is the whole line after the 9 characters of "DELIMITER", so a
                    // comma delimiter survives the Split: "DELIMITER," gives tkns[0] "DELIMITER"
                    // and a value of ",".
                    tmpl.TmpDelimiter = ln.Substring(9);
                    tmpl.Save();
                }
                else if (tkns[0].StartsWith("FILEFORMAT"))
                {
                    // The value is the whole line after the 10 characters of "FILEFORMAT", so
                    // commas or other characters inside the format string are kept.
                    tmpl.TmpFileFormat = ln.Substring(10);
                    tmpl.Save();
                }
                else
                {
                    // This is not expected because the delimiter and template name should be specified before any fields defenitions
                    // Lines that are not fields with a numeric order, such as blank lines, are
                    // skipped too.
                    int order;
                    // Fields go to the template created by the last TEMP line; lines before any
                    // TEMP line are ignored.
                    if (tmpl == null || tkns.Length < 5 || !int.TryParse(tkns[3], out order)) continue;

                    // Check anyway and assign default values
                    if (tmpl.TmpDelimiter == null)
                    {
                        // When a field arrives before any DELIMITER line, the template gets "," as
                        // delimiter.
                        tmpl.TmpDelimiter = ",";
                        tmpl.Save();
                    }
                    if (tmpl.TmpFileFormat == null)
                    {
                        // Likewise a missing FILEFORMAT line leaves the CSV format string as
                        // default.
                        tmpl.TmpFileFormat = "Comma Separated Values (*.csv)|*.csv";
                        tmpl.Save();
                    }

                    TemplateField tmpfld = new TemplateField();
                    tmpfld.TmfDeleted = false;
                    tmpfld.TmfFieldType = tkns[0];
                    tmpfld.TmfFormat = tkns[1];
                    tmpfld.TmfName = tkns[2];
                    // The order comes from the parsed fourth token, so the stored order follows
                    // the file and not the line position.
                    tmpfld.TmfOrder = order;
                    tmpfld.TmfType = tkns[4];
                    tmpfld.TmpId = tmpl.TmpId;
                    tmpfld.Save();
                }
            }

            // Import
            if (IsImportable)
            {
                MessageBox.Show("Successfully Imported");
                this.InitializeControls();
                // The last template imported is selected; a file without a TEMP line leaves the
                // selection from InitializeControls.
                if (tmpl != null) this.TemplateList.SelectedItem = tmpl;
                // Show is needed because the import can run while this form is hidden, such as
                // through ImportTemplate.
                this.Show();
            }
            else
                // Cancel
                this.Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the template list sits in a fixed-width left panel, the data fields in
        /// the middle, and header above trailer fields on the right, with the Close button in a
        /// bottom panel also set as the form's CancelButton so Escape hides the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTemplates));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TemplateList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TemplateFieldList = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TemplateHeaderFieldList = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TemplateTrailerFieldList = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 51);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(584, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TemplateList);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(704, 321);
            this.splitContainer1.SplitterDistance = 166;
            this.splitContainer1.TabIndex = 1;
            // 
            // TemplateList
            // 
            this.TemplateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TemplateList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TemplateList.FormattingEnabled = true;
            this.TemplateList.ItemHeight = 16;
            this.TemplateList.Location = new System.Drawing.Point(0, 13);
            this.TemplateList.Name = "TemplateList";
            this.TemplateList.Size = new System.Drawing.Size(166, 308);
            this.TemplateList.TabIndex = 0;
            this.TemplateList.SelectedIndexChanged += new System.EventHandler(this.TemplateList_SelectedIndexChanged);
            this.TemplateList.DoubleClick += new System.EventHandler(this.TemplateList_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Templates";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TemplateFieldList);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(534, 321);
            this.splitContainer2.SplitterDistance = 235;
            this.splitContainer2.TabIndex = 0;
            // 
            // TemplateFieldList
            // 
            this.TemplateFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TemplateFieldList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TemplateFieldList.FormattingEnabled = true;
            this.TemplateFieldList.ItemHeight = 16;
            this.TemplateFieldList.Location = new System.Drawing.Point(0, 13);
            this.TemplateFieldList.Name = "TemplateFieldList";
            this.TemplateFieldList.Size = new System.Drawing.Size(235, 308);
            this.TemplateFieldList.TabIndex = 0;
            this.TemplateFieldList.SelectedIndexChanged += new System.EventHandler(this.TemplateFieldList_SelectedIndexChanged);
            this.TemplateFieldList.DoubleClick += new System.EventHandler(this.TemplateFieldList_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data Fields";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.TemplateHeaderFieldList);
            this.splitContainer3.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.TemplateTrailerFieldList);
            this.splitContainer3.Panel2.Controls.Add(this.label4);
            this.splitContainer3.Size = new System.Drawing.Size(295, 321);
            this.splitContainer3.SplitterDistance = 150;
            this.splitContainer3.TabIndex = 0;
            // 
            // TemplateHeaderFieldList
            // 
            this.TemplateHeaderFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TemplateHeaderFieldList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TemplateHeaderFieldList.FormattingEnabled = true;
            this.TemplateHeaderFieldList.ItemHeight = 16;
            this.TemplateHeaderFieldList.Location = new System.Drawing.Point(0, 13);
            this.TemplateHeaderFieldList.Name = "TemplateHeaderFieldList";
            this.TemplateHeaderFieldList.Size = new System.Drawing.Size(295, 132);
            this.TemplateHeaderFieldList.TabIndex = 0;
            this.TemplateHeaderFieldList.SelectedIndexChanged += new System.EventHandler(this.TemplateHeaderFieldList_SelectedIndexChanged);
            this.TemplateHeaderFieldList.DoubleClick += new System.EventHandler(this.TemplateHeaderFieldList_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Header Fields";
            // 
            // TemplateTrailerFieldList
            // 
            this.TemplateTrailerFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TemplateTrailerFieldList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TemplateTrailerFieldList.FormattingEnabled = true;
            this.TemplateTrailerFieldList.ItemHeight = 16;
            this.TemplateTrailerFieldList.Location = new System.Drawing.Point(0, 13);
            this.TemplateTrailerFieldList.Name = "TemplateTrailerFieldList";
            this.TemplateTrailerFieldList.Size = new System.Drawing.Size(295, 148);
            this.TemplateTrailerFieldList.TabIndex = 0;
            this.TemplateTrailerFieldList.SelectedIndexChanged += new System.EventHandler(this.TemplateTrailerFieldList_SelectedIndexChanged);
            this.TemplateTrailerFieldList.DoubleClick += new System.EventHandler(this.TemplateTrailerFieldList_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Trailer Fields";
            // 
            // FrmTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(704, 372);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTemplates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Templates";
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion




    }
}

/*
 * Dialog that edits a TemplateFilter in place. The constructor copies the filter into the controls
 * and builds the column list: "(All)" followed by the Data fields of the filter's template. OK
 * writes every control back onto the same object and saves it. Cancel closes the dialog without
 * writing anything back.
 */
using System;
using System.Windows.Forms;
using GalvaRa.Objects;

namespace GalvaRa
{
    /// <summary>
    /// Edits a filter of the filter bar: its name, the text to find, the column ("(All)" for
    /// every column) and the match options. OK saves the filter.
    /// </summary>
    public class FrmFilter : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.ComboBox cmbColumn;
        private System.Windows.Forms.CheckBox cbCaseMatch;
        private System.Windows.Forms.CheckBox cbExactMatch;
        private System.Windows.Forms.CheckBox cbDoesntMatch;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private const string ALL_COLUMNS = "(All)";

        public TemplateFilter tfObj;

        public FrmFilter(TemplateFilter filter)
        {
            InitializeComponent();
            tfObj = filter;
            // A filter with no TmtId is treated as new.
            this.Text = (tfObj.TmtId == null) ? "New Filter" : "Edit Filter";

            txtName.Text = tfObj.TmtName;
            txtFind.Text = tfObj.TmtFindText;

            cmbColumn.Items.Add(ALL_COLUMNS);
            if (tfObj.Template != null)
            {
                foreach (TemplateField f in tfObj.Template.TemplateFields)
                {
                    // Only fields whose TmfFieldType is "Data" can be chosen as a column.
                    if (f.TmfFieldType == "Data") cmbColumn.Items.Add(f);
                }
            }
            TemplateField selected = tfObj.TemplateField;
            // A stored column that is not in the list, such as a non-Data field, falls back to
            // "(All)" at index 0.
            if (selected != null && cmbColumn.Items.Contains(selected)) cmbColumn.SelectedItem = selected;
            else cmbColumn.SelectedIndex = 0;

            // Unset (null) options show as unchecked.
            cbCaseMatch.Checked = tfObj.TmtCaseMatch ?? false;
            cbExactMatch.Checked = tfObj.TmtExactMatch ?? false;
            cbDoesntMatch.Checked = tfObj.TmtDoesntMatch ?? false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            tfObj.TmtName = txtName.Text;
            tfObj.TmtFindText = txtFind.Text;
            // "(All)" is a string, so the as cast gives null and the filter is saved with no
            // column.
            tfObj.TemplateField = cmbColumn.SelectedItem as TemplateField;
            tfObj.TmtCaseMatch = cbCaseMatch.Checked;
            tfObj.TmtExactMatch = cbExactMatch.Checked;
            tfObj.TmtDoesntMatch = cbDoesntMatch.Checked;
            tfObj.Save();
            // btnOK has no DialogResult of its own, so this line is what closes the dialog after a
            // successful save.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.lblColumn = new System.Windows.Forms.Label();
            this.cmbColumn = new System.Windows.Forms.ComboBox();
            this.cbCaseMatch = new System.Windows.Forms.CheckBox();
            this.cbExactMatch = new System.Windows.Forms.CheckBox();
            this.cbDoesntMatch = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(12, 41);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(33, 13);
            this.lblFind.TabIndex = 2;
            this.lblFind.Text = "Find :";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(80, 38);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(260, 20);
            this.txtFind.TabIndex = 3;
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 68);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(48, 13);
            this.lblColumn.TabIndex = 4;
            this.lblColumn.Text = "Column :";
            // 
            // cmbColumn
            // 
            this.cmbColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumn.FormattingEnabled = true;
            this.cmbColumn.Location = new System.Drawing.Point(80, 65);
            this.cmbColumn.Name = "cmbColumn";
            this.cmbColumn.Size = new System.Drawing.Size(260, 21);
            this.cmbColumn.TabIndex = 5;
            // 
            // cbCaseMatch
            // 
            this.cbCaseMatch.AutoSize = true;
            this.cbCaseMatch.Location = new System.Drawing.Point(80, 94);
            this.cbCaseMatch.Name = "cbCaseMatch";
            this.cbCaseMatch.Size = new System.Drawing.Size(83, 17);
            this.cbCaseMatch.TabIndex = 6;
            this.cbCaseMatch.Text = "Match case";
            this.cbCaseMatch.UseVisualStyleBackColor = true;
            // 
            // cbExactMatch
            // 
            this.cbExactMatch.AutoSize = true;
            this.cbExactMatch.Location = new System.Drawing.Point(80, 117);
            this.cbExactMatch.Name = "cbExactMatch";
            this.cbExactMatch.Size = new System.Drawing.Size(85, 17);
            this.cbExactMatch.TabIndex = 7;
            this.cbExactMatch.Text = "Exact match";
            this.cbExactMatch.UseVisualStyleBackColor = true;
            // 
            // cbDoesntMatch
            // 
            this.cbDoesntMatch.AutoSize = true;
            this.cbDoesntMatch.Location = new System.Drawing.Point(80, 140);
            this.cbDoesntMatch.Name = "cbDoesntMatch";
            this.cbDoesntMatch.Size = new System.Drawing.Size(95, 17);
            this.cbDoesntMatch.TabIndex = 8;
            this.cbDoesntMatch.Text = "Doesn't match";
            this.cbDoesntMatch.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(184, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmFilter
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 207);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbDoesntMatch);
            this.Controls.Add(this.cbExactMatch);
            this.Controls.Add(this.cbCaseMatch);
            this.Controls.Add(this.cmbColumn);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

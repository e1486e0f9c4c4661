/*
 * Edits a TemplateField object in place. initialize copies the field into the controls, and
 * setting the type fires SelectedIndexChanged, which reloads the format list from the database. OK
 * copies the name, type and format text back onto the same object and saves it. Cancel closes the
 * dialog and leaves the field unchanged.
 */
using System;
using System.Windows.Forms;
using Habanero.Base;
using Habanero.BO;
using GalvaRa.Objects;

namespace GalvaRa
{
    /// <summary>
    /// Edits a template field's name, type and format. The formats offered are the type_format
    /// rows of the chosen type, and for Function also the names of the functions.
    /// </summary>
    public class FrmFieldDetail : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private TemplateField field;

        public FrmFieldDetail()
        {
            InitializeComponent();
        }

        public void initialize(TemplateField field, bool isNew)
        {
            this.field = field;
            this.Text = isNew ? "New Field" : "Edit Field";
            txtName.Text = field.TmfName;

            // Selecting the type refills the formats; the field's own format is put back after.
            int index = (field.TmfType == null) ? -1 : cmbType.Items.IndexOf(field.TmfType);
            // Falls back to the first type, "String", when the field has no type or a type not in
            // the list. For example, TmfType "Date" gives index 3.
            cmbType.SelectedIndex = (index >= 0) ? index : 0;
            // cmbFormat is editable, so a stored format that is not among the listed ones is still
            // shown as its text.
            if (field.TmfFormat != null) cmbFormat.Text = field.TmfFormat;
        }

        private void LoadFormats()
        {
            cmbFormat.Items.Clear();
            string type = (string)cmbType.SelectedItem;
            // Null when no type is selected, and then the list stays empty.
            if (type == null) return;

            BusinessObjectCollection<TypeFormat> formats = Broker.GetBusinessObjectCollection<TypeFormat>(
                new Criteria("TpfName", Criteria.ComparisonOp.Equals, type));
            foreach (TypeFormat tf in formats)
            {
                cmbFormat.Items.Add(tf.TpfFormat);
            }

            // Function names are added after that type's own format rows.
            if (type == "Function")
            {
                BusinessObjectCollection<Function> functions = Broker.GetBusinessObjectCollection<Function>(
                    new Criteria("FunDeleted", Criteria.ComparisonOp.Equals, false));
                foreach (Function fun in functions)
                {
                    cmbFormat.Items.Add(fun.FunName);
                }
            }

            // The first format is preselected. With an empty list the text is cleared, so the
            // format of the previously chosen type does not stay.
            if (cmbFormat.Items.Count > 0) cmbFormat.SelectedIndex = 0;
            else cmbFormat.Text = "";
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFormats();
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so setting it on the last line is what closes the
        /// dialog. If Save throws, that line is not reached and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            field.TmfName = txtName.Text;
            field.TmfType = (string)cmbType.SelectedItem;
            field.TmfFormat = cmbFormat.Text;
            field.Save();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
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
            this.txtName.Size = new System.Drawing.Size(240, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 41);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(37, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type :";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "String",
            "Number",
            "Boolean",
            "Date",
            "Time",
            "DateTime",
            "Enum",
            "Function"});
            this.cmbType.Location = new System.Drawing.Point(80, 38);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(160, 21);
            this.cmbType.TabIndex = 3;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(12, 68);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(45, 13);
            this.lblFormat.TabIndex = 4;
            this.lblFormat.Text = "Format :";
            // 
            // cmbFormat
            // 
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(80, 65);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(240, 21);
            this.cmbFormat.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(164, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmFieldDetail
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 137);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFieldDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

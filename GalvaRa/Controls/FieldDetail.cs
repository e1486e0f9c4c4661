using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalvaRa.Constants;
using GalvaRa.Functions;
using GalvaRa.Objects;

namespace GalvaRa.Controls
{
    /// <summary>
    /// One row of the field editor: the field's name on the left and an input for its type that
    /// stretches with the control's width. FrmMain stacks one per field in its Space panel.
    /// </summary>
    public class FieldDetail : UserControl
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Control input;

        public FieldDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the field and makes the input for its TmfType, filled from value when it is not
        /// null. A Function field without a value is computed from the records given.
        /// </summary>
        public void initialize(TemplateField field, object value, IDictionary<int, IList> DataCollection,
            ArrayList HeaderList, ArrayList TrailerList, int index, DataType dataType)
        {
            lblName.Text = field.TmfName;

            switch (field.TmfType)
            {
                case "Number":
                    NumericUpDown numValue = new NumericUpDown();
                    numValue.Minimum = -1000000000000m;
                    numValue.Maximum = 1000000000000m;
                    numValue.DecimalPlaces = 4;
                    // A blank number is stored as "" and shown as 0.
                    if (value is decimal) numValue.Value = (decimal)value;
                    else if (value != null && value.ToString() != "") numValue.Value = Convert.ToDecimal(value);
                    input = numValue;
                    break;
                case "Boolean":
                    CheckBox cbValue = new CheckBox();
                    if (value != null) cbValue.Checked = (bool)value;
                    input = cbValue;
                    break;
                case "Date":
                case "Time":
                case "DateTime":
                    DateTimePicker dtpValue = new DateTimePicker();
                    dtpValue.Format = DateTimePickerFormat.Custom;
                    dtpValue.CustomFormat = field.TmfFormat;
                    if (field.TmfType == "Time") dtpValue.ShowUpDown = true;
                    // An empty header or trailer date is kept as new DateTime(), which the picker
                    // cannot show, so it starts at now.
                    if (value != null && (DateTime)value >= dtpValue.MinDate && (DateTime)value <= dtpValue.MaxDate)
                        dtpValue.Value = (DateTime)value;
                    input = dtpValue;
                    break;
                case "Enum":
                    ComboBox cmbValue = new ComboBox();
                    cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (string s in field.TmfFormat.Split('/'))
                    {
                        cmbValue.Items.Add(s.Trim());
                    }
                    if (value != null) cmbValue.SelectedItem = value.ToString();
                    input = cmbValue;
                    break;
                case "Function":
                    TextBox txtFunction = new TextBox();
                    txtFunction.ReadOnly = true;
                    if (value != null) txtFunction.Text = value.ToString();
                    else txtFunction.Text = getFunctionValue(field, DataCollection, HeaderList, TrailerList, index, dataType);
                    input = txtFunction;
                    break;
                default:
                    // String, and any other type, is plain text as in the grid.
                    TextBox txtValue = new TextBox();
                    if (value != null) txtValue.Text = value.ToString();
                    input = txtValue;
                    break;
            }

            input.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            input.Location = new System.Drawing.Point(129, 4);
            input.Name = "input";
            input.Size = new System.Drawing.Size(this.Width - 133, 21);
            input.TabIndex = 1;
            this.Controls.Add(input);
        }

        /// <summary>
        /// Computes the function named in TmfFormat ("name|arg|..."), as the grid does for its
        /// function columns; an unknown name gives "".
        /// </summary>
        private string getFunctionValue(TemplateField field, IDictionary<int, IList> DataCollection,
            ArrayList HeaderList, ArrayList TrailerList, int index, DataType dataType)
        {
            string args = field.TmfFormat;
            string[] functionDetails = args.Split('|');
            Function fun = FunctionHelper.getFunction(functionDetails[0]);
            if (fun == null) return "";
            string[] parameters = (args.IndexOf('|') != -1) ? args.Substring(args.IndexOf('|') + 1).Split('|') : new string[0];
            return FunctionHelper.GetValue(fun, parameters, DataCollection, HeaderList, TrailerList, index, dataType);
        }

        /// <summary>
        /// The value in the form FrmMain keeps it: string for String, Enum ("" when nothing is
        /// chosen) and Function, decimal for Number, bool for Boolean, DateTime for the dates.
        /// </summary>
        public object getValue()
        {
            if (input is NumericUpDown) return ((NumericUpDown)input).Value;
            if (input is CheckBox) return ((CheckBox)input).Checked;
            if (input is DateTimePicker) return ((DateTimePicker)input).Value;
            if (input is ComboBox)
            {
                ComboBox cmbValue = (ComboBox)input;
                return (cmbValue.SelectedIndex < 0) ? "" : cmbValue.Text;
            }
            if (input != null) return input.Text;
            return "";
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Location = new System.Drawing.Point(3, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Field";
            // 
            // FieldDetail
            // 
            this.Controls.Add(this.lblName);
            // FrmMain keeps the same margin on both sides, Width = panel width - 2 * Left.
            this.Location = new System.Drawing.Point(3, 1);
            this.Name = "FieldDetail";
            this.Size = new System.Drawing.Size(365, 30);
            this.ResumeLayout(false);

        }
    }
}

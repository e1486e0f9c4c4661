/*
 * Collects load errors in a read-only, full-row-select grid whose three columns take Line, Error
 * and Record in that order. AddError and Clear both switch to the owning thread with a synchronous
 * Invoke, so a caller on another thread waits until the row is added or the grid is emptied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaRa.Controls
{
    /// <summary>
    /// Lists the lines that were rejected while a file was loaded, one row per RecordError with its
    /// line number, the error and the line's text.
    /// </summary>
    public class ErrorView : UserControl
    {
        private System.Windows.Forms.DataGridView grdErrors;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colError;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecord;

        public ErrorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends one row. The file loader calls this from its worker thread, so the call is
        /// passed to the thread that owns the control when needed.
        /// </summary>
        public void AddError(RecordError error)
        {
            if (this.InvokeRequired)
            {
                // Invoke re-enters AddError on the owning thread, where InvokeRequired is false
                // and the row is added; the return keeps the worker from touching the grid itself.
                this.Invoke(new Action<RecordError>(AddError), error);
                return;
            }
            // The argument order must match the column order colLine, colError, colRecord set in
            // InitializeComponent.
            grdErrors.Rows.Add(error.Line, error.Error, error.Record);
        }

        /// <summary>
        /// Removes every row.
        /// </summary>
        public void Clear()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(Clear));
                return;
            }
            grdErrors.Rows.Clear();
        }

        private void InitializeComponent()
        {
            this.grdErrors = new System.Windows.Forms.DataGridView();
            this.colLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // grdErrors
            // 
            this.grdErrors.AllowUserToAddRows = false;
            this.grdErrors.AllowUserToDeleteRows = false;
            this.grdErrors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdErrors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLine,
            this.colError,
            this.colRecord});
            this.grdErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdErrors.Location = new System.Drawing.Point(0, 0);
            this.grdErrors.Name = "grdErrors";
            this.grdErrors.ReadOnly = true;
            this.grdErrors.RowHeadersVisible = false;
            this.grdErrors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdErrors.Size = new System.Drawing.Size(600, 300);
            this.grdErrors.TabIndex = 0;
            // 
            // colLine
            // 
            this.colLine.HeaderText = "Line";
            this.colLine.Name = "colLine";
            this.colLine.ReadOnly = true;
            this.colLine.Width = 60;
            // 
            // colError
            // 
            this.colError.HeaderText = "Error";
            this.colError.Name = "colError";
            this.colError.ReadOnly = true;
            this.colError.Width = 250;
            // 
            // colRecord
            // 
            this.colRecord.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRecord.HeaderText = "Record";
            this.colRecord.Name = "colRecord";
            this.colRecord.ReadOnly = true;
            // 
            // ErrorView
            // 
            this.Controls.Add(this.grdErrors);
            this.Name = "ErrorView";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.grdErrors)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

using System;
using System.Windows.Forms;

namespace GalvaRa.Controls
{
    /// <summary>
    /// The records grid of the main window. It behaves as the grid does on .NET where Mono's
    /// differs: adding a row with its values raises no CellValueChanged (FrmMain would take them
    /// for values typed into the grid), a value typed into the new row is reported once the row
    /// holds it, the other cells of that row hold their defaults, and a cell is found by its
    /// column's name ignoring case.
    /// </summary>
    public class DataGrid : DataGridView
    {
        private bool isAddingRow = false;
        private DataGridViewCellEventArgs newRowChange = null;

        public new DataGridViewCell this[string columnName, int rowIndex]
        {
            get
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (string.Equals(column.Name, columnName, StringComparison.OrdinalIgnoreCase))
                        return this[column.Index, rowIndex];
                }
                return base[columnName, rowIndex];
            }
        }

        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new RowCollection(this);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (isAddingRow) return;
            // Mono reports a value typed into the new row before the row is added and holds it.
            if (e.RowIndex >= 0 && e.RowIndex == NewRowIndex) newRowChange = e;
            else base.OnCellValueChanged(e);
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserAddedRow(e);
            DataGridViewCellEventArgs change = newRowChange;
            newRowChange = null;
            if (change != null && change.RowIndex < NewRowIndex)
            {
                // Mono leaves the other cells of the added row empty where .NET gives them their
                // defaults.
                isAddingRow = true;
                foreach (DataGridViewCell cell in Rows[change.RowIndex].Cells)
                    if (cell.Value == null) cell.Value = cell.DefaultNewRowValue;
                isAddingRow = false;
                base.OnCellValueChanged(change);
            }
        }

        private class RowCollection : DataGridViewRowCollection
        {
            private readonly DataGrid grid;

            public RowCollection(DataGrid grid) : base(grid)
            {
                this.grid = grid;
            }

            public override int Add(params object[] values)
            {
                grid.isAddingRow = true;
                try
                {
                    return base.Add(values);
                }
                finally
                {
                    grid.isAddingRow = false;
                }
            }
        }
    }
}

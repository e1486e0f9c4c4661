// Stand-in for the Habanero framework (namespaces Habanero.UI.Win, Habanero.UI.Base and
// Habanero.UI): the application start and two grid columns. See README.md.
using System;
using System.Windows.Forms;
using Habanero.Base;
using Habanero.BO.ClassDefinition;
using Habanero.DB;

namespace Habanero.UI.Win
{
    /// <summary>Starts a Windows Forms application: class definitions, database config, settings.</summary>
    public class HabaneroAppWin
    {
        public HabaneroAppWin(string appName, string appVersion)
        {
            GlobalRegistry.ApplicationName = appName;
            GlobalRegistry.ApplicationVersion = appVersion;
        }

        public string ClassDefsXml { get; set; }

        public DatabaseConfig DatabaseConfig { get; private set; }

        public bool Startup()
        {
            ClassDef.LoadClassDefs(ClassDefsXml);
            DatabaseConfig = DatabaseConfig.ReadFromConfigFile();
            GlobalRegistry.Settings = new DatabaseSettings();
            return true;
        }
    }

    /// <summary>A grid column whose cells hold DateTime values.</summary>
    public class DataGridViewDateTimeColumn : DataGridViewColumn
    {
        public DataGridViewDateTimeColumn() : base(new TypedCell(typeof(DateTime)))
        {
        }

        public new Habanero.UI.Base.DataGridViewColumnSortMode SortMode
        {
            set { base.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)Enum.Parse(typeof(System.Windows.Forms.DataGridViewColumnSortMode), value.ToString()); }
        }
    }

    /// <summary>A text cell whose value has the given type.</summary>
    internal class TypedCell : DataGridViewTextBoxCell
    {
        private Type valueType;

        public TypedCell()
        {
        }

        public TypedCell(Type valueType)
        {
            this.valueType = valueType;
        }

        public override Type ValueType
        {
            get { return valueType; }
        }

        public override object Clone()
        {
            TypedCell cell = (TypedCell)base.Clone();
            cell.valueType = valueType;
            return cell;
        }
    }
}

namespace Habanero.UI.Base
{
    public enum DataGridViewColumnSortMode
    {
        Automatic
    }
}

namespace Habanero.UI
{
    /// <summary>A grid column whose cells hold decimal values.</summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new NumericUpDownCell())
        {
        }
    }

    /// <summary>As an up-down control is never empty, a cell of a new row holds 0.</summary>
    internal class NumericUpDownCell : Habanero.UI.Win.TypedCell
    {
        public NumericUpDownCell() : base(typeof(decimal))
        {
        }

        public override object DefaultNewRowValue
        {
            get { return 0m; }
        }
    }
}

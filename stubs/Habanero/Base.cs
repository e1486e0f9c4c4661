// Stand-in for the Habanero framework (namespaces Habanero.Base and Habanero.Base.Exceptions):
// only the members that GalvaRa calls, written from its callers. See README.md.
using System;
using System.Collections.Generic;
using System.Text;
using Habanero.BO.ClassDefinition;

namespace Habanero.Base
{
    /// <summary>Application-wide values set at start.</summary>
    public static class GlobalRegistry
    {
        public static string ApplicationName { get; set; }
        public static string ApplicationVersion { get; set; }
        public static ISettings Settings { get; set; }
    }

    /// <summary>Stores named settings (the database migrator keeps its version here).</summary>
    public interface ISettings
    {
        string GetString(string settingName);
        void SetString(string settingName, string settingValue);
    }

    /// <summary>Brings the application's data up to the current version at start.</summary>
    public interface IApplicationVersionUpgrader
    {
        void Upgrade();
    }

    public enum SortDirection
    {
        Ascending
    }

    /// <summary>A condition on a property, or two conditions joined.</summary>
    public class Criteria
    {
        public enum ComparisonOp
        {
            Equals
        }

        public enum LogicalOp
        {
            And
        }

        private readonly string propertyName;
        private readonly object value;
        private readonly Criteria left;
        private readonly Criteria right;

        public Criteria(string propertyName, ComparisonOp comparisonOp, object value)
        {
            this.propertyName = propertyName;
            this.value = value;
        }

        public Criteria(Criteria left, LogicalOp logicalOp, Criteria right)
        {
            this.left = left;
            this.right = right;
        }

        /// <summary>
        /// The SQL condition for the class's table; values go into parameters, and a null value
        /// becomes IS NULL.
        /// </summary>
        internal string ToSql(ClassDef classDef, IList<object> parameters)
        {
            if (left != null)
                return "(" + left.ToSql(classDef, parameters) + " AND " + right.ToSql(classDef, parameters) + ")";
            string field = "\"" + classDef.GetPropDef(propertyName).DatabaseField + "\"";
            if (value == null) return field + " IS NULL";
            parameters.Add(value);
            return field + " = @p" + (parameters.Count - 1);
        }
    }

    /// <summary>The fields a query is sorted by.</summary>
    public class OrderCriteria
    {
        private readonly List<OrderCriteriaField> fields = new List<OrderCriteriaField>();

        public List<OrderCriteriaField> Fields
        {
            get { return fields; }
        }

        internal string ToSql(ClassDef classDef)
        {
            StringBuilder sql = new StringBuilder();
            foreach (OrderCriteriaField field in fields)
            {
                sql.Append(sql.Length == 0 ? " ORDER BY " : ", ");
                sql.Append("\"" + classDef.GetPropDef(field.PropertyName).DatabaseField + "\" ASC");
            }
            return sql.ToString();
        }
    }

    public class OrderCriteriaField
    {
        public OrderCriteriaField(string propertyName, SortDirection sortDirection)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}

namespace Habanero.Base.Exceptions
{
    /// <summary>Raised when the class definitions or the configuration don't fit the request.</summary>
    public class HabaneroApplicationException : Exception
    {
        public HabaneroApplicationException(string message) : base(message)
        {
        }
    }
}

/*
 * Runs raw SQL on the current SQLite connection to keep one table per Template in step with its
 * data fields. createTable builds an id column followed by the fields from
 * TemplateHelper.getDataFieldsByOrder. The insert, update and batch methods write values in that
 * same field order, so the field list they get must match the order the table was created with.
 * getDBName quotes names and getDBValue turns values into SQL literals. loadToDB hands rows to
 * loadBatch, which inserts them in chunks of 500.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Habanero.BO;
using Habanero.DB;
using GalvaRa.Objects;
using Habanero.Base;


namespace GalvaRa.Helpers
{
    public class QueryHelper
    {

        
        /// <summary>
        /// Turns a user-given name into a quoted table or column name, e.g. " My Sheet-v2 " becomes
        /// "My_Sheet-v2" with its double quotes. Different names can map to the same result.
        /// </summary>
        public static string getDBName(string name)
        {
            string dBName = name.Trim();
            dBName = dBName.Replace(' ', '_');
            // Keeps only word characters, dots, '@' and '-'; dots are then removed, so "a.b c!"
            // becomes "a.b_c" and finally "ab_c".
            dBName = System.Text.RegularExpressions.Regex.Replace(dBName, @"[^\w\.@-]", "");
            dBName = dBName.Replace(".", "");

            return "\"" + dBName + "\"";
        }

        //create table
        public static bool createTable(Template tmpObj)
        {
            bool hasError = false;

            DatabaseConnectionSQLite dbSQLite = (DatabaseConnectionSQLite)DatabaseConnection.CurrentConnection;

            // The table is dropped first, so recreating a template's table discards all its rows.
            dbSQLite.ExecuteRawSql("DROP TABLE IF EXISTS " + getDBName(tmpObj.TmpName) + "");
            string sql = "";
            sql += "CREATE TABLE IF NOT EXISTS " + getDBName(tmpObj.TmpName) + " ( id NUMBER,";
            foreach (TemplateField tmf in TemplateHelper.getDataFieldsByOrder(tmpObj))
            {
                if (tmf.TmfFieldType == "Data")
                {
                    sql += " " + getDBName(tmf.TmfName) + " " + getDBDataType(tmf.TmfType) + ",";
                }
            }
            sql = sql.TrimEnd(',');
            sql += " ) ";


            dbSQLite.ExecuteRawSql(sql);


            return hasError;
        }

        /// <summary>
        /// Boolean maps to INTEGER and Number to REAL; every other type, dates included, is stored
        /// as TEXT.
        /// </summary>
        public static string getDBDataType(string localDataType)
        {
            string dBDataType;

            switch (localDataType)
            {
                case "Boolean":
                    dBDataType = "INTEGER";  //boolean uses number 1 as true and number 0 as false
                    break;
                case "Number":
                    dBDataType = "REAL";
                    break;
                default:
                    dBDataType = "TEXT";
                    break;
            }

            return dBDataType;
        }


        //insert into table
        public static void insertInTable(Template tmpObj, int indexValue, ArrayList data, BusinessObjectCollection<TemplateField> tmfList)
        {
            string sql = "";
            // No column list is given, so values must follow the table's column order: the id,
            // then the data fields in createTable's order.
            sql += "INSERT INTO " + getDBName(tmpObj.TmpName) + " VALUES ( " + indexValue + ",";
            // data[0] is skipped because the id comes from indexValue; field values start at index
            // 1, one per Data field in tmfList.
            int i = 1;
            foreach (TemplateField tmf in tmfList)
            {
                if (tmf.TmfFieldType == "Data")
                    sql += " " + getDBValue(tmf.TmfType, data[i++]) + ",";
            }

            // Drops the trailing comma: index 5 with values 3.5 and "x" gives VALUES ( 5, '3.5',
            // 'x').
            sql = sql.Trim(',');
            sql += ")";

            DatabaseConnectionSQLite dbSQLite = (DatabaseConnectionSQLite)DatabaseConnection.CurrentConnection;
            dbSQLite.ExecuteRawSql(sql);
        }


        public static void updateInTable(Template tmpObj, int indexValue, ArrayList data, BusinessObjectCollection<TemplateField> tmfList)
        {
            string sql = "";
            sql += "UPDATE " + getDBName(tmpObj.TmpName) + " SET ";
            int i = 1;
            foreach (TemplateField tmf in tmfList)
            {
                if (tmf.TmfFieldType == "Data")
                    sql += " " + getDBName(tmf.TmfName) + " = " + getDBValue(tmf.TmfType, data[i++]) + ",";

            }

            sql = sql.Trim(',');
            sql += " WHERE id = " + indexValue;

            DatabaseConnectionSQLite dbSQLite = (DatabaseConnectionSQLite)DatabaseConnection.CurrentConnection;
            dbSQLite.ExecuteRawSql(sql);
        }



        public static void deleteInTable(Template tmpObj, int indexValue)
        {
            string sql = "";
            sql += "DELETE FROM " + getDBName(tmpObj.TmpName) + " ";
            sql += " WHERE id = " + indexValue;

            DatabaseConnectionSQLite dbSQLite = (DatabaseConnectionSQLite)DatabaseConnection.CurrentConnection;
            dbSQLite.ExecuteRawSql(sql);
        }


        public static string getDBValue(string typeName, Object value)
        {
            //this is used to put ' or " around the value based on the data type
            //or for boolean we return value 0 or 1 for false and true

            switch (typeName)
            {
                case "Boolean":
                    // The casts throw InvalidCastException when the value's type does not match
                    // typeName, e.g. a string passed for Boolean.
                    return (((Boolean)value) ? "1" : "0");
                case "Date":
                case "Time":
                case "DateTime":
                    // Date, Time and DateTime are all written as full timestamps with ".000"
                    // milliseconds, so a Time value keeps its date part.
                    return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.000") + "'";
                case "Enum":
                case "Function":
                case "String":
                    // Single quotes are doubled, so O'Brien becomes 'O''Brien'; a null string
                    // becomes ''.
                    return "'" + ((String)value ?? "").Replace("'", "''") + "'";
                default:
                    // Number and any other type are stored as the quoted text of ToString, e.g.
                    // 3.5 becomes '3.5'; a null value throws here.
                    return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }


        public static void loadToDB(Template tmpObj, IDictionary dataList)
        {
            ArrayList  ar = new ArrayList();
            ar.Add(tmpObj);
            ar.Add(dataList);
            loadBatch(ar);
        }

        public static void loadBatch(object obj)
        {
            // Expects the ArrayList built by loadToDB, with the Template at index 0 and the row
            // dictionary at index 1.
            ArrayList ar = (ArrayList)obj;

            IDictionary dataList = (IDictionary)ar[1];
            Template tmpObj = (Template)ar[0];

            if (dataList.Count == 0) return;


            Int32 count = dataList.Count;
            Int32 batchCount = 500;

            BusinessObjectCollection<TemplateField> tmfList = TemplateHelper.getDataFieldsByOrder(tmpObj);

            // Runs count/500+1 times: 1234 rows give batches 0-499, 500-999 and 1000-1233, while
            // exactly 1000 rows give a third pass with start 1000 > end 999, which returns.
            for (int i = 0; i < (count / batchCount) + 1; i++)
            {
                if (dataList.Count == 0) return;

                int start = i * batchCount;
                int end = start + batchCount - 1;

                if (count <= end) end = count - 1;
                if (start > end) return;

                loadBatch(tmpObj, dataList, start, end, tmfList);
            }
        }

        
        public static void loadBatch(Template tmpObj, IDictionary dataList, int start, int end, BusinessObjectCollection<TemplateField> tmfList)
        {
            string sql = "INSERT INTO " + getDBName(tmpObj.TmpName) + " ";
            DatabaseConnectionSQLite dbSQLite = (DatabaseConnectionSQLite)DatabaseConnection.CurrentConnection;

            //this loop builds an insert sql for individual batch
            for (int i = start; i <= end; i++)
            {
                if (dataList.Count == 0) return;
                // Rows are taken by position from a fresh copy of the dictionary's Values made for
                // each row; each value must be an ArrayList with the id at index 0.
                ArrayList data = (ArrayList)(new ArrayList(dataList.Values))[i];

                // Each row becomes a SELECT of literals, and the SELECTs are joined with UNION so
                // the batch goes in as one INSERT ... SELECT.
                string sqlUnion = " SELECT " + getDBValue("Number", data[0]) + ", ";
                int j = 1;
                foreach (TemplateField tmf in tmfList)
                {
                    if (tmf.TmfFieldType == "Data")
                        sqlUnion += " " + getDBValue(tmf.TmfType, data[j++]) + ",";
                }
                sqlUnion = sqlUnion.Trim(',');
                sql += sqlUnion + " UNION ";
            }

            //remove the last " UNION "
            sql = sql.Substring(0, sql.Length - 6);

            dbSQLite.ExecuteRawSql(sql);
        }




    }
}

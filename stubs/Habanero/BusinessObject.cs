// Stand-in for the Habanero framework (namespace Habanero.BO): business objects kept one instance
// per row, saved, deleted and related through ClassDefs.xml. See README.md.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Habanero.Base;
using Habanero.BO.ClassDefinition;
using Habanero.DB;
using Habanero.Util;

namespace Habanero.BO
{
    public class BusinessObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly RelationshipCol relationships;

        public BusinessObject()
        {
            IsNew = true;
            relationships = new RelationshipCol(this);
        }

        public bool IsNew { get; internal set; }
        public bool IsDirty { get; internal set; }
        public bool IsMarkedForDelete { get; private set; }

        public ClassDef ClassDef
        {
            get { return ClassDef.Get(GetType()); }
        }

        public RelationshipCol Relationships
        {
            get { return relationships; }
        }

        /// <summary>The value in the property's declared type (int, bool, string) or null.</summary>
        public object GetPropertyValue(string propName)
        {
            object value;
            values.TryGetValue(ClassDef.GetPropDef(propName).Name, out value);
            return value;
        }

        public void SetPropertyValue(string propName, object value)
        {
            PropDef def = ClassDef.GetPropDef(propName);
            values[def.Name] = TypeUtilities.ConvertTo(def.PropertyType, value);
            IsDirty = true;
        }

        /// <summary>Marks the object; the next Save deletes its row.</summary>
        public void MarkForDelete()
        {
            IsMarkedForDelete = true;
        }

        public void Delete()
        {
            MarkForDelete();
        }

        /// <summary>Inserts a new object, updates a changed one, deletes one marked for delete.</summary>
        public void Save()
        {
            Broker.Persist(this);
        }

        internal object PrimaryKeyValue
        {
            get { return GetPropertyValue(ClassDef.PrimaryKey.Name); }
        }

        /// <summary>Takes the values of a row read from the table.</summary>
        internal void Load(ClassDef def, object[] row)
        {
            for (int i = 0; i < def.PropDefs.Count; i++)
                values[def.PropDefs[i].Name] = TypeUtilities.ConvertTo(def.PropDefs[i].PropertyType, row[i]);
            IsNew = false;
            IsDirty = false;
        }
    }

    /// <summary>The relationships of one business object, as ClassDefs.xml defines them.</summary>
    public class RelationshipCol
    {
        private readonly BusinessObject owner;

        internal RelationshipCol(BusinessObject owner)
        {
            this.owner = owner;
        }

        /// <summary>The related object read by its key, or null when the key is not set.</summary>
        public T GetRelatedObject<T>(string relationshipName) where T : BusinessObject
        {
            Criteria criteria = RelatedCriteria(owner.ClassDef.GetRelationship(relationshipName));
            return criteria == null ? null : Broker.GetBusinessObject<T>(criteria);
        }

        /// <summary>Sets the key properties that point at the related object (null clears them).</summary>
        public void SetRelatedObject(string relationshipName, BusinessObject relatedObject)
        {
            foreach (KeyValuePair<string, string> pair in owner.ClassDef.GetRelationship(relationshipName).RelatedProperties)
                owner.SetPropertyValue(pair.Key, relatedObject == null ? null : relatedObject.GetPropertyValue(pair.Value));
        }

        /// <summary>The related objects, read afresh on each call.</summary>
        public BusinessObjectCollection<T> GetRelatedCollection<T>(string relationshipName) where T : BusinessObject
        {
            RelationshipDef def = owner.ClassDef.GetRelationship(relationshipName);
            Criteria criteria = RelatedCriteria(def);
            if (criteria == null) return new BusinessObjectCollection<T>();
            OrderCriteria order = null;
            if (def.OrderBy != null)
            {
                order = new OrderCriteria();
                order.Fields.Add(new OrderCriteriaField(def.OrderBy, SortDirection.Ascending));
            }
            return Broker.GetBusinessObjectCollection<T>(criteria, order);
        }

        private Criteria RelatedCriteria(RelationshipDef def)
        {
            Criteria criteria = null;
            foreach (KeyValuePair<string, string> pair in def.RelatedProperties)
            {
                object value = owner.GetPropertyValue(pair.Key);
                if (value == null) return null;
                Criteria one = new Criteria(pair.Value, Criteria.ComparisonOp.Equals, value);
                criteria = criteria == null ? one : new Criteria(criteria, Criteria.LogicalOp.And, one);
            }
            return criteria;
        }
    }

    public class BusinessObjectCollection<T> : List<T> where T : BusinessObject
    {
        private readonly List<T> removedBusinessObjects = new List<T>();

        internal Criteria Criteria { get; set; }
        internal OrderCriteria OrderCriteria { get; set; }

        /// <summary>Objects of the query that are marked for delete and not yet saved.</summary>
        public List<T> RemovedBusinessObjects
        {
            get { return removedBusinessObjects; }
        }

        /// <summary>Deletes the objects marked for delete, then saves the others.</summary>
        public void SaveAll()
        {
            foreach (T bo in removedBusinessObjects.ToList()) bo.Save();
            removedBusinessObjects.Clear();
            foreach (T bo in this.ToList()) bo.Save();
        }
    }

    public static class BORegistry
    {
        public static DataAccessorDB DataAccessor { get; set; }
    }

    /// <summary>Reads and writes business objects through DatabaseConnection.CurrentConnection.</summary>
    public static class Broker
    {
        // One instance per row: class and primary key give the instance already handed out.
        private static readonly Dictionary<string, BusinessObject> loadedObjects = new Dictionary<string, BusinessObject>();

        public static BusinessObjectCollection<T> GetBusinessObjectCollection<T>(Criteria criteria) where T : BusinessObject
        {
            return GetBusinessObjectCollection<T>(criteria, null);
        }

        public static BusinessObjectCollection<T> GetBusinessObjectCollection<T>(Criteria criteria, OrderCriteria orderCriteria) where T : BusinessObject
        {
            BusinessObjectCollection<T> collection = new BusinessObjectCollection<T>();
            collection.Criteria = criteria;
            collection.OrderCriteria = orderCriteria;
            Refresh(collection);
            return collection;
        }

        /// <summary>The one object that matches, or null.</summary>
        public static T GetBusinessObject<T>(Criteria criteria) where T : BusinessObject
        {
            return GetBusinessObjectCollection<T>(criteria).FirstOrDefault();
        }

        /// <summary>Reads the collection's query again into the same collection.</summary>
        public static void Refresh<T>(BusinessObjectCollection<T> collection) where T : BusinessObject
        {
            ClassDef def = ClassDef.Get(typeof(T));
            List<object> parameters = new List<object>();
            string sql = "SELECT " + string.Join(", ", def.PropDefs.Select(p => "\"" + p.DatabaseField + "\""))
                + " FROM \"" + def.TableName + "\"";
            if (collection.Criteria != null) sql += " WHERE " + collection.Criteria.ToSql(def, parameters);
            if (collection.OrderCriteria != null) sql += collection.OrderCriteria.ToSql(def);

            collection.Clear();
            collection.RemovedBusinessObjects.Clear();
            foreach (DataRow row in DatabaseConnection.CurrentConnection.LoadDataTable(sql, parameters).Rows)
            {
                T bo = (T)Loaded(def, row.ItemArray);
                if (bo.IsMarkedForDelete) collection.RemovedBusinessObjects.Add(bo);
                else collection.Add(bo);
            }
        }

        /// <summary>
        /// The instance for the row; an instance already handed out takes the row's values unless it
        /// holds unsaved changes.
        /// </summary>
        private static BusinessObject Loaded(ClassDef def, object[] row)
        {
            string key = def.ClassType.FullName + "#" + row[def.PropDefs.IndexOf(def.PrimaryKey)];
            lock (loadedObjects)
            {
                BusinessObject bo;
                if (!loadedObjects.TryGetValue(key, out bo))
                {
                    bo = (BusinessObject)Activator.CreateInstance(def.ClassType);
                    loadedObjects[key] = bo;
                }
                if (!bo.IsDirty && !bo.IsMarkedForDelete) bo.Load(def, row);
                return bo;
            }
        }

        internal static void Persist(BusinessObject bo)
        {
            ClassDef def = bo.ClassDef;
            DatabaseConnection connection = DatabaseConnection.CurrentConnection;
            List<object> parameters = new List<object>();
            string where = " WHERE \"" + def.PrimaryKey.DatabaseField + "\" = @p";

            if (bo.IsMarkedForDelete)
            {
                if (bo.IsNew) return;
                parameters.Add(bo.PrimaryKeyValue);
                connection.ExecuteSql("DELETE FROM \"" + def.TableName + "\"" + where + "0", parameters);
                lock (loadedObjects) loadedObjects.Remove(def.ClassType.FullName + "#" + bo.PrimaryKeyValue);
                bo.IsNew = true;
                return;
            }

            List<PropDef> props = def.PropDefs.Where(p => p != def.PrimaryKey || bo.GetPropertyValue(p.Name) != null).ToList();
            foreach (PropDef p in props) parameters.Add(bo.GetPropertyValue(p.Name));
            if (bo.IsNew)
            {
                string sql = "INSERT INTO \"" + def.TableName + "\" ("
                    + string.Join(", ", props.Select(p => "\"" + p.DatabaseField + "\"")) + ") VALUES ("
                    + string.Join(", ", props.Select((p, i) => "@p" + i)) + ")";
                long id = connection.ExecuteInsert(sql, parameters);
                if (bo.PrimaryKeyValue == null) bo.SetPropertyValue(def.PrimaryKey.Name, id);
                lock (loadedObjects) loadedObjects[def.ClassType.FullName + "#" + bo.PrimaryKeyValue] = bo;
                bo.IsNew = false;
            }
            else if (bo.IsDirty)
            {
                parameters.Add(bo.PrimaryKeyValue);
                connection.ExecuteSql("UPDATE \"" + def.TableName + "\" SET "
                    + string.Join(", ", props.Select((p, i) => "\"" + p.DatabaseField + "\" = @p" + i))
                    + where + props.Count, parameters);
            }
            bo.IsDirty = false;
        }
    }
}

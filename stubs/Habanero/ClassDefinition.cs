// Stand-in for the Habanero framework (namespaces Habanero.BO.ClassDefinition and Habanero.Util):
// reads ClassDefs.xml, which maps each class, property and relationship to its table and column.
// See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Habanero.Base.Exceptions;

namespace Habanero.BO.ClassDefinition
{
    public class PropDef
    {
        public string Name { get; internal set; }
        public Type PropertyType { get; internal set; }
        public string DatabaseField { get; internal set; }
    }

    public class RelationshipDef
    {
        public string Name { get; internal set; }
        public string OrderBy { get; internal set; }
        /// <summary>Pairs of (own property, related class's property) that join the two.</summary>
        public List<KeyValuePair<string, string>> RelatedProperties { get; internal set; }
    }

    /// <summary>The mapping of one business object class to its table.</summary>
    public class ClassDef
    {
        private static readonly Dictionary<Type, ClassDef> classDefs = new Dictionary<Type, ClassDef>();

        public Type ClassType { get; private set; }
        public string TableName { get; private set; }
        public List<PropDef> PropDefs { get; private set; }
        public PropDef PrimaryKey { get; private set; }
        private Dictionary<string, RelationshipDef> relationships;

        /// <summary>Loads every class of a ClassDefs.xml text; loading again replaces them.</summary>
        public static void LoadClassDefs(string xml)
        {
            lock (classDefs)
            {
                foreach (XElement cls in XDocument.Parse(xml).Root.Elements("class"))
                {
                    ClassDef def = new ClassDef();
                    def.ClassType = FindType((string)cls.Attribute("assembly"), (string)cls.Attribute("name"));
                    def.TableName = (string)cls.Attribute("table") ?? (string)cls.Attribute("name");
                    def.PropDefs = cls.Elements("property").Select(p => new PropDef
                    {
                        Name = (string)p.Attribute("name"),
                        PropertyType = PropertyType((string)p.Attribute("type") ?? "String"),
                        DatabaseField = (string)p.Attribute("databaseField") ?? (string)p.Attribute("name")
                    }).ToList();
                    def.PrimaryKey = def.GetPropDef((string)cls.Element("primaryKey").Element("prop").Attribute("name"));
                    def.relationships = cls.Elements("relationship").Select(r => new RelationshipDef
                    {
                        Name = (string)r.Attribute("name"),
                        OrderBy = (string)r.Attribute("orderBy"),
                        RelatedProperties = r.Elements("relatedProperty").Select(rp => new KeyValuePair<string, string>(
                            (string)rp.Attribute("property"), (string)rp.Attribute("relatedProperty"))).ToList()
                    }).ToDictionary(r => r.Name, StringComparer.OrdinalIgnoreCase);
                    classDefs[def.ClassType] = def;
                }
            }
        }

        public static ClassDef Get(Type type)
        {
            lock (classDefs)
            {
                ClassDef def;
                if (classDefs.TryGetValue(type, out def)) return def;
            }
            throw new HabaneroApplicationException("No class definition is loaded for " + type.FullName);
        }

        /// <summary>The property of that name, matched ignoring case.</summary>
        public PropDef GetPropDef(string name)
        {
            PropDef def = PropDefs.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (def == null)
                throw new HabaneroApplicationException("Class " + ClassType.Name + " has no property " + name);
            return def;
        }

        public RelationshipDef GetRelationship(string name)
        {
            RelationshipDef def;
            if (!relationships.TryGetValue(name, out def))
                throw new HabaneroApplicationException("Class " + ClassType.Name + " has no relationship " + name);
            return def;
        }

        private static Type FindType(string assemblyName, string className)
        {
            Type type = Assembly.Load(assemblyName).GetTypes().FirstOrDefault(t => t.Name == className);
            if (type == null)
                throw new HabaneroApplicationException("Class " + className + " is not in " + assemblyName);
            return type;
        }

        /// <summary>
        /// In this stub only Int32, Boolean and String are mapped, and any other type name throws,
        /// whereas Habanero's class definitions also take types such as Guid and DateTime.
        /// </summary>
        private static Type PropertyType(string typeName)
        {
            switch (typeName)
            {
                case "Int32": return typeof(int);
                case "Boolean": return typeof(bool);
                case "String": return typeof(string);
                default: throw new HabaneroApplicationException("Property type " + typeName + " is not supported");
            }
        }
    }
}

namespace Habanero.Util
{
    public static class TypeUtilities
    {
        /// <summary>
        /// Converts a value read from the database or set by the program to the property's type;
        /// null and DBNull become null.
        /// </summary>
        public static object ConvertTo(Type type, object value)
        {
            if (value == null || value is DBNull) return null;
            if (type == typeof(bool))
            {
                if (value is bool) return value;
                if (value is string) return (string)value == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

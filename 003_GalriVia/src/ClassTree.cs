/*
 * Holds a tree of named class nodes whose properties carry typed values and named attributes. A
 * node that lacks a property is answered by its first parent, up the chain. CreateClass links a
 * new node to its father in both directions and appends it to the flat classes list. FindClass
 * searches that list by name, and if nothing matches it tries again under an alias drawn from a
 * fixed table. Setters create the property on the node itself, so a value set on a child shadows
 * the parent's value and does not change it.
 */
using System;
using System.Collections;

namespace GalriVia
{
    public class ClassTree
    {
        /// <summary>
        /// A node may list several parents, but property lookup falls back only to parents[0].
        /// </summary>
        public class ClassNode
        {
            public string name;
            public int tag;
            /// <summary>
            /// Holds only this node's own properties; inherited ones are not copied in but found on
            /// demand through FindProperty.
            /// </summary>
            public ArrayList properties = new ArrayList();
            public ArrayList parents = new ArrayList();
            public ArrayList children = new ArrayList();

            /// <summary>
            /// The value list holds one entry after a typed setter and grows with each AddValue;
            /// type describes the list as set by the last ClassNode call. A new Property has type
            /// INT, the enum's default of 0, and no values.
            /// </summary>
            public class Property
            {
                public string name;
                public ArrayList values = new ArrayList();
                public ArrayList attributes = new ArrayList();

                public enum PropertyType
                {
                    INT, FLOAT, STRING, BOOLEAN, SYMBOL, OBJECT
                }
                /// <summary>
                /// Only the ClassNode setters and AddValue set this; assigning StringValue directly
                /// leaves type as it was, so GetString may still return null.
                /// </summary>
                public PropertyType type;

                public int IntValue
                {
                    get
                    {
                        // Reads the first value only: an empty list throws
                        // ArgumentOutOfRangeException, and a boxed value of another type throws
                        // InvalidCastException, so a value stored as int cannot be read through
                        // FloatValue.
                        return (int)values[0];
                    }
                    set
                    {
                        // Clearing first means every typed setter leaves exactly one value,
                        // dropping any added by AddValue.
                        values.Clear();
                        values.Add(value);
                    }
                }
                public double FloatValue
                {
                    get
                    {
                        return (double)values[0];
                    }
                    set
                    {
                        values.Clear();
                        values.Add(value);
                    }
                }
                public string StringValue
                {
                    get
                    {
                        return (string)values[0];
                    }
                    set
                    {
                        values.Clear();
                        values.Add(value);
                    }
                }
                public bool BoolValue
                {
                    get
                    {
                        return (bool)values[0];
                    }
                    set
                    {
                        values.Clear();
                        values.Add(value);
                    }
                }
                public ClassNode ObjectValue
                {
                    get
                    {
                        return (ClassNode)values[0];
                    }
                    set
                    {
                        values.Clear();
                        values.Add(value);
                    }
                }

                /// <summary>
                /// Lets a caller check before the typed getters, which throw on an empty list.
                /// </summary>
                public bool HasValue()
                {
                    return values.Count > 0;
                }
                /// <summary>
                /// Uses the same value model as Property, but attributes have no AddValue path and
                /// no attributes of their own.
                /// </summary>
                public class Attribute
                {
                    public string name;
                    public ArrayList values = new ArrayList();

                    public Property.PropertyType type;

                    public int IntValue
                    {
                        get
                        {
                            return (int)values[0];
                        }
                        set
                        {
                            values.Clear();
                            values.Add(value);
                        }
                    }
                    public double FloatValue
                    {
                        get
                        {
                            return (double)values[0];
                        }
                        set
                        {
                            values.Clear();
                            values.Add(value);
                        }
                    }
                    public string StringValue
                    {
                        get
                        {
                            return (string)values[0];
                        }
                        set
                        {
                            values.Clear();
                            values.Add(value);
                        }
                    }
                    public bool BoolValue
                    {
                        get
                        {
                            return (bool)values[0];
                        }
                        set
                        {
                            values.Clear();
                            values.Add(value);
                        }
                    }
                    public ClassNode ObjectValue
                    {
                        get
                        {
                            return (ClassNode)values[0];
                        }
                        set
                        {
                            values.Clear();
                            values.Add(value);
                        }
                    }
                }
                /// <summary>
                /// Runs a linear search with ordinal ==, returning the first match. With create
                /// set, a missing name gets a new attribute of type INT with no values; without it
                /// the result is null.
                /// </summary>
                public Attribute FindAttribute(string attributeName, bool create)
                {
                    foreach (Attribute attribute in attributes)
                        if (attribute.name == attributeName)
                            return attribute;
                    if (create)
                    {
                        Attribute attribute = new Attribute();
                        attribute.name = attributeName;
                        attributes.Add(attribute);
                        return attribute;
                    }
                    else
                        return null;
                }
                /// <summary>
                /// Unlike ClassNode lookups, this does not look in parents; it returns null if the
                /// attribute is missing or not typed STRING.
                /// </summary>
                public string GetString(string attributeName)
                {
                    Attribute attribute = FindAttribute(attributeName, false);
                    if (attribute != null)
                        if (attribute.type == PropertyType.STRING)
                            return attribute.StringValue;
                    return null;
                }
            }
            /// <summary>
            /// Searches this node first. When create is set, a missing property is made here even
            /// if a parent has one, which is what makes setters shadow inherited values.
            /// </summary>
            private Property FindProperty(string propertyName, bool create)
            {
                foreach (Property property in properties)
                    if (property.name == propertyName)
                        return property;
                if (create)
                {
                    Property property = new Property();
                    property.name = propertyName;
                    properties.Add(property);
                    return property;
                }
                else
                {
                    // Inheritance follows only the first parent, recursing with create off, so
                    // nothing is ever created on a parent.
                    if (parents.Count > 0)
                        return ((ClassNode)parents[0]).FindProperty(propertyName, false);
                    else
                        return null;
                }
            }
            /// <summary>
            /// Returns null both when no node in the first-parent chain has the property and when
            /// the found one is not STRING, so a null does not tell those cases apart.
            /// </summary>
            public string GetString(string propertyName)
            {
                Property property = FindProperty(propertyName, false);
                if (property != null)
                    if (property.type == Property.PropertyType.STRING)
                        return property.StringValue;
                return null;
            }
            /// <summary>
            /// Returns null for an out-of-range index rather than throwing: with values ["a","b"],
            /// n=1 gives "b" and n=2 gives null.
            /// </summary>
            public string GetString(string propertyName, int n)
            {
                Property property = FindProperty(propertyName, false);
                if (property != null)
                    if (property.type == Property.PropertyType.STRING && n >= 0 && n < property.values.Count)
                        return (string)property.values[n];
                return null;
            }

            /// <summary>
            /// Replaces both type and values: after AddValue("x","a") and AddValue("x","b"),
            /// SetValue("x","c") leaves just ["c"].
            /// </summary>
            public Property SetValue(string propertyName, string value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.STRING;
                property.StringValue = value;
                return property;
            }
            public Property SetValue(string propertyName, int value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.INT;
                property.IntValue = value;
                return property;
            }
            public Property SetValue(string propertyName, bool value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.BOOLEAN;
                property.BoolValue = value;
                return property;
            }
            public Property SetValue(string propertyName, double value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.FLOAT;
                property.FloatValue = value;
                return property;
            }
            public Property SetValue(string propertyName, ClassNode value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.OBJECT;
                property.ObjectValue = value;
                return property;
            }

            /// <summary>
            /// Overwrites type but keeps earlier values, so mixed adds can leave a list unlike its
            /// type: AddValue with 1 then "s" gives [1,"s"] typed STRING, and GetString(name, 0)
            /// then throws InvalidCastException.
            /// </summary>
            public Property AddValue(string propertyName, string value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.STRING;
                property.values.Add(value);
                return property;
            }
            public Property AddValue(string propertyName, int value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.INT;
                property.values.Add(value);
                return property;
            }
            public Property AddValue(string propertyName, double value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.FLOAT;
                property.values.Add(value);
                return property;
            }
            public Property AddValue(string propertyName, ClassNode value)
            {
                Property property = FindProperty(propertyName, true);
                property.type = Property.PropertyType.OBJECT;
                property.values.Add(value);
                return property;
            }

            /// <summary>
            /// The property may come from a parent, but the attribute is read only from that found
            /// property.
            /// </summary>
            public string GetString(string propertyName, string attributeName)
            {
                Property property = FindProperty(propertyName, false);
                if (property != null)
                {
                    Property.Attribute attribute = property.FindAttribute(attributeName, false);
                    if (attribute != null)
                        if (attribute.type == Property.PropertyType.STRING)
                            return attribute.StringValue;
                }
                return null;
            }

            /// <summary>
            /// A property created here keeps type INT and no values, so HasValue is false until a
            /// value is set.
            /// </summary>
            public Property.Attribute SetAttribute(string propertyName, string attributeName, string value)
            {
                Property property = FindProperty(propertyName, true);
                Property.Attribute attribute = property.FindAttribute(attributeName, true);
                attribute.type = Property.PropertyType.STRING;
                attribute.StringValue = value;
                return attribute;
            }
            public Property.Attribute SetAttribute(string propertyName, string attributeName, int value)
            {
                Property property = FindProperty(propertyName, true);
                Property.Attribute attribute = property.FindAttribute(attributeName, true);
                attribute.type = Property.PropertyType.INT;
                attribute.IntValue = value;
                return attribute;
            }
            public Property.Attribute SetAttribute(string propertyName, string attributeName, bool value)
            {
                Property property = FindProperty(propertyName, true);
                Property.Attribute attribute = property.FindAttribute(attributeName, true);
                attribute.type = Property.PropertyType.BOOLEAN;
                attribute.BoolValue = value;
                return attribute;
            }
            public Property.Attribute SetAttribute(string propertyName, string attributeName, double value)
            {
                Property property = FindProperty(propertyName, true);
                Property.Attribute attribute = property.FindAttribute(attributeName, true);
                attribute.type = Property.PropertyType.FLOAT;
                attribute.FloatValue = value;
                return attribute;
            }
            public Property.Attribute SetAttribute(string propertyName, string attributeName, ClassNode value)
            {
                Property property = FindProperty(propertyName, true);
                Property.Attribute attribute = property.FindAttribute(attributeName, true);
                attribute.type = Property.PropertyType.OBJECT;
                attribute.ObjectValue = value;
                return attribute;
            }

        }

        /// <summary>
        /// Returns the first node with that exact name, so among duplicates the earliest created
        /// one wins.
        /// </summary>
        public ClassNode FindClass(string className)
        {
            foreach (ClassNode node in classes)
                if (node.name == className)
                    return node;

            // The alias table is consulted only when the exact name is absent, so a class really
            // carrying one of these codes as its name is found first.
            if (className == "E_S031") className = "schalter_schliesser";
            else if (className == "E_S001") className = "rschliesser";
            else if (className == "E_S032") className = "schalter_oeffner";
            else if (className == "E_S033") className = "schalter_wechsler";
            else if (className == "E_S012") className = "oeffner";
            else if (className == "E_S013") className = "wechsler";
            else if (className == "E_S011") className = "schliesser";
            else if (className == "E_S002") className = "roeffner";
            else if (className == "E_S003") className = "rwechsler";
            else if (className == "E_B002") className = "sensor_ind";
            else if (className == "E_B003") className = "sensor_kap";
            else if (className == "E_B008") className = "sensor_opt";
            else if (className == "E_B001") className = "sensor_mag";
            else if (className == "E_Y001") className = "magnet";
            else if (className == "E_P010") className = "magnet5";
            else if (className == "E_K001") className = "magnet2";
            else if (className == "E_K007") className = "magnet4";
            else if (className == "E_K008") className = "magnet3";

            // Second pass under the alias; null when neither name exists.
            foreach (ClassNode node in classes)
                if (node.name == className)
                    return node;
            return null;
        }

        /// <summary>
        /// Every node made by CreateClass, in creation order.
        /// </summary>
        public ArrayList classes = new ArrayList();
        ClassNode old_fs_root = new ClassNode();

        /// <summary>
        /// Returns null and creates nothing when father is null. It makes no duplicate-name check,
        /// and it links the node both ways before listing it.
        /// </summary>
        public ClassNode CreateClass(string name, ClassNode father)
        {
            if (father != null)
            {
                ClassNode node = new ClassNode();
                node.name = name;
                father.children.Add(node);
                node.parents.Add(father);
                classes.Add(node);
                return node;
            }
            else
                return null;
        }
    }

}

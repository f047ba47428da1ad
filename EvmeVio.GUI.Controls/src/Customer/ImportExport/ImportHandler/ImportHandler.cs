/*
 * Base for import handlers: subclasses register column-name-to-member mappings with Map and member
 * defaults with Default, and implement Import. TryMap turns a header row and an optional saved XML
 * configuration into a proposed member-to-column mapping, and DictionaryToXml writes a mapping in
 * the layout TryMap reads back. SetProperty and GetPropertyValue write and read Customer members
 * through plain or dotted paths using reflection, whatever TEntity is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler
{
    public abstract class ImportHandler<TEntity> : IImportHandler<TEntity>
    {
        /// <summary>
        /// Column name to member name, filled by Map; Dictionary.Add throws on a repeated column
        /// name.
        /// </summary>
        private readonly Dictionary<string, string> _mapping = new Dictionary<string, string>();
        /// <summary>
        /// Member name to default value, filled by Default; a repeated member throws the same way.
        /// </summary>
        private readonly Dictionary<string, object> _defaults = new Dictionary<string, object>();

        public abstract void Import(string descriptor);

        protected void Map(Expression<Func<TEntity, object>> property, string name)
        {
            _mapping.Add(name, property.GetMemberName());
        }

        protected void Default(Expression<Func<TEntity, object>> property, object defaultValue)
        {
            _defaults.Add(property.GetMemberName(), defaultValue);
        }

        protected Dictionary<string, object> GetDefaults()
        {
            // Returns the live dictionary rather than a copy, so changes made by a caller affect
            // later calls.
            return _defaults;
        }

        /// <summary>
        /// Builds a proposal in three passes, and an earlier pass wins for a member:
        /// saved-configuration entries, marked "~c~" so the mapping control shows them active;
        /// header cells equal to a registered column name, ignoring case and surrounding spaces;
        /// then each remaining registered member mapped to itself. With Map(p, "First name") giving
        /// member m, and a row [" first name ", "Zip"] with no configuration, m maps to "First
        /// name" and the other registered members map to themselves.
        /// </summary>
        protected Dictionary<string, string> TryMap(List<string> row, string loadUserConfiguration = "")
        {
            var tryMap = new List<KeyValuePair<string, string>>();
            try
            {
                if (!String.IsNullOrEmpty(loadUserConfiguration))
                {
                    // Reads each root child's value attribute as the column and its key attribute
                    // as the member; a missing or malformed configuration is dropped by the catch.
                    tryMap.AddRange(XDocument.Parse(loadUserConfiguration).Root.Elements()
                        .Select(e => new KeyValuePair<string, string>("~c~" + e.Attribute("value").Value,
                                                                      e.Attribute("key").Value)));
                }
            }
            catch (Exception)
            {
            }

            //Exact-Matches
            tryMap.AddRange(row.Where(str => _mapping.Any(k => k.Key.ToLower() == str.Trim().ToLower())).Select(
                str => _mapping.FirstOrDefault(m => m.Key.ToLower() == str.Trim().ToLower())).Where(
                    kv => tryMap.All(k => k.Value.ToLower() != kv.Value.ToLower())).GroupBy(
                        kv => kv.Value.ToLower()).Select(g => g.First()).ToList());

            //Double-Matches Handlen
            tryMap.AddRange(
                _mapping.Where(kv => tryMap.All(k => k.Value.ToLower() != kv.Value.ToLower())).Select(kv => kv.Value).
                    ToList().GroupBy(
                    k => k, k => k).ToDictionary(k => k.Key, k => k.Key));

            // Pairs are held column-first, so this flips them into member to column.
            return tryMap.ToDictionary(k => k.Value, k => k.Key);
        }

        protected XDocument DictionaryToXml(Dictionary<string, string> dict)
        {
            // Writes a mapping root with one map element per entry, putting the dictionary value
            // in the value attribute and the key in the key attribute, which is the layout TryMap
            // reads.
            return new XDocument(new XElement("mapping",
                                              dict.Select(
                                                  k =>
                                                  new XElement("map", new XAttribute("value", k.Value),
                                                               new XAttribute("key", k.Key)))));
        }

        /// <summary>
        /// Sets a Customer member by a plain or dotted path, preferring public properties over
        /// fields and converting value with Convert.ChangeType, which throws when the conversion is
        /// impossible. For "Contact.Email", level 0 finds Contact and moves current to obj.Contact;
        /// level 1 finds Email but does not read it, so Email is then set on obj.Contact.
        /// </summary>
        protected void SetProperty(string memberName, EvmeVio.Application.DataObjects.Customer obj, object value)
        {
            // multilevel access
            Type t = typeof(EvmeVio.Application.DataObjects.Customer);
            PropertyInfo lastPropertyInfo = null;
            FieldInfo lastFieldInfo = null;

            if (memberName.Contains("."))
            {
                // definitly a class without Indexer
                string[] levels = memberName.Split('.');
                Object current = obj;

                for (int i = 0; i < levels.Length; ++i)
                {
                    string level = levels[i];

                    // A level that is neither a property nor a field leaves t and current
                    // unchanged.
                    lastPropertyInfo = t.GetProperty(level);
                    if (lastPropertyInfo != null)
                    {
                        lastFieldInfo = null;
                        t = lastPropertyInfo.PropertyType;
                        // The last level is not read, because current must stay its owner for the
                        // set below.
                        if (i < levels.Length - 1)
                        {
                            current = lastPropertyInfo.GetValue(current, null);
                        }
                    }
                    else
                    {
                        lastFieldInfo = t.GetField(level);
                        if (lastFieldInfo != null)
                        {
                            t = lastFieldInfo.FieldType;
                            if (i < levels.Length - 1)
                            {
                                current = lastFieldInfo.GetValue(current);
                            }
                        }
                    }
                }

                // Only the last level's property or field info is kept, so at most one branch runs.
                if (lastPropertyInfo != null)
                {
                    lastPropertyInfo.SetValue(current, Convert.ChangeType(value, lastPropertyInfo.PropertyType), null);
                }

                if (lastFieldInfo != null)
                {
                    lastFieldInfo.SetValue(current, Convert.ChangeType(value, lastFieldInfo.FieldType));
                }

                return;
            }

            lastPropertyInfo = t.GetProperty(memberName);
            if (lastPropertyInfo != null)
            {
                lastPropertyInfo.SetValue(obj, Convert.ChangeType(value, lastPropertyInfo.PropertyType), null);
                return;
            }

            // fields as last resort
            lastFieldInfo = t.GetField(memberName);
            // Reached only when no property has this name.
            lastFieldInfo.SetValue(obj, Convert.ChangeType(value, lastFieldInfo.FieldType));
        }

        /// <summary>
        /// Reads a member by the same path rules as SetProperty, but reads every level and returns
        /// the final value; a level matching no property or field is skipped.
        /// </summary>
        protected object GetPropertyValue(string memberName, EvmeVio.Application.DataObjects.Customer obj)
        {
            // multilevel access
            Type t = typeof(EvmeVio.Application.DataObjects.Customer);

            if (memberName.Contains("."))
            {
                // definitly a class without Indexer
                string[] levels = memberName.Split('.');
                Object current = obj;

                for (int i = 0; i < levels.Length; ++i)
                {
                    string level = levels[i];

                    PropertyInfo lastPropertyInfo = t.GetProperty(level);
                    if (lastPropertyInfo != null)
                    {
                        t = lastPropertyInfo.PropertyType;
                        current = lastPropertyInfo.GetValue(current, null);
                    }
                    else
                    {
                        FieldInfo lastFieldInfo = t.GetField(level);
                        if (lastFieldInfo != null)
                        {
                            t = lastFieldInfo.FieldType;
                            current = lastFieldInfo.GetValue(current);
                        }
                    }
                }

                return current;
            }
            else
            {
                PropertyInfo prop = t.GetProperty(memberName);
                FieldInfo field = t.GetField(memberName);
                // A property wins over a field of the same name.
                return prop != null ? prop.GetValue(obj, null) : field.GetValue(obj);
            }
        }
    }
}

/*
 * Base for per-module records stored through the application's data layer. Each record carries
 * check, customer and internal ids as 36-character text columns. The static LoadData methods build
 * a filter string from those ids, plus an optional module column, and return the matching rows.
 * Instance methods insert, update or delete the record. AsXmlNode wraps subclass content in a data
 * element. The import helpers turn missing or zero values into -1. Subclasses may add keywords for
 * customer tags and may declare a wrapped type that they are converted from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Modules
{
	public abstract class AbstractModuleData : AbstractDataObject
	{
	    [DataField("checkId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string CheckId = "";

	    [DataField("customerId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string CustomerId = "";

	    [DataField("internalId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(true)]
        public string InternalId = ApplicationHelperTools.CreateId();

        protected abstract XmlNode AbstractContentAsXmlNode(IModule module,XmlDocument doc, Dictionary<string, Image> images);

        /// <summary>
        /// When this is not null, LoadData adds a condition that this column equals the module id;
        /// null means rows are not split by module.
        /// </summary>
        public virtual string ModuleIdFilterColumn
        {
            get { return null; }
        }

        internal static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null stays null, and string concatenation then turns it into
            // an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        public static AbstractDataObject[] LoadData(int session, Type type, string checkId, string customerId, string moduleId)
        {
            // A throwaway instance is created only to read the virtual ModuleIdFilterColumn, so
            // the type needs a public parameterless constructor. Example filter: checkId='c1' AND
            // customerId='u1' AND col='m1', where the last part appears only when the column is
            // set.
            AbstractModuleData instance = Activator.CreateInstance(type) as AbstractModuleData;
            AbstractDataObject[] objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                session, type,
                "checkId='" + EscapeSqlValue(checkId) + "' AND customerId='" + EscapeSqlValue(customerId) + "'" + (instance.ModuleIdFilterColumn == null ? String.Empty : " AND " + instance.ModuleIdFilterColumn + "='" + EscapeSqlValue(moduleId) + "'")
                , null, false);

            return objects;
        }

        /// <summary>
        /// Same as the overload above but without the check condition, so it returns the customer's
        /// rows for every check.
        /// </summary>
        public static AbstractDataObject[] LoadData(int session, Type type, string customerId, string moduleId)
        {
            AbstractModuleData instance = Activator.CreateInstance(type) as AbstractModuleData;
            AbstractDataObject[] objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                session, type,
                "customerId='" + EscapeSqlValue(customerId) + "'" + (instance.ModuleIdFilterColumn == null ? String.Empty : " AND " + instance.ModuleIdFilterColumn + "='" + EscapeSqlValue(moduleId) + "'")
                , null, false);

            return objects;
        }

        public bool UpdateData(int session)
        {
            // True only when the data layer reports a count above zero; the same rule applies to
            // SaveData and RemoveData.
            return EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, this) > 0;
        }

        public bool SaveData(int session)
        {
            return EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, this) > 0;
        }

        public bool RemoveData(int session)
        {
            return EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, this) > 0;
        }

        public XmlNode AsXmlNode(IModule module,XmlDocument doc, Dictionary<string, Image> images)
        {
            // The three ids become attributes, and the subclass content is appended as the
            // element's single child.
            XmlElement e = doc.CreateElement("data");
            e.SetAttribute("internalId", this.InternalId);
            e.SetAttribute("checkId", this.CheckId);
            e.SetAttribute("customerId", this.CustomerId);
            e.AppendChild(this.AbstractContentAsXmlNode(module,doc, images));

            return e;
        }

        /// <summary>
        /// Only the interface id OldEvmeVioImport is handled; any other id returns null.
        /// </summary>
        internal virtual AbstractModuleData[] ImportFromXml(IModule module,string interfaceId, Customer customer, Check check, XmlNode data)
        {
            if (interfaceId == "OldEvmeVioImport")
                return ImportOldEvmeVioData(module,customer, check, data);
            return null;
        }

        protected virtual AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
        {
            return null;
        }

        protected double ParseImportDoubleValue(string name, XmlNode node)
        {
            // Looks for the text of data/ModuleData/<name> below the given node. Missing or empty
            // text gives -1, and a parsed 0 also becomes -1, so zero and absent cannot be told
            // apart; "2.5" gives 2.5 under the invariant culture. Text that is not a number makes
            // Double.Parse throw.
            XmlNode child = node.SelectSingleNode("data/ModuleData/" + name + "/text()");
            if (String.IsNullOrEmpty(child != null ? child.Value : null))
                return -1;

            double value = Double.Parse(child.Value, System.Globalization.CultureInfo.InvariantCulture);

            if (value == 0)
                value = -1;

            return value;
        }

        protected int ParseImportIntValue(string name, XmlNode node)
        {
            // Same rules as the double version: "12" gives 12, "0" and a missing value give -1,
            // and text such as "2.5" makes Int32.Parse throw.
            XmlNode child = node.SelectSingleNode("data/ModuleData/" + name + "/text()");
            if (String.IsNullOrEmpty(child != null ? child.Value : null))
                return -1;

            int value = Int32.Parse(child.Value, System.Globalization.CultureInfo.InvariantCulture);

            if (value == 0)
                value = -1;

            return value;
        }

        public virtual string[] GetKeywordsToSet(IModule module)
        {
            // Empty by default; UpdateDatabaseEntry touches customer tags only when the returned
            // array is non-empty.
            return new string[0];
        }

        public virtual string[] GetKeywordsToRemove(IModule module)
        {
            return new string[0];
        }

	    /// <summary>
	    /// GetDataSet calls this on a new instance of a wrapping type to fill it from one record of
	    /// WrappedType; by default nothing is copied.
	    /// </summary>
	    public virtual void FromWrappedData(AbstractModuleData data)
	    {
	    }

	    /// <summary>
	    /// A non-null value makes the type a view over another data type: RegisterDataTypes gives
	    /// it no table, LoadData gives it no pool, and GetDataSet derives its records from the
	    /// wrapped type's pool.
	    /// </summary>
	    public virtual Type WrappedType
	    {
	        get { return null; }
	    }
	}
}

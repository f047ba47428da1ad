/*
 * Base for entries in a customer's history. Subclasses supply the creation time, author, text and
 * type, and may override the virtual links, level, parent, id, alternate text, custom attributes
 * and children. ToXml writes one entry as an "item" element. It writes all attributes first, then
 * a CDATA description, an optional alternate description and a "documents" list. Last comes a
 * "children" list, filled by calling ToXml on each child, so a tree of entries becomes nested
 * items. CompareTo sorts entries by Created, newest first.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public abstract class AbstractCustomerHistoryItem : ICustomerHistoryItem, System.IComparable<ICustomerHistoryItem>
    {
        public abstract string CreatedBy { get; }
        public abstract string Text { get; }
        public abstract System.DateTime Created { get; }
        public abstract string TypeId { get; }

        public virtual string TimeLineLink
        {
            // ToShortDateString uses the current thread culture, so the link text follows the
            // machine's date settings.
            get { return "action:timeline:" + Created.ToShortDateString(); }
        }

        /// <summary>
        /// A null or empty value leaves out the "edit" attribute in ToXml; DeleteLink works the
        /// same way for "delete".
        /// </summary>
        public virtual string EditLink
        {
            get { return null; }
        }

        public virtual string DeleteLink
        {
            get { return null; }
        }

        /// <summary>
        /// Each pair becomes an extra attribute on the item element. Keys must not repeat a
        /// built-in name such as "id" or "type", because XmlWriter rejects a duplicate attribute on
        /// one element.
        /// </summary>
        public virtual IEnumerable<KeyValuePair<string, string>> CustomAttributes
        {
            get { return null; }
        }

        /// <summary>
        /// May be null; ToXml treats null and an empty array alike and writes an empty "documents"
        /// element for both.
        /// </summary>
        public HistoryItemDocument[] Documents { get; set; }

        public virtual string AltText
        {
            get { return null; }
        }

        public void ToXml(XmlWriter xw)
        {
            xw.WriteStartElement("item");
            // The format string comes from the "controls" UI dictionary, so the date layout
            // depends on the loaded translation; document dates use the same key.
            xw.WriteAttributeString("date", Created.ToString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "common.shortdateformat")));
            xw.WriteAttributeString("date-day", Created.ToString("dd"));
            // Month abbreviation in the current culture, upper-cased; for an English culture,
            // March gives "MAR".
            xw.WriteAttributeString("date-month", Created.ToString("MMM", LocalizationProperties.CurrentCulture).ToUpper());
            xw.WriteAttributeString("date-year", Created.ToString("yyyy"));
            xw.WriteAttributeString("created_by", CreatedBy);
            xw.WriteAttributeString("level", Level.ToString(LocalizationProperties.CurrentCulture));
            // Id, TypeId and Parent fall back to an empty string, so these attributes are always
            // present; CreatedBy and TimeLineLink are written as they are.
            xw.WriteAttributeString("id", Id ?? "");
            xw.WriteAttributeString("type", TypeId ?? "");
            xw.WriteAttributeString("parent", Parent ?? "");
            xw.WriteAttributeString("timeline", TimeLineLink);

            // Every attribute has to be written before the description element starts, because
            // XmlWriter cannot add attributes to an element once its content has begun. New
            // attributes belong above the description.
            if (CustomAttributes != null)
            {
                foreach (var kvp in CustomAttributes)
                {
                    xw.WriteAttributeString(kvp.Key, kvp.Value);
                }
            }

            if (!string.IsNullOrEmpty(EditLink))
            {
                xw.WriteAttributeString("edit", EditLink);
            }

            if (!string.IsNullOrEmpty(DeleteLink))
            {
                xw.WriteAttributeString("delete", DeleteLink);
            }

            xw.WriteStartElement("description");
            xw.WriteCData(Text);
            xw.WriteEndElement();

            if (!string.IsNullOrEmpty(AltText))
            {
                xw.WriteStartElement("altDescription");
                xw.WriteCData(AltText);
                xw.WriteEndElement();
            }

            xw.WriteStartElement("documents");
            if (Documents != null && Documents.Length > 0 )
            {
                foreach (HistoryItemDocument document in Documents)
                {
                    xw.WriteStartElement("document");
                    // Every document gets the same value, taken from the current user's right.
                    // bool.ToString gives "True" or "False", which is lowered to "true" or
                    // "false".
                    xw.WriteAttributeString("linkEnabled", UserRights.Current.CanSeeCustomerDocs.ToString().ToLower());
                    xw.WriteAttributeString("id", document.DocumentId);
                    xw.WriteAttributeString("title", document.DocumentTitle);
                    xw.WriteAttributeString("lastChange", document.LastChange.ToString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "common.shortdateformat")));
                    xw.WriteEndElement();
                }
            }
            xw.WriteEndElement();

            xw.WriteStartElement("children");
            // Recursion stops at entries whose Childs is empty, which is what the default getter
            // returns.
            foreach (var child in Childs)
            {
                child.ToXml(xw);
            }
            xw.WriteEndElement();

            // Closes the item element opened at the start; each WriteStartElement in this method
            // has a matching WriteEndElement.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Equal times compare as 0. Otherwise the operands are swapped so the later time sorts
        /// first: this at 10:00 and other at 9:00 gives a negative result, placing this before
        /// other.
        /// </summary>
        public virtual int CompareTo(ICustomerHistoryItem other)
        {
            if (Created == other.Created)
            {
                return 0;
            }

            return other.Created.CompareTo(Created); // absteigend
        }

        public virtual int Level
        {
            get { return 1; }
        }

        public virtual string Parent
        {
            get { return null; }
        }

        /// <summary>
        /// Computed on every read and never stored; ToXml reads it once per item.
        /// </summary>
        public virtual string Id
        {
            get { return ApplicationHelperTools.CreateId(); }
        }

        /// <summary>
        /// Returns a new empty array on each read, so the default item has no children.
        /// </summary>
        public virtual ICustomerHistoryItem[] Childs
        {
            get { return new ICustomerHistoryItem[0]; }
        }

    }
}

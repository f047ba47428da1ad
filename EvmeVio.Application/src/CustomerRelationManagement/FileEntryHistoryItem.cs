/*
 * Adapts a manual customer file entry into a history entry of type ManualEntry. Text and AltText
 * convert the description from Markdown to HTML on every read, and AltText exists only for therapy
 * items. Edit and delete links combine the action:editFileItem: and action:deleteFileItem:
 * prefixes with the entry id, and are null for read-only entries.
 */
using System;
using System.Collections.Generic;
using System.Net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.Markdown;

namespace EvmeVio.Application.CustomerRelationManagement
{
	public class FileEntryHistoryItem : AbstractCustomerHistoryItem
	{
		private CustomerFileEntry item;

		public FileEntryHistoryItem(CustomerFileEntry item)
		{
			this.item = item;
		}

		public override DateTime Created
		{
			get { return item.EntryDate; }
		}

		public override string TypeId
		{
			get { return "ManualEntry"; }
		}

		public override IEnumerable<KeyValuePair<string, string>> CustomAttributes
		{
			get {
				// Lower-casing bool.ToString gives true or false as the attribute value.
				return new List<KeyValuePair<string, string>> {
					new KeyValuePair<string, string>("isTherapyItem", item.IsTherapyItem.ToString().ToLower())
				};
			}
		}

		public override string CreatedBy
		{
			get { return item.CreatedBy; }
		}

		public override string Text
		{
            get
            {
                // A new Markdown converter is made per read; the headline is HTML-encoded, while
                // the description goes through Markdown only.
                Markdown m = new Markdown();               
                string desc = m.Transform(item.DescriptionText);
                return "<div class=\"fileEntry\">" + WebUtility.HtmlEncode(item.Headline) + "<div class=\"fileEntryContent markdown\">" + desc+"</div>";
            }
		}

	    public string DescriptionText
		{
            get { return item.DescriptionText; }
	    }

	    public string Headline
		{
	        get { return item.Headline; }
	    }

        public override string AltText
        {
            get
            {
                // Non-therapy entries return null, leaving no alternate text.
                if (!item.IsTherapyItem) return null;
                Markdown m = new Markdown(); 
                string desc = m.Transform(item.DescriptionText);
                return "<div class=\"fileEntryContent markdown\">" + desc + "</div>";
            }
        }

        public override string DeleteLink
        {
            get
            {
                // Null means no delete action is offered; e.g. id 42 gives
                // action:deleteFileItem:42.
                if (item.ReadOnly)
                    return null;

                return "action:deleteFileItem:" + item.Id;
            }
        }

        public override string EditLink
        {
            get
            {
                if (item.ReadOnly)
                    return null;

                return "action:editFileItem:" + item.Id;
            }
        }

        public override string Id
        {
            get { return item.Id; }
        }
	}
}

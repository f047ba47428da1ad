/*
 * Plain data for one document linked to a history entry; ToXml writes its id, title and last
 * change date.
 */
using System;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class HistoryItemDocument
    {
        public string DocumentId;
        public string DocumentParentId;
        public string DocumentTitle;
        public string DocumentType;
        public DateTime LastChange;
    }
}

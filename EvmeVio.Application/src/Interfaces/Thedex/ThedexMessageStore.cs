/*
 * Construction opens a data layer session and closes it again right away. Count reports zero,
 * StoreMessage reports false, DeleteMessage reports true, and RetrieveMessage builds a
 * ThedexMessage from an empty file name; none of them reads or changes the _messages list.
 */
using System.Collections.Generic;
using System.IO;

namespace EvmeVio.Application.Interfaces.Thedex
{
    public class ThedexMessageStore
    {
        private List<KeyValuePair<string,int>> _messages = new List<KeyValuePair<string, int>>();
        public ThedexMessageStore()
        {
            Initialize();
        }

        private void Initialize()
        {
            RefreshMessageList();
        }

        private void RefreshMessageList()
        {
            var sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
            EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
        }

        /// <summary>
        /// Storage units
        /// </summary>
        public int Count()
        {
            return 0;
        }

        public bool StoreMessage(FileInfo thedexMessage)
        {
            return false;
        }

        public ThedexMessage RetrieveMessage(int number)
        {
            return new ThedexMessage("");
        }

        public bool DeleteMessage(int number)
        {
            return true;
        }

        #region logging
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ThedexMessageStore));
        #endregion
    }
}

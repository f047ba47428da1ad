/*
 * Keeps the application's message list, keyed by generated ids for local messages and by RSS guid
 * for online news, and guarded by a lock on the dictionary. The constructor fills in news from the
 * cached news.xml under the common user path. A refresh first downloads the feed into that file,
 * then, under the lock, removes all OnlineNews entries and rebuilds them from the file. News items
 * pass a category filter, are sorted newest first and are capped at the configured count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using log4net;
using EvmeVio.Application.Properties;

namespace EvmeVio.Application.Messaging
{
    class MessageManager : IMessageManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MessageManager));
        /// <summary>
        /// Raised only after a message text change; adding, removing or refreshing messages does
        /// not raise it.
        /// </summary>
        public event EventHandler MessageUpdated;

        readonly EvmeVioApplication _app;

        internal MessageManager(EvmeVioApplication app)
        {
            _app = app;
            _messages = new Dictionary<string, Message>();
            _newsFile = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "news.xml"));

            // Runs without the lock because no other thread can reach _messages yet, and shows the
            // previously cached feed before any download.
            CreateOnlineMessages();
        }

        /// <summary>
        /// The returned id is the key that UpdateMessageText and RemoveMessage expect.
        /// </summary>
        public string AddMessage(Message msg)
        {
            var id = ApplicationHelperTools.CreateId();
            lock (_messages)
            {
                _messages.Add(id, msg);
            }
            return id;
        }

        public void UpdateMessageText(string id, string text)
        {
            bool found;
            lock (_messages)
            {
                found = _messages.ContainsKey(id);
                if (found)
                {
                    _messages[id].MessageText = text;
                }
            }
            // The event fires only when the id existed, and only after the lock is released, so
            // handlers run outside the lock.
            if (found)
            {
                if (MessageUpdated != null)
                {
                    MessageUpdated(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Removing an unknown id does nothing.
        /// </summary>
        public void RemoveMessage(string id)
        {
            lock (_messages)
            {
                _messages.Remove(id);
            }
        }

        /// <summary>
        /// Runs the download and the rebuild on the calling thread, which waits while the feed is
        /// fetched.
        /// </summary>
        public void RefreshMessages()
        {
            RefreshOnlineMessages();
        }

        public Message[] Messages
        {
            // Returns a snapshot copy, so callers can enumerate it while a refresh changes the
            // dictionary.
            get { lock (_messages) { return (new List<Message>(_messages.Values)).ToArray(); } }
        }

        /// <summary>
        /// The refresh runs on a worker thread and writes _messages under a lock on it. Reads from
        /// the UI take the same lock.
        /// </summary>
        internal void RefreshMessagesAsync()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) => RefreshOnlineMessages();
            // Disposes the worker once the refresh has finished.
            worker.RunWorkerCompleted += (sender, args) => { worker.Dispose(); };
            worker.RunWorkerAsync();
        }

        #region Private Methods

        private void RefreshOnlineMessages()
        {
            // The download runs outside the lock, so readers are not blocked during network
            // access; only the clear-and-rebuild holds the lock.
            LoadNewsFeed();
            lock (_messages)
            {
                // Clearing and rebuilding under one lock keeps readers from seeing the list with
                // the news removed but not yet added back.
                ClearOnlineMessages();
                CreateOnlineMessages();
            }
        }

        private void CreateOnlineMessages()
        {
            try
            {
                // Without a cached file no news is shown; an error while loading the file is
                // logged by the outer catch.
                if (File.Exists(_newsFile))
                {
                    var doc = new XmlDocument();
                    doc.XmlResolver = null;

                    doc.Load(_newsFile);

                    // Only the items of the first channel are read.
                    var nodes = doc.SelectNodes("/rss/channel[1]/item");

                    var count = 0;

                    var orderedMessages = new Dictionary<string, Message>();

                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            // An item is dropped when any of its categories equals a Negative
                            // entry, ignoring case, unless any of its categories also equals a
                            // Positive entry. With categories "Beta" and "Update", Negative
                            // ["beta"] and Positive ["update"], the item is kept; with an empty
                            // Positive list it is dropped.
                            var notHandle = false;

                            var categoryNodes = node.SelectNodes("category");

                            // XmlNodeList does not implement IList<XmlNode>, so the as-cast yields
                            // null and the nodes are copied into a list.
                            var groupNodes = categoryNodes as IList<XmlNode> ?? (categoryNodes != null ? categoryNodes.Cast<XmlNode>().ToList() : null);

                            if (groupNodes != null)
                            {
                                foreach (var categoryNode in groupNodes)
                                {
                                    if (_app.Configuration.CommonConfig.NewsReaderConfig.Negative != null)
                                    {
                                        if (
                                            _app.Configuration.CommonConfig.NewsReaderConfig.Negative.Any(
                                                negative => negative.ToLower() == categoryNode.InnerText.ToLower()))
                                        {
                                            notHandle = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // groupNodes is non-null here, since notHandle can only be set inside
                            // the loop above.
                            if (notHandle)
                            {
                                foreach (var categoryNode in groupNodes)
                                {
                                    if (_app.Configuration.CommonConfig.NewsReaderConfig.Positive != null)
                                    {
                                        if (
                                            _app.Configuration.CommonConfig.NewsReaderConfig.Positive.Any(
                                                positive => positive.ToLower() == categoryNode.InnerText.ToLower()))
                                        {
                                            notHandle = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (!notHandle)
                            {
                                try
                                {
                                    var msg = new Message
                                        {
                                            Priority = Priority.Lower,
                                            MessageType = MessageType.OnlineNews,
                                        };
                                    // A missing title, pubDate, link, description or guid node
                                    // makes these calls throw; the item is then logged and
                                    // skipped.
                                    var title = node.SelectSingleNode("title/text()").Value;
                                    // The date is tried first as German-formatted, then as
                                    // invariant with UTC assumed, and falls back to the current
                                    // time when both attempts fail.
                                    if (
                                        !DateTime.TryParse(node.SelectSingleNode("pubDate/text()").Value,
                                                           CultureInfo.GetCultureInfo("de-DE").DateTimeFormat,
                                                           DateTimeStyles.None, out msg.DateTime))
                                    {
                                        if (
                                            !DateTime.TryParse(node.SelectSingleNode("pubDate/text()").Value,
                                                               CultureInfo.InvariantCulture,
                                                               DateTimeStyles.AssumeUniversal, out msg.DateTime))
                                        {
                                            msg.DateTime = DateTime.Now;
                                        }
                                    }

                                    msg.MessageText = title;
                                    msg.Url = node.SelectSingleNode("link/text()").Value;
                                    var text = node.SelectSingleNode("description").InnerText;
                                    msg.Description = text;
                                    msg.Icon = Resources.rss;
                                    // A guid that appears twice in the feed makes Add throw, so
                                    // each later duplicate is logged and skipped.
                                    orderedMessages.Add(node.SelectSingleNode("guid/text()").Value, msg);
                                    count++;
                                }
                                catch (Exception e)
                                {
                                    Logger.Error(e + "\r\n" + node);
                                }
                            }
                        }

                        // Sorted newest first by the parsed date.
                        var messages = from entry in orderedMessages orderby entry.Value.DateTime descending select entry;
                        count = 0;
                        foreach (KeyValuePair<string, Message> entry in messages)
                        {
                            _messages.Add(entry.Key, entry.Value);
                            count++;
                            // The check comes after the increment, so a MessageCount of 3 adds the
                            // three newest items. A value of 0 or below never matches, and every
                            // item is added.
                            if (count == EvmeVioApplication.Instance.Configuration.CommonConfig.NewsReaderConfig.MessageCount)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
        }

        private string StripHTML(string text)
        {
            if (text == null) return "";
            // Replaces some HTML Tags
            text = text.Replace("&amp;", "&");
            text = text.Replace("&reg;", "®");
            //Umlaute erhalten
            text = text.Replace("&auml;", "ä");
            text = text.Replace("&uuml;", "ü");
            text = text.Replace("&ouml;", "ö");
            text = text.Replace("&Auml;", "Ä");
            text = text.Replace("&Uuml;", "Ü");
            text = text.Replace("&Ouml;", "Ö");
            text = text.Replace("&szlig;", "ß");
            return Regex.Replace(text, @"<(.|\n)*?>", string.Empty);
        }

        /// <summary>
        /// Skipped when there is no application instance or it reports Disconnected; the cached
        /// file is then reread unchanged.
        /// </summary>
        private void LoadNewsFeed()
        {
            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.OnlineStatus != Tools.OnlineObserver.OnlineStatus.Disconnected)
            {
                var request = WebRequest.Create(EvmeVioApplication.Instance.Configuration.CommonConfig.NewsReaderConfig.Service);
                // WebRequest.Timeout is in milliseconds.
                request.Timeout = EvmeVioApplication.Instance.Configuration.CommonConfig.NewsReaderConfig.TimeOut;
                try
                {
                    using (var response = request.GetResponse())
                    {
                        var doc = new XmlDocument();
                        doc.XmlResolver = null;
                        try
                        {
                            // A parse failure is only logged, and the method still goes on to save
                            // the document over news.xml.
                            doc.Load(response.GetResponseStream());
                        }
                        catch (Exception e)
                        {
                            Logger.Error(e);
                        }
                        // FileMode.Create truncates news.xml, but this point is reached only after
                        // a response has arrived, so a failed request leaves the previous file in
                        // place.
                        using (Stream str = new FileStream(_newsFile, FileMode.Create, FileAccess.Write))
                        {
                            doc.Save(str);
                        }
                    }
                }
                catch (Exception e)
                {
                    // _stopLog makes a run of failures log only once; the next successful download
                    // resets it.
                    if (_stopLog)
                    {
                        return;
                    }
                    _stopLog = true;
                    Logger.Error("Newsfeed not available.");
                    Logger.Debug(e.ToString());
                    return;
                }
                _stopLog = false;
                return;
            }
        }

        /// <summary>
        /// Keys are collected first because removing from a Dictionary while enumerating it throws.
        /// The caller holds the lock on _messages.
        /// </summary>
        private void ClearOnlineMessages()
        {
            var toRemove = new List<string>();
            foreach (var key in _messages.Keys)
            {
                if (_messages[key].MessageType == MessageType.OnlineNews)
                {
                    toRemove.Add(key);
                }
            }
            foreach (var key in toRemove)
            {
                _messages.Remove(key);
            }
            toRemove.Clear();
        }


        /// <summary>
        /// Also serves as the lock object for every access outside the constructor.
        /// </summary>
        private readonly Dictionary<string, Message> _messages;

        /// <summary>
        /// Cache of the last downloaded feed, read by CreateOnlineMessages.
        /// </summary>
        private readonly string _newsFile;

        private bool _stopLog;

        #endregion
    }
}

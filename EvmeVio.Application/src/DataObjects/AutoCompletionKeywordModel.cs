/*
 * Keeps an in-memory list of autocomplete keywords for one keyword type, loaded from the
 * KeywordStore table and written back on add and delete. The constructors fill the list unless the
 * application instance is missing, in which case it stays empty. Add and delete go through the
 * data layer, then update the list and raise ModelChanged. Listeners can then rebuild their source
 * from GetAutoCompleteSource, which copies the list each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application.Database;
using log4net;

namespace EvmeVio.Application.DataObjects
{
	public class AutoCompletionKeywordModel
	{
	    private static readonly ILog Logger = LogManager.GetLogger(typeof (AutoCompletionKeywordModel));

	    public AutoCompletionKeywordModel(string keywordType)
	    {
		    KeywordType = keywordType;
		    // Without the application instance the data layer cannot be reached, so the list stays
		    // empty and not even the fixed "lanvario" entry is added.
		    if (EvmeVioApplication.Instance == null) return;
		    LoadKeywords();
	    }

		public AutoCompletionKeywordModel(int session, string keywordType)
		{
			KeywordType = keywordType;
			if (EvmeVioApplication.Instance == null) return;
			LoadKeywords(session);
		}

		public string KeywordType { get; }

	    /// <summary>
	    /// Returns a new array each time, so callers cannot change the internal list through it.
	    /// </summary>
	    public string[] Keywords { get { return _keywordlist.ToArray() ; } }
	    public event EventHandler ModelChanged;

	    readonly List<string> _keywordlist = new List<string>();

	    /// <summary>
	    /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
	    /// gives O''Neil; null becomes an empty string.
	    /// </summary>
	    private static string EscapeSqlValue(string value)
	    {
		    return (value ?? "").Replace("'", "''");
	    }

	    private void LoadKeywords()
	    {
		    // Clears first because the session overload only appends.
		    _keywordlist.Clear();
		    using (var dbsess = new DatabaseSession())
			    LoadKeywords(dbsess.SessionId);
	    }

		/// <summary>
		/// The fixed entry "lanvario" always comes first, followed by stored keywords in the
		/// order they are returned, with duplicates dropped. This overload does not clear the list.
		/// </summary>
		private void LoadKeywords(int session)
		{
			var abstractDataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(AutoCompletionKeyword), String.Format("KeywordType='{0}'", EscapeSqlValue(KeywordType)), false);
			if (!_keywordlist.Contains("lanvario"))
				_keywordlist.Add("lanvario");
			foreach (AutoCompletionKeyword outobj in abstractDataObjects)
			{
				if (!_keywordlist.Contains(outobj.Keyword))
					_keywordlist.Add(outobj.Keyword);
			}
		}

	    public void DeleteKeyword(string keyword)
		{
			// An unknown keyword returns at once, with no database call and no ModelChanged.
			if (!_keywordlist.Contains(keyword))
				return;
			try
			{
				using (var dbsess = new DatabaseSession())
					EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(dbsess.SessionId, typeof(AutoCompletionKeyword),
								  String.Format("KeywordType='{0}' AND Keyword='{1}'", EscapeSqlValue(KeywordType), EscapeSqlValue(keyword)));
			}
			catch (Exception lEx)
			{
				// A failed delete is only logged; the keyword is still removed from the list and
				// the event still fires.
				Logger.Error(lEx);
			}
			_keywordlist.Remove(keyword);
		    OnModelChanged();
		}

		public Boolean AddNew(string keyword)
		{
			// A keyword already in the list counts as success, with no insert and no ModelChanged.
			if (_keywordlist.Contains(keyword))
				return true;
			try
			{
				using (var dbsess = new DatabaseSession())
				{
					var aco = new AutoCompletionKeyword
						{
							KeywordType = KeywordType,
							Keyword = keyword
						};
					EvmeVioApplication.Instance.Datalayer.InsertDataObject(dbsess.SessionId, aco);
				}
			}
			catch (Exception ex)
			{
                Logger.Error(ex.ToString());
				// On failure the list is left unchanged and no event is raised.
				return false;
			}
			_keywordlist.Add(keyword);
            OnModelChanged();
            return true;
		}

		/// <summary>
		/// All inserts share one session, and each keyword joins the list right after its own
		/// insert. A repeat inside the array is skipped because the first copy is already listed.
		/// If an insert throws, the earlier keywords stay listed, false is returned and no event
		/// fires.
		/// </summary>
		public Boolean AddNew(string[] keywords)
		{
			try
			{
				using (var dbsess = new DatabaseSession())
				{
					foreach (var keyword in keywords)
						if (!_keywordlist.Contains(keyword))
						{
							var aco = new AutoCompletionKeyword
							{
								KeywordType = KeywordType,
								Keyword = keyword
							};
							EvmeVioApplication.Instance.Datalayer.InsertDataObject(dbsess.SessionId, aco);
							_keywordlist.Add(keyword);
						}
				}
			}
			catch (Exception ex)
			{
                Logger.Error(ex.ToString());
				return false;	
			}
            OnModelChanged();
            return true;
		}

		/// <summary>
		/// Works like the array overload but uses the caller's session, whose lifetime the caller
		/// controls.
		/// </summary>
		public Boolean AddNew(int session, string[] keywords)
		{
			try
			{
				foreach (var keyword in keywords)
					if (!_keywordlist.Contains(keyword))
					{
						var aco = new AutoCompletionKeyword
									  {
										  KeywordType = KeywordType,
										  Keyword = keyword
									  };
						EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, aco);
						_keywordlist.Add(keyword);
					}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.ToString());
				return false;
			}
			OnModelChanged();
			return true;
		}

        public AutoCompleteStringCollection GetAutoCompleteSource()
        {
            // The collection is a snapshot; after ModelChanged it must be fetched again to show
            // the changes.
            var lACS = new AutoCompleteStringCollection();
            lACS.AddRange(_keywordlist.ToArray());
	        return lACS;
        }

	    protected virtual void OnModelChanged()
	    {
	        // Copies the handler to a local first, so an unsubscribe between the null check and
	        // the call cannot cause a null reference.
	        var handler = ModelChanged;
	        if (handler != null) handler(this, EventArgs.Empty);
	    }
	}

}

/*
 * Serves customers' full images and thumbnails from the database, optionally through two local
 * ImageCache instances, and keeps those caches in step with other clients. Invalidate drops a
 * customer's entries locally and writes a GlobalCustomerCacheInfo marker row. While the cache is
 * active, a timer polls every 60 seconds for markers created after _lastPull and drops the named
 * customers. _lastPull is saved as ticks in a temp file when the timer is disposed and read back
 * by the constructor, so a restarted client resumes polling where it stopped. A single instance is
 * created on first access to Instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using log4net;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Application.CustomerRelationManagement
{
	public class CustomerImageCache
	{
		#region Static Members
		private static readonly ILog Logger = LogManager.GetLogger(typeof (CustomerImageCache));
		private readonly ImageCache _bigCache;
		private readonly ImageCache _thumbCache;
		private static CustomerImageCache _instance;
		private Timer _timer;
		/// <summary>
		/// Time of the last successful poll; only markers created after it are read.
		/// </summary>
		private DateTime _lastPull;
		/// <summary>
		/// Mirrors the current configuration; when false, every request goes straight to the
		/// database.
		/// </summary>
		private bool _useCache;
		#endregion


		#region Properties
	    public static  CustomerImageCache Instance
		{
			// Created lazily on first access; the constructor touches both the database and the
			// file system.
			get { return _instance ?? (_instance = new CustomerImageCache()); }
		}

		#endregion
		#region Constructors 
		private CustomerImageCache()
		{
			_thumbCache = new ImageCache("ct", LoadThumb, false, NetworkingConfiguration.Instance.ActivateLocalImageCache);
			_bigCache = new ImageCache("ci", LoadImage, true, NetworkingConfiguration.Instance.ActivateLocalImageCache);
			_useCache = NetworkingConfiguration.Instance.ActivateLocalImageCache;

			// The marker table must be known to the data layer before Invalidate or TimerTick use
			// it.
			if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(GlobalCustomerCacheInfo)))
			{
				EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(GlobalCustomerCacheInfo));
			}
            
			string filename = GetPropertiesFilename();
			if(!File.Exists(filename))
			{
				// With no saved poll time, going back 25 years makes the first tick invalidate
				// every customer that has a marker row.
				_lastPull = DateTime.Now.AddYears(-25);
				//load everything
				return;
			}

			try
			{
				using (StreamReader sr = new StreamReader(filename))
				{
					// The file holds only the tick count written by DisposeTimer; an unparsable
					// value is logged and treated like a missing file.
					long ticks  = long.Parse(sr.ReadToEnd());
					_lastPull = new DateTime(ticks);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				_lastPull = DateTime.Now.AddYears(-25);
			}
		}
		#endregion


		#region Methods
				
		public void RefreshConfiguration(NetworkingConfiguration config)
		{
			// The caches follow the new setting at once; the branches below handle switching
			// polling on or off.
			_thumbCache.IsActive = config.ActivateLocalImageCache;
			_bigCache.IsActive = config.ActivateLocalImageCache;

			// Switching off stops polling, which also writes the poll time, then deletes that file
			// so a later start rereads every marker.
			if(_useCache && ! config.ActivateLocalImageCache)
			{
				DisposeTimer();
				RemovePropertiesFile();
				_lastPull = DateTime.Now.AddYears(-25);
				//load everything
				
			}
			else
				if(!_useCache && config.ActivateLocalImageCache)
				{
					// _useCache must be true before Start is called, since Start returns without
					// creating a timer while it is false.
					_useCache = config.ActivateLocalImageCache;
					Start();
				}
			_useCache = config.ActivateLocalImageCache;
		}

		private static void RemovePropertiesFile()
		{
			try
			{
				string filename = CustomerImageCache.GetPropertiesFilename();
				if(File.Exists(filename))
					File.Delete(filename);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}

		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns an image for the specified customerid.
		/// </summary>
		public Image GetImage(string customerId)
		{
			if (!_useCache)
			{
                // Without the cache, each call reads the database and hands back a new Bitmap copy
                // of the loaded image.
                Image img = LoadImage(customerId);
			    if (img != null)
					return new Bitmap(img);
			    return null;
			}
			return _bigCache.GetImage(customerId, LoadImage);
		}

		public Image GetImage(Customer customer)
		{
			if(customer != null)
				return GetImage(customer.Internal.InternalId);
			return null;

		}

		/// <summary>
		/// Returns an image for the specified customerid.
		/// </summary>
		public Image GetImage(int session, string customerId)
		{
			if(!_useCache)
			{
			    Image img = LoadImage(session, customerId);
			    if (img != null)
					return new Bitmap(img);
			    return null;
			}
			return _bigCache.GetImage(session, customerId, LoadImage);
		}

		public Image GetImage(int session, Customer customer)
		{
			if(customer != null)
				return GetImage(session, customer.Internal.InternalId);
			return null;

		}
		
		public Image GetThumbnail(string customerId)
		{
			if(!_useCache)
				return LoadThumb(customerId);
			return _thumbCache.GetImage(customerId, LoadThumb);
		}

		public Image GetThumbnail(Customer customer)
		{
			if(customer != null)
				return GetThumbnail(customer.Internal.InternalId);
			return null;

		}
		
		
		public Image GetThumbnail(int session, string customerId)
		{
			if(!_useCache)
				return LoadThumb(session, customerId);
			return _thumbCache.GetImage(session, customerId, LoadThumb);
		}

		public Image GetThumbnail(int session, Customer customer)
		{
			if(customer != null)
				return GetThumbnail(session, customer.Internal.InternalId);
			return null;

		}

		private Image LoadImage(int session, string customerId)
		{
			try
			{
				return GetImageFromDB(session, customerId);
			}
			catch (Exception ex)
			{
				// Errors are logged and turned into null, so callers see a failure the same way as
				// a customer without an image.
				Logger.Error(ex); 
			}
			return null;
		}

		private Image LoadImage(string customerId)
		{
			// Opens and disposes its own session for callers that hold none.
			using (DatabaseSession session = new DatabaseSession())
			{
				return LoadImage(session.SessionId, customerId);
			}
		}

		private Image GetImageFromDB(int sessionId, string customerId)
		{
			var result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerImageDB), "RelatedCustomer='" + EscapeSqlValue(customerId) + "'");
			// Only the first matching row is used; no row gives null.
			if (result == null || result.Length == 0)
				return null;
			return ((CustomerImageDB)result[0]).CustomerImage;
		}

		private Image LoadThumb(string customerId)
		{
			using (DatabaseSession session = new DatabaseSession())
			{
				return LoadThumb(session.SessionId, customerId);
			}
		}
		
		private Image LoadThumb(int session, string customerId)
		{
			try
			{
				return GetThumbnailFromDB(session, customerId);
			}
			catch (Exception ex)
			{
				Logger.Error(ex); 
			}
			return null;
		}

		private Image GetThumbnailFromDB(int sessionId, string customerId)
		{
			var result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (CustomerThumbDB),
			                                                            "RelatedCustomer='" + EscapeSqlValue(customerId) + "'");

			if (result == null || result.Length == 0)
				return null;
			return ((CustomerThumbDB) result[0]).CustomerThumb;
		}


		/// <summary>
		/// This method has to be called after an update of a customer image to tell the cache that this item is now invalid and has to be reloaded
		/// </summary>
		public void Invalidate(int session, string customerId)
		{
			// Local entries are dropped only when caching is on, but the marker row is written in
			// any case so other clients learn of the change.
			if(_useCache)
			{
				_bigCache.InvalidateItem(customerId);
				_thumbCache.InvalidateItem(customerId);
			}
			try
			{
				// Deleting before inserting leaves a single, newly inserted marker for the
				// customer.
				EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (GlobalCustomerCacheInfo),
				                                                                   string.Format("CustomerId='{0}'",
				                                                                                 EscapeSqlValue(customerId)));

				EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, new GlobalCustomerCacheInfo() { CustomerId = customerId });
			}
			catch(Exception ex)
			{
				Logger.Error(ex);
			}
		}

		public void Invalidate(int session, Customer customer)
		{
		    if(customer == null) return;

            Invalidate(session, customer.Internal.InternalId);
		}


		#region Syncing

		/// <summary>
		/// starts listening to changes thas are done from other clients (if the cache is active) 
		/// </summary>
		public void Start()
		{
			// Does nothing while caching is off or a timer already runs, so repeated calls start
			// only one timer.
			if(!_useCache || _timer != null)
				return;

			_timer = new Timer(TimerTick);
			// The first tick comes after 60 seconds, then one every 60 seconds.
			_timer.Change(60000, 60000);
		}

		public void Dispose()
		{
			DisposeTimer();
		}

		private void DisposeTimer()
		{
			try
			{
				if(_timer != null)
				{
					// Dispose signals the event once pending callbacks have finished; waiting up
					// to 10 seconds lets a running tick complete before _lastPull is written
					// below.
					ManualResetEvent mre = new ManualResetEvent(false);
					_timer.Change(Timeout.Infinite, Timeout.Infinite);
					_timer.Dispose(mre);
					mre.WaitOne(10000);
					_timer = null;
				}
				//stamp out current date
				using (StreamWriter sw = new StreamWriter(GetPropertiesFilename(), false))
				{
					// The poll time is written even when no timer existed, replacing the file's
					// content each time.
					sw.Write(_lastPull.Ticks);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}

		private static string GetPropertiesFilename()
		{
			// $COMMON_USER_PATH is resolved by ProcessPath; the temp directory is created on
			// demand.
			string dir = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "temp"));
			if (!Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			return Path.Combine(dir, "customerCache.dat");
		}

		private void TimerTick(object args)
		{
			try
			{
			    // The time is taken before the query, so a marker written while the query runs is
			    // newer than the saved value and is caught by the next tick.
			    DateTime now = DateTime.Now;

				//let's see if something has changed...
				foreach(GlobalCustomerCacheInfo item in EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(GlobalCustomerCacheInfo), "Created>" + EvmeVioApplication.Instance.Datalayer.ConvertDateTime(_lastPull)))
				{
					_bigCache.InvalidateItem(item.CustomerId);
					_thumbCache.InvalidateItem(item.CustomerId);
				}
			    // Reached only when the query succeeded; after an error _lastPull is unchanged, so
			    // the next tick reads the same span again.
			    _lastPull = now;
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}
		#endregion
		#endregion 
	}
}

/*
 * Keeps a disk cache of images keyed by string id. Each image is stored as a PNG file, zipped when
 * compression is on, in a per-cache directory. A SQLite file beside that directory records each
 * id's creation time and whether the entry is valid and has a file. The rows are read into an
 * in-memory dictionary when the cache opens, and status checks use only that dictionary. GetImage
 * asks CheckCacheItemValid for a status, then serves the file, returns null for a remembered miss,
 * or calls the loader and records the result. IsActive must be set true before anything is cached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Tools.Imaging
{
    public class ImageCache
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ImageCache));

        /// <summary>
        /// Status chosen per id by CheckCacheItemValid: Hit serves the file, Invalid (entry older
        /// than an hour) reloads it, Miss loads and caches it, and CachedMiss returns null because
        /// the last load produced no stored image less than an hour ago.
        /// </summary>
        public enum CacheStatus
        {
            Hit,
            Invalid,
            Miss,
            CachedMiss
        };

        /// <summary>
        /// Fallback loader that takes only the id; LoadBaseImage uses it when the caller passes no
        /// per-call loader.
        /// </summary>
        public Func<string, Image> LoadImage;

        /// <summary>
        /// Held open from OpenCache until DeleteCache, and shared by every query and update on the
        /// cache table.
        /// </summary>
        private SQLiteConnection _connection;
        private string _connectionString;
        /// <summary>
        /// Set by CreateDBFileIfNotExists; the image files live in this directory and the database
        /// is this path plus ".dat".
        /// </summary>
        private string _imagedir;
        private readonly string _id;
        private readonly bool _useCompression;
        private bool _isActive;
        private bool _isInitialized;
        /// <summary>
        /// In-memory copy of the cache table keyed by item id, filled by LoadInitialData and kept
        /// in step by SetCacheData.
        /// </summary>
        private readonly Dictionary<string, CacheEntryStatus> _localInformation;

        /// <summary>
        /// The cache starts inactive and uninitialized, so GetImage passes every request straight
        /// to the loaders until IsActive is set true.
        /// </summary>
        public ImageCache(string id, Func<string, Image> loadImage)
        {
            this._id = id;
            this._useCompression = false;
            this._localInformation = new Dictionary<string, CacheEntryStatus>();
            this.LoadImage = loadImage;
        }

        public ImageCache(string id, Func<string, Image> loadImage, bool useCompression) :  this(id, loadImage)
        {
            this._useCompression = useCompression;
        }

        public ImageCache(string id, Func<string, Image> loadImage, bool useCompression, bool activate) : this(id, loadImage, useCompression)
        {
            // Passing false runs DeleteCache instead of opening the database, and the cache stays
            // inactive.
            if (activate)
            {
                this.IsActive = true;
            }
            else
            {
                DeleteCache();
            }
        }

        /// <summary>
        /// Creates the database file and table if needed, opens the long-lived connection and loads
        /// all rows. _isInitialized ends true only if every step succeeds; exceptions are logged
        /// and not rethrown.
        /// </summary>
        private void OpenCache()
        {
            try
            {
                CreateDBFileIfNotExists(this._id);
                
                this._connection = new SQLiteConnection(this._connectionString);
                this._connection.Open();

                if (! LoadInitialData())
                {
                    this._isInitialized = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                if (this._connection != null && this._connection.State != ConnectionState.Open)
                {
                    this._connection.Close();
                }
                this._isInitialized = false;

                if (this._connection != null && this._connection.State != ConnectionState.Open)
                {
                    this._connection.Close();
                }
                if (this._connection != null)
                {
                    this._connection.Dispose();
                }
                return;
            }
            this._isInitialized = true;
        }

        public bool IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                // Switching off deletes the image directory and database file, so reactivating
                // starts from an empty cache.
                if (	_isActive && !value)
                    DeleteCache();
                if (	!_isActive && value) 
                {
                    OpenCache();
                    // One retry: a failed open deletes whatever files exist and tries again, and
                    // _isActive then follows the result of that second attempt.
                    if (! _isInitialized)
                    {
                        Logger.Error("ImageCaching: Failed to initialize ImageCache "+_imagedir+". Delete and retry...");
                        DeleteCache();
                        OpenCache();
                        _isActive = this._isInitialized;
                        Logger.Error(_isInitialized ? "ImageCaching: ...successful." : "ImageCaching: ...failed! ImageCache " + _imagedir + " disabled.");
                        return;
                    }
                }
                this._isActive = value;
            }
        }

        /// <summary>
        /// Closes and disposes the connection before deleting, since the database file cannot be
        /// removed while open. Errors are logged, and the in-memory table is cleared in every case.
        /// </summary>
        private void DeleteCache()
        {
            try
            {
                if (this._connection != null )
                {
                    if (this._connection.State != ConnectionState.Closed)
                        this._connection.Close();
                    if (this._connection != null)
                    {
                        this._connection.Dispose();
                        this._connection = null;
                    }
                }
                if (Directory.Exists(this._imagedir))
                    Directory.Delete(this._imagedir, true);

                string dbfile = this._imagedir+".dat";
                if (File.Exists(dbfile))
                    File.Delete(dbfile);
            }	
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            if (this._localInformation != null)
                this._localInformation.Clear();
        }

        /// <summary>
        /// Rows whose values cannot be read are logged and skipped; when an itemId appears twice,
        /// the row read last wins. A stored 1 means true and any other integer means false. A
        /// failure of the query itself propagates to OpenCache's catch.
        /// </summary>
        private bool LoadInitialData()
        {
            var cmd = new SQLiteCommand("select itemId, itemIsValid, itemAvailable, created from cacheitems", this._connection);
            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    try
                    {
                        var id = rdr.GetString(0);
                            
                        // Index 0 is the valid flag and index 1 the available flag, matching the
                        // array constructor of CacheEntryStatus.
                        var boolean = new[] {rdr.GetInt32(1) == 1 ? true : false, rdr.GetInt32(2) == 1 ? true : false};
                        var timestamp = rdr.GetDateTime(3);
                        if (this._localInformation.ContainsKey(id))
                        {
                            this._localInformation.Remove(id);
                        }
                        this._localInformation.Add(id, new CacheEntryStatus(boolean, timestamp));
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                }
            }

            return true;
        }

        #region DB Interactions
        private void CreateDBFileIfNotExists(string id)
        {
            this._imagedir = CombineDBFilename(id);
            var dbFile = this._imagedir+".dat";

            this._connectionString = "Data Source=" + dbFile;

            // The table is created only together with a new file, so an existing database is
            // assumed to already hold it.
            if (!File.Exists(dbFile))
            {
                var fileInfo = new FileInfo(dbFile);
                var fs = fileInfo.Create();
                fs.Close();
                if (!Directory.Exists(this._imagedir))
                {
                    Directory.CreateDirectory(this._imagedir);
                }
                CreateTableData();
            }

        }

        /// <summary>
        /// Builds the base path from the user path's "cache" folder, the id and the first four
        /// characters of the license and database ids. For example, id "thumb", license "ABCD1234"
        /// and database "WXYZ9876" give .../cache/thumbcache_ABCD_WXYZ. A shorter id makes
        /// Substring throw, which OpenCache logs before leaving the cache uninitialized.
        /// </summary>
        private string CombineDBFilename(string id)
        {
            var filename = ApplicationHelperTools.ProcessPath("$USER_PATH");
            if (!Directory.Exists(filename))
                Directory.CreateDirectory(filename);

            filename = Path.Combine(filename, "cache");
            if (!Directory.Exists(filename))
                Directory.CreateDirectory(filename);

            var databaseid = EvmeVioApplication.Instance == null ? string.Empty : EvmeVioApplication.Instance.Datalayer.GetDatabaseId();

            return Path.Combine(filename,
                                string.Format("{0}cache_{1}_{2}", 
                                                                id, 
                                                                EvmeVioApplication.Instance == null ? string.Empty : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID.Substring(0, 4),
                                                                databaseid.Substring(0, 4)));
        }

        /// <summary>
        /// Uses its own short-lived connection because it runs before OpenCache opens the shared
        /// one. itemId is not unique in the schema; SetCacheData keeps one row per id by deleting
        /// before inserting, and the index serves those deletes and lookups.
        /// </summary>
        private void CreateTableData()
        {
            using(var conn = new SQLiteConnection(this._connectionString))
            {
                conn.Open();

                new SQLiteCommand("create table cacheitems (id integer primary key, created timestamp, itemId varchar(50), itemIsValid integer , itemAvailable integer)", conn).ExecuteNonQuery();
                var sqLiteCommand = new SQLiteCommand("CREATE INDEX idx1 ON cacheitems(itemId)", conn);
                sqLiteCommand.ExecuteNonQuery();

                sqLiteCommand.Dispose();
            }
        }

        /// <summary>
        /// Writes a row that is neither valid nor available, which CheckCacheItemValid reports as
        /// Miss, so the next GetImage for this id calls the loader again.
        /// </summary>
        public void InvalidateItem(string id)
        {
            if (!this._isInitialized)
                return;

            DeleteImage(id);
            DeleteCacheEntry(id);

            SetCacheData(id, DateTime.Now, false, false);
        }

        private void DeleteCacheEntry(string id)
        {
            if (!this._isInitialized)
                return;

            try
            {
                var sqLiteCommand = new SQLiteCommand("delete  from cacheitems where itemId=@ItemId", this._connection);
                sqLiteCommand.Parameters.Add(new SQLiteParameter("ItemId", id));
                sqLiteCommand.ExecuteNonQuery();
                sqLiteCommand.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }


        /// <summary>
        /// Delete-then-insert replaces any earlier row for the id. The dictionary is updated only
        /// after both statements succeed; on an exception it keeps its old state.
        /// </summary>
        private void SetCacheData(string id, DateTime timestamp, bool isvalid, bool itemAvailable)
        {
            if (!this._isInitialized)
                return;

            try
            {
                var sqLiteCommand = new SQLiteCommand("delete  from cacheitems where itemId=@ItemId", this._connection);
                sqLiteCommand.Parameters.Add(new SQLiteParameter("ItemId", id));
                sqLiteCommand.ExecuteNonQuery();
                sqLiteCommand.Dispose();

                var insertCmd = new SQLiteCommand("insert into cacheitems (created,itemId,itemIsValid, itemAvailable) values(@Created,@ItemId,@ItemIsValid,@ItemAvailable)", this._connection);
                insertCmd.Parameters.Add(new SQLiteParameter("Created", timestamp));
                insertCmd.Parameters.Add(new SQLiteParameter("ItemId", id));
                insertCmd.Parameters.Add(new SQLiteParameter("ItemIsValid", isvalid ? 1 : 0));
                insertCmd.Parameters.Add(new SQLiteParameter("ItemAvailable", itemAvailable ? 1 : 0));
                insertCmd.ExecuteNonQuery();
                insertCmd.Dispose();
                if (!this._localInformation.ContainsKey(id))
                    this._localInformation.Add(id, new CacheEntryStatus(isvalid, itemAvailable, timestamp));
                else
                    this._localInformation[id] = new CacheEntryStatus(isvalid, itemAvailable, timestamp);

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        #region public interface
        /// <summary>
        /// The DatabaseSession exists only to hand a session id to the loader and is disposed when
        /// this call returns, so the loader must not keep it.
        /// </summary>
        public Image GetImage(string id, Func<int, string, Image> loadImage)
        {
            using (var session = new DatabaseSession())
            {
                // With the cache off, this overload loads directly with the caller's loader or the
                // LoadImage delegate, as the session overload below does.
                if (!this._isInitialized || !this._isActive)
                    return LoadBaseImage(session.SessionId, id, loadImage);

                var status = CheckCacheItemValid(id);
                switch (status)
                {
                    case CacheStatus.Hit:
                        return LoadFromCacheFile(id);

                    case CacheStatus.CachedMiss:
                        return null;
                    
                    case CacheStatus.Miss:
                        return CreateNewCachedImage(session.SessionId, id, loadImage);
                    
                    case CacheStatus.Invalid:
                        return UpdateCachedImage(session.SessionId, id, loadImage);
                    
                    default:
                        return LoadBaseImage(session.SessionId, id, loadImage);
                }
            }
        }

        /// <summary>
        /// Same dispatch as the overload above, but with a session id supplied by the caller.
        /// </summary>
        public Image GetImage(int session, string id, Func<int, string, Image> loadImage)
        {
            if (!this._isInitialized || !this._isActive)
                return LoadBaseImage(session, id, loadImage);

            var status = CheckCacheItemValid(id);
            switch (status)
            {
                case CacheStatus.Hit:
                    return LoadFromCacheFile(id);

                case CacheStatus.CachedMiss:
                    return null;

                case CacheStatus.Invalid:
                    return UpdateCachedImage(session, id, loadImage);

                case CacheStatus.Miss:
                    return CreateNewCachedImage(session, id, loadImage);

                default:
                    return LoadBaseImage(session, id, loadImage);
            }

        }

        /// <summary>
        /// A null load or a failed save is recorded as valid but not available, so further requests
        /// within the hour return null (CachedMiss) without calling the loader.
        /// </summary>
        private Image CreateNewCachedImage(int session, string id, Func<int, string, Image> loadImage)
        {
            var basImage = LoadBaseImage(session, id, loadImage);

            var imageAvailable = basImage != null;

            if (imageAvailable)
            {
                imageAvailable = SaveImage(id, basImage);
            }
            else
            {
                DeleteImage(id);
            }

            SetCacheData(id, DateTime.Now, true, imageAvailable);

            return basImage;
        }

        /// <summary>
        /// Removes the old file before saving the fresh copy. The new row's timestamp is now, which
        /// restarts the one-hour window.
        /// </summary>
        private Image UpdateCachedImage(int session, string id, Func<int, string, Image> loadImage)
        {
            var basImage = LoadBaseImage(session, id, loadImage);
            
            var reachable = basImage != null;

            DeleteImage(id);
            
            if (reachable)
            {
                reachable = SaveImage(id, basImage);
            }
            
            SetCacheData(id, DateTime.Now, true, reachable);           
            
            return basImage;
        }

        /// <summary>
        /// A per-call loader takes precedence over the LoadImage field; with neither set the result
        /// is null.
        /// </summary>
        private Image LoadBaseImage(int session, string id, Func<int, string, Image> loadImage)
        {
            if (loadImage != null)
                return loadImage(session, id);

            return this.LoadImage != null ? LoadImage(id) : null;
         }

        private Image LoadFromCacheFile(string id)
        {
            if (!this._isInitialized)
                return null;

            var filename = CreateFilename(id);

            // A Bitmap read from a stream needs that stream for its lifetime, so the decoded image
            // is copied into a new Bitmap before the streams close. If unzipping yields no stream,
            // a 1x1 bitmap is returned instead of null.
            if (_useCompression)
            {
                using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    if (fs == null)
                        return null;

					using (var stream = ZipUtil.UnzipImage(fs))
					{
						if (stream != null)
						{
							Bitmap image;
							using (var source = new Bitmap(stream))
							{
								image = new Bitmap(source);
							}
							if (stream != null)
							{
								stream.Close();
							}
							if (fs != null)
							{
								fs.Close();
							}
							return image;
						}
						if (stream != null)
						{
							stream.Close();
						}
						if (fs != null)
						{
							fs.Close();
						}
						return new Bitmap(1, 1);
					}
                }
            }
            return ImageTools.LoadImage(filename, true);
        }

        /// <summary>
        /// The id is used verbatim as the file name, so id "42" maps to &lt;imagedir&gt;/42.dat
        /// whether or not compression is on.
        /// </summary>
        private string CreateFilename(string id)
        {
            return Path.Combine(this._imagedir, id + ".dat");
        }

        private void DeleteImage(string id)
        {
            var filename = CreateFilename(id);
            try
            {
				if (File.Exists(filename))
					File.Delete(filename);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Writes PNG, zipped through ZipUtil when compression is on. Any exception returns false,
        /// which callers record as "not available".
        /// </summary>
        private bool SaveImage(string id, Image image)
        {
            if (!this._isInitialized)
                return false;

            var filename = CreateFilename(id);
            try
            {
                using (var fs2 = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write))
                {
					if (_useCompression)
					{
                        using (var fStream = new MemoryStream())
                        {
                            image.Save(fStream, ImageFormat.Png);
                            fStream.Position = 0;
                            ZipUtil.ZipToStream(fStream, fs2);
                        }
					}
					else
					{
						image.Save(fs2, ImageFormat.Png);
					}

                    fs2.Close();
                }                
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
			return false;
        }

        /// <summary>
        /// Worked cases: available entry, file present, created 30 minutes ago gives Hit; the same
        /// at 90 minutes gives Invalid. Entry valid but not available at 30 minutes gives
        /// CachedMiss. An entry with both flags false, a missing file or any exception gives Miss.
        /// </summary>
        private CacheStatus CheckCacheItemValid(string id)
        {
            try
            {
                if (!this._localInformation.ContainsKey(id))
                    return CacheStatus.Miss;

                var newStatus = this._localInformation[id];
                if (newStatus.ItemAvailable)
                {
                    var filename = CreateFilename(id);

                    if (!File.Exists(filename))
                    {
                        // The file vanished from disk, so the entry is dropped and the item is
                        // loaded again as if never cached.
                        this._localInformation.Remove(id);
                        return CacheStatus.Miss;
                    }
                    var fileInfo = new FileInfo(filename);
                    if (DateTime.Now.Subtract(newStatus.Timestamp).TotalHours > 1)
                    {
                        newStatus.ItemValid = false;
                        return CacheStatus.Invalid;
                    }
                    return CacheStatus.Hit;
                }
                if (newStatus.ItemValid)
                {
                    if (DateTime.Now.Subtract(newStatus.Timestamp).TotalHours > 1)
                    {
                        return CacheStatus.Invalid;
                    }
                    return CacheStatus.CachedMiss;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return CacheStatus.Miss;
        }

        /// <summary>
        /// Has an effect only once the cache has been opened successfully.
        /// </summary>
        public void Delete()
        {
            if (!this._isInitialized) return;
            DeleteCache();
        }


        #endregion

    }

    /// <summary>
    /// One cache row in memory: the valid flag, the available flag and the time the row was
    /// written, which drives the one-hour expiry.
    /// </summary>
    class CacheEntryStatus
    {
        internal bool ItemValid;
        internal bool ItemAvailable;
        internal DateTime Timestamp = new DateTime(2000,1,1);

        public CacheEntryStatus (bool[] value, DateTime timestamp)
        {
            ItemValid = value[0];
            ItemAvailable = value[1];
            Timestamp = timestamp;
        }

        public CacheEntryStatus(bool itemValid, bool itemAvailable, DateTime timestamp)
        {
            ItemValid = itemValid;
            ItemAvailable = itemAvailable;
            Timestamp = timestamp;
        }
    }

}

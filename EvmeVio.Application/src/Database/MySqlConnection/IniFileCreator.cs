/*
 * Writes the option file for a locally started MySQL server and, on first use, seeds the server's
 * data folder. CreateFile first makes sure the folder holding the ini file exists. If no
 * "database" subfolder is there yet, it creates one and copies the files from the installation's
 * data/mysql folder into database/mysql. It then always rewrites the ini file. The written
 * settings take the port from the configuration and record three paths: the installation folder,
 * the database folder and the ini file's own folder.
 */
using System.IO;
using System.Text;

using log4net;

namespace EvmeVio.Application.Database.MySqlConnection
{
    internal static class IniFileCreator
    {

        /// <exception cref="System.IO.IOException"></exception>
        internal static void CreateFile(MySQLConfiguration config, string iniFile, string mySQLPath)
        {
            // All other paths hang off the ini file's folder; for example, C:\x\my.ini gives C:\x
            // and a database folder of C:\x\database.
            string dataDir = (new FileInfo(iniFile)).DirectoryName;
            if(!Directory.Exists(dataDir))
            {
                Directory.CreateDirectory(dataDir);
            }

            // Seeding runs only when this folder is missing, so an existing data folder is never
            // reseeded, even if it is empty.
            string databaseDir = Path.Combine(dataDir, "database");
            if (!Directory.Exists(databaseDir))
            {
                CreateDatabasePath(mySQLPath, databaseDir);
            }

            WriteIniFile(config, iniFile, mySQLPath, dataDir, databaseDir);
        }

        private static void WriteIniFile(MySQLConfiguration config, string iniFile, string mySQLPath, string dataDir, string databaseDir)
        {
            // append is false, so each call replaces the whole file; with ASCII encoding, path
            // characters outside ASCII are written as '?'.
            using (StreamWriter writer = new StreamWriter(iniFile, false, Encoding.ASCII)) {
                writer.WriteLine("[client]");
                writer.WriteLine("port=" + config.InternalServerPort);
                writer.WriteLine("[mysqld]");
                writer.WriteLine("max_allowed_packet = 50M");
                writer.WriteLine("port=" + config.InternalServerPort);
                // Backslashes are turned into forward slashes because MySQL option files treat a
                // backslash as an escape; for example, C:\mysql is written as C:/mysql.
                writer.WriteLine("basedir=\"" + mySQLPath.Replace(Path.DirectorySeparatorChar, '/') + "\"");
                writer.WriteLine("datadir=\"" + databaseDir.Replace(Path.DirectorySeparatorChar, '/') + "\"");
                writer.WriteLine("default-storage-engine=INNODB");
                writer.WriteLine("sql-mode=\"STRICT_TRANS_TABLES,NO_AUTO_CREATE_USER,NO_ENGINE_SUBSTITUTION\"");
                writer.WriteLine("max_connections=40");
                writer.WriteLine("query_cache_size=40M");
                writer.WriteLine("table_cache=256");
                writer.WriteLine("tmp_table_size=18M");
                writer.WriteLine("thread_cache_size=8");
                writer.WriteLine("#*** MyISAM Specific options");
                writer.WriteLine("myisam_max_sort_file_size=25G");
                writer.WriteLine("myisam_sort_buffer_size=35M");
                writer.WriteLine("key_buffer_size=25M");
                writer.WriteLine("read_buffer_size=64K");
                writer.WriteLine("read_rnd_buffer_size=256K");
                writer.WriteLine("sort_buffer_size=256K");
                // The InnoDB home is the ini file's folder, one level above the datadir written
                // earlier.
                writer.WriteLine("innodb_data_home_dir=\"" + dataDir.Replace(Path.DirectorySeparatorChar, '/') + "\"");
                writer.WriteLine("innodb_additional_mem_pool_size=2M");
                writer.WriteLine("innodb_flush_log_at_trx_commit=1");
                // Without this flag the line is left out, and the server's own default flush
                // method applies.
                if (config.SlowFlushMethod)
                    writer.WriteLine("innodb_flush_method=normal");
                writer.WriteLine("innodb_log_buffer_size=1M");
                writer.WriteLine("innodb_buffer_pool_size=47M");
                writer.WriteLine("innodb_log_file_size=24M");
                writer.WriteLine("innodb_thread_concurrency=8");

                writer.Flush();
            }
        }

        private static void CreateDatabasePath(string mySQLPath, string databaseDir)
        {
            Directory.CreateDirectory(databaseDir);
            string mysqlDir = Path.Combine(databaseDir, "mysql");
            if (!Directory.Exists(mysqlDir))
            {
                Directory.CreateDirectory(mysqlDir);
            }

            // The source is <mySQLPath>\data\mysql; GetFiles is not recursive, so files in
            // subfolders are not copied.
            foreach (string mysqlFile in
                    Directory.GetFiles(Path.Combine(mySQLPath, "data" +
                        Path.DirectorySeparatorChar + "mysql")))
            {
                // File.Copy is called without overwrite, so an existing file of the same name
                // raises the IOException named on CreateFile.
                File.Copy(mysqlFile, Path.Combine(mysqlDir, new FileInfo(mysqlFile).Name));
            }
        }

    }
}

/*
 * Creates a default configuration file in a data directory on first run. It fills placeholders in
 * an embedded template with the data, communication-log and database paths. An existing file is
 * left as is, and errors are logged instead of thrown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using log4net;

namespace EvmeVio.InbodyService.Console {
  public static class DefaultConfiguration {
    #region Public Methods

    public static void CreateIfNotExists(string path, string communicationLog) {
      var file = Path.Combine(path, "defaults.config");

      if (File.Exists(file)) {
        return;
      }
      LogManager.GetLogger(typeof(DefaultConfiguration)).Info("Creating default configuration => " + file);
      try {
        if (!Directory.Exists(path)) {
          Directory.CreateDirectory(path);
        }
        var databasePath = Path.Combine(path, "database");
        if (!Directory.Exists(databasePath)) {
          Directory.CreateDirectory(databasePath);
        }
        string text;
        // The resource name is resolved relative to this type's namespace.
        using (var reader = new StreamReader(typeof(DefaultConfiguration).Assembly.GetManifestResourceStream(typeof(DefaultConfiguration), "configuration.defaults.config"))) {
          text = reader.ReadToEnd();
        }
        // Each placeholder is replaced by a plain text substitution, so every occurrence in the
        // template gets the path.
        text = text.Replace("%DATAPATH%", path);
        text = text.Replace("%COMMUNICATIONLOG%", communicationLog);
        text = text.Replace("%DATABASEPATH%", databasePath);
        // CreateNew throws if the file appeared after the existence check, and the catch below
        // logs that.
        using (var fileStream = new FileStream(file, FileMode.CreateNew, FileAccess.Write)) {
          using (var writer = new StreamWriter(fileStream, Encoding.UTF8)) {
            writer.Write(text);
          }
        }

      } catch (Exception ex) {
        LogManager.GetLogger(typeof(DefaultConfiguration)).Error("Cannot create " + file, ex);
      }
    }

    #endregion Public Methods
  }
}

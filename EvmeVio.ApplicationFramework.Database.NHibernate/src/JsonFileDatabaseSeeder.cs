/*
 * Loads seed data from JSON files into the database through repositories found by reflection. Seed
 * reads three settings and runs only when seeder.run is true, seeder.path is set and the expose
 * setting is "create". RunSeed then processes every *.json file in that folder, each in its own
 * unit of work and transaction. A failing file is logged and skipped so the remaining files still
 * run. Each file names a repository type and lists JSON records, which are converted to the return
 * type of that repository's Create method and passed to it.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class JsonFileDatabaseSeeder : IDatabaseSeeder
    {
        private static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(typeof(JsonFileDatabaseSeeder));

        /// <summary>
        /// Supplies a separate unit of work for each seed file.
        /// </summary>
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public JsonFileDatabaseSeeder(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        public void Seed()
        {
            // A missing setting counts as false; any text other than true or false (in any case)
            // makes Boolean.Parse throw a FormatException out of Seed.
            bool run = Boolean.Parse(Configuration.Options.Settings["database", "seeder.run"] ?? "false");
            string seedPath = Configuration.Options.Settings["database", "seeder.path"];
            string exposeMode = Configuration.Options.Settings["database", "expose"];

            // Seeding is tied to the create expose mode: "Create" or "CREATE" lets it run, while
            // "update" switches it off even when seeder.run is true.
            if (String.IsNullOrWhiteSpace(seedPath) || String.IsNullOrWhiteSpace(exposeMode) ||
                exposeMode.ToLowerInvariant() != "create")
                run = false;

            if (run)
                RunSeed(seedPath);
        }

        private void RunSeed(string seedFilePath)
        {
            // Expands environment variables such as %TEMP% in the configured path before it is
            // used.
            seedFilePath = Environment.ExpandEnvironmentVariables(seedFilePath);
            var seedFolder = new DirectoryInfo(seedFilePath);

            Logger.Info(
                String.Format("Searching seed files in {0}", seedFolder.FullName));

            // A folder that does not exist ends seeding after the info line above, without a
            // warning.
            if (!Directory.Exists(seedFolder.FullName))
                return;

            // Directory.GetFiles does not guarantee any order, so seed files must not depend on
            // each other.
            Directory.GetFiles(seedFolder.FullName, "*.json").ToList().ForEach(delegate(string file)
                {
                    Logger.Info(
                        String.Format("Seed {0}", file));

                    try
                    {
                        TrySeedFile(file);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                });
        }

        private void TrySeedFile(string file)
        {
            using (var reader = new StreamReader(file))
            {
                var seed = JsonConvert.DeserializeObject<SeedData>(reader.ReadToEnd());

                if (!seed.Seed)
                {
                    Logger.Info("Seed disabled");
                    return;
                }

                // Type.GetType needs an assembly-qualified name unless the type lives in the
                // calling assembly or the core library; otherwise it returns null and the file is
                // skipped.
                var repositoryType = Type.GetType(seed.Repository);

                if (repositoryType == null)
                {
                    Logger.Warn(
                        String.Format("Repository not found: {0}", seed.Repository));
                    return;
                }

                // Only types derived from Repository are accepted, because they are constructed
                // with a unit of work below.
                if (!repositoryType.IsSubclassOf(typeof(Repository)))
                {
                    Logger.Warn(
                        String.Format("No repository type: {0}", seed.Repository));
                    return;
                }

                using (var unitOfWork = _unitOfWorkFactory.Create())
                {
                    var transaction = unitOfWork.WithTransaction();
                    try
                    {
                        // Passing the unit of work binds the repository to this unit of work's
                        // session, so every Create below joins the same transaction.
                        var repo = Activator.CreateInstance(repositoryType, unitOfWork);

                        // Takes the first public method named Create that has one parameter; with
                        // several such overloads, the choice depends on the order GetMethods
                        // returns.
                        var createMethod = repositoryType.GetMethods().FirstOrDefault(m => m.Name == "Create" && m.GetParameters().Length == 1);
                        // An optional parameterless DeleteAll clears existing rows before the
                        // records are inserted, so the file replaces earlier data.
                        var deleteAllMethod = repositoryType.GetMethods().FirstOrDefault(m => m.Name == "DeleteAll" && m.GetParameters().Length == 0);

                        if (deleteAllMethod != null)
                            deleteAllMethod.Invoke(repo, new object[] { });

                        if (createMethod == null)
                        {
                            Logger.Warn("No create method found");
                            // Returning here leaves the transaction neither committed nor rolled
                            // back, and disposing the unit of work then rolls it back.
                            return;
                        }

                        // The return type decides the target of the JSON conversion; for
                        // GenericEntityRepository<TEntity, TId> that is TEntity, the same type
                        // Create accepts.
                        var modelType = createMethod.ReturnType;

                        foreach (var json in seed.Data)
                        {
                            // Json.NET matches JSON property names to the model's properties
                            // case-insensitively by default.
                            object model = json.ToObject(modelType);
                            object createdModel = createMethod.Invoke(repo, new[] { model });

                            Logger.Debug(JsonConvert.SerializeObject(createdModel, Formatting.Indented));
                        }

                        // Commits only after every record is created, so a failure in any record
                        // rolls back all the records from this file.
                        transaction.Commit();
                        Logger.Info("Seed finished");
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(
                            "Cannot import seed");
                        Logger.Error(ex);

                        transaction.Rollback();
                    }
                }
            }
        }
    }
}

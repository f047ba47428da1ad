// Runs check module jobs in an application domain of their own, started as DesktopCore's DesktopStart
// starts the desktop program (the start stops at the licence check; the data layer is up). Each module
// is created as the ModuleManager's factory creates it: from its description file in modules/, checked
// against Module.xsd, its factory type instantiated and initialized with the file's id, info,
// configuration and data object types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.CheckModules
{
    /// <summary>
    /// One customer with one check, a module loaded for it and the data layer session it is saved in.
    /// </summary>
    public sealed class CheckSession : IDisposable
    {
        public readonly EvmeVioApplication Application;
        public readonly int Session;
        public readonly Customer Customer;
        public readonly Dictionary<Customer, Check> Checks;
        public readonly List<string> SchemaErrors = new List<string>();

        public CheckSession(string dataFolder)
        {
            Application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            Session = Application.Datalayer.OpenSession();
            Customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
            Customer.CreateDbEntry(Session);
            // A single check has an empty group and a template id, as the check information form sets them.
            var check = new Check { GroupID = string.Empty, TemplateID = "checkmodules" };
            check.CreateDbEntry(Session);
            check.CreateCustomerList(Session, new[] { Customer });
            Checks = new Dictionary<Customer, Check> { { Customer, check } };
            ModuleBroker.Instance.CurrentCustomer = Customer;
        }

        public string CustomerId => Customer.Internal.InternalId;

        /// <summary>
        /// Loads the modules of the given description files as the module factory does (all are
        /// initialized before any registers to the others' watchers) and makes their data sets for
        /// this customer.
        /// </summary>
        public IModule[] Load(params string[] ids)
        {
            var modules = ids.Select(LoadOne).ToArray();
            foreach (var module in modules)
                module.RegisterToWatchers(ModuleBroker.Instance);
            return modules;
        }

        private IModule LoadOne(string id)
        {
            ModuleDescriptionFile file;
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            using (var schema = typeof(ModuleManagerConfiguration).Assembly.GetManifestResourceStream("EvmeVio.Application.Modules.Module.xsd"))
                settings.Schemas.Add(null, new XmlTextReader(schema));
            settings.ValidationEventHandler += (s, e) => SchemaErrors.Add(id + ": " + e.Message);
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules", id + ".module.xml");
            using (var reader = XmlReader.Create(path, settings))
                file = (ModuleDescriptionFile)new XmlSerializer(typeof(ModuleDescriptionFile)).Deserialize(reader);

            var module = (IModule)Activator.CreateInstance(Type.GetType(file.Factory.Type, true));
            var types = file.Factory.DataObjectTypes.Select(n => Type.GetType(n, true)).ToArray();
            if (!module.Initialize(file.Id, file.Info, file.Configuration, types))
                throw new InvalidOperationException("module " + id + " did not initialize");
            module.Controller.Reset();
            module.DataController.RegisterDataTypes(Session);
            module.DataController.Initialize(new[] { Customer });
            module.InUse = true;
            return module;
        }

        /// <summary>
        /// Writes the module's input for the customer and saves it, then loads it back from the
        /// database into a fresh data set and shows it again.
        /// </summary>
        public void SaveAndReload(IModule module)
        {
            module.Controller.WriteCheckDataForCurrentCustomer();
            if (!module.DataController.UpdateDatabaseEntry(Session, Checks))
                throw new InvalidOperationException("module " + module.ID + " was not saved");
            module.DataController.Initialize(new[] { Customer });
            module.DataController.LoadData(Session, Checks);
            module.Controller.ShowCheckDataForCustomer(CustomerId);
        }

        public List<AbstractModuleData> Stored(IModule module, Type type)
        {
            return module.Controller.GetModuleData(CustomerId).Single(s => s.DataType == type).DataSet;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First(c => c is T);
        }

        public void Dispose()
        {
            Application.Datalayer.CloseSession(Session);
            Application.Dispose();
        }
    }
}

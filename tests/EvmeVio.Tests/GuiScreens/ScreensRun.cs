// The screens of EvmeVio.GUI.Controls as their callers make them, in a program started behind the licence check (DesktopMainWindow's
// MainWindowRun.BehindTheCheck: the licence data read, the licence invalid) in an application domain of its own. The
// main window's control (whose constructor makes the WPF login screen, which Mono cannot) is left unbuilt as in
// GuiControls' ScreenStart; each screen is hosted in a window of its own as the main window's action panel hosts it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Check;
using EvmeVio.GUI.Controls.Cockpit;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.DesktopMainWindow;
using EvmeVio.Tests.GuiControls;

namespace EvmeVio.Tests.GuiScreens
{
    [Serializable]
    public class ScreenResult
    {
        public string Shown;
        public string Selected;
        public string Finished;
        public string Stored;
        public List<string> Dialogs = new List<string>();
        public List<string> Errors = new List<string>();
        /// <summary>The text of each document printed for the check, by print type.</summary>
        public Dictionary<string, string> Printed = new Dictionary<string, string>();
    }

    public class ScreensRun : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private EvmeVioApplication _application;
        private ModuleActivationTemplate _template;

        /// <summary>The program started once for the screens of this domain, with its module manager.</summary>
        public void Open(string dataFolder)
        {
            // The machine's language picks the shipped print templates (configuration/templates/de), as with LANG=de_DE.UTF-8.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
            _application = Start(dataFolder);
            _template = LoadKneeModule(_application, dataFolder);
        }

        public void Close()
        {
            _application.Dispose();
        }

        private static EvmeVioApplication Start(string dataFolder)
        {
            var application = MainWindowRun.BehindTheCheck(dataFolder, new DesktopStart.SilentInitCallback());
            var ui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
            typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(ui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
            typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, ui);
            // A guest team member logs in, as MainWindowRun's user does (the licence's own user cannot: no activation).
            var users = application.UserManager;
            var guest = MainWindowRun.NewGuest(application);
            // The log-in screen answers the password question (the WPF log-in screen, not there under Mono).
            application.PasswordRequired += (sender, query) => query.Text = "studio";
            users.LoginTeamMember(guest);
            return application;
        }

        /// <summary>
        /// The program's module manager, made as the start makes it, over the knee finding module (EvmeVio.Modules.MedicalChecks) only (its
        /// description file in modules/), with the studio's display structure (a group holding that module) and check
        /// template "Knie" saved as the template configuration saves it. Behind the licence check the module is loaded
        /// but not activated (its activation code is checked against the licence).
        /// </summary>
        private static ModuleActivationTemplate LoadKneeModule(EvmeVioApplication application, string dataFolder)
        {
            string structure = Path.Combine(dataFolder, "check.structure.xml");
            File.WriteAllText(structure, "<moduleStructure name=\"Check\"><moduleSequence><group id=\"medical\" displayName=\"Medizin\">" +
                "<module id=\"MedicalGCKnie\" sort=\"0\" /></group></moduleSequence></moduleStructure>");
            var configuration = application.Configuration;
            var config = (ModuleManagerConfiguration)configuration.GetType().GetProperty("ModuleConfig", Members).GetValue(configuration);
            config.FactoryConfiguration.Filter = "MedicalGCKnie.module.xml";
            config.StructureConfiguration.DisplayStructure = new[] { new DisplayStructureConfigutation { Id = "default", DisplayStructure = structure } };
            // The studio's print structure: the module's own part and the body view its findings reach the print through.
            string print = Path.Combine(dataFolder, "check.printstructure.xml");
            File.WriteAllText(print, "<printStructure><module id=\"MedicalGCKnie\" /><custom id=\"BodyView\"><type>" + typeof(BodyViewPrintDefinition).AssemblyQualifiedName +
                "</type><config><services><service id=\"MedicalGCKnie.bodyview\" /></services></config></custom></printStructure>");
            config.StructureConfiguration.PrintStructure = new[] { new PrintStructureConfiguration { Id = "default", PrintStructure = print } };
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Modules.ModuleManager", true);
            typeof(EvmeVioApplication).GetField("_moduleManager", Members).SetValue(application,
                Activator.CreateInstance(managerType, Members, null, new object[] { application, config, new DesktopStart.SilentInitCallback() }, null));
            var template = new ModuleActivationTemplate { Id = "knie", DisplayName = "Knie", Modules = new[] { new TemplateModuleEntry { Id = "MedicalGCKnie" } } };
            application.Modules.RefreshTemplates(new[] { template });
            return template;
        }

        private static Customer StoreCustomer(EvmeVioApplication application, string name)
        {
            var customer = new Customer { Name = name, GivenName = "Erika", Birthday = new DateTime(1980, 5, 1) };
            int session = application.Datalayer.OpenSession();
            try { customer.CreateDbEntry(session); }
            finally { application.Datalayer.CloseSession(session); }
            return customer;
        }

        private static Form Host(Control screen)
        {
            var window = new Form { Width = 1340, Height = 760, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) };
            screen.Dock = DockStyle.Fill;
            window.Controls.Add(screen);
            window.Show();
            return window;
        }

        /// <summary>
        /// The cockpit as ShowCockpitViewAction makes it, set active as the action panel does; the user types the
        /// customer's name into its search: the one hit opens its tile and the customer's information.
        /// </summary>
        public ScreenResult Cockpit()
        {
            var result = new ScreenResult();
            var application = _application;
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                StoreCustomer(application, "Muster");
                var cockpit = new CockpitView();
                // Its search starts a first, empty search on a pool thread as soon as it is made: the window comes up
                // once that has run (else the two threads make the window's controls at once).
                var checkIns = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(cockpit, "_checkInMonitorWorker");
                ScreenStart.Pump(() => ScreenStart.Field<string>(cockpit, "_processText") != null && !checkIns.IsBusy, 10);
                using (var window = Host(cockpit))
                {
                    cockpit.SetActive();
                    // The user types once the cockpit has shown its last check-ins.
                    ScreenStart.Pump(() => !checkIns.IsBusy, 10, result.Errors);
                    var search = ScreenStart.Field<Control>(cockpit, "_search");
                    ScreenStart.Field<Control>(search, "_textSearch").Text = "Muster";
                    ScreenStart.Pump(() => ScreenStart.Field<CockpitCustomerInformation>(cockpit, "_customerInformation")?.SelectedCustomer != null, 20, result.Errors);
                    var tiles = ScreenStart.Field<Control>(cockpit, "_controlPanel").Controls.Find("TilePanel", false).FirstOrDefault();
                    result.Shown = tiles == null ? null : string.Join(";", tiles.Controls.Cast<Control>().Select(c => c.GetType().Name + ":" + c.Text));
                    var information = ScreenStart.Field<CockpitCustomerInformation>(cockpit, "_customerInformation");
                    result.Selected = information?.SelectedCustomer == null ? null : information.SelectedCustomer.GivenName + " " + information.SelectedCustomer.Name;
                    cockpit.CleanUp();
                }
                return result;
            }
            finally
            {
                dialogs.Dispose();
            }
        }

        /// <summary>
        /// The check information form as CreateCheckDataAction shows it (in a popup at the calling control) for a
        /// customer; the user starts the check with the studio's template: the action finishes with the new check,
        /// stored for the customer. With <paramref name="again"/> the action then runs again for the customer, whose check
        /// is not finished: the user does not answer yes to continuing it, and the form is offered for a new check.
        /// </summary>
        public ScreenResult StartCheck(bool again = false)
        {
            var result = new ScreenResult();
            var application = _application;
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                var customer = StoreCustomer(application, "Beispiel");
                using (var window = Host(new Panel()))
                {
                    var action = new CreateCheckDataAction();
                    CreateCheckDataEventArgs finished = null;
                    action.ActionFinished += (sender, args) => finished = (CreateCheckDataEventArgs)args;
                    action.Execute(customer, window.Controls[0]);
                    var form = ScreenStart.Field<CheckInformationForm>(action, "_checkInfoForm");
                    ScreenStart.Pump(() => form.Visible, 5, result.Errors);
                    result.Shown = form.Template?.DisplayName;
                    ScreenStart.Call(form, "ButtonStartCheckClick", form, EventArgs.Empty);
                    ScreenStart.Pump(() => finished != null, 20, result.Errors);
                    result.Finished = finished?.Result + " " + finished?.Template?.Id + " " + string.Join(",", finished?.Customers?.Select(c => c.Name) ?? new string[0]);
                    int session = application.Datalayer.OpenSession();
                    try { result.Stored = Check.GetLastCheckForCustomer(session, customer)?.TemplateID; }
                    finally { application.Datalayer.CloseSession(session); }
                    if (again)
                    {
                        // The question is owned by the main window's control: a plain user control here (its own
                        // constructor not run), made as Workout's WorkoutScreenRun makes it.
                        var owner = typeof(EvmeVioUI).GetField("_appControl", Members);
                        var unbuilt = owner.GetValue(EvmeVioUI.Instance);
                        var plain = FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl));
                        typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(plain, null);
                        System.Threading.ThreadExceptionEventHandler standInLoad = (s, e) => { };
                        System.Windows.Forms.Application.ThreadException += standInLoad;
                        ((Control)plain).CreateControl();
                        System.Windows.Forms.Application.ThreadException -= standInLoad;
                        owner.SetValue(EvmeVioUI.Instance, plain);
                        try
                        {
                            using (var secondWindow = Host(new Panel()))
                            {
                                var second = new CreateCheckDataAction();
                                CreateCheckDataEventArgs secondFinished = null;
                                second.ActionFinished += (sender, args) => secondFinished = (CreateCheckDataEventArgs)args;
                                second.Execute(customer, secondWindow.Controls[0]);
                                var secondForm = ScreenStart.Field<CheckInformationForm>(second, "_checkInfoForm");
                                ScreenStart.Pump(() => secondForm.Visible, 5, result.Errors);
                                result.Selected = secondFinished == null ? "new check offered" : "continued: " + secondFinished.Result;
                            }
                        }
                        finally { owner.SetValue(EvmeVioUI.Instance, unbuilt); }
                    }
                }
                return result;
            }
            finally
            {
                dialogs.Dispose();
            }
        }

        /// <summary>
        /// The check screen as DoCheckUpAction makes it for a check started for the customer (the check window with its
        /// check control over the module data set of the check). Behind the licence check the module manager activates no
        /// module, so the screen shows no module group (the check in force). From the point after that check: the
        /// screen's module container shows the knee module as the screen shows a group's modules, the user enters a
        /// finding and a remark and saves (the screen writes the module's input and saves the remarks); the module's
        /// state is saved as the module manager saves a used module's. Finding and remark are read back. With a partner,
        /// a group check (a check of its own for each customer, as the group check form stores them): after the first
        /// customer's input the user clicks the partner in the screen's customer selection and enters hers.
        /// </summary>
        public ScreenResult CheckScreen(bool print = false, string partner = null)
        {
            var result = new ScreenResult();
            var application = _application;
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                var template = _template;
                var customer = StoreCustomer(application, "Probe");
                var customers = partner == null ? new[] { customer } : new[] { customer, StoreCustomer(application, partner) };
                var checks = new Dictionary<Customer, Check>();
                var lastChecks = new Dictionary<Customer, Check>();
                int session = application.Datalayer.OpenSession();
                try
                {
                    foreach (var person in customers)
                    {
                        // The check as the check information form stores it.
                        var check = checks[person] = new Check { TemplateID = template.Id, ModuleActivationString = template.ToModuleActivationString(), GroupID = string.Empty, CheckDate = DateTime.Today };
                        check.Internal.CheckID = ApplicationHelperTools.CreateId();
                        lastChecks[person] = null;
                        check.CreateDbEntry(session);
                        check.CreateCustomerList(session, new[] { person });
                    }
                }
                finally { application.Datalayer.CloseSession(session); }

                application.Modules.CreateModuleDataset(checks, template);
                using (var form = new CheckUpForm { Size = new System.Drawing.Size(1024, 768), KeyPreview = true, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) })
                {
                    var control = new CheckUpControl { Dock = DockStyle.Fill, Customers = customers, Remarks = new Remarks(checks) };
                    control.SetCheckData(checks, lastChecks, DocumentManager.Instance.CreateDocumentHolder());
                    typeof(CheckUpForm).GetProperty("CheckControl", Members).SetValue(form, control);
                    ScreenStart.Call(control, "Reset", template.ToModuleActivationString());
                    form.Show();
                    ScreenStart.Pump(() => false, 1, result.Errors);
                    result.Selected = "groups behind the check: " + ScreenStart.Field<System.Collections.IList>(control, "_usedGroups").Count;

                    // After the check: the module as the template hands it out (in use, its data set for the customer).
                    var module = application.Modules.GetModule("MedicalGCKnie");
                    module.InUse = true;
                    module.DataController.Initialize(customers);
                    var group = application.Modules.GetDisplayGroups("default")[0];
                    var container = ScreenStart.Field<ModuleContainer>(control, "_modules");
                    container.ShowModules(new[] { module }, "default", group, customer, group.DisplayType, new EvmeVio.GUI.Style.Controls.ListBox.CheckUpNavigationInfo(0));
                    ScreenStart.Pump(() => form.Controls.Find("_tbFinding", true).Any(), 10, result.Errors);
                    var finding = form.Controls.Find("_tbFinding", true).FirstOrDefault();
                    result.Shown = finding?.FindForm()?.GetType().Name;
                    if (finding != null)
                    {
                        form.Controls.Find("_rbYes", true).OfType<RadioButton>().First().Checked = true;
                        finding.Text = "Erguss links";
                    }

                    // The screen's save: it writes the shown modules' input, saves the states of the modules in use and the
                    // remark typed for the customer.
                    ScreenStart.Field<Control>(control, "_tbRemarks").Text = "Knie links geschwollen";
                    if (partner != null)
                    {
                        ScreenStart.Call(control, "CustomerSelectionCustomerClicked", customers[1]);
                        form.Controls.Find("_rbYes", true).OfType<RadioButton>().First().Checked = true;
                        form.Controls.Find("_tbFinding", true).First().Text = "Erguss rechts";
                        ScreenStart.Field<Control>(control, "_tbRemarks").Text = "Knie rechts geschwollen";
                    }
                    bool saved = false;
                    ScreenStart.Field<System.ComponentModel.BackgroundWorker>(control, "_saveWorker").RunWorkerCompleted += (sender, args) => saved = true;
                    ScreenStart.Call(control, "_buttonSave_Click", control, EventArgs.Empty);
                    ScreenStart.Pump(() => saved, 20, result.Errors);
                    var stateManager = ScreenStart.Field<object>(application.Modules, "_stateManager");
                    session = application.Datalayer.OpenSession();
                    try
                    {
                        var args = new object[] { null, session, 1, 0, true, module, checks };
                        ScreenStart.Call(stateManager, "TrySaveSingleModule", args);
                        result.Finished = "saved " + args[4];
                    }
                    finally { application.Datalayer.CloseSession(session); }
                    if (print)
                        Print(application, control, module, checks[customer], customer, result);
                    form.ShowClosingQuestion = false;
                    form.Close();

                    // Read back as the module loads a check's data.
                    session = application.Datalayer.OpenSession();
                    try
                    {
                        module.DataController.Initialize(customers);
                        module.DataController.LoadData(session, checks);
                    }
                    finally { application.Datalayer.CloseSession(session); }
                    var remarks = new Remarks(checks);
                    session = application.Datalayer.OpenSession();
                    try { remarks.Load(session, checks); }
                    finally { application.Datalayer.CloseSession(session); }
                    result.Selected += "; remark: " + string.Join("|", customers.Select(c => remarks.GetRemark(0, c)));
                    result.Stored = string.Join("|", customers.Select(c => module.Controller.GetModuleData(c.Internal.InternalId).SelectMany(set => set.DataSet)
                        .Select(stored => (string)stored.GetType().GetField("Data").GetValue(stored)).FirstOrDefault()));
                }
                return result;
            }
            finally
            {
                dialogs.Dispose();
            }
        }

        /// <summary>
        /// The group check screen (a check of its own for each of two customers, as in <see cref="CheckScreen"/>) with input
        /// in the first customer's check: the user closes the window. The question it asks is noted; the user closes it
        /// without answering no. Returns the question's text (Shown) and the window's result (Finished).
        /// </summary>
        public ScreenResult CloseGroupCheckScreen()
        {
            var result = new ScreenResult();
            var application = _application;
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            // The question is owned by the main window's control: a plain user control here, made as StartCheck makes it.
            var owner = typeof(EvmeVioUI).GetField("_appControl", Members);
            var unbuilt = owner.GetValue(EvmeVioUI.Instance);
            try
            {
                var plain = FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl));
                typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(plain, null);
                System.Threading.ThreadExceptionEventHandler standInLoad = (s, e) => { };
                System.Windows.Forms.Application.ThreadException += standInLoad;
                ((Control)plain).CreateControl();
                System.Windows.Forms.Application.ThreadException -= standInLoad;
                owner.SetValue(EvmeVioUI.Instance, plain);
                var customers = new[] { StoreCustomer(application, "Probe"), StoreCustomer(application, "Schulz") };
                var checks = new Dictionary<Customer, Check>();
                int session = application.Datalayer.OpenSession();
                try
                {
                    foreach (var person in customers)
                    {
                        var check = checks[person] = new Check { TemplateID = _template.Id, ModuleActivationString = _template.ToModuleActivationString(), GroupID = string.Empty, CheckDate = DateTime.Today };
                        check.Internal.CheckID = ApplicationHelperTools.CreateId();
                        check.CreateDbEntry(session);
                        check.CreateCustomerList(session, new[] { person });
                    }
                    // The first customer's check holds input, as the screen's save marks it.
                    checks[customers[0]].SetNotEmpty(session);
                }
                finally { application.Datalayer.CloseSession(session); }
                application.Modules.CreateModuleDataset(checks, _template);
                using (var form = new CheckUpForm { Size = new System.Drawing.Size(1024, 768), StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) })
                {
                    var control = new CheckUpControl { Dock = DockStyle.Fill, Customers = customers, Remarks = new Remarks(checks) };
                    control.SetCheckData(checks, customers.ToDictionary(c => c, c => (Check)null), DocumentManager.Instance.CreateDocumentHolder());
                    typeof(CheckUpForm).GetProperty("CheckControl", Members).SetValue(form, control);
                    ScreenStart.Call(control, "Reset", _template.ToModuleActivationString());
                    form.Show();
                    ScreenStart.Pump(() => false, 1, result.Errors);
                    form.Close();
                    result.Finished = form.DialogResult.ToString();
                }
                result.Shown = EvmeVio.Localization.Application.CheckUp_CancelCheckupAndDiscardQuestion;
                return result;
            }
            finally
            {
                owner.SetValue(EvmeVioUI.Instance, unbuilt);
                dialogs.Dispose();
            }
        }

        /// <summary>
        /// The check screen for a customer (as in <see cref="CheckScreen"/>): the user finishes the check, then prints it, while
        /// another program writes to the database, so each save fails; once the database is free she finishes again. The
        /// screen's result and the check's finished flag after the first finish (Shown) and after the last (Finished).
        /// </summary>
        public ScreenResult FinishCheckOnABusyDatabase()
        {
            var result = new ScreenResult();
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                var customer = StoreCustomer(_application, "Besetzt");
                var checks = new Dictionary<Customer, Check>();
                var check = checks[customer] = new Check { TemplateID = _template.Id, ModuleActivationString = _template.ToModuleActivationString(), GroupID = string.Empty, CheckDate = DateTime.Today };
                check.Internal.CheckID = ApplicationHelperTools.CreateId();
                int session = _application.Datalayer.OpenSession();
                try { check.CreateDbEntry(session); check.CreateCustomerList(session, new[] { customer }); }
                finally { _application.Datalayer.CloseSession(session); }
                _application.Modules.CreateModuleDataset(checks, _template);
                using (var form = new CheckUpForm { Size = new System.Drawing.Size(1024, 768), StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) })
                {
                    var control = new CheckUpControl { Dock = DockStyle.Fill, Customers = new[] { customer }, Remarks = new Remarks(checks) };
                    control.SetCheckData(checks, new Dictionary<Customer, Check> { { customer, null } }, DocumentManager.Instance.CreateDocumentHolder());
                    typeof(CheckUpForm).GetProperty("CheckControl", Members).SetValue(form, control);
                    ScreenStart.Call(control, "Reset", _template.ToModuleActivationString());
                    form.Show();
                    ScreenStart.Pump(() => false, 1, result.Errors);
                    var save = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(control, "_saveWorker");
                    var print = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(control, "_printWorker");
                    using (BusyDatabase())
                    {
                        ScreenStart.Call(control, "_buttonFinish_Click", control, EventArgs.Empty);
                        ScreenStart.Pump(() => !save.IsBusy, 90, result.Errors);
                        ScreenStart.Pump(() => false, 1, result.Errors);
                        result.Shown = form.DialogResult + " " + check.IsFinished;
                        ScreenStart.Call(control, "ButtonPrintClick", control, EventArgs.Empty);
                        ScreenStart.Pump(() => !print.IsBusy, 90, result.Errors);
                        ScreenStart.Pump(() => false, 1, result.Errors);
                    }
                    ScreenStart.Call(control, "_buttonFinish_Click", control, EventArgs.Empty);
                    ScreenStart.Pump(() => form.DialogResult != DialogResult.None, 60, result.Errors);
                    result.Finished = form.DialogResult + " " + check.IsFinished;
                }
                return result;
            }
            finally
            {
                dialogs.Dispose();
            }
        }

        /// <summary>
        /// The location form as CreateNewLocationAction makes it: the user names a new location and confirms while another
        /// program writes to the database, so the save fails. The form's finish result (Finished, null while it stays open).
        /// </summary>
        public ScreenResult SaveLocationOnABusyDatabase()
        {
            var result = new ScreenResult();
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                using (var form = new EvmeVio.GUI.Controls.CRMLocations.CRMLocationDataForm())
                using (BusyDatabase())
                {
                    ScreenStart.Field<Control>(form, "_textName").Text = "Filiale Nord";
                    form.ActionFinished += (sender, args) => result.Finished = args.Result.ToString();
                    var save = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(form, "_saveDataWorker");
                    ScreenStart.Call(form, "ButtonOkClick", form, EventArgs.Empty);
                    ScreenStart.Pump(() => !save.IsBusy, 60, result.Errors);
                    ScreenStart.Pump(() => result.Finished != null, 1, result.Errors);
                }
                return result;
            }
            finally
            {
                dialogs.Dispose();
            }
        }

        /// <summary>
        /// The location form as CreateNewLocationAction makes it for a location: the user types a new application id and
        /// token and confirms. The application id stored for the location, and whether the typed token was stored.
        /// </summary>
        public string SaveLocationWithNewCredentials()
        {
            var location = new EvmeVio.Application.CustomerRelationManagement.CRMLocation { DisplayName = "Filiale Süd", ApplicationId = "app-alt" };
            using (ScreenStart.AnswerDialogs(new List<string>()))
            using (var form = new EvmeVio.GUI.Controls.CRMLocations.CRMLocationDataForm(location))
            {
                ScreenStart.Field<Control>(form, "_tbApplicationId").Text = "app-neu";
                ScreenStart.Field<Control>(form, "_tbToken").Text = "geheim";
                var save = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(form, "_saveDataWorker");
                ScreenStart.Call(form, "ButtonOkClick", form, EventArgs.Empty);
                ScreenStart.Pump(() => !save.IsBusy, 60);
            }
            var stored = _application.CRM.GetLocation(location.Id);
            return stored.ApplicationId + " " + (stored.SyncToken == EvmeVio.Application.ApplicationHelperTools.EncodeConnectionString("geheim"));
        }

        /// <summary>
        /// The location form for a location with a stored sync token: the user tests the connection (no sync server
        /// answers here) without touching the token box, and confirms. Whether the stored token is still the one it had.
        /// </summary>
        public bool AuthorizeLocationAndSave()
        {
            string token = EvmeVio.Application.ApplicationHelperTools.EncodeConnectionString("geheim");
            var location = new EvmeVio.Application.CustomerRelationManagement.CRMLocation { DisplayName = "Filiale West", ApplicationId = "app", SyncToken = token };
            using (ScreenStart.AnswerDialogs(new List<string>()))
            using (var form = new EvmeVio.GUI.Controls.CRMLocations.CRMLocationDataForm(location))
            {
                ScreenStart.Call(form, "evmeVioToolbarButtonAuthorize_Click", form, EventArgs.Empty);
                var save = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(form, "_saveDataWorker");
                ScreenStart.Call(form, "ButtonOkClick", form, EventArgs.Empty);
                ScreenStart.Pump(() => !save.IsBusy, 60);
            }
            return _application.CRM.GetLocation(location.Id).SyncToken == token;
        }

        /// <summary>
        /// The location form as CreateNewLocationAction makes it, in a program without customer categories (as the CRM
        /// manager's load leaves them when no default categories ship for the program's language): the user names a new
        /// location and confirms. Whether the location was stored.
        /// </summary>
        public bool SaveLocationWithoutCategories()
        {
            var crm = _application.CRM;
            var categories = crm.GetType().GetField("_categories2", Members);
            var timestamp = crm.GetType().GetField("Timestamp", Members);
            var loaded = categories.GetValue(crm);
            categories.SetValue(crm, new List<EvmeVio.Application.CustomerRelationManagement.CustomerCategory>());
            timestamp.SetValue(crm, DateTime.Now.AddHours(1));
            try
            {
                using (ScreenStart.AnswerDialogs(new List<string>()))
                using (var form = new EvmeVio.GUI.Controls.CRMLocations.CRMLocationDataForm())
                {
                    ScreenStart.Field<Control>(form, "_textName").Text = "Filiale Ost";
                    var save = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(form, "_saveDataWorker");
                    ScreenStart.Call(form, "ButtonOkClick", form, EventArgs.Empty);
                    ScreenStart.Pump(() => !save.IsBusy, 60);
                }
                return crm.GetAvailableCustomerLocations().Any(location => location.DisplayName == "Filiale Ost");
            }
            finally
            {
                categories.SetValue(crm, loaded);
                timestamp.SetValue(crm, DateTime.Now);
            }
        }

        /// <summary>Another program's write to the database, open until disposed: the program's own writes wait for it, then fail.</summary>
        private System.Data.IDbConnection BusyDatabase()
        {
            var other = _application.Datalayer.Connector.OpenNewConnection();
            using (var command = other.CreateCommand())
            {
                command.CommandText = "BEGIN IMMEDIATE";
                command.ExecuteNonQuery();
            }
            return other;
        }

        /// <summary>
        /// The main window's action panel: a screen is pushed (as DoCheckUpAction pushes the shown screen before a check),
        /// the data loading form takes its place, and the pushed screen is popped back. Returns "shown again, disposed".
        /// </summary>
        public string PopPushedScreen()
        {
            using (var window = Host(new EvmeVioActionPanel()))
            {
                var panel = (EvmeVioActionPanel)window.Controls[0];
                var screen = new ActionForm();
                panel.SetActionPanel(screen);
                ScreenStart.Call(panel, "PushActionForm");
                panel.SetActionPanel(new EvmeVio.GUI.Controls.Common.DataLoadingActionForm { Text = "Lade Daten..." });
                ScreenStart.Call(panel, "PopActionForm");
                return (panel.CurrentActionForm == screen) + ", " + screen.IsDisposed;
            }
        }

        /// <summary>
        /// The check screen's print for the current customer (its print worker's job) with the module filled: each document
        /// the print stored for the check, read back as text.
        /// </summary>
        private static void Print(EvmeVioApplication application, CheckUpControl control, IModule module, Check check, Customer customer, ScreenResult result)
        {
            // After the check: the module among the active ones, as its activation puts it there.
            var active = ScreenStart.Field<System.Collections.IDictionary>(ScreenStart.Field<object>(application.Modules, "_factory"), "_activeModules");
            active[module.ID] = module;
            try { result.Finished += "; printed " + (ScreenStart.Call(control, "PrintCurrentCustomer", new Progress(), false) != null); }
            finally { active.Remove(module.ID); }
            int session = application.Datalayer.OpenSession();
            try
            {
                foreach (var document in application.Printing.GetDocumentInfosForCheck(session, check, customer))
                    result.Printed[document.PrintType] = PdfText.Read(application.Printing.LoadPDFData(document.InternalId));
            }
            finally { application.Datalayer.CloseSession(session); }
        }

        /// <summary>
        /// A PDF attached to a customer as the document view's upload stores it (the upload popup's "store"): the customer's
        /// history lists it (the second customer's does not), and the view opens it from the local web service (getPDF:id,
        /// the address its browser is sent to). Returns "listed titles|opened equals file".
        /// </summary>
        public string AttachDocument(string dataFolder)
        {
            var customer = StoreCustomer(_application, "Anhang");
            var other = StoreCustomer(_application, "Ohne");
            string file = Path.Combine(dataFolder, "befund.pdf");
            using (var pdf = new PdfSharp.Pdf.PdfDocument())
            {
                pdf.AddPage();
                pdf.Save(file);
            }
            EvmeVio.Application.SyncServices.TrainingFeedback.TrainingFeedbackService.UploadDocument(file, customer,
                EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.sonstiges, "Befund Dr. Meier", "Studio", Guid.NewGuid().ToString(), true, false, true);
            var listed = customer.GetHistory(true).Concat(other.GetHistory(true)).Where(item => item.Documents != null)
                .SelectMany(item => item.Documents.Select(d => item.TypeId + ":" + d.DocumentTitle));
            var id = customer.GetHistory(true).Single(item => item.TypeId == "Other").Documents[0].DocumentId;
            using (var client = new System.Net.WebClient())
            {
                byte[] opened = client.DownloadData("http://127.0.0.1:" + _application.HttpService.Port + "/getPDF:" + id);
                return string.Join(",", listed) + "|" + opened.SequenceEqual(File.ReadAllBytes(file));
            }
        }

        /// <summary>
        /// The group statistic of two customers as CreateGroupStatisticsAction asks for it, as a PDF file; its text. The body
        /// data module (EvmeVio.Modules.RequiredModules, loaded by the start with the modules/ it finds) holds a finished check's BMI for each.
        /// </summary>
        public string Statistic(string dataFolder)
        {
            var group = new Group { Name = "Rücken", IsTemporary = true };
            foreach (var bmi in new[] { 22.5, 24.5 })
            {
                var customer = StoreCustomer(_application, "Statistik");
                var check = new Check { TemplateID = _template.Id, GroupID = string.Empty, CheckDate = DateTime.Today };
                check.Internal.CheckID = ApplicationHelperTools.CreateId();
                int session = _application.Datalayer.OpenSession();
                try
                {
                    check.CreateDbEntry(session);
                    check.CreateCustomerList(session, new[] { customer });
                    check.SetFinished(session);
                    new Modules.RequiredModules.Koerperdaten.ModuleData { CheckId = check.Internal.CheckID, CustomerId = customer.Internal.InternalId, BMI = bmi }.SaveData(session);
                }
                finally { _application.Datalayer.CloseSession(session); }
                group.Customers.Add(customer);
            }
            string file = Path.Combine(dataFolder, "statistik.pdf");
            _application.Statistics.CreateGroupCheckStatistics(new Progress(), group, DateTime.Today.AddYears(-1), DateTime.Today,
                EvmeVio.Application.Statistics.GenderFilterType.None, file, EvmeVio.Application.Statistics.StatisticsFileType.Pdf);
            return PdfText.Read(File.ReadAllBytes(file));
        }

        private class Progress : IEvmeVioProgressCallback
        {
            public void Begin(int maxSteps, object userstate) { }
            public void End() { }
            public void NextStep(object userstate) { }
        }
    }
}

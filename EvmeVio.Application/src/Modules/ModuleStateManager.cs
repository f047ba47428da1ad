/*
 * Runs per-module state operations over the module sets supplied by the factory: import from XML,
 * save to and load from the database, delete, in-memory reset, and building print XML. Save and
 * load open one data-layer session. They run each module's data controller in turn, then remarks,
 * then documents, and close the session in a finally block. Progress goes to an optional callback,
 * whose step total is the module count plus extra steps for remarks and documents. A failing
 * module is logged or warned about and clears the overall result, and the loop moves on. The
 * exception is delete, which stops at the first exception. Printing asks the structure manager for
 * a print template that picks and orders modules and custom print definitions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using log4net;

using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;

namespace EvmeVio.Application.Modules
{
	internal class ModuleStateManager
	{
		/// <summary>
		/// Source of database sessions; only save and load open and close one here.
		/// </summary>
		private readonly IDataLayer _datalayer;
		private readonly ModuleFactory _factory;
		/// <summary>
		/// Used only to look up print templates by name, with its fallback to "default".
		/// </summary>
		private readonly ModuleStructureManager _structure;

		private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleStateManager));

		#region Construction and initialization

		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleStateManager"/> class.
		/// </summary>

		internal ModuleStateManager(ModuleStructureManager structure, ModuleFactory factory, IDataLayer datalayer)
		{
			_factory = factory;
			_datalayer = datalayer;
			_structure = structure;
		}

		#endregion

		#region Xml-Im/Export

		/// <summary>
		/// Fills the module states regarding a certain customer from the given xml state 
		/// representation
		/// </summary>
		/// <param name="session">Sessionnr in database</param>
		/// <param name="interfaceId">ID of the current interface</param>
		/// <param name="customer">actual customer in currect localization which is customized</param>
		/// <param name="check"></param>
		/// <param name="data">Xml data file with the customers appropriate data</param>
		/// <returns>True if no data errors were precounted</returns>
		public bool ImportDataFromXml(IEvmeVioProgressCallback callback, int session, string interfaceId, Customer customer, Check check,XmlNode data)
		{
			bool ok = true;

			IModule[] modules = _factory.GetInstalledModules();
			// One extra step covers the remark import after the modules. With 4 installed modules
			// the total is 5: steps 1–4 are modules and step 5 is remarks.
			int moduleCount = modules.Length + 1;
			int step = 0;

			if (callback != null)
			{
				callback.Begin(moduleCount, GlobalizationManager.Instance.GetString(GetType(), "importState_begin", new object[] { step, moduleCount }));
			}
			
			foreach (IModule module in modules)
			{
				try
				{
					step++;
					if (callback != null)
					{
						callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "importState_step", new object[] { step, moduleCount, module.Info.DisplayName }));
					}
					// A false return and an exception both clear ok, but either way the loop goes
					// on to the next installed module.
					bool result = module.Controller.ImportFromXml(session, interfaceId, customer, check, data);
					if (!result)
					{
						if (Logger.IsWarnEnabled)
						{
							Logger.Warn("ImportDataFromXml in module " + module.ID + " has failed");
						}
						EvmeVioApplication.Warn(300404, "modulemanager", module.ID);
					}
					// Once any module fails, ok stays false for the rest of the loop.
					ok = ok && result;
				}
				catch (Exception ex)
				{
					if (Logger.IsErrorEnabled)
					{ Logger.Error("Import Module State failed because of an error", ex); }
					EvmeVioApplication.Warn(300404, "modulemanager", ex, module.ID);
					ok = false;
				}
			}

			// Import Remarks
			step++;
			if (callback != null)
			{
				callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "importRemarks_step", new object[] { step, moduleCount }));
			}
			// The remarks object covers only this customer/check pair. Index 0 takes the customer
			// remark and index 1 the trainer remark, each read from a text node under a module
			// element with a fixed id. A missing node leaves that remark unset. Remark work runs
			// outside the per-module try, so an exception here reaches the caller.
			Remarks remarks = new Remarks(new Dictionary<Customer, Check> { { customer, check } });
			var nKundenBemerkung = data.SelectSingleNode("module[@id='KundenBemerkungen']/data/ModuleData/KundenBemerkung/text()");
			if (nKundenBemerkung != null)
			{
				remarks.SetRemark(0, customer, nKundenBemerkung.Value);
			}
			var nTrainerBemerkung = data.SelectSingleNode("module[@id='TrainerBemerkungen']/data/ModuleData/TrainerBemerkung/text()");
			if (nTrainerBemerkung != null)
			{
				remarks.SetRemark(1, customer, nTrainerBemerkung.Value);
			}
			remarks.Save(session, new Dictionary<Customer, Check> { { customer, check } });

			if (callback != null)
			{
				callback.End();
			}
			if (ok)
			{
				if (Logger.IsInfoEnabled)
				{
					Logger.Info("Module state " + check.Internal.CheckID + " has successfully been imported");
				}
			}
			return ok;
		}

		#endregion

		#region Save Module States

		/// <summary>
		/// Creates a new module state for
		/// </summary>
		/// <param name="checks">Checks with data out of the modules</param>
		/// <param name="callback"></param>
		/// <param name="remarks"></param>
		/// <param name="documentHolder"></param>
		/// <returns>True if no errors were occured</returns>
		internal bool SaveModuleStates(
			Dictionary<Customer, Check> checks, IEvmeVioProgressCallback callback
			,Remarks remarks, IDocumentHolder documentHolder)
		{
			
			bool ok = true;
			IModule[] modules = _factory.GetUsedModules();

			// The total counts modules plus one, while remarks and documents each report a step.
			// With 3 used modules the total is 4: modules report 1–3, remarks report 3, step
			// becomes 4, and documents report 4 of 4.
			int moduleCount = modules.Length + 1;
			int step = 0;

			if (callback != null)
			{
				callback.Begin(moduleCount, GlobalizationManager.Instance.GetString(GetType(), "saveState_begin", new object[] { step, moduleCount }));
			}

			// -1 marks "no session", so the finally block closes only a session that OpenSession
			// actually returned.
			int session = -1;
			try
			{
				session = _datalayer.OpenSession();
				
				// The helper returns the advanced step counter and clears ok through the ref
				// parameter.
				step = SaveModuleStates(callback, session, moduleCount, modules, step, ref ok, checks);

				if (callback != null)
				{
					callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "saveRemarks_step", new object[] { step, moduleCount }));
				}
				step++;
				// Remarks and documents are saved in the same session after every module. They are
				// not wrapped in a try, so an exception propagates once the finally block has
				// closed the session.
				remarks.Save(session, checks);

				if (callback != null)
				{
					callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "saveDocuments_step", new object[] { step, moduleCount }));
				}
				documentHolder.SaveDocuments(session, checks);

				if (callback != null)
				{
					callback.End();
				}
				if (ok)
				{
					if (Logger.IsInfoEnabled)
					{
						Logger.Info("Module states have successfully been saved");
					}
				}
			}
			finally
			{
				if (session != -1)
				{
					_datalayer.CloseSession(session);
				}
			}
			return ok;

		}

		/// <summary>
		/// Wraps each module's save in a retry loop driven by the caught exception. A message
		/// containing "no such table" or "doesn't exist", case-insensitively, shows one warning and
		/// gives up on that module. "refused" or "denied" does the same, adding the message and
		/// inner exception. Any other exception is logged and the user is asked whether to retry.
		/// OK repeats the same module; anything else shows the details and moves on. The break
		/// statements leave only the do-while, so the foreach continues with the next module.
		/// </summary>
		private int SaveModuleStates(IEvmeVioProgressCallback callback, int session, int moduleCount, IEnumerable<IModule> modules, int step, ref bool ok, Dictionary<Customer, Check> checks)
		{ 
			foreach (IModule module in modules)
			{
				Exception repeat = null;
				do
				{
					try
					{
						step = TrySaveSingleModule(callback, session, moduleCount, step, ref ok, module, checks);
						// Clearing the exception ends the do-while after a successful attempt.
						repeat = null;
					}
					catch (Exception dbE)
					{
						repeat = dbE;
						if (dbE.Message?.ToLower()?.Contains("no such table") == true || dbE.Message?.ToLower()?.Contains("doesn't exist") == true)
						{
							ApplicationHelperTools.ShowWarning(
								string.Format(Localization.SystemStrings.SaveModuleFailed_NoSuchTable, module.Info.DisplayName)
								, Localization.SystemStrings.SaveModuleFailed_NoSuchTableInfo);
							ok = false;
							break;
						}
						if (dbE.Message?.ToLower()?.Contains("refused") == true || dbE.Message?.ToLower()?.Contains("denied") == true)
						{
							ApplicationHelperTools.ShowWarning(
								string.Format(Localization.SystemStrings.SaveModuleFailed_Refused, module.Info.DisplayName)
								, string.Format(Localization.SystemStrings.SaveModuleFailed_RefusedInfo, dbE.Message + "\r\n" + dbE.InnerException));
							ok = false;
							break;
						}
						Logger.Error("SaveModuleState failed for " + module.Info.DisplayName + ": ", dbE);
						// ok is cleared before the question, so a retry that later succeeds still
						// leaves the overall result false.
						ok = false;

						// Each retry calls TrySaveSingleModule again, which advances step again.
						// Two attempts on one module therefore move the counter by 2.
						if (ApplicationHelperTools.ShowQuestion(
							string.Format(Localization.SystemStrings.SaveModuleFailed_Retry, module.Info.DisplayName)
							, string.Format(Localization.SystemStrings.SaveModuleFailed_Retry, dbE)) != DialogResult.OK)
						{
							Logger.Error("SaveModuleState cancelled by user.");
							ApplicationHelperTools.ShowWarning(Localization.SystemStrings.SaveModuleFailed_Confirm
								, string.Format(Localization.SystemStrings.SaveModuleFailed_ConfirmInfo, dbE, dbE.InnerException, dbE.StackTrace), true, true);
							ok = false;
							break;
						}
					}

				} while (repeat != null);
			}
			return step;
		}

		private int TrySaveSingleModule(IEvmeVioProgressCallback callback, int session, int moduleCount, int step, ref bool ok, IModule module, Dictionary<Customer, Check> checks)
		{ 
			// The step is advanced before the controller call, so a module that throws has still
			// used up a step.
			step++;
			if (callback != null)
			{
				callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "saveState_step", new object[] { step, moduleCount, module.Info.DisplayName }));
			}
			// A false from UpdateDatabaseEntry is logged and marks the save as failed, and the
			// save moves on to the next module.
			if (!module.DataController.UpdateDatabaseEntry(session, checks))
			{
				Logger.Error("SaveModuleState in module " + module.ID + " has failed");
				ok = false;
			}
			return step;
		}

		#endregion

		#region Delete Module States

		/// <summary>
		/// Cleares the module states regarding certain check
		/// </summary>
		/// <param name="session">Sessionnr in database</param>
		/// <param name="check"></param>
		/// <returns></returns>
		internal bool DeleteModuleStatesForCheck(int session, Check check)
		{
			bool ok = true;
			// Stored documents for the check are removed first through a fresh holder, before any
			// module deletes its entries.
			IDocumentHolder docHolder = DocumentManager.Instance.CreateDocumentHolder();
			docHolder.DeleteDocuments(session, check.Internal.CheckID);
			docHolder.Dispose();
			foreach (IModule module in _factory.GetActiveModules())
			{
				try
				{
					// ok is threaded through the helper, which only ever sets it to false.
					ok = TryDeleteSingleModuleData(session, check, ok, module);
				}
				catch (Exception ex)
				{
					if (Logger.IsErrorEnabled)
					{ Logger.Error("DeleteModuleStateForCheck failed because of an error", ex); }
					EvmeVioApplication.Warn(300402, "modulemanager", ex, module.ID);
					// An exception aborts the whole delete, so modules after this one are not
					// processed.
					return false;
				}
			}
			
			return ok;
		}

		private static bool TryDeleteSingleModuleData(int session, Check check, bool ok, IModule module)
		{
			if (!module.DataController.DeleteDatabaseEntriesForCheck(session, check))
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("DeleteModuleStateForCheck in module " + module.ID + " has failed");
				}
				EvmeVioApplication.Warn(300402, "modulemanager", module.ID);
				ok = false;
			}
			return ok;
		}

		#endregion

		#region Load Module States

		/// <summary>
		/// Fills customers and emplys with data from the database
		/// </summary>
		/// <param name="checks">Checks with customer/check infos</param>
		/// <param name="callback"></param>
		/// <param name="remarks"></param>
		/// <param name="documentHolder"></param>
		/// <returns>True if no errors were occured</returns>
		internal bool LoadModuleStates(
			Dictionary<Customer, Check> checks, IEvmeVioProgressCallback callback,
			Remarks remarks, IDocumentHolder documentHolder)
		{
			bool ok = true;
			IModule[] modules = _factory.GetUsedModules();

			// Two extra steps: remarks and documents. With 3 used modules the total is 5: modules
			// report 1–3, and remarks and documents both report step 4, because step is not
			// advanced between them.
			int moduleCount = modules.Length + 2;
			int step = 0;

			if (callback != null)
			{
				callback.Begin(moduleCount, GlobalizationManager.Instance.GetString(GetType(), "loadState_begin", new object[] { step, moduleCount }));
			}

			int session = -1;
			try
			{
				session = _datalayer.OpenSession();
				foreach (IModule module in modules)
				{

					try
					{
						// Only exceptions clear ok here. A false from LoadData inside the helper
						// produces a warning but leaves the result true.
						step = TryLoadSingleModuleData(checks, callback, session, module, step, moduleCount);
					}
					catch (Exception ex)
					{
						if (Logger.IsErrorEnabled)
						{ Logger.Error("Load Module State failed because of an error", ex); }

						EvmeVioApplication.Warn(300402, "modulemanager", ex, module.ID);
						ok = false;
					}
				}
				step++;
				if (callback != null)
				{
					callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "loadRemarks_step", new object[] { step, moduleCount }));
				}
				remarks.Load(session, checks);

				if (callback != null)
				{
					callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "loadDocuments_step", new object[] { step, moduleCount }));
				}
				documentHolder.LoadDocuments(session, checks);

				if (callback != null)
				{
					callback.End();
				}

				if (ok)
				{
					if (Logger.IsInfoEnabled)
					{
						Logger.Debug("Module states have been successfully been loaded");
					}
				}
			}
			finally
			{
				if (session != -1)
				{
					_datalayer.CloseSession(session);
				}
			}
			return ok;
		}

		private int TryLoadSingleModuleData(Dictionary<Customer, Check> checks, IEvmeVioProgressCallback callback, int session, IModule module, int step, int moduleCount)
		{
			step++;
			if (callback != null)
			{
				callback.NextStep(GlobalizationManager.Instance.GetString(GetType(), "loadState_step", new object[] { step, moduleCount, module.Info.DisplayName }));
			}
			if (!module.DataController.LoadData(session, checks))
			{ 
			if (Logger.IsWarnEnabled)
			{
				Logger.Warn("LoadModuleState in module " + module.ID + " has failed");
			}
			
			EvmeVioApplication.Warn(300402, "modulemanager", module.ID);
			}
			return step;
		}

		#endregion

		#region Reset

		/// <summary>
		/// Returns all modules to their status right after recreation.
		/// Don't support undo-/Redo-Actions!
		/// </summary>
		/// <returns></returns>
		internal bool ResetModuleStates()
		{
			bool ok = true;
			// Reset works on the active modules with no try/catch, so an exception from a
			// controller reaches the caller. False results are warned about and combined into ok.
			foreach (IModule module in _factory.GetActiveModules())
			{
				bool result = module.Controller.Reset();
				if (!result)
				{
					if (Logger.IsWarnEnabled)
					{
						Logger.Warn("ClearModuleState in module " + module.ID + " has failed");
					}
					EvmeVioApplication.Warn(300402, "modulemanager", module.ID);
				}
				ok = ok && result;
			}
			if (ok)
			{
				if (Logger.IsInfoEnabled)
				{
					Logger.Info("Modules have successfully been resetted");
				}
			}
			return ok;
		}

		#endregion

		#region Print Stuff

		

		/// <summary>
		/// Creates an Anamnesis-Fragebogen printable representation for the module state
		/// </summary>
		///<param name="customer"></param>;
		/// <param name="template">Defines which modules are enabled</param>
		///<param name="doc">Xml data document for printing</param>
		///<param name="images"></param>
		///<param name="customDefinitions"></param>
		///<returns> A single node with modules data</returns>
		// ReSharper disable once UnusedParameter.Global
		public XmlNode GetAnamnesisModuleStateAsXml(Customer customer, ModuleActivationTemplate template, XmlDocument doc, Dictionary<string, Image> images, Dictionary<string, ICustomPrintDefinition> customDefinitions)
		{
			XmlElement modules = doc.CreateElement("modules");
			
			return modules;
		}
		
		/// <param name="customer"></param>
		/// <param name="printStructure"></param>
		///<param name="doc">Xml data document for printing</param>
		///<param name="images"></param>
		///<param name="customDefinitions"></param>
		///<returns> A single node with modules data</returns>
		public XmlNode GetModuleStateAsXml(Customer customer, string printStructure, XmlDocument doc, Dictionary<string, Image> images, Dictionary<string, ICustomPrintDefinition> customDefinitions)
		{
			// The element belongs to doc but is not attached; the caller inserts the returned
			// node.
			XmlElement modules = doc.CreateElement("modules");
			// Falls back to the "default" template, so null means neither the named template nor a
			// default exists.
			PrintStructureTemplate template = _structure.GetPrintTemplate(printStructure);
			if (template == null)
			{
				// With no template, every used module prints in factory order. A null node is
				// skipped, and an exception is logged and skipped per module.
				foreach (IModule module in _factory.GetUsedModules())
				{
					try
					{
						XmlNode node = module.PrintController.CreatePrintNode(doc, customer.Internal.InternalId, images);
						if (node != null)
						{
							modules.AppendChild(node);
						}
					}
					catch (Exception e)
					{
						Logger.Error(e);
					}
				}
				return modules;
			}
			// From here the template's element order decides the output order. There is no
			// try/catch on this path, so a failing print controller ends the method with an
			// exception.
			var usedModules = _factory.GetUsedModules();
			if (template.Elements != null)
			{
				foreach (var item in template.Elements)
				{
					// Prints the first used module whose ID matches; a module that is not in use
					// produces nothing.
					if (item is ModuleElement)
					{
						foreach (IModule module in usedModules)
						{
							if (module.ID != item.Id)
							{
								continue;
							}
							XmlNode node = module.PrintController.CreatePrintNode(doc, customer.Internal.InternalId, images);
							if (node != null)
							{
								modules.AppendChild(node);
							}
							break;
						}
					}
					else if (item is UserModuleElement)
					{

						// Every path in this body ends in break, so the user-defined node is built
						// at most once. It is never built when no module is in use, and the loop
						// variable itself is never read.
						foreach (IModule module in usedModules)
						{
							if (item.Id == "UserDefinedModules")
							{
								// An unresolvable type name gives null and skips this element.
								Type t = Type.GetType(((UserModuleElement)item).CustomType);
								if (t == null)
								{
									break;
								}
								ICustomPrintDefinition def = t.TryCreateInstance() as ICustomPrintDefinition;
								if (def == null)
								{
									break;
								}
								def.Initialize(((UserModuleElement)item).Config);
								// Definitions are keyed by element id. The first one registered is
								// kept, and later ones with the same id still print but are not
								// stored.
								if (!customDefinitions.ContainsKey(item.Id))
								{
									customDefinitions.Add(item.Id, def);
								}
								XmlNode node = def.CreatePrintNode(doc, customer.Internal.InternalId, images);
								if (node == null)
								{
									break;
								}
								modules.AppendChild(node);
								break;
							}

						}
					}
					else if (item is CustomElement)
					{
						// Unlike user modules, custom elements print regardless of which modules
						// are in use, and an unusable type skips to the next element.
						Type t = Type.GetType(((CustomElement)item).CustomType);
						if (t == null)
						{
							continue;
						}
						ICustomPrintDefinition def = t.TryCreateInstance() as ICustomPrintDefinition;
						if (def == null)
						{
							continue;
						}
						def.Initialize(((CustomElement)item).Config);
						if (!customDefinitions.ContainsKey(item.Id))
						{
							customDefinitions.Add(item.Id, def);
						}
						XmlNode node = def.CreatePrintNode(doc, customer.Internal.InternalId, images);
						if (node != null)
						{
							modules.AppendChild(node);
						}
					}
				}
			}
			return modules;
		}

		#endregion
	}
}

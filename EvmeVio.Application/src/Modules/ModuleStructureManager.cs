using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using log4net;

using EvmeVio.Application.Printing;

namespace EvmeVio.Application.Modules
{
	/// <summary>
	/// Handles the module structuring for processed interface after loading configuration or if
	/// created.
	/// </summary>
	internal class ModuleStructureManager
	{

		/// <summary>
		/// Logger instance
		/// </summary>
		private static readonly ILog _logger = LogManager.GetLogger(typeof(ModuleStructureManager));

		/// <summary>
		/// Contains the original configuration.
		/// </summary>
		private readonly ModuleStructureConfiguration _config;

		/// <summary>
		/// Contains the print structures loaded.
		/// </summary>
		private readonly Dictionary<string, PrintStructureTemplate> _printStructures = new Dictionary<string, PrintStructureTemplate>();

		/// <summary>
		/// Contains all loaded structures.
		/// </summary>
		private readonly Dictionary<string, ModuleStructure> _structures = new Dictionary<string, ModuleStructure>();

		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleStructureManager"/> class.
		/// </summary>
		/// <param name="config">Structure configuration.</param>
		internal ModuleStructureManager(ModuleStructureConfiguration config)
		{
			// The constructor loads every configured structure file up front. A file that fails to
			// read throws ModuleManagerException out of the constructor.
			_config = config;
			Initialize();
		}

		internal ModuleStructure[] GetAvailableDisplayStructures()
		{
			List<ModuleStructure> res = new List<ModuleStructure>();
			// Results keep the configuration order. Entries whose file was missing or not loaded
			// are skipped.
			foreach (var structureConfigutation in _config.DisplayStructure ?? new DisplayStructureConfigutation[0]) // null when modules.config lists none (XmlSerializer)
			{
				if (_structures.ContainsKey(structureConfigutation.Id))
				{
					res.Add(_structures[structureConfigutation.Id]);
				}
			}
			return res.ToArray();
		}
		
		/// <summary>
		/// Loads all configured structure files.
		/// </summary>
		private void Initialize()
		{
			if (_config.DisplayStructure != null)
			{
				foreach (DisplayStructureConfigutation structure in _config.DisplayStructure)
				{
					try
					{
						string path = ApplicationHelperTools.ProcessPath(structure.DisplayStructure);
						// A missing display structure file is skipped silently. A print structure
						// file that is missing throws instead, because it is opened without such a
						// check.
						if (File.Exists(path))
						{
							using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
							{
								ModuleStructure def = ModuleStructure.FromStream(stream);
								def.Id = structure.Id;
								// A duplicate structure ID throws from Add, and the catch turns
								// that into ModuleManagerException.
								_structures.Add(structure.Id, def);
							}
						}
					}
					catch (Exception ex)
					{
						if (_logger.IsErrorEnabled)
						{
							_logger.Error(ex);
						}
						throw new ModuleManagerException(300501, new object[] { ex.Message });
					}
				}
			}
			if (_config.PrintStructure != null)
			{
				foreach (PrintStructureConfiguration structure in _config.PrintStructure)
				{
					try
					{
						using (FileStream stream = new FileStream(ApplicationHelperTools.ProcessPath(structure.PrintStructure), FileMode.Open, FileAccess.Read))
						{
							_printStructures.Add(structure.Id, PrintStructureTemplate.FromStream(stream));
						}
					}
					catch (Exception ex)
					{
						if (_logger.IsErrorEnabled)
						{
							_logger.Error(ex);
						}
						throw new ModuleManagerException(300501, new object[] { ex.Message });
					}
				}
			}
		}

		/// <summary>
		/// Gets the print structure for a given id.
		/// </summary>
		/// <param name="id">Id.</param>
		/// <returns></returns>
		internal PrintStructureTemplate GetPrintTemplate(string id)
		{
			// An unknown id falls back to "default". When neither exists the caller prints all
			// used modules.
			if (_printStructures.ContainsKey(id))
			{
				return _printStructures[id];
			}
			if (_printStructures.ContainsKey("default"))
			{
				return _printStructures["default"];
			}
			return null;
		}
		

		/// <summary>
		/// Gets the groups defined for a certaian configured structure.
		/// </summary>
		/// <param name="id">Structure id.</param>
		/// <returns></returns>
		public ModuleGroup[] GetDisplayGroups(string id)
		{ 
			
			if (_structures.ContainsKey(id))
			{
				ModuleStructure structure = _structures[id];
				if (structure.Groups == null)
				{
					return new ModuleGroup[0];
				}
				// Each array slot is filled in place, which relies on ModuleGroup being a value
				// type. If it were a class, the slots would be null here.
				ModuleGroup[] res = new ModuleGroup[structure.Groups.Length];
				for (int i = 0; i < res.Length; i++)
				{
					res[i].DisplayName = structure.Groups[i].DisplayName;
					res[i].Id = structure.Groups[i].Id;
					res[i].DisplayType = structure.Groups[i].DisplayType;
				}
				return res;
		 }
			if (id == "default")
			{
				return new ModuleGroup[0];
			}
			// An unknown id resolves to the "default" structure. The id == "default" check above
			// stops this from recursing forever when no default is loaded.
			return GetDisplayGroups("default");
	 }

		/// <summary>
		/// Gets the structure setting for a given group within the structure.
		/// </summary>
		/// <param name="id">Structure id.</param>
		/// <param name="group">Group object to load settings for.</param>
		/// <returns></returns>
		private ModuleStructureGroup GetStructureGroup(string id, ModuleGroup group)
		{
			ModuleStructureGroup str = null;
			ModuleStructure struc = null;
			if (_structures.ContainsKey(id))
			{
				struc = _structures[id];
	 }
			else
			{
				// Unlike GetDisplayGroups, the indexer throws KeyNotFoundException when neither
				// the id nor "default" is loaded.
				struc = _structures["default"];
	 }
			if (struc == null)
			{
				return null;
	 }
			foreach (ModuleStructureGroup structureGroup in struc.Groups)
			{
				if (structureGroup.Id == group.Id)
				{
					str = structureGroup;
					break;
	 }
 }
			return str;
 }

		/// <summary>
		/// Gets the groups defined for a certaian configured structure.
		/// </summary>
		/// <param name="id">Structure id.</param>
		/// <param name="group">Group object to load settings for.</param>
		/// <returns></returns>
		public ModuleStructureEntry[] GetStructureInfoForGroup(string id, ModuleGroup group)
		{
			ModuleStructureGroup structureGroup = GetStructureGroup(id, group);
			if (structureGroup == null || structureGroup.Modules == null || structureGroup.Modules.Length == 0)
			{ 
				return new ModuleStructureEntry[0];
			}
			return structureGroup.Modules;
 }

		/// <summary>
		/// Gets the modules to display for a structure id.
		/// </summary>
		/// <param name="group">Group to return the module for</param>
		/// <param name="id">Id of the structure.</param>
		/// <param name="usedModules">Previously activated modules.</param>
		/// <returns></returns>
		public IModule[] GetDisplayModulesForGroup(string id, ModuleGroup group, IModule[] usedModules)
		{
			// GetStructureGroup returns null when no group has a matching ID, and this method
			// dereferences the result without a check.
			ModuleStructureGroup structureGroup = GetStructureGroup(id, group);
			List<IModule> res = new List<IModule>();
			foreach (ModuleStructureEntry structureEntry in new List<ModuleStructureEntry>(structureGroup.Modules ?? new ModuleStructureEntry[0]))
			{
				foreach (IModule module in usedModules)
				{
					if (module.ID == structureEntry.ModuleId && !module.AvoidUse)
					{
						// An explicitly set Sort (anything other than -1) takes precedence over
						// the structure's sort value.
						if (structureGroup.Sortable && module.Controller.Sort == -1)
						{
							module.Controller.Sort = structureEntry.Sort;
		 }
						res.Add(module);
					}
	 }
 }
			if (structureGroup.AllowUserDefinedModules)
			{
				// User-defined modules are added only when their preferred group matches and they
				// are not already listed, so there are no duplicates.
				var usersDefinedModules = usedModules.Where(m => m.Info.UserDefined);
				foreach (IModule module in usersDefinedModules)
				{
					if (module.Info.PreferredStructureGroup == group.Id && !res.Contains(module))
					{
						res.Add(module);
					}
				}
	 }
			if (structureGroup.Sortable)
            {
				// List.Sort is not stable, so modules with equal Sort values may come out in any
				// order.
				res.Sort(SortModules);
			}
			return res.ToArray();
		}

		/// <summary>
		/// Provides sorting for given modules.
		/// </summary>
		/// <param name="entry1">First module.</param>
		/// <param name="entry2">Second module.</param>
		/// <returns></returns>
		private int SortModules(IModule entry1, IModule entry2)
		{
			return entry1.Controller.Sort.CompareTo(entry2.Controller.Sort);
		}

		/// <summary>
		/// Creates an empty printable template for the given structure and activated module setting.
		/// </summary>
		/// <param name="template">Module activation template to create a printable sheet for</param>
		/// <param name="showhHelp"></param>
		/// <returns></returns>
		internal string PrintEmptyTemplate(ModuleActivationTemplate template, bool showhHelp)
		{
			IEnumerable<string> filesToPrint = GetDocuments(template, showhHelp);
			PdfSharp.Pdf.PdfDocument printDoc = new PdfSharp.Pdf.PdfDocument();

			foreach (string docFileName in filesToPrint)
			{
				PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(docFileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
				int pagecount = doc.PageCount;
				for (int i = 0; i < pagecount; i++)
				{
					PdfSharp.Pdf.PdfPage page = doc.Pages[i];
					page = printDoc.AddPage(page);
				}
			}

			// Returns null when no sheet file exists for any active module, and then no file is
			// written.
			if (printDoc.PageCount == 0)
			{
				return null;
			}

			string path = ApplicationHelperTools.ProcessPath(@"$USER_CONFIG_PATH\sheets");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			// The output is named after the template, so printing the same template again
			// overwrites its earlier PDF.
			path = path + @"\" + template.DisplayName + ".pdf";
			printDoc.Save(path);
			return path;
		}

		/// <summary>
		/// Returns the help documents available for the delivered structure and the help parameter.
		/// </summary>
		/// <param name="template"></param>
		/// <param name="showhHelp"></param>
		/// <returns></returns>
		private IEnumerable<string> GetDocuments(ModuleActivationTemplate template, bool showhHelp)
		{
			List<string> res = new List<string>();
			foreach (ModuleGroup group in GetDisplayGroups(template.DisplayStructure))
			{
				ModuleStructureGroup structureGroup = GetStructureGroup(template.DisplayStructure, group);
				if (structureGroup == null || structureGroup.Modules == null)
				{
					continue;
				}
				foreach (ModuleStructureEntry module in structureGroup.Modules)
				{
					ModuleStructureEntry module1 = module;
					// A sheet is added once for each active template entry with this module ID,
					// and only if the file exists. The file name gets a "_help" suffix when help
					// is requested.
					res.AddRange(template.Modules
						// ReSharper disable once AccessToForEachVariableInClosure
						.Where(moduleProperties => module1.ModuleId == moduleProperties.Id)
						.Where(moduleProperties => moduleProperties.Active)
						.Select(moduleProperties => ApplicationHelperTools.ProcessPath(@"$APPLICATION_PATH\modules\$LANGUAGE\sheets\" + module.ModuleId + (showhHelp ? "_help" : "") + ".pdf"))
						.Where(fileName => File.Exists(fileName)));
				}
			}
			return res;
		}
	}
}

/*
 * Pairs a module description file with the content configuration parsed from it, for editing a
 * user-defined module. The parameterless constructor creates a new module: it gets a default name,
 * an empty description, a new GUID as Id, a fixed factory type, the current user's name as author
 * (or a fallback text) and version 1. The other constructor parses the `Configuration` text of an
 * existing file. `Content` is edited separately, and `GetUpdatedDescriptionFile` serializes it
 * back into the same file object.
 */
namespace EvmeVio.GUI.Controls.Configuration.UserDefinedModules
{
	using Application;
	using Application.Modules;
	using EvmeVio.Localization;
	using System;

	public class ModuleConfigurationObject
	{
		public UserModuleContentConfiguration Content { get; private set; }

		public ModuleDescriptionFile DescriptionFile { get; private set; }

		public ModuleConfigurationObject()
		{
			// `Content` has to exist before the file is built, because the file's info and
			// configuration are taken from it.
			Content = new UserModuleContentConfiguration
			{
				UIConfiguration = new ModuleUIConfiguration
				{
					Description = string.Empty,
					Name = EvmeVio.Localization.Application.UserDefinedModule_ConfigNameDefault
				}
			};

			ModuleDescriptionFile descriptionFile = new ModuleDescriptionFile()
			{
				Id = Guid.NewGuid().ToString(),
				Factory = new ModuleDescriptionFactoryConfig()
				{
					Type = "EvmeVio.Modules.OptionalModules.SimpleTest.Module, EvmeVio.Modules.OptionalModules",
					DataObjectTypes = new string[] { "EvmeVio.Modules.OptionalModules.SimpleTest.ModuleData, EvmeVio.Modules.OptionalModules" }
				},
				Info = new ModuleInfo()
				{
					Author = (EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name ?? Common.UnknownDashed),
					Changed = DateTime.Now,
					Description = Content.UIConfiguration.Description,
					DisplayName = Content.UIConfiguration.Name,
					Version = 1,
					UserDefined = true
				},
				Configuration = Content.ToXml()
			};

			DescriptionFile = descriptionFile;
		}

		public ModuleConfigurationObject(ModuleDescriptionFile file)
		{
			DescriptionFile = file;
			Content = UserModuleContentConfiguration.CreateConfiguration(file.Configuration);
		}

		/// <summary>
		/// Only `Configuration` is refreshed here; the display name and description in `Info` keep
		/// the values they were given when the file was created. The returned object is the same
		/// instance held in `DescriptionFile`.
		/// </summary>
		public ModuleDescriptionFile GetUpdatedDescriptionFile()
		{
			DescriptionFile.Configuration = Content.ToXml();
			return DescriptionFile;
		}
	}
}

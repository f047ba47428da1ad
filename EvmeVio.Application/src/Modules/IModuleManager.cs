using System.Collections.Generic;
using System.Xml;
using System.Drawing;

using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Printing;


namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// Manages module instances per check and their saving, loading, display and printing.
    /// </summary>
    public interface IModuleManager : IModuleAccess
    {


        ModuleActivationTemplate[] ModuleActivationTemplates { get; }
        SummaryStructureConfigutation[] SummaryStructureConfig { get; }

        /// <summary>
        /// creates a new modules for a list of checks and a template for initialisation
        /// </summary>
        IModule[] CreateModuleDataset(Dictionary<Customer, Check> checks, ModuleActivationTemplate template);

        /// <summary>
        /// saves all used module and its data into the database 
        /// </summary>
        bool SaveModuleStates(Dictionary<Customer, Check> checks, IEvmeVioProgressCallback callback, Remarks remarks, IDocumentHolder documentHolder);

        /// <summary>
        /// loads all modules from a check with the module data given in it
        /// </summary>
        bool LoadModuleStates(Dictionary<Customer, Check> checks, IEvmeVioProgressCallback callback, Remarks remarks, IDocumentHolder documentHolder);


        /// <summary>
        /// deletes all data for the given check
        /// </summary>
        bool DeleteModuleStatesForCheck(int session, Check check);

        /// <summary>
        /// Returns whether the module states were reset.
        /// </summary>
        bool ResetModuleStates();

        /// <summary>
        /// serializes all  module data and its related resources into an xmlnode 
        /// </summary>
        XmlNode GetModuleStateAsXml(Customer customer, string template, XmlDocument doc, Dictionary<string, Image> images, Dictionary<string, ICustomPrintDefinition> customDefinitions);
        /// <summary>
        /// Builds the node from the anamnesis modules that the given template selects.
        /// </summary>
        XmlNode GetAnamnesisModuleStateAsXml(Customer customer, ModuleActivationTemplate template, XmlDocument doc, Dictionary<string, Image> images, Dictionary<string, ICustomPrintDefinition> customDefinitions);

        /// <summary>
        /// returns all module groups for in the display
        /// is used to make a well structured display for the evaluation process.      
        /// </summary>
        ModuleGroup[] GetDisplayGroups(string id);


        /// <summary>
        /// displays all modules within the given group in the group tab.
        /// </summary>
        IModule[] GetDisplayModulesForGroup(string id, ModuleGroup group, ModuleActivationTemplate template);
        /// <summary>
        /// Takes the activation string instead of a template object.
        /// </summary>
        IModule[] GetDisplayModulesForGroup(string id, ModuleGroup group, string activationString);

        /// <summary>
        /// returns all displayed Modules in a number of groups
        /// </summary>
        ModuleStructureEntry[] GetStructureInfoForGroup(string id, ModuleGroup group);

        /// <summary>
        /// returns all displayed Modules in a number of groups
        /// </summary>
        IModule[] GetDisplayModulesForGroup(string id, ModuleGroup group);

        /// <summary>
        /// Lists the structures that GetDisplayGroups can be built from.
        /// </summary>
        ModuleStructure[] GetAvailableDisplayStructures();

        /// <summary>
        /// there are modules which uses transfer data from the active check and 
        /// provides results from the load save process.
        /// default are body measures for example.
        /// via this method all modules can read out the current check and read data from it
        /// </summary>
        IModule[] GetUsedModules();


        /// <summary>
        /// Enabling and disabling take the module id as key.
        /// </summary>
        void EnableModule(string moduleId);
        void DisableModule(string moduleId);

        /// <summary>
        /// Replaces the templates that ModuleActivationTemplates returns.
        /// </summary>
        void RefreshTemplates(ModuleActivationTemplate[] templates);

        /// <summary>
        /// The interfaceId selects which import format the XML data is read as.
        /// </summary>
        bool ImportDataFromXml(IEvmeVioProgressCallback callback, int session, string interfaceId, Customer customer, Check check, XmlNode data);

        /// <summary>
        /// When showhHelp is true, help text is included in the output.
        /// </summary>
        string PrintTemplate(ModuleActivationTemplate template, bool showhHelp);
    }

}

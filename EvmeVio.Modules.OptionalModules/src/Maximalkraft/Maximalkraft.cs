/*
 * Sets up the Maximalkraftmessung module as a minimal shell: a module with no watchers, a user
 * configuration entry that ignores its settings and offers no editing control, a data row whose
 * XML export is an empty dataitem element, and a UI with no child controls. The module builds its
 * UI and configuration once in its constructor and hands out those same instances whenever they
 * are requested.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Modules;
using System.Xml;
using System.ComponentModel;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.Maximalkraft
{
    #region UserConfiguration
    
    /// <summary>
    /// The Id and display name are the same fixed string, which also matches the data table name
    /// below.
    /// </summary>
    public class UserConfiguration : IUserConfigurable
    {
        public UserConfiguration(Module module)
        {
            _module = module;
        }

        #region IUserConfigurable Members

        public string DisplayName { get { return "Maximalkraftmessung"; } }

        public string Id { get { return "Maximalkraftmessung"; } }

        public bool PrefereLocalConfig { get { return false; } }

        public void RefreshConfiguration(string config)
        {
        }

        public EvmeVio.Application.Configuration.UserConfigurationControl CreateControl()
        {
            // No configuration control is provided; callers get null.
            return null;
        }

        #endregion

        #region fields

        private Module _module;

        #endregion
    }

    #endregion
    #region module

    public class Module : AbstractModule
    {
        public Module()
        {
            _moduleUI = new ModuleUI();
            _userConfiguration = new UserConfiguration(this);
        }

        #region IModule Members

        /// <summary>
        /// Same activation code as the Koerperbautypen module.
        /// </summary>
        public override long ActivationCode { get { return 8482; } }

        public override bool Required { get { return false; } }

        #endregion
        #region IModule Members

        public override void RegisterToWatchers(IModuleBroker broker)
        {

        }

        #endregion
        #region AbstractModule members


        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _moduleUI;
        }

        #endregion
        private ModuleUI _moduleUI;
        private IUserConfigurable _userConfiguration;

        public override IUserConfigurable CreateUserConfigElement()
        {
            // Returns the instance made in the constructor on every call.
            return _userConfiguration;
        }
    }

    #endregion
    #region data

    [DataTable("Maximalkraftmessung")]
    public class ModuleData : AbstractModuleData
    {
        #region AbstractModuleData members

        protected override XmlNode AbstractContentAsXmlNode(EvmeVio.Application.Modules.IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            return doc.CreateElement("dataitem");
        }

        #endregion
    }

    #endregion
    #region ui

    public class ModuleUI : ModuleUIBase
    {
        private IContainer components;

        public ModuleUI()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on an explicit Dispose call and not during
            // finalization, following the standard dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        
        /// <summary>
        /// AutoScaleMode.None keeps the control from rescaling when font or DPI settings change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion
    }

    #endregion
}

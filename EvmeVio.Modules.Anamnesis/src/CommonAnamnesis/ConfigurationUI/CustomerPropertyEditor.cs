/*
 * Lets the user pick a default template. InitCatalogs fills the drop-down from a module's
 * templates, and SelectedTemplate reads or sets the choice by template Id.
 */
using System.Windows.Forms;
using EvmeVio.Modules;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI {
    public partial class CustomerPropertyEditor : UserControl {
        public CustomerPropertyEditor() {
            InitializeComponent();
        }

        public void InitCatalogs(Module module) {   
            _cbDefault.Items.Clear();

            // With no module or template list the box stays empty; otherwise the first template is
            // preselected.
            if(null == module || null == module.Templates || null == module.Templates.Templates)
                return;

            
            foreach(Template t in module.Templates.Templates) {
                _cbDefault.Items.Add(t);
            }
            if(_cbDefault.Items.Count > 0) _cbDefault.SelectedIndex = 0; 
        }

        public string SelectedTemplate {
            get {
                return ((Template)_cbDefault.SelectedItem).Id;
            }
            set {
                // A null value falls back to the first item, while an Id matching no template
                // leaves the selection unchanged.
                if(null == value) {
                    if(_cbDefault.Items.Count > 0) _cbDefault.SelectedIndex = 0; 
                    return;
                }
                for(int i = 0; i < _cbDefault.Items.Count; ++i)
                    if(((Template)_cbDefault.Items[i]).Id == value) {
                        _cbDefault.SelectedIndex = i;
                        return;
                    }
            }
        }
    }
}

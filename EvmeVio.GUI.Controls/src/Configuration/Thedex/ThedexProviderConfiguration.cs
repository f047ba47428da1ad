/*
 * Shows Thedex providers in a custom list box, with one ThedexProviderListItem per provider paired
 * with its saved configuration. SetProviders builds the items. The mouse handlers pass moves and
 * clicks to the item under the pointer, and Configuration collects each item's Config in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.Thedex;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration.Thedex {
    public partial class ThedexProviderConfiguration : UserControl {
        public ThedexProviderConfiguration() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // Each row is 44 pixels high, and colors come from the shared EvmeVio palette; both
            // are set before base.OnLoad raises Load.
            _listProvider.ItemHeight = 44;
            _listProvider.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _listProvider.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            base.OnLoad(e);
        }

        /// <summary>
        /// Rebuilds the list from scratch and leaves out the provider with Id "MEDO". A
        /// configuration matches when its Id is equal and the Verification strings agree or either
        /// is null or empty. With several matches the last one wins, e.g. for a provider verified
        /// "A", configs "B" then "" yield the "" one. With no match the item gets null.
        /// </summary>
        internal void SetProviders(ThedexInterface.ThedexProvider[] provider, EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration[] config) {
            _listProvider.Items.Clear();

            foreach (ThedexInterface.ThedexProvider prov in provider) {
                EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration thedexProviderConfiguration = null;

                if (prov.Id == "MEDO") {
                    continue;
                }

                foreach (EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration conf in config) {
                    if (conf.Id != prov.Id) { continue; }

                    if (string.IsNullOrEmpty(conf.Verification) || string.IsNullOrEmpty(prov.Verification) ||
                        prov.Verification == conf.Verification) {
                        thedexProviderConfiguration = conf;
                    }
                }

                var item = new ThedexProviderListItem(prov, thedexProviderConfiguration, _listProvider);
                _listProvider.Items.Add(item);
            }
        }

        /// <summary>
        /// Gives each item whose row contains the pointer that row's rectangle and the pointer
        /// position, both in list coordinates; the click handler below does the same.
        /// </summary>
        private void _listProvider_MouseMove(object sender, MouseEventArgs e) {
            for (int i = 0; i < _listProvider.Items.Count; i++) {
                Rectangle r = _listProvider.GetItemRectangle(i);
                if (r.Contains(e.Location)) {
                    ((ThedexProviderListItem) (_listProvider.Items[i])).Move(r, e.Location);
                }
            }
        }

        private void _listProvider_MouseClick(object sender, MouseEventArgs e) {
            for (int i = 0; i < _listProvider.Items.Count; i++) {
                Rectangle r = _listProvider.GetItemRectangle(i);
                if (r.Contains(e.Location)) {
                    ((ThedexProviderListItem) (_listProvider.Items[i])).Click(r, e.Location);
                }
            }
        }

        /// <summary>
        /// Builds a new array on every read, holding one entry per displayed provider in list
        /// order.
        /// </summary>
        public EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration[] Configuration {
            get {
                var result = new List<EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration>();

                foreach (ThedexProviderListItem item in _listProvider.Items) {
                    result.Add(item.Config);
                }

                return result.ToArray();
            }
        }
    }
}

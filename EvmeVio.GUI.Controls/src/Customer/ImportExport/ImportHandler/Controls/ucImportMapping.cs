/*
 * Lets the user review how import columns map to entity members, and pick the file encoding and
 * the customer profile. The constructor fills a scrolling panel with one ucMappingEntry per entry
 * of the first mapping, then sets the encoding and profile combo boxes from the values it is
 * given. Callers read the result back through GetMappings and GetSubstitutions, force entries on
 * with SetRequired, load substitutions from XML with SetSubstitutions and check entries with
 * ValidateMappings. Each of these walks the panel's children, which UpdateFields fills with
 * ucMappingEntry controls only. Encoding and profile changes are reported through the two events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using System.Xml.Linq;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls
{
    public partial class ucImportMapping : UserControl
    {
        /// <summary>
        /// Maps an entry key to its selected value; a value prefixed with "~c~" marks the entry as
        /// active, and UpdateFields strips the prefix before display.
        /// </summary>
        private readonly Dictionary<string, string> _firstMapping;
        private readonly List<string> _possibleList;

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event Action<Encoding> EncodingChanged = delegate { };
        public event Action<string> CustomerProfileChanged = delegate { };

        public ucImportMapping(Dictionary<string, string> firstMapping, List<string> possibleList, Encoding enc, string customerProfile)
        {
            _firstMapping = firstMapping;
            _possibleList = possibleList;
            InitializeComponent();

            label1.Text = EvmeVio.Localization.Application.CSVImport_Encoding;
            label2.Text = EvmeVio.Localization.Application.CSVImport_Profile;
            Dock = DockStyle.Top;

            // Runs after InitializeComponent so that panel1 exists and its client width is known;
            // clearing the panel also drops the designer's sample entry.
            UpdateFields();

            // Picks the combo text for the given encoding; Encoding.Unicode is UTF-16, and an
            // encoding matching none of the four leaves the designer's "UTF8" text.
            if (enc.Equals(Encoding.UTF8))
            {
                cmbEncoding.Text = "UTF8";
            }
            else if (enc.Equals(Encoding.Unicode))
            {
                cmbEncoding.Text = "UTF16";
            }
            else if (enc.Equals(Encoding.UTF32))
            {
                cmbEncoding.Text = "UTF32";
            }
            else if (enc.Equals(Encoding.Default))
            {
                cmbEncoding.Text = "Windows";
            }

            CustomerCategory[] categories =
                EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories();
            // Null when no category has the given id, and then no profile is shown as selected.
            string currentCategoryName =
                categories.Where(c => c.CategoryId == customerProfile).Select(c => c.DisplayName).FirstOrDefault();

            cmbCustomerProfile.Items.Clear();
            // The combo holds display names only, so the selection handler searches the categories
            // again to map a name back to its id.
            foreach (CustomerCategory cat in categories)
            {
                cmbCustomerProfile.Items.Add(cat.DisplayName);
            }
            cmbCustomerProfile.SelectedItem = currentCategoryName;
        }

        private void UpdateFields()
        {
            panel1.Controls.Clear();
            int curPos = 0;
            foreach (KeyValuePair<string, string> kv in _firstMapping)
            {
                // For a value "~c~Name" the entry is active with Selected "Name"; for "Name" it is
                // inactive with the same selection.
                bool active = kv.Value.StartsWith("~c~");
                var mappingEntry = new ucMappingEntry();
                mappingEntry.Key = kv.Key;
                // The label text is looked up in the localization resources under the key produced
                // by ConvertToGlobalizationKey; ResourceManager.GetString returns null when no
                // such resource exists.
                mappingEntry.UserField = EvmeVio.Localization.Application.ResourceManager.GetString(EvmeVio.Localization.Tools.ConvertToGlobalizationKey(kv.Key), LocalizationProperties.CurrentCulture);
                mappingEntry.Possible = _possibleList;
                mappingEntry.Selected = kv.Value.Replace("~c~", "");
                mappingEntry.IsActive = active;
                // Entries are stacked top to bottom: each starts at the sum of the heights of the
                // ones before it.
                mappingEntry.Location = new Point(0, curPos);
                mappingEntry.Width = panel1.ClientSize.Width;
                mappingEntry.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                curPos += mappingEntry.Height;
                panel1.Controls.Add(mappingEntry);
            }
        }

        public Dictionary<string, string> GetMappings()
        {
            // Only active entries are returned, as key to selected value; Cast relies on the panel
            // holding only ucMappingEntry controls.
            return
                panel1.Controls.Cast<ucMappingEntry>().Where(u => u.IsActive).ToDictionary(u => u.Key, u => u.Selected);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection other than UTF8, UTF16 or UTF32, including "Windows", yields
            // Encoding.Default.
            Encoding enc = Encoding.Default;
            string selected = cmbEncoding.SelectedItem.ToString();
            if (selected == "UTF8")
            {
                enc = Encoding.UTF8;
            }
            else if (selected == "UTF16")
            {
                enc = Encoding.Unicode;
            }
            else if (selected == "UTF32")
            {
                enc = Encoding.UTF32;
            }
            EncodingChanged(enc);

            // After listeners are told of the new encoding, the hosting form, if there is one, is
            // closed and its DialogResult set to OK.
            if (ParentForm != null)
            {
                ParentForm.Close();
                ParentForm.DialogResult = DialogResult.OK;
            }
        }

        public void SetRequired(Expression<Func<EvmeVio.Application.DataObjects.Customer, object>> func)
        {
            // Turns on, and keeps checked, each entry whose Key equals the member name taken from
            // the expression; other entries are left as they are.
            string key = func.GetMemberName();
            foreach (var c in panel1.Controls)
            {
                if (c is ucMappingEntry && (c as ucMappingEntry).Key == key)
                {
                    (c as ucMappingEntry).IsActive = true;
                    (c as ucMappingEntry).AlwaysChecked = true;
                }
            }
        }

        private void cmbCustomerProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCustomerProfile.SelectedItem != null)
            {
                // Looks the category up by display name; if two categories share a name, the first
                // wins, and if none matches, no event is raised.
                CustomerCategory newCategory =
                    EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories().Where(
                        c => c.DisplayName == cmbCustomerProfile.SelectedItem.ToString()).FirstOrDefault();
                if (newCategory != null)
                {
                    CustomerProfileChanged(newCategory.CategoryId);
                }
            }
        }

        public IEnumerable<KeyValuePair<string, IEnumerable<Substitution>>> GetSubstitutions()
        {
            // Only entries that report substitutions are included, keyed by the entry key.
            return panel1.Controls.Cast<ucMappingEntry>().Where(m => m.HasSubstitutions).ToDictionary(
                m => m.Key, m => m.GetSubstitutions());
        }

        public void SetSubstitutions(string configuration)
        {
            // Any exception, including malformed XML, ends processing silently; substitutions
            // already added to entries before the failure stay in place.
            try
            {
                // Expects root children named substitution that name their target entry in a
                // mappingEntry attribute and carry one attribute per replacement; for example
                // <substitution mappingEntry="Title" Hr="Mr"/> adds Value "Hr" with Replacement
                // "Mr" to the entry keyed "Title".
                XDocument doc = XDocument.Parse(configuration);
                foreach (XElement elem in doc.Root.Elements())
                {
                    if (elem.Name == "substitution")
                    {
                        string targetEntry = null;
                        var substitutions = new List<Substitution>();
                        foreach (XAttribute attr in elem.Attributes())
                        {
                            if (attr.Name == "mappingEntry")
                            {
                                targetEntry = attr.Value;
                            }
                            else
                            {
                                substitutions.Add(new Substitution { Value = attr.Name.ToString(), Replacement = attr.Value });
                            }
                        }

                        // Each entry with a matching key receives the list; without a mappingEntry
                        // attribute the target stays null and no entry matches.
                        foreach (var map in panel1.Controls.Cast<ucMappingEntry>())
                        {
                            if (map.Key == targetEntry)
                            {
                                map.AddSubstitutions(substitutions);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        internal bool ValidateMappings()
        {
            // True when no entry reports itself invalid, so an empty panel also validates.
            return
                !panel1.Controls.Cast<ucMappingEntry>().Any(u => !u.IsValid);
        }
    }
}

/*
 * Defines the XML shapes of module activation templates and a semicolon-separated string form of
 * them. ModuleActivationTemplate holds the display, print and summary structure names, the module
 * entries with their active flag and sort, and the interface requirements.
 * ModuleActivationTemplateList wraps user-defined templates so they can be stored in one setting.
 * FromActivationString and ToModuleActivationString convert between a template and a string of six
 * header fields followed by one "id:active:sort" token per module, which TemplateModuleEntry
 * parses and formats. Clone copies a template under a new Id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules
{
    [XmlRoot("templates")]
    public class ModuleActivationTemplateList
    {
        [XmlElement("userDefinedModuleActivationTemplates")]
        public List<ModuleActivationTemplate> UserDefinedModuleActivationTemplates;
    }

    [XmlRoot("template")]
    public class ModuleActivationTemplate : ICloneable
    {
        /// <summary>
        /// Defaults to true, so a template missing from the stored enable list stays enabled.
        /// </summary>
        [XmlAttribute("enabled")]
        public bool Enabled = true;
        [XmlElement("customCheckTitle")]
        public string CustomCheckTitle;
        [XmlAttribute("default")]
        public bool Default;
        [XmlAttribute("description")]
        public string Description = "";
        [XmlAttribute("name")]
        public string DisplayName = "";
        [XmlAttribute("displayStructure")]
        public string DisplayStructure = "default";
        [XmlAttribute("id")]
        public string Id = "";
        [XmlAttribute("ignoreStatistics")]
        public bool IgnoreStatistics;
        [XmlElement("module")]
        public TemplateModuleEntry[] Modules = new TemplateModuleEntry[0];
        [XmlAttribute("printStructureAnamnesis")]
        public string PrintStructureAnamnesis = "defaultAnamnesis";
        [XmlAttribute("printStructureDefault")]
        public string PrintStructureDefault = "default";
        [XmlElement("requirements")]
        public TemplateRequirements Requirements = new TemplateRequirements();
        [XmlAttribute("summaryStructure")]
        public string SummaryStructure = "default";
        [XmlAttribute("useCustomerCheckTitle")]
        public bool UseCustomCheckTitle;

        /// <summary>
        /// Copies the description, names and structure fields and deep-copies the module entries
        /// and requirements, but gives the copy a new Id from CreateId. Enabled, CustomCheckTitle,
        /// IgnoreStatistics and UseCustomCheckTitle are not copied and keep their field defaults.
        /// </summary>
        public object Clone()
        {
            var template = new ModuleActivationTemplate()
            {
                Default = this.Default,
                Description = this.Description.Clone() as string,
                DisplayName = this.DisplayName.Clone() as string,
                DisplayStructure = this.DisplayStructure.Clone() as string,
                Id = ApplicationHelperTools.CreateId(),
                PrintStructureAnamnesis = this.PrintStructureAnamnesis.Clone() as string,
                PrintStructureDefault = this.PrintStructureDefault.Clone() as string,
                SummaryStructure = this.SummaryStructure.Clone() as string,
                Modules = new TemplateModuleEntry[this.Modules.Length],
                Requirements = this.Requirements.Clone() as TemplateRequirements
            };
            for (var i = 0; i < this.Modules.Length; i++)
            {
                template.Modules[i] = new TemplateModuleEntry(this.Modules[i]);
            }
            return template;
        }

        public static ModuleActivationTemplate CreateDefault()
        {
            return new ModuleActivationTemplate()
            {
                Id = ApplicationHelperTools.CreateId()
            };
        }

        /// <summary>
        /// Removes one trailing ";" and then splits on ";". Tokens 0 to 5 are Id, Default,
        /// DisplayStructure, SummaryStructure, PrintStructureDefault and PrintStructureAnamnesis,
        /// and every later token is one module entry. The string needs at least six tokens.
        /// Example: "t1;False;default;default;default;defaultAnamnesis;m1:True:2;" gives one entry,
        /// m1, active at sort 2.
        /// </summary>
        public static ModuleActivationTemplate FromActivationString(string activationString)
        {
            if (activationString == null)
            {
                activationString = "";
            }

            if (activationString.EndsWith(";"))
            {
                activationString = activationString.Substring(0, activationString.Length - 1);
            }

            var template = new ModuleActivationTemplate();

            var tokens = activationString.Split(";".ToCharArray());
            template.Id = tokens[0];
            template.Default = bool.Parse(tokens[1]);
            template.DisplayStructure = tokens[2];
            template.SummaryStructure = tokens[3];
            template.PrintStructureDefault = tokens[4];
            template.PrintStructureAnamnesis = tokens[5];
            var entries = new TemplateModuleEntry[tokens.Length - 6];
            for (var i = 6; i < tokens.Length; i++)
            {
                try
                {
                    // A blank token, e.g. from ";;", leaves a null slot in the array instead of
                    // shrinking it. GetFromTemplateModuleEntries skips such nulls.
                    if (tokens[i].Trim() != string.Empty)
                    {
                        entries[i - 6] = TemplateModuleEntry.FromString(tokens[i]);
                    }
                }
                catch (System.Exception ex)
                {
                    // After the message box, the loop goes on and the slot stays null.
                    MessageBox.Show(ex.Message + "\n\nTokens:" + tokens.Length + " / entries:" + entries.Length + " / i:" + i);
                }
            }
            template.Modules = entries;
            return template;
        }
        
        /// <summary>
        /// Writes the layout FromActivationString reads, ending every field with ";"; that trailing
        /// semicolon is the one the parser removes. DisplayName, Description, Enabled and
        /// Requirements are not included.
        /// </summary>
        public string ToModuleActivationString()
        {
            using (var tw = new StringWriter())
            {
                tw.Write(Id + ";");
                tw.Write(Default + ";");
                tw.Write(DisplayStructure + ";");
                tw.Write(SummaryStructure + ";");
                tw.Write(PrintStructureDefault + ";");
                tw.Write(PrintStructureAnamnesis + ";");
                foreach (var entry in Modules)
                {
                    tw.Write(entry.ToString());
                    tw.Write(";");
                }
                return tw.ToString();
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }


    public class TemplateModuleEntry
    {
        [XmlAttribute("active")]
        public bool Active = true;

        [XmlAttribute("id")]
        public string Id = "";

        /// <summary>
        /// -1 is also the sort value the manager gives to modules that are not in use.
        /// </summary>
        [XmlAttribute("sort")]
        public int Sort = -1;

        public TemplateModuleEntry()
        {
        }

        internal TemplateModuleEntry(TemplateModuleEntry entry)
        {
            Id = entry.Id;
            Sort = entry.Sort;
            Active = entry.Active;
        }

        /// <summary>
        /// Expects "id:active:sort". When a part is missing or fails to parse, a message box is
        /// shown and the partly filled entry is still returned. Example: "m1:yes:2" keeps Id m1 but
        /// stops at bool.Parse, so Active stays true and Sort stays -1.
        /// </summary>
        public static TemplateModuleEntry FromString(string s)
        {
            string[] tokens = null;
            TemplateModuleEntry me = null;
            try
            {
                me = new TemplateModuleEntry();
                tokens = s.Split(":".ToCharArray());
                me.Id = tokens[0];
                me.Active = bool.Parse(tokens[1]);
                me.Sort = int.Parse(tokens[2]);
            }
            catch (Exception ex)
            {
                 MessageBox.Show(ex.Message + "\n\nString:" + s + " / Infos:" + tokens.Length);
            }
            return me;
        }

        public override string ToString()
        {
            // Booleans are written as "True" or "False", which bool.Parse in FromString accepts.
            return Id + ":" + Active + ":" + Sort;
        }
    }

    public class TemplateRequirements : ICloneable
    {
        [XmlElement("interface")]
        public string[] Interfaces = new string[0];

        /// <summary>
        /// A null Interfaces becomes an empty array, so a clone never carries null.
        /// </summary>
        public object Clone()
        {
            return new TemplateRequirements()
            {
                Interfaces = this.Interfaces == null ? new string[0] : this.Interfaces.Clone() as string[]
            };
        }
    }
}

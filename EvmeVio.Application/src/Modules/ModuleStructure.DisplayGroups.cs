/*
 * Describes a module group for display by name, id and layout style, and the marker kinds for
 * groups and modules.
 */
using System.Collections.Generic;

namespace EvmeVio.Application.Modules
{
    public struct ModuleGroup
    {
        public string DisplayName;
        public ModuleStructureDisplayType DisplayType;
        public string Id;
    }

    public enum ModuleStructureDisplayType
    {
        List,
        Tabs,
        TabPages
    }

    public enum MarkerType
    {
        Group,
        Module
    }
}

/*
 * Carries a navigation target of a group index, a tab id and an optional module id, with
 * constructors that fill only the parts a caller has.
 */
namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public class CheckUpNavigationInfo
    {
        public CheckUpNavigationInfo(int groupIndex, int tabId, string moduleId)
        {
            this.ModuleId = moduleId;
            this.GroupIndex = groupIndex;
            this.TabId = tabId;
        }

        public CheckUpNavigationInfo(int groupIndex, int tabId)
        {
            this.GroupIndex = groupIndex;
            this.TabId = tabId;
        }

        /// <summary>
        /// This form sets TabId to -1, while ModuleId stays null here and in the two-argument form.
        /// </summary>
        public CheckUpNavigationInfo(int groupIndex)
        {
            this.GroupIndex = groupIndex;
            this.TabId = -1;
        }

        public string ModuleId { get; set; }

        public int GroupIndex { get; set; }

        public int TabId { get; set; }
    }
}

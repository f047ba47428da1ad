/*
 * Lists stored workout templates on a configuration page, shows the selected template's name, goal
 * and level icon, and lets the user mark templates for deletion. LoadTemplates reads every
 * WorkoutTemplateDB from the data layer and wraps each in an ImageTextListItem whose SubText is
 * the goal name and whose NoImageIcon is the level icon; the selection handler copies these fields
 * into the detail area. Deleting only queues a template, and the stored objects are removed when
 * GetConfiguration runs. WorkoutTemplateListItem is a separate owner-drawn item that paints a
 * template's name, id, goal and level itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Localization;
using EvmeVio.Modules.RequiredModules.Trainingsziele;

namespace EvmeVio.GUI.Workout.Configuration
{
    public partial class WorkoutTemplateEditView : UserConfigurationControl
    {
        /// <summary>
        /// Templates the user has confirmed for deletion but that are not yet removed from the data
        /// layer; ButtonDeleteClick fills it and GetConfiguration empties it.
        /// </summary>
        private readonly List<WorkoutTemplateDB> _deletedTemplates = new List<WorkoutTemplateDB>();

        public WorkoutTemplateEditView()
        {
            InitializeComponent();

            Init();

            // The detail labels stay blank until an item is selected.
            _labelTemplateName.Text = string.Empty;
            _labelTemplateDescription.Text = string.Empty;
        }

        /// <summary>
        /// Replaces the designer's texts for the delete button and the wait animation with
        /// localized strings.
        /// </summary>
        private void Init()
        {
            _buttonDelete.Text = Common.Delete;
            _waitAnimationList.Text = Common.WaitAnimation;
        }

        protected override void OnLoad(EventArgs e)
        {
            LoadTemplates();
        }

        private void WorkoutTemplateEditViewLoad(object sender, EventArgs e)
        {
            LoadTemplates();
        }

        private void LoadTemplates()
        {
            // Clearing first means a repeated call rebuilds the list instead of appending
            // duplicates.
            _listBoxTemplates.Items.Clear();

            // Without an application instance the list stays empty.
            if (EvmeVioApplication.Instance == null) return;

            var list = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutTemplateDB), null,
                                                                "Name").
                Cast<WorkoutTemplateDB>().ToList();


            list.OrderBy(item => item.Name);

            foreach (var item in list)
            {
                var level = GetLevelIcon(item.Trainingslevel);
                // The item has no image, so the level icon goes into NoImageIcon; the selection
                // handler later reads Text, SubText and NoImageIcon back for the detail area.
                var ti = new ImageTextListItem(null, item.Name, GetTrainingsziel(item.Trainingsziel), item) { NoImageIcon = level };
                _listBoxTemplates.Items.Add(ti); 
            }
        }

        /// <summary>
        /// Levels 0 and 1 map to the green dumbbell, 2 to yellow and 3 to red; any other value,
        /// such as -1 or 4, gets the generic no-image icon.
        /// </summary>
        private static Image GetLevelIcon(int trainingslevel)
        {
            switch (trainingslevel)
            {
                case 0:
                case 1:
                    return Resources.Hantel_grün;
                case 2:
                    return Resources.Hantel_gelb;
                case 3:
                    return Resources.Hantel_rot;
            }

            return EvmeVio.GUI.Style.Properties.Resources.icon_noImage_white;
        }


        /// <summary>
        /// Finds a goal's display name by fetching the goal service and returning the Name of the
        /// first entry whose Id matches. A missing service or an unknown id gives Common.Generic.
        /// The service is fetched and invoked on every call, so once per loaded template.
        /// </summary>
        private static string GetTrainingsziel(string id)
        {
            var ms = ModuleBroker.Instance.GetModuleService("Trainingsziele.config") as TrainingszielConfigService;

            if (ms != null)
            {
                var list = ms.Invoke();

                foreach (var tc in list)
                {
                    if(tc.Id == id)
                        return tc.Name;            
                }
            }

            return Common.Generic;
        }


        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            var slc = (ImageTextListItem)_listBoxTemplates.SelectedItem;

            if (EvmeVioApplication.Instance == null) return;

            // Nothing happens without a selection, or when the selected item's data object is not
            // a WorkoutTemplateDB.
            if (slc == null)
            {
                return;
            }

            var template = slc.DataObject as WorkoutTemplateDB;

            if (template == null) return;

            // After Yes, the template is only queued and removed from the list. It stays in the
            // data layer until GetConfiguration runs, so a LoadTemplates call before then lists it
            // again.
            if (EvmeVioUI.Instance.ShowQuestion(string.Format(EvmeVio.Localization.Application.WorkoutTemplateEditor_ReallyDeleteTemplate, template.Name)) == DialogResult.Yes)
            {
                _deletedTemplates.Add(template);
                _listBoxTemplates.Items.Remove(slc);
            }
        }


        /// <summary>
        /// Runs the queued deletions, then clears the queue so a second call deletes nothing twice.
        /// If no application instance exists, the queued entries are dropped without being deleted.
        /// </summary>
        public override string GetConfiguration()
        {
            foreach (var dtmp in _deletedTemplates)
            {
                if (EvmeVioApplication.Instance != null) EvmeVioApplication.Instance.Datalayer.DeleteDataObject(dtmp);
            }

            _deletedTemplates.Clear();

            return base.GetConfiguration();
        }

        private void ListBoxTemplatesSelectedIndexChanged(object sender, EventArgs e)
        {
            var i = (ImageTextListItem)_listBoxTemplates.SelectedItem;

            // With no selection, for example after the selected item was deleted, all three detail
            // fields are blanked.
            if (i == null)
            {
                _labelTemplateName.Text = string.Empty;
                _labelTemplateDescription.Text = string.Empty;
                _pictureBoxIcon.Image = null;

                return;
            }

            _labelTemplateName.Text = i.Text;
            _labelTemplateDescription.Text = i.SubText;
            _pictureBoxIcon.Image = i.NoImageIcon;
        }
    }

    /// <summary>
    /// Owner-drawn list item for one template that paints the icon, name, id, goal and level
    /// directly from the template.
    /// </summary>
    public class WorkoutTemplateListItem : EvmeVioListItem
    {
        private readonly WorkoutTemplateDB _template;

        public WorkoutTemplateListItem(WorkoutTemplateDB template)
        {
            _template = template;
        }

        public WorkoutTemplateDB Template
        {
            get { return _template; }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            var icon = Resources.CreateWorkoutFromTemplate;
            g.DrawImage(icon, new Rectangle(clip.X + 5, clip.Y + 5, 50, 50), new Rectangle(0, 0, icon.Width, icon.Height), GraphicsUnit.Pixel);

            // Text starts 10 pixels to the right of the icon's own width, not the 50 pixels it is
            // drawn at.
            int textwidth = 10 + icon.Width;

            int x1 = clip.X + textwidth;

            int lineheight = 2;
            // Centres two text lines. For a clip at Y 0 with height 60 and font height 13, y1 = 30
            // - 14 + 5 = 21, so the name is drawn at Y 11 and the id at Y 31.
            int y1 = clip.Y + clip.Height / 2 - (lineheight * box.Font.Height + 2) / 2 + 5;
            var r = new Rectangle(x1, y1 - 10, clip.Width - x1 - 4, 20);
            GUITools.DrawText(g, r, ContentAlignment.TopLeft, _template.Name, box.Font, active, box.ForeColor, box.BackColor);

            r = new Rectangle(x1, y1 + 10, clip.Width - x1 - 4, 20);
            GUITools.DrawText(g, r, ContentAlignment.TopLeft, "(" + _template.TemplateId + ")", box.Font, active,
                              GUITools.GetColor(EvmeVioColors.LightText), box.BackColor);

            // Moves the goal column to 290 pixels from the right edge. With clip X 0, width 600
            // and a 48-pixel icon, x1 goes from 58 to 368.
            x1 += clip.X + clip.Width - 290;
            r = new Rectangle(x1, y1, clip.Width - x1 - 4, 20);
            GUITools.DrawText(g, r, ContentAlignment.TopLeft, GetTrainingsziel(_template.Trainingsziel), box.Font, active, box.ForeColor, box.BackColor);


            // Only level 0 draws the green dumbbell, placed 50 pixels from the right edge and
            // centred vertically. Level -1 writes "allgemein" 155 pixels to the right of the goal,
            // and other levels draw nothing here.
            switch (_template.Trainingslevel)
            {
                case 0:
                    var level = Resources.Hantel_grün;
                    g.DrawImage(level, new Rectangle(clip.X + clip.Width - 50, clip.Y + clip.Height / 2 - level.Height / 2, level.Width, level.Height),
                        new Rectangle(0, 0, level.Width, level.Height), GraphicsUnit.Pixel);
                    break;
                case -1:
                    x1 += 155;
                    r = new Rectangle(x1, y1, clip.Width - x1 - 4, 20);
                    GUITools.DrawText(g, r, ContentAlignment.TopLeft, "allgemein", box.Font, active, box.ForeColor, box.BackColor);
                    
                    break;
            }
        }

        /// <summary>
        /// Same lookup as the view's GetTrainingsziel, but a missing service or an unknown id
        /// returns the literal "allgemein" instead of Common.Generic.
        /// </summary>
        public string GetTrainingsziel(string id)
        {
            var ms = ModuleBroker.Instance.GetModuleService("Trainingsziele.config") as TrainingszielConfigService;

            if (ms != null)
            {
                var list = ms.Invoke();

                foreach (var tc in list)
                {
                    if (tc.Id == id)
                        return tc.Name;
                }
            }

            return "allgemein";
        }
    }

}

/*
 * Builds an editor for an attribute template and writes the edited values back into it. Initialize
 * places an example label, an optional example picture, a read-only notice when needed and, for
 * each set whose configuration exists and passes the license filter, a heading followed by one
 * AttributeConfiguration row per attribute and a spacer. The rows are stacked by a running height
 * that finally becomes the control's Height. _attrControls keeps the rows per set, in attribute
 * order. GetTemplateData copies row names and types into the template by index. CheckEnabled and
 * the type-change handler keep rows after an empty row in the same set disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Configuration.AttributeSets
{
  public partial class AttributeSetControl : UserControl
  {

    public AttributeSetControl()
    {
      InitializeComponent();
    }

    private AttributeTemplate _template;
    /// <summary>
    /// Maps each shown set's configuration id to its rows, in the same order as that set
    /// definition's attributes; GetTemplateData pairs them by index.
    /// </summary>
    private readonly Dictionary<string, List<AttributeConfiguration>> _attrControls = new Dictionary<string, List<AttributeConfiguration>>();

    public override string ToString()
    {
      return Name;
    }

    public AttributeTemplate GetTemplateData()
    {
      // Read-only templates are never written back, and null is returned; null is also returned
      // after an error dialog if copying fails.
      if (_template.IsReadonlyTemplate)
      {
        return null;
      }
      try
      {
        foreach (TemplateSetDefinition tsd in _template.SetDefinitions)
        {
          // Sets that Initialize filtered out have no entry and are left unchanged; row i supplies
          // the name and type for attribute i.
          if (_attrControls.ContainsKey(tsd.Id))
          {
            for (int i = 0; i < tsd.Attributes.Length; i++)
            {
              tsd.Attributes[i].RowName = _attrControls[tsd.Id][i].AttributeName;
              tsd.Attributes[i].Type = _attrControls[tsd.Id][i].AttributeType;
            }
          }
        }
        return _template;
      }
      catch (Exception ex)
      {
        EvmeVioUI.Instance.ShowError(
          "Trainingsteuerungsvorlagean können nicht gespeichert werden", ex.Message, ex, true);
        return null;
      }

    }

    public void Initialize(AttributeTemplate template)
    {
      _attrControls.Clear();
      // The 10 is the top margin; each added control moves this running offset down.
      int height = 10;

      if (template != null)
      {
        _template = template;
        Name = template.DisplayName;

        var exampleLabel = new Label
        {
          Left = 420,
          Top = 50,
          AutoSize = true,
          Anchor = AnchorStyles.Left | AnchorStyles.Top,
          Text = "Beispiel:"
        };
        Controls.Add(exampleLabel);
        
        // The example picture is looked up in resources as "example_" plus the template id; it
        // sits at x 420 beside the rows and does not add to height.
        var exampleImage = Properties.Resources.ResourceManager.GetObject("example_" + _template.Id) as Image;

        if (exampleImage != null)
        {
          var pb = new PictureBox
          {
            Image = exampleImage,
            Left = 420,
            Top = 70,
            Width = exampleImage.Width,
            Height = exampleImage.Height,
            Anchor = AnchorStyles.Left | AnchorStyles.Top,
            SizeMode = PictureBoxSizeMode.CenterImage,
            BorderStyle = BorderStyle.FixedSingle
          };
          Controls.Add(pb);
        }

        if (template.IsReadonlyTemplate) AddLabelReadonlyNotice(ref height);

        foreach (var tsd in template.SetDefinitions)
        {
          var label = new Label();

          var sc = WorkoutManager.Instance.GetSetConfiguration(tsd.Id);
          if (sc != null)
          {
            // A set is shown only when it has no version filter or the filter contains the current
            // license's product identifier.
            if (string.IsNullOrEmpty(sc.VersionFilter) ||
                sc.VersionFilter.Contains(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier))
            {
              label.Text = "        " + sc.GetSetName();
              label.Left = 10;
              label.Height = 35;
              label.Width = Width - 10;
              label.Top = height;
              label.Font = new Font(Font.FontFamily, 10, FontStyle.Bold);
              label.TextAlign = ContentAlignment.MiddleLeft;
              label.ImageAlign = ContentAlignment.MiddleLeft;
              label.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
              Controls.Add(label);
              height += label.Height;

              // Add throws if two shown sets have the same configuration id.
              _attrControls.Add(sc.Id, new List<AttributeConfiguration>());
              foreach (var ac in tsd.Attributes)
              {
                var ctrl = new AttributeConfiguration {AttributeConfig = ac};
                ctrl.Readonly = template.IsReadonlyTemplate;
                ctrl.Height = 28;
                ctrl.Left = 0;
                ctrl.Width = 400;
                ctrl.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                ctrl.Top = height;
                ctrl.SelectedTypeChanged += ac_SelectedTypeChanged;
                Controls.Add(ctrl);
                _attrControls[sc.Id].Add(ctrl);
                // Example: a non-read-only template with one set of 3 attributes gives 10 + 35
                // heading + 3×28 rows + 20 spacer = 149.
                height += ctrl.Height;
              }

              var spacer = new SpacerLine();
              spacer.Top = height;
              spacer.Height = 20;
              spacer.Width = Width;
              spacer.Left = 0;
              spacer.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
              Controls.Add(spacer);
              height += spacer.Height;
            }
          }

        }
      }

      Height = height;
      // Applies the enable rule once to the freshly built rows.
      CheckEnabled();
    }

    private void AddLabelReadonlyNotice(ref int height)
    {
      var label = new Label
      {
          Text = Localization.Application.AttributeSetControl_ReadonlyAttributeNotice,
          ForeColor = EvmeVioStyle.Red,
          Left = 10,
          Height = 35,
          Width = Width - 10,
          Top = height,
          Font = new Font(Font.FontFamily, 12, FontStyle.Bold),
          TextAlign = ContentAlignment.MiddleLeft,
          ImageAlign = ContentAlignment.MiddleLeft,
          Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right,
      };
      Controls.Add(label);
      height += label.Height;
    }

    private void CheckEnabled()
    {
      // Within each set, rows are enabled up to and including the first empty one; every later row
      // is disabled. For rows [A, Empty, B, C], A and Empty are enabled and B and C are disabled.
      foreach (var key in _attrControls.Keys)
      {
        var empty = false;
        foreach (var config in _attrControls[key])
        {
          config.Enabled = !empty;
          if (config.IsEmpty) empty = true;
        }
      }
    }

    private void ac_SelectedTypeChanged(object sender, EventArgs e)
    {
      var arg = e as SelectedTypeEventArgs;

      // Making a row empty is allowed only if every later row in its own set is also empty. The
      // scan stops after the set that contains the sender.
      if (((AttributeConfiguration)sender).IsEmpty)
      {
        var found = false;
        var ok = true;

        foreach (var key in _attrControls.Keys)
        {
          foreach (var config in _attrControls[key])
          {
            if (sender == config) found = true;
            else if (found && config.AttributeType != ExerciseDataType.Empty) ok = false;
          }
          if (found) break;
        }

        // arg.Ok is and-ed with the check, so it ends false when a later row still has a type; in
        // that case the enable state is not recomputed.
        arg.Ok &= ok;
        if (ok)
        {
          CheckEnabled();
        }
      }
      else
        CheckEnabled();

    }

  }
}

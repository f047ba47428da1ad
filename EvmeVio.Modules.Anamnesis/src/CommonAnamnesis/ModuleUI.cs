/*
 * Hosts the questionnaire of one anamnesis module: a catalog combo box lists the module's
 * templates, and the chosen template's questions appear as display controls stacked in a panel.
 * DoLayout fills the combo and selects either the customer category's catalog or the default
 * template. A selection made by the system, or by the user after a confirmation question, rebuilds
 * the panel through LayoutTemplate. FillData copies stored records into the matching controls and
 * keeps them in _data, so controls created later get their content too. CollectData writes each
 * control's content, points and the template id back into the first dataset. Several entry points
 * marshal themselves onto the UI thread with Invoke first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common.BallonTips;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Localization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
  public class ModuleUI : ModuleUIBase
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof (ModuleUI));
    private readonly MessageBalloon _balloon;
    private readonly Module _module;
    /// <summary>
    /// Static, so it is shared by every ModuleUI instance; it is raised and lowered around the
    /// setup of each question control, and LayoutTemplate waits for it to reach zero.
    /// </summary>
    private static int _countRenderingQuestions = 0;
    private delegate string GetTemplateIdDelegate();
    private delegate void DoLayoutDelegate(ModuleConfiguration config, string templateId);
    /// <summary>
    /// Set only while SetSelectedCatalogToIndex changes the selection, so the index-changed handler
    /// treats the change as made by the system and asks no question.
    /// </summary>
    private bool _changingCatalogBySystem;
    /// <summary>
    /// Records last passed to FillData; CreateQuestionControls uses them to fill newly created
    /// controls, so stored answers survive a later re-layout.
    /// </summary>
    private List<AbstractModuleData> _data;

    public ModuleUI(Module module)
    {
      InitializeComponent();
      _module = module;
    }

    protected override void OnLoad(EventArgs e)
    {
      if (EvmeVioApplication.Instance != null)
      {
        _labelCatalog.Text = GlobalizationManager.Instance.GetUIString(GetType(), "catalog");
      }
      base.OnLoad(e);
    }

    /// <summary>
    /// On the first call with a selected catalog, that template is laid out once; while nothing is
    /// selected _firstInit stays true and a later call tries again.
    /// </summary>
    public override bool PrepareData(List<ModuleDataSet> datasets)
    {
      if (_comboCatalog.SelectedItem != null)
        if (_firstInit)
        {
          LayoutTemplate((Template) _comboCatalog.SelectedItem);
          _firstInit = false;
        }
      return base.PrepareData(datasets);
    }

    public override bool FocusFirstElement()
    {
      return base.FocusFirstElement();
    }

    /// <summary>
    /// Rebuilds the question panel: the old controls are disposed, one display control is added per
    /// question, then they are positioned. Does nothing while the module is not in use. The panel
    /// is hidden and its layout suspended during the rebuild, so controls only show once they are
    /// positioned.
    /// </summary>
    private void LayoutTemplate(Template template)
    {
      if (!_module.InUse) return;

      _panelQuestions.Controls.ClearAndDispose();
      _panelQuestions.SuspendLayout();

      _panelQuestions.Visible = false;

      var count = 0;

      if (template?.Questions != null)
      {
        foreach (var question in template.Questions)
        {
          count++;
          CreateQuestionControls(question);
        }
      }

      // Waits in 20 ms steps while any question control is still being set up, giving up after 10
      // seconds; CreateQuestionControls also refreshes _time as each control finishes.
      _time = DateTime.Now;
      while (_countRenderingQuestions > 0 && DateTime.Now.Subtract(_time).TotalSeconds < 10)
      {
        Thread.Sleep(20);
      }

      DoQuestionPanelLayout();

      // do layout
      _panelQuestions.ResumeLayout();
      _panelQuestions.Visible = true;

      _panelQuestions.Invalidate();
    }

    
    /// <summary>
    /// Creates the display control of one question on the UI thread, sizes it to the panel width
    /// and anchors it so it stretches horizontally, hooks resize and focus events and fills it from
    /// _data. Questions whose control cannot be created are skipped and leave the counter
    /// untouched.
    /// </summary>
    private void CreateQuestionControls(Question question)
    {
      if (InvokeRequired)
      {
        Invoke(new Action<Question>(CreateQuestionControls), new object[] {question});
        return;
      }

      var icon = question.CreateDisplayControl();
      if (icon == null) return;

      _countRenderingQuestions++;

      icon.Question = question;
      icon.Left = 0;
      icon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      // Any resize of a question control re-stacks the whole panel through DoQuestionPanelLayout.
      icon.Resize += control_Resize;
      icon.Enter += control_Enter;
      icon.Width = _panelQuestions.Width;
      icon.Leave += control_Leave;
      icon.EditMode = false;

      _panelQuestions.Controls.Add(icon);

      if (_data != null)
        foreach (ModuleData module in _data)
          if (module.QuestionId == question.Id)
            icon.SetContent(module.Content, module.Points);

      _countRenderingQuestions--;
      _time = DateTime.Now;
    }
    /// <summary>
    /// Fills the catalog combo with the module's templates and picks the initial one. When the
    /// current customer's CRM category is explicit, the template whose id equals the category's
    /// property for this module is chosen and the combo is locked. Otherwise the last template
    /// marked default is chosen. Without a match nothing is selected. A NullReferenceException is
    /// logged with its message and data entries and not rethrown.
    /// </summary>
    public void DoLayout(ModuleConfiguration config, string templateId)
    {
      if (InvokeRequired)
      {
        Invoke(new DoLayoutDelegate(DoLayout), new object[] { config, templateId });
        return;
      }

      try
      {
        SuspendLayout();

        _comboCatalog.Items.Clear();

        string defaultcatalog = null;
        var remaindefaultsetting = false;
        if (ModuleBroker.Instance.CurrentCustomer != null)
        {
          var customercategory =
            EvmeVioApplication.Instance.CRM.GetCustomerCategory(ModuleBroker.Instance.CurrentCustomer.CRMInformation
              .CRMCategoryId);

          if (customercategory != null)
          {
            defaultcatalog = customercategory.GetPropery(_module.ID);
            remaindefaultsetting = customercategory.Explicit;
          }
        }


        if (_module.Templates != null && _module.Templates.Templates != null)
        {
          var index = 0;
          var selected = -1;
          foreach (var template in _module.Templates.Templates)
          {
            _comboCatalog.Items.Add(template);

            if (!remaindefaultsetting)
            {
              if (template.IsDefault)
              {
                selected = index;
              }
            }
            else
            {
              if (template.Id == defaultcatalog)
                selected = index;
            }
            index++;
          }

          // Going through SetSelectedCatalogToIndex marks the change as made by the system, so the
          // template is laid out without the confirmation question.
          if (selected >= 0)
            SetSelectedCatalogToIndex(selected);
        }

        _comboCatalog.Enabled = !remaindefaultsetting;

        
        ResumeLayout(true);

      }
      catch (NullReferenceException exception)
      {
        Logger.Error(exception.Message);
        foreach (var key in exception.Data.Keys)
          Logger.Error(key + ":" + exception.Data[key]);

      }

    }

    /// <summary>
    /// SelectedIndexChanged is raised synchronously inside the assignment, so the handler sees the
    /// flag set; it is cleared right after.
    /// </summary>
    private void SetSelectedCatalogToIndex(int selected)
    {
      _changingCatalogBySystem = true;
      _comboCatalog.SelectedIndex = selected;
      _changingCatalogBySystem = false;
    }

    /// <summary>
    /// Focus changes of any question control are forwarded as focus events of the whole module UI.
    /// </summary>
    private void control_Leave(object sender, EventArgs e)
    {
      OnLostFocus(e);
    }

    private void control_Enter(object sender, EventArgs e)
    {
      OnGotFocus(e);
    }

    private void control_Resize(object sender, EventArgs e)
    {
      DoQuestionPanelLayout();
    }

    /// <summary>
    /// Stacks the question controls top to bottom with 10 pixels between them and numbers only
    /// those with IsCounted set, starting at 1. For example, heights 40 and 60 give tops 0 and 50
    /// and a panel height of 40+10+60+10+5 = 125. The module UI and its parent are then resized to
    /// end at the panel's bottom.
    /// </summary>
    private void DoQuestionPanelLayout()
    {
      if (InvokeRequired)
      {
        Invoke(new Action(DoQuestionPanelLayout));
        return;
      }

      _panelQuestions.SuspendLayout();
      var cur_y = 0;
      var count = 1;
      foreach (BaseDisplayControl ctrl in _panelQuestions.Controls)
      {
        ctrl.Top = cur_y;
        cur_y += ctrl.Height + 10;
        if (ctrl.IsCounted)
        {
          ctrl.Count = count;
          count++;
        }
      }

      cur_y += 5;
      _panelQuestions.Height = cur_y;
      _panelQuestions.ResumeLayout();

      Height = _panelQuestions.Top + _panelQuestions.Height;
      if (Parent != null)
        Parent.Height = Top + _panelQuestions.Top + _panelQuestions.Height;
    }

    /// <summary>
    /// Only reports success while the module is not in use. Otherwise it re-enables the combo and
    /// locks it again if the customer's category is explicit. It then selects the category's
    /// catalog or the fallback chosen by GetTemplate and resets every question control.
    /// </summary>
    public override bool Reset(string id, ModuleInfo info)
    {
      if (!_module.InUse)
      {
        return true;
      }

      string defaultcatalog = null;
      _comboCatalog.Enabled = true;
      if (ModuleBroker.Instance.CurrentCustomer != null)
      {
        var customercategory =
          EvmeVioApplication.Instance.CRM.GetCustomerCategory(ModuleBroker.Instance.CurrentCustomer.CRMInformation
            .CRMCategoryId);

        if (customercategory != null)
        {
          defaultcatalog = customercategory.GetPropery(_module.ID);
          if (customercategory.Explicit)
            _comboCatalog.Enabled = false;
        }
      }

      // A null or unknown id still selects a template, because GetTemplate falls back to the
      // default or the first one; this may re-lay out the panel before the controls below are
      // reset.
      SelectTemplate(defaultcatalog);

      foreach (BaseDisplayControl control in _panelQuestions.Controls)
      {
        control.Reset();
      }

      return base.Reset(id, info);
    }

    /// <summary>
    /// Null when the combo is empty or nothing is selected.
    /// </summary>
    private string DoGetTemplateId()
    {
      if (_comboCatalog.Items.Count > 0 && _comboCatalog.SelectedIndex >= 0)
        return ((Template)_comboCatalog.Items[_comboCatalog.SelectedIndex]).Id;
      return null;
    }

    public delegate bool CollectDataDelegate(List<ModuleDataSet> datasets);
    /// <summary>
    /// Writes answers into the first dataset only. The dataset is first made to hold exactly one
    /// record per question control, by appending new records or removing from the front. Record n
    /// then receives the question id, content and points of control n plus the selected template
    /// id. For example, with 5 stored records and 3 controls, the first two are removed and the
    /// remaining three are overwritten. Always returns true.
    /// </summary>
    public override bool CollectData(List<ModuleDataSet> datasets)
    {
      if (InvokeRequired)
      {
        return (bool)Invoke(new CollectDataDelegate(CollectData), new object[] { datasets });
      }

      if (_balloon != null) _balloon.Hide();

      var templateId = DoGetTemplateId();

      if (datasets != null && datasets.Count > 0)
      {
        var first = datasets[0];
        if (first.DataSet != null)
        {
          var questionCount = _panelQuestions.Controls.Count;
          if (first.DataSet.Count != questionCount)
          {
            while (first.DataSet.Count < questionCount)
            {
              // New records use the dataset's own data type and get a fresh id; all other fields
              // are set in the loop below.
              var entry = _module.CreateDataObject(first.DataType) as ModuleData;
              entry.InternalId = ApplicationHelperTools.CreateId();
              first.DataSet.Add(entry);
            }
            while (first.DataSet.Count > questionCount)
            {
              first.DataSet.RemoveAt(0);
            }
          }

          var pos = 0;
          foreach (BaseDisplayControl ctrl in _panelQuestions.Controls)
          {
            var data = (ModuleData) first.DataSet[pos];
            data.QuestionId = ctrl.Question.Id;
            data.Content = ctrl.CreateContent();
            data.TemplateId = templateId;
            data.Points = ctrl.GetPoints();
            pos++;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Uses only the first dataset. The template id comes from the first record, or from the
    /// selected catalog when that record has none, and the template is selected only while the
    /// combo is enabled. Each record's content and points then go into every control showing the
    /// same question.
    /// </summary>
    public override bool FillData(List<ModuleDataSet> datasets)
    {
      if (datasets != null && datasets.Count > 0)
      {
        var dataset = datasets[0];
        string templateId = null;
        _data = dataset.DataSet;
        foreach (ModuleData data in dataset.DataSet)
        {
          if (string.IsNullOrEmpty(templateId))
          {
            templateId = data.TemplateId;

            if (string.IsNullOrEmpty(templateId))
              templateId = ((Template) _comboCatalog.SelectedItem)?.Id;

            if (_comboCatalog.Enabled)
              SelectTemplate(templateId);
          }

          var question = data;
          var items =
            from BaseDisplayControl item in _panelQuestions.Controls
            where item.Question.Id == question.QuestionId
            select item;

          foreach (var item in items)
          {
            item.SetContent(data.Content, data.Points);
          }
        }
      }

      return base.FillData(datasets);
    }

    /// <summary>
    /// Runs on the UI thread and ignores nested calls while a change is in progress. A system
    /// change, or a user change confirmed with Yes, lays out the newly selected template when it
    /// differs from the previous one. A declined switch restores the previous index; the event this
    /// raises returns at once because _catalogChangeInProgress is still set.
    /// </summary>
    private void _comboCatalog_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new Action<object, EventArgs>(_comboCatalog_SelectedIndexChanged), sender, e);
        return;
      }

      if (_catalogChangeInProgress) return; //die Auswahl des Kataloges per default wird hier häufig gleichzeitig durchgeführt, was dazu führt, dass der QuestionDialog mehrmlas angezeigt wird, was wiederum EvmeVio crasht..
      _catalogChangeInProgress = true;
      if (_changingCatalogBySystem ||
          EvmeVioUI.Instance.ShowQuestion(Localization.Application.Anamnesis_SwitchCatalogQuestion) ==
          DialogResult.Yes)
      {
        if (_comboCatalog.SelectedIndex > -1 && _previousSelectedIndex != _comboCatalog.SelectedIndex)
        {
          var template = (Template) _comboCatalog.SelectedItem;
          LayoutTemplate(template);
          _previousSelectedIndex = _comboCatalog.SelectedIndex;
        }
      }
      else
      {
        SetSelectedCatalogToIndex(_previousSelectedIndex);
      }
      _catalogChangeInProgress = false;
    }

    private bool _firstInit = true;
    /// <summary>
    /// Index last laid out by the selection handler; -1 until it has laid out a template.
    /// </summary>
    private int _previousSelectedIndex = -1;
    private bool _catalogChangeInProgress;
    /// <summary>
    /// Time the last question control finished setup, or the start of LayoutTemplate's wait.
    /// </summary>
    private DateTime _time;

    /// <summary>
    /// Selects, as a system change, the combo entry matching the template GetTemplate returns for
    /// templateId. Falls back to index 0 when no template is found or no entry has that id, and
    /// does nothing when the combo is empty.
    /// </summary>
    private void SelectTemplate(string templateId)
    {
      if (_comboCatalog.Items.Count == 0)
        return;

      var template = _module.Templates.GetTemplate(templateId);

      if (template == null)
      {
        SetSelectedCatalogToIndex(0);
        return;
      }

      var selectedindex = 0;
      for (var i = 0; i < _comboCatalog.Items.Count; i++)
      {
        if (((Template) _comboCatalog.Items[i]).Id == template.Id)
        {
          selectedindex = i;
          break;
        }
      }

      SetSelectedCatalogToIndex(selectedindex);
    }

    #region Disposable

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Code generated by Visual Studio designer

    private IContainer components;
    private Panel _panelQuestions;
    private Label _labelCatalog;
    private ComboBox _comboCatalog;
    private ContentGroupBox _line;




    private void InitializeComponent()
    {
      _panelQuestions = new Panel();
      _labelCatalog = new Label();
      _comboCatalog = new ComboBox();
      _line = new ContentGroupBox();
      SuspendLayout();
      // 
      // _panelQuestions
      // 
      _panelQuestions.Anchor = AnchorStyles.Top;
      _panelQuestions.Location = new System.Drawing.Point(51, 73);
      _panelQuestions.Name = "_panelQuestions";
      _panelQuestions.Size = new System.Drawing.Size(558, 230);
      _panelQuestions.TabIndex = 1;
      // 
      // _labelCatalog
      // 
      _labelCatalog.Anchor = AnchorStyles.Top;
      _labelCatalog.Location = new System.Drawing.Point(295, 38);
      _labelCatalog.Name = "_labelCatalog";
      _labelCatalog.Size = new System.Drawing.Size(112, 23);
      _labelCatalog.TabIndex = 2;
      _labelCatalog.Text = "Fragenkatalog:";
      _labelCatalog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _comboCatalog
      // 
      _comboCatalog.Anchor = AnchorStyles.Top;
      _comboCatalog.DropDownStyle = ComboBoxStyle.DropDownList;
      _comboCatalog.FormattingEnabled = true;
      _comboCatalog.Location = new System.Drawing.Point(413, 40);
      _comboCatalog.Name = "_comboCatalog";
      _comboCatalog.Size = new System.Drawing.Size(196, 21);
      _comboCatalog.TabIndex = 3;
      _comboCatalog.SelectedIndexChanged += _comboCatalog_SelectedIndexChanged;
      // 
      // _line
      // 
      _line.Anchor = AnchorStyles.Top;
      _line.Clickable = true;
      _line.DrawLine = true;
      _line.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      _line.Location = new System.Drawing.Point(23, 58);
      _line.Name = "_line";
      _line.Size = new System.Drawing.Size(612, 10);
      _line.TabIndex = 4;
      _line.TabStop = false;
      // 
      // ModuleUI
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(_comboCatalog);
      Controls.Add(_labelCatalog);
      Controls.Add(_panelQuestions);
      Controls.Add(_line);
      Name = "ModuleUI";
      Size = new System.Drawing.Size(691, 315);
      Controls.SetChildIndex(_line, 0);
      Controls.SetChildIndex(_panelQuestions, 0);
      Controls.SetChildIndex(_labelCatalog, 0);
      Controls.SetChildIndex(_comboCatalog, 0);
      ResumeLayout(false);
    }

    #endregion
  }
}

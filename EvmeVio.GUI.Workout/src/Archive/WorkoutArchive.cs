/*
 * Shows a customer's archived workouts in a list and previews the stored PDF of the selected one
 * in an embedded browser. Init(Customer) clears the preview and starts a BackgroundWorker that
 * fetches the workouts, and the completed handler fills the list from the result. After that,
 * selection changes enable the OK button and point the browser at the newest matching PDF.
 * DoSelectWorkout shows the OK/Cancel panel, and either button stores a DialogResult in Result,
 * hides the panel again and raises SelectionFinished. The _customer field is shared by the
 * background load and the PDF lookup.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Workout.Archive
{
  public partial class WorkoutArchive : UserControl
  {
    /// <summary>
    /// Set by Init(Customer); read on the worker thread by the load and on the UI thread by the PDF
    /// query.
    /// </summary>
    private Customer _customer;
    /// <summary>
    /// Starts as Cancel, so Result reports Cancel until the OK button is clicked.
    /// </summary>
    private DialogResult _result = DialogResult.Cancel;

    public WorkoutArchive()
    {
      InitializeComponent();
      Init();
      // The control starts read-only, with the button panel hidden until DoSelectWorkout is
      // called.
      Editable = false;
      Disposed += WorkoutArchiveDisposed;
    }

    private void Init()
    {
      _header.Text = Localization.Application.WorkoutArchive_Headline;
      _buttonCancel.Text = Common.Cancel;
      _buttonOk.Text = Common.Ok;
      _buttonOk.Text = Localization.Application.WorkoutArchive_CreateNewPlanFromSelected;
    }

    public DialogResult Result
    {
      get { return _result; }
    }

    /// <summary>
    /// Toggles the button panel and stretches the document panel over the space that is left. With
    /// the designer sizes (control 650 high, bottom panel 50, document panel at top 0), the
    /// document panel becomes 600 high when editable and 650 otherwise.
    /// </summary>
    public bool Editable
    {
      get { return _bottomPanel.Visible; }
      set
      {
        _bottomPanel.Visible = value;

        if (value)
        {
          _docPanel.Height = Height - _bottomPanel.Height - _docPanel.Top;
        }
        else
        {
          _docPanel.Height = Height - _docPanel.Top;
        }
      }
    }

    public Application.Workout.Workout SelectedWorkout
    {
      get
      {
        // Null when nothing is selected; the cast relies on every item being the ImageTextListItem
        // built in CreateListItems.
        return _archiveList.SelectedIndex == -1
          ? null
          : ((ImageTextListItem<Application.Workout.Workout>) _archiveList.SelectedItem).DataObject;
      }
    }

    public event EventHandler SelectionFinished;

    /// <summary>
    /// Disposes the embedded browser explicitly and detaches itself so this runs only once.
    /// </summary>
    private void WorkoutArchiveDisposed(object sender, EventArgs e)
    {
      Disposed -= WorkoutArchiveDisposed;
      _currentWorkout.Dispose();
    }

    protected override void OnLoad(EventArgs e)
    {
      // Skipped in the designer and when no application instance exists; row height is the
      // thumbnail size plus 6, e.g. a 64 thumbnail gives 70.
      if (!DesignMode && EvmeVioApplication.Instance != null)
      {
        SuspendLayout();
        _archiveList.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
        _archiveList.BackColor = GUITools.GetColor(EvmeVioColors.Background);
        _archiveList.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        ResumeLayout();
      }
      base.OnLoad(e);
    }

    public void RefreshCurrentDoc()
    {
      _currentWorkout.Refresh(WebBrowserRefreshOption.Completely);
    }

    public void Init(Customer customer)
    {
      // OK stays disabled and the preview requests id NoId until the user picks a workout from the
      // reloaded list.
      _buttonOk.Enabled = false;
      _customer = customer;
      ShowPDF("NoId");

      // While a load is still running, no second load is started for the new customer.
      if (!_archiveLoader.IsBusy)
      {
        // Removing each handler before adding it keeps exactly one subscription, because the
        // designer code also attaches them.
        _archiveLoader.DoWork -= ArchiveLoaderDoWork;
        _archiveLoader.DoWork += ArchiveLoaderDoWork;
        _archiveLoader.RunWorkerCompleted -= ArchiveLoaderRunWorkerCompleted;
        _archiveLoader.RunWorkerCompleted += ArchiveLoaderRunWorkerCompleted;
        _archiveLoader.RunWorkerAsync();
      }
    
    }

    private void ArchiveLoaderDoWork(object sender, DoWorkEventArgs e)
    {
      if (EvmeVioApplication.Instance != null)
      {
        var items = Application.Workout.Workout.GetWorkoutsForCustomer(_customer.Internal.InternalId);
        e.Result = items;
      }
      else
      {
        e.Result = null;
      }
    }

    private void ArchiveLoaderRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Handlers are detached after each run; Init attaches them again before starting the worker.
      _archiveLoader.DoWork -= ArchiveLoaderDoWork;
      _archiveLoader.RunWorkerCompleted -= ArchiveLoaderRunWorkerCompleted;

      CreateListItems(e);
    }

    private void CreateListItems(RunWorkerCompletedEventArgs e)
    {
      _archiveList.Items.Clear();

      // Error is checked first because reading Result of a failed run throws; on failure or a null
      // result the list stays empty after the Clear.
      if (e.Error == null && e.Result != null)
      {

        foreach (var ra in ((Application.Workout.Workout[]) e.Result))
        {
          // The workout itself is stored as DataObject, which SelectedWorkout and the selection
          // handler read back.
          _archiveList.Items.Add(
            new ImageTextListItem<Application.Workout.Workout>(null,
              Common.DocumentNaming_Workout,
              ra.ToDescriptionString() + "\n\r" + ra.ToDocumentInfoString(), ra)
            {NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false)});
        }
      }
    }

    /// <summary>
    /// Doubles every single quote so the value can sit inside a quoted literal of the filter
    /// string.
    /// </summary>
    private static string EscapeSqlValue(object value)
    {
      var text = Convert.ToString(value);
      return text == null ? string.Empty : text.Replace("'", "''");
    }

    private void ShowCurrentWorkoutDoc(Application.Workout.Workout workout, Customer customer)
    {
      // Rows are ordered by LastChange DESC, so only the most recent PDF is shown; if that first
      // row is not a PDFDatabaseObject, nothing is navigated and the previous page stays.
      var pdfObjs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (PDFDatabaseObject),
        "CustomerId='" + EscapeSqlValue(customer.Internal.InternalId) + "' AND PrintType='Workout' AND CustomId='" + EscapeSqlValue(workout.Id) + "'",
        "LastChange DESC");
      if (pdfObjs.Length > 0)
      {
        var pdf = pdfObjs[0] as PDFDatabaseObject;
        if (pdf != null)
        {
          ShowPDF(pdf.InternalId);
        }
      }
      else
      {
        ShowPDF("NoId");
      }
    }

    private void ShowPDF(string id)
    {
      // Builds a URL to the application's local HTTP service on its configured port; the fragment
      // passes page, view and toolbar options to the PDF viewer.
      var url = "http://127.0.0.1";
      url += ":" + EvmeVioApplication.Instance.HttpService.Port.ToString();
      url += "/getPDF:" + id + "#page=2&view=Fit&toolbar=1&pagemode=None";
      _currentWorkout.Navigate(url);
    }

    private void ArchiveListSelectedIndexChanged(object sender, EventArgs e)
    {
      if (_archiveList.SelectedIndex > -1)
      {
        _buttonOk.Enabled = true;
        ShowCurrentWorkoutDoc(((ImageTextListItem<Application.Workout.Workout>) _archiveList.SelectedItem).DataObject,
          _customer);
      }
      else
      {
        _buttonOk.Enabled = false;
        ShowPDF("NoId");
      }
    }

    private void ButtonCancelClick(object sender, EventArgs e)
    {
      _result = DialogResult.Cancel;
      OnSelectionFinished();
    }

    protected void OnSelectionFinished()
    {
      // Hides the buttons before raising the event; the click handlers have already set Result, so
      // subscribers can read it.
      Editable = false;
      if (SelectionFinished != null)
      {
        SelectionFinished(this, new EventArgs());
      }
    }

    private void ButtonOkClick(object sender, EventArgs e)
    {
      _result = DialogResult.OK;
      OnSelectionFinished();
    }

    public void DoSelectWorkout()
    {
      Editable = true;
    }
  }
}

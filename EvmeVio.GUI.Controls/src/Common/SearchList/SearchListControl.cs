/*
 * A searchable list control that groups entries under letter headers. A data source is loaded on
 * one background worker, the results are sorted and turned into list items, and thumbnails for the
 * shown items are then loaded on a second worker that reports progress to the application status
 * bar. Typing in the search box re-arms a one-shot timer whose tick rebuilds the list locally from
 * the text. The filter combo box, the letter chooser in keyboard mode and the Return key in that
 * mode reload from the source instead. _dataItems holds the last sorted load and
 * _currentlyDisplayedItems the subset that was shown, which the thumbnail worker walks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Modern.Controls.SearchList;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using log4net;
using Control = System.Windows.Forms.Control;
using Timer = System.Threading.Timer;

namespace EvmeVio.GUI.Controls.Common.SearchList
{
    public sealed partial class SearchListControl : UserControl
    {
        /// <summary>
        /// Turns the key data of a letter key released in the list into text for the search box.
        /// </summary>
        private readonly KeysConverter _keyConverter = new KeysConverter();
        private Image _addButtonImage;
        private string _addButtonText;
        /// <summary>
        /// Space-separated tokens used by CreateItemList; an empty value or one starting with "%"
        /// shows every item.
        /// </summary>
        private string _filter = string.Empty;
        private List<SearchListDataItem> _dataItems;
        /// <summary>
        /// Shared by the content worker's DoWork and SelectItem, so a selection by id waits until a
        /// running load has returned.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Restored in OnEnter; entering the search box clears it, so focus is then left where
        /// Windows Forms puts it.
        /// </summary>
        private Control _lastFocusedControl;
        /// <summary>
        /// List box index of the last added item flagged IsSelected, or -1; reset at the start of
        /// every rebuild.
        /// </summary>
        private int _selectedIndex = -1;
        private string _searchTextBoxDefaultText;
        private SearchListDataSource _source;
        /// <summary>
        /// Created on the first text change and re-armed on each later change, so only the last
        /// change within DueTime triggers a rebuild.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Zero or below means no limit.
        /// </summary>
        private int _maxDisplayedResults = -1;

        /// <summary>
        /// Optional factory for list entries; when null, AddDataItem builds a plain
        /// SearchListDataListItem.
        /// </summary>
        public Func<SearchListDataItem, SearchListDataListItem> CreateListItemDelegate;

        public SearchListControl()
        {
            // By default filtering starts at one character and runs one second after the last
            // change.
            TextLength = 1;
            DueTime = 1000;
            InitializeComponent();

            // Replaces the designer colors and text of the count label; CreateItemList fills in
            // the real count.
            _labelCount.BackColor = EvmeVioStyle.Gray_10;
            _labelCount.ForeColor = EvmeVioStyle.Gray_50;
            _labelCount.Text = string.Empty;
        }

        /// <summary>
        /// Gets the currently displayed items.
        /// </summary>
        /// <value>The currently displayed items.</value>
        public List<SearchListDataItem> _currentlyDisplayedItems { get; private set; }

        #region public properties

        /// <summary>
        /// Gets or sets the type of the letter chooser.
        /// </summary>
        /// <value>The type of the letter chooser.</value>
        public LetterChooserTypes LetterChooserType { get; set; }

        /// <summary>
        /// Gets or sets the min length of the text a list filtering will start.
        /// </summary>
        /// <value>
        /// the min length of the text a list filtering will start.
        /// </value>
        public int TextLength { get; set; }

        /// <summary>
        /// Gets or sets the time in ms, the control will be updated after a key event occurs.
        /// </summary>
        /// <value>
        /// the time in ms, the control will be updated after a key event occurs.
        /// </value>
        public int DueTime { get; set; }

        /// <summary>
        /// Gets the Items from the list.
        /// </summary>
        /// <value>
        /// the Items from the list.
        /// </value>
        public IEnumerable<SearchListDataItem> Items => _dataItems;

        /// <summary>
        /// Gets or sets a value indicating whether the letter chooser should be displayed or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if letter chooser is displayed; otherwise, <c>false</c>.
        /// </value>
        public bool ShowLetterChooser
        {
            get { return letterChooser.Visible; }
            set { letterChooser.Visible = value; }
        }

        /// <summary>
        /// Gets or sets the edit button enabled.
        /// </summary>
        /// <value>The edit button enabled.</value>
        public bool EditButtonEnabled
        {
            get { return _actionBar.Enabled; }
            set { _actionBar.Enabled = value; }
        }

        /// <summary>
        /// A positive value stops CreateItemList after that many data items and switches the count
        /// label to its limited wording.
        /// </summary>
        public int MaxDisplayedResults
        {
            get { return _maxDisplayedResults; }
            set { _maxDisplayedResults = value; }
        }


        public Image AddButtonImage
        {
            get { return _addButtonImage; }
            set
            {
                _addButtonImage = value;
                // Rebuilds the single add action, so image and text may be set in either order.
                CreateAddButton();
            }
        }

        public string DefaultText
        {
            get { return _searchTextBoxDefaultText; }
            set
            {
                _searchTextBoxDefaultText = value ?? string.Empty;

                try
                {
                    // Reading Handle creates the native handle if needed; the cue text is sent to
                    // the edit box, and any failure is logged rather than thrown.
                    GUITools.SendMessage(new HandleRef(textBoxSearch, textBoxSearch.Handle), SearchBoxConstants.EM_SETCUEBANNER, IntPtr.Zero,
                                         _searchTextBoxDefaultText);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                }
               
            }

        }

        public string AddButtonText
        {
            get { return _addButtonText; }
            set
            {
                _addButtonText = value;
                CreateAddButton();
            }
        }


        /// <summary>
        /// Gets or sets the no image icon.
        /// </summary>
        /// <value>The no image icon.</value>
        public Image NoImageIcon { get; set; }

        /// <summary>
        /// Gets or sets the no image icon over.
        /// </summary>
        /// <value>
        /// The no image icon over.
        /// </value>
        public Image NoImageIconOver { get; set; }

        public string ListToolTip
        {
            get { return toolTip.GetToolTip(listBox);}
            set { toolTip.SetToolTip(listBox, value); }
        }

        /// <summary>
        /// Selects the combo entry whose stored pair has the given key; no match leaves the
        /// selection unchanged. Changing the index fires ComboBoxFilterSelectedIndexChanged, which
        /// starts a load.
        /// </summary>
        private int SelectedFilter
        {
            set
            {
                for (int i = 0; i < comboBoxFilter.Items.Count; i++)
                {
                    var item = (SimpleTextListItem)comboBoxFilter.Items[i];
                    if (((KeyValuePair<int, string>)item.DataObject).Key == value)
                    {
                        comboBoxFilter.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        #endregion



        private void CreateAddButton()
        {
            // Reset clears earlier actions, so at most one add action exists; it raises
            // ButtonAddClicked and also answers Ctrl+N.
            _actionBar.Reset();
            _actionBar.AddAction(
                text: AddButtonText ?? string.Empty, 
                icon: AddButtonImage,
                runAction: () => ButtonAddClicked?.Invoke(this, EventArgs.Empty),
                shortCut: Keys.N|Keys.Control);
        }

        /// <summary>
        /// Occurs when [button add clicked].
        /// </summary>
        public event EventHandler ButtonAddClicked;

        /// <summary>
        /// Each pair is stored as the entry's DataObject so LoadContentData can recover the key.
        /// The combo is shown only when the selected index exists: three pairs with selected 0 show
        /// it, an empty list hides it.
        /// </summary>
        public void SetFilterList(IEnumerable<KeyValuePair<int, string>> filter, int selected = 0)
        {
            comboBoxFilter.Items.Clear();

            foreach (var keyValuePair in filter)
            {
                comboBoxFilter.Items.Add(new SimpleTextListItem(keyValuePair.Value, keyValuePair));
            }

            if (comboBoxFilter.Items.Count > selected)
            {
                comboBoxFilter.SelectedIndex = selected;
                comboBoxFilter.Visible = true;
            }
            else
                comboBoxFilter.Visible = false;
        }

        public event SearchListEventHandler SelectedItemChanged;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                SetStylesheets();
            }
        }

        private void SetStylesheets()
        {
        }

        /// <summary>
        /// Returns early while a load is running or before any source is set, so a second request
        /// during a load is dropped.
        /// </summary>
        private void LoadContentData()
        {
            if (loadContentWorker.IsBusy || _source == null)
                return;

            SetWaitMode(true);
            // With nothing selected the source receives the key -1 and a null text.
            var filter = comboBoxFilter.SelectedItem == null
                ? new KeyValuePair<int, string>(-1, null)
                : (KeyValuePair<int, string>)((SimpleTextListItem)comboBoxFilter.SelectedItem).DataObject;
            // Filter and search text are captured here on the UI thread and handed to the worker
            // as a tuple.
            loadContentWorker.RunWorkerAsync(Tuple.Create(_source, filter, textBoxSearch.Text));
        }

        public void LoadContentData(SearchListDataSource source, int preselectedFilter = 0)
        {
            // _source is set before SelectedFilter so that a load started by the combo's index
            // change already uses the new source; the call below then returns early while that
            // load runs.
            _source = source;
            SelectedFilter = preselectedFilter;
            LoadContentData();
        }

        /// <summary>
        /// Hides the list and shows the wait animation while loading; layout of the list is
        /// suspended in between.
        /// </summary>
        private void SetWaitMode(bool waitmode)
        {
            if (waitmode)
            {
                listBox.SuspendLayout();
                listBox.Visible = false;
                _waitAnimation.Visible = true;
            }
            else
            {
                _waitAnimation.Visible = false;
                listBox.Visible = true;
                listBox.ResumeLayout(true);
            }

        }

        private void LoadContentWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // The lock keeps this load from running at the same moment as SelectItem. The filter
            // and search text are read on the UI thread before the load starts.
            lock (_lock)
            {
                // A missing or wrong argument leaves e.Result null, so the completed handler only
                // leaves wait mode.
                var args = e.Argument as Tuple<SearchListDataSource, KeyValuePair<int, string>, string>;
                var source = args?.Item1;

                if (source != null)
                {
                    // In keyboard mode the lowercased search text goes to the source; otherwise
                    // the source gets only the filter and text matching happens in CreateItemList.
                    if (LetterChooserType == LetterChooserTypes.KeyboardChooser)
                    {
                        e.Result = source.LoadDataItems(
                            args.Item2,
                            args.Item3.ToLower());
                    }
                    else
                    {
                        e.Result = source.LoadDataItems(args.Item2);
                    }
                }
            }
        }

        private void LoadContentWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error, cancellation or a non-array result the previous items stay as they were.
            SearchListDataItem[] results = e.Error == null && !e.Cancelled ? e.Result as SearchListDataItem[] : null;
          
            if (results != null)
            {
                _dataItems = new List<SearchListDataItem>(results);
                // AddDataItem adds a header each time the uppercased first character differs from
                // the previous item's, so the order set here decides how items are grouped.
                _dataItems.Sort();
                CreateItemList();
            }
            
            SetWaitMode(false);

        }

        #region public methods

        public void Reload()
        {
            LoadContentData();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Rebuilds the list from _dataItems using _filter and the result limit, restores the
        /// flagged selection, updates the count label and then starts the thumbnail worker.
        /// </summary>
        private void CreateItemList()
        {
            if (_dataItems == null)
                return;


            listBox.Items.Clear();
            int count = 0;
            char firstChar = ' ';
            _selectedIndex = -1;

            _currentlyDisplayedItems = new List<SearchListDataItem>();
            StateInfoEventArgs e;

            // Items without columns are never shown, because their first column supplies the
            // header letter.
            IEnumerable<SearchListDataItem> items = _dataItems.Where(item => item?.Columns != null && item.Columns.Length > 0);

            foreach (var item in items)
            {

                if (_filter == string.Empty || _filter.StartsWith("%"))
                {
                   _currentlyDisplayedItems.Add(item);
                    firstChar = AddDataItem(firstChar, item);
                    count++;
                }
                else
                {
                    // A match on any one token is enough: "xx ber" keeps an item with the column
                    // "Berlin".
                    string[] tokens = _filter.Split(" ".ToCharArray());

                    bool tokenFound = ProcessItemFilter(item, tokens);

                    if (!tokenFound)
                        continue;

                    firstChar = AddDataItem(firstChar, item);
                    _currentlyDisplayedItems.Add(item);
                    count++;
                }

                // Only data items are counted, not letter headers; with a limit of 50 the loop
                // stops after the fiftieth match.
                if (_maxDisplayedResults > 0 && count >= _maxDisplayedResults)
                    break;
            }

            // When no shown item carried the selection flag, the first flagged item of the whole
            // load is appended. With a limit of zero or below the count test always passes. The
            // item gets its own header unless its first character is a space, and it is not added
            // to _currentlyDisplayedItems, so the thumbnail worker skips it.
            if (_selectedIndex == -1 && count >= _maxDisplayedResults)
            {
                var selectedItem = _dataItems.FirstOrDefault(item => item.IsSelected);
                if (selectedItem != null)
                {
                    AddDataItem(' ', selectedItem);
                }
            }

            // A header plus one data item already makes two entries, so with one or none no data
            // item can be selected and listeners get empty event args.
            if (listBox.Items.Count > 1)
            {
                if (_selectedIndex != -1)
                {
                    // Setting the index fires ListBoxSelectedIndexChanged, which raises
                    // SelectedItemChanged with the data item.
                    listBox.SelectedIndex = _selectedIndex;
                }
                else
                {
                   listBox.SelectedIndex = -1;
                   _selectedIndex = -1;
                   OnSelectedItemChanged(this, new SearchListElementEventArgs());
                }
            }
            else
                OnSelectedItemChanged(this, new SearchListElementEventArgs());

            if (_maxDisplayedResults > 0 && count >= _maxDisplayedResults)
                _labelCount.Text = string.Format(Localization.Application.SearchList_EntriesLimited, count);
            else
                _labelCount.Text = string.Format(Localization.Application.SearchList_EntriesFound, count);
            // Needed here too, because rebuilds started by the timer or the Return key never pass
            // through the content worker's completed handler.
            SetWaitMode(false);

          
            // While a thumbnail pass is still running, no new pass is started for this rebuild.
            if (loadImageWorker.IsBusy)
                return;

            e = new StateInfoEventArgs(StatusInfoType.ProgressValueAndParameter, 0, 0, 100);
            EvmeVioUI.Instance.PerformStatusInfoChange(this, e);

            loadImageWorker.RunWorkerAsync(_source);
        }

        /// <summary>
        /// Returns true at the first token that is a case-insensitive prefix of a non-empty column.
        /// Empty tokens from repeated spaces are skipped, so a filter of only spaces matches
        /// nothing. For tokens "", "ber" and the column "Berlin" the result is true.
        /// </summary>
        private static bool ProcessItemFilter(SearchListDataItem item, IEnumerable<string> tokens)
        {
            bool tokenFound = false;
            foreach (string token in tokens)
            {
                string trimmedLowerToken = token?.Trim().ToLowerInvariant();
                if (!string.IsNullOrEmpty(trimmedLowerToken))
                {
                    tokenFound = item.Columns.Any(
                    column => column != string.Empty && column.ToLowerInvariant().StartsWith(trimmedLowerToken));

                    if (tokenFound)
                        break;
                }
                
            }
            return tokenFound;
        }

        /// <summary>
        /// Returns the header character to pass into the next call. For "anna", "Axel", "Bert" it
        /// adds headers A and B, each before its first item.
        /// </summary>
        private char AddDataItem(char firstChar, SearchListDataItem item)
        {
            try
            {
                if (item.Columns.Length == 0)
                    return firstChar;


                var currentString = item.Columns[0];
                // An empty first column throws IndexOutOfRangeException here; the catch skips the
                // item and keeps firstChar unchanged.
                if (firstChar != currentString.ToUpper()[0])
                {
                    firstChar = currentString.ToUpper()[0];
                    listBox.Items.Add(new SearchListLetterListItem(firstChar) { IsSelectable = false });
                }

                var subListItem = CreateListItemDelegate == null
                                      ? new SearchListDataListItem(item)
                                      : CreateListItemDelegate(item);
                subListItem.NoImageIcon = NoImageIcon;
                subListItem.NoImageIconOver = NoImageIconOver;
                var index = listBox.Items.Add(subListItem);

                // Remembers the flagged item's index for CreateItemList to select.
                if (item.IsSelected)
                    _selectedIndex = index;

                return firstChar;
            }
            catch (IndexOutOfRangeException)
            {
                return firstChar;
            }
        }

        #endregion

        #region event

        /// <summary>
        /// Headers are not SearchListDataListItem, so selecting one raises no event.
        /// </summary>
        private void ListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex < 0)
                return;

            var item = listBox.Items[listBox.SelectedIndex] as SearchListDataListItem;
            if (item != null)
                OnSelectedItemChanged(this, new SearchListElementEventArgs(item.DataItem));
        }

        private void OnSelectedItemChanged(object sender, SearchListElementEventArgs args)
        {
            SelectedItemChanged?.Invoke(sender, args);
        }

        /// <summary>
        /// In keyboard mode the clicked letter becomes the search text and the source is queried
        /// again; otherwise the list just scrolls.
        /// </summary>
        private void LetterChooserClickedCharChanged(object sender, EventArgs e)
        {

            char selectedChar = letterChooser.CurrentClickedChar;

            if (LetterChooserType == LetterChooserTypes.KeyboardChooser)
            {
                textBoxSearch.Text = selectedChar.ToString() ?? "";
                LoadContentData();
            }
            else
                ScrollToChar(selectedChar);
        }

        /// <summary>
        /// Scroll to char.
        /// </summary>
        /// <param name="selectedChar">The selected char.</param>
        private void ScrollToChar(char selectedChar)
        {
            // Scrolls to the first header whose letter is at or after the given one: clicking 'C'
            // with headers A, B and D shows D at the top. With no such header the scroll position
            // stays.
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                var item = (EvmeVioListItem) listBox.Items[i];
                if (item is SearchListLetterListItem && ((SearchListLetterListItem) item).Letter >= selectedChar)
                {
                    listBox.TopIndex = i;
                    return;
                }
            }
        }

        private void TextBoxSearchEnter(object sender, EventArgs e)
        {
            _lastFocusedControl = null;
        }

        private void ListBoxEnter(object sender, EventArgs e)
        {
            _lastFocusedControl = listBox;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Returns focus to the list when it was the last focused part; after the search box
            // had focus nothing is forced.
            _lastFocusedControl?.Focus();
        }

        private void TextBoxSearchKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // In keyboard mode the source already filtered by the text, so _filter is cleared
                // to show all its results; otherwise the text is applied at once without waiting
                // for the timer.
                case Keys.Return:
                    if (LetterChooserType == LetterChooserTypes.KeyboardChooser)
                    {
                        _filter = "";
                        LoadContentData();
                    }
                    else
                    {
                        _filter = textBoxSearch.Text;
                        CreateItemList();
                    }
                    
                    e.Handled = true;
                    break;
                // Up and Down both move focus to the list so the arrow keys select entries.
                case Keys.Down:
                    listBox.Focus();
                    break;
                case Keys.Up:
                    listBox.Focus();
                    break;
            }
        }

        private void ListBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Only A to Z are forwarded; the search box then fires TextChanged and re-arms the
            // filter timer.
            if (e.KeyCode < Keys.A || e.KeyCode > Keys.Z) return;
            textBoxSearch.Text += _keyConverter.ConvertToString(e.KeyData);
            textBoxSearch.Focus();
        }

        /// <summary>
        /// Loads thumbnails for the shown items inside one data layer session, which is closed in
        /// finally if it was opened; failures are logged.
        /// </summary>
        private void LoadImageWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var source = e.Argument as SearchListDataSource;
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                // With a limit of -1 and 120 loaded items Min gives -1, so allCount falls back to
                // 120; with a limit of 50 it is 50. The count is taken from all loaded items, not
                // only the shown ones.
                int allCount = Math.Min(_dataItems.Count, _maxDisplayedResults);

                if (allCount <= 0)
                    allCount = _dataItems.Count;

                int i = 0;
                // Iteration stops once the control starts disposing; with no shown items the loop
                // body never runs.
                foreach (SearchListDataItem item in _currentlyDisplayedItems.TakeWhile(item => !Disposing))
                {
                    if (i <= allCount)
                    {
                        // i changes only through this ref argument; with i at 25 and allCount 50
                        // the reported progress is 50, and the item travels along as UserState for
                        // the status text.
                        source?.LoadThumbnail(session, item, ref i, false);
                    }
                    
                   
                    loadImageWorker.ReportProgress((int)Math.Round(i*100.0 / allCount, 0), item);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
            
        }

        /// <summary>
        /// Runs on the thread that started the worker and shows the percentage and the item's text
        /// in the status bar.
        /// </summary>
        private void LoadImageWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var args = new StateInfoEventArgs(
                  StatusInfoType.TextAndProgressValue,
                  GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "SearchListControl.progress.text",e.ProgressPercentage,e.UserState.ToString()),
                  e.ProgressPercentage);
            EvmeVioUI.Instance.PerformStatusInfoChange(this, args);
        }

        private void LoadImageWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears the status bar once the pass ends, whether or not it ended early.
            var args = new StateInfoEventArgs(StatusInfoType.Reset);
            EvmeVioUI.Instance.PerformStatusInfoChange(this, args);
        }

        /// <summary>
        /// Reloads one thumbnail synchronously on the calling thread with the last argument set to
        /// true, then repaints. Before any source is loaded the call fails inside the try, is
        /// logged, and the repaint still happens.
        /// </summary>
        public void Refresh(SearchListDataItem item)
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                int i = 0;
                _source.LoadThumbnail(session, item, ref i, true);
              
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }

            Refresh();
        }
      

        private void ListBoxMeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (listBox.Items[e.Index] is SearchListLetterListItem)
            {
                // Letter headers get a fixed 40 pixels; data items keep the height the event
                // arrived with.
                e.ItemHeight = 40;
            }
        }

      
        private void ComboBoxFilterSelectedIndexChanged(object sender, EventArgs e)
        {
            // A new filter needs fresh data from the source, not just a local rebuild.
            LoadContentData();
        }

        private void TextBoxSearchTextChanged(object sender, EventArgs e)
        {

            // Text shorter than TextLength but not empty is ignored: with TextLength 3, "ab" does
            // nothing and "abc" schedules a rebuild. Empty text still schedules one, so clearing
            // the box shows everything again.
            _filter = textBoxSearch.Text;
            if (_filter.Length > 0 && _filter.Length < TextLength)
                return;

            if (_timer == null)
                _timer = new Timer(TimerTick);

            // A one-shot timer; each change pushes the tick back by DueTime.
            _timer.Change(DueTime, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread pool thread, so the rebuild is marshalled to the UI thread when needed.
        /// </summary>
        private void TimerTick(object data)
        {
            if (InvokeRequired)
                this.InvokeSafe(() =>CreateItemList());
            else
                CreateItemList();
        } 
        #endregion

       

        /// <summary>
        /// Lets SelectItem call itself again on the UI thread through Invoke.
        /// </summary>
        internal delegate void SelectedItemDelegate(string id);

        #region internal methods

        /// <summary>
        /// Returns the DataObject of a selected data item, otherwise the raw selected entry, which
        /// is a header or null.
        /// </summary>
        internal object GetSelectedItem
        {
            get
            {
                var listBoxSelectedItem = listBox.SelectedItem as SearchListDataListItem;

                if (listBoxSelectedItem != null)
                {
                    return listBoxSelectedItem.DataObject;
                }

                return listBox.SelectedItem;
            }
        }

        /// <summary>
        /// Selects the first data entry whose Id matches, which raises SelectedItemChanged; with no
        /// match the selection stays.
        /// </summary>
        internal void SelectItem(string id)
        {
            if (InvokeRequired)
            {
                Invoke(new SelectedItemDelegate(SelectItem), id);
            }
            else
            {
                lock (_lock)
                {
                    for (int i = 0; i < listBox.Items.Count; i++)
                    {
                        var item = listBox.Items[i];
                        var subListItem = item as SearchListDataListItem;
                        if (subListItem != null && subListItem.DataItem.Id == id)
                        {
                            listBox.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }

        internal void Reset()
        {
            // Clearing the text fires TextChanged, so the timer later rebuilds the list without a
            // filter.
            if (!string.IsNullOrEmpty(textBoxSearch.Text))
                textBoxSearch.Text = string.Empty;
        }

        /// <summary>
        /// Selects the first entry; when that is a letter header, ListBoxSelectedIndexChanged
        /// raises no SelectedItemChanged.
        /// </summary>
        internal void SelectDefaultCustomer()
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(SelectDefaultCustomer));
            }
            else
            {
                if (listBox.Items.Count > 0)
                    listBox.SelectedIndex = 0;
            }
        }

        #endregion
    }
}

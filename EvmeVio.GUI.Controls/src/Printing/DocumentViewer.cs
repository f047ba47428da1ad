/*
 * Shows a customer's PDF documents in a control that paints itself, grouped into sections: the
 * current workout, documents of the current or last check, a history that starts collapsed, and a
 * workout history. Initialize loads all lists in one datalayer session. Each paint then lays the
 * sections out top to bottom, resizes the control to the total height, and stores each drawn row's
 * rectangle in _rectHook. Mouse handlers hit-test against those rectangles to highlight a row,
 * raise DocumentSelected, or reload with history or workouts expanded. HeadlineRenderer draws the
 * section bars and their buttons, and NoticePrintDefinition supplies a customer's notices as
 * printable text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;


namespace EvmeVio.GUI.Controls.Printing
{
    using ToolBarButton = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton;
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Check = EvmeVio.Application.DataObjects.Check;
    /// <summary>
    /// Must be given data through the public Initialize before its lists are filled; until then the
    /// paint code falls back to its "no workout" and "no checks" texts.
    /// </summary>
    public class DocumentViewer : Control
    {
        private Customer _currentCustomer;
        private Check _currentCheck;
        /// <summary>
        /// Check whose documents fill the "last check" section; may differ from the lastCheck
        /// argument when that argument is the current check itself.
        /// </summary>
        private Check _lastCheck;
        private Check[] _history;
        /// <summary>
        /// Workout documents of the customer: entry 0 is drawn as the current workout, and the
        /// other entries appear only in the expanded workout history.
        /// </summary>
        private PDFDatabaseObject[] _workout;
        private List<PDFDatabaseObject> _currentDocs;
        private List<PDFDatabaseObject> _lastDocs;
        /// <summary>
        /// Stays null while history is collapsed; SetSelected and DrawDocuments both check for null
        /// before using it.
        /// </summary>
        private List<PDFDatabaseObject> _historyDocs;
        /// <summary>
        /// Maps each document drawn in the last paint to its hit rectangle; entries are replaced on
        /// every paint and cleared only when Initialize reloads.
        /// </summary>
        private readonly Dictionary<PDFDatabaseObject, Rectangle> _rectHook;
        /// <summary>
        /// Height computed by the previous paint, kept so OnPaint resizes the control only when the
        /// content height changes.
        /// </summary>
        private int _currentHeight;
        /// <summary>
        /// Document under the mouse, drawn highlighted; _activeObject is the one set through
        /// SetSelected.
        /// </summary>
        private PDFDatabaseObject _overObject;
        private PDFDatabaseObject _activeObject;
        /// <summary>
        /// Stays Rectangle.Empty until the headline button is first drawn, so hit tests fail before
        /// the first paint.
        /// </summary>
        private Rectangle _historyButtonRect = Rectangle.Empty;
        private Rectangle _workoutButtonRect = Rectangle.Empty;
        private bool _historyButtonOver;
        private bool _workoutButtonOver;
        private bool _showHistory;
        private bool _showWorkouts;

        public DocumentViewer()
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and DoubleBuffer let OnPaint draw everything into
            // one buffer, and ResizeRedraw repaints whenever the control resizes itself to its
            // content.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            _rectHook = new Dictionary<PDFDatabaseObject, Rectangle>();
        }

        /// <summary>
        /// Starts with both history and workout history collapsed.
        /// </summary>
        public void Initialize(Customer currentCustomer, Check currentCheck, Check lastCheck)
        {
            Initialize(currentCustomer, currentCheck, lastCheck, false, false);
        }

        /// <summary>
        /// The show flags choose which optional lists are loaded; ShowHistory and ShowWorkouts call
        /// this again with one flag turned on.
        /// </summary>
        private void Initialize(Customer currentCustomer, Check currentCheck, Check lastCheck, bool showHistory, bool showWorkout)
        {
            _showHistory = showHistory;
            _showWorkouts = showWorkout;
            Cursor = Cursors.WaitCursor;
            _currentCustomer = currentCustomer;
            _currentCheck = currentCheck;
            // Stays -1 if OpenSession throws, so the finally block only closes a session that was
            // really opened.
            int session = -1;
            // Old document objects are dropped so that hover tests match only the objects the next
            // paint draws.
            _rectHook.Clear();
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                // When the caller passes the current check as the last check (same CheckID), the
                // last finished check is loaded instead, so the two sections don't show the same
                // check.
                if (lastCheck != null && _currentCheck != null && lastCheck.Internal.CheckID == _currentCheck.Internal.CheckID)
                {
                    _lastCheck = Check.GetLastFinishedCheckForCustomer(session, _currentCustomer);
                }
                else
                {
                    _lastCheck = lastCheck;
                }

                PDFDatabaseObject[] documents = null;
                // Loaded whatever the check state; a null result makes DrawDocuments print the "no
                // workout" text.
                _workout = EvmeVioApplication.Instance.Printing.GetWorkoutInfosForCustomer(session, currentCustomer);
                if (_currentCheck != null)
                {
                    documents = EvmeVioApplication.Instance.Printing.GetDocumentInfosForCheck(session, _currentCheck,
                                                                                                currentCustomer);
                    _currentDocs = new List<PDFDatabaseObject>(documents);
                }
                else
                {
                    _currentDocs = new List<PDFDatabaseObject>();
                }

                if (_lastCheck != null)
                {
                    documents = EvmeVioApplication.Instance.Printing.GetDocumentInfosForCheck(session, _lastCheck,
                                                                                                _currentCustomer);
                    _lastDocs = new List<PDFDatabaseObject>(documents);
                }
                else
                {
                    _lastDocs = new List<PDFDatabaseObject>();
                }

                // History is fetched only when expanded, which saves a query while the section
                // shows just its button.
                if (showHistory)
                {
                    documents = EvmeVioApplication.Instance.Printing.GetAllDocumentInfosForCustomer(session,
                                                                                                      _currentCustomer);
                    if (documents == null)
                    {
                        _historyDocs = new List<PDFDatabaseObject>();
                    }
                    else
                    {
                        _historyDocs = new List<PDFDatabaseObject>(documents);
                        //Alle Dokumente leeren, die als current/last angezeigt gesetzt sind.
                        List<PDFDatabaseObject> rm = new List<PDFDatabaseObject>();
                        // Each history entry is marked for removal if its InternalId matches a
                        // current or last document, or, when workouts exist, the current workout's
                        // id or a PrintType of "Workout". For example, with history A, B, C,
                        // current docs B and _workout[0] C, only A remains. Removing afterwards
                        // avoids changing the list inside its own foreach. Duplicates in rm are
                        // harmless because List.Remove returns false once the item is gone.
                        foreach (PDFDatabaseObject his in _historyDocs)
                        {
                            rm.AddRange(from doc in _currentDocs
                                        where his.InternalId == doc.InternalId
                                        select his);
                            rm.AddRange(from doc in _lastDocs
                                        where his != null && his.InternalId == doc.InternalId
                                        select his);

                            if (_workout != null)
                            {
                                if (his.InternalId == _workout[0].InternalId)
                                {
                                    rm.Add(his);
                                }
                                if (his.PrintType == "Workout")
                                {
                                    rm.Add(his);
                                }
                            }
                        }

                        foreach (PDFDatabaseObject r in rm)
                        {
                            _historyDocs.Remove(r);
                        }

                        rm.Clear();
                    }
                }
                else
                {
                    _historyDocs = null;
                }
            }
            finally
            {
                if (session != -1) EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
            _history = null;
            Cursor = Cursors.Default;
            // The repaint recomputes the layout and so also the control's height.
            Invalidate();
        }

        /// <summary>
        /// Prefers the first current-check document, then the first last-check document, and
        /// returns null when both are empty. Unlike the drawing code, it doesn't skip entries whose
        /// PrintType is "Workout".
        /// </summary>
        public string GetFirstDocId()
        {
            if (_currentDocs != null && _currentDocs.Count > 0) return _currentDocs[0].InternalId;
            if (_lastDocs != null && _lastDocs.Count > 0) return _lastDocs[0].InternalId;
            return null;
        }

        /// <summary>
        /// Left empty because OnPaint clears with BackColor itself, so no separate background pass
        /// is drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TextRenderingHint = TextRenderingHint.SystemDefault;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            // 20 is the height used when EvmeVioApplication.Instance is null and nothing is drawn.
            int height = 20;
            if (EvmeVioApplication.Instance != null)
            {
                height = DrawDocuments(g, new Rectangle(0, 0, Width, Height));
            }

            // Setting Height causes a resize and, through ResizeRedraw, another paint. The
            // comparison stops this from looping once the height stays the same.
            if (height != _currentHeight)
            {
                _currentHeight = height;
                Height = _currentHeight;
            }
        }

        /// <summary>
        /// Searches current, then last, then history documents, and takes the first match by
        /// InternalId. An unknown id leaves no document selected.
        /// </summary>
        public void SetSelected(string id)
        {
            PDFDatabaseObject active = null;
            foreach (PDFDatabaseObject obj in _currentDocs)
            {
                if (obj.InternalId == id)
                {
                    active = obj;
                    break;
                }
            }

            if (active == null)
            {
                foreach (PDFDatabaseObject obj in _lastDocs)
                {
                    if (obj.InternalId == id)
                    {
                        active = obj;
                        break;
                    }
                }

                if (active == null && _historyDocs != null)
                {
                    foreach (PDFDatabaseObject obj in _historyDocs)
                    {
                        if (obj.InternalId == id)
                        {
                            active = obj;
                            break;
                        }
                    }
                }
            }

            _activeObject = active;
            Invalidate();
        }

        /// <summary>
        /// Returns the total content height. `left` carries the running y coordinate (rect.Y +
        /// height) and `top` the x coordinate. Each headline adds 30 plus a 5-pixel gap, each row
        /// the height that DocumentRenderer returns from a 25-pixel start, and each section ends
        /// with a 30-pixel gap. With no data and both optional sections collapsed: 35 + 30 for the
        /// workout, 35 + 30 for the last check, 35 for history, 35 for workouts and a final 5,
        /// which gives 205.
        /// </summary>
        private int DrawDocuments(Graphics g, Rectangle rect)
        {
            int left = rect.Y;
            int top = rect.X;
            int height = 0;
            //Workout
            height += HeadlineRenderer.DrawHeadline(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.headlines.workout"), g, new Rectangle(top, left, rect.Width, 30), Font);
            height += 5;
            left = rect.Y + height;
            Rectangle r;
            if (_workout == null)
            {
                g.DrawString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.noWorkout"), Font, new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText)), rect.X + 30, left);
                height += 30;
                left = rect.Y + height;
            }
            else
            {
                r = new Rectangle(top, left, rect.Width - 1, 25);
                r.Height = DocumentRenderer.DrawDocument(_workout[0], g, r, Font, _workout[0] == _overObject, _workout[0] == _activeObject);
                height += r.Height;
                // Stores the row's rectangle so OnMouseMove can hit-test it; the key is
                // overwritten rather than added again on later paints.
                if (_rectHook.ContainsKey(_workout[0]))
                {
                    _rectHook[_workout[0]] = r;
                }
                else
                {
                    _rectHook.Add(_workout[0], r);
                }
                height += 30;
                left = rect.Y + height;
            }

            // Current documents have their own section only while the current check is unfinished.
            // Otherwise only the last-check section is drawn, in the else branch.
            if (_currentCheck != null && !_currentCheck.IsFinished)
            {
                height += HeadlineRenderer.DrawHeadline(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.headlines.currentDocs"), g, new Rectangle(top, left, rect.Width, 30), Font);
                height += 5;
                left = rect.Y + height;
                foreach (PDFDatabaseObject obj in _currentDocs)
                {
                    // Workout documents are left out here because they are shown in the workout
                    // sections.
                    if (obj.PrintType != "Workout")
                    {
                        r = new Rectangle(top, left, rect.Width, 25);
                        r.Height = DocumentRenderer.DrawDocument(obj, g, r, Font, obj == _overObject, obj == _activeObject);
                        height += r.Height;
                        if (_rectHook.ContainsKey(obj))
                        {
                            _rectHook[obj] = r;
                        }
                        else
                        {
                            _rectHook.Add(obj, r);
                        }
                        left = rect.Y + height;
                    }
                }
                height += 30;
                left = rect.Y + height;

                // In this branch the last-check headline is drawn whenever a last check exists,
                // even if it has no documents.
                if (_lastCheck != null)
                {
                    height += HeadlineRenderer.DrawHeadline(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.headlines.lastCheck"), g, new Rectangle(top, left, rect.Width, 30), Font);
                    height += 5;
                    left = rect.Y + height;
                    foreach (PDFDatabaseObject obj in _lastDocs)
                    {
                        if (obj.PrintType != "Workout")
                        {
                            r = new Rectangle(top, left, rect.Width - 1, 25);
                            r.Height = DocumentRenderer.DrawDocument(obj, g, r, Font, obj == _overObject, obj == _activeObject);
                            height += r.Height;
                            if (_rectHook.ContainsKey(obj))
                            {
                                _rectHook[obj] = r;
                            }
                            else
                            {
                                _rectHook.Add(obj, r);
                            }
                            left = rect.Y + height;
                        }
                    }
                    height += 30;
                    left = rect.Y + height;
                }
            }
            else
            {
                height += HeadlineRenderer.DrawHeadline(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.headlines.lastCheck"), g, new Rectangle(top, left, rect.Width, 30), Font);
                height += 5;
                left = rect.Y + height;
                // Here a last check with no documents falls through to the "no checks" text, just
                // like a missing check.
                if (_lastCheck != null && _lastDocs.Count > 0)
                {
                    foreach (PDFDatabaseObject obj in _lastDocs)
                    {
                        if (obj.PrintType != "Workout")
                        {
                            r = new Rectangle(top, left, rect.Width - 1, 25);
                            r.Height = DocumentRenderer.DrawDocument(obj, g, r, Font, obj == _overObject, obj == _activeObject);
                            height += r.Height;
                            if (_rectHook.ContainsKey(obj))
                            {
                                _rectHook[obj] = r;
                            }
                            else
                            {
                                _rectHook.Add(obj, r);
                            }
                            left = rect.Y + height;
                        }
                    }
                    height += 30;
                    left = rect.Y + height;
                }
                else
                {
                    g.DrawString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.noChecks"), Font, new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText)), rect.X + 30, left);
                    height += 30;
                    left = rect.Y + height;
                }
            }

            //Historie
            height += HeadlineRenderer.DrawHeadline(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.headlines.history"), g, new Rectangle(top, left, rect.Width, 30), Font);
            if (!_showHistory)
            {
                // The "show" button sits at the right end of the headline row and is drawn only
                // while history is collapsed; its rectangle is kept for hover and click tests.
                _historyButtonRect = HeadlineRenderer.DrawHeadlineButton(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.buttons.showHistory"), g, new Rectangle(top, left, rect.Width, 30), Font, _historyButtonOver, 24);
            }
            height += 5;
            left = rect.Y + height;
            if (_showHistory)
            {
                if (_historyDocs != null && _historyDocs.Count > 0)
                {
                    foreach (PDFDatabaseObject obj in _historyDocs)
                    {
                        r = new Rectangle(top, left, rect.Width - 1, 25);
                        r.Height = DocumentRenderer.DrawDocument(obj, g, r, Font, obj == _overObject, obj == _activeObject);
                        height += r.Height;
                        if (_rectHook.ContainsKey(obj))
                        {
                            _rectHook[obj] = r;
                        }
                        else
                        {
                            _rectHook.Add(obj, r);
                        }
                        left = rect.Y + height;
                    }
                    height += 30;
                }
                else
                {
                    g.DrawString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.emptyHistory"), Font, new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText)), rect.X + 30, left);
                    height += 30;
                }
            }
            left = rect.Y + height;

            height += HeadlineRenderer.DrawHeadline(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.headlines.workouthistory"), g, new Rectangle(top, left, rect.Width, 30), Font);
            if (!_showWorkouts)
            {
                _workoutButtonRect = HeadlineRenderer.DrawHeadlineButton(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.buttons.showHistory"), g, new Rectangle(top, left, rect.Width, 30), Font, _workoutButtonOver, 24);
            }
            height += 5;
            left = rect.Y + height;
            if (_showWorkouts)
            {
                // The workout history needs at least two workouts, because entries with the same
                // InternalId as _workout[0] are left out as the current workout.
                if (_workout != null && _workout.Length > 1 && _showWorkouts)
                {
                    height += 5;
                    left = rect.Y + height;
                    foreach (PDFDatabaseObject ob in _workout)
                    {
                        if (ob.InternalId != _workout[0].InternalId)
                        {
                            r = new Rectangle(top, left, rect.Width - 1, 25);
                            r.Height = DocumentRenderer.DrawDocument(ob, g, r, Font, ob == _overObject, ob == _activeObject);
                            height += r.Height;
                            if (_rectHook.ContainsKey(ob))
                            {
                                _rectHook[ob] = r;
                            }
                            else
                            {
                                _rectHook.Add(ob, r);
                            }
                            left = rect.Y + height;
                        }
                    }
                    height += 30;
                }
                else
                {
                    g.DrawString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "documentviewer.emptyHistory"), Font, new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText)), rect.X + 30, left);
                    height += 30;
                }
            }

            // Bottom margin under the last section, included in the returned height.
            height += 5;
            left = rect.Y + height;


            return height;

        }

        /// <summary>
        /// Reloads with history on and keeps the workout flag. Layout of the parent is suspended
        /// during the reload and forced afterwards, so siblings adapt to the new height. Without a
        /// parent, the click does nothing.
        /// </summary>
        private void ShowHistory()
        {
            if (Parent != null)
            {
                Parent.SuspendLayout();
                Initialize(_currentCustomer, _currentCheck, _lastCheck, true, _showWorkouts);
                Parent.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Same as ShowHistory, but turns on the workout history and keeps the current history
        /// flag.
        /// </summary>
        private void ShowWorkouts()
        {
            if (Parent != null)
            {
                Parent.SuspendLayout();
                Initialize(_currentCustomer, _currentCheck, _lastCheck, _showHistory, true);
                Parent.ResumeLayout(true);
            }
        }

        public event DocumentSelectedEventHander DocumentSelected;

        /// <summary>
        /// Passes only the document's InternalId to the subscribers.
        /// </summary>
        protected virtual void OnDocumentSelected(string id)
        {
            if (DocumentSelected != null)
            {
                DocumentSelected(id);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only single left clicks act. A hovered document takes precedence over the buttons,
            // and both button flags are checked, so either section can expand.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                if (_overObject != null)
                {
                    OnDocumentSelected(_overObject.InternalId);
                }
                else
                {
                    if (_historyButtonOver)
                    {
                        ShowHistory();
                    }

                    if (_workoutButtonOver)
                    {
                        ShowWorkouts();
                    }
                }
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Clears every hover state so no highlight stays on after the mouse leaves.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (_overObject != null)
            {
                _overObject = null;
                Invalidate();
            }
            if (_historyButtonOver)
            {
                _historyButtonOver = false;
                Invalidate();
            }
            if (_workoutButtonOver)
            {
                _workoutButtonOver = false;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool over = false;
            // Tests every stored rectangle; if several contain the point, the last matching key in
            // enumeration order becomes _overObject. The control is repainted only when the
            // hovered object changes, not on every move.
            foreach (PDFDatabaseObject obj in _rectHook.Keys)
            {
                if (_rectHook[obj].Contains(e.Location))
                {
                    over = true;
                    if (_overObject != obj)
                    {
                        _overObject = obj;
                        Cursor = Cursors.Hand;
                        Invalidate();
                    }
                }
            }

            if (!over && _overObject != null)
            {
                _overObject = null;
                Cursor = Cursors.Default;
                Invalidate();
            }

            // Each button flag changes only on entering or leaving its rectangle, which keeps
            // repaints to state changes.
            if (_historyButtonRect.Contains(e.Location))
            {
                if (!_historyButtonOver)
                {
                    _historyButtonOver = true;
                    Cursor = Cursors.Hand;
                    Invalidate();
                }
            }
            else if (_historyButtonOver)
            {
                _historyButtonOver = false;
                Cursor = Cursors.Default;
                Invalidate();
            }

            if (_workoutButtonRect.Contains(e.Location))
            {
                if (!_workoutButtonOver)
                {
                    _workoutButtonOver = true;
                    Cursor = Cursors.Hand;
                    Invalidate();
                }
            }
            else if (_workoutButtonOver)
            {
                _workoutButtonOver = false;
                Cursor = Cursors.Default;
                Invalidate();
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Disposes the container that InitializeComponent creates before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// Draws section headlines and their buttons for DocumentViewer.
    /// </summary>
    class HeadlineRenderer
    {
        /// <summary>
        /// Draws grey lines along the top and bottom edges of rect, the red headline text at x + 20
        /// centred vertically, and an icon at x + 2, where the offset of 8 centres an image 16
        /// pixels tall. Returns rect.Height so callers can add it to their running height.
        /// </summary>
        internal static int DrawHeadline(string headline, Graphics g, Rectangle rect, Font f)
        {
            using (Pen p = new Pen(GUITools.GetColor(EvmeVioColors.Gray)))
            {
                if (rect.Width > 0)
                {
                    g.DrawLine(p, new Point(rect.X, rect.Y), new Point(rect.X + rect.Width, rect.Y));
                    g.DrawLine(p, new Point(rect.X, rect.Y + rect.Height - 1), new Point(rect.X + rect.Width, rect.Y + rect.Height - 1));
                }
                g.DrawString(headline, f, new SolidBrush(GUITools.GetColor(EvmeVioColors.EvmeVioRed)), rect.X + 20, rect.Y + rect.Height / 2 - f.GetHeight() / 2);
                g.DrawImage(Resources.page_white_text, rect.X + 2, rect.Y + rect.Height / 2 - 8);
            }

            return rect.Height;
        }

        /// <summary>
        /// Right-aligns a button as wide as the measured text plus 10 and centres it vertically at
        /// the given height. For example, text 80.4 wide in a headline at X 0, 400 wide and 30
        /// high, gives width 90, X 310 and Y rect.Y + 3. The returned rectangle is what callers
        /// hit-test; active draws the button pushed.
        /// </summary>
        internal static Rectangle DrawHeadlineButton(string text, Graphics g, Rectangle rect, Font f, bool active, int height)
        {
            SizeF size = g.MeasureString(text, f);
            int width = (int) size.Width + 10;
            Rectangle rr = new Rectangle(rect.X + rect.Width - width, rect.Y + rect.Height / 2 - height / 2, width, height);
            ToolBarButton.DrawToolBarButton(g, rr, true, ToolBarButton.ToolBarButtonStyle.Bump, ToolBarButton.ToolBarButtonFunction.Button, active ? System.Windows.Forms.ButtonState.Pushed : System.Windows.Forms.ButtonState.Normal, text, f, null, TextImageRelation.ImageBeforeText, false, true);
            return rr;
        }
    }

    /// <summary>
    /// Text print definition whose body is the customer's notices.
    /// </summary>
    public class NoticePrintDefinition : TextPrintDefinition
    {
        public override string CreateString(string customerId, Dictionary<string, Image> images)
        {
            // Returns an empty string when no CheckUpController instance exists, so printing still
            // gets a string.
            if (CheckUpController.Instance != null)
            {
                return CheckUpController.Instance.GetNotices(customerId);
            }
            return "";
        }

        /// <summary>
        /// The headline text is looked up per type under the key "eigeneNotizen".
        /// </summary>
        public override string CreateHeadline()
        {
            return GlobalizationManager.Instance.GetUIString(GetType(), "eigeneNotizen");
        }
    }
}

/*
 * Wraps an ExerciseListView that fills the control and forwards most calls to it. These include
 * appending headlines, descriptions and exercises, and converting the list to database or XML
 * objects and back. The control also holds the attribute template applied to the list. OnLoad
 * falls back to the template "default" when none is set, and SetTemplate switches templates,
 * optionally after asking the user. The view's ExerciseListChanged and
 * SplitAndCopyWorkoutRequested events are re-raised with the view's own sender and arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Exercises.ScheduleProgress;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    public class ExerciseListControl : UserControl
    {
        /// <summary>
        /// Null until OnLoad or SetTemplate sets it; CurrentTemplate reads its Id, so appending
        /// exercises needs it set.
        /// </summary>
        private AttributeTemplate _currentTemplate;
        private IContainer components;

        public ExerciseListControl()
        {
            this.InitializeComponent();
        }

        public string CurrentTemplate => this._currentTemplate.Id;

        internal ExerciseListView ListView
        {
            get;
            private set;
        }

        public event ExerciseListEventHandler ExerciseListChanged;
        public event EventHandler SplitAndCopyWorkoutRequested;

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Acts only at run time with an application instance, and only if SetTemplate has
                // not already chosen a template, so an earlier choice is kept.
                if (!this.DesignMode && EvmeVio.Application.EvmeVioApplication.Instance != null && this._currentTemplate == null)
                    _currentTemplate = WorkoutManager.Instance.AttributeTemplates.GetTemplate("default");
            }
            catch (System.Exception ex)
            {
                // A failed lookup is logged and loading continues, leaving the template unset.
                LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
            }

            base.OnLoad(e);
        }

        private void ListView_SplitAndCopyWorkoutRequested(object sender, EventArgs e)
        {
            this.SplitAndCopyWorkoutRequested?.Invoke(sender, e);
        }

        /// <summary>
        /// Passes the current template's id along with the exercise and customer.
        /// </summary>
        public void AppendExercise(ExerciseInfo info, Customer customer)
        {
            this.ListView.AppendExercise(info, this.CurrentTemplate, customer);
        }

        public void AppendHeadline(Headline headline)
        {
            this.ListView.AppendListElement(new ListElements.HeadlineListElement(this.ListView, headline));
        }

        public void AppendSubHeadline(SubHeadline headline)
        {
            this.ListView.AppendListElement(new ListElements.SubHeadlineListElement(this.ListView, headline));
        }

        public void AppendDescription(DescriptionText text)
        {
            this.ListView.AppendListElement(new ListElements.DescriptionElement(this.ListView, text));
        }

        public WorkoutContentDBObject[] ToDBObjectArray()
        {
            return this.ListView.ToDBObjectArray();
        }

        public int CountExercisesForSet(WorkoutSetConfiguration set)
        {
            return this.ListView.CountExercisesForSet(set);
        }

        public bool ContainsUnexportedUserExercise()
        {
            return this.ListView.ContainsUnexportedUserExercise();
        }

        public void SetContent(WorkoutContentDBObject[] content)
        {
            this.ListView.SetContent(content);
        }

        /// <summary>
        /// Rebuilds the view from its own serialised content, then repaints it.
        /// </summary>
        internal void RedrawAll()
        {
            this.ListView.SetContent(ListView.ToDBObjectArray());
            this.ListView.Invalidate();
        }

        public bool SetTemplate(AttributeTemplate template, bool check)
        {
            // When called off the UI thread, the call is marshalled with Invoke and its result
            // returned.
            if (this.InvokeRequired)
                return (bool) this.Invoke(new Func<AttributeTemplate, bool, bool>(SetTemplate),
                    new object[] {template, check});

            // Choosing the template already in use changes nothing and still returns true. With
            // check set, the user is asked first, and declining keeps the old template and returns
            // false.
            if (this._currentTemplate == null || this._currentTemplate.Id != template.Id)
            {
                if (check)
                {
                    if (EvmeVioUI.Instance.ShowQuestion(this, EvmeVio.Localization.Application.Workout_ChangeTemplateMessage) ==
                        DialogResult.Yes)
                    {
                        this._currentTemplate = template;
                        this.ListView.ChangeTemplate(this.CurrentTemplate);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    this._currentTemplate = template;
                    this.ListView.ChangeTemplate(this.CurrentTemplate);
                }
            }

            return true;
        }

        public bool SetZoom(bool zoom)
        {
            // true requests Full and false requests Medium. The result tells whether the view
            // actually ended up in Full.
            return this.ListView.SetZoom(zoom ? ExerciseViewMode.Full : ExerciseViewMode.Medium) ==
                   ExerciseViewMode.Full;
        }

        public IXmlConvertable[] ToXmlConvertable()
        {
            return this.ListView.ToXmlConvertable();
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SETFOCUS = 0x07;

            // WM_SETFOCUS (0x07) is dropped before reaching the base handler, so this control
            // skips its own focus handling when Windows gives it focus.
            if (m.Msg == WM_SETFOCUS)
                return;
            base.WndProc(ref m);
        }

        private void ExerciseViewExerciseListChanged(object sender, ExerciseListEventArgs args)
        {
            // Passes the view's sender through, so handlers see the list view rather than this
            // control.
            if (this.ExerciseListChanged != null)
                this.ExerciseListChanged(sender, args);
        }

        /// <summary>
        /// Returns the view's result unchanged.
        /// </summary>
        internal bool HandleTab(Keys keyData) => this.ListView.HandleTab(keyData);

        internal void ExecuteWorkoutScheduleProgressAction(AttributeAction scheduleProgressAction,
            AttributeTemplate currentTemplate) => this.ListView.ExecuteWorkoutScheduleProgressAction(
            scheduleProgressAction, currentTemplate);

        internal void SetAllSetsToValue(int value) => this.ListView.SetAllSetsToValue(value);

        internal void ExecuteLanvaRioV3Assistant(ExerciseTemplate
            scheduleProgressActions) => this.ListView.ExecuteLanvaRioV3Assistant(scheduleProgressActions);

        internal DateTime FindEarliestDateInCurrentExerciseSet() => this.ListView.FindEarliestDateInCurrentExerciseSet();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ListView property, so it is set from construction on. The view is placed at
        /// (3, 3) and anchored on all sides, so it resizes with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.ListView = new ExerciseListView();
            this.SuspendLayout();
            // 
            // _exerciseView
            // 
            this.ListView.AllowDrop = true;
            this.ListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ListView.Location = new Point(3, 3);
            this.ListView.Name = "_exerciseView";
            this.ListView.Size = new Size(827, 543);
            this.ListView.TabIndex = 0;
            this.ListView.ExerciseListChanged += this.ExerciseViewExerciseListChanged;
            this.ListView.SplitAndCopyWorkoutRequested += this.ListView_SplitAndCopyWorkoutRequested;
            // 
            // ExerciseListControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ListView);
            this.Name = "ExerciseListControl";
            this.Size = new Size(830, 549);
            this.ResumeLayout(false);
        }
    }
}

// The calendar jobs on the open calendar screen (CalendarProgram), each as the user does it: the view switch's
// buttons, a double click on free time units (the new appointment dialog answered and confirmed), an appointment
// dragged to another time, the appointment popup's participant list filled from its customer search. What they
// save is read back through the program's own calendar services (its SQLite database).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.CalendarControls;

namespace EvmeVio.Tests.GuiCalendar
{
    [Serializable]
    public class ShownAppointment
    {
        public string Title;
        public DateTime Start;
        public DateTime End;
        public string Participants;
    }

    [Serializable]
    public class ViewsResult
    {
        public string WeekPanel;
        public DateTime[] WeekDays;
        public ShownAppointment[] InWeek;
        public string DayPanel;
        public DateTime[] DayDays;
        public ShownAppointment[] InDay;
    }

    public partial class CalendarProgram
    {
        public const string TrainingCategory = "cat-training";
        public const string CourseCategory = "cat-course";

        /// <summary>
        /// The studio's two appointment categories, saved as the organisation configuration's category page saves them
        /// (user configuration "AppointmentCategories", then the calendar configuration reloaded): single training and a
        /// course with participants.
        /// </summary>
        private void ConfigureCategories()
        {
            var configuration = new AppointmentTypeConfiguration();
            configuration.AddOrUpdateCategory(new Category { Id = TrainingCategory, Title = "Training", IsVisible = true, HtmlColor = "#3080C0", DefaultDurationTicks = TimeSpan.FromMinutes(60).Ticks });
            configuration.AddOrUpdateCategory(new Category { Id = CourseCategory, Title = "Rückenkurs", IsVisible = true, HasParticipants = true, MaximumParticipants = 10, HtmlColor = "#C08030", DefaultDurationTicks = TimeSpan.FromMinutes(60).Ticks });
            _application.Configuration.SaveUserConfiguration("AppointmentCategories", configuration.ToXml());
            _application.CalendarManager.LoadConfiguration();
        }

        private string GuestId => _application.UserManager.GetCurrentTeamMember(false).TeamMemberId;

        /// <summary>An appointment of the logged-in team member stored through the calendar's own service (as the studio made it before).</summary>
        private string StoreAppointment(string title, string categoryId, DateTime begin, DateTime end, string publicNotes = null)
        {
            {
                var appointment = new Appointment
                {
                    AppointmentId = Guid.NewGuid().ToString(),
                    TeamMemberId = GuestId,
                    Title = title,
                    CategoryId = categoryId,
                    Begin = begin,
                    End = end,
                    PublicNotes = publicNotes
                };
                AppointmentService.SaveAppointment(appointment, false, _application.CalendarManager.CurrentUser.Id);
                return appointment.AppointmentId;
            }
        }

        /// <summary>The stored appointments of the logged-in team member on <paramref name="day"/>, with their participants' names.</summary>
        private ShownAppointment[] Stored(DateTime day)
        {
            return OnWindow(() => AppointmentService.LoadWeek(day.Date, day.Date.AddDays(1), _application.CalendarManager.CurrentTeamMember).Appointments
                .Select(a =>
                {
                    using (var session = new EvmeVio.Application.Database.DatabaseSession())
                        a.LoadParticipants(session.SessionId, false, false);
                    return new ShownAppointment { Title = a.Title, Start = a.Begin, End = a.End, Participants = string.Join(";", a.Participants.Select(p => p.Customer?.FullName)) };
                }).OrderBy(a => a.Start).ToArray());
        }

        private static void Call(Control control, string method, params object[] args)
        {
            control.GetType().GetMethods(Members).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(control, args);
        }

        private static void Click(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        private static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Members);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static MouseEventArgs Mouse(Point p, int clicks = 1)
        {
            return new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0);
        }

        private static Point Middle(Rectangle r) => new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);

        private static ShownAppointment[] Shown(Calendar calendar)
        {
            return calendar.Items.Select(i => new ShownAppointment { Title = i.Text, Start = i.StartDate, End = i.EndDate }).OrderBy(i => i.Start).ToArray();
        }

        private CalendarPanel Panel => All(_calendar).OfType<CalendarPanel>().Single();

        private EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar WeekCalendar()
        {
            var view = All(_calendar).OfType<WeekView>().First(v => v.Visible);
            WaitFor(() => !view.WeekViewController.IsLoading && view.Calendar.Days.Length == 7);
            return view.Calendar;
        }

        /// <summary>
        /// The week view (its button) with the logged-in team member's week: the week shows one team member, the user
        /// picks the logged-in one in the team member list.
        /// </summary>
        private EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar ShowWeek()
        {
            Click(Field<Control>(_calendar, "_rbWeek"));
            WaitFor(() => Panel is CalendarWeekPanel);
            var members = Field<EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox>(_calendar, "_teamMembersListBox");
            WaitFor(() => members.Items.Count > 0);
            var guest = members.Items.Cast<object>().First(i => (i as EvmeVio.GUI.Style.Controls.ListBox.TextListItem)?.DataObject is EvmeVio.Application.Dongle.UserManagement.ITeamMember t && t.TeamMemberId == GuestId);
            if (members.SelectedItem != guest)
                members.SelectedItem = guest;
            return WeekCalendar();
        }

        /// <summary>Answers the next dialog the program shows (on the window's thread, while the dialog's loop runs).</summary>
        private void Answer(Action<Form> answer)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var dialog = OpenDialog();
                if (dialog == null)
                    return;
                timer.Stop();
                try
                {
                    answer(dialog);
                }
                catch (Exception ex)
                {
                    _error = _error ?? ex.ToString();
                    dialog.Close();
                }
            };
            timer.Start();
        }

        private void DoubleClick(Control control, Point p)
        {
            Call(control, "OnMouseDown", Mouse(p));
            Call(control, "OnMouseUp", Mouse(p));
            Call(control, "OnMouseDown", Mouse(p, 2));
            Call(control, "OnMouseDoubleClick", Mouse(p, 2));
            Call(control, "OnMouseUp", Mouse(p, 2));
        }

        private static void Drag(Control control, Point from, Point to)
        {
            Call(control, "OnMouseDown", Mouse(from));
            Call(control, "OnMouseMove", Mouse(new Point(from.X, (from.Y + to.Y) / 2)));
            Call(control, "OnMouseMove", Mouse(to));
            Call(control, "OnMouseUp", Mouse(to));
        }

        /// <summary>
        /// Creates an appointment in the week view as the user does: a double click on the free quarter hour at
        /// <paramref name="begin"/>, the new appointment dialog filled (title, category) and confirmed. Returns what is
        /// stored for that day afterwards.
        /// </summary>
        public ShownAppointment[] CreateInWeek(DateTime begin, string title, string categoryTitle)
        {
            return OnWindow(() =>
            {
                var week = ShowWeek();
                Panel.ScrollToTime(begin.AddMinutes(-30));
                Pump(300);
                Answer(dialog =>
                {
                    var window = All(dialog).OfType<NewEditAppointmentWindow>().Single();
                    // The category first (choosing it puts its title in), then the title.
                    var categories = Field<ComboBox>(window, "_comboBoxCategory");
                    categories.SelectedItem = categories.Items.Cast<object>().First(i => i.ToString() == categoryTitle);
                    Field<TextBox>(window, "_textBoxTitle").Text = title;
                    Click(Field<Control>(dialog, "_buttonOk"));
                });
                DoubleClick(week, Middle(week.GetTimeUnit(begin).Bounds));
                Pump(1000);
                return Stored(begin.Date);
            });
        }

        /// <summary>
        /// Moves the week view's appointment <paramref name="title"/> by dragging it with the mouse from its start to
        /// <paramref name="newBegin"/> (the same day). Returns what is stored for that day afterwards.
        /// </summary>
        public ShownAppointment[] MoveInWeek(string title, DateTime newBegin)
        {
            return OnWindow(() =>
            {
                var week = ShowWeek();
                var item = week.Items.First(i => i.Text == title);
                Panel.ScrollToTime(item.StartDate.AddMinutes(-30));
                Pump(300);
                item = week.Items.First(i => i.Text == title);
                Point from = Middle(week.GetTimeUnit(item.StartDate).Bounds);
                Point to = Middle(week.GetTimeUnit(newBegin).Bounds);
                Drag(week, from, to);
                Pump(1000);
                return Stored(newBegin.Date);
            });
        }

        /// <summary>
        /// A daily series from the week's Monday at 6:00 (stored before); the user drags its Tuesday occurrence in the week
        /// view to 7:00, for this occurrence only. Returns the moved occurrence's stored original date and external id.
        /// </summary>
        public Tuple<DateTime, string> MoveSeriesOccurrenceInWeek()
        {
            return OnWindow(() =>
            {
                var series = new Appointment { AppointmentId = Guid.NewGuid().ToString(), TeamMemberId = GuestId, Title = "Frühsport", CategoryId = TrainingCategory, ExternalId = "fs", Begin = WeekMonday.AddHours(6), End = WeekMonday.AddHours(7), IsIterationTemplate = true, IterationType = EvmeVio.Application.CalendarSync.IterationType.Daily };
                AppointmentService.SaveAppointment(series, false, _application.CalendarManager.CurrentUser.Id);
                CachingCalendarServices.InvalidateCache();
                ShowWeek();
                var controller = All(_calendar).OfType<WeekView>().First(v => v.Visible).WeekViewController.CalendarController;
                controller.SelectedDate = controller.SelectedDate;
                var week = WeekCalendar();
                var tuesday = WeekMonday.AddDays(1);
                Panel.ScrollToTime(tuesday.AddHours(5));
                Pump(300);
                // The series question (planning mode): this occurrence only.
                Answer(dialog =>
                {
                    Field<RadioButton>(All(dialog).OfType<AppointmentIterationQuestion>().Single(), "_radioButtonSingleEdit").Checked = true;
                    Click(Field<Control>(dialog, "_buttonOk"));
                });
                Drag(week, Middle(week.GetTimeUnit(tuesday.AddHours(6)).Bounds), Middle(week.GetTimeUnit(tuesday.AddHours(7)).Bounds));
                Pump(1000);
                var moved = AppointmentService.GetIterationInstances(series.AppointmentId).Single();
                return Tuple.Create(moved.OrignalIterationDate, moved.ExternalId);
            });
        }

        /// <summary>The program's open popups (drop-downs are no forms: the tool strips the window system knows of).</summary>
        private static IEnumerable<EvmeVio.GUI.Controls.Common.PopupControls.Popup> OpenPopups()
        {
            var strips = (System.Collections.IEnumerable)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            lock (strips)
                return strips.Cast<WeakReference>().Select(w => w.Target).OfType<EvmeVio.GUI.Controls.Common.PopupControls.Popup>().Where(p => p.Visible).ToList();
        }

        /// <summary>
        /// Course participants: the user opens the course appointment <paramref name="title"/> in the week view (double
        /// click: the appointment popup), switches its participant list to editing, searches the customer by
        /// <paramref name="search"/>, takes the found customer (double click on its tile) and closes the popup, which
        /// saves. Returns what is stored for the day afterwards (with participants) and the names the popup lists when
        /// the appointment is opened again.
        /// </summary>
        public Tuple<ShownAppointment[], string> AddParticipant(string title, string search)
        {
            return OnWindow(() =>
            {
                var week = ShowWeek();
                Panel.ScrollToTime(week.Items.First(i => i.Text == title).StartDate.AddMinutes(-30));
                Pump(300);
                Func<EvmeVio.GUI.Controls.Common.PopupControls.Popup> open = () =>
                {
                    var item = week.Items.First(i => i.Text == title);
                    DoubleClick(week, Middle(week.GetTimeUnit(item.StartDate).Bounds));
                    EvmeVio.GUI.Controls.Common.PopupControls.Popup shown = null;
                    WaitFor(() => (shown = OpenPopups().FirstOrDefault(p => p.Content is EditAppointmentPopup)) != null);
                    return shown;
                };
                var popup = open();
                var participants = All(popup.Content).OfType<EvmeVio.GUI.Controls.Customer.CustomerListView>().Single();
                Click(Field<Control>(participants, "_editMembers"));
                var selector = Field<EvmeVio.GUI.Controls.Customer.CustomerSelector>(participants, "_customerSearch");
                Field<EvmeVio.GUI.Controls.Common.SearchTextBox>(selector, "_customerSearch").SearchText = search;
                var picker = Field<Control>(selector, "_customerPicker");
                EvmeVio.GUI.Controls.Customer.CustomerTile tile = null;
                WaitFor(() => (tile = All(picker).OfType<EvmeVio.GUI.Controls.Customer.CustomerTile>().FirstOrDefault()) != null);
                Call(tile, "OnDoubleClick", EventArgs.Empty);
                Pump(300);
                popup.Close();
                Pump(1500);
                var stored = Stored(week.Items.First(i => i.Text == title).StartDate.Date);

                popup = open();
                participants = All(popup.Content).OfType<EvmeVio.GUI.Controls.Customer.CustomerListView>().Single();
                string listed = string.Join(";", participants.Customers.Select(c => c.FullName));
                popup.Close();
                Pump(300);
                return Tuple.Create(stored, listed);
            });
        }

        /// <summary>
        /// The user opens the course appointment <paramref name="title"/> (double click: its popup), switches its
        /// participant list to editing, removes its listed participants, takes the customer found by
        /// <paramref name="search"/> back from the customer search and closes the popup, which saves. Returns what is
        /// stored for the day afterwards (with participants).
        /// </summary>
        public ShownAppointment[] RemoveAndTakeBackParticipant(string title, string search)
        {
            return OnWindow(() =>
            {
                var week = ShowWeek();
                Panel.ScrollToTime(week.Items.First(i => i.Text == title).StartDate.AddMinutes(-30));
                Pump(300);
                var item = week.Items.First(i => i.Text == title);
                DoubleClick(week, Middle(week.GetTimeUnit(item.StartDate).Bounds));
                EvmeVio.GUI.Controls.Common.PopupControls.Popup popup = null;
                WaitFor(() => (popup = OpenPopups().FirstOrDefault(p => p.Content is EditAppointmentPopup)) != null);
                var participants = All(popup.Content).OfType<EvmeVio.GUI.Controls.Customer.CustomerListView>().Single();
                Click(Field<Control>(participants, "_editMembers"));
                var listed = Field<EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox>(participants, "_customerList");
                foreach (var participant in listed.Items.OfType<EvmeVio.GUI.Controls.Customer.CustomerListItem>())
                    participant.Checked = true;
                Click(Field<Control>(participants, "_buttonRemove"));
                Pump(300);
                var selector = Field<EvmeVio.GUI.Controls.Customer.CustomerSelector>(participants, "_customerSearch");
                Field<EvmeVio.GUI.Controls.Common.SearchTextBox>(selector, "_customerSearch").SearchText = search;
                var picker = Field<Control>(selector, "_customerPicker");
                EvmeVio.GUI.Controls.Customer.CustomerTile tile = null;
                WaitFor(() => (tile = All(picker).OfType<EvmeVio.GUI.Controls.Customer.CustomerTile>().FirstOrDefault()) != null);
                Call(tile, "OnDoubleClick", EventArgs.Empty);
                Pump(300);
                popup.Close();
                Pump(1500);
                return Stored(item.StartDate.Date);
            });
        }

        /// <summary>
        /// The appointment at <paramref name="begin"/> opened in the full editor as the user does: a double click on it
        /// in the week view (the appointment popup), the popup's edit button, the editor dialog closed unchanged.
        /// Returns the note and the public notes the editor shows, or null when no editor opened.
        /// </summary>
        public string[] NotesInEditor(DateTime begin)
        {
            return OnWindow(() =>
            {
                var week = ShowWeek();
                WaitFor(() => week.Items.Any(i => i.StartDate == begin));
                Panel.ScrollToTime(begin.AddMinutes(-30));
                Pump(300);
                DoubleClick(week, Middle(week.GetTimeUnit(begin).Bounds));
                EvmeVio.GUI.Controls.Common.PopupControls.Popup popup = null;
                WaitFor(() => (popup = OpenPopups().FirstOrDefault(p => p.Content is EditAppointmentPopup)) != null);
                string[] shown = null;
                Answer(dialog =>
                {
                    var window = All(dialog).OfType<NewEditAppointmentWindow>().Single();
                    shown = new[] { Field<Control>(window, "_textBoxNotes").Text, Field<Control>(window, "_textBoxPublicNotes").Text };
                    dialog.Close();
                });
                Click(Field<Control>(popup.Content, "_buttonEdit"));
                Pump(500);
                return shown;
            });
        }

        /// <summary>
        /// Day and week views: the user switches with the view buttons (Tag / Woche); what each panel shows of the day.
        /// </summary>
        public ViewsResult SwitchViews()
        {
            return OnWindow(() =>
            {
                var result = new ViewsResult();
                Click(Field<Control>(_calendar, "_rbDay"));
                WaitFor(() => Panel is CalendarDayPanel && All(Panel).OfType<CalendarDayColumn>().Any(c => c.Calendar.Items.Count > 0));
                result.DayPanel = Panel.GetType().Name;
                var columns = All(Panel).OfType<CalendarDayColumn>().Where(c => c.Visible).ToArray();
                result.DayDays = columns.SelectMany(c => c.Calendar.Days.Select(d => d.Date)).Distinct().ToArray();
                result.InDay = columns.SelectMany(c => Shown(c.Calendar)).ToArray();
                var week = ShowWeek();
                WaitFor(() => week.Items.Count > 0);
                result.WeekPanel = Panel.GetType().Name;
                result.WeekDays = week.Days.Select(d => d.Date).ToArray();
                result.InWeek = Shown(week);

                return result;
            });
        }
    }
}

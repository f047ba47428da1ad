/*
 * Shows a customer as a tile. Assigning Customer stores it as the tile's DataObject and calls
 * RefreshTileData, which builds the text on the UI thread. A BackgroundWorker then loads the
 * portrait, the cached reminder items and the check-in/out records inside a database session. On
 * completion the old image is replaced by a thumbnail, the optional callback and
 * CustomerDetailsLoaded fire, and the tile repaints. OnPaint turns the highest reminder display
 * type into a colored marker and, for checked-in customers, into a tinted text background.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.Application.DataObjects;
using System.Drawing.Imaging;
using System.Drawing;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Extensions;

namespace EvmeVio.GUI.Controls.Customer
{
    public class CustomerTile : EvmeVioTile
    {
        private bool _showBirthday = false;

        /// <summary>
        /// Invoked through InvokeSafe after a background load completes, and only if the tile has
        /// not been disposed by then.
        /// </summary>
        public Action CustomerDetailsLoaded;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Written from the worker thread; it stays null until a load finishes or while check-in is
        /// not in use.
        /// </summary>
        public EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut CheckInData { get; private set; }

        public EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut CheckOutData { get; private set; }

        public int TileIndex { get; set; }

        public EvmeVio.Application.Calendar.Appointment RelatedAppointment { get; set; }

        /// <summary>
        /// Null until fetched; OnPaint treats null as having no reminder marker.
        /// </summary>
        public EvmeVio.Application.Reminder.IJournaledReminderItem[] ReminderItems { get; private set; }

        /// <summary>
        /// The getter returns DataObject only when it is a Customer, otherwise null. The setter
        /// skips the refresh in the designer, and it logs exceptions instead of throwing them.
        /// </summary>
        public EvmeVio.Application.DataObjects.Customer Customer
        {
            get
            {                
                if (DataObject is Application.DataObjects.Customer)
                    return (Application.DataObjects.Customer)DataObject;

                return null;
            }
            set
            {
                try
                {
                    base.DataObject = value;
                    if (DesignMode)
                        return;

                    RefreshTileData();
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger("CustomerTile").Error(ex);
                }
            }
        }

        public bool ShowBirthday
        {
            get { return _showBirthday; }
            // Reassigning Customer to itself reruns the setter, so the text is rebuilt and the
            // data reloaded with the new birthday setting.
            set { _showBirthday = value; Customer = Customer; }
        }

        #region Initialize

        /// <summary>
        /// The callback runs in the worker's completion handler, after the image and the data have
        /// loaded.
        /// </summary>
        public void RefreshTile(Action refreshFinishedCallback)
        {
            RefreshTileData(refreshFinishedCallback);
        }

        private void RefreshTileData(Action refreshFinishedCallback = null)
        {
            // Marshals to the UI thread because CreateText sets Text and the worker should be
            // started from the UI thread.
            if (InvokeRequired)
            {
                this.InvokeSafe(new Action(() => { RefreshTileData(refreshFinishedCallback); }));
                return;
            }

            CreateText();

            // The fallback icon is loaded lazily, only the first time it is needed.
            if (NoImageIcon == null)
                NoImageIcon = GUITools.GetImage("internal::icon_customer_light", false);

            // Without a customer the text is cleared but no load starts, so
            // refreshFinishedCallback is not invoked on this path.
            if (Customer == null)
                return;

            System.ComponentModel.BackgroundWorker loadImageWorker = new System.ComponentModel.BackgroundWorker();
            loadImageWorker.DoWork += (sender, args) =>
            {
                try
                {
                    using (var session = new EvmeVio.Application.Database.DatabaseSession())
                    {
                        // The portrait becomes the worker's Result; the session lives only for
                        // this block.
                        args.Result = Customer.GetImage(session.SessionId);
                        GetReminderItems();

                        if (EvmeVio.Application.EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn)
                        {
                            this.CheckInData =
                                Application.EvmeVioApplication.Instance.CRM.CheckIn.GetLastCheckInForCustomer(session.SessionId, this.Customer);

                            // When check-out is not tracked but a check-in exists, a check-out
                            // record (CheckInOrOut 2) is synthesized at the check-in time plus
                            // AutoCheckOutMinutes. For example, a check-in at 10:00 with 90
                            // minutes gives 11:30.
                            if (Application.EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckOut)
                                this.CheckOutData = Application.EvmeVioApplication.Instance.CRM.CheckIn.GetLastCheckOutForCustomer(session.SessionId, this.Customer);
                            else if (CheckInData != null)
                                this.CheckOutData = new Application.CustomerRelationManagement.CustomerCheckInOut
                                {
                                    CheckInOrOut = 2,
                                    CheckInOutDate = CheckInData.CheckInOutDate.AddMinutes(EvmeVio.Application.EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutoCheckOutMinutes)
                                };
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and Result stays null, so the completion handler keeps
                    // the current image.
                    log4net.LogManager.GetLogger(typeof(CustomerTile)).Error(ex.Message, ex);
                }
            };
            loadImageWorker.RunWorkerCompleted += (sender, args) =>
            {
                if (args.Result != null)
                {
                    try
                    {
                        if (Image != null)
                            Image.Dispose();

                        Image = null;
                    }
                    catch { }

                    // Thumbnails the loaded portrait; the full-size source is disposed right
                    // afterwards.
                    Image = EvmeVio.Application.Tools.Imaging.ImageTools.CreateThumbnail((System.Drawing.Image)args.Result, 140, true);

                    try
                    {
                        if (args.Result as Image != null)
                            ((Image)args.Result).Dispose();
                        args = null;
                    }
                    catch { }
                }
                // The callback still runs if the tile was disposed meanwhile; only the event and
                // the repaint are skipped.
                loadImageWorker.Dispose();

                if (refreshFinishedCallback != null)
                    refreshFinishedCallback();

                if (this.IsDisposed)
                    return;

                if (CustomerDetailsLoaded != null)
                    this.InvokeSafe(CustomerDetailsLoaded);

                Invalidate();
            };
            loadImageWorker.RunWorkerAsync();
        }

        protected virtual void CreateText()
        {
            Text = Customer == null ? string.Empty : Customer.GivenName + "\n\r" + Customer.Name;
            if (ShowBirthday && Customer != null)
            {
                Text = Text + "\n\r(*" + Customer.Birthday.ToShortDateString() + ")";
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Seeding with -1 makes an empty reminder list yield -1, meaning no marker. For
            // example, display types 0 and 2 give 2, which maps to red.
            var param = ReminderItems == null ? -1 : 
                    (new[] { -1 }).Concat(ReminderItems.Select(item => item.GetDisplayType()))
                                  .Max();
            Color buttonColor = param == -1 ? Color.Transparent :
                                param == 0 ? EvmeVioStyle.Green :
                                param == 1 ? EvmeVioStyle.Yellow : EvmeVioStyle.Red;
            // The text background is tinted only for a checked-in customer: light gray with no
            // reminders, otherwise the marker color at alpha 51 (about 20%).
            TextBackColor = Customer?.IsCheckedIn ?? false ?
                            param == -1 ? EvmeVioStyle.Gray_10 : Color.FromArgb(51, buttonColor) :
                            Color.Transparent;
            base.OnPaint(pe);
            // Draws a 5x5 square 12 px from the right edge and 5 px down, only when some reminder
            // exists.
            if (param <= -1)
                return;

            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            using (var brush = new SolidBrush(buttonColor))
            {
                pe.Graphics.FillRectangle(brush, Width - 12, 5, 5, 5);
            }
        }

        /// <summary>
        /// Called from the worker thread in RefreshTileData and from the UI thread in
        /// RefreshCustomerData.
        /// </summary>
        private void GetReminderItems()
        {
            ReminderItems = EvmeVio.Application.EvmeVioApplication.Instance.Reminder.GetCachedReminderItems(Customer);
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Reloads the customer by internal id synchronously on the UI thread; if it is gone, the
        /// tile is disabled. Setting base.DataObject directly means neither the text nor the image
        /// is reloaded.
        /// </summary>
        internal void RefreshCustomerData()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(RefreshCustomerData));
                return;
            }

            try
            {
                var customer = Application.DataObjects.Customer.GetCustomerById(Customer.Internal.InternalId);
                if (customer == null)
                    Enabled = false;

                base.DataObject = customer;
                GetReminderItems();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(CustomerTile)).Error(ex);
            }
        }

        #endregion

        #region IDisposable Member

        /// <summary>
        /// The `new` keyword only hides the base Dispose, so the image is released only when this
        /// is called through a CustomerTile reference.
        /// </summary>
        public new void Dispose()
        {
            DisposeImage();
            base.Dispose();
        }

        /// <summary>
        /// Any exception is swallowed, including the one raised when no customer is set after the
        /// tile image has already been cleared.
        /// </summary>
        internal void DisposeImage()
        {

            try
            {
                if (Image != null)
                    Image.Dispose();

                Image = null;
                Customer.DisposeImages();
            }
            catch { }
        }

        /// <summary>
        /// Releases the designer container before handing off to the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

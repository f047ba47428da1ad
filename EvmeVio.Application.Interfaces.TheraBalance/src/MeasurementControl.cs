/*
 * Runs one TheraBalance measurement and keeps per-customer settings for it. Initialize must be
 * called first: it stores the Measure, loads saved settings for the customer and exercise, and
 * fills the header and settings panel. The start button runs the measurement on a background
 * worker that reports progress into the calc panel. On completion the result goes to the result
 * control and is kept for GetResult, and GetProperties writes the edited settings back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Application.Interfaces.TheraBalance
{
    public partial class MeasurementControl : UserControl
    {
        private Measure _measure;
        private TheraBalanceResult _result;
        private MeasurementPropertiesDBObject _properties;
        public MeasurementControl()
        {
            InitializeComponent();
        }

        private void MeasureWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var cb = (IEvmeVioProgressCallback)e.Argument;
            // Runs on the worker thread; the result is only stored here and is shown by the
            // completion handler.
            _result = _measure.StartMeasure(cb);
        }

        private void MeasureWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the calc panel stays visible showing the error text, and the result is
            // cleared so GetResult returns null.
            if (e.Error != null)
            {
                _result = null;
                _labelMeasureStatusText.Text = e.Error.Message;
                return;
            }

            // SetResult ignores a null result, so a measurement returning null leaves the previous
            // values shown.
            _resultControl.SetResult(_result);
            _calcPanel.Visible = false;
            BringToFront();

            if (ParentForm != null)
            {
                ParentForm.BringToFront();
            }
        }

        internal void Initialize(Customer customer, Measure measure)
        {
            _measure = measure;
            _properties = LoadProperties(customer.Internal.InternalId, measure.GetExerciseId());

            // Null comes back when no row matches or the query throws; a new object then supplies
            // the defaults, an empty plate height and a visible settings panel.
            if (_properties == null)
            {
                _properties = new MeasurementPropertiesDBObject();
            }

            _labelHeadline.Text = _measure.GetExerciseName();
            _pictureExercise.Image = _measure.GetExerciseImage();
            _tbGriff.Text = _properties.Trittplatte;
            _split.Panel1Collapsed = !_properties.ShowProperties;
        }

        private MeasurementPropertiesDBObject LoadProperties(string customerId, int measureId)
        {
            try
            {
                // Single quotes in the id are doubled so it stays one SQL string literal, e.g.
                // ab'c becomes 'ab''c'; a null id is queried as CustomerId=''.
                var dbo = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(MeasurementPropertiesDBObject), string.Format("CustomerId='{0}' AND MeasureId={1}", (customerId ?? string.Empty).Replace("'", "''"), measureId), null);

                if (dbo == null || dbo.Length == 0)
                {
                    return null;
                }

                return (MeasurementPropertiesDBObject)dbo[0];
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        internal TheraBalanceResult GetResult()
        {
            return _result;
        }

        private void ButtonStartClick(object sender, EventArgs e)
        {
            // A click while a measurement runs is ignored, as RunWorkerAsync would throw on a busy
            // worker.
            if (_measureWorker.IsBusy)
            {
                return;
            }

            // The converter is passed to the worker as its argument and cast back to
            // IEvmeVioProgressCallback in MeasureWorkerDoWork.
            var cb = new CallbackToBackgroundWorkerConverter(_measureWorker, 0, 100);
            _calcPanel.Visible = true;
            _progress.Value = 0;
            _measureWorker.RunWorkerAsync(cb);
        }

        private void MeasureWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _labelMeasureStatusText.Text = e.UserState.ToString();
            // The bar keeps its default maximum of 100 and throws above it, so larger reports are
            // capped at 100.
            _progress.Value = Math.Min(100, e.ProgressPercentage);
        }

        internal MeasurementPropertiesDBObject GetProperties()
        {
            // Writes the current UI state into the same object Initialize loaded, so Initialize
            // must have run first.
            _properties.Trittplatte = _tbGriff.Text;
            _properties.ShowProperties = !_split.Panel1Collapsed;
            return _properties;
        }

        private void ButtonPropertiesClick(object sender, EventArgs e)
        {
            _split.Panel1Collapsed = !_split.Panel1Collapsed;

            if (_split.Panel1Collapsed)
            {
                _buttonProperties.Text = "Einstellungen anzeigen";
                _buttonProperties.Image = Properties.Resources.down;
            }
            else
            {
                _buttonProperties.Text = "Einstellungen ausblenden";
                _buttonProperties.Image = Properties.Resources.up;
            }
        }
    }

    /// <summary>
    /// Stored in table TherabalanceProperties; LoadProperties looks up one row per customer id and
    /// exercise id.
    /// </summary>
    [DataTable("TherabalanceProperties")]
    public class MeasurementPropertiesDBObject : AbstractDataObject
    {
        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId;

        [DataField("MeasureId", true, DataFieldTypes.Integer)]
        [DataFieldIndex(false)]
        public int MeasureId;

        /// <summary>
        /// Length 20 matches the MaxLength of the text box it is edited in.
        /// </summary>
        [DataField("Trittplatte", true, DataFieldTypes.VarChar, 20)]
        public string Trittplatte = string.Empty;

        [DataField("ShowProperties", false, DataFieldTypes.Boolean)]
        public bool ShowProperties = true;
    }
}

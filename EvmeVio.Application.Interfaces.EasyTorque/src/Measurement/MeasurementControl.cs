/*
 * Runs one timed force measurement for a customer and plots it against a norm. The constructor
 * stores the test, customer and sensor setup, then derives a norm value and colored bands through
 * SetNormValueRanges; each side radio button recomputes these and sets the diagram side. The start
 * button locks the side choice and runs a background worker that counts down, starts the measure,
 * polls it for about five seconds and feeds live values to the diagram. On completion the measure
 * is ended, its raw array is stored in MeasurementData and plotted per side, and the controls are
 * unlocked again. SetProperties must be called before GetProperties, which writes the panel values
 * back into the same object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using EvmeVio.Application.Interfaces.EasyTorque.Properties;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.ToolBar;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
	    public partial class MeasurementControl : UserControl
    {
        private readonly EvmeVio.Application.DataObjects.Customer _customer;
        private readonly Measure _measure;
        private readonly string _testId = "";
        private readonly bool _singleSided;
        private MeasurementPropertiesDbObject _propertiyObject;
        private readonly TonusWorkoutStatus _trainingslevel;
        private readonly double _weight;

        /// <summary>
        /// Stays -1 until SetNormValueRanges gets a value from the measure, then holds that norm
        /// value.
        /// </summary>
        public double Norm { get; private set; } = -1;


        /// <summary>
        /// Only builds the controls; the measure, customer and test fields stay unset, so no norm
        /// ranges are computed here.
        /// </summary>
        public MeasurementControl()
        {
            InitializeComponent();
        }

		public MeasurementControl(Measure measure, string testId, string testName, Image testImage, EvmeVio.Application.DataObjects.Customer customer, double weight, bool singleSided, EasyCheckSensorConfig sensorConfig, TonusWorkoutStatus trainingslevel)
        {
			_measure = measure;
			_customer = customer;
            _weight = weight;
            _testId = testId;
			_singleSided = singleSided;
            _trainingslevel = trainingslevel;
            _sensorConfig = sensorConfig;
            // Must run before the switch and the control assignments below, because it creates
            // _diagram, _picture and the radio buttons.
            InitializeComponent();

            // Sensor configurations other than LR, L and R leave the diagram side at its default.
            switch (sensorConfig)
            {
                case EasyCheckSensorConfig.LR:
                    _diagram.SetMeasurementSide = TonusMeasurementSide.Both;
                    break;
                case EasyCheckSensorConfig.L:
                    _diagram.SetMeasurementSide = TonusMeasurementSide.Left;
                    break;
                case EasyCheckSensorConfig.R:
                    _diagram.SetMeasurementSide = TonusMeasurementSide.Right;
                    break;
            }
			_picture.Image = testImage;
			// With the left and right buttons disabled, only the both-sides button, checked by
			// default, can be chosen.
			if (_singleSided)
			{
				_rbOnlyLeft.Enabled = _rbOnlyRight.Enabled = false;
			}
			_labelHeadline.Text = testName;
            SetNormValueRanges();
        }


        public double[] MeasurementData { get; private set; }
        /// <summary>
        /// Derived from the radio buttons each time it is read; Both is the fallback when neither
        /// single side is checked.
        /// </summary>
        public TonusMeasurementSide MeasurementSide
        {
            get
            {
                if (_rbOnlyLeft.Checked) return TonusMeasurementSide.Left;
                if (_rbOnlyRight.Checked) return TonusMeasurementSide.Right;
                return TonusMeasurementSide.Both;
            }
        }

        private EasyCheckSensorConfig _sensorConfig;
        public EasyCheckSensorConfig SensorConfig
        {
            get { return _sensorConfig; } 
        }

		public int Newton { get; set; }
        public TonusDeviceTypeEnum DeviceType { get; private set; }
        /// <summary>
        /// Does nothing when no application instance exists, and shows errors to the user instead
        /// of throwing. Norm is assigned before the diagram is touched, so it keeps the new value
        /// even if a later step fails.
        /// </summary>
        private void SetNormValueRanges()
        {
            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
				try
				{
					NormvalueMeasureType type = NormvalueMeasureType.Both;
					if (_rbOnlyLeft.Checked) type = NormvalueMeasureType.Left;
					else if (_rbOnlyRight.Checked) type = NormvalueMeasureType.Right;
                    NormvalueGender gender = NormvalueGender.Male; 
                    // Gender 1 maps to Female; any other value maps to Male.
                    if (_customer.Gender == 1) gender = NormvalueGender.Female;

                    double maxWeight = _measure.GetNormValue(_testId, gender, type, _weight, _customer.GetAge(), _trainingslevel); 

                    Norm = maxWeight;

                    // Example: a norm of 40 gives Maximum 80 and bands 0–12, 12–20, 20–28, 28–36,
                    // 36–44 and 44–80, each a share of the norm.
                    double max = maxWeight * 2;

                    _diagram.Maximum = Math.Round(max, 0);

                    _diagram.ColoredRanges.Clear();
                    _diagram.ColoredRanges.Add(new DiagramRenderer.ColoredRange(0, maxWeight * 0.3, GUITools.GetColor(EvmeVioColors.ScaleDarkRed)));
                    _diagram.ColoredRanges.Add(new DiagramRenderer.ColoredRange(maxWeight * 0.3, maxWeight * 0.5, GUITools.GetColor(EvmeVioColors.ScaleRed)));
                    _diagram.ColoredRanges.Add(new DiagramRenderer.ColoredRange(maxWeight * 0.5, maxWeight * 0.7, GUITools.GetColor(EvmeVioColors.ScaleOrange)));
                    _diagram.ColoredRanges.Add(new DiagramRenderer.ColoredRange(maxWeight * 0.7, maxWeight * 0.9, GUITools.GetColor(EvmeVioColors.ScaleYellow)));
                    _diagram.ColoredRanges.Add(new DiagramRenderer.ColoredRange(maxWeight * 0.9, maxWeight * 1.1, GUITools.GetColor(EvmeVioColors.ScaleGreen)));
                    // The last band ends at the rounded Maximum, so a norm of 40.3 gives 80.6,
                    // which is rounded to 81.
                    _diagram.ColoredRanges.Add(new DiagramRenderer.ColoredRange(maxWeight * 1.1, _diagram.Maximum, GUITools.GetColor(EvmeVioColors.ScaleDarkGreen)));

                    _diagram.Invalidate();

				} catch (Exception ex)
				{ EvmeVioUI.Instance.ShowError("Ein Fehler ist bei der Vorbereitung der Messung aufgetreten", ex.Message, ex, true); }
            }
        }

		/// <summary>
		/// Recomputes the ranges for the side chosen just now and disables all side buttons until
		/// RunWorkerCompleted enables them again, so the side cannot change during a run.
		/// </summary>
		private void _buttonStart_Click(object sender, EventArgs e)
		{
			_buttonStart.Enabled = false;
			
			SetNormValueRanges();

            _rbBothSides.Enabled = _rbOnlyLeft.Enabled = _rbOnlyRight.Enabled = false;

			_worker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread, while the UI thread stays free to repaint the countdown and
		/// the live values.
		/// </summary>
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Shows 4 while PrepareMeasuring runs; the loop below then shows 3, 2 and 1, one
				// second apart, each with a beep.
				_diagram.SetCountdown(4);

				_diagram.MeasuringPointsLeftOrSingle.Clear();
				_diagram.MeasuringPointsRight.Clear();

				NormvalueMeasureType type = NormvalueMeasureType.Both;
				if (_rbOnlyLeft.Checked) type = NormvalueMeasureType.Left;
				else if (_rbOnlyRight.Checked) type = NormvalueMeasureType.Right;
                NormvalueGender gender = NormvalueGender.Male;
                if (_customer.Gender == 1) gender = NormvalueGender.Female;


                _measure.PrepareMeasuring(_testId, type, _customer.GetAge(), gender, _weight, _sensorConfig);

                
                for (int i = 3; i > 0; i--)
				{
					_diagram.SetCountdown(i);
					
					GUITools.PlaySound(EvmeVio.GUI.Controls.Sounds.Beep1);
					System.Threading.Thread.Sleep(1000);
				}

				GUITools.PlaySound(EvmeVio.GUI.Controls.Sounds.Beep2);
				_diagram.SetCountdown(-1);

				int mSleep = 20;
				
				_measure.StartMeasuring();
				// Waits 250 ms after starting before the first live value is shown as zero.
				System.Threading.Thread.Sleep(250);
				_diagram.ShowMeasurement(0, 0, 0);

				// Steps from 0 to 5000 by 20, giving 251 polls of at least 20 ms each, so about
				// five seconds plus call time.
				for (int mCount = 0; mCount <= 5000; mCount += mSleep)
				{
					double value;
					double x1;
					double y1;

					_measure.GetCurrentStatus(out value, out x1, out y1);

					// Zero readings are skipped; other readings are divided by 10 before they are
					// shown.
					if (value != 0)
						_diagram.ShowMeasurement(value / 10.0, x1, y1);

					System.Threading.Thread.Sleep(mSleep);
				}

				System.Threading.Thread.Sleep(250);
			}
			catch (Exception ex)
			{
				// The error is shown and DoWork returns normally, so RunWorkerCompleted still runs
				// and calls EndMeasuring.
				EvmeVioUI.Instance.ShowWarning("Ein Fehler ist bei der Messung aufgetreten", ex.ToString(), true);
			}
		}

		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				GUITools.PlaySound(EvmeVio.GUI.Controls.Sounds.Beep3);
				// Returns the recorded samples; the live points are cleared below and replaced by
				// this array.
				double[] d = _measure.EndMeasuring();

				MeasurementData = d;

				_diagram.MeasuringPointsLeftOrSingle.Clear();
				_diagram.MeasuringPointsRight.Clear();
				_diagram.ResetMarker();

				// Reads the device type from the global configuration, not from the DeviceType
				// property. EasyTorque gives one value per sample, other devices two values
				// interleaved as left then right.
				int sensorCountPerSide = Config.Instance.DeviceType == TonusDeviceTypeEnum.EasyTorque ? 1 : 2;

				if (d != null)
				{
					// Example with two sensors and d = [5, 6, 7, 8]: the left points are (0, 5)
					// and (2, 7), the right points (0, 6) and (2, 8); x is the array index, so it
					// steps by 2.
					for (int i = 0; i < d.Length; i += sensorCountPerSide)
					{
						if (sensorCountPerSide == 1)
						{
							_diagram.MeasuringPointsLeftOrSingle.Add(new PointF(i, (float)d[i]));
						}
						else
						{
							_diagram.MeasuringPointsLeftOrSingle.Add(new PointF(i, (float)d[i]));
							_diagram.MeasuringPointsRight.Add(new PointF(i, (float)d[i + 1]));
						}
					}
				}

				_diagram.Invalidate();
			}
			catch (Exception ex)
			{
				EvmeVioUI.Instance.ShowWarning("Ein Fehler ist bei der Übernahme der Messung aufgetreten", ex.ToString(), true);
			}
			
			// Placed after the catch so the controls are enabled again even when taking the result
			// fails; left and right stay disabled for single-sided tests.
			_buttonStart.Enabled = true;
			
			_rbBothSides.Enabled = true;
			_rbOnlyLeft.Enabled = _rbOnlyRight.Enabled = !_singleSided;
		}

		/// <summary>
		/// All three side handlers do the same work: recompute the norm bands for the new side,
		/// then set the diagram side.
		/// </summary>
		private void _rbLeft_CheckedChanged(object sender, EventArgs e)
		{
			SetNormValueRanges();
            SetMeasurementSide();
		}

        /// <summary>
        /// Separate checks, so if several buttons were checked the last match wins; if none is
        /// checked the diagram side stays as it was.
        /// </summary>
        private void SetMeasurementSide()
        {
            if (_rbBothSides.Checked)
            {
                _diagram.SetMeasurementSide = TonusMeasurementSide.Both;
            }
            if (_rbOnlyRight.Checked)
            {
                _diagram.SetMeasurementSide = TonusMeasurementSide.Right;
            }
            if (_rbOnlyLeft.Checked)
            {
                _diagram.SetMeasurementSide = TonusMeasurementSide.Left;
            }
        }

		private void _rbBoth_CheckedChanged(object sender, EventArgs e)
		{
			SetNormValueRanges();
            SetMeasurementSide();
		}

		private void _rbRight_CheckedChanged(object sender, EventArgs e)
		{
			SetNormValueRanges();
            SetMeasurementSide();
		}

		private void ButtonPropertiesClick(object sender, EventArgs e)
		{
			// Toggles the settings panel; the text and arrow image below then show the action the
			// next click will perform.
			_split.Panel1Collapsed = !_split.Panel1Collapsed;
			if (_split.Panel1Collapsed)
			{
				_buttonProperties.Text = "Einstellungen anzeigen";
				_buttonProperties.Image = global::EvmeVio.Application.Interfaces.EasyTorque.Properties.Resources.down;
			}
			else
			{
				_buttonProperties.Text = "Einstellungen ausblenden";
				_buttonProperties.Image = global::EvmeVio.Application.Interfaces.EasyTorque.Properties.Resources.up;				
			}
		}

		/// <summary>
		/// Keeps the given object so GetProperties can write the edited values back into it; the
		/// panel starts collapsed when ShowProperties is false.
		/// </summary>
		internal void SetProperties(MeasurementPropertiesDbObject properties, Configuration.PropertyConfiguration propertyConfiguration, Image propertyImage, TonusDeviceTypeEnum deviceType)
		{
			_propertiyObject = properties;

			_split.Panel1Collapsed = !_propertiyObject.ShowProperties;

			_properties.Griff = properties.Griff;
            _properties.Brustpolster = properties.Brustpolster;
            _properties.Oberschenkelpolster = properties.Oberschenkelpolster;
			_properties.Messhebel = properties.Messhebel;
			_properties.Rueckenpolster = properties.Rueckenpolster;
			_properties.Seitenpolster = properties.Seitenpolster;
            _properties.Fusspolster = properties.Fusspolster;

			_properties.Configure(propertyConfiguration, propertyImage, deviceType);
            DeviceType = deviceType;
		}

		/// <summary>
		/// Needs a previous SetProperties call, because _propertiyObject is null until then.
		/// Returns the same object it was given, updated with the current panel values and
		/// visibility.
		/// </summary>
		internal MeasurementPropertiesDbObject GetProperties()
		{
			_propertiyObject.ShowProperties = !_split.Panel1Collapsed;
            _propertiyObject.Griff = _properties.Griff;
            _propertiyObject.Brustpolster = _properties.Brustpolster;
            _propertiyObject.Oberschenkelpolster = _properties.Oberschenkelpolster;
            _propertiyObject.Messhebel = _properties.Messhebel;
            _propertiyObject.Rueckenpolster = _properties.Rueckenpolster;
            _propertiyObject.Seitenpolster = _properties.Seitenpolster;
            _propertiyObject.Fusspolster = _properties.Fusspolster;

			return _propertiyObject;
		}

		private void _properties_Load(object sender, EventArgs e)
		{

		}
	}
}

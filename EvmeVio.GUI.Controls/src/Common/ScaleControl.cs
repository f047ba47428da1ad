/*
 * Draws a scale through a ScaleRenderer with a value block on top, and can animate it with two
 * BackgroundWorkers. Setting Value updates the renderer and computes the target block rectangle.
 * The block then either jumps there or _animationWorker slides its X there, while _alphaWorker
 * fades the drawing's alpha between 75 and 255, depending on whether a block rectangle exists.
 * Both workers only change fields that OnPaint reads and call Invalidate, and OnPaint builds each
 * frame in an offscreen bitmap.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using EvmeVio.Application.Statistics;
	using EvmeVio.GUI.Style;


	public class ScaleControl : Control
	{
		private ScaleRenderer _renderer = new ScaleRenderer();

		private System.ComponentModel.IContainer components;
		private RectangleF _currentValueRect;
		private RectangleF _targetValueRect;
		private System.ComponentModel.BackgroundWorker _animationWorker;
		private float _currentSpeed;
		private System.ComponentModel.BackgroundWorker _alphaWorker;
		private byte _alpha = 75;
		private bool _blendIn = true;
		private bool _valueOk;
		private byte _maxAlpha = 255;
		private byte _minAlpha = 75;
		private bool _renderValue = true;

		public ScaleControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		//--

		public bool Animate { get; set; }

		public bool RenderValue 
		{
			get { return _renderValue; }
			set 
			{
				_renderValue = value;
				Invalidate();
			}
		}
		public Color ValueColor { get { return _renderer.GetValueColor()[0]; } }

		public virtual int Value 
		{
			get { return _renderer.Value; }
			set 
			{
				_renderer.Value = value;

				// On the first value, after an empty rectangle, or in the designer, current and
				// target are set together, so the block appears in place without sliding.
				if(DesignMode || _currentValueRect == RectangleF.Empty || _targetValueRect == RectangleF.Empty) 
				{
					_targetValueRect = _currentValueRect = _renderer.CalcValueBlockRectangle(new Rectangle(0, 0, this.Width, this.Height));
				}
				else 
				{
					_targetValueRect = _renderer.CalcValueBlockRectangle(new Rectangle(0, 0, this.Width, this.Height));
				}

				// if the value changed, start animating
				if(Animate)
				{
					// A run that is already in progress is not restarted; it rereads
					// _targetValueRect on every pass and so follows the new target.
					if(_targetValueRect != _currentValueRect && !_animationWorker.IsBusy && _renderValue)
					{
						_animationWorker.RunWorkerAsync();
					}
				}
				else
				{
					_currentValueRect = _targetValueRect;
				}
	
				// An empty rectangle from CalcValueBlockRectangle hides the block in OnPaint and
				// fades the scale down to _minAlpha; any other rectangle fades it up to _maxAlpha.
				this._valueOk = _targetValueRect != RectangleF.Empty;
				if( _valueOk) 
				{
					this.BlendIn();
				}
				else 
				{
					this.BlendOut(); 
				}

				Invalidate();
			}
		}

		public EvmeVio.Application.Statistics.ScaleType ScaleStructureType { get { return _renderer.ScaleStructureType; } set { _renderer.ScaleStructureType = value; Invalidate(); } }
		public ScaleStructure CustomStructure { get { return _renderer.CustomStructure; } set { _renderer.CustomStructure = value; Invalidate(); } }

		/// <summary>
		/// No separate background pass is painted, because OnPaint clears and covers every pixel
		/// itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// do nothing
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Scale and value are drawn into an offscreen bitmap and copied to the screen in a
			// single DrawImage call.
			Image bmp = new System.Drawing.Bitmap(this.Width, this.Height);
			Graphics g = System.Drawing.Graphics.FromImage(bmp);

			g.Clear(this.BackColor);


			_renderer.RenderScale(g, new Rectangle(0,0, bmp.Width, bmp.Height),true, _alpha);

			if(_valueOk && _renderValue)
			{
				_renderer.RenderValue(g, _currentValueRect, _alpha, 1);
			}

			e.Graphics.DrawImage(bmp, 0, 0);

			bmp.Dispose();
			g.Dispose();

		}

		protected override void OnResize(EventArgs e)
		{
			Invalidate();
			base.OnResize (e);
		}

		#region helpers

		/// <summary>
		/// Without animation the alpha jumps straight to the limit. With animation a busy worker is
		/// left running, because it rereads _blendIn on each step and turns around.
		/// </summary>
		private void BlendIn()
		{
			_blendIn = true;

			if(Animate)
			{
				if(!_alphaWorker.IsBusy) 
				{
					if(_alpha < _maxAlpha)
					{
						_alphaWorker.RunWorkerAsync();
					}
				}
			}
			else
			{
				_alpha = _maxAlpha;
				Invalidate();
			}
		}
		private void BlendOut()
		{
			_blendIn = false;

			if(Animate)
			{
				if(!_alphaWorker.IsBusy)
				{
					if(_alpha > _minAlpha)
					{
						_alphaWorker.RunWorkerAsync();
					}
				}
			}
			else
			{
				_alpha = _minAlpha;
				Invalidate();
			}
		}

		//--
		#region Backgroundworkers

		private void _animationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Each pass predicts the stopping distance value = v·|v|/(2·decel) and compares
			// current X plus that distance with the target to lower or raise _currentSpeed. Only X
			// moves; Y, Width and Height keep the values from the last whole assignment of
			// _currentValueRect. _currentSpeed is a field and is not reset, so a run starts from
			// whatever speed the previous run left.
			float accel = 1.0f;
			float decel = 0.4f;
			float value = 0;

			while(true)
			{
				value = (_currentSpeed * Math.Abs(_currentSpeed) / (2f * decel));
				
				if(_currentValueRect.X + value > _targetValueRect.X)
				{
					if(Math.Sign(_currentSpeed * value) > 0) // same direction, steer
					{
						_currentSpeed -= accel;
					}
					else // changed direction, slow first
					{
						_currentSpeed -= decel;
					}
				}
				else if(_currentValueRect.X + value < _targetValueRect.X)
				{
					if(Math.Sign(_currentSpeed * value) < 0) // same direction, steer
					{
						_currentSpeed += decel;
					}
					else // changed direction, slow first
					{
						_currentSpeed += accel;
					}
				}
				else
				{
					_currentSpeed = 0;
				}

				_currentValueRect.X += _currentSpeed;

				// if we are close enough, stop and show target value
				float distance = _targetValueRect.X - _currentValueRect.X;
				// Example from X 0 to target 10 at speed 0: the speeds 1, 2, 3, 2, 1, 0, 1 give X
				// 1, 3, 6, 8, 9, 9, 10, where the distance 0 falls inside the ±1 window and the
				// loop ends.
				if(distance > -1.0f && distance < 1.0f)
				{
					_currentValueRect.X = _targetValueRect.X;
					break;
				}

				// do the graphic thing
				Invalidate();
				// 25 ms per step gives about 40 animation steps per second.
				System.Threading.Thread.Sleep(25);
			}
			
			return;
		}

		/// <summary>
		/// Repaints once more so the snapped final X is drawn.
		/// </summary>
		private void _animationWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Invalidate();
		}

		private void _alphaWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			while(true)
			{
				if(_blendIn)
				{
					// Steps of 5 from 75 reach exactly 255 after 36 passes, and steps down return
					// exactly to 75, so the byte meets the limits exactly.
					_alpha += 5;
					if(_alpha >= _maxAlpha)
					{
						_alpha = _maxAlpha;
						break;
					}
				}
				else
				{
					_alpha -= 5;
					if(_alpha <= _minAlpha)
					{
						_alpha = _minAlpha;
						break;
					}
				}

				Invalidate();
				System.Threading.Thread.Sleep(10);
			}
		}

		private void _alphaWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Invalidate();
		}

		#endregion

		#endregion
		//--
		#region Component Designer

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this._animationWorker = new System.ComponentModel.BackgroundWorker();
			this._alphaWorker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// _animationWorker
			// 
			this._animationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._animationWorker_DoWork);
			this._animationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._animationWorker_RunWorkerCompleted);
			// 
			// _alphaWorker
			// 
			this._alphaWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._alphaWorker_DoWork);
			this._alphaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._alphaWorker_RunWorkerCompleted);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}

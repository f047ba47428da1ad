/*
 * Draws one scale with two value blocks: _rendererLeft places the first block in the top half of
 * the control and _rendererRight places the second in the bottom half. Each value has its own
 * target and current rectangle, speed field and BackgroundWorker, which slides that block's X
 * toward its target. A single _alphaWorker fades the shared alpha between 75 and 255. The scale
 * fades up while either value has a block rectangle and fades down when neither has. Animate
 * defaults to true here, and OnPaint builds each frame in an offscreen bitmap before copying it to
 * the screen.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using EvmeVio.Application.Statistics;
	using EvmeVio.GUI.Style;


	public class ScaleControl2 : Control
	{
		private bool _render1stValue = true;
		private bool _render2ndValue = true; 

		/// <summary>
		/// Both renderers receive the same ScaleStructureType and CustomStructure, but the getters
		/// and the scale drawing use only _rendererLeft.
		/// </summary>
		private ScaleRenderer _rendererLeft = new ScaleRenderer();
		private ScaleRenderer _rendererRight = new ScaleRenderer();
			
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private RectangleF _current2ndValueRect;
		private RectangleF _current1stValueRect;

		private RectangleF _target1stValueRect;
		private RectangleF _target2ndValueRect;
		private System.ComponentModel.BackgroundWorker _animationWorker1;
		private System.ComponentModel.BackgroundWorker _alphaWorker;
		/// <summary>
		/// Shared by both values; _blendIn sets the direction in which _alphaWorker moves it.
		/// </summary>
		private byte _alpha = 75;
		private bool _blendIn = true;
		private bool _1stValueOk;
		private bool _2ndValueOk;
		private const byte _maxAlpha = 255;
		private const byte _minAlpha = 75;

		private bool _animate = true;
		private System.ComponentModel.BackgroundWorker _animationWorker2;
		private float _currentSpeed1;
		private float _currentSpeed2;

		public ScaleControl2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public bool Animate { get { return _animate; } set { _animate = value; } }

		public bool Render1stValue 
		{
			get 
			{ 
				return _render1stValue; 
			}
			set 
			{
				_render1stValue = value;
				this.Invalidate();
			}
		}

		public bool Render2ndValue 
		{
			get 
			{ 
				return _render2ndValue; 
			}
			set 
			{
				_render2ndValue = value;
				this.Invalidate();
			}
		}

		public EvmeVio.Application.Statistics.ScaleType ScaleStructureType { get { return _rendererLeft.ScaleStructureType; } set { _rendererRight.ScaleStructureType = _rendererLeft.ScaleStructureType = value; Invalidate(); } }
		public ScaleStructure CustomStructure { get { return _rendererLeft.CustomStructure; } set { _rendererRight.CustomStructure = _rendererLeft.CustomStructure = value; Invalidate(); } }

		public virtual int Value1st 
		{
			get { return _rendererLeft.Value; }
			set 
			{
				// The comparison uses the renderer's Value after assignment, so setting the same
				// value again skips the recomputing and blending and only invalidates.
				int oldValue = _rendererLeft.Value;
				_rendererLeft.Value = value;
			
				if(_rendererLeft.Value != oldValue) 
				{
			
					// On the first block, with empty rectangles, or in designer mode, current and
					// target are placed together, so no slide happens. Example: Height 100
					// measures this block in (0, 0, Width, 50).
					if(DesignMode || _current1stValueRect == RectangleF.Empty || _target1stValueRect == RectangleF.Empty) 
					{
						_target1stValueRect = _current1stValueRect = _rendererLeft.CalcValueBlockRectangle(new Rectangle(0, 0, this.Width, this.Height / 2));
					}
					else 
					{
						_target1stValueRect = _rendererLeft.CalcValueBlockRectangle(new Rectangle(0, 0, this.Width, this.Height / 2));
					}

					// if the value changed, start animating
					if(Animate)
					{
						// A busy worker is not restarted; it reads _target1stValueRect on every
						// pass and follows the new target.
						if(_target1stValueRect != _current1stValueRect && !_animationWorker1.IsBusy && _render1stValue)
						{
							_animationWorker1.RunWorkerAsync();
						}
					}
					else
					{
						_current1stValueRect = _target1stValueRect;
					}

					// Only this value's flag is updated here and _2ndValueOk keeps its last state,
					// so one value with a block keeps the scale at full alpha.
					this._1stValueOk = _target1stValueRect != RectangleF.Empty;
					if(_1stValueOk || _2ndValueOk) 
					{
						this.BlendIn();
					}
					else 
					{
						this.BlendOut(); 
					}
				}

				Invalidate();
			}
		}

		public virtual int Value2nd 
		{
			get { return _rendererRight.Value; }
			set 
			{
				int oldValue = _rendererRight.Value;
				_rendererRight.Value = value;

				if(_rendererRight.Value != oldValue) 
				{
			
					if(DesignMode || _current2ndValueRect == RectangleF.Empty || _target2ndValueRect == RectangleF.Empty) 
					{
						// Example: Height 100 measures the second block in (0, 51, Width, 50), one
						// pixel below the first half, and Height 101 gives the same rectangle.
						_target2ndValueRect = _current2ndValueRect = _rendererRight.CalcValueBlockRectangle(new Rectangle(0, this.Height / 2 + 1, this.Width, this.Height / 2));
					}
					else 
					{
						_target2ndValueRect = _rendererRight.CalcValueBlockRectangle(new Rectangle(0, this.Height / 2 + 1, this.Width, this.Height / 2));
					}

					// if the value changed, start animating
					if(Animate)
					{
						if(_target2ndValueRect != _current2ndValueRect && !_animationWorker2.IsBusy && _render2ndValue)
						{
							_animationWorker2.RunWorkerAsync();
						}
					}
					else
					{
						_current2ndValueRect = _target2ndValueRect;
					}
	
					// Mirrors the first setter: the scale fades down only when both flags are
					// false.
					this._2ndValueOk = _target2ndValueRect != RectangleF.Empty;
					if(_1stValueOk || _2ndValueOk) 
					{
						this.BlendIn();
					}
					else 
					{
						this.BlendOut(); 
					}
				}

				Invalidate();
			}
		}

		/// <summary>
		/// No separate background pass is painted; OnPaint clears and fills the whole bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// do nothing
		}

		#region helpers

		/// <summary>
		/// With Animate off the alpha jumps to the limit. With it on, a running _alphaWorker is
		/// left alone, because it rereads _blendIn on each step and changes direction.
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

		protected override void OnPaint(PaintEventArgs e)
		{
			Image bmp = new System.Drawing.Bitmap(this.Width, this.Height);
			Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.AntiAlias;
			g.Clear(this.BackColor);

			// _rendererLeft draws the scale once across the full height. Each value block is drawn
			// only when its rectangle was non-empty and its Render flag is on.
			_rendererLeft.RenderScale(g, new Rectangle(0,0, bmp.Width, bmp.Height),true, _alpha);

			if(_1stValueOk && _render1stValue)
			{
				_rendererLeft.RenderSmallValue(g, _current1stValueRect, _alpha, false, 1);
			}

			if(_2ndValueOk && _render2ndValue)
			{
				_rendererRight.RenderSmallValue(g, _current2ndValueRect, _alpha, true, 1);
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

		#region Backgroundworkers

		/// <summary>
		/// Steers like the second worker: value = v·|v|/(2·decel) predicts where the block would
		/// stop, and the speed drops when that point lies past the target and rises when it falls
		/// short. Only X changes, and _currentSpeed1 persists between runs.
		/// </summary>
		private void _animationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			float accel = 1.0f;
			float decel = 0.4f;
			float _speed = 0;

			while(true)
			{
				// Example: at speed 3 the prediction is 9 / 0.8 = 11.25, so at X 6 with target 10
				// the predicted stop of 17.25 lies beyond the target and the speed drops to 2.
				_speed = (_currentSpeed1 * Math.Abs(_currentSpeed1) / (2f * decel));
				
				if(_current1stValueRect.X + _speed > _target1stValueRect.X)
				{
					if(Math.Sign(_currentSpeed1 * _speed) > 0) // same direction, steer
					{
						_currentSpeed1 -= accel;
					}
					else // changed direction, slow first
					{
						_currentSpeed1 -= decel;
					}
				}
				else if(_current1stValueRect.X + _speed < _target1stValueRect.X)
				{
					if(Math.Sign(_currentSpeed1 * _speed) < 0) // same direction, steer
					{
						_currentSpeed1 += decel;
					}
					else // changed direction, slow first
					{
						_currentSpeed1 += accel;
					}
				}
				else
				{
					_currentSpeed1 = 0;
				}

				_current1stValueRect.X += _currentSpeed1;

				// if we are close enough, stop and show target value
				float distance = _target1stValueRect.X - _current1stValueRect.X;
				// Within one pixel the block snaps onto the target and the worker returns, which
				// raises RunWorkerCompleted.
				if(distance > -1.0f && distance < 1.0f)
				{
					_current1stValueRect.X = _target1stValueRect.X;
					return;
				}

				// do the graphic thing
				Invalidate();
				System.Threading.Thread.Sleep(25);
			}
			
		}

		/// <summary>
		/// The same loop as the first worker, applied to the second value's rectangles and
		/// _currentSpeed2.
		/// </summary>
		private void _animation2Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			float accel = 1.0f;
			float decel = 0.4f;
			float _speed = 0;

			while(true)
			{
				_speed = (_currentSpeed2 * Math.Abs(_currentSpeed2) / (2f * decel));
				
				if(_current2ndValueRect.X + _speed > _target2ndValueRect.X)
				{
					if(Math.Sign(_currentSpeed2 * _speed) > 0) // same direction, steer
					{
						_currentSpeed2 -= accel;
					}
					else // changed direction, slow first
					{
						_currentSpeed2 -= decel;
					}
				}
				else if(_current2ndValueRect.X + _speed < _target2ndValueRect.X)
				{
					if(Math.Sign(_currentSpeed2 * _speed) < 0) // same direction, steer
					{
						_currentSpeed2 += decel;
					}
					else // changed direction, slow first
					{
						_currentSpeed2 += accel;
					}
				}
				else
				{
					_currentSpeed2 = 0;
				}

				_current2ndValueRect.X += _currentSpeed2;

				// if we are close enough, stop and show target value
				float distance = _target2ndValueRect.X - _current2ndValueRect.X;
				if(distance > -1.0f && distance < 1.0f)
				{
					_current2ndValueRect.X = _target2ndValueRect.X;
					return;
				}

				// do the graphic thing
				Invalidate();
				System.Threading.Thread.Sleep(25);
			}
			
		}

		/// <summary>
		/// A final repaint after the block snaps to its target X.
		/// </summary>
		private void _animationWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Invalidate();
		}

		private void _animationWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Invalidate();
		}

		private void _alphaWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			while(true)
			{
				if(_blendIn)
				{
					// Both values share this fade; 75 plus 36 steps of 5 lands exactly on 255, and
					// the reverse lands exactly on 75.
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
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._animationWorker1 = new System.ComponentModel.BackgroundWorker();
			this._alphaWorker = new System.ComponentModel.BackgroundWorker();
			this._animationWorker2 = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// _animationWorker1
			// 
			this._animationWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this._animationWorker_DoWork);
			this._animationWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._animationWorker_RunWorkerCompleted);
			// 
			// _alphaWorker
			// 
			this._alphaWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._alphaWorker_DoWork);
			this._alphaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._alphaWorker_RunWorkerCompleted);
			// 
			// _animationWorker2
			// 
			this._animationWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this._animation2Worker_DoWork);
			this._animationWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._animationWorker2_RunWorkerCompleted);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}

using System;
using System.Drawing;
using EvmeVio.GUI.Style.Renderer;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
	/// <summary>
	/// Represents an item contained within a <see cref="EvmeVioListBox"/>.
	/// </summary>
	public abstract class EvmeVioListItem
	{
		#region Fields

		private bool _editMode;
		private bool _isChecked;
		/// <summary>
		/// Holds the checkbox rectangle from the last draw, relative to the item, and is used for
		/// hit testing in MouseClick. It stays empty until the item is drawn in edit mode.
		/// </summary>
		private Rectangle _checkBox;
		private bool _drawBottomLine = true;
		private bool _isSelectable = true;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the paddings applied to the left of the drawn content.
		/// </summary>
		/// <value>The padding left.</value>
		protected virtual int PaddingLeft
		{
			// Edit mode adds 10 pixels of left padding to make room for the checkbox drawn at x 5,
			// 20 pixels wide.
			get { return EditMode ? 30 : 20; }
		}

		/// <summary>
		/// Gets/Sets checked state
		/// </summary>
		/// <value>The checked.</value>
		public bool Checked
		{
			get
			{
				return _isChecked;
			}
			set
			{
				// Setting Checked does not raise the check event. Only a click in MouseClick calls
				// CheckStateChangeDelegate.
				_isChecked = value;
				ForceRedraw();
			}
		}

		/// <summary>
		/// Gets or sets the edit mode.
		/// </summary>
		/// <value>The edit mode.</value>
		public bool EditMode
		{
			get { return _editMode; }
			set
			{
				_editMode = value;
				ForceRedraw();
			}
		}

		/// <summary>
		/// Gets or sets whether the bottom line should be drawn.
		/// </summary>
		/// <value><c>true</c> if a bottom line should be drawn; otherwise, <c>false</c>.</value>
		public virtual bool DrawBottomLine
		{
			get { return _drawBottomLine; }
			set { _drawBottomLine = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this item can be selected or not.
		/// </summary>
		/// <value><c>true</c> if this instance can be selected; otherwise, <c>false</c>.</value>
		public bool IsSelectable
		{
			get { return _isSelectable; }
			set { _isSelectable = value; }
		}

		/// <summary>
		/// Gets the item height.
		/// </summary>
		/// <value>The height of the item.</value>
		public virtual int ItemHeight
		{
			// Read by EvmeVioListBox.OnMeasureItem. A subclass must override this to get a
			// different row height.
			get { return 40; }
		}

		/// <summary>
		/// Gets or sets the redraw delegate.
		/// </summary>
		/// <value>The redraw delegate.</value>
		internal Action<EvmeVioListItem> RedrawDelegate { get; set; }

		/// <summary>
		/// Gets or sets the check state change delegate.
		/// </summary>
		/// <value>The check state change delegate.</value>
		internal Action<EvmeVioListItem> CheckStateChangeDelegate { get; set; }

		#endregion
		/// <summary>
		/// Called to redraw listitem.
		/// </summary>
		protected void ForceRedraw()
		{
			if (RedrawDelegate != null)
			{
				RedrawDelegate(this);
			}
		}

		#region Mouse Events

		/// <summary>
		/// Called when mouse is moved.
		/// </summary>
		/// <param name="box">The ListBox.</param>
		/// <param name="itemPoints">The item points.</param>
		/// <param name="position">The position.</param>
		public virtual void MouseMove(EvmeVioListBox box, Rectangle itemPoints, Point position)
		{

		}

		/// <summary>
		/// Called when mouse is clicked.
		/// </summary>
		/// <param name="box">The ListBox.</param>
		/// <param name="itemPoints">The item points.</param>
		/// <param name="position">The position.</param>
		public virtual void MouseClick(EvmeVioListBox box, Rectangle itemPoints, Point position)
		{
			// Clicks only toggle the checkbox in edit mode, where it is drawn.
			if (!EditMode)
			{
				return;
			}

			// Turns the item-relative checkbox rectangle into list box coordinates using the
			// item's on-screen rectangle.
			var rect = new Rectangle(itemPoints.X + _checkBox.X, itemPoints.Y + _checkBox.Y, _checkBox.Width, _checkBox.Height);
			if (rect.Contains(position))
			{
				// Toggling Checked repaints the item through ForceRedraw before listeners are
				// notified.
				Checked = !Checked;
				if (CheckStateChangeDelegate != null)
				{
					CheckStateChangeDelegate(this);
				}
			}
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws the content.
		/// </summary>
		/// <param name="box">The box.</param>
		/// <param name="g">The graphics.</param>
		/// <param name="clip">The clip.</param>
		/// <param name="active">The active.</param>
		/// <param name="over">The mouse is over the component.</param>
		/// <param name="focus">The focus.</param>
		public abstract void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus);

		/// <summary>
		/// Draws the element.
		/// </summary>
		/// <param name="box">The box.</param>
		/// <param name="g">The g.</param>
		/// <param name="clip">The clip.</param>
		/// <param name="active">The active.</param>
		/// <param name="over">The mouse is over the component.</param>
		/// <param name="focus">The focus.</param>
		public virtual void DrawElement(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
		{
			DrawBackground(g, clip, active, over);

			if (EditMode)
			{
				// Stores the rectangle used later by MouseClick, so the clickable area always
				// matches what was last drawn. A 20x20 box at x 5, centred vertically: for a
				// 40-pixel item at clip.Y 0, y is 10.
				_checkBox = new Rectangle(5, clip.Y + clip.Height / 2 - 10, 20, 20);
				EvmeVioRenderer.ListBoxRenderer.RenderItemCheckBox(g, _checkBox, Checked);
			}

			DrawContent(box, g, clip, active, over, focus);
		}

		/// <summary>
		/// Draws the background.
		/// </summary>
		/// <param name="g">The g.</param>
		/// <param name="clip">The clip.</param>
		/// <param name="active">The active.</param>
		/// <param name="over">The mouse is over the component.</param>
		protected virtual void DrawBackground(Graphics g, Rectangle clip, bool active, bool over)
		{
			// Selected takes priority over hover. Items that are not selectable always draw in the
			// normal style.
			EvmeVioRenderer.ListBoxRenderer.RenderItemBackground(g, clip,
			                                                       IsSelectable && active
			                                                       	? ListBoxItemRenderStyle.Selected
			                                                       	: IsSelectable && over
			                                                       	  	? ListBoxItemRenderStyle.Over
			                                                       	  	: ListBoxItemRenderStyle.Normal, this.DrawBottomLine);
		}

		#endregion
	}
}

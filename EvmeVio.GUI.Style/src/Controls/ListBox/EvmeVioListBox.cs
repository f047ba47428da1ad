using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
	/// <summary>
	/// A ListBox which can display any ListBox item derived from <see cref="EvmeVioListItem"/>.
	/// </summary>
	public sealed class EvmeVioListBox : System.Windows.Forms.ListBox
	{
		/// <summary>
		/// Win32 message ids this control intercepts in WndProc: background erase and the list box
		/// add, insert, delete and reset messages.
		/// </summary>
		private const int WM_ERASEBKGND = 0x14;
		private const int LB_ADDSTRING = 0x180;
		private const int LB_INSERTSTRING = 0x181;
		private const int LB_DELETESTRING = 0x182;
		private const int LB_RESETCONTENT = 0x184;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Index of the item under the mouse pointer, or -1 when the pointer is over no item or has
		/// left the control; OnDrawItem uses it to draw the hover state.
		/// </summary>
		public int CurrentOverItemIndex { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="EvmeVioListBox"/> class.
		/// </summary>
		public EvmeVioListBox()
		{
			InitializeComponent();
			// Must be created before ShowHiddenItems can be set, since the setter walks this list.
			this.HiddenItems = new List<EvmeVioListItem>();

			this.DoubleBuffered = true;

			// OwnerDrawVariable makes the list box ask OnMeasureItem for each item's height, so
			// items of different heights (40 and 60) can share one list.
			this.DrawMode = DrawMode.OwnerDrawVariable;
			this.UpdateStyles();

			// -1 means the pointer is over no item.
			CurrentOverItemIndex = -1;
		}

		/// <summary>
		/// Gets a list of items that are defined as hidden.
		/// </summary>
		/// <value>The hidden items.</value>
		public List<EvmeVioListItem> HiddenItems { get; private set; }

		/// <summary>
		/// Occurs when the ItemCheckState of a contained item changes.
		/// </summary>
		public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

		/// <summary>
		/// Gets all checked items
		/// </summary>
		/// <value>The checked items.</value>
		public EvmeVioListItem[] CheckedItems
		{
			// Assumes every entry in Items is a EvmeVioListItem; any other object makes the cast
			// throw.
			get { return Items.Cast<EvmeVioListItem>().Where(item => item.Checked).ToArray(); }
		}

		/// <summary>
		/// Gets and sets behavior of control.
		/// </summary>
		/// <value>True if on MouseOver focus will be set on control.</value>
		public bool FocusOnMouseOver { get; set; }

		private bool _hiddenItemsActive;
		/// <summary>
		/// Setting this adds or removes every entry of HiddenItems in Items. Hidden items that are
		/// shown again are appended at the end, not put back at their earlier position.
		/// </summary>
		public bool ShowHiddenItems
		{
			get { return _hiddenItemsActive; }
			set
			{
				_hiddenItemsActive = value;

				foreach (EvmeVioListItem item in this.HiddenItems)
				{
					// The Contains checks keep an item from being added twice or removed when it
					// is absent, so setting the same value twice changes nothing.
					if (Items.Contains(item) && !_hiddenItemsActive)
					{
						Items.Remove(item);
					}

					if (!Items.Contains(item) && _hiddenItemsActive)
					{
						Items.Add(item);
					}
				}
			}
		}

		#region Inherited Events

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseLeave"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Clears the hover index and repaints so no item keeps its hover look after the
			// pointer leaves.
			CurrentOverItemIndex = -1;
			Invalidate();

			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseEnter"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			if (this.FocusOnMouseOver)
			{
				Focus();
			}

			base.OnMouseEnter(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseClick"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			// A disabled list box passes clicks to no item and raises no MouseClick event.
			if (!Enabled)
			{
				return;
			}

			for (int i = 0; i < Items.Count; i++)
			{
				// Every item whose rectangle holds the point gets the click, in item order.
				Rectangle itemRectangle = GetItemRectangle(i);
				if (itemRectangle.Contains(e.Location))
				{
					((EvmeVioListItem)Items[i]).MouseClick(this, itemRectangle, e.Location);
				}
			}

			base.OnMouseClick(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Redraws only when the hovered index changes, so moving inside one item causes no
			// repaint.
			bool isOverItem = false;
			bool doRedraw = false;

			for (int i = 0; i < Items.Count; i++)
			{
				Rectangle itemRectangle = GetItemRectangle(i);
				if (itemRectangle.Contains(e.Location))
				{
					isOverItem = true;
					((EvmeVioListItem)Items[i]).MouseMove(this, itemRectangle, e.Location);
					
					if (CurrentOverItemIndex != i)
					{
						doRedraw = true;
						CurrentOverItemIndex = i;
						// Stops at the newly hovered item. Items after it get no MouseMove call on
						// this pass.
						break;
					}
				}
			}

			// The pointer is over empty space below the last item, so the hover state is cleared.
			if (!isOverItem && CurrentOverItemIndex > -1)
			{
				CurrentOverItemIndex = -1;
				doRedraw = true;
			}

			if (doRedraw)
			{
				Invalidate();
			}

			base.OnMouseMove(e);
		}

		#endregion

		/// <summary>
		/// Overrides original WndProc() method. WM_ERASEBKGND message is overriden by returning instead of passing it to base class.
		/// </summary>
		/// <param name="m">A <see cref="T:System.Windows.Forms.Message" /> that is associated with the current Windows message.</param>
		protected override void WndProc(ref Message m)
		{
			// Custom Draw of Background disabled +
			// Items ownerdraw should occur
			if (m.Msg == WM_ERASEBKGND && Items.Count != 0)
			{
				// Skipping the erase while items exist stops the background flashing before the
				// owner-drawn items paint over it. With no items the default erase still runs so
				// the empty control is cleared.
				return;
			}

			// Item deletion
			if (m.Msg == LB_DELETESTRING)
			{
				// Delete and reset are handled before base.WndProc so the item is still in the
				// list when the handler runs.
				OnDeleteItem(m.WParam.ToInt32());
			}

			// Items Cleared
			if (m.Msg == LB_RESETCONTENT)
			{
				OnClearItems();
			}

			base.WndProc(ref m);

			// Add and insert are handled after base.WndProc, because m.Result then holds the index
			// the native list box gave the new item.
			if (m.Msg == LB_ADDSTRING)
			{
				// The index comes from the native list box, so this also catches items added
				// through Items.Add and Items.Insert.
				OnItemAdded(m.Result.ToInt32());
			}

			if (m.Msg == LB_INSERTSTRING)
			{
				OnItemInserted(m.Result.ToInt32());
			}
		}


		/// <summary>
		/// Called when item is added.
		/// </summary>
		/// <param name="index">The index.</param>
		private void OnItemAdded(int index)
		{
			ProcessNewItem(index);
		}

		/// <summary>
		/// Called when item is inserted.
		/// </summary>
		/// <param name="index">The index.</param>
		private void OnItemInserted(int index)
		{
			ProcessNewItem(index);
		}

		private void OnDeleteItem(int index)
		{
		}

		private void OnClearItems()
		{
		}

		/// <summary>
		/// Gets the height of an item, expected as the first time the item's height is needed.
		/// </summary>
		/// <param name="e">The method's parameters.</param>
		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			try
			{
				// 40 is the fallback height when there is nothing to measure or the item cannot be
				// read. It matches EvmeVioListItem.ItemHeight.
				if (Items.Count == 0)
				{
					e.ItemHeight = 40;
					return;
				}

				var item = (EvmeVioListItem) Items[e.Index];
				e.ItemHeight = item.ItemHeight;
			}
			catch { e.ItemHeight = 40; }
		}

		/// <summary>
		/// Simply processes a newly added or inserted item to the internal list.
		/// </summary>
		/// <param name="index">The index.</param>
		private void ProcessNewItem(int index)
		{
			// Native list box messages can arrive on another thread, and Items must be read on the
			// UI thread, so the call is marshalled there.
			if (InvokeRequired)
			{
				Invoke(new Action<int>(ProcessNewItem), new object[] { index });
				return;
			}

			if (Items.Count == 0)
			{
				return;
			}

			// Setting up a delegate that will be called whenever it is tried to redraw
			((EvmeVioListItem) Items[index]).RedrawDelegate = listitem =>
			                                                    	{
																		  // The item may outlive the box, so calls after
																		  // disposal are ignored.
																		  if (IsDisposed)
																		  {
																			  return;			
																		  }
 
			                                                    		try
			                                                    		{
			                                                    			InvalidateItem(listitem);
			                                                    		}
			                                                    		catch (InvalidOperationException)
			                                                    		{
			                                                    			// If only the item's area cannot be repainted, the
			                                                    			// whole control is repainted as a fallback.
			                                                    			Invalidate();
			                                                    		}
			                                                    	};
														  
			((EvmeVioListItem)Items[index]).CheckStateChangeDelegate = listitem =>
			                                                             	{
																				if (IsDisposed)
																				{
																					return;			
																				}

			                                                             		if(ItemCheckStateChanged != null)
			                                                             		{
			                                                             			ItemCheckStateChanged(this, listitem);
			                                                             		}
			                                                             	};
		}

		private void InvalidateItem(EvmeVioListItem listitem)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<EvmeVioListItem>(InvalidateItem), new object[] { listitem });
				return;
			}
			try
			{
				// The item may already have been removed or hidden, and then there is no rectangle
				// to repaint.
				if (Items.Contains(listitem))
				{
					Invalidate(GetItemRectangle(Items.IndexOf(listitem)));
				}
			}
			catch (Exception) // Exception handling should not be done very well, but seems to be ok, since the whole list box is simply invalidated.
			{
				Invalidate();
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.ListBox.DrawItem"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.DrawItemEventArgs"/> that contains the event data.</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (Items.Count == 0 || e.Index == -1)
			{
				return;
			}

			var item = (EvmeVioListItem) Items[e.Index];
			// The item draws into a bitmap starting at 0,0. The bitmap is then copied to e.Bounds,
			// so items never deal with scroll offsets.
			var drawarea = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);
			if (drawarea.Height == 0 || drawarea.Width == 0)
			{
				return;
			}

			// Drawing off-screen first and copying once avoids flicker from the several paint
			// steps an item does.
			Image img = new Bitmap(drawarea.Width, drawarea.Height, e.Graphics);
			Graphics g = Graphics.FromImage(img);
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			g.Clear(BackColor);

			// With SelectionMode.None, items are never drawn as selected or hovered.
			bool active = (e.State & DrawItemState.Selected) == DrawItemState.Selected && SelectionMode != SelectionMode.None;
			bool focus = (e.State & DrawItemState.Focus) == DrawItemState.Focus;
			bool mouseover = CurrentOverItemIndex == e.Index && SelectionMode != SelectionMode.None;
			
			if (Items.Count > 0 && e.Index > -1)
			{
				item.DrawElement(this, g, drawarea, active, mouseover, focus);
			}

			e.Graphics.DrawImage(img, e.Bounds.X, e.Bounds.Y);
			g.Dispose();
			img.Dispose();

			// Only the last item goes on to fill the empty space below it.
			if (e.Index != Items.Count - 1)
			{
				return;
			}

			// Fills from under the last item to the bottom of the control, so that area shows
			// BackColor. Example: Bounds.Height 200 and last item ending at 120 give an 80-pixel
			// strip.
			var notfilledRectangle = new Rectangle(e.Bounds.X, e.Bounds.Y + e.Bounds.Height, e.Bounds.Width,
			                                       Bounds.Height - (e.Bounds.Y + e.Bounds.Height));

			if(Bounds.Height - (e.Bounds.Y + e.Bounds.Height) > 0)
			{
				e.Graphics.FillRectangle(new SolidBrush(BackColor), notfilledRectangle);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Resize"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Passing true also repaints child controls, because item widths follow the control
			// width.
			Invalidate(true);
		}

		#region Component Designer generated code

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EvmeVioListBox
			// 
			this.Size = new System.Drawing.Size(120, 95);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

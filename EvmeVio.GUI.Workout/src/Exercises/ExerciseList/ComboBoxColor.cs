/*
 * A drop-down combo box that paints each EntryItem itself. Each row gets a band in the item's
 * background colour and its name in its fore colour. When the item has an image ID, a thumbnail is
 * fitted into a small box on the left and the text moves right to make room. The list is replaced
 * as a whole through CreateItems, and the current selection is read back as an EntryItem through
 * SelectedEntryItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
	public class ComboBoxColor : ComboBox
	{
		public ComboBoxColor()
		{
			InitializeComponent();
			DropDownStyle = ComboBoxStyle.DropDown;
		    this.ItemHeight = 16; //fit to image's height 
		}

		#region Entry Item Class

		/// <summary>
		/// One list entry. Name is both the text drawn in the row and, through ToString, the text
		/// the combo box shows for the selection.
		/// </summary>
		public class EntryItem
		{
			public int Id;
			public string Name;
			public string ExerciseDataFieldCode;
			public string ImageID;

			public Color BackgroundColor = Color.White;
			public Color ForeColor = Color.Black;

			internal EntryItem(int id, string name, string exerciseDataFieldCode, string imageID, Color backgroundColor, Color foreColor)
			{
				this.Id = id;
				this.Name = name;
				this.ImageID = imageID;
				this.ExerciseDataFieldCode = exerciseDataFieldCode;
				this.BackgroundColor = backgroundColor;
				this.ForeColor = foreColor;

			}

			public override string ToString()
			{
				return Name;
			}
		}

		#endregion

		#region Draw Items
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to paint, so nothing is drawn. Entries that are
			// not EntryItem objects are skipped as well.
			if (e.Index >= 0)
			{
				EntryItem item = Items[e.Index] as EntryItem;

				if (item == null) return;
				Rectangle rectBack = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 1);

				// Both gradient colours are the same, so the fill is a plain band in the item's
				// background colour, inset one pixel at the left, top and right.
				Brush b = new LinearGradientBrush(rectBack, item.BackgroundColor, item.BackgroundColor, 90.0f);
				Pen p = new Pen(item.BackgroundColor);

				e.Graphics.FillRectangle(b, rectBack);
				e.Graphics.DrawRectangle(p, new Rectangle(rectBack.X, rectBack.Y, rectBack.Width - 1, rectBack.Height - 1));
				b.Dispose();
				p.Dispose();

				string textToDraw = item.Name;
				// An Id of -1 keeps its colour band but shows no text.
				if (item.Id == -1)
				{
					textToDraw = "";
				}

			    // With an image, the text starts 31 pixels in, just past the 30-pixel image
			    // column.
			    Rectangle rectText = String.IsNullOrEmpty(item.ImageID) ? rectBack : new Rectangle(e.Bounds.X+31, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 1);

				using (StringFormat sf = new StringFormat())
				{
					sf.LineAlignment = StringAlignment.Center;
					sf.Alignment = StringAlignment.Near;
					e.Graphics.DrawString(textToDraw, Font, new SolidBrush(item.ForeColor), rectText, sf);
				}

                if (!String.IsNullOrEmpty(item.ImageID))
			    {
			        Image img = EvmeVio.GUI.Controls.GUITools.GetImageById(item.ImageID);
			        // Scales the image to fit a 28x15 box with its aspect ratio kept, using the
			        // smaller factor. A 56x20 image gives c1 0.75 and c2 0.5, so it is drawn
			        // 28x10, 2 pixels down. A 20x30 image gives c1 0.5, so it is drawn 10x15, 10
			        // pixels into the 30-pixel column.
			        float c1 = ((float) 15)/img.Height;
			        float c2 = ((float) 28)/img.Width;
			        Rectangle rectImage;
			        if (c1 > c2)
			        {
			            float newHeight = img.Height*c2;
			            rectImage = new Rectangle(rectBack.X+1, rectBack.Y + (int)((15 - newHeight) / 2), 28, (int)newHeight);
			        }
			        else
			        {
			            float newWidth = img.Width*c1;
			            rectImage = new Rectangle(rectBack.X + (int)((30 - newWidth) / 2), rectBack.Y , (int)newWidth, 15);
			        }
			        e.Graphics.DrawImage(img, rectImage, new Rectangle(0,0,img.Size.Width,img.Size.Height), GraphicsUnit.Pixel);
			    }
			}
		}

		/// <summary>
		/// Replaces the whole list; the existing items and their selection are cleared first.
		/// </summary>
		public void CreateItems(EntryItem[] items)
		{
			Items.Clear();
			Items.AddRange(items);
		}
		#endregion

		#region ComboBox

		/// <summary>
		/// Null when nothing is selected or when the selection is not an EntryItem.
		/// </summary>
		public EntryItem SelectedEntryItem
		{
			get { return this.SelectedItem as EntryItem; }
			private set { this.SelectedItem = value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (this.SelectedIndex > -1)
			{
				EntryItem selectedItem = this.Items[this.SelectedIndex] as EntryItem;
				if (selectedItem != null)
					base.SelectedItem = selectedItem;
			}
			base.OnSelectedIndexChanged(e);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}

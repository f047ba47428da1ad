/*
 * A drop-down list of ratings that offers one blank entry plus either the Borg values 6–20 or the
 * RPE values 0–10, each painted with its BorgColors color. Changing BorgOrRPE rebuilds the list.
 * Setting BorgValue selects the entry with that value, and each selection change copies the chosen
 * value into the field that the BorgValue getter returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    public class BorgInput : ComboBox
    {

        /// <summary>
        /// Borg is the first enum member, so this starts as Borg and the constructor builds the
        /// Borg list.
        /// </summary>
        private ScaleType _scaleType;
        public enum ScaleType { Borg, RPE };

        public ScaleType BorgOrRPE
        {
            get { return _scaleType; }
            set
            {
                // The list is rebuilt only on a real change, because a rebuild clears every entry.
                if (_scaleType != value)
                {
                    _scaleType = value;
                    CreateItems();
                }
            }
        }
        /// <summary>
        /// A value of -1 means no rating and matches the blank first entry.
        /// </summary>
        private int _borg = -1;
        private class EntryItem
        {
            public int Value = 0;
            public Color Color = Color.Black;

            internal EntryItem(int i, Color col)
            {
                this.Value = i;
                this.Color = col;
            }
        }

        public BorgInput()
            : base()
        {
            this.InitializeComponent();

            // DropDownList stops free text, so only listed values can be chosen.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CreateItems();
            this.ItemHeight = 16;
        }

        /// <summary>
        /// Fills each entry with a vertical gradient from the control's background to the entry's
        /// color, outlines it in that color and centers the value. The -1 entry is drawn without
        /// text.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                EntryItem item = Items[e.Index] as EntryItem;
                Rectangle rec = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 1);
                Brush b = new LinearGradientBrush(rec, this.BackColor, item.Color, 90.0f);
                Pen p = new Pen(item.Color);
                e.Graphics.FillRectangle(b, rec);
                // The width and height are reduced by one because DrawRectangle paints an outline
                // one pixel larger than the given size.
                e.Graphics.DrawRectangle(p, new Rectangle(rec.X, rec.Y, rec.Width - 1, rec.Height - 1));
                b.Dispose();
                p.Dispose();
                string str = item.Value.ToString();
                if (item.Value == -1)
                {
                    str = "";
                }
                using (StringFormat fmt = new StringFormat())
                {
                    fmt.LineAlignment = StringAlignment.Center;
                    fmt.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString(str, this.Font, new SolidBrush(this.ForeColor), rec, fmt);
                }
            }
        }

        private void CreateItems()
        {
            this.Items.Clear();
            // The blank entry is always at index 0, which SetBorg falls back to.
            this.Items.Add(new EntryItem(-1, Color.White));
            if (_scaleType == ScaleType.Borg)
            {
                // These 15 values match the 15 entries of the color table one to one.
                for (int i = 6; i <= 20; ++i)
                {
                    this.Items.Add(new EntryItem(i, BorgColors.GetColor(i)));
                }
            }
            else if (_scaleType == ScaleType.RPE)
            {
                // Several RPE values skip colors after scaling. For example, 1 maps to index 1 but
                // 2 maps to index 3.
                for (int i = 0; i <= 10; ++i)
                {
                    this.Items.Add(new EntryItem(i, BorgColors.GetRPEColor(i)));
                }
            }
        }

        public int BorgValue
        {
            get { return _borg; }
            set { SetBorg(value); }
        }

        /// <summary>
        /// Searches linearly for the entry whose value equals the given one. A value that is not in
        /// the current scale selects the blank entry instead.
        /// </summary>
        private void SetBorg(int value)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                EntryItem item = Items[i] as EntryItem;
                if (value == item.Value)
                {
                    // _borg is written only in OnSelectedIndexChanged, so it follows the selection
                    // rather than this argument.
                    this.SelectedItem = item;
                    return;
                }
            }
            this.SelectedIndex = 0;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedIndex > -1)
            {
                EntryItem item = Items[this.SelectedIndex] as EntryItem;
                _borg = item.Value;
            }
            // _borg is updated before the base raises SelectedIndexChanged, so handlers already
            // read the new BorgValue.
            base.OnSelectedIndexChanged(e);
        }

        #region Dispose/InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        private System.ComponentModel.IContainer components;
    }

}

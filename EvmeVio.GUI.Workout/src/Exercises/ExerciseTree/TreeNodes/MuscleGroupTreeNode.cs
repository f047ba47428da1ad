/*
 * A tree node for a muscle group. It shows the group name, up to two coloured value boxes (left
 * and right, each with a unit) and the number of primary exercises among its children. The values
 * come from check modules. Assigning CheckModuleId, for example during XML deserialization, runs
 * SelectValues when a current customer exists. SelectValues asks ModuleBroker for each listed
 * component and keeps the lowest percentage per side, coloured by ScaleRenderer. Adding exercise
 * children updates the counters. User-defined nodes take no height and are not drawn unless
 * UserdefinedVisible is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes
{
	public class MuscleGroupTreeNode : TreeNode
	{
		#region Static
		static readonly Font Font = new Font("Tahoma",10.25f);
		static readonly Color TextColor = Color.Black;
		#endregion

		#region Members
        /// <summary>
        /// A comma-separated list of check-module entries. Each entry is a component name,
        /// optionally followed by ':l' or ':r'. Null means no values.
        /// </summary>
        private string _checkModuleId;
		#endregion

		#region Main

		public MuscleGroupTreeNode()
		{
			// Leaves both values at -1, so no boxes are drawn, and leaves the node closed.
			Close();
		}

		public MuscleGroupTreeNode(string name)
		{
			this._leftValue = -1;
			this.Name = name;
			this.SingleSided = true;
			Close();
		}

		/// <summary>
		/// A single test value is shown as one box. The node ends up open because Open runs after
		/// Close.
		/// </summary>
		public MuscleGroupTreeNode(string name, int testValue)
		{
			this._leftValue = testValue;
			this.Name = name;
			this.SingleSided = true;
			Close();
			Open();
		}
		/// <summary>
		/// Two-sided node: SingleSided keeps its default of false, so Draw shows separate left and
		/// right boxes. A value of -1 on either side hides that box.
		/// </summary>
		public MuscleGroupTreeNode(string name, int left, int right)
		{
			this.Name = name;
			this._leftValue = left;
			this._rightValue = right;
			Close();
			Open();
		}
		#endregion

		#region Xml Serialisable Interface

        [XmlAttribute("name")]
        public string Name { get; set; } = Localization.Common.Muskelgruppe;

        [XmlAttribute("filter")]
        public string Filter { get; set; }

        [XmlAttribute("muscleId")]
        public int MuscleGroupId { get; set; }

        [XmlAttribute("singleSided")]
        public bool SingleSided { get; set; }

	    [XmlAttribute("userdefined")] 
	    public bool Userdefined { get; set; }

        [XmlAttribute("checkModuleId")]
        public string CheckModuleId 
        {
            get { return _checkModuleId; }
            // The id is stored before the customer check, so it is kept even when nothing is
            // computed. With no current customer, the previous values stay. Exceptions thrown by
            // SelectValues are caught, so the setter itself does not throw.
            set
            {
                _checkModuleId = value;
                if (EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer == null)
                    return;
                try
                {
                    SelectValues();
                }
                catch (Exception)
                {
                }
            }
        }

		#endregion
		#region Properties
		/// <summary>
		/// Counts of ExerciseTreeNode children, raised in OnTreeNodeAdded. The selected count is
		/// also rebuilt by ChildrenChanged and set directly by SetSelectedCount.
		/// </summary>
		private int _countPrimary;
		private int _countSecundary;
		private int _countSelected;

		public override Size RequiredSize
		{
			// A user-defined node that is not made visible takes no vertical space, which matches
			// the early return in Draw.
			get { return new Size(400, (Userdefined && !UserdefinedVisible) ? 0 : 50); }
		}

	    public bool UserdefinedVisible { get; set; }

	    [XmlIgnore]
		public override Cursor Cursor
		{
			get
			{
				return Cursors.Hand;
			}
		}

		public void SetSelectedCount(int count)
		{
			_countSelected = count;
		}

		#endregion

		#region Color Support
		/// <summary>
		/// -1 means there is no value to show. SelectValues holds int.MaxValue here only while it
		/// searches for the lowest value.
		/// </summary>
		private int _leftValue = -1;
		private int _rightValue = -1;

		/// <summary>
		/// The unit text printed after each value; it is taken from the last provider that
		/// SelectValues reads.
		/// </summary>
		private string _unit = String.Empty;

		private Color _leftValueColor = Color.Black;
		private Color _rightValueColor = Color.Black;

		#endregion

		#region Drawing
		public override void Draw(System.Drawing.Graphics g, System.Drawing.Rectangle clip, bool over, int count)
		{
            if (Userdefined && !UserdefinedVisible)
                return;

			// The value boxes start 165 pixels right of the node's left edge. For clip.X 0, the
			// left box spans 225 to 265, the right box spans 275 to 315 and the count ends at 390.
			int leftOffset = 20;
			int startX = clip.X + leftOffset + 145;
			int startY = clip.Y;

			Rectangle rectangle = new Rectangle(clip.X, clip.Y, clip.Width, this.RequiredSize.Height - 10);
			if (over)
			{
				using (SolidBrush x = new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.Color25)))
					g.FillRectangle(x, rectangle);
			}
			else
			{
				using (SolidBrush x = new SolidBrush(EvmeVioStyle.Gray_10))
					g.FillRectangle(x, rectangle);
			}

			// Text
            GUITools.DrawText(g, new Rectangle(rectangle.X, rectangle.Y, rectangle.Width - 60, rectangle.Height), ContentAlignment.MiddleLeft, Name, Font, over, TextColor, Color.White);
			
			float f = Font.GetHeight();
			// Centres the text vertically on the 40-pixel boxes; with a font height of 16, s is
			// startY + 12.
			int s = (int)(startY + 20 - f / 2);
			int h = 40;

			// A single-sided node without a left value falls through to the second branch, which
			// can still draw a right value.
			if (SingleSided && _leftValue >= 0)
			{
				Brush b = new SolidBrush(_leftValueColor);
				
				Rectangle r = new Rectangle(startX + 60, startY, 40, h);
				g.FillRectangle(b, r);
				b.Dispose();

				// The label is centred on the box by subtracting half its measured width from the
				// box centre at startX + 80.
				string str = _leftValue.ToString() + " " + _unit;
				SizeF size = g.MeasureString(str, Font);

				// Text
				g.DrawString(str, Font, new SolidBrush(TextColor), startX + 80 - size.Width / 2, s);
			}
			else
			{
				if (_leftValue >= 0)
				{
					Brush b = new SolidBrush(_leftValueColor);

					Rectangle r = new Rectangle(startX + 60, startY, 40, h);
					g.FillRectangle(b, r);
					b.Dispose();

					string str = _leftValue.ToString() + " " + _unit;
					SizeF size = g.MeasureString(str, Font);

					// Text
					g.DrawString(str, Font, new SolidBrush(TextColor), startX + 80 - size.Width / 2, s);
				}
				if (_rightValue >= 0)
				{
					Brush b = new SolidBrush(_rightValueColor);

					Rectangle r = new Rectangle(startX + 110, startY, 40, h);
					g.FillRectangle(b, r);
					b.Dispose();

					string str = _rightValue.ToString() + " " + _unit;
					SizeF size = g.MeasureString(str, Font);

					// Text
					g.DrawString(str, Font, new SolidBrush(TextColor), startX + 130 - size.Width / 2, s);
				}
			}
			//We need to show the count.
			String text = _countPrimary.ToString();
			// Only the primary count is shown. It is right-aligned to end at clip.X + 390 and
			// turns white on hover.
			g.DrawString(text, Font, new SolidBrush(over ? Color.White : TextColor), clip.X + 370 + leftOffset - g.MeasureString(text, Font).Width, s);
		}

		#endregion

		#region Event Handler
		/// <summary>
		/// Only ExerciseTreeNode children are counted. Each one adds to either the primary or the
		/// secondary count, and also to the selected count when it is selected.
		/// </summary>
		protected override void OnTreeNodeAdded(TreeNode node)
		{
			base.OnTreeNodeAdded(node);
			if (node is ExerciseTreeNode)
			{
				if ((node as ExerciseTreeNode).IsPrimaryIndication)
					_countPrimary++;
				else
					_countSecundary++;
				if ((node as ExerciseTreeNode).IsSelected)
					_countSelected++;
			}
		}

		public override void ChildrenChanged()
		{
			base.ChildrenChanged();
			// Recounts the selected children from scratch, ignoring any child that is not an
			// ExerciseTreeNode.
			int count = 0;
			for (int i = 0; i < this.Children.Length; i++)
			{
				ExerciseTreeNode node = this.Children[i] as ExerciseTreeNode;
				if(node != null)
					if (node.IsSelected)
						count++;
			}
			_countSelected = count;
		}

		public override void MouseClick(System.Drawing.Point position, Control parentControl)
		{
			// Any click toggles the node between open and closed, whatever the position.
			if (NodeState == TreeNodeState.Open)
				Close();
			else
				Open();
		}

		 public void Hide()
		 {
			 SetVisible(false);
		 }

		 public void Show()
		 {
			 SetVisible(true);
		 }

        /// <summary>
        /// Each side keeps the lowest percentage found across all listed components. For 'A, B:l',
        /// where A gives left 70 and right 80 and B gives left 60, the node shows left 60 and right
        /// 80, with colours from B and A.
        /// </summary>
        private void SelectValues()
        {
            if (_checkModuleId == null)
            {
                _leftValue = _rightValue = -1;
                return;
            }

            // int.MaxValue stands for 'nothing found yet', so the first valid percentage always
            // replaces it.
            _leftValue = int.MaxValue;
            _rightValue = int.MaxValue;
            string[] index = _checkModuleId.Split(",".ToCharArray());

            if (index.Length == 0)
            {
                _leftValue = _rightValue = -1;
            }

            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
                for (int i = 0; i < index.Length; i++)
                {
                    string[] splitComponents = index[i].Split(":".ToCharArray());
                    // Only the part before the colon names the module. '.data' is appended to it
                    // to form the service key sent to ModuleBroker.
                    string component = splitComponents[0].Trim() + ".data";
                    if (ModuleBroker.Instance.ServiceAvailable(component))
                    {
                        GetModuleData data = ModuleBroker.Instance.GetModuleService(component) as GetModuleData;
                        if (data != null)
                        {
                            // The service is a GetModuleData delegate, called with the current
                            // customer's internal id.
                            var dataProvider = data(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                            if (dataProvider != null)
                            {
                                _unit = dataProvider.Unit;
                                // With no side suffix, both sides are taken. With ':l' or ':r' (in
                                // any case, spaces trimmed), only that side is taken. Any other
                                // suffix is ignored.
                                if (splitComponents.Length == 1)
                                {
                                    if (dataProvider.Left >= 0)
                                    {
                                        SetLeftSideData(dataProvider);
                                    }
                                    if (dataProvider.Right >= 0)
                                    {
                                        SetRightSideData(dataProvider);
                                    }
                                }
                                else if (splitComponents[1].Trim().ToLower() == "l")
                                {
                                    if (dataProvider.Left > 0)
                                    {
                                        SetLeftSideData(dataProvider);
                                    }
                                }
                                else if (splitComponents[1].Trim().ToLower() == "r")
                                {
                                    if (dataProvider.Right >= 0)
                                    {
                                        SetRightSideData(dataProvider);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A side that no provider filled falls back to -1, so Draw hides its box.
            if (_leftValue == int.MaxValue)
            {
                _leftValue = -1;
            }
            if (_rightValue == int.MaxValue)
            {
                _rightValue = -1;
            }
        }

        private void SetRightSideData(IMCPrintDataProvider data)
        {
            // A percentage of -1 means the provider has no right value. Any other value replaces
            // the current one only if it is lower. The colour is the first one ScaleRenderer gives
            // for the raw scale value, not for the percentage.
            int rightPercent = data.GetRightPercentValue();
            if (rightPercent != -1 && rightPercent < _rightValue)
            {
                _rightValue = data.GetRightPercentValue();
                _rightValueColor = new ScaleRenderer(data.ScaleType, data.GetRightScaleValue())
                    .GetValueColor()[0];
            }
        }

        private void SetLeftSideData(IMCPrintDataProvider data)
        {
            // The same rule as SetRightSideData, applied to the left side.
            int leftPercent = data.GetLeftPercentValue();
            if (leftPercent != -1 && leftPercent < _leftValue)
            {
                _leftValue = data.GetLeftPercentValue();
                _leftValueColor = new ScaleRenderer(data.ScaleType, data.GetLeftScaleValue())
                    .GetValueColor()[0];
            }
        }
        #endregion
	}
}

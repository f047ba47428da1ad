/*
 * A read-only list question of fourteen illnesses, each answered in one of three columns whose
 * headers are drawn as labels above the rows. Layout places those labels at the given top and
 * shifts the base row layout below them. When items are processed, the number of rows in selection
 * state 1 is sent to the shared watcher for the current customer before the base class handles the
 * items. All question and answer texts come from the globalization manager under this control's
 * runtime type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.WAIAnamnesis.Questions
{
	public class Krankheiten : YesNoMaybeListQuestion
	{
		private IContainer components;

		private Label _labelColumn3;

		private Label _labelColumn2;

		private Label _labelColumn1;

		/// <summary>
		/// Header texts the base uses as column descriptors when UseColumnHeadlines is true; they
		/// match the label texts set in InitializeComponent.
		/// </summary>
		private readonly string[] _columns = new string[]
		{
			"eigene Diagnose",
			"Diagnose vom Arzt",
			"liegt nicht vor"
		};

		public Krankheiten()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Puts all three header labels at ygesamt, lays out the rows 3 pixels below them, then
		/// adds the label height and 5 more. Example with the 26-pixel labels: ygesamt = 100 gives
		/// labels at 100 to 126 and rows starting at 129; if the base returns 200, this returns 200
		/// + 26 + 5 = 231.
		/// </summary>
		protected override int DoAnswerLayout(int ygesamt)
		{
			int top = this._labelColumn2.Top = (this._labelColumn3.Top = ygesamt);
			this._labelColumn1.Top = top;
			return base.DoAnswerLayout(this._labelColumn1.Bottom + 3) + this._labelColumn1.Height + 5;
		}

		/// <summary>
		/// Fixed to false, so the answer list is the one built in CreateAnswers.
		/// </summary>
		protected override bool Editable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Turns on column headers, which the base takes from ColumnDescriptors.
		/// </summary>
		protected override bool UseColumnHeadlines
		{
			get
			{
				return true;
			}
		}

		public override Type QuestionType
		{
			get
			{
				return typeof(Krankheiten);
			}
		}

		protected override string[] ColumnDescriptors
		{
			get
			{
				return this._columns;
			}
		}

		public override string DisplayName
		{
			get
			{
				return GlobalizationManager.Instance.GetUIString(base.GetType(), "display", new object[0]);
			}
		}

		public override Image DisplayImage
		{
			get
			{
				return Resources.singleselection;
			}
		}

		/// <summary>
		/// An empty array returns at once, so neither the watcher nor the base class sees it.
		/// </summary>
		protected override void ProcessItems(YesNoMaybeListItem[] items)
		{
			if (items.Length == 0)
			{
				return;
			}
			// Counts rows in selection state 1; with 14 items of which 3 are in state 1, the value
			// sent is 3.
			int risk_factor_value = 0;
			foreach (YesNoMaybeListItem yesNoMaybeListItem in items)
			{
				if (yesNoMaybeListItem.SelectionState == 1)
				{
					risk_factor_value++;
				}
			}
			// Skipped when the first answer has no category or while a dongle unplug is in
			// progress; the category is read from the first item only, and the value is keyed by
			// the current customer's internal id.
			if (!string.IsNullOrEmpty(items[0].Answer.Category) && !EvmeVio.Application.EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
			{
				EvmeVio.Modules.Anamnesis.CommonAnamnesis.Module.Watcher.SetRiscFactorData(EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, items[0].Answer.Category, risk_factor_value);
			}
			// Runs after the watcher update, whether or not that update happened.
			base.ProcessItems(items);
		}

		/// <summary>
		/// Localizes both the question text and its description, looked up under the runtime type.
		/// </summary>
		protected override void BeforeSetQuestion(EvmeVio.Modules.Anamnesis.CommonAnamnesis.Question q)
		{
			q.Text = GlobalizationManager.Instance.GetUIString(base.GetType(), "question", new object[0]);
			q.Description = GlobalizationManager.Instance.GetUIString(base.GetType(), "description", new object[0]);
		}

		/// <summary>
		/// Fourteen answers, all in group "krankheiten" with value 1; eleven also carry a localized
		/// "_text" string, while krankheiten10, 13 and 14 have none and pass 30 as the last number
		/// instead of 40, 60 or 80.
		/// </summary>
		protected override void CreateAnswers()
		{
			base.AnswerDefinitions = new ListDefinitions
			{
				Answers = new Answer[]
				{
					new Answer("krankheiten1", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten01", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten01_text", new object[0]), 40),
					new Answer("krankheiten2", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten02", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten02_text", new object[0]), 80),
					new Answer("krankheiten3", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten03", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten03_text", new object[0]), 40),
					new Answer("krankheiten4", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten04", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten04_text", new object[0]), 60),
					new Answer("krankheiten5", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten05", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten05_text", new object[0]), 60),
					new Answer("krankheiten6", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten06", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten06_text", new object[0]), 60),
					new Answer("krankheiten7", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten07", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten07_text", new object[0]), 40),
					new Answer("krankheiten8", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten08", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten08_text", new object[0]), 40),
					new Answer("krankheiten9", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten09", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten09_text", new object[0]), 40),
					new Answer("krankheiten10", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten10", new object[0]), 30),
					new Answer("krankheiten11", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten11", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten11_text", new object[0]), 40),
					new Answer("krankheiten12", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten12", new object[0]), GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten12_text", new object[0]), 40),
					new Answer("krankheiten13", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten13", new object[0]), 30),
					new Answer("krankheiten14", "krankheiten", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "krankheiten14", new object[0]), 30)
				}
			};
		}

		/// <summary>
		/// Releases the designer container only when disposing and only if it was created, then
		/// lets the base dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Labels are anchored top-right at x 380, 456 and 532 with fixed pixel sizes since
		/// auto-scaling is off; each SetChildIndex to 0 brings a label to the front, so
		/// _labelColumn3, moved last, ends up front-most.
		/// </summary>
		private void InitializeComponent()
		{
			this._labelColumn3 = new Label();
			this._labelColumn2 = new Label();
			this._labelColumn1 = new Label();
			base.SuspendLayout();
			this._labelColumn3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._labelColumn3.Location = new Point(532, 73);
			this._labelColumn3.Name = "_labelColumn3";
			this._labelColumn3.Size = new Size(51, 26);
			this._labelColumn3.TabIndex = 14;
			this._labelColumn3.Text = "liegt nicht vor";
			this._labelColumn3.TextAlign = ContentAlignment.BottomCenter;
			this._labelColumn2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._labelColumn2.Location = new Point(456, 73);
			this._labelColumn2.Name = "_labelColumn2";
			this._labelColumn2.Size = new Size(54, 26);
			this._labelColumn2.TabIndex = 13;
			this._labelColumn2.Text = "Diagnose vom Arzt";
			this._labelColumn2.TextAlign = ContentAlignment.BottomCenter;
			this._labelColumn1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._labelColumn1.Location = new Point(380, 73);
			this._labelColumn1.Name = "_labelColumn1";
			this._labelColumn1.Size = new Size(54, 26);
			this._labelColumn1.TabIndex = 12;
			this._labelColumn1.Text = "eigene Diagnose";
			this._labelColumn1.TextAlign = ContentAlignment.BottomCenter;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this._labelColumn3);
			base.Controls.Add(this._labelColumn2);
			base.Controls.Add(this._labelColumn1);
			base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Name = "Krankheiten";
			base.Controls.SetChildIndex(this._labelColumn1, 0);
			base.Controls.SetChildIndex(this._labelColumn2, 0);
			base.Controls.SetChildIndex(this._labelColumn3, 0);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

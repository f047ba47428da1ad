/*
 * A read-only single-choice question with three answers valued 1, 2 and 3 in list order, the
 * reverse of the descending scores used by the other single-choice questions here. The question
 * and answer texts are localized under this control's runtime type, and the base class calls
 * BeforeSetQuestion and CreateAnswers to fill them in.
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
	public class Taetigkeitstyp : SingleSelectionQuestion
	{
		private IContainer components;

		/// <summary>
		/// False keeps the answer list to the three from CreateAnswers.
		/// </summary>
		protected override bool Editable
		{
			get
			{
				return false;
			}
		}

		public override Type QuestionType
		{
			get
			{
				return typeof(Taetigkeitstyp);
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

		public Taetigkeitstyp()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Only the question text is localized; no description is set.
		/// </summary>
		protected override void BeforeSetQuestion(EvmeVio.Modules.Anamnesis.CommonAnamnesis.Question q)
		{
			q.Text = GlobalizationManager.Instance.GetUIString(base.GetType(), "question", new object[0]);
		}

		/// <summary>
		/// Three answers in group "taetigkeit", valued 1 for the first through 3 for the third.
		/// </summary>
		protected override void CreateAnswers()
		{
			base.AnswerDefinitions = new ListDefinitions
			{
				Answers = new Answer[]
				{
					new Answer("taetigkeit1", "taetigkeit", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "taetigkeit01", new object[0])),
					new Answer("taetigkeit2", "taetigkeit", 2L, GlobalizationManager.Instance.GetUIString(base.GetType(), "taetigkeit02", new object[0])),
					new Answer("taetigkeit3", "taetigkeit", 3L, GlobalizationManager.Instance.GetUIString(base.GetType(), "taetigkeit03", new object[0]))
				}
			};
		}

		/// <summary>
		/// Disposes the container when disposing and non-null, then the base.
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
		/// Creates the container released in Dispose and disables auto-scaling.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			base.AutoScaleMode = AutoScaleMode.None;
		}
	}
}

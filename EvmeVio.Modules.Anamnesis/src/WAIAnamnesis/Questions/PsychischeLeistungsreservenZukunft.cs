/*
 * A read-only single-choice question offering five answers scored 4 down to 0 in list order. The
 * question and answer texts are fetched from the globalization manager using this control's
 * runtime type and keys built on "psychischeLeistungsreservenZukunft". The base class runs the
 * flow through BeforeSetQuestion and CreateAnswers, and the designer code only creates an empty
 * component container.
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
	public class PsychischeLeistungsreservenZukunft : SingleSelectionQuestion
	{
		private IContainer components;

		/// <summary>
		/// False keeps the five answers from CreateAnswers as the only choices.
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
				return typeof(PsychischeLeistungsreservenZukunft);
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

		public PsychischeLeistungsreservenZukunft()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Localizes only the question text; no description is set for this question.
		/// </summary>
		protected override void BeforeSetQuestion(EvmeVio.Modules.Anamnesis.CommonAnamnesis.Question q)
		{
			q.Text = GlobalizationManager.Instance.GetUIString(base.GetType(), "question", new object[0]);
		}

		/// <summary>
		/// Five answers in group "psychischeLeistungsreservenZukunft", worth 4, 3, 2, 1 and 0 from
		/// first to last; the third answer, for example, is worth 2.
		/// </summary>
		protected override void CreateAnswers()
		{
			base.AnswerDefinitions = new ListDefinitions
			{
				Answers = new Answer[]
				{
					new Answer("psychischeLeistungsreservenZukunft1", "psychischeLeistungsreservenZukunft", 4L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenZukunft01", new object[0])),
					new Answer("psychischeLeistungsreservenZukunft2", "psychischeLeistungsreservenZukunft", 3L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenZukunft02", new object[0])),
					new Answer("psychischeLeistungsreservenZukunft3", "psychischeLeistungsreservenZukunft", 2L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenZukunft03", new object[0])),
					new Answer("psychischeLeistungsreservenZukunft4", "psychischeLeistungsreservenZukunft", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenZukunft04", new object[0])),
					new Answer("psychischeLeistungsreservenZukunft5", "psychischeLeistungsreservenZukunft", 0L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenZukunft05", new object[0]))
				}
			};
		}

		/// <summary>
		/// Disposes the designer container when disposing and present, then hands on to the base.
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
		/// Builds the container that Dispose releases and turns off auto-scaling.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			base.AutoScaleMode = AutoScaleMode.None;
		}
	}
}

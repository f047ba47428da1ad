/*
 * A read-only single-choice question with five answers scored 4, 3, 2, 1 and 0 in the order they
 * are listed. Texts for the question and answers come from the globalization manager, keyed by
 * this control's runtime type and by "psychischeLeistungsreservenFreude" keys. The base class
 * calls BeforeSetQuestion and CreateAnswers to fill the question in, and the designer sets up
 * nothing but an empty container.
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
	public class PsychischeLeistungsreservenFreude : SingleSelectionQuestion
	{
		private IContainer components;

		/// <summary>
		/// Fixed to false so the list stays as defined in CreateAnswers.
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
				return typeof(PsychischeLeistungsreservenFreude);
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

		public PsychischeLeistungsreservenFreude()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Sets only the localized question text, leaving the description untouched.
		/// </summary>
		protected override void BeforeSetQuestion(EvmeVio.Modules.Anamnesis.CommonAnamnesis.Question q)
		{
			q.Text = GlobalizationManager.Instance.GetUIString(base.GetType(), "question", new object[0]);
		}

		/// <summary>
		/// All five answers belong to group "psychischeLeistungsreservenFreude"; values run from 4
		/// for the first down to 0 for the last, so a higher value means an answer nearer the top.
		/// </summary>
		protected override void CreateAnswers()
		{
			base.AnswerDefinitions = new ListDefinitions
			{
				Answers = new Answer[]
				{
					new Answer("psychischeLeistungsreservenFreude1", "psychischeLeistungsreservenFreude", 4L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenFreude01", new object[0])),
					new Answer("psychischeLeistungsreservenFreude2", "psychischeLeistungsreservenFreude", 3L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenFreude02", new object[0])),
					new Answer("psychischeLeistungsreservenFreude3", "psychischeLeistungsreservenFreude", 2L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenFreude03", new object[0])),
					new Answer("psychischeLeistungsreservenFreude4", "psychischeLeistungsreservenFreude", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenFreude04", new object[0])),
					new Answer("psychischeLeistungsreservenFreude5", "psychischeLeistungsreservenFreude", 0L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenFreude05", new object[0]))
				}
			};
		}

		/// <summary>
		/// Releases the container only when disposing and it exists, then calls the base.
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
		/// Creates the container released in Dispose and disables auto-scaling, so sizes stay in
		/// fixed pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			base.AutoScaleMode = AutoScaleMode.None;
		}
	}
}

/*
 * A read-only single-choice question whose five answers score from 4 down to 0 in the order shown.
 * The question text and each answer label are looked up in the globalization manager under keys
 * named after this question, using the control's runtime type. The base class drives the flow,
 * calling BeforeSetQuestion to fill in the text and CreateAnswers to build the fixed answer list;
 * the designer only creates an empty component container.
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
	public class PsychischeLeistungsreservenAktivitaet : SingleSelectionQuestion
	{
		private IContainer components;

		/// <summary>
		/// Returning false keeps the answer list to the five built in CreateAnswers.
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
				return typeof(PsychischeLeistungsreservenAktivitaet);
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

		public PsychischeLeistungsreservenAktivitaet()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Only the question text is localized here; unlike Krankheiten, no description is set.
		/// </summary>
		protected override void BeforeSetQuestion(EvmeVio.Modules.Anamnesis.CommonAnamnesis.Question q)
		{
			q.Text = GlobalizationManager.Instance.GetUIString(base.GetType(), "question", new object[0]);
		}

		/// <summary>
		/// Answers share the group "psychischeLeistungsreservenAktivitaet"; the first listed gets 4
		/// and each following one a point less, so the fifth is worth 0.
		/// </summary>
		protected override void CreateAnswers()
		{
			base.AnswerDefinitions = new ListDefinitions
			{
				Answers = new Answer[]
				{
					new Answer("psychischeLeistungsreservenAktivitaet1", "psychischeLeistungsreservenAktivitaet", 4L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenAktivitaet01", new object[0])),
					new Answer("psychischeLeistungsreservenAktivitaet2", "psychischeLeistungsreservenAktivitaet", 3L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenAktivitaet02", new object[0])),
					new Answer("psychischeLeistungsreservenAktivitaet3", "psychischeLeistungsreservenAktivitaet", 2L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenAktivitaet03", new object[0])),
					new Answer("psychischeLeistungsreservenAktivitaet4", "psychischeLeistungsreservenAktivitaet", 1L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenAktivitaet04", new object[0])),
					new Answer("psychischeLeistungsreservenAktivitaet5", "psychischeLeistungsreservenAktivitaet", 0L, GlobalizationManager.Instance.GetUIString(base.GetType(), "psychischeLeistungsreservenAktivitaet05", new object[0]))
				}
			};
		}

		/// <summary>
		/// Disposes the container created in InitializeComponent when disposing, then defers to the
		/// base.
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
		/// Creates the component container that Dispose releases and turns off auto-scaling.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			base.AutoScaleMode = AutoScaleMode.None;
		}
	}
}

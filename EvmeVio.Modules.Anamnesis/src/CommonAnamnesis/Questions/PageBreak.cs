/*
 * Represents a page break inside an anamnesis: it hides the standard question elements, shows only
 * a localized title, is not editable, exports an empty content element of type 'PageBreak', and is
 * left out of counting and statistics.
 */
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml;

    using Application.Globalization;
	using Localization;

	/// <summary>
	/// Trennt die Anamnese in zwei Seiten auf
	/// </summary>
	public partial class PageBreak : BaseDisplayControl
	{
		public PageBreak()
		{
			InitializeComponent();

			HideStandardQuestionElements();

			// The designer's placeholder title is replaced by the localized text at construction.
			labelPageBreakTitle.Text = Localization.Application.Anamnesis_PageBreakTitle;
		}


		public override Image DisplayImage
		{
			get { return Properties.Resources.freetext; }
		}


		protected override bool Editable
		{
			get 
			{ 
				return false;
			}
		}

		public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
		{
            XmlElement result = doc.CreateElement("content");
			result.SetAttribute("type", "PageBreak");
            return result;
		}

		public override string DisplayName
		{
			get
			{
				return GlobalizationManager.Instance.GetUIString(GetType(), "pagebreak");
			}
		}

		public override bool IsCounted
		{
			get { return false; }
		}

        public override bool CanBeUsedForStatistics
        {
            get { return false; }
        }
	}
}

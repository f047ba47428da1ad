/*
 * A hint shown among the questions that takes no answer. It supplies a picker image and a
 * localized name, exports an empty content element, and reports itself as unusable for statistics.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using System.Xml;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public class HintQuestion : BaseDisplayControl
    {
		private System.ComponentModel.IContainer components;

        public HintQuestion()
        {
            InitializeComponent();
        }

        public override Image DisplayImage
        {
            get { return Properties.Resources.freetext; }
        }

		public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
		{
			// The element carries only its type attribute, with no answer lines, and nothing is
			// added to images, so a hint exports the same way every time.
			XmlElement node = doc.CreateElement("content");
			node.SetAttribute("type", "SimpleText");
			return node;
		}

        public override string DisplayName
        {
			get { return GlobalizationManager.Instance.GetUIString(GetType(), "hinweis"); }
        }

		public override bool CanBeUsedForStatistics
		{
			get
			{
				return false;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// HintQuestion
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "HintQuestion";
			this.Size = new System.Drawing.Size(624, 102);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The component container is released only on an explicit dispose; the base call runs
			// in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}

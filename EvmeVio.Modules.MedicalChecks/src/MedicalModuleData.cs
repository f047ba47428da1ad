/*
 * Abstract base for a stored check-up result, keeping TestId and the element's state string as
 * database fields. Subclasses supply an activation code and a remark region. The XML export writes
 * only an empty <data> element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.MedicalChecks
{
	public abstract class MedicalModuleData : AbstractModuleData
	{
		/// <summary>
		/// Returns the identifier of this check-up.
		/// </summary>
		[DataField("TestId", false, DataFieldTypes.VarChar, 50)]
		public string TestId;

		/// <summary>
		/// Holds the string produced by a finding element's GetData.
		/// </summary>
		[DataField("TestData", false, DataFieldTypes.Text)]
		public string Data;

		public abstract int GetActivationCode();

		public abstract RemarkRegion GetRemarkRegion();

		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
		{
			return doc.CreateElement("data");
		}
	}
}

/*
 * Carries one subject's gender, training level, power per kilogram, neutral heart rate, weight and
 * age, and writes them as a PWCData XML element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using log4net;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using EvmeVio.Application.Database;
using System.Security.Permissions;

namespace EvmeVio.Application.Interfaces.PWCi {
	[XmlRoot("PWCData")]
	public class PWCResultToBeEvaluated {
		/// <summary>
		/// Built once and shared by all instances, so serializing does not rebuild the type mapping
		/// each time.
		/// </summary>
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(PWCResultToBeEvaluated));

		[XmlElement("gender")]
		public Enums.GenderType Gender;

		public void ToXml(StreamWriter stufentestFileWriter) {
			// Writes to the caller's writer and leaves it open; the caller owns flushing and
			// closing it.
			Serializer.Serialize(stufentestFileWriter, this);
		}

		[XmlElement("powerPerKG")]
		public Double PowerPerKG = -1;

		[XmlElement("trainlevel")]
		public Enums.Trainlevels Trainlevels = Enums.Trainlevels.Undefined;

		[XmlElement("neutralHeartRate")]
		public Double NeutralHeartRate = -1;

		[XmlElement("weight")]
		public Double Weight = -1;

		[XmlElement("age")]
		public int Age = -1;
	}
}

/*
 * Defines the XML shape of the training-goal configuration and loads it. FromFile deserializes a
 * trainingsziele root into an array of goals. Each goal carries an id, a name, an editable flag,
 * options, attachments and a text field. A single XmlSerializer is shared by all loads.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
	[XmlRoot("trainingsziele")]
	public class TrainingszieleConfiguration
	{
		private static XmlSerializer _xs = new XmlSerializer(typeof(TrainingszieleConfiguration));

		[XmlElement("trainingsziel")]
		public TrainingszielConfig[] Trainingsziele = new TrainingszielConfig[0];

		/// <summary>
		/// The file is opened read-only and closed once deserialization ends. A missing file or
		/// malformed XML throws.
		/// </summary>
		public static TrainingszieleConfiguration FromFile(string file)
		{
			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				return _xs.Deserialize(fs) as TrainingszieleConfiguration;
			}
		}
	}

	public class TrainingszielConfig
	{
		[XmlAttribute("editable")]
		public bool Editable;

		[XmlAttribute("id")]
		public string Id;

		[XmlAttribute("name")]
		public string Name;

		/// <summary>
		/// Returns the name, so a goal shows its name wherever it is converted to a string.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		[XmlElement("attachment")]
		public Attachments[] Attachments = new Attachments[0];

		[XmlElement("option")]
		public Options[] Options = new Options[0];

		[XmlElement("textfield")]
		public TextFieldConfig TextField = new TextFieldConfig();
	}

	/// <summary>
	/// Settings of a goal's extra text field. Without a textfield element the initial values stay:
	/// hidden, width 100, x 250 and empty text. Visible decides whether the module's summary text
	/// appends the extra text and unit.
	/// </summary>
	public class TextFieldConfig
	{
		[XmlAttribute("unit")]
		public string Unit;

		[XmlAttribute("visible")]
		public bool Visible;

		[XmlText]
		public string Text = "";

		[XmlAttribute("width")]
		public int Width = 100;

		[XmlAttribute("x")]
		public int X = 250;
	}

	public class Options
	{
		[XmlAttribute("id")]
		public string Id = string.Empty;

		[XmlAttribute("name")]
		public string Name = string.Empty;
	}

	public class Attachments
	{
		[XmlAttribute("document")]
		public string Document;

		[XmlAttribute("provider")]
		public string Provider;

		[XmlAttribute("name")]
		public string Name = string.Empty;

		[XmlText]
		public string Description = string.Empty;
	}
}

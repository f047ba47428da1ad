/*
 * Carries the tutorial attributes from the common section; the source path keeps its
 * $APPLICATION_PATH and $LANGUAGE tokens as written.
 */
using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Configuration
{
	public class TutorialConfiguration
	{
		[XmlAttribute("buttonVisible")]
		public Boolean ButtonVisible;

		[XmlAttribute("tutorialQuality")]
		public TutorialQualityLevels TutorialQuality;

		[XmlAttribute("tutorialSource")]
		public TutorialSources TutorialSource;

		[XmlAttribute("tutorialSourcePath")]
		public String TutorialSourcePath = "$APPLICATION_PATH\\tutorial\\$LANGUAGE";
	}
}

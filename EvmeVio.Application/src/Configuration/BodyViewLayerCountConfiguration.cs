/*
 * Maps an XML element whose layerType attribute keys a layer count given as element text, default
 * 3.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Configuration
{
	public class BodyViewLayerCountConfiguration
	{
		[XmlAttribute("layerType")]
		public String LayerType;

		[XmlText()]
		public Int32 Layer = 3;
	}
}

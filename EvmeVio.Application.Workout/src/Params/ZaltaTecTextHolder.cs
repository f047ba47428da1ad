/*
 * Wraps a ZaltaTecResult so it can be printed: it localizes the result's enum values into text,
 * renders a small text image, and serializes itself to XML alongside a set of images. Most XML
 * members are computed from the wrapped result by their getters and have empty setters.
 * Deserialization therefore restores only the ZaltaTecResult element, which FromXml then copies
 * into this instance. ToXml fills an image dictionary under fixed keys that equal the string
 * attributes written to the XML, so the printed document can refer to the images by those names.
 */
using System;
using System.Drawing;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.ZaltaTec;

namespace EvmeVio.Application.Workout.Params
{
	/// <summary>
	/// Serialized under the root element "ZaltaTec"; the static serializer below reads and writes
	/// this type, so renaming attributes changes the printed XML schema.
	/// </summary>
	[System.Xml.Serialization.XmlRoot( "ZaltaTec" )]
	public class ZaltaTecTextHolder : TextHolder, IXmlConvertable
	{
		/// <summary>
		/// XmlSerializer needs the parameterless constructor; the second constructor fills the
		/// entry from a set id and value.
		/// </summary>
		public class XmlSerializerValues 
		{
			#region XmlSerializer Methods
			public XmlSerializerValues()
			{
			}

			public XmlSerializerValues( string setId, double value )
			{
				// Unlike the training-split entry, the name is looked up in the UI dictionary
				// under "sets." + setId.
				SetName = Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                            Globalization.DictionaryType.UI,
				                                                                            "sets." + setId ) ;
				// Colors and icon are filled only when an application instance exists; otherwise
				// they stay null, while Value and SetId are still set.
				if (EvmeVioApplication.Instance != null) 
				{
					WorkoutSetConfiguration set = WorkoutManager.Instance.GetSetConfiguration(setId);
					// Drops the "#" and the alpha digits for print, so "#FF3366CC" gives
					// "#3366CC", while DrawingColor keeps the full ARGB string.
					PrintingColor = "#" + set.Color.Substring(3);
					DrawingColor = set.Color;
					IconId = set.IconId.ToString();
				}
				Value = value;
				SetId = setId;
			}
			#endregion
			#region Properties
			[System.Xml.Serialization.XmlAttribute( "setId" ), ]
			public string SetId;
			
			[System.Xml.Serialization.XmlAttribute( "setName" ), ]
			public string SetName;

			[System.Xml.Serialization.XmlAttribute( "iconId" ), ]
			public string IconId;

			[System.Xml.Serialization.XmlAttribute( "drawingColor" ), ]
			public string DrawingColor;
			
			[System.Xml.Serialization.XmlAttribute( "printColor" ), ]
			public string PrintingColor;
			
			[System.Xml.Serialization.XmlText(), ]
			public double Value;
			#endregion
		}

		#region Private
		/// <summary>
		/// Created once per type and shared by ToXml and FromXml.
		/// </summary>
		private static System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(ZaltaTecTextHolder));
		private bool _enabled = false;
		private XmlSerializerValues[] _parameters = new XmlSerializerValues[0];
		/// <summary>
		/// Starts as an empty result, so a holder built with the parameterless constructor renders
		/// and serializes default enum values. The other constructor and the ZaltaTecResult setter
		/// can replace it, including with null, in which case RenderDiagram returns null.
		/// </summary>
		private ZaltaTecResult _zaltaTecResult = new ZaltaTecResult();
		#endregion
		#region	 Variables
		[System.Xml.Serialization.XmlIgnore(), ]
		private string _text;
		#endregion
		#region Construction
		public ZaltaTecTextHolder() 
		{
		}

		public ZaltaTecTextHolder(ZaltaTecResult result) 
		{
			_zaltaTecResult = result;
		}
		#endregion
		#region Properties
		/// <summary>
		/// The setter ignores its value, so after deserialization this reflects ZaltaTecResult,
		/// not the attribute read from the XML.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute( "metaType" )]
		public string MetaType { get { return _zaltaTecResult.MetaType.ToString(); } set {} }
		
		/// <summary>
		/// These four id properties return constant names equal to their XML attribute names, and
		/// ToXml uses the same strings as keys in the image dictionary; their setters discard
		/// input.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute( "zaltaTecLogo" )]
		public string ZaltaTecLogoId { get { return "zaltaTecLogo"; } set {} }
		
		[System.Xml.Serialization.XmlAttribute( "zaltaTecRatioBar" )]
		public string ZaltaTecRatioBarId { get { return "zaltaTecRatioBar"; } set {} }
		
		[System.Xml.Serialization.XmlAttribute( "zaltaTecTypeIcon" )]
		public string ZaltaTecTypeIcon { get { return "zaltaTecTypeIcon"; } set {} }
		
		[System.Xml.Serialization.XmlAttribute( "zaltaTecsportsTypeIcon" )]
		public string ZaltaTecsportsTypeIcon { get { return "zaltaTecsportsTypeIcon"; } set {} }
		
		/// <summary>
		/// The only XML property whose setter stores its value, so it is what survives
		/// deserialization and what FromXml copies.
		/// </summary>
		[System.Xml.Serialization.XmlElement( "ZaltaTecResult" )]
		public ZaltaTecResult ZaltaTecResult  {get { return _zaltaTecResult; } set { _zaltaTecResult = value; }}

		/// <summary>
		/// Localized at serialization time; the empty setter discards the text on load, so only
		/// ZaltaTecResult survives a round trip.
		/// </summary>
		[System.Xml.Serialization.XmlElement( "sportsType" ), ]
		public string SportsType 
		{ 
			get
			{
				return Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                    Globalization.DictionaryType.UI,
				                                                                    "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsTypeDescription." + _zaltaTecResult.RecommendedSportsType.ToString());
			} 
			set{}
		}

		[System.Xml.Serialization.XmlElement( "sportsIntensity" ), ]
		public string SportsIntensity
		{ 
			get
			{
				// The key ends in the intensity enum name, under the same ListElement prefix as
				// the sports type texts.
				return Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                    Globalization.DictionaryType.UI,
				                                                                    "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsIntensity." + _zaltaTecResult.SportsIntensity.ToString());
			} 
			set{}
		}

		[System.Xml.Serialization.XmlElement( "sportsTypeDetail" ), ]
		public string SportsTypeDetail 
		{ 
			get
			{
				// Appends the ratio type name after the sports type name with a dot, giving a key
				// one level below the one SportsType reads.
				return Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                    Globalization.DictionaryType.UI,
				                                                                    "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsTypeDescription." + _zaltaTecResult.RecommendedSportsType.ToString() + "." + _zaltaTecResult.RatioType.ToString());
			} 
			set{}
		}

		[System.Xml.Serialization.XmlIgnore(), ]
		public override string Text 
		{
			get
			{
				// Joins four localized labels with ", " in the order meta type, sports type,
				// intensity, ratio type; the text is not serialized and its setter ignores input.
				return 		Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                           Globalization.DictionaryType.UI,
				                                                                           "Exercises.ExerciseList.ListElements.ZaltaTecListElement.metaType." + _zaltaTecResult.MetaType.ToString()) + ", " +
				Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                           Globalization.DictionaryType.UI,
				                                                                           "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsType." + _zaltaTecResult.RecommendedSportsType.ToString()) + ", " +
				Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                               Globalization.DictionaryType.UI,
				                                                               "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsIntensity." + _zaltaTecResult.SportsIntensity.ToString()) + ", " +
				Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                               Globalization.DictionaryType.UI,
				                                                               "Exercises.ExerciseList.ListElements.ZaltaTecListElement.ratioType." + _zaltaTecResult.RatioType.ToString());
			}
			set
			{
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Both overloads return the number as text only when it is positive, so 0 or a negative
		/// value prints as an empty string; the double overload formats with the current culture.
		/// </summary>
		private string PrintString( int value )
		{
			if ( value > 0 )
				return value.ToString();
			return "";
		}
		private string PrintString( double value )
		{
			if ( value > 0 )
				return value.ToString();
			return "";
		}
		public Image RenderDiagram( int width, int height )
		{
			return RenderDiagram( width, height, 1.0f );
		}
		/// <summary>
		/// Returns null only when the wrapped result is null; otherwise the caller receives a new
		/// bitmap of the requested size and is responsible for it.
		/// </summary>
		public Image RenderDiagram( int width, int height, float pensize )
		{
			Image ret = null;
			if (_zaltaTecResult != null) 
			{
				ret = CreateView(width, height, pensize);
			}
			return ret;
		}

		public string ToXml(System.Collections.Generic.Dictionary<string, Image> images) 
		{
			// Dictionary.Add throws when a key already exists, and these four keys are fixed
			// strings, so a dictionary can take this holder's images only once. A null dictionary
			// goes straight to serialization.
			if (images != null) 
			{
				images.Add(ZaltaTecTypeIcon, ZaltaTecResult.MetaTypeIcon(_zaltaTecResult.MetaType));
				images.Add(ZaltaTecsportsTypeIcon, ZaltaTecResult.SportsTypeIcon(_zaltaTecResult.RecommendedSportsType));
				images.Add(ZaltaTecLogoId, ZaltaTecResult.ZaltaTecLogo());
				images.Add(ZaltaTecRatioBarId, ZaltaTecResult.RatioBar(_zaltaTecResult.RecommendedSportsType, _zaltaTecResult.RatioType));
			}
			using (System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				_serializer.Serialize(writer, this);
				return writer.ToString();
			}
		}

		public void FromXml( string xml )
		{
			using (System.IO.StringReader reader = new System.IO.StringReader(xml))
			{
				// A document that does not deserialize to this type yields null from the as cast
				// and leaves this instance unchanged. Otherwise only the result is taken over,
				// because every other member is rebuilt from it by its getter.
				ZaltaTecTextHolder currentObject = _serializer.Deserialize(reader) as ZaltaTecTextHolder;
				if ( currentObject != null)
				{
					this._zaltaTecResult = currentObject.ZaltaTecResult;
				}
			} 
		}

		public System.Type GetDataType()
		{
			return typeof( ZaltaTecTextHolder );
		}

		#endregion

		#region Private methods
		private Bitmap CreateView( int width, int height, float pensize )
		{
			// The Bitmap constructor throws for a zero or negative width or height; apart from the
			// text drawn below, the image stays blank.
			Bitmap bitmap = new Bitmap( width, height );
			Graphics graphicsObject = Graphics.FromImage( bitmap );

			if ( _zaltaTecResult != null) 
			{
				// Four lines are stacked one font height apart starting at (10,10), each showing
				// an enum name followed by ": ". With a font height of 14, for example, they sit
				// at y 10, 24, 38 and 52.
				Font font = new Font( "Tahoma", 8.25f );
				int fontSize = (font.Height);
				SolidBrush brush = new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText));
				
				PlaceText( ref graphicsObject, font, brush, 10, 10, _zaltaTecResult.MetaType.ToString() + ": "); 
				PlaceText( ref graphicsObject, font, brush, 10, 10 + fontSize, _zaltaTecResult.RecommendedSportsType.ToString() + ": "); 
				PlaceText( ref graphicsObject, font, brush, 10, 10 + 2*fontSize, _zaltaTecResult.RatioType.ToString() + ": "); 
				PlaceText( ref graphicsObject, font, brush, 10, 10 + 3*fontSize, _zaltaTecResult.SportsIntensity.ToString() + ": "); 
				// Brush and font are created on each call, so they are disposed here once all four
				// lines are drawn.
				brush.Dispose();
				font.Dispose();

			}
			return bitmap;
		}

		/// <summary>
		/// Draws the text with its layout origin at (xPos, yPos) on the bitmap's graphics.
		/// </summary>
		private void PlaceText( ref Graphics graphicsObject, Font font, Brush brush,
		                       int xPos, int yPos, string text)
		{
			graphicsObject.DrawString(text, font, brush, xPos,yPos);
		}


		#endregion
	}
}

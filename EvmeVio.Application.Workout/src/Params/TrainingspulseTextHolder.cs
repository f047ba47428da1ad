/*
 * Exposes a heart-rate zone set (PulsgrenzenSet) in two ways: as XML for printing, and as a small
 * text bitmap. Most public properties are read-only views that read the held set on every access
 * and turn its numbers into display strings; their empty setters let XmlSerializer accept them.
 * ToXml and FromXml share one static serializer. On load, FromXml keeps only the nested set and
 * rebuilds everything else from it. RenderDiagram draws a four-row zone table when a set is
 * present and returns null otherwise.
 */
using System;
using System.Drawing;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Endurance.Pulsgrenzen;

namespace EvmeVio.Application.Workout.Params
{
	/// <summary>
	/// Serialized under the root element "Trainingspulse"; nested zone values are written both
	/// inside "pulsgrenzen" and as the flattened, pre-formatted elements below.
	/// </summary>
	[System.Xml.Serialization.XmlRoot( "Trainingspulse" )]
	public class TrainingspulseTextHolder : TextHolder, IXmlConvertable
	{
		/// <summary>
		/// One value tied to a workout set: id, localized name, icon and colours go out as XML
		/// attributes, and the number becomes the element's text.
		/// </summary>
		public class XmlSerializerValues 
		{
			/// <summary>
			/// XmlSerializer needs this parameterless constructor to create instances while
			/// reading, and it leaves every field at its default.
			/// </summary>
			public XmlSerializerValues()
			{
			}

			public XmlSerializerValues( string setId, double value )
			{
				// The display name comes from the "workout" UI dictionary under the key "sets."
				// plus the id, so the dictionary must already be available when this runs.
				SetName = Globalization.GlobalizationManager.Instance.GetString("workout",
				                                                                            Globalization.DictionaryType.UI,
				                                                                            "sets." + setId ) ;
				// Without an application instance, the colour and icon lookup is skipped and those
				// three fields stay null.
				if (EvmeVioApplication.Instance != null) 
				{
					WorkoutSetConfiguration set = WorkoutManager.Instance.GetSetConfiguration(setId);
					// Cuts off the first three characters of the stored colour and puts "#" in
					// front, e.g. "#80112233" becomes "#112233" for the print colour.
					PrintingColor = "#" + set.Color.Substring(3);
					DrawingColor = set.Color;
					IconId = set.IconId.ToString();
				}
				Value = value;
				SetId = setId;
			}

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
		}

		#region XmlSerializer Methods
		/// <summary>
		/// Used by the deserializer. Pulsgrenzen stays null until the setter or FromXml assigns it,
		/// and the flattened getters below read it directly.
		/// </summary>
		public TrainingspulseTextHolder() 
		{
		}

		/// <summary>
		/// Keeps the given set by reference, so later changes to it show up in the XML and the
		/// diagram.
		/// </summary>
		public TrainingspulseTextHolder( PulsgrenzenSet pulsgrenzen ) 
		{
			this.Pulsgrenzen = pulsgrenzen;
		}
		#endregion

		#region Private
		/// <summary>
		/// Built once for the type and shared by every instance's ToXml and FromXml; it covers all
		/// public read/write members of this class.
		/// </summary>
		private static System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(TrainingspulseTextHolder));
		private bool _enabled = false;
		private XmlSerializerValues[] _parameters = new XmlSerializerValues[0];
		private PulsgrenzenSet _pulsgrenzen;

		#endregion
	
		#region Variables
		[System.Xml.Serialization.XmlIgnore(), ]
		private string _text;
		#endregion
		#region Properties
		[System.Xml.Serialization.XmlIgnore(), ]
		public override string Text 
		{
			get
			{
				// The text is always the localized "trainingspulse" label of
				// PulsgrenzenSummaryController, and assigned values are discarded.
				return Globalization.GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "trainingspulse");
			}
			set
			{
			}
		}

		[System.Xml.Serialization.XmlElement( "pulsgrenzen" ), ]
		public PulsgrenzenSet Pulsgrenzen { set { _pulsgrenzen = value; } get { return _pulsgrenzen; } }

		[System.Xml.Serialization.XmlElement( "recomName" ), ]
		public string RecomName { get { return Pulsgrenzen.RecomName; } set{} }

		/// <summary>
		/// "Run" elements come from the first pulse series and "Bike" elements from the second
		/// series.
		/// </summary>
		[System.Xml.Serialization.XmlElement( "recomUpperRun" ), ]
		public string RecomUpperRun { get { return PrintString(Pulsgrenzen.RecomUpperPuls); } set{} }
	
		[System.Xml.Serialization.XmlElement( "recomLowerRun" ), ]
		public string RecomLowerRun { get { return PrintString(Pulsgrenzen.RecomLowerPuls); } set{} }

		[System.Xml.Serialization.XmlElement( "recomUpperBike" ), ]
		public string RecomUpperBiken { get { return PrintString(Pulsgrenzen.RecomUpperPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "recomLowerBike" ), ]
		public string RecomLowerBike { get { return PrintString(Pulsgrenzen.RecomLowerPuls2); } set{} }

		/// <summary>
		/// Lak bounds use the set's own Lak fields instead of either pulse series, with the same
		/// blank-if-not-positive formatting.
		/// </summary>
		[System.Xml.Serialization.XmlElement( "recomUpperLak" ), ]
		public string RecomUpperLak { get { return PrintString(Pulsgrenzen.RecomUpperLak); } set{} }

		[System.Xml.Serialization.XmlElement( "recomLowerLak" ), ]
		public string RecomLowerLak { get { return PrintString(Pulsgrenzen.RecomLowerLak); } set{} }

		[System.Xml.Serialization.XmlElement( "GA1Name" ), ]
		public string GA1Name { get { return Pulsgrenzen.GA1Name; } set{} }

		[System.Xml.Serialization.XmlElement( "GA1UpperRun" ), ]
		public string GA1UpperRun { get { return PrintString(Pulsgrenzen.GA1UpperPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA1LowerRun" ), ]
		public string GA1LowerRun { get { return PrintString(Pulsgrenzen.GA1LowerPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA1UpperBike" ), ]
		public string GA1UpperBiken { get { return PrintString(Pulsgrenzen.GA1UpperPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA1LowerBike" ), ]
		public string GA1LowerBike { get { return PrintString(Pulsgrenzen.GA1LowerPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA1UpperLak" ), ]
		public string GA1UpperLak { get { return PrintString(Pulsgrenzen.GA1LakU); } set{} }

		[System.Xml.Serialization.XmlElement( "GA1LowerLak" ), ]
		public string GA1LowerLak { get { return PrintString(Pulsgrenzen.GA1LakL); } set{} }

		[System.Xml.Serialization.XmlElement( "GA2Name" ), ]
		public string GA2Name { get { return Pulsgrenzen.GA2Name; } set{} }

		[System.Xml.Serialization.XmlElement( "GA2UpperRun" ), ]
		public string GA2UpperRun { get { return PrintString(Pulsgrenzen.GA2UpperPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA2LowerRun" ), ]
		public string GA2LowerRun { get { return PrintString(Pulsgrenzen.GA2LowerPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA2UpperBike" ), ]
		public string GA2UpperBiken { get { return PrintString(Pulsgrenzen.GA2UpperPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA2LowerBike" ), ]
		public string GA2LowerBike { get { return PrintString(Pulsgrenzen.GA2LowerPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA2UpperLak" ), ]
		public string GA2UpperLak { get { return PrintString(Pulsgrenzen.GA2LakU); } set{} }

		[System.Xml.Serialization.XmlElement( "GA2LowerLak" ), ]
		public string GA2LowerLak { get { return PrintString(Pulsgrenzen.GA2LakL); } set{} }

		[System.Xml.Serialization.XmlElement( "GA3Name" ), ]
		public string GA3Name { get { return Pulsgrenzen.GA3Name; } set{} }

		[System.Xml.Serialization.XmlElement( "GA3UpperRun" ), ]
		public string GA3UpperRun { get { return PrintString(Pulsgrenzen.GA3UpperPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA3LowerRun" ), ]
		public string GA3LowerRun { get { return PrintString(Pulsgrenzen.GA3LowerPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA3UpperBike" ), ]
		public string GA3UpperBiken { get { return PrintString(Pulsgrenzen.GA3UpperPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA3LowerBike" ), ]
		public string GA3LowerBike { get { return PrintString(Pulsgrenzen.GA3LowerPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA3UpperLak" ), ]
		public string GA3UpperLak { get { return PrintString(Pulsgrenzen.GA3LakU); } set{} }

		[System.Xml.Serialization.XmlElement( "GA3LowerLak" ), ]
		public string GA3LowerLak { get { return PrintString(Pulsgrenzen.GA3LakL); } set{} }

		[System.Xml.Serialization.XmlElement( "GA4Name" ), ]
		public string GA4Name { get { return Pulsgrenzen.GA4Name; } set{} }

		[System.Xml.Serialization.XmlElement( "GA4UpperRun" ), ]
		public string GA4UpperRun { get { return PrintString(Pulsgrenzen.GA4UpperPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA4LowerRun" ), ]
		public string GA4LowerRun { get { return PrintString(Pulsgrenzen.GA4LowerPuls1); } set{} }

		[System.Xml.Serialization.XmlElement( "GA4UpperBike" ), ]
		public string GA4UpperBiken { get { return PrintString(Pulsgrenzen.GA4UpperPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA4LowerBike" ), ]
		public string GA4LowerBike { get { return PrintString(Pulsgrenzen.GA4LowerPuls2); } set{} }

		[System.Xml.Serialization.XmlElement( "GA4UpperLak" ), ]
		public string GA4UpperLak { get { return PrintString(Pulsgrenzen.GA4LakU); } set{} }

		[System.Xml.Serialization.XmlElement( "GA4LowerLak" ), ]
		public string GA4LowerLak { get { return PrintString(Pulsgrenzen.GA4LakL); } set{} }

		[System.Xml.Serialization.XmlElement( "maxPuls" ), ]
		public string MaxPuls 
		{ 
			get
			{
				// A positive medical maximum pulse takes precedence over the computed maximum
				// pulse.
				if ( Pulsgrenzen.medicalMaxPulse > 0 ) 
				{
					return PrintString(Pulsgrenzen.medicalMaxPulse);
				}
				else
				{
					return PrintString(Pulsgrenzen.MaxPulse);
				}
			} 
			set{} 
		}

		[System.Xml.Serialization.XmlElement( "maxPulsText" ), ]
		public string MaxPulsText 
		{ 
			get
			{
				// Label priority: a cardiologist-set value first, then a medical maximum pulse,
				// then the plain maximum pulse; this must match the choice made in MaxPuls.
				if ( Pulsgrenzen.medicalFromFacharzt )
				{
					return Globalization.GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "maxPulseCardiologist");
				}
				else
				{
					if ( Pulsgrenzen.medicalMaxPulse > 0 ) 
					{
						return Globalization.GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "medicalMaxPulse");
					}
					else
					{
						return Globalization.GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "maximalpuls");
					}
				}
			} 
			set{} 
		}

		/// <summary>
		/// Both values print empty when they are zero or negative, so the output shows a blank cell
		/// instead of "0".
		/// </summary>
		[System.Xml.Serialization.XmlElement( "maxFett1" ), ]
		public string MaxFett1 { get{ return PrintString(Pulsgrenzen.MaxFettverbrennung1); } set{} }

		[System.Xml.Serialization.XmlElement( "maxFett2" ), ]
		public string MaxFett2 { get{ return PrintString(Pulsgrenzen.MaxFettverbrennung2); } set{} }

		#endregion
		#region Methods
		/// <summary>
		/// Non-positive values turn into an empty string, e.g. 145 gives "145" and 0 or -1 give "".
		/// </summary>
		private string PrintString( int value )
		{
			if ( value > 0 )
				return value.ToString();
			return "";
		}
		/// <summary>
		/// double.ToString() follows the current culture, so 72.5 can print as "72,5" under a
		/// culture that uses a decimal comma.
		/// </summary>
		private string PrintString( double value )
		{
			if ( value > 0 )
				return value.ToString();
			return "";
		}
		/// <summary>
		/// Shorthand overload that passes a pen size of 1.0.
		/// </summary>
		public Image RenderDiagram( int width, int height )
		{
			return RenderDiagram( width, height, 1.0f );
		}
		/// <summary>
		/// Returns null when no set is held. Otherwise the caller gets a new bitmap it must
		/// dispose.
		/// </summary>
		public Image RenderDiagram( int width, int height, float pensize )
		{
			Image ret = null;
			if (_pulsgrenzen != null) 
			{
				ret = CreatePulseTable(width, height, pensize);
			}
			return ret;
		}

		/// <summary>
		/// The images dictionary is not filled here; this holder only contributes XML.
		/// </summary>
		public string ToXml(System.Collections.Generic.Dictionary<string, Image> images) 
		{
			if (images != null) 
			{
				foreach (XmlSerializerValues value in _parameters) 
				{
				}
			}
			// Serializes this object, so each getter above runs once and its current value goes
			// into the output string.
			using (System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				_serializer.Serialize(writer, this);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Only the PulsgrenzenSet is taken from the parsed XML; the flattened elements are
		/// recomputed from it and their read values are discarded.
		/// </summary>
		public void FromXml( string xml )
		{
			using (System.IO.StringReader reader = new System.IO.StringReader(xml))
			{
				// The "as" cast yields null if the parsed object is not of this type, and the
				// current set is then kept.
				TrainingspulseTextHolder currentObject = _serializer.Deserialize(reader) as TrainingspulseTextHolder;
				if ( currentObject != null)
				{
					// Takes over the freshly parsed set by reference, replacing whatever was held
					// before.
					this._pulsgrenzen = currentObject.Pulsgrenzen;
				}
			} 
		}
		/// <summary>
		/// Returns the concrete type so callers can tell which holder produced the XML.
		/// </summary>
		public System.Type GetDataType()
		{
			return typeof( TrainingspulseTextHolder );
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Draws name and lower-upper range for the four zones using the first pulse series only;
		/// labels at x=10, ranges at x=100, one font height apart.
		/// </summary>
		private Bitmap CreatePulseTable( int width, int height, float pensize )
		{
			// The bitmap is always as large as requested, and the text covers only its upper-left
			// corner.
			Bitmap bitmap = new Bitmap( width, height );
			Graphics graphicsObject = Graphics.FromImage( bitmap );

			if ( _pulsgrenzen != null) 
			{
				Font font = new Font( "Tahoma", 8.25f );
				// Row spacing equals the font's line height, e.g. with a height of 14 pixels the
				// rows start at y = 10, 24, 38 and 52.
				int fontSize = (font.Height);
				SolidBrush brush = new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText));
				
				PlaceText( ref graphicsObject, font, brush, 10, 10, _pulsgrenzen.GA1Name + ": "); 
				// Unlike the XML properties, values are printed raw here, so a zero bound shows as
				// "0".
				PlaceText( ref graphicsObject, font, brush, 100, 10, _pulsgrenzen.GA1LowerPuls1.ToString() + " - " + _pulsgrenzen.GA1UpperPuls1.ToString()); 
				PlaceText( ref graphicsObject, font, brush, 10, 10 + fontSize, _pulsgrenzen.GA2Name + ": "); 
				PlaceText( ref graphicsObject, font, brush, 100, 10 + fontSize, _pulsgrenzen.GA2LowerPuls1.ToString() + " - " + _pulsgrenzen.GA2UpperPuls1.ToString()); 
				PlaceText( ref graphicsObject, font, brush, 10, 10 + 2*fontSize, _pulsgrenzen.GA3Name + ": "); 
				PlaceText( ref graphicsObject, font, brush, 100, 10 + 2*fontSize, _pulsgrenzen.GA3LowerPuls1.ToString() + " - " + _pulsgrenzen.GA3UpperPuls1.ToString()); 
				PlaceText( ref graphicsObject, font, brush, 10, 10 + 3*fontSize, _pulsgrenzen.GA4Name + ": "); 
				PlaceText( ref graphicsObject, font, brush, 100, 10 + 3*fontSize, _pulsgrenzen.GA4LowerPuls1.ToString() + " - " + _pulsgrenzen.GA4UpperPuls1.ToString()); 
				// Brush and font are released once all rows are drawn; the bitmap is returned
				// undisposed for the caller.
				brush.Dispose();
				font.Dispose();

			}
			return bitmap;
		}

		/// <summary>
		/// Draws the string with its top-left corner at the given pixel position, using the shared
		/// font and brush.
		/// </summary>
		private void PlaceText( ref Graphics graphicsObject, Font font, Brush brush,
		                       int xPos, int yPos, string text)
		{
			graphicsObject.DrawString(text, font, brush, xPos,yPos);
		}


		#endregion
	}
}

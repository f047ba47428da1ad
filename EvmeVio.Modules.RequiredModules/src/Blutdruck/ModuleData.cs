/*
 * Stores one blood pressure reading per check as a database record and feeds it into reports. It
 * imports a reading from XML that nests it in a Vitalfunktionen module. It renders the reading as
 * an XML data item with a scale image and an optional configured warning. It also supplies report
 * parameters, averages and the keyword for high blood pressure. Every score comes from
 * BlutdruckCalculator.GetBlutdruckValue, so the configured scale entries decide the image, the
 * warning and the keyword.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using static EvmeVio.GUI.Controls.BodyView.Warning;

namespace EvmeVio.Modules.RequiredModules.Blutdruck
{	
	[DataTable( "Blutdruck" )]
	public class ModuleData : AbstractReportModuleData
	{
		/// <summary>
		/// Immutable systole/diastole pair, used as the report parameter payload and as the result
		/// of CreateAverage.
		/// </summary>
		public class ReportData
		{
			private readonly double _diastole;
			private readonly double _systole;

			internal ReportData( double s, double d )
			{
				_systole = s;
				_diastole = d;
			}

			public double Systole
			{
				get
				{
					return _systole;
				}
			}

			public double Diastole
			{
				get
				{
					return _diastole;
				}
			}

			public override string ToString()
			{
				return Systole.ToString()+" / "+Diastole.ToString();
			}
		}

		[DataField( "Diastole", true, DataFieldTypes.Double )]
		public double Diastole = 0;

		[DataField( "Systole", true, DataFieldTypes.Double )]
		public double Systole = 0;

		protected override AbstractModuleData[] ImportOldEvmeVioData( IModule module, Customer customer, Check check, XmlNode data )
		{
			// Without this module node, null is returned and nothing is imported.
			XmlNode node = data.SelectSingleNode( "module[@id='Vitalfunktionen']" );
			if( node != null )
			{
				ModuleData wrappedData = new ModuleData();
				wrappedData.CheckId = check.Internal.CheckID;
				wrappedData.InternalId = ApplicationHelperTools.CreateId();

				XmlNode systolNode = node.SelectSingleNode( "data/ModuleData/Systole/text()" );
				if( systolNode != null && systolNode.Value != null && systolNode.Value != string.Empty )
				{
					// double.Parse uses the current culture and throws on text it can't read.
					// Absent or empty values leave the field at 0.
					wrappedData.Systole = double.Parse( systolNode.Value );
				}
				XmlNode diastolNode = node.SelectSingleNode( "data/ModuleData/Diastole/text()" );
				if( diastolNode != null && diastolNode.Value != null && diastolNode.Value != string.Empty )
				{
					wrappedData.Diastole = double.Parse( diastolNode.Value );
				}

				return new AbstractModuleData[] { wrappedData };
			}

			return null;
		}

		protected override XmlNode AbstractContentAsXmlNode( IModule module, XmlDocument doc, Dictionary<string, Image> images )
		{
			// The key includes DBId so each record's image gets its own entry; Dictionary.Add
			// throws on a key already present.
			string imageId = "blutdruck.image." + this.DBId.ToString();

			XmlElement e = doc.CreateElement( "dataitem" );
			e.SetAttribute( "systole", this.Systole.ToString() );
			e.SetAttribute( "diastole", this.Diastole.ToString() );
			e.SetAttribute( "scaleId", imageId );

			int bv = BlutdruckCalculator.GetBlutdruckValue( this.Systole, this.Diastole );
			if( bv > -1 )
			{
				ScaleRenderer r = new ScaleRenderer( ScaleType.DarkgreenGreenYellowOrangeRedDarkRed, bv );
				Image image = new Bitmap( 900, 60 );
				Graphics g = Graphics.FromImage( image );
				g.Clear( Color.White );
				// The scale is drawn into the top-left third of the 900x60 bitmap in each
				// dimension, i.e. 300x20.
				Rectangle rect = new Rectangle( 0, 0, image.Width / 3, image.Height / 3 );
				RectangleF labelRect = r.RenderScale( g, rect, true, 255, 3 );
				r.RenderValue( g, labelRect, 255, 3 );
				g.Dispose();
				images.Add( imageId, image );
			}

			//check if a warning is catched
			Configuration moduleConfig = Module.Configuration;
			if( moduleConfig != null && moduleConfig.ScaleValues != null )
			{
				foreach( ScaleValueConfiguration config in moduleConfig.ScaleValues )
				{
					// The first scale entry whose Value equals the computed level decides the
					// warning. If that entry has level None or empty text, the loop ends with no
					// warning attributes.
					if( config.Value != bv )
					{
						continue;
					}

					if( config.WarningLevel == WarningLevel.None )
					{
						break;
					}

					//warning detected
					if( config.Warning == null || !( config.Warning != string.Empty ) )
					{
						break;
					}

					// These attributes are written before the image lookup, so a level without a
					// matching image still carries its warning text.
					e.SetAttribute( "warningLevel", config.WarningLevel.ToString() );
					e.SetAttribute( "warning", config.Warning );

					string imageFile = "";
					Image img = null;

					switch( config.WarningLevel )
					{
						case WarningLevel.High:
							imageFile = "warning.high";
							img = GUITools.GetImageById( "WarningLevelHigh", false );
							break;
						case WarningLevel.Normal:
							imageFile = "warning.normal";
							img = GUITools.GetImageById( "WarningLevelNormal", false );
							break;
						case WarningLevel.VeryHigh:
							imageFile = "warning.veryhigh";
							img = GUITools.GetImageById( "WarningLevelVeryHigh", false );
							break;
						default:
							break;
					}

					if( imageFile == "" || img == null )
					{
						break;
					}

					// Warning images are keyed by level and shared between items, so each is added
					// only once.
					if( !images.ContainsKey( imageFile ) )
					{
						images.Add( imageFile, img );
					}

					e.SetAttribute( "warningImage", imageFile );
					break;
				}
			}

			return e;
		}

		public override IReportParameter ToReportParameter( string providerId, Customer customer, Check relatedCheck )
		{
			if( relatedCheck == null || relatedCheck.IsDeleted )
			{
				return null;
			}

			// -1 marks a missing value, and such readings produce no report parameter.
			if( this.Systole == -1 || this.Diastole == -1 )
			{
				return null;
			}

			return new ReportParameter( InternalId, relatedCheck.CheckDate, typeof( ReportData ), new ReportData( Systole, Diastole ), BlutdruckCalculator.GetBlutdruckValue( Systole, Diastole ) );
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer( ScaleType.DarkgreenGreenYellowOrangeRedDarkRed );
		}

		public override object CreateAverage( IReportParameter[] parameter )
		{
			// An empty input returns the integer 0, not a ReportData.
			if( parameter.Length == 0 )
			{
				return 0;
			}

			double systemittel = 0, diamittel = 0;
			foreach( ReportData p in (
										 from param in parameter
										 select ( ReportData )param.Parameter
									 ) )
			{
				systemittel += p.Systole;
				diamittel += p.Diastole;
			}

			// Math.Round rounds midpoints to even: systoles 120 and 125 average 122.5 and give
			// 122. Every Parameter must be a ReportData, or the cast above throws.
			return new ReportData( Math.Round( systemittel / parameter.Length, 0 ), Math.Round( diamittel / parameter.Length, 0 ) );
		}

		public override string[] GetKeywordsToRemove( IModule module )
		{
			// Levels below 4 remove the keyword, including -1 for an unscored reading.
			// GetKeywordsToSet adds it from level 4 up, so the two never both apply.
			if( BlutdruckCalculator.GetBlutdruckValue( this.Systole, this.Diastole ) < 4 )
			{
				return new string[] { "Bluthochdruck" };
			}
			return new string[] { };
		}

		public override string[] GetKeywordsToSet( IModule module )
		{
			if( BlutdruckCalculator.GetBlutdruckValue( this.Systole, this.Diastole ) >= 4 )
			{
				return new string[] { "Bluthochdruck" };
			}
			return new string[] { };
		}
	}
}

/*
 * Defines the sit-and-reach module and its stored measurement. The module reads a SARConfig from
 * XML and passes it to its UI. ModuleData keeps the raw value and its scale index, turns them into
 * report parameters and averages, and writes an XML data item with a rendered scale image. The
 * SARValue default of -100 yields no report parameter and no scale image.
 */
using System.Linq;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using System.Xml;
using System;
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.OptionalModules.SitAndReach
{
    public class Module : AbstractStatisticsModule
    {
        private readonly ModuleUI _ui;

        private SARConfig _config;

        public Module()
        {
            _ui = new ModuleUI();
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers( IModuleBroker broker )
        {
        }

        public override void RegisterToWatchers( IModuleBroker broker )
        {
        }

        protected override void Configure( XmlNode config )
        {
            // The UI receives its validation settings only through this call.
            _config = SARConfig.FromXml( config );

            if ( _ui != null )
                _ui.Configure( _config );
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        public override long ActivationCode
        {
            get
            {
                return 8482;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }
    }

    [DataTable("SitAndReach")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("SARValue", false, DataFieldTypes.Double)]
        public double SARValue = -100;

        [DataField( "SARScaleValue", false, DataFieldTypes.Integer )]
        public int SarScaleValue = -1;

        public override IReportParameter ToReportParameter( string providerId, Customer customer, Check relatedCheck )
        {
            // A missing or deleted check and the -100 default both yield null instead of a
            // parameter.
            if( relatedCheck == null || relatedCheck.IsDeleted ) return null;
            
            if( SARValue == -100 )
            {
                return null;
            }

            return new ReportParameter( InternalId, relatedCheck.CheckDate, SARValue.GetType(), SARValue, SarScaleValue );
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer( ScaleType.DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen );
        }

        public override object CreateAverage( IReportParameter[] parameter )
        {
            // With no parameters the result is the number 0, not a text.
            if( parameter.Length == 0 ) return 0;

            // The averaged index is truncated before lookup. For example, indexes 5 and 4 average
            // 4.5, which is cast to 4 (gut), while values 20 and 7.5 average 13.75, so the result
            // joins gut and 13.75.
            double average = parameter.Sum( param => param.ScaleIndex ) / (double)parameter.Length;

            double meanValue = Math.Round( parameter.Sum( param => (double) param.Parameter ) / (double) parameter.Length, 2 );
            
            return SARLogic.ScaleIndexToText( (int)average ) + ", " + meanValue;
        }

        protected override XmlNode AbstractContentAsXmlNode( IModule module, XmlDocument doc, Dictionary<string, Image> images )
        {
            XmlElement node = doc.CreateElement("dataitem");

            node.SetAttribute( "beurteilung", SARLogic.SAREvaluation(SARValue) );
            node.SetAttribute( "value", SARValue.ToString() );
            // Only values above -100 get a scale image. Its key combines a fixed prefix with DBId,
            // and images.Add throws if that key is already in the dictionary.
            if (SARValue > -100)
            {
                string keyword = "SAR.image." + DBId;
                node.SetAttribute( "scale", keyword );
                ScaleRenderer scaleStructureControl = new ScaleRenderer( ScaleType.DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen , SARLogic.SARScaleValue( SARValue ) );
                Image   scaleImage = new Bitmap( 900, 60 );
                Graphics ig = Graphics.FromImage( scaleImage );
                ig.Clear( Color.White );
                // The scale is drawn into a 300 by 20 rectangle, one third of each side of the 900
                // by 60 bitmap, at its top-left corner.
                Rectangle usageRectangle = new Rectangle( 0, 0, scaleImage.Width / 3, scaleImage.Height / 3 );
                RectangleF renderedboundsForScale = scaleStructureControl.RenderScale( ig,usageRectangle,true, 0xFF,3);
                scaleStructureControl.RenderValue(ig, renderedboundsForScale, 0xFF, 3);
                ig.Dispose();
                images.Add( keyword, scaleImage );
            }


            return node;
        }
    }
}

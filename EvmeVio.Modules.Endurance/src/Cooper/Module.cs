/*
 * Plugs the Cooper test into the application as a statistics module and defines its stored record.
 * Module declares a dependency on Koerperdaten, subscribes its UI to that data, and loads the XML
 * configuration into a static field shared by every instance and the internal Configuration
 * accessor. ModuleData persists Strecke, the Sauerstoffaufnahme values, Gewicht and
 * Leistungsindex. For reports it draws the class as a coloured scale image and builds report
 * parameters by recomputing the class through CooperCalclulator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Database;
using System.Reflection;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using System.Drawing;

using EvmeVio.GUI.Style;

namespace EvmeVio.Modules.Endurance.Cooper
{
    public class Module : AbstractStatisticsModule
    {
        private ModuleUI _ui;
        /// <summary>
        /// Static, so the last Configure call on any instance wins; it is null until Configure has
        /// run.
        /// </summary>
        private static Configuration _config;


        public Module()
        {
			// Built once here so CreateUserInterface and the Koerperdaten watcher registration
			// both use the same UI instance.
			_ui = new ModuleUI( this );
		}


        internal static Configuration Configuration
        {
            get { return Module._config; }
        }


		protected override List<ModuleDependency> CreateDependencies()
		{
			return new List<ModuleDependency>( new ModuleDependency[]
			{
				new ModuleDependency( "Koerperdaten", 2d )
			} );
		}


		protected override void RegisterWatchers( IModuleBroker broker )
        {

        }

		public override void RegisterToWatchers(IModuleBroker broker)
		{
			// RegisterWatchers is empty; this override is where the UI's SetKoerperdaten handler
			// is handed to the broker for the Koerperdaten default watcher.
			broker.RegisterToDataWatcher( "Koerperdaten", "default", new DataChangedEventHandler( _ui.SetKoerperdaten ) );
		}


		protected override void Configure(XmlNode config)
		{
			_config = Cooper.Configuration.FromXml( config );
		}

		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

        public override long ActivationCode
        {
            get { return 8480L; }
        }

        public override bool Required
        {
            get { return false; }
        }
    }




    [DataTable("Cooper")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("Strecke", true, EvmeVio.Application.Database.DataFieldTypes.Double)]
        public double Strecke = -1;

        [DataField("Sauerstoffaufnahme", true, EvmeVio.Application.Database.DataFieldTypes.Double)]
        public double Sauerstoffaufnahme = -1;

        [DataField("SauerstoffaufnahmeGesamt", true, EvmeVio.Application.Database.DataFieldTypes.Double)]
        public double SauerstoffaufnahmeGesamt = -1;

        [DataField("Gewicht", true, EvmeVio.Application.Database.DataFieldTypes.Double)]
        public double Gewicht = -1;

        [DataField("Leistungsindex", false, EvmeVio.Application.Database.DataFieldTypes.Integer)]
        public int Leistungsindex = -1;

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
		{
	        string scaleId = "cooper.image." + this.DBId.ToString();

			XmlElement itemE = doc.CreateElement( "dataitem" );
			itemE.SetAttribute( "scaleId", scaleId );
			
			itemE.SetAttribute( "strecke", this.Strecke.ToString() );
			itemE.SetAttribute( "sauerstoff", this.Sauerstoffaufnahme.ToString() );
			itemE.SetAttribute( "sauerstoffGesamt", this.SauerstoffaufnahmeGesamt.ToString() );
			itemE.SetAttribute( "leistungsindex", this.Leistungsindex.ToString() );

			// Flips the stored class for the scale: class 1 becomes 5 and class 6 becomes 0, while
			// -1 stays -1 and no image is drawn.
			int val = this.Leistungsindex == -1 ? -1 : 6 - this.Leistungsindex;

			if( val > -1 )
			{
				ScaleRenderer renderer = new EvmeVio.GUI.Controls.ScaleRenderer( ScaleType.DarkredRedOrangeYellowGreenDarkgreen, val );

                Image img = new Bitmap(900, 60);
                Graphics g = System.Drawing.Graphics.FromImage(img);
                g.Clear(Color.White);

                // The scale is drawn into the top-left 300 by 20 pixel area of the 900 by 60 white
                // bitmap.
                Rectangle scalePos = new Rectangle(0, 0, img.Width / 3, img.Height / 3);

                RectangleF pos = renderer.RenderScale(g, scalePos, true, 255, 3);
			    renderer.RenderValue(g, pos, 255,3);
				
				g.Dispose();

				// Dictionary.Add throws if scaleId is already present, so each DBId can add its
				// image only once per dictionary.
				images.Add( scaleId, img );
			}


			return itemE;
		}

		public override EvmeVio.Application.Statistics.IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer, EvmeVio.Application.DataObjects.Check relatedCheck)
		{
			if( relatedCheck == null || relatedCheck.IsDeleted )
			{
				return null;
			}

			// The class handed on is recomputed from Strecke, customer.GetAge() and Gender rather
			// than read from the stored Leistungsindex, which only decides whether a parameter is
			// built at all.
			if (this.Leistungsindex == -1)
			{
				return null;
			}

			return new ReportParameter(
				this.InternalId,
				relatedCheck.CheckDate,
				this.Strecke.GetType(),
				this.Strecke,
				CooperCalclulator.GetIndex( this.Strecke, customer.GetAge(), customer.Gender )
			);
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer( ScaleType.DarkredRedOrangeYellowGreenDarkgreen );
		}

		public override object CreateAverage(IReportParameter[] parameter)
		{
			if (parameter.Length == 0)
				return 0;
			// Each Parameter is unboxed as a double, summed, divided by the count and rounded to
			// two places; an empty array returns the integer 0 instead.
			return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length,2);
		}

    }
}

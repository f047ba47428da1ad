using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    /// <summary>
    /// Diagramm-Control für Kompositionsergebnisse
    /// </summary>
    public partial class BodyComponentsDiagram : Control
    {
        /// <summary>
        /// May be null; null is passed to the renderer as is.
        /// </summary>
        private BodyCompositionData _data;

        public BodyComponentsDiagram()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ergebnisse der Zusammensetzungsanalyse
        /// </summary>
        internal BodyCompositionData Data
        {
            get { return _data; }
            set
            {
                _data = value;
                Invalidate(); // Diagramm neu zeichnen
            }
        }
        /// <summary>
        /// Eigentliches Zeichnen des Diagramms
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Colours are passed in a fixed order that the renderer relies on; the first two are
            // background and text colours.
            DiagramRenderer.DrawDiagram(pe.Graphics,
                                        new Rectangle(0, 0, this.Width, this.Height),
                                        _data,
                                        this.BackColor,
                                        Color.Black,
                                        Color.FromArgb(192, 0, 0),
                                        Color.FromArgb(0, 192, 0),
                                        Color.YellowGreen,
                                        Color.Green,
                                        Color.FromArgb(0, 100, 250),
                                        Color.FromArgb(0, 0, 192));
        }
    }

    /// <summary>
    /// Informationen zur Bioelektrischen Impedanz-Analyse (Ergebnisse)
    /// </summary>
    public class BodyCompositionData
    {
        /// <summary>
        /// Sender, der die Werte geliefert hat
        /// </summary>
        public string SenderID { get { return _senderID; } }

        /// <summary>
        /// Senderkennung für das Mess-interface
        /// </summary>
        string _senderID = "";

        /// <summary>
        /// Welche Werte wurden eingelesen?
        /// </summary>
        public BodyCompositionInputType DataInputType { get; internal set; }

        /// <summary>
        /// Körpergewicht in kg
        /// </summary>
        public double Weight { get; internal set; }


        /// <summary>
        /// Fat Mass (Fettmasse) in % vom Gewicht
        /// </summary>
        public double FM_Percent { get; internal set; }

        /// <summary>
        /// Fat Mass (Fettmasse) in kg
        /// </summary>
        public double FM_Kg { get; internal set; }

        /// <summary>
        /// Fat Free Mass (Fettfreie Masse) in % vom Gewicht
        /// </summary>
        public double FFM_Percent { get; internal set; }

        /// <summary>
        /// Fat Free Mass (Fettfreie Masse) in kg
        /// </summary>
        public double FFM_Kg { get; internal set; }

        /// <summary>
        /// Total Body Water (Gesamtkörperwasser) in % vom Gewicht
        /// </summary>
        public double TBW_Percent { get; internal set; }
        /// <summary>
        /// Total Body Water (Gesamtkörperwasser) in kg
        /// </summary>
        public double TBW_Kg { get; internal set; }

        /// <summary>
        /// Body Cell Mass (Zellmasse)
        /// </summary>
        public double BCM_Percent { get; internal set; }
        /// <summary>
        /// Body Cell Mass (Zellmasse)
        /// </summary>
        public double BCM_Kg { get;  internal set; }

        /// <summary>
        /// Extracellular Mass (Zellvolumen) in % vom Gewicht
        /// </summary>
        public double ECM_Percent { get; internal set; }

        /// <summary>
        /// Extracellular Mass (Zellvolumen) in kg
        /// </summary>
        public double ECM_Kg { get; internal set; }

        /// <summary>
        /// IntraCellular Water (Intrazellulärwasser) in % vom Gewicht
        /// </summary>
        public double ICW_Percent { get; internal set; }

        /// <summary>
        /// IntraCellular Water (Intrazellulärwasser) in kg
        /// </summary>
        public double ICW_Kg { get; internal set; }

        /// <summary>
        /// ExtraCellular Water (Extrazellulärwasser) in % vom Gewicht
        /// </summary>
        public double ECW_Percent { get; internal set; }

        /// <summary>
        /// ExtraCellular Water (Extrazellulärwasser) in kg
        /// </summary>
        public double ECW_Kg { get; internal set; }

        /// <summary>
        /// Quotient Interstitium/Intrazellulärraum
        /// </summary>
        public double ICWECWIndex { get; internal set; }
        /// <summary>
        /// Quotient Zellvolumen/Masse
        /// </summary>
        public double BCMECMIndex { get; internal set; }
        /// <summary>
        /// All values start at -1 (invalid) before the sender id is stored.
        /// </summary>
        internal BodyCompositionData(string senderID)
        {
            ResetData();
            _senderID = senderID;
        }

        /// <summary>
        /// Fills the percent values from kilograms, keeping -1 markers; e.g. FM_Kg 20 with weight
        /// 80 gives FM_Percent 25.00. A weight of 0 gives infinity or NaN.
        /// </summary>
        internal void KgToPercent(double weight)
        {
            FM_Percent = FM_Kg == -1 ? -1 : KgToPercent(weight, FM_Kg);
            FFM_Percent = FFM_Kg == -1 ? -1 : KgToPercent(weight, FFM_Kg);
            TBW_Percent = TBW_Kg == -1 ? -1 : KgToPercent(weight, TBW_Kg);
            BCM_Percent = BCM_Kg == -1 ? -1 : KgToPercent(weight, BCM_Kg);
            ECM_Percent = ECM_Kg == -1 ? -1 : KgToPercent(weight, ECM_Kg);
            ICW_Percent = ICW_Kg == -1 ? -1 : KgToPercent(weight, ICW_Kg);
            ECW_Percent = ECW_Kg == -1 ? -1 : KgToPercent(weight, ECW_Kg);
        }

        private static double KgToPercent(double weight, double val)
        {
            // Rounded to two decimals; the result is not clamped to 0..100.
            return System.Math.Round(100 * val / weight, 2);
        }

        /// <summary>
        /// Reverse of KgToPercent; e.g. 25 % of 80 kg gives 20.00 kg. Only an exact -1 counts as
        /// the invalid marker.
        /// </summary>
        internal void PercentToKg(double weight)
        {
            FM_Kg = FM_Percent == -1 ? -1 : PercentToKg(weight, FM_Percent);
            FFM_Kg = FFM_Percent == -1 ? -1 : PercentToKg(weight, FFM_Percent);
            TBW_Kg = TBW_Percent == -1 ? -1 : PercentToKg(weight, TBW_Percent);
            BCM_Kg = BCM_Percent == -1 ? -1 : PercentToKg(weight, BCM_Percent);
            ECM_Kg = ECM_Percent == -1 ? -1 : PercentToKg(weight, ECM_Percent);
            ICW_Kg = ICW_Percent == -1 ? -1 : PercentToKg(weight, ICW_Percent);
            ECW_Kg = ECW_Percent == -1 ? -1 : PercentToKg(weight, ECW_Percent);
        }

        private static double PercentToKg(double weight, double val)
        {
            return System.Math.Round(weight * val / 100, 2);
        }

        /// <summary>
        /// Alle Ergebnisse zurücksetzen (auf -1, &lt;0 = ungültig)
        /// </summary>
        internal void ResetData()
        {
            // Weight, the indices and DataInputType are not reset here.
            FM_Percent = FM_Kg = -1;
            FFM_Percent = FFM_Kg = -1;
            TBW_Percent = TBW_Kg = -1;
            BCM_Percent = BCM_Kg = -1;
            ECM_Percent = ECM_Kg = -1;
            ICW_Percent = ICW_Kg = -1;
            ECW_Percent = ECW_Kg = -1;
        }
    }
}

/*
 * Builds one skinfold site row: a name label, three masked text boxes for repeat readings, and a
 * unit label after each box. Average is the mean of the boxes that hold text, so blank boxes are
 * left out rather than counted as zero.
 */
#region
#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI
{
    public partial class MeasuringPoint : System.Windows.Forms.UserControl
    {
        public MeasuringPoint()
        {
            InitializeComponent();
        }

        public string MeasuringPointName
        {
            get { return _labelPoint.Text; }
            set { _labelPoint.Text = value; }
        }

        public string Unit
        {
            get { return _labelUnit1.Text; }
            // Setting the unit updates all three labels, while the getter reads only the first.
            set { _labelUnit1.Text = _labelUnit2.Text = _labelUnit3.Text = value; }
        }

        public double Average
        {
            get
            {
                int sum = 0, count = 0;
                if (_textMeasuring1.Text != string.Empty)
                {
                    sum += int.Parse(_textMeasuring1.Text);
                    count++;
                }
                if (_textMeasuring2.Text != string.Empty)
                {
                    sum += int.Parse(_textMeasuring2.Text);
                    count++;
                }
                if (_textMeasuring3.Text != string.Empty)
                {
                    sum += int.Parse(_textMeasuring3.Text);
                    count++;
                }
                // With no readings, 0 is returned instead of the NaN that 0/0 would give.
                if (count == 0)
                {
                    return 0;
                }else
                {
                    // Casting before dividing keeps the fraction: readings 12 and 13 give 12.5,
                    // not 12.
                    return (double) sum/count;
                }
            }
        }
    }
}

/*
 * Turns two rows of ten radio buttons into the integer properties Level and Duration. Each getter
 * walks its row in order and maps the first checked button to a number, or returns -1 if none is
 * checked. Each setter assigns every button in its row, so at most one ends up checked. The
 * constructor must build the controls before either property is used.
 */
using System.Windows.Forms;

namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    public partial class InterfaceProperties : UserControl
    {
        public InterfaceProperties()
        {
            // Creates the buttons that both properties read. The fifth button in each row starts
            // checked, so Level and Duration both read 5 until changed.
            InitializeComponent();
        }

        /// <summary>
        /// Returns or sets the level number.
        /// </summary>
        public int Level
        {
            // Level is simply the 1-based position of the checked button. The result is -1 when no
            // button is checked.
            get
            {
                if (_rbLevel1.Checked)
                    return 1;
                if (_rbLevel2.Checked)
                    return 2;
                if (_rbLevel3.Checked)
                    return 3;
                if (_rbLevel4.Checked)
                    return 4;
                if (_rbLevel5.Checked)
                    return 5;
                if (_rbLevel6.Checked)
                    return 6;
                if (_rbLevel7.Checked)
                    return 7;
                if (_rbLevel8.Checked)
                    return 8;
                if (_rbLevel9.Checked)
                    return 9;
                if (_rbLevel10.Checked)
                    return 10;
                return -1;
            }
            set
            {
                // Setting 7 checks only the seventh button and clears the rest. A value outside
                // 1–10, such as 0, clears all of them, and the getter then returns -1.
                _rbLevel1.Checked = (value == 1);
                _rbLevel2.Checked = (value == 2);
                _rbLevel3.Checked = (value == 3);
                _rbLevel4.Checked = (value == 4);
                _rbLevel5.Checked = (value == 5);
                _rbLevel6.Checked = (value == 6);
                _rbLevel7.Checked = (value == 7);
                _rbLevel8.Checked = (value == 8);
                _rbLevel9.Checked = (value == 9);
                _rbLevel10.Checked = (value == 10);
            }
        }
        
        /// <summary>
        /// Returns or sets time in minutes.
        /// </summary>
        public int Duration
        {
            // Button positions and minutes differ here. Buttons six to ten give 10, 15, 20, 30 and
            // 60, so the seventh button yields 15.
            get
            {
                if (_rbDuration1.Checked)
                    return 1;
                if (_rbDuration2.Checked)
                    return 2;
                if (_rbDuration3.Checked)
                    return 3;
                if (_rbDuration4.Checked)
                    return 4;
                if (_rbDuration5.Checked)
                    return 5;
                if (_rbDuration6.Checked)
                    return 10;
                if (_rbDuration7.Checked)
                    return 15;
                if (_rbDuration8.Checked)
                    return 20;
                if (_rbDuration9.Checked)
                    return 30;
                if (_rbDuration10.Checked)
                    return 60;
                return -1;
            }
            set
            {
                // Only the listed minute values match a button. Setting 6, for example, clears
                // every button, so the getter returns -1.
                _rbDuration1.Checked = (value == 1);
                _rbDuration2.Checked = (value == 2);
                _rbDuration3.Checked = (value == 3);
                _rbDuration4.Checked = (value == 4);
                _rbDuration5.Checked = (value == 5);
                _rbDuration6.Checked = (value == 10);
                _rbDuration7.Checked = (value == 15);
                _rbDuration8.Checked = (value == 20);
                _rbDuration9.Checked = (value == 30);
                _rbDuration10.Checked = (value == 60);
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

using JW_Common;
using JW_Language;

namespace JW_Data.MachineData
{
    /// <summary>
    /// Description of IOI353 measurement data.
    /// </summary>
    public sealed class uIOI353 : uData
    {
        #region Variable for measurement data file of BMA 353
        /// <summary>
        /// Widths rise in the order MIN &lt; LOW &lt; STD &lt; TOP &lt; TOTAL, and the start point
        /// sits just under MIN; keep that order when retuning.
        /// </summary>
        private const float csngGRAPH_TOTAL_WIDTH = 118F;			// Total width of control data image
        private const float csngGRAPH_TOP_WIDTH = 82F;				// Over width of control data image
        private const float csngGRAPH_STD_WIDTH = 71.75F;			// Standard width of control data image
        private const float csngGRAPH_LOW_WIDTH = 60.5F;			// Under width of control data image
        private const float csngGRAPH_MIN_WIDTH = 30.3F;			// Lowest width of control data image
        private const float csngGRAPH_START_POINT = 29.3F;			// Start point of the bar graph
        /// <summary>
        /// The WHR and VFA graph uses its own scale of 30 to 115, so its marks do not line up with
        /// the main graph.
        /// </summary>
        private const float csngGRAPH_WHR_VFA_TOTAL_WIDTH = 115F;	// WHR and VFA graph - Total width of control data image
        private const float csngGRAPH_WHR_VFA_TOP_WIDTH = 76.5F;	// WHR and VFA graph - Over width of control data image
        private const float csngGRAPH_WHR_VFA_STD_WIDTH = 62.3F;	// WHR and VFA graph - Standard width of control data image
        private const float csngGRAPH_WHR_VFA_LOW_WIDTH = 48F;		// WHR and VFA graph - Under width of control data image
        private const float csngGRAPH_WHR_VFA_MIN_WIDTH = 30F;		// WHR and VFA graph - Lowest width of control data image
        private const float csngGRAPH_WHR_VFA_START_POINT = 29F;	// WHR and VFA graph - Start point of the bar graph
        /// <summary>
        /// Target control marks are 5 apart from 107 to 117, and the graph starts at 97, one below
        /// MIN.
        /// </summary>
        private const float csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH = 127F;	// Target Control Agreement graph 측정값의 그래프 최대 Width 값
        private const float csngGRAPH_CONTROL_TARGET_TOP_WIDTH = 117F;		// Target Control Agreement graph 측정값의 그래프 과도 Width 값
        private const float csngGRAPH_CONTROL_TARGET_STD_WIDTH = 112F;		// Target Control Agreement graph 측정값의 그래프 표준 Width 값
        private const float csngGRAPH_CONTROL_TARGET_LOW_WIDTH = 107F;		// Target Control Agreement graph 측정값의 그래프 부족 Width 값
        private const float csngGRAPH_CONTROL_TARGET_MIN_WIDTH = 98F;		// Target Control Agreement graph 측정값의 그래프 최소 Width 값
        private const float csngGRAPH_CONTROL_TARGET_START_POINT = 97F;		// Target Control Agreement graph 측정값의 그래프 시작 위치 Width 값
        /// <summary>
        /// The member file is 224 x 24.
        /// </summary>
        private const int nMemberFileWidth = 224;					// Width of member data file
        private const int nMemberFileHeight = 24;					// Height of member data file
        /// <summary>
        /// Equals 296 x 96 pixels at one bit each: 28416 bits / 8 = 3552 bytes, so the three logo
        /// values must change together.
        /// </summary>
        private const int nLogoFileSize = 3552;						// Bitmap data size of log file
        private const int nLogoFileWidth = 296;						// Bitmap image width of log file
        private const int nLogoFileHeight = 96;						// Bitmap image height of log file
        #endregion
        #region Variable for print
        /// <summary>
        /// Marks a set point when the logo bitmap is stored at one bit per pixel.
        /// </summary>
        private const byte byteOnePixelValue = 1;					// Bitmap one point value in file
        /// <summary>
        /// Color and black-and-white printers take separate templates, and the preview uses a JPEG.
        /// </summary>
        private const string sPrintColorPage = "IOI353.wmf";		// Print data image file of color printer
        private const string sPrintBlackPage = "IOI353 BLACK.wmf";		// Print data image file of B/W printer
        private const string sPrintPreviewPage = "IOI353.jpg";		// Print preview image file name
        #endregion
        /// <summary>
        /// Public constructor of IOI353 class 
        /// </summary>
        public uIOI353()
        {
        }
        /// <summary>
        /// Public constructor of IOI353 class
        /// </summary>
        /// <param name="m_TempCOM">uCOM class object for machine COM port handling</param>
        public uIOI353(uCOM m_TempCOM, uLANG m_TempLang)
        {
            // The device name is set on the COM object before Init receives it, so it is already
            // in place while Init runs.
            m_TempCOM.SetGSSYSMachineName("IOI 353");
            Init(m_TempCOM, m_TempLang);
        }

    }
}

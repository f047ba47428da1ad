/*
 * Adapts the shared uData base to one measuring device: it supplies graph geometry, renders the
 * printed result sheet, reformats several measured values and builds and reads the serial command
 * frames. The base class pulls the three graph width records through the GetGRAPH_* overrides.
 * GetPrintInterfaceData draws text, bars, marks and checkboxes onto a background image at fixed
 * page coordinates, reading every value through GetInterData. The control-target helpers chain
 * together: GetControlTarget and GetControlPeriod both call GetBodyFatControl or GetSLMControl.
 * Most value methods return an empty string when bPBF3ProLess is set, and the printout skips the
 * matching sections, so that flag decides how much of the sheet is filled. On the serial side,
 * each GetSCMD_ method wraps a letter command in fuGetCheckSendData, and Receive_Data_Analyze
 * moves m_COM.gn_SerialStatus, which the wider communication code shares, according to the second
 * byte of each reply.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using JW_Common;
using JW_Language;

namespace JW_Data.MachineData
{
    /// <summary>
    /// Sealed subclass of uData. Only the two-argument constructor calls Init with the shared uCOM
    /// and uLANG objects, so members that use m_COM or m_Lang need an instance built that way; the
    /// parameterless constructor calls neither.
    /// </summary>
    public sealed class uXC357 : uData
    {
        #region Initial

        //------------------------------------------
        // Graph Width Setting 값
        //------------------------------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_TOTAL_WIDTH = 118; // Graph All Max width

        /// <summary>
        /// In the main graph set the values rise from start point 29.3 through min 30.3, low 60.5,
        /// standard 71.75 and top 82 to the total 118, so each border sits between its neighbours.
        /// GetPrintInterfaceData also uses the start and total as the left and right ends of every
        /// horizontal bar.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_TOP_WIDTH = 82; // 상 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_STD_WIDTH = 71.75f; // 표준 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_LOW_WIDTH = 60.5f; // 하 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_MIN_WIDTH = 30.3f; // Min border width

        /// <summary>
        /// Left end of each bar drawn by fuDrawLineData in the printout; the bar runs from here to
        /// csngGRAPH_TOTAL_WIDTH.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_START_POINT = 29.3f; // Start point

        //------------------------------------------
        // Train Graph Config 값
        //------------------------------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_WHR_VFA_TOTAL_WIDTH = 115; // Graph All Max width

        /// <summary>
        /// Second set, returned by GetGRAPH_WHR_VFA_WIDTH_Info, rises 29, 30, 48, 62.3, 76.5, 115.
        /// GetPrintInterfaceData also reuses the low value 48 as the y of the height and age text,
        /// the top value 76.5 as the y of the weight row, and the min value 30 as the x of the
        /// waist text, so changing these moves those fields too.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_WHR_VFA_TOP_WIDTH = 76.5f; // 상 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_WHR_VFA_STD_WIDTH = 62.3f; // 표준 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_WHR_VFA_LOW_WIDTH = 48; // 하 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_WHR_VFA_MIN_WIDTH = 30; // Min border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_WHR_VFA_START_POINT = 29; // Start point

        //------------------------------------------
        // Control Target Graph Config 값
        //------------------------------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH = 127; // Graph All Max width

        /// <summary>
        /// Third set, returned by GetGRAPH_CONTROL_TARGET_Info, rises 97, 98, 107, 112, 117, 127.
        /// The printout reuses the min value 98 as the x of the age and sex text and the standard
        /// value 112 as the x of one judge label.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_CONTROL_TARGET_TOP_WIDTH = 117; // 상 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_CONTROL_TARGET_STD_WIDTH = 112; // 표준 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_CONTROL_TARGET_LOW_WIDTH = 107f; // 하 border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_CONTROL_TARGET_MIN_WIDTH = 98; // Min border width

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const float csngGRAPH_CONTROL_TARGET_START_POINT = 97; // Start point

        /// <summary>
        /// Size of the member name image sent in GetSCMD_SendMember. The width is written as four
        /// digits ("0224") and the height as three ("024") in the frame text, so a value needing
        /// more digits would lengthen those fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const int nMemberFileWidth = 224; // 회원 이름 파일 가로세로

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const int nMemberFileHeight = 24; // 회원 이름 이미지 가로세로

        /// <summary>
        /// Logo transfer parameters for GetSCMD_SendLogo. 296 × 96 = 28416 pixels and 28416 / 8 =
        /// 3552, so the size matches one bit per pixel for that image; change all three together.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const int nLogoFileSize = 3552; // 전송 파일 사이즈
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const int nLogoFileWidth = 296; // 로고 가로세로
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const int nLogoFileHeight = 96; // 로고 이미지 가로세로

        // ------------------------------------------
        // Bitmap value
        // ------------------------------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const byte byteOnePixelValue = 1;

        // ------------------------------------------
        // 프린트 인쇄용 이미지 파일명 (Color / Black / Preview)
        // ------------------------------------------
        private const string sPrintColorPage = "X-CONTACT 357.wmf";
        private const string sPrintBlackPage = "X-CONTACT 357 BLACK.wmf";
        /// <summary>
        /// Only the preview image name is used in this file: GetPrintInterfaceData loads it from
        /// m_COM.gs_Img_Print_Path as the sheet background.
        /// </summary>
        private const string sPrintPreviewPage = "X-CONTACT 357.jpg";

        /// <summary>
        /// Builds an instance without calling Init or setting the machine name.
        /// </summary>
        public uXC357()
        {
        }

        /// <summary>
        /// Stores the machine name on the passed uCOM first and only then calls Init, so the name
        /// is already set while Init runs.
        /// </summary>
        public uXC357(JW_Common.uCOM m_TempCOM, JW_Language.uLANG m_TempLang)
        {
            m_TempCOM.SetGSSYSMachineName("X-CONTACT 357");
            Init(m_TempCOM, m_TempLang);
        }

        /// <summary>
        /// Copies the six main graph constants into a new GRAPH_WIDTH_Info on every call; the two
        /// sibling overrides below do the same for their own sets.
        /// </summary>
        protected override uData.GRAPH_WIDTH_Info GetGRAPH_WIDTH_Info()
        {
            uData.GRAPH_WIDTH_Info temp = new uData.GRAPH_WIDTH_Info();
            temp.sngGRAPH_TOTAL_WIDTH = csngGRAPH_TOTAL_WIDTH;
            temp.sngGRAPH_TOP_WIDTH = csngGRAPH_TOP_WIDTH;
            temp.sngGRAPH_STD_WIDTH = csngGRAPH_STD_WIDTH;
            temp.sngGRAPH_LOW_WIDTH = csngGRAPH_LOW_WIDTH;
            temp.sngGRAPH_MIN_WIDTH = csngGRAPH_MIN_WIDTH;
            temp.sngGRAPH_START_POINT = csngGRAPH_START_POINT;
            return temp;
        }

        protected override uData.GRAPH_WHR_VFA_WIDTH_Info GetGRAPH_WHR_VFA_WIDTH_Info()
        {
            uData.GRAPH_WHR_VFA_WIDTH_Info temp = new uData.GRAPH_WHR_VFA_WIDTH_Info();
            temp.sngGRAPH_WHR_VFA_TOTAL_WIDTH = csngGRAPH_WHR_VFA_TOTAL_WIDTH;
            temp.sngGRAPH_WHR_VFA_TOP_WIDTH = csngGRAPH_WHR_VFA_TOP_WIDTH;
            temp.sngGRAPH_WHR_VFA_STD_WIDTH = csngGRAPH_WHR_VFA_STD_WIDTH;
            temp.sngGRAPH_WHR_VFA_LOW_WIDTH = csngGRAPH_WHR_VFA_LOW_WIDTH;
            temp.sngGRAPH_WHR_VFA_MIN_WIDTH = csngGRAPH_WHR_VFA_MIN_WIDTH;
            temp.sngGRAPH_WHR_VFA_START_POINT = csngGRAPH_WHR_VFA_START_POINT;
            return temp;
        }

        protected override uData.GRAPH_CONTROL_TARGET_Info GetGRAPH_CONTROL_TARGET_Info()
        {
            uData.GRAPH_CONTROL_TARGET_Info temp = new uData.GRAPH_CONTROL_TARGET_Info();
            temp.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH = csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH;
            temp.sngGRAPH_CONTROL_TARGET_TOP_WIDTH = csngGRAPH_CONTROL_TARGET_TOP_WIDTH;
            temp.sngGRAPH_CONTROL_TARGET_STD_WIDTH = csngGRAPH_CONTROL_TARGET_STD_WIDTH;
            temp.sngGRAPH_CONTROL_TARGET_LOW_WIDTH = csngGRAPH_CONTROL_TARGET_LOW_WIDTH;
            temp.sngGRAPH_CONTROL_TARGET_MIN_WIDTH = csngGRAPH_CONTROL_TARGET_MIN_WIDTH;
            temp.sngGRAPH_CONTROL_TARGET_START_POINT = csngGRAPH_CONTROL_TARGET_START_POINT;
            return temp;
        }

        /// <summary>
        /// Renders the result sheet and returns it as a bitmap. It loads the background, draws the
        /// logo, then writes patient details, measured values with ranges and judgements, bar
        /// graphs with scale marks, the body-type dot, segmental checkboxes and values, blood
        /// pressure, control targets and a last result row. All positions are page units set from
        /// m_COM.gn_PrintUnit, and sections tied to bPBF3ProLess are skipped when that flag is set.
        /// </summary>
        protected override Bitmap GetPrintInterfaceData()
        {
            string strImagePathFilename = String.Empty;
            float sngTitleLocationY = 0.0F;
            float sngInfoLocationY = 0.0F;
            float sngInfoPlusY = 0.0F;
            int nLimitValue = 0;
            String sTempValue = String.Empty;
            // A 1×1 image is the fallback when the background file is missing; drawing still runs
            // but nearly everything falls outside it.
            Bitmap bitMemberPath = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // ----------------------------------------------------
            // Backgroud Image print out setting
            // ----------------------------------------------------
            strImagePathFilename = m_COM.gs_Img_Print_Path + sPrintPreviewPage;
            // Only an existing file replaces the fallback, so a wrong gs_Img_Print_Path gives a
            // blank result instead of an exception.
            if (File.Exists(strImagePathFilename))
                bitMemberPath = new Bitmap(strImagePathFilename);

            // Fixing the resolution at 96 dpi makes page-unit coordinates map to the same pixels
            // whatever resolution is stored in the background file, because GDI+ converts units
            // using the image's resolution.
            bitMemberPath.SetResolution(96, 96);
            Graphics gPhoto = Graphics.FromImage(bitMemberPath);
            // From here on every PointF, width and height is in this unit, so all hard-coded
            // positions below assume it.
            gPhoto.PageUnit = m_COM.gn_PrintUnit; //  Millimeter
            gPhoto.ScaleTransform(1.0f, 1.0f);

            // ----------------------------------------------------
            // Company Logo Print Out
            // ----------------------------------------------------
            Bitmap tempLogoImage = new Bitmap(1, 1);
            // The logo also falls back to a 1×1 image when sImageLogo24FullName does not exist.
            tempLogoImage.SetResolution(96, 96);

            if (File.Exists(sImageLogo24FullName))
            {
                tempLogoImage = new Bitmap(sImageLogo24FullName);
            }
            // init Picture Variable
            using (PictureBox tempLogoPicture = new PictureBox())
            {
                // The logo is drawn into a 60 × 20 area at (138.5, 8). The stretch comes from the
                // width and height passed to DrawImage; the PictureBox only holds the image.
                int nWidth = 60;
                int nHeight = 20;

                tempLogoPicture.SizeMode = PictureBoxSizeMode.StretchImage;
                tempLogoPicture.Size = new Size(nWidth, nHeight);
                tempLogoPicture.Image = tempLogoImage;

                gPhoto.DrawImage(tempLogoPicture.Image, 138.5F, 8.0F, nWidth, nHeight);
            }

            // ----------------------------------------------------
            // Info Print out setting
            // ----------------------------------------------------
            Font fontTemp = new Font(m_Lang.fuGetFontName(), 9, FontStyle.Bold);
            // One black brush serves all text and marks below. The header block uses the bold
            // 9-point font created just above.
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Pen drawPen = new Pen(drawBrush, 0.01F);

            fuDrawTxtData(gPhoto, new PointF(34, 42), fontTemp, drawBrush, GetInterData("received_DATETIME"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(57, 42), fontTemp, drawBrush, GetInterData("received_time"), enm_Align.Left, enm_Align.Top);

            // Name and ID are joined with " / " into a single string drawn left-aligned.
            fuDrawTxtData(gPhoto, new PointF(34, 36), fontTemp, drawBrush, GetInterData("mname") + " / " + GetInterData("id_number"), enm_Align.Left, enm_Align.Top);

            // Height and age share one row, and weight and sex share the next row at y 54; the x
            // and y values here come partly from the graph constants.
            fuDrawTxtData(gPhoto, new PointF(34, csngGRAPH_WHR_VFA_LOW_WIDTH), fontTemp, drawBrush, GetInterData("height"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(csngGRAPH_CONTROL_TARGET_MIN_WIDTH, csngGRAPH_WHR_VFA_LOW_WIDTH), fontTemp, drawBrush, GetInterData("age"),
                          enm_Align.Left, enm_Align.Top);

            fuDrawTxtData(gPhoto, new PointF(36.2F, 54), fontTemp, drawBrush, GetInterData("weight"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(csngGRAPH_CONTROL_TARGET_MIN_WIDTH, 54), fontTemp, drawBrush, GetInterData("inter_sex"), enm_Align.Left, enm_Align.Top);

            // With bPBF3ProLess set, the two fixed comment lines are drawn at the left margin.
            // GetBodyTypeComment appends the same two messages to the body type text under the
            // same flag.
            if (bPBF3ProLess)
            {
                fuDrawTxtData(gPhoto, new PointF(10.0F, 59.0F), fontTemp, drawBrush, m_Lang.GetMsgValue("XT_FIXED_COMMENT", "fixed_index_num_6"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(10.0F, 63.0F), fontTemp, drawBrush, m_Lang.GetMsgValue("XT_FIXED_COMMENT", "fixed_index_num_7"), enm_Align.Left, enm_Align.Top); // 참고사항 2
            }

            // Measure Data
            fontTemp = new Font(m_Lang.fuGetFontName(), 9);
            // Regular 9-point font from here. Each measured row follows one pattern: the value, a
            // "[low ~ top]" range line below it, and a judgement word above. For weight the value
            // is at 76.5, the range at 80.5 and the judge at 73.
            fuDrawTxtData(gPhoto, new PointF(11, csngGRAPH_WHR_VFA_TOP_WIDTH), fontTemp, drawBrush, GetInterData("weight"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(11, 80.5F), fontTemp, drawBrush, "[" + GetInterData("weight_low_limit") + " ~ " + GetInterData("weight_top_limit") + "]", enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(42.2F, csngGRAPH_WHR_VFA_TOP_WIDTH), fontTemp, drawBrush, GetInterData("std_weight"), enm_Align.Left, enm_Align.Top);

            // The value is compared against its low and top limits, and the resulting number is
            // turned into text by Get_Compare_Measure_Data_Judge_Sub. With the
            // INI_LOW_OPTIMAL_TOP_JUDGE section, 0, 1 and 2 give the under, optimal and upper
            // words, and any other number gives an empty string.
            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("weight_low_limit"), GetInterData("weight_top_limit"), GetInterData("weight"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);

            fuDrawTxtData(gPhoto, new PointF(25, 73.0F), fontTemp, drawBrush, sTempValue , enm_Align.Left, enm_Align.Top);

            // The six per-item rows below (lbm, muscle, tbw, protein, mineral, mbf) are drawn only
            // when bPBF3ProLess is clear. Each uses the same value, range and judge steps with the
            // range 4 to 4.5 below the value and the judge 3.5 to 4 above it.
            if(!bPBF3ProLess){
            // 항목별 골격근량 분석 건
            fuDrawTxtData(gPhoto, new PointF(11, 90), fontTemp, drawBrush, GetInterData("lbm_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(11, 94), fontTemp, drawBrush, "[" + GetInterData("lbm_low_limit") + " ~ " + GetInterData("lbm_top_limit") + "]",enm_Align.Left, enm_Align.Top);

            // Same judging pattern as weight: low limit, top limit, then the measured value.
            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("lbm_low_limit"), GetInterData("lbm_top_limit"), GetInterData("lbm_quantity"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);

            fuDrawTxtData(gPhoto, new PointF(25, 86.7F), fontTemp, drawBrush, sTempValue, enm_Align.Left, enm_Align.Top);

            // 항목별 근육량 분석 건
            fuDrawTxtData(gPhoto, new PointF(11, 104.2F), fontTemp, drawBrush, GetInterData("muscle_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(11, 108.7F), fontTemp, drawBrush, "[" + GetInterData("muscle_low_limit") + " ~ " + GetInterData("muscle_top_limit") + "]",enm_Align.Left, enm_Align.Top);

            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("muscle_low_limit"), GetInterData("muscle_top_limit"), GetInterData("muscle_quantity"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);
            fuDrawTxtData(gPhoto, new PointF(25, 100.7F), fontTemp, drawBrush, sTempValue, enm_Align.Left, enm_Align.Top);

            // 항목별 체수분량 분석 건
            fuDrawTxtData(gPhoto, new PointF(11, 118.2F), fontTemp, drawBrush, GetInterData("tbw_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(11, 122.2F), fontTemp, drawBrush, "[" + GetInterData("tbw_low_limit") + " ~ " + GetInterData("tbw_top_limit") + "]",
                          enm_Align.Left, enm_Align.Top);

            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("tbw_low_limit"), GetInterData("tbw_top_limit"), GetInterData("tbw_quantity"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);
            fuDrawTxtData(gPhoto, new PointF(25, 114.7F), fontTemp, drawBrush, sTempValue, enm_Align.Left, enm_Align.Top);

            // 항목별 단백질량 분석 건
            fuDrawTxtData(gPhoto, new PointF(40.7F, 118.2F), fontTemp, drawBrush, GetInterData("protein_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(39.2F, 122.2F), fontTemp, drawBrush, "[" + GetInterData("protein_low_limit") + " ~ " + GetInterData("protein_top_limit") + "]",
                          enm_Align.Left, enm_Align.Top);

            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("protein_low_limit"), GetInterData("protein_top_limit"), GetInterData("protein_quantity"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);
            fuDrawTxtData(gPhoto, new PointF(53.5F, 114.7F), fontTemp, drawBrush, sTempValue, enm_Align.Left, enm_Align.Top);

            // 항목별 무기질량 분석 건
            fuDrawTxtData(gPhoto, new PointF(70.6F, 104.2F), fontTemp, drawBrush, GetInterData("mineral_quantity"), enm_Align.Left, enm_Align.Top);
            // The mineral column writes its quantity at two heights, 104.2 and 118.2, above a
            // single range line.
            fuDrawTxtData(gPhoto, new PointF(70.6F, 118.2F), fontTemp, drawBrush, GetInterData("mineral_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(70.6F, 122.2F), fontTemp, drawBrush, "[" + GetInterData("mineral_low_limit") + " ~ " + GetInterData("mineral_top_limit") + "]",
                          enm_Align.Left, enm_Align.Top);

            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("mineral_low_limit"), GetInterData("mineral_top_limit"), GetInterData("mineral_quantity"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);
            fuDrawTxtData(gPhoto, new PointF(83F, 114.7F), fontTemp, drawBrush, sTempValue, enm_Align.Left, enm_Align.Top);

            // 항목별 제지방량 분석 건
            fuDrawTxtData(gPhoto, new PointF(100.6F, 90.2F), fontTemp, drawBrush, GetInterData("mbf_quantity"), enm_Align.Left, enm_Align.Top);
            // The mbf column writes its quantity at three heights, 90.2, 104.2 and 118.2, with its
            // range at 122.2 and its judgement at 114.7.
            fuDrawTxtData(gPhoto, new PointF(100.6F, 104.2F), fontTemp, drawBrush, GetInterData("mbf_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(100.6F, 118.2F), fontTemp, drawBrush, GetInterData("mbf_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(99.1F, 122.2F), fontTemp, drawBrush, "[" + GetInterData("mbf_low_limit") + " ~ " + GetInterData("mbf_top_limit") + "]",
                          enm_Align.Left, enm_Align.Top);

            nLimitValue = Get_Compare_Measure_Data_Judge(GetInterData("mbf_low_limit"), GetInterData("mbf_top_limit"), GetInterData("mbf_quantity"));
            sTempValue = Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nLimitValue);
            fuDrawTxtData(gPhoto, new PointF(csngGRAPH_CONTROL_TARGET_STD_WIDTH, 114.7F), fontTemp, drawBrush, sTempValue, enm_Align.Left, enm_Align.Top);
            }

            // 체지방 Graph
            sngInfoLocationY = 157;
            // Bar rows start at y 157 and step 8.5, so weight sits at 157, BMI at 165.5, PBF at
            // 174 and SLM at 182.5. Each unit label sits 4 units higher at 153 + 8.5n, at x near
            // 121, just right of the bar end at 118.
            sngInfoPlusY = 8.5F;
            sngTitleLocationY = 1.5F;

            // Each bar spans the start point to the total width at its row's y. Its fill comes
            // from the inter_Graph…Percent value converted with CSng, and the text shown is the
            // measured value string.
            fuDrawLineData(gPhoto, fontTemp, drawBrush, new PointF(csngGRAPH_START_POINT, sngInfoLocationY + (sngInfoPlusY) * 0.0F), new PointF(csngGRAPH_TOTAL_WIDTH, sngInfoLocationY + (sngInfoPlusY) * 0.0F),
                           sngTitleLocationY, m_COM.CSng(GetInterData("inter_GraphWeightPercent")), GetInterData("inter_weight"));
            // Unit labels use a separate 6-point font created inline for each label.
            fuDrawTxtData(gPhoto, new PointF(121.1F, 153), new Font(m_Lang.fuGetFontName(), 6), drawBrush, @"(%)", enm_Align.Left, enm_Align.Top);

            fuDrawLineData(gPhoto, fontTemp, drawBrush, new PointF(csngGRAPH_START_POINT, sngInfoLocationY + (sngInfoPlusY) * 1.0F), new PointF(csngGRAPH_TOTAL_WIDTH, sngInfoLocationY + (sngInfoPlusY) * 1.0F),
                           sngTitleLocationY, m_COM.CSng(GetInterData("inter_GraphBMIPercent")), GetInterData("bmi"));
            fuDrawTxtData(gPhoto, new PointF(121.6F, 153 + (sngInfoPlusY) * 1.0F), new Font(m_Lang.fuGetFontName(), 6), drawBrush, @"(kg/m²)", enm_Align.Left, enm_Align.Top);

            // PBF and SLM bars are drawn only when bPBF3ProLess is clear, so with the flag set the
            // sheet shows two bars.
            if (!bPBF3ProLess)
            {
                fuDrawLineData(gPhoto, fontTemp, drawBrush, new PointF(csngGRAPH_START_POINT, sngInfoLocationY + (sngInfoPlusY) * 2.0F), new PointF(csngGRAPH_TOTAL_WIDTH, sngInfoLocationY + (sngInfoPlusY) * 2.0F),
                               sngTitleLocationY, m_COM.CSng(GetInterData("inter_GraphPBFPercent")), GetInterData("pbf_rate"));
                fuDrawTxtData(gPhoto, new PointF(121.1F, 153 + (sngInfoPlusY) * 2.0F), new Font(m_Lang.fuGetFontName(), 6), drawBrush, @"(%)", enm_Align.Left, enm_Align.Top);

                // SLM Graph
                fuDrawLineData(gPhoto, fontTemp, drawBrush, new PointF(csngGRAPH_START_POINT, sngInfoLocationY + (sngInfoPlusY) * 3.0F), new PointF(csngGRAPH_TOTAL_WIDTH, sngInfoLocationY + (sngInfoPlusY) * 3.0F),
                               sngTitleLocationY, m_COM.CSng(GetInterData("inter_GraphSLMPercent")), GetInterData("inter_slm"));
                fuDrawTxtData(gPhoto, new PointF(121.1F, 153 + (sngInfoPlusY) * 3.0F), new Font(m_Lang.fuGetFontName(), 6), drawBrush, @"(%)", enm_Align.Left, enm_Align.Top);
            }

            // Graph Graduation Mark
            sngInfoLocationY = 151.9F;
            // Scale marks start at 151.9, which is 5.1 units above the first bar, and use the same
            // 8.5 step, so each mark row lines up with its bar. They use the 7-point font set
            // next.
            sngInfoPlusY = 8.5F;
            sngTitleLocationY = 1.5F;
            fontTemp = new Font(m_Lang.fuGetFontName(), 7);

            // Each call passes x 39.7, an integer argument (70, 0, 10 or 70), the graduation kind,
            // and sex and age parsed with CInt. The PBF and SLM marks follow the same flag as
            // their bars.
            Graph_Graduation_Mark_Adult_IOI(gPhoto, fontTemp, drawBrush, new PointF(39.7F, sngInfoLocationY + (sngInfoPlusY) * 0.0F), 70, enm_Graduation.Thin_Lean, m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);//근육량
            Graph_Graduation_Mark_Adult_IOI(gPhoto, fontTemp, drawBrush, new PointF(39.7F, sngInfoLocationY + (sngInfoPlusY) * 1.0F), 0, enm_Graduation.BMI, m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);//BMI
            if (!bPBF3ProLess)
            {
                Graph_Graduation_Mark_Adult_IOI(gPhoto, fontTemp, drawBrush, new PointF(39.7F, sngInfoLocationY + (sngInfoPlusY) * 2.0F), 10, enm_Graduation.PBF, m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);//PBF
                Graph_Graduation_Mark_Adult_IOI(gPhoto, fontTemp, drawBrush, new PointF(39.7F, sngInfoLocationY + (sngInfoPlusY) * 3.0F), 70, enm_Graduation.SLM, m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);//SLM
            }

            // VFA & WHR & VSR
            if (!bPBF3ProLess)
            {
                // The mvf_level bar at y 205 and the VFA bar at y 212 share the span of the upper
                // bars and are drawn with the 7-point font still current.
                fuDrawLineData(gPhoto, fontTemp, drawBrush, new PointF(csngGRAPH_START_POINT, 205), new PointF(csngGRAPH_TOTAL_WIDTH, 205), sngTitleLocationY,
                               m_COM.CSng(GetInterData("inter_GraphMVFLevelPercent")), GetInterData("mvf_level"));

                fuDrawLineData(gPhoto, fontTemp, drawBrush, new PointF(csngGRAPH_START_POINT, 212), new PointF(csngGRAPH_TOTAL_WIDTH, 212), sngTitleLocationY,
                               m_COM.CSng(GetInterData("inter_GraphVFAPercent")), GetInterData("vfa"));
                fontTemp = new Font(m_Lang.fuGetFontName(), 8);
                // Waist and the WHR limit text sit at y 217.5 in 8 point, at x 30 and 96.
                fuDrawTxtData(gPhoto, new PointF(csngGRAPH_WHR_VFA_MIN_WIDTH, 217.5F), fontTemp, drawBrush, GetInterData("inter_waist_measurement"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(96, 217.5F), fontTemp, drawBrush, GetInterData("inter_whr_rate_limit"), enm_Align.Left, enm_Align.Top);

                fontTemp = new Font(m_Lang.fuGetFontName(), 6);
                // The VFA low and top structure values from typeVFAMeasureInfo sit 9 units above
                // the waist row, at y 208.5, in 6 point, at x 49 and 77.5.
                fuDrawTxtData(gPhoto, new PointF(49, 217.5F - 9), fontTemp, drawBrush, typeVFAMeasureInfo.sngStructureVFALow, enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(77.5F, 217.5F - 9), fontTemp, drawBrush, typeVFAMeasureInfo.sngStructureVFATop, enm_Align.Left, enm_Align.Top);
            }

            // The body-type dot from fat_xy is drawn whatever the flag, with bujong_judge parsed
            // by CInt as the fourth argument.
            fuDrawShapeBox(gPhoto, drawBrush, GetInterData("fat_xy"), m_COM.CInt(GetInterData("bujong_judge")));

             // 3 Channel & 3 BCM CheckBox Info
            if (!bPBF3ProLess)
            {
                // Segmental checkboxes come in MBF and muscle pairs 9 units apart: the left side
                // at x 133.4/142.4, the right side at 180.9/189.9 and the trunk at 158.3/167.3.
                // Hands are at y 128, the trunk at 142.1 and feet at 158.9. Each call builds its
                // own 7-point bold font.
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(133.4F, 128.0F), GetInterData("inter_LeftHandMBFJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(142.4F, 128.0F), GetInterData("inter_LeftHandMuscleJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(180.9F, 128.0F), GetInterData("inter_RightHandMBFJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(189.9F, 128.0F), GetInterData("inter_RightHandMuscleJudge"));

                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(133.4F, 158.9F), GetInterData("inter_LeftFootMBFJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(142.4F, 158.9F), GetInterData("inter_LeftFootMuscleJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(180.9F, 158.9F), GetInterData("inter_RightFootMBFJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(189.9F, 158.9F), GetInterData("inter_RightFootMuscleJudge"));

                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(158.3F, 142.1F), GetInterData("inter_TrunkMBFJudge"));
                fuDrawCheckBox(gPhoto, new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold), drawBrush, new PointF(167.3F, 142.1F), GetInterData("inter_TrunkMuscleJudge"));

                //  3 Channel & 3 BCM Result Data
                fontTemp = new Font(m_Lang.fuGetFontName(), 9);
                // Segmental values form two rows, MBF at y 187 and muscle at y 192. The columns
                // run left hand 145.5, right hand 157, trunk 167.5, left foot 180 and right foot
                // 192.
                fuDrawTxtData(gPhoto, new PointF(145.5F, 187.0F), fontTemp, drawBrush, GetInterData("left_hand_mbf"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(157.0F, 187.0F), fontTemp, drawBrush, GetInterData("right_hand_mbf"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(167.5F, 187.0F), fontTemp, drawBrush, GetInterData("trunk_mbf"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(180.0F, 187.0F), fontTemp, drawBrush, GetInterData("left_foot_mbf"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(192.0F, 187.0F), fontTemp, drawBrush, GetInterData("right_foot_mbf"), enm_Align.Left, enm_Align.Top);

                fuDrawTxtData(gPhoto, new PointF(145.5F, 192.0F), fontTemp, drawBrush, GetInterData("left_hand_muscle"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(157.0F, 192.0F), fontTemp, drawBrush, GetInterData("right_hand_muscle"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(167.5F, 192.0F), fontTemp, drawBrush, GetInterData("trunk_muscle"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(180.0F, 192.0F), fontTemp, drawBrush, GetInterData("left_foot_muscle"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(192.0F, 192.0F), fontTemp, drawBrush, GetInterData("right_foot_muscle"), enm_Align.Left, enm_Align.Top);
            }

            // Blood pressure is printed only when sys parses to a number above zero. The font is
            // whichever one was last set: 9 point when the segmental block ran, otherwise the
            // 7-point scale font.
            if(m_COM.CInt(GetInterData("sys")) > 0) {
                // BloodPressure
                fuDrawTxtData(gPhoto, new PointF(152.0F, 212.0F), fontTemp, drawBrush, GetInterData("sys"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(152.0F, 220.0F), fontTemp, drawBrush, GetInterData("dias"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(186.5F, 212.0F), fontTemp, drawBrush, GetInterData("pulse"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(186.5F, 220.0F), fontTemp, drawBrush, GetInterData("prp"), enm_Align.Left, enm_Align.Top);
            }

            // 비만도 평가 Graph
            fontTemp = new Font(m_Lang.fuGetFontName(), 9);
            // Current weight sits at x 42 and its control value is right-aligned at x 72, so the
            // numbers end at that edge. Impedance is printed for both flag states at y 275.5.
            fuDrawTxtData(gPhoto, new PointF(42, 241.5F), fontTemp, drawBrush, GetInterData("weight"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(72, 241.5F), fontTemp, drawBrush, GetInterData("weight_control_value"), enm_Align.Right, enm_Align.Top);

            fuDrawTxtData(gPhoto, new PointF(72, 275.5F), fontTemp, drawBrush, GetInterData("impedance"), enm_Align.Left, enm_Align.Top);

            // The control section is drawn only when bPBF3ProLess is clear. It covers fat and
            // muscle with their control values, the target, weekly amount and period from
            // GetControlTarget, GetOneWeekControl and GetControlPeriod, BMR, calories, body age
            // and the eating and exercise figures.
            if (!bPBF3ProLess)
            {
                fuDrawTxtData(gPhoto, new PointF(42, 250), fontTemp, drawBrush, GetInterData("mbf_quantity"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(72, 250), fontTemp, drawBrush, GetInterData("mbf_control_value"), enm_Align.Right, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(42, 258), fontTemp, drawBrush, GetInterData("muscle_quantity"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(72, 258), fontTemp, drawBrush, GetInterData("muscle_control_value"), enm_Align.Right, enm_Align.Top);

                // The target and the weekly amount are right-aligned at 116.2, while the period is
                // left-aligned at 113.2 so it starts just left of that edge.
                fuDrawTxtData(gPhoto, new PointF(116.2F, 241.5F), fontTemp, drawBrush, GetInterData("inter_ControlTarget"), enm_Align.Right, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(116.2F, 250F), fontTemp, drawBrush, GetInterData("inter_OneWeekControl"), enm_Align.Right, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(113.2F, 258F), fontTemp, drawBrush, GetInterData("inter_ControlPeriod"), enm_Align.Left, enm_Align.Top);

                fuDrawTxtData(gPhoto, new PointF(47, 267), fontTemp, drawBrush, GetInterData("bmr"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(104, 267), fontTemp, drawBrush, GetInterData("calory"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(35, 275.5F), fontTemp, drawBrush, GetInterData("body_age"), enm_Align.Left, enm_Align.Top);

                fuDrawTxtData(gPhoto, new PointF(154.0F, 231.5F), fontTemp, drawBrush, GetInterData("inter_OneDayControl"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(183.0F, 231.5F), fontTemp, drawBrush, GetInterData("calory"), enm_Align.Left, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(143.0F, 241.5F), fontTemp, drawBrush, GetInterData("inter_EatControl"), enm_Align.Right, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(188.0F, 241.5F), fontTemp, drawBrush, GetInterData("inter_EatPrescriptionCalory"), enm_Align.Right, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(143.0F, 255.5F), fontTemp, drawBrush, GetInterData("inter_ExerciseControl"), enm_Align.Right, enm_Align.Top);
                fuDrawTxtData(gPhoto, new PointF(188.0F, 255.5F), fontTemp, drawBrush, GetInterData("inter_ExercisePrescriptionCalory"), enm_Align.Right, enm_Align.Top);

                fontTemp = new Font(m_Lang.fuGetFontName(), 8);
                // The footnote text comes from the language file, so its content changes with the
                // loaded language.
                fuDrawTxtData(gPhoto, new PointF(10.5F, 289F), fontTemp, drawBrush, m_Lang.GetMsgValue("INI_LIFECORDER_CALORY_DISPLAY", "strBCACalory"), enm_Align.Left, enm_Align.Top); // 참고사항 1
            }

            // 이전검사결과 Print out
            fontTemp = new Font(m_Lang.fuGetFontName(), 8);
            // The last row at y 277.5 reads received_datetime, weight, mbf_quantity and
            // muscle_quantity through the same GetInterData lookup used above, in 8 point.
            fuDrawTxtData(gPhoto, new PointF(140.0F, 277.5F), fontTemp, drawBrush, GetInterData("received_datetime"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(161.0F, 277.5F), fontTemp, drawBrush, GetInterData("weight"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(176.0F, 277.5F), fontTemp, drawBrush, GetInterData("mbf_quantity"), enm_Align.Left, enm_Align.Top);
            fuDrawTxtData(gPhoto, new PointF(191.0F, 277.5F), fontTemp, drawBrush, GetInterData("muscle_quantity"), enm_Align.Left, enm_Align.Top);

            // The caller receives the drawn background bitmap (or the 1×1 fallback) and is
            // responsible for it.
            return bitMemberPath;
        }
        /// <summary>
        /// This device has no protocol command text, so every input yields an empty string.
        /// </summary>
        protected override string GetProtocol_Command(string sValue)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns a fixed model string whatever sValue holds.
        /// </summary>
        protected override string Getmachine_Model_Name(string sValue)
        {
            return "X-Contact 357";
        }

        /// <summary>
        /// Reads the first six characters of sValue as two-digit year, month and day, prefixes the
        /// year with "20", parses the result with the invariant culture, and reformats it with
        /// m_COM.gs_DATETIME_DATE_FORMAT. A value shorter than six characters, a null, or an
        /// impossible date makes Substring or Parse throw, and the catch returns "".
        /// </summary>
        protected override string GetMeasureDate(string sValue)
        {
            string sResult = String.Empty;
            DateTime Temp_datetime1;
            try
            {
                sResult = "20" + sValue.Substring(0, 2) + "-" + sValue.Substring(2, 2) + "-" + sValue.Substring(4, 2);
                Temp_datetime1 = DateTime.Parse(sResult, CultureInfo.InvariantCulture);
                sResult = String.Format("{0:" + m_COM.gs_DATETIME_DATE_FORMAT + "}", Temp_datetime1);
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Takes characters 6–7 as hours and 8–9 as minutes and always appends ":00". Characters 6
        /// to 9 of "1405" give "14:05:00". The digits are not checked, and a value under ten
        /// characters returns "".
        /// </summary>
        protected override string GetMeasureTime(string sValue)
        {
            string sResult = string.Empty;
            try
            {
                sResult = sValue.Substring(6, 2) + ":" + sValue.Substring(8, 2) + ":00";
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Scales an abdominal level to a percent by multiplying by 5, so level 12 gives "60"; an
        /// exception during conversion yields "".
        /// </summary>
        protected override string GetAbdominalLevelPercent(string sValue)
        {
            string sResult = string.Empty;
            try
            {
                sResult = m_COM.CStr(m_COM.CInt(sValue) * 5);
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }
        /// <summary>
        /// Fat control is the measured quantity minus the standard in typeMBFMeasureInfo. GetDivide
        /// turns the raw quantity string into a number, the standard is subtracted, the "#0.0"
        /// format rounds the difference to one decimal (8.46 becomes 8.5), and GetDivide with the
        /// trailing true formats the result. Negative results mean below the standard.
        /// GetControlTarget and GetControlPeriod both rely on this.
        /// </summary>
        protected override string GetBodyFatControl(string sMbfControlValue, string sMbfQuantity)
        {
            // 체지방량 - 체지방량(표준)
            string sTempValue = sMbfQuantity;
            string sResult = string.Empty;
            try
            {
                float sngTempValue = m_COM.CSng(GetDivide(sTempValue, 10, 1));
                sngTempValue = m_COM.CSng(string.Format("{0:#0.0}", sngTempValue - m_COM.CSng(typeMBFMeasureInfo.sngStructureMBFStd)));
                sResult = GetDivide(sngTempValue.ToString(), 0, 1,true);
            }
            catch
            {
                sResult = string.Empty;
            }

            // The flag check comes after the calculation, so with bPBF3ProLess set the result is
            // always empty even when the arithmetic succeeded.
            if (bPBF3ProLess)
            {
                sResult = string.Empty;
            }

            return sResult;
        }
        /// <summary>
        /// Same steps as GetBodyFatControl, but starting from the muscle quantity passed in and
        /// subtracting the SLM standard held in typeSLMMeasureInfo.
        /// </summary>
        protected override string GetSLMControl(string sValue)
        {
            // 골격근량 : 골격근량 - 골격근량(표준)
            string sResult = string.Empty;
            try
            {
                float sngTempValue = m_COM.CSng(GetDivide(sValue, 10, 1));
                sngTempValue = m_COM.CSng(string.Format("{0:#0.0}", sngTempValue - m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMStd)));
                sResult = GetDivide(sngTempValue.ToString(), 0, 1,true);
            }
            catch
            {
                sResult = string.Empty;
            }

            if (bPBF3ProLess)
            {
                sResult = string.Empty;
            }

            return sResult;
        }
        /// <summary>
        /// sType 1 gives the fat control, 2 the SLM control and 3 the text of 0. Any other value,
        /// including one CInt cannot map, leaves the result empty, and bPBF3ProLess blanks every
        /// case.
        /// </summary>
        protected override string GetControlTarget(string sType)
        {
            string sResult = string.Empty;
            switch (m_COM.CInt(sType))
            {
                case 1:
                    sResult = GetBodyFatControl(GetMP("mbf_control_value"), GetMP("mbf_quantity"));
                    break;
                case 2:
                    sResult = GetSLMControl(GetMP("muscle_quantity"));
                    break;
                case 3:
                    sResult = m_COM.CStr(0);
                    break;
            }

            if (bPBF3ProLess)
            {
                sResult = string.Empty;
            }

            return sResult;
        }

        /// <summary>
        /// Types 1 and 2 both give 0.5 as the weekly amount and type 3 gives 0. GetControlPeriod
        /// divides by this same 0.5, so change both together.
        /// </summary>
        protected override string GetOneWeekControl(string sType)
        {
            string sResult = string.Empty;
            switch (m_COM.CInt(sType))
            {
                case 1:
                    sResult = m_COM.CStr(0.5);
                    break;
                case 2:
                    sResult = m_COM.CStr(0.5);
                    break;
                case 3:
                    sResult = m_COM.CStr(0);
                    break;
            }

            if (bPBF3ProLess)
            {
                sResult = string.Empty;
            }

            return sResult;
        }

        /// <summary>
        /// Period is the absolute control amount divided by the 0.5 weekly step, rounded by "#0". A
        /// control of -3.2 gives 6.4, shown as "6"; 3.3 gives 6.6, shown as "7". Type 3 gives "0",
        /// unknown types give empty, and the flag blanks all.
        /// </summary>
        protected override string GetControlPeriod(string sType)
        {
            // 조절기간
            string sResult = string.Empty;
            switch (m_COM.CInt(sType))
            {
                case 1:
                    sResult = GetBodyFatControl(GetMP("mbf_control_value"), GetMP("mbf_quantity"));
                    sResult = string.Format("{0:#0}", Math.Abs(m_COM.CSng(sResult)) / 0.5f);
                    break;
                case 2:
                    sResult = GetSLMControl(GetMP("muscle_quantity"));
                    sResult = string.Format("{0:#0}", Math.Abs(m_COM.CSng(sResult)) / 0.5f);
                    break;
                case 3:
                    sResult = m_COM.CStr(0);
                    break;
            }

            if (bPBF3ProLess)
            {
                sResult = string.Empty;
            }

            return sResult;
        }

        /// <summary>
        /// Passes the WHR or VSR value through unchanged unless bPBF3ProLess is set, in which case
        /// it returns empty.
        /// </summary>
        protected override string GetInterWhrOrVsr(string sValue)
        {
            string sResult = string.Empty;

            if (!bPBF3ProLess)
            {
                sResult = sValue;
            }
            else
            {
                sResult = string.Empty;
            }

            return sResult;
        }
        /// <summary>
        /// Chooses a body type message from a code string by reading only its first and last
        /// characters. An edema judge of 3 wins before the code is read at all. sValue must not be
        /// null, since Equals is called on it directly, and an empty code returns empty.
        /// </summary>
        protected override string GetBodyTypeComment(string sValue, String sEdemaJudge)
        {
            int tmpValue = m_COM.CInt(sEdemaJudge);
            int nTemp01, nTemp02;
            string sResult = string.Empty;
            string sBodyTypeTemp = string.Empty;

            if (tmpValue == 3)
            {
                sResult = m_Lang.GetMsgValue("INI_BODY_TYPE_EDEMA", "strBodyTypeEdema");
                return sResult;
            }

            if (sValue.Equals(String.Empty))
                return string.Empty;

            // A leading ':' or ';' counts as group 10; any other first character goes through
            // CInt. The last character always goes through CInt.
            if (sValue.Substring(0, 1).Equals(":") || sValue.Substring(0, 1).Equals(";"))
            {
                nTemp01 = 10;    //1, 2단계 부족
            }
            else
            {
                nTemp01 = m_COM.CInt(sValue.Substring(0, 1)); //1, 2단계 부족
            }

            nTemp02 = m_COM.CInt(sValue.Substring(sValue.Length - 1, 1));//15, 17단계 과잉

            // The first character picks a row group (0–2, 3–7, 8–9 or 10) and the last character
            // picks a pair (0–1, 2–3, 4–5, 6–7 or 8–9). A code starting with 3 and ending with 2
            // gives strStandard; one starting with ':' and ending with 9 gives strObeseIII.
            // Numbers outside these cases leave the text empty.
            switch (nTemp01)
            {
                case 0:
                case 1:
                case 2:
                    switch (nTemp02)
                    {
                        case 0:
                        case 1:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strLowfat");
                            break;
                        case 2:
                        case 3:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThin");
                            break;
                        case 4:
                        case 5:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strLowMuscular");
                            break;
                        case 6:
                        case 7:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThinFat");
                            break;
                        case 8:
                        case 9:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThinFat");
                            break;
                    }
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    switch (nTemp02)
                    {
                        case 0:
                        case 1:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strLowfatMuscular");
                            break;
                        case 2:
                        case 3:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strStandard");
                            break;
                        case 4:
                        case 5:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strOverFat");
                            break;
                        case 6:
                        case 7:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strBorderLine");
                            break;
                        case 8:
                        case 9:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThinFat");
                            break;
                    }
                    break;
                case 8:
                case 9:
                    switch (nTemp02)
                    {
                        case 0:
                        case 1:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strOverWeightMuscular");
                            break;
                        case 2:
                        case 3:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strOverWeight");
                            break;
                        case 4:
                        case 5:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strBorderLine");
                            break;
                        case 6:
                        case 7:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseI");
                            break;
                        case 8:
                        case 9:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseII");
                            break;
                    }
                    break;
                case 10:
                    switch (nTemp02)
                    {
                        case 0:
                        case 1:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strAthletic");
                            break;
                        case 2:
                        case 3:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strBorderLine");
                            break;
                        case 4:
                        case 5:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseI");
                            break;
                        case 6:
                        case 7:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseII");
                            break;
                        case 8:
                        case 9:
                            sBodyTypeTemp = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseIII");
                            break;
                    }
                    break;
            }

            // With the flag set, the two fixed comments are appended in parentheses, even when no
            // body type matched, which gives just the bracketed text.
            if (bPBF3ProLess)
            {
                sBodyTypeTemp = sBodyTypeTemp + " (" + m_Lang.GetMsgValue("XT_FIXED_COMMENT", "fixed_index_num_6") + ' ' + m_Lang.GetMsgValue("XT_FIXED_COMMENT", "fixed_index_num_7") + ")";
            }

            return sBodyTypeTemp;
        }
        /// <summary>
        /// Maps a judge number to message text for one of three sections. INI_LOW_OPTIMAL_TOP_JUDGE
        /// uses 0–2, while the other two sections use 1–3. An unknown section or number returns
        /// empty.
        /// </summary>
        protected override string Get_Compare_Measure_Data_Judge_Sub(string sSecType, int intTempValue)
        {
            string sTempValue = string.Empty;

            if (sSecType.Equals("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE"))
            {
                switch (intTempValue)
                {
                    case 1:
                        sTempValue = m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strSHORTAGEJudge");
                        break;
                    case 2:
                        sTempValue = m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strOPTIMALJudge");
                        break;
                    case 3:
                        sTempValue = m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strDEVELOPJudge");
                        break;
                }
            }

            if (sSecType.Equals("INI_CONTROL_TARGET"))
            {
                switch (intTempValue)
                {
                    case 1:
                        sTempValue = m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetLow");
                        break;
                    case 2:
                        sTempValue = m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetOptimal");
                        break;
                    case 3:
                        sTempValue = m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetUpper");
                        break;
                }
            }

            if (sSecType.Equals("INI_LOW_OPTIMAL_TOP_JUDGE"))
            {
                switch (intTempValue)
                {
                    case 0:
                        sTempValue = m_Lang.GetMsgValue("INI_LOW_OPTIMAL_TOP_JUDGE", "strUnderJudge");
                        break;
                    case 1:
                        sTempValue = m_Lang.GetMsgValue("INI_LOW_OPTIMAL_TOP_JUDGE", "strOptimalJudge");
                        break;
                    case 2:
                        sTempValue = m_Lang.GetMsgValue("INI_LOW_OPTIMAL_TOP_JUDGE", "strUpperJudge");
                        break;
                }
            }

            return sTempValue;
        }

        /// <summary>
        /// Marks the body type on the sheet as a filled circle 2 units across, decoding fat_xy the
        /// same way as GetBodyTypeComment. nXY holds the horizontal position and nXX the vertical
        /// one; the sngCurrentX and sngCurrentY offsets are added to both. An empty code draws
        /// nothing. The nBujong_judge value is passed in alongside the code.
        /// </summary>
        public void fuDrawShapeBox(Graphics drawGraph, Brush drawBrush, string sData, int nBujong_judge)
        {
            if (sData.Equals(String.Empty))
            {
                return;
            }

            float nXY;
            float nXX;

            int nData01;
            int nData02;

            if (sData.Substring(0, 1).Equals(":") || sData.Substring(0, 1).Equals(";"))
            {
                nData01 = 10;    //1, 2단계 부족
            }
            else
            {
                nData01 = m_COM.CInt(sData.Substring(0, 1)); //1, 2단계 부족
            }

            nData02 = m_COM.CInt(sData.Substring(sData.Length - 1, 1));//15, 17단계 과잉

            // The first character sets x: groups 0–2 at 132, 138 and 143.5, groups 3–7 in 3.875
            // steps from 153 to 168.5, and 8–10 at 178, 183.75 and 189.5. Anything else falls back
            // to 132.
            switch (nData01)
            {
                case 0:
                    nXY = 132F;
                    break;
                case 1:
                    nXY = 138F;
                    break;
                case 2:
                    nXY = 143.5F;
                    break;
                case 3:
                    nXY = 153F;
                    break;
                case 4:
                    nXY = 156.875F;
                    break;
                case 5:
                    nXY = 160.75F;
                    break;
                case 6:
                    nXY = 164.625F;
                    break;
                case 7:
                    nXY = 168.5F;
                    break;
                case 8:
                    nXY = 178F;
                    break;
                case 9:
                    nXY = 183.75F;
                    break;
                case 10:
                    nXY = 189.5F;
                    break;
                default:
                    nXY = 132F;
                    break;
            }

            // The last character sets y, with higher digits placed higher on the page: 9 to 4 step
            // 2.9 from 47.5 to 62, then 3, 2, 1 and 0 at 70.3, 79.3, 89.7 and 98.7, with 88 for
            // anything else. A code "35" lands at (153, 59.1) before the offsets are added.
            switch (nData02)
            {
                case 9:
                    nXX = 47.5F;
                    break;
                case 8:
                    nXX = 50.4F;
                    break;
                case 7:
                    nXX = 53.3F;
                    break;
                case 6:
                    nXX = 56.2F;
                    break;
                case 5:
                    nXX = 59.1F;
                    break;
                case 4:
                    nXX = 62F;
                    break;
                case 3:
                    nXX = 70.3F;
                    break;
                case 2:
                    nXX = 79.3F;
                    break;
                case 1:
                    nXX = 89.7F;
                    break;
                case 0:
                    nXX = 98.7F;
                    break;
                default:
                    nXX = 88F;
                    break;
            }

            float DrawPointX = nXY + sngCurrentX;
            float DrawPointY = nXX + sngCurrentY;

            SizeF size = new SizeF(2.0F, 2.0F);
            RectangleF rect = new RectangleF(new PointF(DrawPointX, DrawPointY), size);

            drawGraph.FillEllipse(drawBrush, rect);
        }

        #endregion

        #region Method

        /// <summary>
        /// Reads the reply command from byte 1 and updates m_COM.gn_SerialStatus. Any exception,
        /// such as a null or too-short array, sets ksStatusSend_Error and logs through fuSaveLog.
        /// The method returns true on every path, so callers learn the result only from the status.
        /// </summary>
        public override Boolean Receive_Data_Analyze(byte[] byteRecData)
        {
            try
            {
                string sRecCMD = ((char)byteRecData[1]).ToString();
                if (sRecCMD.Equals("I"))
                {
                    // Command(I) Information Query
                    m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusInfoReceive; // SYS_STATUS = 10
                }
                else if (sRecCMD.Equals("A"))
                {
                    // Measurement result Receive Finish
                    m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusMeasureFinish; // SYS_STATUS = 50
                    // An "A" reply first sets MeasureFinish, then byte 2, read as a character and
                    // converted with CInt, may replace it with one of seven device states. Any
                    // other digit leaves MeasureFinish in place.
                    int nTemp = m_COM.CInt((char)byteRecData[2]);
                    switch (nTemp)
                    {
                        case 1:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusScalar_Ready; // SYS_STATUS = 52 장치 준비 상태
                            break;
                        case 2:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusMonitor_Ready; // SYS_STATUS = 60 Monitor 준비 상태 완료임  
                            break;
                        case 3:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusCMD_Proceeding; // SYS_STATUS = 54 예약 된 명령수행 중임 
                            break;
                        case 4:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusAnalysis; // SYS_STATUS = 55 분석중
                            break;
                        case 5:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusWaitForPWOFF; // SYS_STATUS = 56 파워오프 실행중..
                            break;
                        case 6:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusToolOK; // SYS_STATUS = 57 Tool 조정 
                            break;
                        case 7:
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusMemberSetting; // SYS_STATUS = 58 회원정보 설정 
                            break;
                        default:
                            break;
                    }
                }
                else if (sRecCMD.Equals("B"))
                {
                    // Protocol Data Send Finish
                    if (byteRecData[2] == JW_Common.uCOM.CS_ACK)
                    {
                        // For "B" the move to InfoReceiveOK needs both an ACK in byte 2 and the
                        // current status DataReceive, so an ACK arriving in any other state
                        // changes nothing.
                        if (m_COM.gn_SerialStatus == JW_Common.enm_Serial_Status.ksStatusDataReceive)
                        {
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusInfoReceiveOK; // SYS_STATUS = 7
                        }
                    }
                }
                else if (sRecCMD.Equals("P"))
                {
                    // Confirm Measurement Data Request(Result)
                    if (byteRecData[2] == JW_Common.uCOM.CS_ACK)
                    {
                        // For "P" the step to RequestMeasureInfoOK likewise needs an ACK and the
                        // current status MeasureInfoFinish.
                        if (m_COM.gn_SerialStatus == JW_Common.enm_Serial_Status.ksStatusMeasureInfoFinish)
                        {
                            m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusRequestMeasureInfoOK; // SYS_STATUS = 3
                        }
                    }
                }
                else if (sRecCMD.Equals("M"))
                {
                    // Measurement Data Receive OK
                    m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusMeasureOK; // SYS_STATUS = 9
                }
            }
            catch (Exception ex)
            {
                m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.ksStatusSend_Error;
                m_COM.fuSaveLog("Receive_Data_Analyze", ex);
            }

            return true;
        }

        /// <summary>
        /// Builds the "I" query frame. fuGetCheckSendData wraps the single letter with the true
        /// option, as every builder in this file does, and an "I" reply then sets
        /// ksStatusInfoReceive.
        /// </summary>
        public override byte[] GetSCMD_Check()
        {
            byte[] tSendData = new Byte[0]; // Data Chang to Byte Array
            char[] chrTempMemberInfoBase = "I".ToCharArray(); // 식별코드 설정 I = Information
            Byte[] byteChrTempMemberInfoBase = fuCharArrToByteArr(chrTempMemberInfoBase);

            tSendData = fuGetCheckSendData(byteChrTempMemberInfoBase, true);

            return tSendData;
        }

        /// <summary>
        /// Builds the "A" frame; the device's "A" reply carries the status digit that
        /// Receive_Data_Analyze reads from byte 2.
        /// </summary>
        public override byte[] GetSCMD_Loop()
        {
            byte[] tSendData = new Byte[0]; // Data Chang to Byte Array

            // 식별코드 설정 A = Accurate / Detailed
            char[] chrTempMemberInfoBase = "A".ToCharArray();

            Byte[] byteChrTempMemberInfoBase = fuCharArrToByteArr(chrTempMemberInfoBase);

            // 전송 데이터 조합
            tSendData = fuGetCheckSendData(byteChrTempMemberInfoBase, true);

            return tSendData;
        }

        /// <summary>
        /// Builds the "B" member frame as text followed by the name image. The text is "B", the ID
        /// in a 20-wide field filled with ' ', one sex digit, four age digits and four height
        /// digits. Four zeroed value fields of 6, 4, 4 and 4 digits follow, then the two-digit bth
        /// and the image width "0224" and height "024". MemberName must not be null, since Trim is
        /// called on it.
        /// </summary>
        public override byte[] GetSCMD_SendMember(string MemberID, string MemberName, int MemberGender, int MemberAge, float MemberHeight, float MemberWeight)
        {
            byte[] tSendData = new Byte[0];
            // 전송 데이터 임시 저장소
            byte[] tTmpSendData = new Byte[0];

            //식별코드 설정 B = Base information
            string TxtID = m_COM.fuFormatSetLengthChar(MemberID, 20, ' ', 1);
            string TxtName = MemberName.Trim();
            string TxtSex = string.Format("{0:0}", MemberGender);
            string TxtAge = string.Format("{0:0000}", MemberAge);
            // Height is sent in tenths: 172.5 becomes 1725, and "{0:0000}" pads 85 to "0085". Ages
            // or heights that need more digits overflow their field width.
            string TxtHeight = string.Format("{0:0000}", MemberHeight * 10);


            string TxtSV = string.Format("{0:000000}", 0); // 상체 근육량
            string TxtAL = string.Format("{0:0000}", 0); // 팔 근육량
            string TxtSL = string.Format("{0:0000}", 0); // 다리 근육량
            string TxtWaist = string.Format("{0:0000}", 0); // 허리둘레(cm)

            string bth = string.Format("{0:00}", 0); // 이미지 이동 수평 좌표
            string mbmp = string.Format("{0:0000}", nMemberFileWidth); // bmp 파일 가로
            string mhmp = string.Format("{0:000}", nMemberFileHeight); // bmp 파일 세로

            // Gender 0 is sent as "1" and every other value as "2".
            if (TxtSex.Equals("0"))
            {
                TxtSex = "1";
            }
            else
            {
                TxtSex = "2";
            }

            // 회원기본정보
            string strTempMemberHeader = TxtID + TxtSex + TxtAge + TxtHeight;
            string strTempMemberInfoBase = TxtSV + TxtAL + TxtSL + TxtWaist + bth + mbmp + mhmp;

            byte[] tHeader = fuCharArrToByteArr("B".ToCharArray());
            byte[] tCMD = fuCharArrToByteArr(strTempMemberHeader.ToCharArray());
            byte[] tDATA = fuCharArrToByteArr(strTempMemberInfoBase.ToCharArray());
            // The trimmed name is turned into image bytes by Make_Name_Image_For_Send_Member and
            // placed last, after the fixed-width text.
            byte[] tBMP = Make_Name_Image_For_Send_Member(TxtName);


            tTmpSendData = fuByteArrAddByteArr(tHeader, tCMD, tDATA, tBMP);

            tSendData = fuGetCheckSendData(tTmpSendData, true);

            return tSendData;
        }

        /// <summary>
        /// Builds the "PL" logo frame: the width as "0296" and the height as "096", followed by the
        /// logo bytes from Get_HEX_LogoBMP_File_Send_To_Machine. That call gets the 3552 size, the
        /// width and height each reduced by one, and byteOnePixelValue.
        /// </summary>
        public override byte[] GetSCMD_SendLogo()
        {
            byte[] tSendData = new Byte[0];
            byte[] tTmpSendData = new Byte[0];
            string tTmpWidth = string.Format("{0:0000}", nLogoFileWidth);
            string tTmpHeight = string.Format("{0:000}", nLogoFileHeight);

            byte[] tCMD = fuCharArrToByteArr("PL".ToCharArray());
            byte[] tDATA = fuCharArrToByteArr((tTmpWidth + tTmpHeight).ToCharArray());
            

            byte[] tBMP = Get_HEX_LogoBMP_File_Send_To_Machine(nLogoFileSize, nLogoFileWidth - 1, nLogoFileHeight - 1, byteOnePixelValue);
            tTmpSendData = fuByteArrAddByteArr(tCMD, tDATA, tBMP);

            tSendData = fuGetCheckSendData(tTmpSendData, true);

            return tSendData;
        }

        /// <summary>
        /// Builds the "D" data acknowledgement, whose payload is the letter followed by '\x06', the
        /// ASCII ACK control code.
        /// </summary>
        public override byte[] GetSCMD_ReceiveOK()
        {
            byte[] tSendData = new Byte[0]; // Data Chang to Byte Array
            // 식별코드 설정 D = Data ACK
            char[] chrTempMemberInfoBase = (("D" + '\x06')).ToCharArray();

            Byte[] byteChrTempMemberInfoBase = fuCharArrToByteArr(chrTempMemberInfoBase);

            // 전송 데이터 조합
            tSendData = fuGetCheckSendData(byteChrTempMemberInfoBase, true);

            return tSendData;
        }

        /// <summary>
        /// Builds the "M" measurement read request; an "M" reply later sets ksStatusMeasureOK in
        /// Receive_Data_Analyze.
        /// </summary>
        public override byte[] GetSCMD_CallData()
        {
            byte[] tSendData = new Byte[0]; // Data Chang to Byte Array

            // 식별코드 설정 M = Measurement Data Read
            char[] chrTempMemberInfoBase = "M".ToCharArray();

            Byte[] byteChrTempMemberInfoBase = fuCharArrToByteArr(chrTempMemberInfoBase);

            // 전송 데이터 조합
            tSendData = fuGetCheckSendData(byteChrTempMemberInfoBase, true);
            return tSendData;
        }
        #endregion
    }
}

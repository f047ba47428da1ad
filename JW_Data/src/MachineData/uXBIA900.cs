/*
 * Specialises the shared uData machine handling for the XBIA 900. It builds the serial commands
 * sent to the device and reacts to the device's replies. It turns raw received strings into dates,
 * times, control values and body-type comments, and it renders the printable result sheet.
 * Receive_Data_Analyze drives the serial exchange: it reads the second byte of each reply and
 * advances the shared m_COM.gn_SerialStatus, while the GetSCMD_* methods build the matching
 * outgoing frames through fuGetCheckSendData. GetPrintInterfaceData draws onto a template image,
 * pulling each value through GetInterData and placing it at fixed page coordinates, many of which
 * come from the same graph constants the GetGRAPH_* overrides hand to the base class.
 * fuDrawShapeBox and fuDrawGradeCheckBox both add the base-class offsets sngCurrentX and
 * sngCurrentY, so the print routine sets those offsets only around the call that needs a shift and
 * clears them again.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using JW_Common;
using JW_Language;

namespace JW_Data.MachineData
{
	/// <summary> XBia900 아이템중에서 필요한 아이템을 변경(X,C타입)한 클래스! </summary>
	public sealed class uXBIA900 : uData
	{
		/// <summary> uXBIA900() - Constructor </summary>
		/// <remarks></remarks>
		public uXBIA900() : base()
		{
		}
		
		/// <summary> uXBIA900(JW_Common.uCOM, JW_Language.uLANG) - Constructor </summary>
		/// <param name="m_TempCOM">JW_Common.uCOM - COM file</param>
		/// <param name="m_TempLang">JW_Language.uLANG - Language file</param>
		/// <remarks>Class file 초기화 </remarks>
		public uXBIA900(uCOM m_TempCOM, uLANG m_TempLang)
		{
			//------------------------
			//machine name 설정
			//------------------------
			m_TempCOM.SetGSSYSMachineName("XBIA 900");
			
			// The machine name is stored on the same uCOM instance before Init receives it, so
			// anything Init reads from that object already sees "XBIA 900"; swapping these two
			// statements would change that order.
			Init(m_TempCOM, m_TempLang);
		}
		
		#region "Interface 3p global set funcions"
		// X BIA 900 기존 machine 소스 참고해서 작업한 상/하한 설정값 입니다.
		// 기본 상속 클래스에도 호출은 하지만 X BIA 900의 상/하한 그래프 값은 변경이 되지 않으므로 상/하한 기준값으로 사용되는 전역변수들을 이름은 유지한 채로 내용만 새로 덮어씌어줍니다.
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_TOTAL_WIDTH   = 116.6f;
		/// <summary>
		/// These six constants are ascending positions on the main bar graph: minimum 27.4, start
		/// 29, low 58, standard 68.55, top 79.1 and total 116.6. The standard value is the midpoint
		/// of low and top ((58 + 79.1) / 2 = 68.55). GetPrintInterfaceData also uses
		/// csngGRAPH_START_POINT and csngGRAPH_TOTAL_WIDTH directly as the left and right ends of
		/// every bar, and START_POINT as the x position of the measurement time text, so editing
		/// one moves all of those drawings together.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_TOP_WIDTH 	= 79.1f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_STD_WIDTH 	= 68.55f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_LOW_WIDTH 	= 58f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_MIN_WIDTH 	= 27.4f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_START_POINT   = 29f;
		
		/// <summary> XBIA 900 typeGRAPH_WIDTH_Info 변경사항 </summary>
		/// <returns>typeGRAPH_WIDTH_Info - Window 그래프 구분선 설정</returns>
		/// <remarks>Interface 3p 그래프 상/하한 설정</remarks>
		protected override GRAPH_WIDTH_Info GetGRAPH_WIDTH_Info()
		{
			// A fresh GRAPH_WIDTH_Info is built on each call and filled only from the constants
			// above, so callers never share or alter one instance, and the values cannot change at
			// run time.
			GRAPH_WIDTH_Info
		 	   graphInfo	   = new GRAPH_WIDTH_Info();
		 	   
		 	   graphInfo.sngGRAPH_TOTAL_WIDTH = csngGRAPH_TOTAL_WIDTH;
		 	   graphInfo.sngGRAPH_TOP_WIDTH   = csngGRAPH_TOP_WIDTH;
		 	   graphInfo.sngGRAPH_STD_WIDTH   = csngGRAPH_STD_WIDTH;
		 	   graphInfo.sngGRAPH_LOW_WIDTH   = csngGRAPH_LOW_WIDTH;
		 	   graphInfo.sngGRAPH_MIN_WIDTH   = csngGRAPH_MIN_WIDTH;
		 	   graphInfo.sngGRAPH_START_POINT = csngGRAPH_START_POINT;
		 	   
		 	   return graphInfo;
		}
		
		/// <summary>
		/// The VFA/WHR graph positions: start 26.3, low 45, top 73.5 and total 117 are the anchors
		/// d1, d3, d8 and d20 in VFA_Level_Graph_XBIA900, so changing them reshapes the
		/// level-to-width mapping as well as the graph dividers. The standard width 59.25 is the
		/// midpoint of low and top ((45 + 73.5) / 2).
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_WHR_VFA_TOTAL_WIDTH   = 117f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_WHR_VFA_TOP_WIDTH		= 73.5f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_WHR_VFA_STD_WIDTH		= 59.25f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_WHR_VFA_LOW_WIDTH		= 45f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_WHR_VFA_MIN_WIDTH		= 27.3f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_WHR_VFA_START_POINT   = 26.3f;
		
		/// <summary> XBIA 900 typeGRAPH_WHR_VFA_WIDTH_Info 변경사항 </summary>
		/// <returns>typeGRAPH_WHR_VFA_WIDTH_Info - Window 그래프 구분선 설정</returns>
		/// <remarks>Interface 3p 그래프 상/하한 설정</remarks>
		protected override GRAPH_WHR_VFA_WIDTH_Info GetGRAPH_WHR_VFA_WIDTH_Info()
		{
			// Same pattern as GetGRAPH_WIDTH_Info: a new object per call, copied field by field
			// from the WHR/VFA constants.
			GRAPH_WHR_VFA_WIDTH_Info
		       graphInfo		     = new GRAPH_WHR_VFA_WIDTH_Info();
		     
		     graphInfo.sngGRAPH_WHR_VFA_TOTAL_WIDTH = csngGRAPH_WHR_VFA_TOTAL_WIDTH;
		     graphInfo.sngGRAPH_WHR_VFA_TOP_WIDTH   = csngGRAPH_WHR_VFA_TOP_WIDTH;
		     graphInfo.sngGRAPH_WHR_VFA_STD_WIDTH   = csngGRAPH_WHR_VFA_STD_WIDTH;
		     graphInfo.sngGRAPH_WHR_VFA_LOW_WIDTH   = csngGRAPH_WHR_VFA_LOW_WIDTH;
		     graphInfo.sngGRAPH_WHR_VFA_MIN_WIDTH   = csngGRAPH_WHR_VFA_MIN_WIDTH;
		     graphInfo.sngGRAPH_WHR_VFA_START_POINT = csngGRAPH_WHR_VFA_START_POINT;
		     
		     return graphInfo;
		     
		}
		
		
		/// <summary>
		/// Control-target positions, ascending from minimum 152 through start 151, low 161,
		/// standard 166 (midpoint of 161 and 171), top 171 to total 181. Beyond this graph they are
		/// reused as plain x coordinates: the vertical grid lines in the Control Target print
		/// block, column 8 of the body-shape grid, the edema text position, the Std weight label,
		/// the Protein legend text and the Mineral legend swatch, so a change here shifts those
		/// items too.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH   = 181f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_CONTROL_TARGET_TOP_WIDTH     = 171f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_CONTROL_TARGET_STD_WIDTH     = 166f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_CONTROL_TARGET_LOW_WIDTH     = 161f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_CONTROL_TARGET_MIN_WIDTH     = 152f;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float csngGRAPH_CONTROL_TARGET_START_POINT   = 151f;
		
		/// <summary> XBIA 900 typeGRAPH_CONTROL_TARGET_Info 변경사항 </summary>
		/// <returns>typeGRAPH_CONTROL_TARGET_Info - Window 그래프 구분선 설정</returns>
		/// <remarks>Interface 3p 그래프 상/하한 설정</remarks>
		protected override GRAPH_CONTROL_TARGET_Info GetGRAPH_CONTROL_TARGET_Info()
		{
			// Builds and returns a new control-target info object on each call, copied from the
			// constants above.
			GRAPH_CONTROL_TARGET_Info
		       graphInfo			     = new GRAPH_CONTROL_TARGET_Info();
		     
		     graphInfo.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH     = csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH;
		     graphInfo.sngGRAPH_CONTROL_TARGET_TOP_WIDTH       = csngGRAPH_CONTROL_TARGET_TOP_WIDTH;
		     graphInfo.sngGRAPH_CONTROL_TARGET_STD_WIDTH       = csngGRAPH_CONTROL_TARGET_STD_WIDTH;
		     graphInfo.sngGRAPH_CONTROL_TARGET_LOW_WIDTH       = csngGRAPH_CONTROL_TARGET_LOW_WIDTH;
		     graphInfo.sngGRAPH_CONTROL_TARGET_MIN_WIDTH       = csngGRAPH_CONTROL_TARGET_MIN_WIDTH;
		     graphInfo.sngGRAPH_CONTROL_TARGET_START_POINT     = csngGRAPH_CONTROL_TARGET_START_POINT;
		     
		     return graphInfo;
		     
		}
		#endregion
		
		/// <summary> 회원 이름 이미지 가로/세로 크기 </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const int nMemberFileWidth     = 224;
		/// <summary>
		/// The width 224 is written into the member command as the three-digit text "224" by
		/// GetSCMD_SendMember, so a width of 1000 or more would no longer fit that field.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const int nMemberFileHeight    = 24;
		/// <summary> 로고 이미지 크기 </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const int nLogoFileSize        = 3552;
		/// <summary>
		/// nLogoFileSize equals nLogoFileWidth × nLogoFileHeight / 8 (296 × 96 / 8 = 3552). The
		/// size goes into the logo header, and the width and height, each reduced by one, go to the
		/// image encoder, so the three values are used together.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const int nLogoFileWidth       = 296;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const int nLogoFileHeight      = 96;
		/// <summary>
		/// Passed unchanged as the last argument of Get_HEX_LogoBMP_File_Send_To_Machine when the
		/// logo image frame is built.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const byte byteOnePixelValue   = 0;
		
		/// <summary> Print되는 이미지 </summary>
		const string sPrintColorPage     = "X BIA 900 MAIN.wmf";
		const string sPrintBlackPage     = "X BIA 900 MAIN BLACK.wmf";
		/// <summary> Print preview되는 이미지. JPG </summary>
		const string sPrintPreviewPage   = "X BIA 900 MAIN.jpg";
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const float sngTempGraphResize = 3f;
		
		#region "FUNCTION : <PRINT>을 클릭시  Pirnt하는 값 가져오기"
		///<summary> <PRINT>을 클릭시  Pirnt하는 값 가져오기 </summary>
		protected override Bitmap GetPrintInterfaceData()
		{
			// The locals are reused across sections: nValue holds first a judgement code and later
			// the print option. fntPrint and penPrint are reassigned many times, so each section
			// must set the font or pen it needs before drawing.
			float            sngGraphX, sngGraphY, sngGraphGap, sngLineHeight;
			float            sngBorder, sngTotal, sngBarX, sngBarWidth;
			int              nValue;
			string           sJudge     = string.Empty;
			
			//X BIA 900의 Print할 파일 이름은 정해져 있음
			Bitmap           bmpPrint   = new Bitmap(1, 1, PixelFormat.Format24bppRgb);
			// The template file name is fixed and only the folder comes from
			// m_COM.gs_Img_Print_Path, so a different sheet layout means changing
			// sPrintPreviewPage.
			string           sPrintFile = m_COM.gs_Img_Print_Path + sPrintPreviewPage;
			
			// When the template file is missing, drawing proceeds onto the 1×1 placeholder created
			// above, so the method still returns a bitmap, but almost every drawn item falls
			// outside it.
			if(File.Exists(sPrintFile))
				bmpPrint	= new Bitmap(sPrintFile);
			
			// The resolution is forced to 96 dpi so that page-unit coordinates map to the same
			// pixel positions whatever resolution the template file carries.
			bmpPrint.SetResolution(96, 96);
			Graphics     grpPrint	   = Graphics.FromImage(bmpPrint);
			
			// Every coordinate below is expressed in the page unit configured in
			// m_COM.gn_PrintUnit. The scale transform of 1,1 leaves that mapping unchanged.
			grpPrint.PageUnit			 = m_COM.gn_PrintUnit;
			grpPrint.ScaleTransform(1, 1);
			
			//Logo
			{
				// Placeholder logo used when the logo file at sImageLogo24FullName does not exist.
				// The resolution set on the next line applies to this placeholder, not to a bitmap
				// loaded afterwards.
				Bitmap       	 bmpLogo       = new Bitmap(1, 1);
				
				bmpLogo.SetResolution(96, 96);	//Logo size 수정
				if(File.Exists(sImageLogo24FullName))
					bmpLogo				   = new Bitmap(sImageLogo24FullName);
				
				// The PictureBox only holds the image. The actual stretch comes from DrawImage,
				// whose explicit width and height scale the logo into a 60 × 20 box at (136.1,
				// 24.5). The using block disposes the control once the logo is drawn.
				using(PictureBox picLogo = new PictureBox())
				{
					int		 nLogoWidth       = 60;	//logo width
					int		 nLogoHeight      = 20;	//logo height
					
					picLogo.SizeMode			   = PictureBoxSizeMode.StretchImage;
					picLogo.Size				   = new Size(nLogoWidth, nLogoHeight);
					picLogo.Image				   = bmpLogo;
					
					grpPrint.DrawImage(picLogo.Image, 136.1f, 24.5f, nLogoWidth, nLogoHeight);
				}
			}
			
			// The header fields use a bold 9-point font in the language's font family. All texts
			// in this method are left-aligned and vertically centred on the given point.
			Font               fntPrint	   = new Font(m_Lang.fuGetFontName(),  9, FontStyle.Bold);
			SolidBrush         brsPrint	   = new SolidBrush(Color.Black);
			Pen                penPrint	   = new Pen(brsPrint, 0.01f);
			
			// The date and time share row y = 38.8. The time's x coordinate is
			// csngGRAPH_START_POINT (29), so moving the graph start also moves this text.
			fuDrawTxtData(grpPrint, new PointF( 10.1f, 38.8f), fntPrint, brsPrint, GetInterData("received_DATETIME"),     enm_Align.Align_Left, enm_Align.Align_Middle); //측정일자
			fuDrawTxtData(grpPrint, new PointF( csngGRAPH_START_POINT, 38.8f), fntPrint, brsPrint, GetInterData("received_time"),     enm_Align.Align_Left, enm_Align.Align_Middle); //측정일시
			fuDrawTxtData(grpPrint, new PointF( 51f,  26f),    fntPrint, brsPrint, GetInterData("mname") +" / "+ GetInterData("id_number"),  enm_Align.Align_Left, enm_Align.Align_Middle); //이름 / ID
			fuDrawTxtData(grpPrint, new PointF( 51f,   38.8f), fntPrint, brsPrint, GetInterData("height"),            enm_Align.Align_Left, enm_Align.Align_Middle); //신장
			fuDrawTxtData(grpPrint, new PointF( 94f,   38.8f), fntPrint, brsPrint, GetInterData("age"),               enm_Align.Align_Left, enm_Align.Align_Middle); //연령
			fuDrawTxtData(grpPrint, new PointF( 75f,   38.8f), fntPrint, brsPrint, GetInterData("weight"),            enm_Align.Align_Left, enm_Align.Align_Middle); //체중
			fuDrawTxtData(grpPrint, new PointF(112f,   38.8f), fntPrint, brsPrint, GetInterData("inter_sex"),         enm_Align.Align_Left, enm_Align.Align_Middle); //성별
			
			// For each measured item the value sits at one y, its "[low ~ top]" range 4 units
			// below, and its judgement 4 units above. Weight starts at y 63.2, and each following
			// item in the left column is 14 units lower (77.2, 91.2, 105.2).
			fntPrint				= new Font(m_Lang.fuGetFontName(),  9);
			fuDrawTxtData(grpPrint, new PointF(12.2f,  63.2f), fntPrint,  brsPrint, GetInterData("weight"),            enm_Align.Align_Left, enm_Align.Align_Middle); //체중
			fuDrawTxtData(grpPrint, new PointF(11.6f,  67.2f), fntPrint,  brsPrint, "[" + GetInterData("weight_low_limit")+" ~ "+GetInterData("weight_top_limit") + "]", enm_Align.Align_Left, enm_Align.Align_Middle);        //체중상하한
			fuDrawTxtData(grpPrint, new PointF(42.2f,  63.2f), fntPrint,  brsPrint, GetInterData("std_weight"),        enm_Align.Align_Left, enm_Align.Align_Middle); //Std 체중
			// Get_Compare_Measure_Data_Judge compares the value with its lower and upper limits.
			// The code it returns is turned into text by the override
			// Get_Compare_Measure_Data_Judge_Sub below, where 0, 1 and 2 pick the under, optimal
			// and upper messages; any other code prints an empty string.
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("weight_low_limit"), GetInterData("weight_top_limit"), GetInterData("weight"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(24f,    59.2f), fntPrint,  brsPrint, sJudge,                            enm_Align.Align_Left, enm_Align.Align_Middle); //체중판정
			
			fuDrawTxtData(grpPrint, new PointF(12.2f,  77.2f), fntPrint,  brsPrint, GetInterData("lbm_quantity"),      enm_Align.Align_Left, enm_Align.Align_Middle); //체지방량
			fuDrawTxtData(grpPrint, new PointF(11.6f,  81.2f), fntPrint,  brsPrint, "[" + GetInterData("lbm_low_limit")+" ~ "+GetInterData("lbm_top_limit")+ "]", enm_Align.Align_Left, enm_Align.Align_Middle);        //체지방량상하한
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("lbm_low_limit"), GetInterData("lbm_top_limit"), GetInterData("lbm_quantity"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(24f,    73.2f), fntPrint,  brsPrint, sJudge,                            enm_Align.Align_Left, enm_Align.Align_Middle); //체지방량판정
			
			fuDrawTxtData(grpPrint, new PointF(12.2f,  91.2f), fntPrint,  brsPrint, GetInterData("muscle_quantity"),   enm_Align.Align_Left, enm_Align.Align_Middle); //주/부근량
			fuDrawTxtData(grpPrint, new PointF(11.6f,  95.2f), fntPrint,  brsPrint, "[" + GetInterData("muscle_low_limit") + " ~ "+GetInterData("muscle_top_limit")+"]", enm_Align.Align_Left, enm_Align.Align_Middle);  //주/부근량상하한
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("muscle_low_limit"), GetInterData("muscle_top_limit"), GetInterData("muscle_quantity"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(24f,    87.2f), fntPrint,  brsPrint, sJudge,                            enm_Align.Align_Left, enm_Align.Align_Middle); //주/부근량판정
			
			fuDrawTxtData(grpPrint, new PointF(12.2f,   105.2f), fntPrint,  brsPrint, GetInterData("tbw_quantity"),     enm_Align.Align_Left, enm_Align.Align_Middle); //TBW
			fuDrawTxtData(grpPrint, new PointF(11.6f,   109.2f), fntPrint,  brsPrint, "[" + GetInterData("tbw_low_limit") + " ~ "+GetInterData("tbw_top_limit")+"]", enm_Align.Align_Left, enm_Align.Align_Middle);  //TBW상하한
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("tbw_low_limit"), GetInterData("tbw_top_limit"), GetInterData("tbw_quantity"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(24f,     102.2f), fntPrint,  brsPrint, sJudge,                           enm_Align.Align_Left, enm_Align.Align_Middle); //TBW판정
			
			// Protein, mineral and MBF are laid out as further columns on the y = 105.2 row, at x
			// 41.2, 70.2 and 99.2, each with its range and judgement at the same relative offsets
			// as the left column.
			fuDrawTxtData(grpPrint, new PointF(41.2f,   105.2f), fntPrint,  brsPrint, GetInterData("protein_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //단백질양
			fuDrawTxtData(grpPrint, new PointF(40.6f,  109.2f),  fntPrint,  brsPrint, "[" + GetInterData("protein_low_limit") + " ~ "+ GetInterData("protein_top_limit")+"]", enm_Align.Align_Left, enm_Align.Align_Middle); //단백질상하한
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("protein_low_limit"), GetInterData("protein_top_limit"), GetInterData("protein_quantity"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(50f,    101.2f),  fntPrint,  brsPrint, sJudge,                          enm_Align.Align_Left, enm_Align.Align_Middle); //단백질판정
			
			// The mineral quantity is printed twice, at y 91.2 and y 105.2, so the same value
			// appears on two rows of the template.
			fuDrawTxtData(grpPrint, new PointF(70.2f,   91.2f),  fntPrint,  brsPrint, GetInterData("mineral_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //무기질양
			fuDrawTxtData(grpPrint, new PointF(70.2f,  105.2f),  fntPrint,  brsPrint, GetInterData("mineral_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //무기질양
			fuDrawTxtData(grpPrint, new PointF(69.6f,  109.2f),  fntPrint,  brsPrint, "[" + GetInterData("mineral_low_limit") + " ~ "+ GetInterData("mineral_top_limit") +"]", enm_Align.Align_Left, enm_Align.Align_Middle); //무기질상하한
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("mineral_low_limit"), GetInterData("mineral_top_limit"), GetInterData("mineral_quantity"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(79f,    101.2f),  fntPrint,  brsPrint, sJudge,                          enm_Align.Align_Left, enm_Align.Align_Middle); //무기질판정
			
			// The MBF quantity is printed three times, at y 77.2, 91.2 and 105.2, and its range at
			// 109.2.
			fuDrawTxtData(grpPrint, new PointF(99.2f,   77.2f),  fntPrint,  brsPrint, GetInterData("mbf_quantity"),     enm_Align.Align_Left, enm_Align.Align_Middle); //기초대사량
			fuDrawTxtData(grpPrint, new PointF(99.2f,   91.2f),  fntPrint,  brsPrint, GetInterData("mbf_quantity"),     enm_Align.Align_Left, enm_Align.Align_Middle); //기초대사량
			fuDrawTxtData(grpPrint, new PointF(99.2f,  105.2f),  fntPrint,  brsPrint, GetInterData("mbf_quantity"),     enm_Align.Align_Left, enm_Align.Align_Middle); //기초대사량
			fuDrawTxtData(grpPrint, new PointF(98.6f,  109.2f),  fntPrint,  brsPrint, "[" + GetInterData("mbf_standard_under") + " ~ "+ GetInterData("mbf_standard_over")+"]", enm_Align.Align_Left, enm_Align.Align_Middle); //기초대사량상하한
			// The MBF judgement uses the mbf_standard_under and mbf_standard_over keys as its
			// limits, unlike the other items, which use *_low_limit and *_top_limit.
			nValue					= Get_Compare_Measure_Data_Judge(GetInterData("mbf_standard_under"), GetInterData("mbf_standard_over"), GetInterData("mbf_quantity"));
			sJudge					= Get_Compare_Measure_Data_Judge_Sub("INI_LOW_OPTIMAL_TOP_JUDGE", nValue);
			fuDrawTxtData(grpPrint, new PointF(111f,   101.2f),  fntPrint,  brsPrint, sJudge,                          enm_Align.Align_Left, enm_Align.Align_Middle); //기초대사량판정
			
			// fuDrawShapeBox adds sngCurrentX and sngCurrentY to its box position. These offsets
			// shift the edema box 1.5 right and 2 up, and they are reset to 0 right after so that
			// fuDrawGradeCheckBox, which also adds them, draws without a shift.
			sngCurrentX				= 1.5f;
			sngCurrentY				= -2f;
			// The fat_xy value is a position string whose first character picks the grid column
			// and whose last character picks the row. A bujong_judge of 3 replaces the box with
			// the edema text.
			fuDrawShapeBox(grpPrint, brsPrint, GetInterData("fat_xy"), m_COM.CInt(GetInterData("bujong_judge")));	//부종판정
			sngCurrentX				= 0;
			sngCurrentY				= 0;
			
			fuDrawTxtData(grpPrint, new PointF(14.5f,  262.5f),  fntPrint,  brsPrint, GetInterData("inter_bujong_judge"), enm_Align.Align_Left, enm_Align.Align_Middle);  //부종판정 글씨
			
			//------------------------
			//Graph drawing
			//------------------------
			sngGraphY				= 140;
			sngGraphGap				= 8.5f;
			sngLineHeight			= 1.5f;
			// Five bars stacked 8.5 units apart at y 140, 148.5, 157, 165.5 and 174, each running
			// from x 29 to 116.6. The percentage from interface data is raised by 3 before it is
			// passed to fuDrawLineData, and the raw value text is passed as the label.
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, sngGraphY+sngGraphGap*0), new PointF(csngGRAPH_TOTAL_WIDTH, sngGraphY+sngGraphGap*0), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphWeightPercent")) + 3,	GetInterData("inter_weight"));	//체중
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, sngGraphY+sngGraphGap*1), new PointF(csngGRAPH_TOTAL_WIDTH, sngGraphY+sngGraphGap*1), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphBMIPercent")) + 3,	GetInterData("bmi"));	//BMI
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, sngGraphY+sngGraphGap*2), new PointF(csngGRAPH_TOTAL_WIDTH, sngGraphY+sngGraphGap*2), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphPBFPercent")) + 3,	GetInterData("pbf_rate"));	//PBF
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, sngGraphY+sngGraphGap*3), new PointF(csngGRAPH_TOTAL_WIDTH, sngGraphY+sngGraphGap*3), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphMBFPercent")) + 3,	GetInterData("mbf_quantity"));//MBF
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, sngGraphY+sngGraphGap*4), new PointF(csngGRAPH_TOTAL_WIDTH, sngGraphY+sngGraphGap*4), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphSLMPercent")) + 3,	GetInterData("inter_slm"));			//slm percent
			
			// The graduation scales sit 5.3 units above their bars (134.7 against 140), use the
			// same 8.5 gap, and start at x 39.9 in a 7-point font.
			sngGraphX				= 39.9f;
			sngGraphY				= 134.7f;
			sngGraphGap				= 8.5f;
			sngLineHeight			= 1.5f;
			fntPrint				= new Font(m_Lang.fuGetFontName(), 7);
			//graph lookup표
			Graph_Graduation_Mark_Adult_IOI(grpPrint, fntPrint, brsPrint, new PointF(sngGraphX, sngGraphY+sngGraphGap*0), 70, enm_Graduation.Weight, m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);
			// Sex and age are converted with m_COM.CInt and passed to each scale along with the
			// item type. The leading number and the final false flag are passed through unchanged.
			Graph_Graduation_Mark_Adult_IOI(grpPrint, fntPrint, brsPrint, new PointF(sngGraphX, sngGraphY+sngGraphGap*1),  0, enm_Graduation.BMI,    m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);
			Graph_Graduation_Mark_Adult_IOI(grpPrint, fntPrint, brsPrint, new PointF(sngGraphX, sngGraphY+sngGraphGap*2), 10, enm_Graduation.PBF,    m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);
			Graph_Graduation_Mark_Adult_IOI(grpPrint, fntPrint, brsPrint, new PointF(sngGraphX, sngGraphY+sngGraphGap*3), 10, enm_Graduation.MBF,    m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);
			Graph_Graduation_Mark_Adult_IOI(grpPrint, fntPrint, brsPrint, new PointF(sngGraphX, sngGraphY+sngGraphGap*4), 70, enm_Graduation.SLM,    m_COM.CInt(GetInterData("sex")), m_COM.CInt(GetInterData("age")), false);
			
			fntPrint				= new Font(m_Lang.fuGetFontName(), 8);
			// The abdominal bars at y 199, 206 and 216 do not follow the 8.5 spacing above. They
			// reuse sngLineHeight (1.5) and the same +3 adjustment of the percentage.
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, 199), new PointF(csngGRAPH_TOTAL_WIDTH, 199), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphMVFLevelPercent")) + 3, GetInterData("mvf_level"));  //MVF LEVEL
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, 206), new PointF(csngGRAPH_TOTAL_WIDTH, 206), sngLineHeight, m_COM.CSng(GetInterData("inter_GraphVFAPercent")) + 3, 		GetInterData("vfa"));  //VFA
			fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_START_POINT, 216), new PointF(csngGRAPH_TOTAL_WIDTH, 216), sngLineHeight, m_COM.CSng(GetInterData("inter_whr_rate_Percent")) + 3, GetInterData("whr_rate"));  //WHR
			
			fntPrint				= new Font(m_Lang.fuGetFontName(), 9, FontStyle.Bold);
			// The MVF and MSF quantities share row y 220 in a bold 9-point font.
			fuDrawTxtData(grpPrint, new PointF(43,  220), fntPrint,  brsPrint, GetInterData("mvf_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle);  //MVF LEVEL
			fuDrawTxtData(grpPrint, new PointF(102, 220), fntPrint,  brsPrint, GetInterData("msf_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle);  //MSF LEVEL
			
			fntPrint				= new Font(m_Lang.fuGetFontName(), 7);
			// The VFA and WHR limit values come from the base-class structures typeVFAMeasureInfo
			// and typeWHRMeasureInfo, not from GetInterData, and are drawn at x 46 and 74.5.
			fuDrawTxtData(grpPrint, new PointF(46,  202),  fntPrint,  brsPrint, typeVFAMeasureInfo.sngStructureVFALow, enm_Align.Align_Left, enm_Align.Align_Middle);  //VFA하한 값
			fuDrawTxtData(grpPrint, new PointF(74.5f,202), fntPrint,  brsPrint, typeVFAMeasureInfo.sngStructureVFATop, enm_Align.Align_Left, enm_Align.Align_Middle);  //VFA상한 값
			
			fuDrawTxtData(grpPrint, new PointF(46,  212),  fntPrint,  brsPrint, typeWHRMeasureInfo.sngStructureWHRLow, enm_Align.Align_Left, enm_Align.Align_Middle);  //WHR하한 값
			fuDrawTxtData(grpPrint, new PointF(74.5f,212), fntPrint,  brsPrint, typeWHRMeasureInfo.sngStructureWHRTop, enm_Align.Align_Left, enm_Align.Align_Middle);  //WHR상한 값
			
			fntPrint				= new Font(m_Lang.fuGetFontName(), 7, FontStyle.Bold);
			// Segment judgement marks: left limbs sit at x 132.9 and 141.9, right limbs at 180.4
			// and 189.4, and trunk at 157.9 and 166.8. In each pair the MBF mark comes first and
			// the muscle mark 9 units to its right. Arms are at y 135, trunk at 149.1 and legs at
			// 165.9.
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(132.9f, 135), GetInterData("inter_LeftHandMBFJudge"));		//좌측팔 MBF판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(141.9f, 135), GetInterData("inter_LeftHandMuscleJudge"));		//좌측팔 근육판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(180.4f, 135), GetInterData("inter_RightHandMBFJudge"));		//우측팔 MBF판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(189.4f, 135), GetInterData("inter_RightHandMuscleJudge"));		//우측팔 근육판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(132.9f, 165.9f), GetInterData("inter_LeftFootMBFJudge"));		//L다리 MBF판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(141.9f, 165.9f), GetInterData("inter_LeftFootMuscleJudge"));	//L다리 근육판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(180.4f, 165.9f), GetInterData("inter_RightFootMBFJudge"));		//R다리 MBF판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(189.4f, 165.9f), GetInterData("inter_RightFootMuscleJudge"));	//R다리 근육판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(157.9f, 149.1f), GetInterData("inter_TrunkMBFJudge"));	//몸통 MBF판정
			fuDrawCheckBox(grpPrint, fntPrint, brsPrint, new PointF(166.8f, 149.1f), GetInterData("inter_TrunkMuscleJudge"));	//몸통 근육판정
			
			fntPrint				= new Font(m_Lang.fuGetFontName(), 9);
			// Segment MBF values go in one row at y 197.5 and the muscle values in the row at y
			// 206, in the column order left arm, right arm, trunk, left leg, right leg.
			fuDrawTxtData(grpPrint, new PointF(145.5f,  197.5f),  fntPrint ,brsPrint, GetInterData("left_hand_mbf"),	enm_Align.Align_Left, enm_Align.Align_Middle); //왼팔 mbf
			fuDrawTxtData(grpPrint, new PointF(157f,    197.5f),  fntPrint ,brsPrint, GetInterData("right_hand_mbf"),	enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 mbf
			fuDrawTxtData(grpPrint, new PointF(167.5f,  197.5f),  fntPrint ,brsPrint, GetInterData("trunk_mbf"),		enm_Align.Align_Left, enm_Align.Align_Middle);  //몸통 mbf
			fuDrawTxtData(grpPrint, new PointF(180,     197.5f),  fntPrint ,brsPrint, GetInterData("left_foot_mbf"),	enm_Align.Align_Left, enm_Align.Align_Middle); //좌다리 mbf
			fuDrawTxtData(grpPrint, new PointF(192,     197.5f),  fntPrint ,brsPrint, GetInterData("right_foot_mbf"),	enm_Align.Align_Left, enm_Align.Align_Middle); //우다리 mbf
			
			fuDrawTxtData(grpPrint, new PointF(145.5f,  206),     fntPrint ,brsPrint, GetInterData("left_hand_muscle"),	enm_Align.Align_Left, enm_Align.Align_Middle); //왼팔 주/부근지표
			fuDrawTxtData(grpPrint, new PointF(157,     206),     fntPrint ,brsPrint, GetInterData("right_hand_muscle"),	enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 주/부근지표
			fuDrawTxtData(grpPrint, new PointF(167.5f,  206),     fntPrint ,brsPrint, GetInterData("trunk_muscle"),		enm_Align.Align_Left, enm_Align.Align_Middle); //몸통 주/부근지표
			fuDrawTxtData(grpPrint, new PointF(180,     206),     fntPrint ,brsPrint, GetInterData("left_foot_muscle"),	enm_Align.Align_Left, enm_Align.Align_Middle); //좌다리 주/부근지표
			fuDrawTxtData(grpPrint, new PointF(192,     206),     fntPrint ,brsPrint, GetInterData("right_foot_muscle"),	enm_Align.Align_Left, enm_Align.Align_Middle); //우다리 주/부근지표
			
			// The four blood-pressure fields are printed only when the systolic value converts to
			// a number greater than 0, so a zero or non-positive reading leaves that area blank.
			if(m_COM.CInt(GetInterData("sys")) > 0)
			{		//BP값이 적용되지 않으면 출력하지 않는다.
				fuDrawTxtData(grpPrint, new PointF(155,     269),  fntPrint ,brsPrint,  GetInterData("sys"),     enm_Align.Align_Left, enm_Align.Align_Middle); //최고혈압
				fuDrawTxtData(grpPrint, new PointF(191,     269),  fntPrint ,brsPrint,  GetInterData("dias"),    enm_Align.Align_Left, enm_Align.Align_Middle); //최저혈압
				fuDrawTxtData(grpPrint, new PointF(155,     276),  fntPrint ,brsPrint,  GetInterData("pulse"),   enm_Align.Align_Left, enm_Align.Align_Middle); //맥박
				fuDrawTxtData(grpPrint, new PointF(191,     276),  fntPrint ,brsPrint,  GetInterData("prp"),     enm_Align.Align_Left, enm_Align.Align_Middle); //RPP
			}
			
			//------------------------
			//<단백질 Check Box> <무기질 Check Box> <세포Check Box)
			//------------------------
			fuDrawGradeCheckBox(grpPrint, fntPrint, brsPrint, new PointF(31f, 244), GetInterData("inter_protein_grade"));
			// The grade rows are 6 units apart (y 244, 250 and 256 for protein, mineral and BCM).
			// fuDrawGradeCheckBox moves the "V" right according to the grade text it receives.
			fuDrawGradeCheckBox(grpPrint, fntPrint, brsPrint, new PointF(31f, 250), GetInterData("inter_mineral_grade"));
			fuDrawGradeCheckBox(grpPrint, fntPrint, brsPrint, new PointF(31f, 256), GetInterData("inter_bcm_grade"));
			
			//고유값 부분
			//BMR, 칼로리량
			fuDrawTxtData(grpPrint, new PointF(38f,  270), fntPrint ,brsPrint, GetInterData("bmr"),    enm_Align.Align_Left, enm_Align.Align_Middle);
			// BMR and calorie values share x 38 on consecutive rows, using the 9-point regular
			// font still set from the segment section.
			fuDrawTxtData(grpPrint, new PointF(38f,  276.4f), fntPrint ,brsPrint, GetInterData("calory"), enm_Align.Align_Left, enm_Align.Align_Middle);
			
			//Control Target Graph Drawing
			sngBorder				= 0.2f;
			// The print option selects what fills the lower-right panel: 0 gives the study-item
			// impedance table, 1 the control-target graph and 2 the practical composition bar. Any
			// other value leaves the panel empty, because the switch has no default.
			nValue					= m_COM.CInt(GetInterData("print_option_ctrl"));	//Study Item(S),  Control Target(T), Practical(P)
			
			switch(nValue)
			{
				// The study-item panel prints a title, a two-line comment taken from the language
				// file, and two small tables drawn with 0.01-wide lines.
				case 0:	//Study Item(S)
					fntPrint				= new Font(m_Lang.fuGetFontName(), 11);
					fuDrawTxtData(grpPrint, new PointF(132,221), fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_STUDY_ITEM", "strStudyItemTitle"), enm_Align.Align_Left, enm_Align.Align_Middle); //Study Item
					
					fntPrint				= new Font(m_Lang.fuGetFontName(), 7);
					fuDrawTxtData(grpPrint, new PointF(137,253), fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_STUDY_ITEM", "strStudyItmeZ_V_OImpeComment1"), enm_Align.Align_Left, enm_Align.Align_Middle); //Freq seg.imp.
					fuDrawTxtData(grpPrint, new PointF(137,256), fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_STUDY_ITEM", "strStudyItmeZ_V_OImpeComment2"), enm_Align.Align_Left, enm_Align.Align_Middle); //arm leg trunk
					//위의 2줄 추가된 것은 row1을 row2와 row3로 분리하여 출력하기 위해
					
					fuDrawLine(grpPrint, penPrint, new PointF(135.5f,233), new PointF(197.5f,233));	//가로 1
					fuDrawLine(grpPrint, penPrint, new PointF(135.5f,247), new PointF(197.5f,247));	//가로 2
					fuDrawLine(grpPrint, penPrint, new PointF(145.5f,230), new PointF(145.5f,241));	//임피던스 세로 2줄 오른쪽
					fuDrawLine(grpPrint, penPrint, new PointF(145.5f,244), new PointF(145.5f,251));	//세그멘트 세로 2줄 오른쪽
					
					// The frequency table header sits at y 230, the right and left impedance rows
					// at 234 and 238, and the segment table header and values at 244 and 248.
					fuDrawTxtData(grpPrint, new PointF(137,230),   fntPrint ,brsPrint, "Freq.", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 타이틀 1
					fuDrawTxtData(grpPrint, new PointF(137.8f,248),fntPrint ,brsPrint, "Imp.", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 타이틀 2
					fuDrawTxtData(grpPrint, new PointF(137.8f,244), fntPrint ,brsPrint, "Seg.", enm_Align.Align_Left, enm_Align.Align_Middle); 	//테이블 타이틀 3
					fuDrawTxtData(grpPrint, new PointF(135.5f,234), fntPrint ,brsPrint, "Rt.Imp.", enm_Align.Align_Left, enm_Align.Align_Middle); 	//테이블 타이틀 4
					fuDrawTxtData(grpPrint, new PointF(135.5f,238), fntPrint ,brsPrint, "Lt.Imp.", enm_Align.Align_Left, enm_Align.Align_Middle); 	//테이블 타이틀 5
					
					fuDrawTxtData(grpPrint, new PointF(147.5f,230),   fntPrint ,brsPrint, "1K", enm_Align.Align_Left, enm_Align.Align_Middle); 			//테이블 내용1.1
					fuDrawTxtData(grpPrint, new PointF(156.5f,230),   fntPrint ,brsPrint, "5K", enm_Align.Align_Left, enm_Align.Align_Middle); 			//테이블 내용1.1
					fuDrawTxtData(grpPrint, new PointF(165.5f,230),   fntPrint ,brsPrint, "50K", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용1.1
					fuDrawTxtData(grpPrint, new PointF(174.5f,230),   fntPrint ,brsPrint, "250K", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용1.1
					fuDrawTxtData(grpPrint, new PointF(183.5f,230),   fntPrint ,brsPrint, "550K", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용1.2
					fuDrawTxtData(grpPrint, new PointF(192.5f,230),   fntPrint ,brsPrint, "1M", enm_Align.Align_Left, enm_Align.Align_Middle); 			//테이블 내용1.2
					
					fuDrawTxtData(grpPrint, new PointF(147.5f,244),   fntPrint ,brsPrint, "R.arm", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용3.1
					fuDrawTxtData(grpPrint, new PointF(157.5f,244),   fntPrint ,brsPrint, "L.arm", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용3.2
					fuDrawTxtData(grpPrint, new PointF(167.5f,244),   fntPrint ,brsPrint, "R.leg", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용3.2
					fuDrawTxtData(grpPrint, new PointF(177.5f,244),   fntPrint ,brsPrint, "L.leg", enm_Align.Align_Left, enm_Align.Align_Middle); 		//테이블 내용3.1
					fuDrawTxtData(grpPrint, new PointF(187.5f,244),   fntPrint ,brsPrint, "Trunk", enm_Align.Align_Left, enm_Align.Align_Middle); 	//테이블 내용3.2
					
					//1kHz, 5kHz,50kHz,250kHz,550kHz,1MHz
					fuDrawTxtData(grpPrint, new PointF(146.5f,234),   fntPrint ,brsPrint, GetInterData("right_impedance_1k"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 1k
					// Frequency columns are 9 units apart (146.5 to 191.5). The value columns
					// start 1 unit left of their header labels at 147.5 to 192.5.
					fuDrawTxtData(grpPrint, new PointF(155.5f,234),   fntPrint ,brsPrint, GetInterData("right_impedance_5k"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 5k
					fuDrawTxtData(grpPrint, new PointF(164.5f,234),   fntPrint ,brsPrint, GetInterData("right_impedance_50k"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 50k
					fuDrawTxtData(grpPrint, new PointF(173.5f,234),   fntPrint ,brsPrint, GetInterData("right_impedance_250k"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 250k
					fuDrawTxtData(grpPrint, new PointF(182.5f,234),   fntPrint ,brsPrint, GetInterData("right_impedance_550k"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 550k
					fuDrawTxtData(grpPrint, new PointF(191.5f,234),   fntPrint ,brsPrint, GetInterData("right_impedance_1m"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 1M
					
					fuDrawTxtData(grpPrint, new PointF(146.5f,238),   fntPrint ,brsPrint, GetInterData("left_impedance_1k"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 1k
					fuDrawTxtData(grpPrint, new PointF(155.5f,238),   fntPrint ,brsPrint, GetInterData("left_impedance_5k"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 5k
					fuDrawTxtData(grpPrint, new PointF(164.5f,238),   fntPrint ,brsPrint, GetInterData("left_impedance_50k"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 50k
					fuDrawTxtData(grpPrint, new PointF(173.5f,238),   fntPrint ,brsPrint, GetInterData("left_impedance_250k"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 250k
					fuDrawTxtData(grpPrint, new PointF(182.5f,238),   fntPrint ,brsPrint, GetInterData("left_impedance_550k"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 550k
					fuDrawTxtData(grpPrint, new PointF(191.5f,238),   fntPrint ,brsPrint, GetInterData("left_impedance_1m"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 1M
					
					// Segment impedance values are 10 units apart, each 0.5 right of its header
					// label above.
					fuDrawTxtData(grpPrint, new PointF(148f,248),   fntPrint ,brsPrint, GetInterData("right_impedance_hand"), enm_Align.Align_Left, enm_Align.Align_Middle); //우팔 segment
					fuDrawTxtData(grpPrint, new PointF(158f,248),   fntPrint ,brsPrint, GetInterData("left_impedance_hand"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌팔 segment
					fuDrawTxtData(grpPrint, new PointF(168f,248),   fntPrint ,brsPrint, GetInterData("right_impedance_foot"), enm_Align.Align_Left, enm_Align.Align_Middle); //우다리 segment
					fuDrawTxtData(grpPrint, new PointF(178f,248),   fntPrint ,brsPrint, GetInterData("left_impedance_foot"), enm_Align.Align_Left, enm_Align.Align_Middle); //좌다리 segment
					fuDrawTxtData(grpPrint, new PointF(188f,248),   fntPrint ,brsPrint, GetInterData("trunk_impedance"), enm_Align.Align_Left, enm_Align.Align_Middle); //몸통 segment
					break;
					
				// The control-target panel draws a ruled grid from x 136 to 196 and y 229.5 to
				// 261, then three bars for body fat, muscle and weight.
				case 1:	//Control Target(T)
					fntPrint				= new Font(m_Lang.fuGetFontName(), 11);
					fuDrawTxtData(grpPrint, new PointF(132, 221), fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetTitle"), enm_Align.Align_Left, enm_Align.Align_Middle); //Control Target
					
					//------------------------
					//Control Target Graph 보여주기
					//------------------------
					fntPrint				= new Font(m_Lang.fuGetFontName(), 8);
					
					fuDrawLine(grpPrint, penPrint, new PointF(136, 229.5f), new PointF(196, 229.5f));				//가로 1	x~ ~ x~
					fuDrawLine(grpPrint, penPrint, new PointF(136, 261), new PointF(196, 261));					//가로 6	x~ ~ x~
					
					fuDrawLine(grpPrint, penPrint, new PointF(136, 229.5f), new PointF(136, 261));				//세로 1	 ~y ~ ~y
					fuDrawLine(grpPrint, penPrint, new PointF(196, 229.5f), new PointF(196, 261));					//세로 2    ~y ~ ~y
					
					// The inner verticals at x 151 and 181 come from the control-target start and
					// total constants, so these lines always frame the bars drawn below.
					fuDrawLine(grpPrint, penPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT, 229.5f), new PointF(csngGRAPH_CONTROL_TARGET_START_POINT, 261));			//세로 3
					fuDrawLine(grpPrint, penPrint, new PointF(csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, 229.5f), new PointF(csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, 261));				//세로 4
					
					fuDrawLine(grpPrint, penPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT, 235.5f), new PointF(csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, 235.5f));					//가로 2	x~ ~ x~

					fuDrawLine(grpPrint, penPrint, new PointF(136, 240), new PointF(196, 240));				//가로 3	x~ ~ x~
					
					// The low/top dividers at x 161 and 171 stop at y 240 because they only split
					// the header cells; within the bars, the white strokes drawn later mark the
					// same boundaries.
					fuDrawLine(grpPrint, penPrint, new PointF(csngGRAPH_CONTROL_TARGET_LOW_WIDTH, 229.5f), new PointF(csngGRAPH_CONTROL_TARGET_LOW_WIDTH, 240));  //세로 5	 ~y ~ ~y
					fuDrawLine(grpPrint, penPrint, new PointF(csngGRAPH_CONTROL_TARGET_TOP_WIDTH, 229.5f), new PointF(csngGRAPH_CONTROL_TARGET_TOP_WIDTH, 240));  //세로 6    ~y ~ ~y
					
					fuDrawLine(grpPrint, penPrint, new PointF(136, 247), new PointF(196, 247));					//가로 4	x~ ~ x~
					fuDrawLine(grpPrint, penPrint, new PointF(136, 254), new PointF(196, 254));					//가로 5	x~ ~ x~
					
					fuDrawTxtData(grpPrint, new PointF(139.5f, 233.2f),   fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetItem"), enm_Align.Align_Left, enm_Align.Align_Middle); 		//Control Target
					fuDrawTxtData(grpPrint, new PointF(138, 240.7f),      fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetMBF"), 	enm_Align.Align_Left, enm_Align.Align_Middle); 	//MBF
					fuDrawTxtData(grpPrint, new PointF(139.5f, 247.8f),   fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetMuscle"),enm_Align.Align_Left, enm_Align.Align_Middle); 		//Muscle
					fuDrawTxtData(grpPrint, new PointF(139.5f, 254.7f),   fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetWeight"),enm_Align.Align_Left, enm_Align.Align_Middle); 		//Weight
					
					fuDrawTxtData(grpPrint, new PointF(152.3f, 231),      fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetLow"),  enm_Align.Align_Left, enm_Align.Align_Middle); 		//Low
					fuDrawTxtData(grpPrint, new PointF(161.6f, 231),      fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetOptimal"),enm_Align.Align_Left, enm_Align.Align_Middle); 		//Optimal
					fuDrawTxtData(grpPrint, new PointF(172.5f, 231),      fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetUpper"),enm_Align.Align_Left, enm_Align.Align_Middle); 		//Upper
					fuDrawTxtData(grpPrint, new PointF(184.5f, 233),      fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetControl"),enm_Align.Align_Left, enm_Align.Align_Middle); 	//Control
					
					// Column headers below the Low/Optimal/Upper titles: the first and third
					// columns show the same "First" message and the middle column the "Second"
					// one.
					fuDrawTxtData(grpPrint, new PointF(154f, 236.5f),     fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetFirst"),enm_Align.Align_Left, enm_Align.Align_Middle); 		//1
					fuDrawTxtData(grpPrint, new PointF(164f, 236.5f),     fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetSecond"),enm_Align.Align_Left, enm_Align.Align_Middle); 	//2
					fuDrawTxtData(grpPrint, new PointF(174f, 236.5f),     fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetFirst"),enm_Align.Align_Left, enm_Align.Align_Middle); 		//1
					
					fntPrint				= new Font(m_Lang.fuGetFontName(), 7);
					fuDrawTxtData(grpPrint, new PointF(141.1f,   244), fntPrint ,brsPrint, "(kg)", enm_Align.Align_Left, enm_Align.Align_Middle); 			//kg1
					fuDrawTxtData(grpPrint, new PointF(141.1f,   251), fntPrint ,brsPrint, "(kg)", enm_Align.Align_Left, enm_Align.Align_Middle); 			//kg2
					fuDrawTxtData(grpPrint, new PointF(141.1f,   258), fntPrint ,brsPrint, "(kg)", enm_Align.Align_Left, enm_Align.Align_Middle); 			//kg3
					
					fntPrint				= new Font(m_Lang.fuGetFontName(), 8);
					fuDrawTxtData(grpPrint, new PointF(184.5f,   241), fntPrint ,brsPrint, GetInterData("mbf_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //MBF(값)
					fuDrawTxtData(grpPrint, new PointF(184.5f,   248), fntPrint ,brsPrint, GetInterData("muscle_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //Muscle
					fuDrawTxtData(grpPrint, new PointF(184.5f,   255), fntPrint ,brsPrint, GetInterData("weight"), enm_Align.Align_Left, enm_Align.Align_Middle); //Weight
					
					// Each control value is shown in parentheses 2.5 units under the current
					// quantity in the right-hand column.
					fuDrawTxtData(grpPrint, new PointF(183.9f,   243.5f), fntPrint ,brsPrint, "(" + GetInterData("mbf_control_value") + ")", enm_Align.Align_Left, enm_Align.Align_Middle);			 //MBF(값)
					fuDrawTxtData(grpPrint, new PointF(183.9f,   250.5f), fntPrint ,brsPrint, "(" + GetInterData("muscle_control_value") + ")", enm_Align.Align_Left, enm_Align.Align_Middle);		 //Muscle
					fuDrawTxtData(grpPrint, new PointF(183.9f,   257.5f), fntPrint ,brsPrint, "(" + GetInterData("weight_control_value") + ")", enm_Align.Align_Left, enm_Align.Align_Middle);		 //Weight
					
					// The low, standard and top control values for body fat (y 241) and muscle (y
					// 248) sit at x 156, 164 and 172. Weight shows only its standard value, at x
					// 161, with " (STD)" appended.
					fuDrawTxtData(grpPrint, new PointF(156,   241),     fntPrint ,brsPrint, GetInterData("inter_BodyFatControlLow"), enm_Align.Align_Left, enm_Align.Align_Middle); //저
					fuDrawTxtData(grpPrint, new PointF(164,   241),     fntPrint ,brsPrint, GetInterData("inter_BodyFatControlStd"), enm_Align.Align_Left, enm_Align.Align_Middle); //적
					fuDrawTxtData(grpPrint, new PointF(172,   241),     fntPrint ,brsPrint, GetInterData("inter_BodyFatControltop"), enm_Align.Align_Left, enm_Align.Align_Middle); //고
					
					fuDrawTxtData(grpPrint, new PointF(156,   248),     fntPrint ,brsPrint, GetInterData("inter_SLMControlLow"),     enm_Align.Align_Left, enm_Align.Align_Middle); //저
					fuDrawTxtData(grpPrint, new PointF(164,   248),     fntPrint ,brsPrint, GetInterData("inter_SLMControlStd"),     enm_Align.Align_Left, enm_Align.Align_Middle); //적
					fuDrawTxtData(grpPrint, new PointF(172,   248),     fntPrint ,brsPrint, GetInterData("inter_SLMControltop"),     enm_Align.Align_Left, enm_Align.Align_Middle); //고
					
					fuDrawTxtData(grpPrint, new PointF(csngGRAPH_CONTROL_TARGET_LOW_WIDTH,  255),     fntPrint ,brsPrint, GetInterData("inter_WeightControlStd") + " (STD)", enm_Align.Align_Left, enm_Align.Align_Middle);   //Std

					// Bars start at y 244.5 and step down by 7, giving 244.5, 251.5 and 258.5,
					// each 1.5 high and running from x 151 to 181.
					sngGraphY				= 244.5f;
					sngGraphGap				= 7f;
					sngLineHeight			= 1.5f;
					// Unlike the main graph, these percentages are passed without the +3
					// adjustment, and the label text is empty, so only the bar is drawn.
					fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT, sngGraphY+sngGraphGap*0), new PointF(csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, sngGraphY+sngGraphGap*0), sngLineHeight, m_COM.CSng(GetInterData("inter_BodyFatControlPercent")), "");	//체지방량
					fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT, sngGraphY+sngGraphGap*1), new PointF(csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, sngGraphY+sngGraphGap*1), sngLineHeight, m_COM.CSng(GetInterData("inter_SLMControlPercent")), "");			//주/부근량
					fuDrawLineData(grpPrint, fntPrint, brsPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT, sngGraphY+sngGraphGap*2), new PointF(csngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, sngGraphY+sngGraphGap*2), sngLineHeight, m_COM.CSng(GetInterData("inter_WeightControlPercent")), "");			//체중
					
					// White strokes 0.2 wide at x 161.1 and 171.1, each spanning a bar's 1.5
					// height (for example 244.5 to 246), cut each bar into low, optimal and upper
					// parts. They must come after the bars or the bars would paint over them.
					penPrint   = new Pen(Color.White, 0.2f);
					fuDrawLine(grpPrint, penPrint, new PointF(161.1f, 244.5f),  new PointF(161.1f, 246));	//앞부분 흰색세로
					fuDrawLine(grpPrint, penPrint, new PointF(171.1f, 244.5f),  new PointF(171.1f, 246));	//앞부분 흰색세로
					fuDrawLine(grpPrint, penPrint, new PointF(161.1f, 251.5f),  new PointF(161.1f, 253));	//앞부분 흰색세로
					fuDrawLine(grpPrint, penPrint, new PointF(171.1f, 251.5f),  new PointF(171.1f, 253));	//앞부분 흰색세로
					fuDrawLine(grpPrint, penPrint, new PointF(161.1f, 258.5f),  new PointF(161.1f, 260));	//앞부분 흰색세로
					fuDrawLine(grpPrint, penPrint, new PointF(171.1f, 258.5f),  new PointF(171.1f, 260));	//앞부분 흰색세로
					break;
				// The practical panel prints impedance, weight, a legend of four coloured swatches
				// with value and range, and one horizontal bar split by share of the total.
				case 2:	//Practical(P), 
					fntPrint				= new Font(m_Lang.fuGetFontName(), 8);
					fuDrawTxtData(grpPrint, new PointF(135,255),  fntPrint ,brsPrint, "Impedance : "+GetInterData("impedance"), enm_Align.Align_Left, enm_Align.Align_Middle);
					
					fntPrint				= new Font(m_Lang.fuGetFontName(), 11);
					fuDrawTxtData(grpPrint, new PointF(132,221), fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_PRACTICAL", "strControlTargetTitle"),  enm_Align.Align_Left, enm_Align.Align_Middle); //Practical
					
					fntPrint				= new Font(m_Lang.fuGetFontName(), 10);
					fuDrawTxtData(grpPrint, new PointF(135,230), fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_PRACTICAL", "strPracticalWeight")+"["+ GetInterData("weight")+"]",  enm_Align.Align_Left, enm_Align.Align_Middle); //Practical
					fuDrawTxtData(grpPrint, new PointF(190,230), fntPrint ,brsPrint, "[kg]",  enm_Align.Align_Left, enm_Align.Align_Middle); //Practical
					
					
					fntPrint				= new Font(m_Lang.fuGetFontName(), 7);
					// Each legend swatch uses the same colour as its bar segment below: teal for
					// TBW, purple for protein, red for mineral, orange for body fat.
					penPrint				= new Pen(Color.FromArgb(0, 181, 163), 1);
					fuDrawLine(grpPrint, penPrint, new PointF(132,244),  new PointF(133,244));																//TBW
					fuDrawTxtData(grpPrint, new PointF(134,243),  fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_PRACTICAL", "strPracticalTBW")+"[" + GetInterData("tbw_quantity")+"]" , enm_Align.Align_Left, enm_Align.Align_Middle);
					fuDrawTxtData(grpPrint, new PointF(134,246),  fntPrint ,brsPrint, GetInterData("inter_PraticalTBWLow")+ "-" + GetInterData("inter_PraticalTBWTop")  , enm_Align.Align_Left, enm_Align.Align_Middle);
					
					penPrint				= new Pen(Color.FromArgb(173, 133, 188), 1);
					fuDrawLine(grpPrint, penPrint, new PointF(149,244),  new PointF(150,244));																//Protein
					fuDrawTxtData(grpPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT,243),  fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_PRACTICAL", "strPracticalProtein")+"["+ GetInterData("protein_quantity")+ "]", enm_Align.Align_Left, enm_Align.Align_Middle);
					fuDrawTxtData(grpPrint, new PointF(csngGRAPH_CONTROL_TARGET_START_POINT,246),  fntPrint ,brsPrint, GetInterData("inter_PraticalProteinLow")+ "-" + GetInterData("inter_PraticalProteinTop"), enm_Align.Align_Left, enm_Align.Align_Middle);
					
					penPrint				= new Pen(Color.FromArgb(241, 93, 90), 1);
					fuDrawLine(grpPrint, penPrint, new PointF(csngGRAPH_CONTROL_TARGET_STD_WIDTH,244),  new PointF(167,244));												//Mineral
					fuDrawTxtData(grpPrint, new PointF(168,243),  fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_PRACTICAL", "strPracticalMineral")+"["+ GetInterData("mineral_quantity")+ "]", enm_Align.Align_Left, enm_Align.Align_Middle);
					fuDrawTxtData(grpPrint, new PointF(168,246),  fntPrint ,brsPrint,  GetInterData("inter_PraticalMineralLow") +"-"+ GetInterData("inter_PraticalMineralTop")   , enm_Align.Align_Left, enm_Align.Align_Middle);
					
					
					penPrint				= new Pen(Color.FromArgb(253, 187, 62), 1);
					fuDrawLine(grpPrint, penPrint, new PointF(182.0f,244),  new PointF(183,244));															//BodyFat
					fuDrawTxtData(grpPrint, new PointF(184,243),  fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_PRACTICAL", "strPracticalMBF")+"["+ GetInterData("inter_PraticalBodyFat")+"]", enm_Align.Align_Left, enm_Align.Align_Middle);
					fuDrawTxtData(grpPrint, new PointF(184,246),  fntPrint ,brsPrint,  GetInterData("inter_PraticalBodyFatLow") +"-"+ GetInterData("inter_PraticalBodyFatTop")   , enm_Align.Align_Left, enm_Align.Align_Middle);
					
					// The total is the sum of the four parts drawn in the bar, so the segment
					// shares add up to about 100 percent. If all four parts are zero, the shares
					// below divide by a zero total.
					sngTotal				= m_COM.CSng(GetInterData("tbw_quantity")) + m_COM.CSng(GetInterData("protein_quantity")) + m_COM.CSng(GetInterData("mineral_quantity")) + m_COM.CSng(GetInterData("inter_PraticalBodyFat"));
					sngBarX					= 134f;
					// Each segment width is the part's percentage of the total, converted by
					// m_COM.CInt and scaled by 0.63, so a full bar is about 63 units wide starting
					// at x 134. Example: TBW 35, protein 7, mineral 7, fat 21 gives a total of 70
					// and widths 31.5, 6.3, 6.3 and 18.9, with segments starting at 134, 165.5,
					// 171.8 and 178.1 and ending at 197.
					sngBarWidth				= m_COM.CInt((m_COM.CSng(GetInterData("tbw_quantity")) / sngTotal * 100));
					sngBarWidth				= sngBarWidth * 0.63f;
					penPrint				= new Pen(Color.Black, 3 + sngBorder * 2);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX-sngBorder,234+3), new PointF(sngBarX+sngBarWidth+sngBorder*2,234+3));
					penPrint				= new Pen(Color.FromArgb(0, 181, 163), 3);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX,234+3),  new PointF(sngBarX+sngBarWidth,234+3));
					
					// Each segment begins where the previous coloured segment ended, so the four
					// parts form one continuous bar at y 237.
					sngBarX					= sngBarX + sngBarWidth;
					sngBarWidth				= m_COM.CInt((m_COM.CSng(GetInterData("protein_quantity")) / sngTotal * 100));
					sngBarWidth				= sngBarWidth * 0.63f;
					penPrint				= new Pen(Color.Black, 3 + sngBorder * 2);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX-sngBorder,234+3), new PointF(sngBarX+sngBarWidth+sngBorder*2,234+3));
					penPrint				= new Pen(Color.FromArgb(173, 133, 188), 3);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX,234+3),  new PointF(sngBarX+sngBarWidth,234+3));
					
					sngBarX					= sngBarX + sngBarWidth;
					sngBarWidth				= m_COM.CInt((m_COM.CSng(GetInterData("mineral_quantity")) / sngTotal * 100));
					sngBarWidth				= sngBarWidth * 0.63f;
					penPrint				= new Pen(Color.Black, 3 + sngBorder * 2);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX-sngBorder,234+3), new PointF(sngBarX+sngBarWidth+sngBorder*2,234+3));
					penPrint				= new Pen(Color.FromArgb(241, 93, 90), 3);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX,234+3),  new PointF(sngBarX+sngBarWidth,234+3));
					
					sngBarX					= sngBarX + sngBarWidth;
					sngBarWidth				= m_COM.CInt((m_COM.CSng(GetInterData("inter_PraticalBodyFat")) / sngTotal * 100));
					sngBarWidth				= sngBarWidth * 0.63f;
					penPrint				= new Pen(Color.Black, 3 + sngBorder * 2);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX-sngBorder,234+3), new PointF(sngBarX+sngBarWidth+sngBorder*2,234+3));
					penPrint				= new Pen(Color.FromArgb(253, 187, 62), 3);
					fuDrawLine(grpPrint, penPrint, new PointF(sngBarX,234+3),  new PointF(sngBarX+sngBarWidth,234+3));
					break;
			}
			
			// Footer row: body age, a shortened date and the weight, MBF and muscle values, in an
			// 8-point font.
			fntPrint				= new Font(m_Lang.fuGetFontName(), 8);
			fuDrawTxtData(grpPrint, new PointF(98, 276.6f),    fntPrint, brsPrint, GetInterData("body_age"),	enm_Align.Align_Left, enm_Align.Align_Middle); //신체나이
			// The stored measurement text is parsed with the current culture. DateTime.Parse
			// throws FormatException when that text does not parse, and this method has no handler
			// for it, so the exception reaches the caller.
			DateTime  nDateTime     = DateTime.Parse(GetInterData("received_DATETIME"), CultureInfo.CurrentCulture);
			// The format string is assembled from m_COM.gs_DATETIME_SHOT_FORMAT, so the footer
			// date follows that configured pattern.
			string    sDateTime     = string.Format("{0:" + m_COM.gs_DATETIME_SHOT_FORMAT + "}", nDateTime);
			fuDrawTxtData(grpPrint, new PointF(67, 269.9f),    fntPrint, brsPrint, sDateTime, enm_Align.Align_Left, enm_Align.Align_Middle);   //측정일시
			
			fuDrawTxtData(grpPrint, new PointF(84,    269.9f), fntPrint, brsPrint, GetInterData("weight"), enm_Align.Align_Left, enm_Align.Align_Middle); //체중
			fuDrawTxtData(grpPrint, new PointF(99,    269.9f), fntPrint, brsPrint, GetInterData("mbf_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //기초대사량
			fuDrawTxtData(grpPrint, new PointF(115f,  269.9f), fntPrint, brsPrint, GetInterData("muscle_quantity"), enm_Align.Align_Left, enm_Align.Align_Middle); //주/부근량

			
			fntPrint				= new Font(m_Lang.fuGetFontName(), 8);
			// The calorie label text comes from the language file, not from measurement data.
			fuDrawTxtData(grpPrint, new PointF(53f,  286.3f),  fntPrint ,brsPrint, m_Lang.GetMsgValue("INI_LIFECORDER_CALORY_DISPLAY", "strBCACalory"), enm_Align.Align_Left, enm_Align.Align_Middle);
			
			
			// The caller receives the bitmap with all drawing applied.
			return bmpPrint;
		}
		#endregion
		
		#region "FUNCTION : 부위별 수분 비율 구하기"
		/// <summary> Protocol의 1번째 Command </summary>
		/// <param name="sValue"></param>
		protected override string GetProtocol_Command(string sValue)
		{
			// Empty is returned when the value has fewer than two characters, because Substring
			// then throws and the empty catch leaves sCommand unchanged.
			string       sCommand       = string.Empty;
			
			// The command is the single character at index 1. Example: "XB…" yields "B".
			try
			{
				//XBia900은 1자리
				sCommand			 = sValue.Substring(1, 1);
			}
			catch
			{
			}
			
			return sCommand;
		}
		
		/// <summary> Machine 종류를 구한다. </summary>
		/// <param name="sValue"></param>
		protected override string Getmachine_Model_Name(string sValue)
		{
			string sModelName = string.Empty;
			
			// Only the exact string "B" is recognised. Any other value, including null, returns an
			// empty model name.
			if(sValue == "B")
			{
				sModelName = "XBIA 900";
			}
			
			return sModelName;
		}
		
		///<summary> 날짜 </summary>
		protected override string GetMeasureDate(string sValue)
		{
			DateTime       dtMeasure;
			string         sDate	  = string.Empty;
			
			// Expects fixed positions: year at index 2 to 5, month at 6 to 7, day at 8 to 9. If
			// Substring fails, the result stays empty. If only the parse fails, the assembled
			// "yyyy-MM-dd" text is returned unformatted, because sDate was already overwritten
			// before DateTime.Parse.
			try
			{
				sDate			  = sValue.Substring(2, 4) +"-"+ sValue.Substring(6, 2) +"-"+ sValue.Substring(8, 2);
				dtMeasure		  = DateTime.Parse(sDate, CultureInfo.InvariantCulture);
				// The date is parsed with the invariant culture and then re-rendered with
				// m_COM.gs_DATETIME_DATE_FORMAT, so the output follows the configured display
				// pattern.
				sDate			  = string.Format("{0:" + m_COM.gs_DATETIME_DATE_FORMAT + "}", dtMeasure);
			}
			catch(Exception ex)
			{
				m_COM.fuSaveLog("GetMeasureDate", ex, m_COM.gb_SYS_Debug_Mode);
			}
			
			return sDate;
		}
		
		///<summary> 시간 </summary>
		protected override string GetMeasureTime(string sValue)
		{
			string sTime	= string.Empty;
			
			try
			{
				// Hour, minute and second come from indices 10–11, 12–13 and 14–15 and are joined
				// with colons, with no validation of the digits. Any Substring failure yields "".
				sTime	= sValue.Substring(10, 2) +":"+ sValue.Substring(12, 2) +":"+ sValue.Substring(14, 2);
			}
			catch
			{
				sTime	= "";
			}
			
			return sTime;
		}
		
		///<summary> 복부 수준 그래프 값 (제조사 VFA값 반영) </summary>
		protected override string GetAbdominalLevelPercent(string sValue)
		{
			float         sngLevelWidth;
			int           nPercent		   = 0;
			
			try
			{
				// The VFA level is mapped to a graph x position, then 3 is added before converting
				// to a percentage over the range 29 to 120. Example: level 8 maps to 64, so 67 is
				// passed. Any exception makes the result "0".
				sngLevelWidth		   = VFA_Level_Graph_XBIA900(m_COM.CInt(sValue));
				nPercent			   = Graph_Width_Rate_For_Interface(csngGRAPH_START_POINT, 120f, sngLevelWidth + 3f);
			}
			catch
			{
				nPercent			   = 0;
			}
			
			return nPercent.ToString();
		}
		
		/// <summary> 체지방 Control값 계산 (각각의 항목에 따른 판정) </summary>
		/// <remarks>C type 자료</remarks>
		protected override string GetBodyFatControl(string sMbfControlValue, string sMbfQuantity)
		{
			// Only the control value is used: it is divided by 10 to one decimal via GetDivide.
			// Any failure returns "".
			string        sControlValue	   = sMbfControlValue;
			string        sResult		   = string.Empty;
			
			try
			{
				//MBF 100g단위 이므로 10으로 나눈다.
				sResult			   = GetDivide(sControlValue, 10, 1, true);
			}
			catch
			{
				sResult			   = "";
			}
			
			return sResult;
		}
		
		/// <summary> 근육량 control값 계산 --> 범위: -1.0~0.9 </summary>
		/// <remarks>C type 자료</remarks>
		protected override string GetSLMControl(string sValue)
		{
			string       sResult	  = string.Empty;
			float        sngControl;
			
			try
			{
				// The raw value is first scaled by GetDivide with divisor 10. The SLM standard
				// from typeSLMMeasureInfo is then subtracted and the difference rounded to one
				// decimal with "#0.0". Example: a scaled value of 42.5 against a standard of 40
				// gives 2.5. Any exception returns "".
				sngControl		  = m_COM.CSng(GetDivide(sValue, 10, 1));
				sngControl		  = m_COM.CSng(String.Format("{0:#0.0}", (sngControl - m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMStd))));//표준값 빼기, BIA 900에서만 적용되는 소스입니다.
				sResult			  = GetDivide(sngControl.ToString(), 0, 1, true);
			}
			catch
			{
				sResult			  = "";
			}
			
			return sResult;
		}
		#endregion
		
		/// <summary> 100V type(5K와 50K거리 동일 기기) Control Target구하기 - X,C Type만 반영 </summary>
		/// <param name="sType">체지방, 근육량, 체중</param>
		protected override string GetControlTarget(string sType)
		{
			// Returns an empty string for every type, so no control target is produced here.
			return string.Empty;
		}
		
		/// <summary> 1주간 목표량 구하기 - X,C Type만 반영 </summary>
		/// <param name="sType">체지방, 근육량, 체중</param>
		protected override string GetOneWeekControl(string sType)
		{
			string        sResult	   = string.Empty;
			
			// Types 1 and 2 (body fat, SLM) give 0.5, type 3 (weight) gives 0, and any other value
			// leaves the result empty.
			switch(m_COM.CInt(sType))
			{
				case 1: //Body Fat
					sResult			   = m_COM.CStr(0.5);
					break;
				case 2: //SLM
					sResult			   = m_COM.CStr(0.5);
					break;
				case 3: //Weight
					sResult			   = m_COM.CStr(0);
					break;
			}
			
			return sResult;
		}
		
		/// <summary> 예상 기간 구하기 - X,C Type만 반영 </summary>
		/// <param name="sType">체지방, 근육량, 체중</param>
		protected override string GetControlPeriod(string sType)
		{
			// Returns an empty string for every type, so no control period is produced here.
			return string.Empty;
		}
		
		/// <summary> InterWHROrVFA 테이블(PBF, LEVEL, VFA 점수화) 또는 VSR(VFA)로 판정함 </summary>
		/// <param name="sValue"> WHR값 또는 VFA값</param>
		protected override string GetInterWhrOrVsr(string sValue)
		{
			//VFA로 판정한다.
			return sValue;
		}
		
		/// <summary> 체형 판정전에 부종을 확인하고 부종이면 체형 판정을 하지 않는다. </summary>
		/// <param name="sValue"> 체형인포 값</param>
		/// <param name="sEdemaJudge"> 부종 감별1</param>
		/// <remarks>체형인포는 예를 들어 "2; 8" 이런식으로 구성됨</remarks>
		protected override string GetBodyTypeComment(string sValue, string sEdemaJudge)
		{
			// An edema judgement of 3 short-circuits everything: the edema message is returned
			// even when sValue is empty. Otherwise an empty sValue returns empty.
			int     nTempEdemaJudge   = m_COM.CInt(sEdemaJudge);
			int     nTempBodyType,    nTempBodyFat;
			string  sBodyTypeComment  = string.Empty;
			
			// 부종인경우
			if(nTempEdemaJudge == 3)
			{
				sBodyTypeComment = m_Lang.GetMsgValue("INI_BODY_TYPE_EDEMA", "strBodyTypeEdema");
				return sBodyTypeComment;
			}
			
			if(sValue.Equals(string.Empty)) 
				return string.Empty;
			
			//------------------------
			//body type
			//------------------------
			if(sValue.Substring(0, 1).Equals(":") || sValue.Substring(0, 1).Equals(";"))
				nTempBodyType	= 10;
			else
				nTempBodyType	= m_COM.CInt(sValue.Substring(0, 1));
			
			// The last character picks the fat column. Example from the remark: "2; 8" gives group
			// 2 and fat 8, which selects strThinFat.
			nTempBodyFat		= m_COM.CInt(sValue.Substring(sValue.Length - 1, 1));
			
			// Groups 0–2, 3–7, 8–9 and 10 each map fat digits in pairs (0–1, 2–3, 4–5, 6–7, 8–9)
			// to a message key. A group or fat value outside these cases returns an empty string.
			switch(nTempBodyType)
			{
				//------------------------
				//정상 체도
				//------------------------
				case 0:
				case 1:
				case 2:
					switch(nTempBodyFat)
					{
						case 0:
						case 1:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strLowfat");
							break;
						case 2:
						case 3:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThin");
							break;
						case 4:
						case 5:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strLowMuscular");
							break;
						case 6:
						case 7:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThinFat");
							break;
						case 8:
						case 9:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThinFat");
							break;
					}
					break;
				
				//------------------------
				//표준 체도
				//------------------------
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
					switch(nTempBodyFat)
					{
						case 0:
						case 1:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strLowfatMuscular");
							break;
						case 2:
						case 3:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strStandard");
							break;
						case 4:
						case 5:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strOverFat");
							break;
						case 6:
						case 7:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strBorderLine");
							break;
						case 8:
						case 9:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strThinFat");
							break;
					}
					break;
				
				//------------------------
				//과체지방군
				//------------------------
				case 8:
				case 9:
					switch(nTempBodyFat)
					{
						case 0:
						case 1:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strOverWeightMuscular");
							break;
						case 2:
						case 3:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strOverWeight");
							break;
						case 4:
						case 5:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strBorderLine");
							break;
						case 6:
						case 7:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseI");
							break;
						case 8:
						case 9:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseII");
							break;
					}
					break;
				
				//------------------------
				//근비대성형
				//------------------------
				case 10:
					switch(nTempBodyFat)
					{
						case 0:
						case 1:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strAthletic");
							break;
						case 2:
						case 3:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strBorderLine");
							break;
						case 4:
						case 5:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseI");
							break;
						case 6:
						case 7:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseII");
							break;
						case 8:
						case 9:
							sBodyTypeComment = m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strObeseIII");
							break;
					}
					break;
			}
			
			return sBodyTypeComment;
		}
		
		#region "FUNCTION : 기본 Check"
		#region "FUNCTION : 비교 측정치 판정값 구하기... Comment"
		/// <summary> 결과값 출력 오류(판정 오류로 인한 판정값 출력에 대해서 원인 파악 및 수정) 수정 : 2010/08/12(wednesday) </summary>
		/// <param name="sSecType">형</param>
		/// <param name="intTempValue">값</param>
		protected override string Get_Compare_Measure_Data_Judge_Sub(string sSecType, int intTempValue)
		{
			// The three sections are checked with independent ifs against exact key strings. An
			// unknown section, or a code other than 0, 1 or 2, returns an empty string.
			string       sJudge	   = string.Empty;
			
			//------------------------
			//개발판정익원
			//------------------------
			if(sSecType.Equals("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE"))
			{
				// Codes 0, 1 and 2 map to shortage, optimal and develop. fuDrawGradeCheckBox
				// compares grade text against these same three messages.
				switch(intTempValue)
				{
					case 0:
						sJudge	= m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strSHORTAGEJudge");
						break;
					case 1:
						sJudge	= m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strOPTIMALJudge");
						break;
					case 2:
						sJudge	= m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strDEVELOPJudge");
						break;
				}
			}
			
			//------------------------
			//Control Target 판정
			//------------------------
			if(sSecType.Equals("INI_CONTROL_TARGET"))
			{
				// Codes 0, 1 and 2 map to the same Low/Optimal/Upper messages printed as column
				// titles in the Control Target panel.
				switch(intTempValue)
				{
					case 0:
						sJudge	= m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetLow");
						break;
					case 1:
						sJudge	= m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetOptimal");
						break;
					case 2:
						sJudge	= m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetUpper");
						break;
				}
			}
			
			//------------------------
			//하한-정상-상한 판정
			//------------------------
			if(sSecType.Equals("INI_LOW_OPTIMAL_TOP_JUDGE"))
			{
				// Codes 0, 1 and 2 map to under, optimal and upper. This is the section the print
				// routine uses for every measured item.
				switch(intTempValue)
				{
					case 0:
						sJudge  = m_Lang.GetMsgValue("INI_LOW_OPTIMAL_TOP_JUDGE", "strUnderJudge");
						break;
					case 1:
						sJudge	= m_Lang.GetMsgValue("INI_LOW_OPTIMAL_TOP_JUDGE", "strOptimalJudge");
						break;
					case 2:
						sJudge	= m_Lang.GetMsgValue("INI_LOW_OPTIMAL_TOP_JUDGE", "strUpperJudge");
						break;
				}
			}
			
			return sJudge;
		}
		#endregion
		
		#region "FUNCTION : WHR Level 그래프 wdith 값"
		/// <summary>
		/// Converts a level to an x position on the WHR/VFA graph by piecewise linear interpolation
		/// between fixed anchors.
		/// </summary>
		public float VFA_Level_Graph_XBIA900(int intTempWHRLevel)
		{
			// Levels are clamped to 1..20 first, so 0 or a negative level draws like level 1 and
			// anything above 20 draws like 20.
			if(intTempWHRLevel > 20) 
				intTempWHRLevel	= 20;
			else if(intTempWHRLevel < 1) 
				intTempWHRLevel	= 1;
			
			float   dist;
			float   d20, d10, d8, d4, d3, d1;
			
			// Anchors: level 4 lands on 45, 8 on 64, 10 on 73.5, 15 on 97.5 and 20 on 117. Each
			// segment ends exactly where the next begins, so the curve has no jumps. Level 1 gives
			// (45 − 26.3) / 4 + 26.3 = 30.975. Level 9 gives (73.5 − 64) / 2 + 64 = 68.75. Level
			// 12 gives (97.5 − 73.5) / 5 × 2 + 73.5 = 83.1.
			d1 = csngGRAPH_WHR_VFA_START_POINT;	// 26.3;
			d3 = csngGRAPH_WHR_VFA_LOW_WIDTH;		// 45
			d4 = 64.0f;
			d8 = csngGRAPH_WHR_VFA_TOP_WIDTH;		//73.5    
			d10 = 97.5f;	//95 => 97.5 @16/6/2016
			d20 = csngGRAPH_WHR_VFA_TOTAL_WIDTH;	// 117
			
			
			//==========================
			// 1 ~ 4
			//==========================
			
			if(intTempWHRLevel <= 4)
				dist		= (d3 - d1) / 4 * intTempWHRLevel + d1;
			
			//==========================
			// 5 ~ 8
			//==========================
			else if(intTempWHRLevel <= 8)
				dist		= (d4 - d3) / 4 * (intTempWHRLevel - 4) + d3;
			
			//==========================
			// 9 ~ 10
			//==========================
			else if(intTempWHRLevel <= 10)
				dist		= (d8 - d4) / 2 * (intTempWHRLevel - 8) + d4;
			
			//==========================
			// 11 ~ 15
			//==========================
			else if(intTempWHRLevel <= 15)
				dist		= (d10 - d8) / 5 * (intTempWHRLevel - 10) + d8;
			
			//==========================
			// 16 ~ 20
			//==========================
			else
				dist		= (d20 - d10) / 5 * (intTempWHRLevel - 15) + d10;

			// The result is in page units on the same scale as the WHR/VFA constants, before the
			// +3 that GetAbdominalLevelPercent adds.
			return dist;
		}
		#endregion
		
		#region "FUNCTION : 부종 판정 보여주기"
		/// <summary>
		/// Draws a 2 × 2 filled box in the body-shape grid cell encoded by sData, or the edema text
		/// in place of the box when the judgement is 3.
		/// </summary>
		public void fuDrawShapeBox(Graphics drawGraph, Brush drawBrush, string sData, int nBujong_judge)
		{
			float      sngBoxX, sngBoxY;
			// sngColumn holds the left edges of 11 columns plus a closing edge. Column n spans
			// sngColumn[n] to sngColumn[n+1], so index 11 is only used as the right edge of column
			// 10.
			float[]    sngColumn			 = new float[12]; //세로
			float[]    sngRow				 = new float[11]; //가로0~10
			float[]    sngRowAthletic		 = new float[11]; //가로0~10 (근비대성형)
			string     sEdema;
			Font       fntEdema				 = new Font(m_Lang.fuGetFontName(), 7);
			
			sngColumn[0]		= 132.1f;
			sngColumn[1]		= 137.4f;
			sngColumn[2]		= 142.7f;
			sngColumn[3]		= 147f;
			sngColumn[4]		= 152.2f;
			sngColumn[5]		= 155f;
			sngColumn[6]		= 157.8f;
			sngColumn[7]		= 160.6f;
			sngColumn[8]		= csngGRAPH_CONTROL_TARGET_LOW_WIDTH;
			sngColumn[9]		= 174;
			sngColumn[10]		= 176.9f;
			sngColumn[11]		= 199.9f;
			
			// Row edges decrease as the index rises: row 0 is lowest on the page at y 118.6 and
			// row 10 highest at 58.3, about 6 units apart.
			sngRow[10]			= 58.3f;
			sngRow[9]			= 64.35f;
			sngRow[8]			= 70.4f;
			sngRow[7]			= 76.4f;
			sngRow[6]			= 82.4f;
			sngRow[5]			= 88.5f;
			sngRow[4]			= 94.6f;
			sngRow[3]			= 100.65f;
			sngRow[2]			= 106.7f;
			sngRow[1]			= 112.65f;
			sngRow[0]			= 118.6f;
			
			// The athletic column (10) uses its own row edges: rows 5–7 are packed closer (about 4
			// units) and row 9 shares 70.4 with the standard grid's row 8.
			sngRowAthletic[10]	= 58.3f;
			sngRowAthletic[9]	= 70.4f;
			sngRowAthletic[8]	= 76.4f;
			sngRowAthletic[7]	= 82.4f;
			sngRowAthletic[6]	= 86.46667f;
			sngRowAthletic[5]	= 90.53333f;
			sngRowAthletic[4]	= 94.6f;
			sngRowAthletic[3]	= 100.65f;
			sngRowAthletic[2]	= 106.7f;
			sngRowAthletic[1]	= 112.65f;
			sngRowAthletic[0]	= 118.6f;
			
			#region "부종판정"
			// Edema wins over any shape data: the edema text is drawn at x 152, y 54 and no box is
			// drawn. The brush is cast to SolidBrush for fuDrawTxtData.
			if(nBujong_judge == 3)
			{
				sEdema			= m_Lang.GetMsgValue("INI_BODY_TYPE_EDEMA", "strBodyTypeEdema");
				
				fuDrawTxtData(drawGraph, new PointF(csngGRAPH_CONTROL_TARGET_MIN_WIDTH, 54), fntEdema, (SolidBrush) drawBrush, sEdema, enm_Align.Align_Left, enm_Align.Align_Middle);  //부종
				return;
			}
			else if(sData.Equals(string.Empty))
				return;
			#endregion
			
			//------------------------
			//make
			//------------------------
			int        nColumn				 = 0;	//세로축 수치
			int        nRow					 = 0;	//가로축 수치0~10
			
			SizeF      szBox				 = new SizeF(2, 2);
			
			
			// Same parsing rule as GetBodyTypeComment: the first character gives the column (':'
			// or ';' mean 10) and the last character gives the row.
			if(sData.Substring(0, 1).Equals(":") || sData.Substring(0, 1).Equals(";"))
				nColumn			 = 10;
			else
				nColumn			 = m_COM.CInt(sData.Substring(0, 1));
			
			nRow				 = m_COM.CInt(sData.Substring(sData.Length - 1, 1));
			
			// The box is centred horizontally in its column: x = left + (cell width − 2) / 2. For
			// y, the expression starts from the row's lower edge. Example, column 2 and row 3: x =
			// 142.7 + (147 − 142.7 − 2) / 2 = 143.85 and y = 100.65 − (100.65 − 94.6 − 2) / 2 =
			// 98.625. With the print offsets (+1.5, −2) added, the box lands at 145.35, 96.625.
			if(nColumn == 10)
			{
				sngBoxX				= sngColumn[nColumn] + (sngColumn[nColumn+1] - sngColumn[nColumn] - 2f) / 2 + sngCurrentX;
				sngBoxY				= sngRowAthletic[nRow] - (sngRowAthletic[nRow] - sngRowAthletic[nRow+1] - 2f) / 2 + sngCurrentY;
			}
			else
			{
				sngBoxX				= sngColumn[nColumn] + (sngColumn[nColumn+1] - sngColumn[nColumn] - 2f) / 2 + sngCurrentX;
				sngBoxY				= sngRow[nRow] - (sngRow[nRow] - sngRow[nRow+1] - 2f) / 2 + sngCurrentY;
			}
			
			// The rectangle's top-left corner is the computed point. FillRectangle uses the
			// caller's brush, so the box colour matches the printed text.
			RectangleF rectBox		 = new RectangleF(new PointF(sngBoxX, sngBoxY), szBox);
			drawGraph.FillRectangle(drawBrush, rectBox);
		}
		#endregion
		
		#endregion
		
		#region "Interface 1p/2p/3p Program processing"
		#region "FUNCTION : 기기의 응답 값을 분석하여 다음동작 진행"
		/// <summary> 기기의 응답 값을 분석하여 다음동작 진행 </summary>
		/// <param name="byteRecData">바이트 수신 데이터</param>
		/// <remarks></remarks>
		public override bool Receive_Data_Analyze(byte[] byteRecData)
		{
			// Any exception, such as a reply shorter than three bytes, sets the status to Error
			// and logs it. The method still returns true.
			try
			{
				string sValue1;
				
				// The reply type is the byte at index 1 read as a character. Only "K", "B", "P"
				// and "X" change the status here.
				sValue1 = ((char) byteRecData[1]).ToString();
				
				//========================================================================
				//==> Case K(bia) , B(win), P=ZIP
				//========================================================================
				//BIA 900인 경우 --> 1p : K, 3p : B
				if(sValue1.Equals("K"))
				{
					// A "K" reply marks the device as ready, whatever the previous status was.
					m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Ready;
				}
				else if(sValue1.Equals("B"))
				{
					// For a "B" reply, byte 2 equal to 6 (ASCII ACK) advances Member_Send to
					// Logo_Send, and only from that state. Any other byte sets Error.
					if(byteRecData[2] == 6)
					{
						if(m_COM.gn_SerialStatus == JW_Common.enm_Serial_Status.Member_Send)
							m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Logo_Send;
					}
					else
					{
						m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Error;
					}
				}
				else if(sValue1.Equals("B_IMAGE"))
				{
					//BIA 900의 경우는 이벤트 호출시 acknowledge를 보낸 후 호출 되므로 ack를 구분하지 않음
				}
				else if(sValue1.Equals("P"))
				{
					// For an acknowledged "P" reply, the first ACK moves Send_Logo_Header_Size to
					// Send_Logo_File and the next moves Send_Logo_File to Mode_Change_1P_to_3P.
					// GetSCMD_SendLogo's header also starts with "P". An ACK in any other state
					// leaves the status unchanged, and a non-ACK sets Error.
					if(byteRecData[2] == 6)
					{

						switch(m_COM.gn_SerialStatus)
						{
							case JW_Common.enm_Serial_Status.Send_Logo_Header_Size:
								m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Send_Logo_File;
								break;

							case JW_Common.enm_Serial_Status.Send_Logo_File:
								m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Mode_Change_1P_to_3P;
								break;
						}
					}
					else
					{
						m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Error;
					}
				}
				else if(sValue1.Equals("X"))
				{
					//1P와 3P 좀 더 차별화한 테스트를 위해 임시로 3P로 보냄...
					m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Send_Member_Command;
				}

			}
			catch(Exception ex)
			{
				m_COM.gn_SerialStatus = JW_Common.enm_Serial_Status.Error;
				m_COM.fuSaveLog("Receive_Data_Analyze", ex);
			}
			
			// The result is true on every path, so callers learn the outcome from
			// m_COM.gn_SerialStatus rather than from the return value.
			return true;
		}
		#endregion
		
		#region "FUNCTION : SEND 명령어 생성"
		/// <summary> <할당> - 통신하기 위해 SEND 명령어 생성 </summary>
		/// <returns>SEND 문자열</returns>
		/// <remarks></remarks>
		public override byte[] GetSCMD_Check()
		{
			byte[]       byteSend	   = new byte[0];
			// The check frame is the single character "K" passed through fuGetCheckSendData with
			// the flag true, the same flag used by the member, logo header and ACK frames.
			byte[]       byteCommand   = fuCharArrToByteArr("K".ToCharArray());	//K는 jwca파일의 스트링 변환 주소 값
			
			byteSend			   = fuGetCheckSendData(byteCommand, true);
			return byteSend;
		}
		
		/// <summary> <대기> - 기기가 <대기>상태에서 PC에 아무런 신호를 보내지 않을 때 </summary>
		/// <returns>RECEIVE 문자열</returns>
		/// <remarks>기기쪽에서 자동측정시 들어오는 문자열</remarks>
		public override byte[] GetSCMD_Loop()
		{
			// Returns an empty array, so nothing is sent while waiting.
			byte[]       byteSend	   = new byte[0];
			
			return byteSend;
		}
		
		/// <summary> <회원등록> </summary>
		/// <param name="MemberID">3P**123456</param>
		/// <param name="MemberName">회원명</param>
		/// <param name="MemberGender">0;여성, 1;남성</param>
		/// <param name="MemberAge">회원나이</param>
		/// <param name="MemberHeight">회원신장</param>
		/// <param name="MemberWeight">회원체중</param>
		/// <returns>SEND 문자열</returns>
		public override byte[] GetSCMD_SendMember(string MemberID, string MemberName, int MemberGender, int MemberAge, float MemberHeight, float MemberWeight)
		{
			byte[]       byteSend	   = new byte[0];
			byte[]       byteData	   = new byte[0];
			// The member ID is fitted to 9 characters with space padding by fuFormatSetLengthChar,
			// so the fields after it start at fixed offsets.
			string       sID		   = m_COM.fuFormatSetLengthChar(MemberID, 9, ' ', 1);	//회원 ID
			string       sName		   = MemberName.Trim();									//이름
			string       sGender	   = string.Format("{0:0}", MemberGender);					//성별(0:여성, 1:남성)
			string       sAge		   = string.Format("{0:0000}", MemberAge);				//나이
			// Height is multiplied by 10 and written as at least four digits, rounding away the
			// remaining fraction. Example: 172.5 becomes "1725" and 172.56 becomes "1726".
			string       sHeight	   = string.Format("{0:0000}", MemberHeight * 10);		//신장
			
			// 신장의 소수점은 제조사로 보낼 필요가 없다.
			string       sWeight	   = string.Format("{0:000000}", 0);					//체중(Default)
			string       sBCM		   = string.Format("{0:0000}", 0);						//BCM(Default)
			string       sCell		   = string.Format("{0:0000}", 0);						//세포량(Default)
			string       sECW		   = string.Format("{0:0000}", 0);						//세포외액량(Default)
			string       sPA		   = string.Format("{0:00}", 0);						//PA(Default)
			string       sNameWidth	   = string.Format("{0:000}", nMemberFileWidth);		//이름파일 가로사이즈
			
			string       sMember	   = string.Empty;
			
			// The gender code is inverted for the device: an input of 0 is sent as "1", and any
			// other value is sent as "0".
			if(sGender	.Equals("0"))
				sGender	= "1";
			else
				sGender	= "0";
			
			// The member field is 21 characters: ID 9, gender 1, age 4, height 4, name width 3.
			// Weight, BCM, cell, ECW and PA are formatted above, but they are not part of this
			// string.
			sMember				   = sID + sGender + sAge + sHeight + sNameWidth;
			
			m_COM.fuSaveLog("frmMain", sID + " | " + sGender + " | " + sAge + " | " + sHeight + " | " + sNameWidth);
			
			// The frame body is "B", then the member text, then the name image bytes, joined in
			// that order before fuGetCheckSendData wraps them. Receive_Data_Analyze expects a "B"
			// reply to this frame.
			byte[]       byteCommand   = fuCharArrToByteArr("B".ToCharArray());
			byteData			   = fuCharArrToByteArr(sMember.ToCharArray());
			byte[]       byteNameImage = Make_Name_Image_For_Send_Member(sName);
			
			// The name is trimmed before it is rendered to an image by
			// Make_Name_Image_For_Send_Member, so leading and trailing spaces never reach the
			// device.
			byteData			   = fuByteArrAddByteArr(byteCommand, byteData, byteNameImage);
			
			byteSend			   = fuGetCheckSendData(byteData, true);
			return byteSend;
		}
		
		/// <summary> <맵수정 & Logo 수정> </summary>
		/// <returns>SEND 문자열</returns>
		/// <remarks>결과 또는 전체 이미지 변경시</remarks>
		public override byte[] GetSCMD_SendLogo()
		{
			byte[]       byteSend	   = new byte[0];
			byte[]       byteData	   = new byte[0];
			// The logo header carries the size as eight zero-padded digits, so 3552 becomes
			// "00003552", preceded by the command character "P".
			string       sLogoSize	   = string.Format("{0:00000000}", nLogoFileSize);	//로고파일 크기
			
			byte[]       byteCommand   = fuCharArrToByteArr("P".ToCharArray());
			byte[]       byteSize	   = fuCharArrToByteArr(sLogoSize.ToCharArray());
			byteData			   = fuByteArrAddByteArr(byteCommand, byteSize);
			byteSend			   = fuGetCheckSendData(byteData, true);
			
			return byteSend;
		}
		
		/// <summary> <로고 Hex이미지 전송></summary>
		/// <returns>SEND 문자열</returns>
		/// <remarks>로고파일 이미지 전송시</remarks>
		public override byte[] GetSCMD_SendLogoImg()
		{
			// The logo image frame passes width and height each reduced by one (295 and 95) with
			// the pixel value constant. It is wrapped with the flag false, unlike the command
			// frames.
			byte[]       byteSend	   = Get_HEX_LogoBMP_File_Send_To_Machine(nLogoFileSize, nLogoFileWidth - 1, nLogoFileHeight - 1, byteOnePixelValue);
			
			byteSend			   = fuGetCheckSendData(byteSend, false);
			
			return byteSend;
		}
		
		/// <summary> << 수신확인 >> </summary>
		/// <returns>SEND 문자열</returns>
		/// <remarks>규격 진행시에 OK보내기</remarks>
		public override byte[] GetSCMD_ReceiveOK()
		{
			byte[]       byteSend	   = new byte[0];
			
			// The acknowledgement frame is "D" followed by the control character 6 (ASCII ACK).
			byte[]       byteCommand   = fuCharArrToByteArr((@"D"+(char) 06).ToCharArray());	//ACK 동작
			byteSend			   = fuGetCheckSendData(byteCommand, true);
			
			return byteSend;
		}
		#endregion
		#endregion
		
		#region "FUNCTION : Interface 3P 관련된 Function"
		#region "FUNCTION : 체중 Graph를 표현할 Graph 기준"
		/// <summary> 등급(부족/적정/발달) Check 표시 </summary>
		/// <param name="drawGraph">그래픽 개체</param>
		/// <param name="drawFont">폰트</param>
		/// <param name="drawBrush">도형 개체</param>
		/// <param name="drawPoint">Check 표시 위치(X, Y)</param>
		/// <param name="sData">등급 판정값</param>
		public void fuDrawGradeCheckBox(Graphics drawGraph, Font drawFont, Brush drawBrush, PointF drawPoint, string sData)
		{
			// Draws a "V" mark whose x depends on the grade text, at 0, 11.5 or 23 units right of
			// drawPoint for shortage, optimal and develop.
			float       sngX		 = drawPoint.X;
			float       sngY		 = drawPoint.Y;
			
			// The grade is matched by comparing text with the current language's messages, so the
			// input must come from the same language file. Text that matches none of the three
			// leaves the mark at drawPoint.
			if(sData.Equals(m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strSHORTAGEJudge")))   	//부족
				sngX			  = sngX + 0f;
			else if(sData.Equals(m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strOPTIMALJudge"))) 	//적정
				sngX			  = sngX + 11.5f;
			else if(sData.Equals(m_Lang.GetMsgValue("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", "strDEVELOPJudge"))) //발달
				sngX			  = sngX + 23f;
			
			// The shared offsets are added last. The print routine has reset them to 0 before
			// calling this method, so grade marks there are not shifted.
			sngX				  = sngX + sngCurrentX;
			sngY				  = sngY + sngCurrentY;
			
			// DrawString places the top-left of the "V" at the point, unlike fuDrawTxtData, which
			// is called with middle vertical alignment elsewhere.
			drawGraph.DrawString("V", drawFont, drawBrush, new PointF(sngX, sngY));
		}
		#endregion
		#endregion
	}
}

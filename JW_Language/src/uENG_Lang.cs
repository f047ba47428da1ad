/*
 * Fills the English message table and supplies the English font name for the language layer built
 * on uLANG. The constructor that takes a uCOM sets the shared language selector to 1 and then
 * calls Init. Init keeps the uCOM in m_COM and then calls SetMsgValue once per string, keyed by a
 * form or group name plus a control or item name. Screen captions come first, with iMESSAGE_FOR at
 * 0. Report and judgement wording follows with the flag at 1, ending with long fixed explanatory
 * paragraphs. The parameterless constructor skips both steps, so no English messages are loaded
 * through it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using JW_Common;

namespace JW_Language
{
	/// <summary>
	/// The ENG language management class.
	/// </summary>
	public sealed class uENG_Lang : uLANG
	{
		// System platform font name
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const string sFontName = "Arial";

		/// <summary>
		/// This class does not take arguments.
		/// In this case message lang is defaultly KOREA
		/// </summary>
		public uENG_Lang() : base() {}

		/// <summary>
		/// Message output language designation
		/// </summary>
		/// <param name="m_TempCOM">uCOM class</param>
		public uENG_Lang(uCOM m_TempCOM)
		{
			// Selector 1 is set on the shared uCOM before any message is stored, and uKOR_Lang
			// passes 0 here in its constructor. Init runs afterwards, so the language choice is
			// already in place when the table is filled.
			m_TempCOM.SetGNSYSLanguage(1);
			// Init is an override, so this call runs the English table below rather than any base
			// version.
			Init(m_TempCOM);
		}

		/// <summary>
		/// GetCurrent system font name
		/// </summary>
		/// <returns>System Font Name</returns>
		public override string fuGetFontName()
		{
			// The constant "Arial" applies only to callers asking for the language's font. The
			// logout entries in Init pass their own font names per message.
			return sFontName;
		}
		
		/// <summary>
		/// Initialization. It sets all message of ENG language
		/// </summary>
		/// <param name="m_TempCOM">uCOM class</param>
		public override void Init(uCOM m_TempCOM)
		{
			// Each of the two names below is reassigned before every SetMsgValue call that uses
			// it. Their initial empty values are never passed on.
			string				strTempFormNm			= string.Empty;
			string				strTempControlNm		= string.Empty;
			// The screen captions below are stored with 0. From the first judgement group on, the
			// value is set to 1 before each group.
			int					iMESSAGE_FOR			= 0;

			// This must come first, because the Print entry below reads m_COM.CC_NULL_COLOR.
			// Without this assignment that read would go through whatever m_COM held before, or
			// null.
			m_COM												= m_TempCOM;
			// ---------------------------------------------
			// TOP 메뉴 저장 변수 ------------------------------------ START
			// ---------------------------------------------
			// 로그아웃 버튼
			SetMsgValue(iMESSAGE_FOR,
						"frmMain", "btnTopLogout", 0, "Log out", -1, -1, -1, -1, "Times New Roman",
						8, 0, Color.Violet, Color.Red);
			// Same form and control as the entry above, but with 1 as the fourth argument, so two
			// variants of the logout caption are stored side by side. Each variant has its own
			// font name, size, int flag and two colours.
			SetMsgValue(iMESSAGE_FOR,
						"frmMain", "btnTopLogout", 1, "Bye Bye", -1, -1, -1, -1, "Alial",
						12.5f, 1, Color.Yellow, Color.Blue);

			// 출력 버튼
			SetMsgValue(iMESSAGE_FOR,
						"frmMain", "btnTopPrint", 0, "Print", -1, -1, -1, -1, string.Empty,
						-1f, -1, m_COM.CC_NULL_COLOR,
						m_COM.CC_NULL_COLOR);

			// SCROLL TOP
			SetMsgValue(iMESSAGE_FOR, "frmMain", "btnScrollTop", "Up");
			// ---------------------------------------------
			// TOP 메뉴 저장 변수 ------------------------------------ END
			// ---------------------------------------------

			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "lblTitle", "Select Connection Machine");
			// lblMessage and PortNumber receive identical text. They are still separate entries,
			// because the control name is part of the key.
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "lblMessage", "Port Number");
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "PortNumber", "Port Number");
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "PortUsedState", "Port Used State");
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "MachineConnectionState", "Machine Connection State");
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "btnSearch", "Search");
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "btnApply", "Apply");
			SetMsgValue(iMESSAGE_FOR, "frmPortScan", "btnClose", "Close");

			// These two forms each get only a title caption, through the short overload without
			// index, font or colour arguments.
			SetMsgValue(iMESSAGE_FOR, "frmSendMember", "lblTitle", "Current Send Member Info");
			SetMsgValue(iMESSAGE_FOR, "frmSendLogo", "lblTitle", "Current Send Logo");
			
			// ---------------------------------------------
			// 판단을 하기 위한 단어 저장 방식 ----------------- START
			// ---------------------------------------------
			iMESSAGE_FOR = 1;
			// From here on the form argument carries a group name rather than a form. Group and
			// item are built in strTempFormNm and strTempControlNm and passed together, so every
			// lookup needs both.
			strTempFormNm = "INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE";
			// 판단 1 우량 (Development)
			strTempControlNm = "strDEVELOPJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Well");
			// 판단 2 양호 (Optimal)
			strTempControlNm = "strOPTIMALJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Optimal");
			// 판단 3 부족 (Shortage)
			strTempControlNm = "strSHORTAGEJudge";
			// "Under" is stored again in the next group under a different item name. Each group
			// carries its own copy.
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Under");
			// ---------------------------------------------

			iMESSAGE_FOR = 1;
			// strControlTargetTitle is reused as an item name in INI_PRACTICAL below with
			// different text. Only the group name keeps the two entries apart.
			strTempFormNm = "INI_CONTROL_TARGET";
			// Control Target Title
			strTempControlNm = "strControlTargetTitle";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "[Target To Control]");
			// Control Target Item
			strTempControlNm = "strControlTargetItem";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "ITEM");
			// Control Target Low Judge
			strTempControlNm = "strControlTargetLow";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Under");
			// Control Target Optimal Judge
			strTempControlNm = "strControlTargetOptimal";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Optimal");
			// Control Target Over Judge
			strTempControlNm = "strControlTargetUpper";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Over");
			// Control Target First
			strTempControlNm = "strControlTargetFirst";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "1st");
			// Control Target Second
			strTempControlNm = "strControlTargetSecond";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "2nd");
			// Control Target Control
			strTempControlNm = "strControlTargetControl";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Control");
			// Control MBF
			strTempControlNm = "strControlTargetMBF";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Body Fat");
			// Control S.L.M.
			strTempControlNm = "strControlTargetMuscle";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "S.L.M.");
			// Control Weight
			strTempControlNm = "strControlTargetWeight";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Weight");
			// ---------------------------------------------

			// Study message
			iMESSAGE_FOR = 1;
			strTempFormNm = "INI_STUDY_ITEM";
			// Study title
			strTempControlNm = "strStudyItemTitle";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "[Study]");
			// Study Impedance and Reactance Item comment 1
			strTempControlNm = "strStudyItme_X_T_XII_ImpeComment1";
			// The sentence is split across Comment1 and Comment2, which must be shown one after
			// the other to read whole. The same split holds for the pair below.
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "The numbers of Impedance & Reactance are not data for");
			// Study Impedance and Reactance Item comment 2
			strTempControlNm = "strStudyItme_X_T_XII_ImpeComment2";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "customer but the figure code for using in our R&D center.");
			// Study Z Item Impedance comment 1
			strTempControlNm = "strStudyItmeZ_V_OImpeComment1";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "The Impedance is not data for customer");
			// Study Z Item Impedance comment 2
			strTempControlNm = "strStudyItmeZ_V_OImpeComment2";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "but the figure code for using in our R&D center");

			iMESSAGE_FOR = 1;
			strTempFormNm = "INI_PRACTICAL";
			// Practical Control Title
			strTempControlNm = "strControlTargetTitle";
			// Same item name as in INI_CONTROL_TARGET, but this group gets "[Practical Body
			// Composition]" instead of "[Target To Control]".
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "[Practical Body Composition]");
			// Practical Weight
			strTempControlNm = "strPracticalWeight";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Weight");
			// Practical T.B.W.
			strTempControlNm = "strPracticalTBW";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "T.B.W.");
			// Practical Protein(FFM)
			strTempControlNm = "strPracticalProtein";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Protein");
			// Practical Mineral
			strTempControlNm = "strPracticalMineral";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Mineral");
			// Practical Body Fat(MBF)
			strTempControlNm = "strPracticalMBF";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Body Fat");

			iMESSAGE_FOR = 1;
			// This group keys gender labels for the result sheet. The 1 suffix on the item names
			// belongs to the key and must match it exactly.
			strTempFormNm = "RESULT_PAPER_COMMENT";
			// 건강 리포트 성별 남자
			strTempControlNm = "strGenderMan1";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Male");
			// 건강 리포트 성별 여자
			strTempControlNm = "strGenderWoman1";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Female");
			// ---------------------------------------------
			
			iMESSAGE_FOR = 1;
			strTempFormNm = "INI_BODY_TYPE_EDEMA";
			// 부종이 있다면 체형을 표시하지 않는 조건.
			strTempControlNm = "strBodyTypeEdema";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "(In case of edema body type is not displayed.)");
			// ---------------------------------------------

			iMESSAGE_FOR = 1;
			strTempFormNm = "INI_XBIA900_BODY_TYPE_COMMENT";
			// Low Fat
			strTempControlNm = "strLowfat";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Low fat");
			// Thin
			strTempControlNm = "strThin";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Thin");
			// Low Muscular
			strTempControlNm = "strLowMuscular";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Low Muscular");
			// Thin fat
			strTempControlNm = "strThinFat";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Thin Fat");
			// Thin fat
			strTempControlNm = "strThinFat";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Thin Fat");
			
			iMESSAGE_FOR = 1;
			// The group name is set again to the value it already holds. Every body-type item from
			// both blocks ends up under INI_XBIA900_BODY_TYPE_COMMENT.
			strTempFormNm = "INI_XBIA900_BODY_TYPE_COMMENT";
			// Low Fat Muscular
			strTempControlNm = "strLowfatMuscular";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Low fat Muscular");
			// Standard
			strTempControlNm = "strStandard";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Standard");
			// Over-Fat
			strTempControlNm = "strOverFat";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Over-fat %");
			// Border line
			strTempControlNm = "strBorderLine";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Border line");
			// Thin fat
			strTempControlNm = "strThinFat";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Thin Fat");
			// Over Weight Muscular
			strTempControlNm = "strOverWeightMuscular";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Over Weight Muscular");
			// Over Weight
			strTempControlNm = "strOverWeight";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Over Weight");
			// Border line
			strTempControlNm = "strBorderLine";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Border line");
			// Obese I
			strTempControlNm = "strObeseI";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Obese I");
			// Obese II
			strTempControlNm = "strObeseII";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Obese II");
			// Athletic
			strTempControlNm = "strAthletic";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Athletic");
			// Border line
			strTempControlNm = "strBorderLine";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Border line");
			// Obese I
			strTempControlNm = "strObeseI";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Obese I");
			// Obese II
			strTempControlNm = "strObeseII";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Obese II");
			// Obese III
			strTempControlNm = "strObeseIII";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Obese III");
			// 남성 복부지방 리치선 < 102
			strTempControlNm = "strMaleWaistString";
			// 102 and 88 are only text here. No threshold is computed in this class.
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "(Less than 102cm)");
			// 여성 복부지방 리치선 < 88
			strTempControlNm = "strFemaleWaistString";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "(Less than 88cm)");
			// ---------------------------------------------

			iMESSAGE_FOR = 1;
			strTempFormNm = "INI_CONTROL_GUIDE_DISPLAY";
			// 적게먹고(Reduce)
			strTempControlNm = "strControlGuide1";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Reduce");
			// 섭취량치(Consume)
			strTempControlNm = "strControlGuide2";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Consume");
			// 섭취량치(Intake)
			strTempControlNm = "strControlGuide3";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Intake");
			// 현재 당신이 섭취하고 있는(Keeping your intake)
			strTempControlNm = "strControlGuide4";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Keeping your intake");
			// 량을 유지(calorie of current)
			strTempControlNm = "strControlGuide5";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "calorie of current");
			// 르게하세	요.(Keeping your physical )
			strTempControlNm = "strControlGuide6";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Keeping your physical ");
			// (activity level of current)
			strTempControlNm = "strControlGuide7";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "activity level of current");
			// ---------------------------------------------

			iMESSAGE_FOR = 1;
			// The leading slash is part of the stored text, so a caller can add it directly after
			// another label.
			strTempFormNm = "INI_LOW_OPTIMAL_TOP_JUDGE";
			// 부족(Under)
			strTempControlNm = "strUnderJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "/Under");
			// 초과(Over)
			strTempControlNm = "strUpperJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "/Over");
			// 양호(Optimal)
			strTempControlNm = "strOptimalJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "/Optimal");
			// ---------------------------------------------
			
			iMESSAGE_FOR = 1;
			strTempFormNm = "INI_EDEMA_JUDGE_FOR_INTERFACE";
			// 부종 표현(Edema :)
			strTempControlNm = "strEdemaJudgeTitle";
			// The trailing space after the colon is part of the value, so a judgement word can
			// follow with no extra separator.
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Edema : ");
			// 정상
			strTempControlNm = "strOPTIMALJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Nor.");
			// 부종이 현재 있는가여
			strTempControlNm = "strLowEDEMAJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Border.");
			// 부종이 있다.
			strTempControlNm = "strEDEMAJudge";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Edema");
			// ---------------------------------------------

			iMESSAGE_FOR = 1;
			// Item names step from Zero to Tenth. Eighth through Tenth get empty text, so a lookup
			// of those states returns a blank label rather than a missing entry.
			strTempFormNm = "INI_XMe_XYou_STATE_BODYPASSFRM";
			// Machine Stay
			strTempControlNm = "strXMeXYouStateZero";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Machine Stay");
			// Measuring Weight
			strTempControlNm = "strXMeXYouStateFirst";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Measure Weight");
			// Input Gender
			strTempControlNm = "strXMeXYouStateSecond";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Input Gender");
			// Input Age
			strTempControlNm = "strXMeXYouStateThird";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Input Age");
			// Input Height
			strTempControlNm = "strXMeXYouStateFourth";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Input Height");
			// Measuring
			strTempControlNm = "strXMeXYouStateFifth";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Measuring");
			// Measure Complete Display Result
			strTempControlNm = "strXMeXYouStateSixth";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Measure Complete Display Result");
			// Machine Setting State
			strTempControlNm = "strXMeXYouStateSeventh";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Machine Setting State");
			// This Machine is in the 8th State.
			strTempControlNm = "strXMeXYouStateEighth";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, string.Empty);
			// This Machine is in the 9th State.
			strTempControlNm = "strXMeXYouStateNinth";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, string.Empty);
			// This Machine is in the 10th State.
			strTempControlNm = "strXMeXYouStateTenth";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, string.Empty);
			
			// BPF에만 쓰임. Level 단계
			strTempControlNm = "strMVFLevelStep";
			// Neither the group nor the flag is reset before this entry. It and the next two are
			// stored under INI_XMe_XYou_STATE_BODYPASSFRM.
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Step");

			// Member Transfer is possible in initial screen
			strTempControlNm = "strSendMemberImpossible";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Member transmission is possible at initial screen");

			// Registration (Input Member Information)
			strTempControlNm = "strioiInputState";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "Input Member Information");
			// ---------------------------------------------

			iMESSAGE_FOR = 1;
			// The two entries give alternative sentences for the same figure: one for a measured
			// value and one for an estimate. The caller picks which key to read.
			strTempFormNm = "INI_LIFECORDER_CALORY_DISPLAY";
			// 활동칼로리는 라이프코더를 이용해서 재사실측정된 값입니다.
			strTempControlNm = "strLifeCorderCalory";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "The T.E.E. is actual measurement value using Lifecorder.");
			// 활동칼로리는 추산된 값입니다.
			strTempControlNm = "strBCACalory";
			SetMsgValue(iMESSAGE_FOR, strTempFormNm, strTempControlNm, "The T.E.E. is estimated value.");
			// ---------------------------------------------

			// 고정 데이터는 국가별로 차이가 심하다. 이 부분은 제일 길수 있는 문장으로 작성.
			// ---------------------------------------------
			int iMessageFor = 1;
			// A new local with the same value 1 is used from here to the end. Changing
			// iMESSAGE_FOR no longer affects these entries. Each segment after the first starts
			// with '|', and words broken across segments end in a hyphen. Splitting on '|'
			// therefore gives pre-wrapped lines. As a check of the formula in the text: 70 kg at
			// 1.75 m gives 70 / 3.0625 ≈ 22.9, inside 18.5 ~ 25.
			SetMsgValue(iMessageFor, 
				"XT_FIXED_COMMENT", 
				"fixed_index_num_1", 
				"Body Mass Index (BMI) is common index of obesity in the world.  It is calcu-" +
				"|lated by height and weight, and can be used to indicate whether you are " +
				"|underweight, normal, overweight, or obese.  The formula is “BMI = weight (kg)" +
				"|/ (height (m) x height (m))”.  The normal range is 18.5 ~ 25. In some cases" +
				"|it overestimates fatness in people who are muscular or athletic.");
			// The text gives the visceral fat limits as 100 cm^2 for males and 80 cm^2 for
			// females. As with the other fixed comments, the numbers live only in this string.
			SetMsgValue(iMessageFor, 
				"XT_FIXED_COMMENT", 
				"fixed_index_num_2", 
				"The abdominal fat is divided into the subcutaneous type and the visceral type" +
				"|according to the distribution of it. When it comes to body fat, experts say it's" +
				"|important not just how much fat you have but the part where you have. It ma-" +
				"|kes a big difference to influence on the health depending on the part of your " +
				"|body.If the visceral fat area is over 100cm^2(male), 80cm^2(female) it is dec-" +
				"|idedto be “visceral obesity” regardless of P.B.F., W.H.R. or Body weight.");
			// Built the same way as the two entries above: '|'-separated segments with hyphenated
			// breaks, so the stored string carries its own line layout.
			SetMsgValue(iMessageFor, 
				"XT_FIXED_COMMENT", 
				"fixed_index_num_3", 
				"Waist-to-hip ratio (W.H.R.) appears at the proportion of the fat stored on your" +
				"|body around your waist and hip. It is a simple but a useful measure of the fat" +
				"|distribution. Most people store fat in two distinct ways. They are often called " +
				"|'apple' and 'pear' shape. These terms refer to the weight around your middle" +
				"|('apple') and around your hips ('pear'). If you carry more fat around your mid-" +
				"|dle, it puts you into an additional risk such as the heart disease and diabetes.");
			// A single sentence with no '|' separators, unlike the first three fixed comments.
			SetMsgValue(iMessageFor, 
				"XT_FIXED_COMMENT", 
				"fixed_index_num_4", 
				"We do not estimate the abdominal fat below the age of 18.");
			// Stored as one unbroken string with no '|' markers. Any wrapping of this paragraph is
			// left to whatever displays it.
			SetMsgValue(iMessageFor, 
				"XT_FIXED_COMMENT", 
				"fixed_index_num_5", 
				"Status of body fat around abdomen is separated to visceral fat and subcutaneous fat by the distribution. Even same mass of body fat, influence against health will be much different whether it is visceral fat or subcutaneous fat. Visceral fat is related to life related disease. So, if visceral fat level is over 8, please take care of your health.");
			// Entries 6 to 8 are short notes. Text 7 lists what stays displayed (weight, Body Mass
			// Index, body type). Text 8 restates the under 3% body fat case together with its own
			// list.
			SetMsgValue(iMessageFor,
				"XT_FIXED_COMMENT", 
				"fixed_index_num_6", 
				"Your percent body fat is less than 3%.");
			SetMsgValue(iMessageFor,
				"XT_FIXED_COMMENT", 
				"fixed_index_num_7", 
				"This case only weight, Body Mass Index and Body type are displayed.");
			SetMsgValue(iMessageFor,
				"XT_FIXED_COMMENT", 
				"fixed_index_num_8", 
				"P.B.F. is less than 3%. In this case body fat is extremely little and only weight, height, B.M.I., and child growth curve are displayed.");
			// ---------------------------------------------
		}
	}
}

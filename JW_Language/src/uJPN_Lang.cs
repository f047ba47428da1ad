/*
 * Fills the base table with form entries, all of type 0, for several forms. The COM-taking
 * constructor passes 3 to SetGNSYSLanguage and then calls Init. Init assigns m_COM first because
 * the short SetMsgValue overload reads m_COM.CC_NULL_COLOR.
 */
using JW_Common;
using System.Drawing;

namespace JW_Language
{
	public sealed class uJPN_Lang : uLANG
	{
		#region 생성자
		public uJPN_Lang() 
		{
		}

		public uJPN_Lang(JW_Common.uCOM m_TempCOM)
		{
			m_TempCOM.SetGNSYSLanguage(3);
			Init(m_TempCOM);
		}
		#endregion

		public override void Init(JW_Common.uCOM m_TempCOM)
		{
			m_COM = m_TempCOM;

			#region 메뉴
			// btnTopLogout has two entries that differ only by toggle (0 and 1), so fuSetCaption
			// picks one of them by the toggle it is called with.
			SetMsgValue(0, "frmMain", "btnTopLogout", 0, "お客様", -1, -1, -1, -1, "Times New Roman", (float)8, 0, Color.Violet, Color.Red);
			SetMsgValue(0, "frmMain", "btnTopLogout", 1, "やや高い", -1, -1, -1, -1, "Alial", (float)12.5, 1, Color.Yellow, Color.Blue);
			SetMsgValue(0, "frmMain", "btnTopPrint", 0, "タイプ", -1, -1, -1, -1, string.Empty, -1, -1, m_COM.CC_NULL_COLOR, m_COM.CC_NULL_COLOR);
			// The short overload stores toggle 1, so fuSetComponentLang, which asks for toggle 0,
			// does not apply this entry or the ones below.
			SetMsgValue(0, "frmMain", "btnScrollTop", "Up");
			#endregion

			SetMsgValue(0, "frmPortScan", "lblTitle", "インピーダンス");
			SetMsgValue(0, "frmPortScan", "lblMessage", "グラフの長");

			SetMsgValue(0, "frmPortScan", "PortNumber", "区分字に");
			SetMsgValue(0, "frmPortScan", "PortUsedState", "題名を入力");
			SetMsgValue(0, "frmPortScan", "MachineConnectionState", "会員の測定後");

			SetMsgValue(0, "frmPortScan", "btnSearch", "Search");
			SetMsgValue(0, "frmPortScan", "btnApply", "Apply");
			SetMsgValue(0, "frmPortScan", "btnClose", "Close");

			SetMsgValue(0, "frmSendMember", "lblTitle", "Current Send Member Info");
			SetMsgValue(0, "frmSendLogo", "lblTitle", "Current Send Logo");
		}
	}
}

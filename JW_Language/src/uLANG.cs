/*
 * Holds per-language text and style overrides in two fixed arrays, one for form controls and one
 * for plain messages. Subclasses fill them in Init through SetMsgValue, which appends each entry
 * and records where a section's entries start in an index list. GetValue finds a section's start
 * in that index, then scans forward for a matching entry and returns defaults when it finds none.
 * fuSetComponentLang walks a form's controls, including nested Panels, and fuSetCaption applies
 * any stored text, geometry, font and colors. Init must assign m_COM before any other call,
 * because nearly every method reads it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using JW_Common;

namespace JW_Language
{
	/// <summary>
	/// The parameterless subclass constructors leave m_COM null, so lookups and the short
	/// SetMsgValue overload throw until Init has run.
	/// </summary>
	public abstract class uLANG
	{
		#region 변수 선언부
		/// <summary>
		/// FORM is 0 and INI is 1; GetValue and its callers use these same literals directly.
		/// </summary>
		protected enum enm_MSG_TYPE : int {FORM = 0, INI};
		/// <summary>
		/// Entry for a plain message. It is keyed only by section and column, and no toggle is
		/// stored.
		/// </summary>
		struct INI_MSG
		{
			public string sSection;
			public string sColumn;
			public string sValue;
		}

		/// <summary>
		/// Entry that overrides one control's look. A value of -1, an empty font name or
		/// CC_NULL_COLOR each mean "leave the control's current value".
		/// </summary>
		struct FORM_MSG
		{
			public string  sSection;
			public string  sColumn;
			/// <summary>
			/// Part of the lookup key, so one section and column can hold several entries that
			/// differ only in this value.
			/// </summary>
			public int     nToogle;
			public string  sValue;
			public int     nLeft;
			public int     nTop;
			public int     nWidth;
			public int     nHeight;
			public string  sFontName;
			public float   fFontSize;
			public int     nFontBold;
			public Color   nFontColor;
			public Color   nBackColor;
		}

		/// <summary>
		/// Records the array slot where an entry for a section was written. The section is stored
		/// upper-cased.
		/// </summary>
		struct INI_INDEX
		{
			public int     nPos;
			public string  sSection;
		}
		/// <summary>
		/// Used for the null color sentinel and for logging errors.
		/// </summary>
		protected JW_Common.uCOM m_COM;
		/// <summary>
		/// Last section seen, upper-cased, by the INI (and below, FORM) branch of SetMsgValue. A
		/// new index entry is added whenever the incoming name as given differs from it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string sPrevMsgSection   = string.Empty;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string sPrevFormSection  = string.Empty;
		/// <summary>
		/// Boxed INI_INDEX values. Lookups use the first entry whose section matches, ignoring
		/// case, so later entries for the same section are never consulted.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ArrayList alMsgIndexList = new ArrayList();
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ArrayList alFormIndexList = new ArrayList();

		/// <summary>
		/// Next free slot in sMsgVAL (and below, sFormVAL). It only grows.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int nTempMsgCount;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int nTempFormCount;
		/// <summary>
		/// Fixed capacity of 5000 per kind: a 5001st entry makes the indexer throw
		/// IndexOutOfRangeException. Unused slots keep a null section, which GetValue treats as the
		/// end of the table.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        FORM_MSG[] sFormVAL = new FORM_MSG[5000];
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        INI_MSG[] sMsgVAL   = new INI_MSG[5000];
		#endregion

		abstract public void Init(JW_Common.uCOM m_TempCOM);

		#region internal 메서드
		/// <summary>
		/// Stores toggle 1 with every style field set to "unchanged". Such form entries are found
		/// only by a lookup that asks for toggle 1.
		/// </summary>
		protected void SetMsgValue (int nTempType, string sTempSection, string sTempColumn, string sTempValue)
		{
			SetMsgValue(nTempType, sTempSection, sTempColumn, 1, sTempValue, -1, -1, -1, -1, string.Empty, -1, -1, m_COM.CC_NULL_COLOR, m_COM.CC_NULL_COLOR);
		}

		/// <summary>
		/// Appends at the current count for type 0 or 1. Any other type stores nothing and does not
		/// advance either count.
		/// </summary>
		protected void SetMsgValue (int nTempType, string sTempSection, string sTempColumn, int nTempToogle, string sTempValue, int nTempLeft, 
                                    int nTempTop, int nTempWidth, int nTempHeight, string sTempFontName, float fTempFontSize, int nTempFontBold,
                                    Color nTempFontColor, Color nTempBackColor)
		{
			switch(nTempType)
			{
				case (int)enm_MSG_TYPE.FORM:
					sFormVAL[nTempFormCount].sSection        = sTempSection;
					sFormVAL[nTempFormCount].sColumn         = sTempColumn;
					sFormVAL[nTempFormCount].nToogle         = nTempToogle;
					sFormVAL[nTempFormCount].sValue          = sTempValue;
					sFormVAL[nTempFormCount].nLeft           = nTempLeft;
					sFormVAL[nTempFormCount].nTop            = nTempTop;
					sFormVAL[nTempFormCount].nWidth          = nTempWidth;
					sFormVAL[nTempFormCount].nHeight         = nTempHeight;
					sFormVAL[nTempFormCount].sFontName       = sTempFontName;
					sFormVAL[nTempFormCount].fFontSize       = fTempFontSize;
					sFormVAL[nTempFormCount].nFontBold       = nTempFontBold;
					sFormVAL[nTempFormCount].nFontColor      = nTempFontColor;
					sFormVAL[nTempFormCount].nBackColor      = nTempBackColor;
					
					// The index records nTempFormCount before the increment, that is, the slot
					// just written.
					if(!sPrevFormSection.ToUpper().Equals(sTempSection))
					{
						sPrevFormSection = sTempSection.ToUpper();
						SetIndexValue(nTempType, nTempFormCount, sPrevFormSection);
					}
					nTempFormCount++;
					break;

				case (int)enm_MSG_TYPE.INI:
					sMsgVAL[nTempMsgCount].sSection  = sTempSection;
					sMsgVAL[nTempMsgCount].sColumn   = sTempColumn;
					sMsgVAL[nTempMsgCount].sValue    = sTempValue;

					if(!sPrevMsgSection.ToUpper().Equals(sTempSection))
					{
						sPrevMsgSection = sTempSection.ToUpper();
						SetIndexValue(nTempType, nTempMsgCount, sPrevMsgSection);
					}
					nTempMsgCount++;
					break;
			}
		}


		/// <summary>
		/// Finds one entry and writes it to every ref output. Fields start at -1, empty or
		/// CC_NULL_COLOR, so a miss overwrites the outputs with those defaults. For type 0 the key
		/// is section, column and toggle; for type 1 it is section and column. Any other type
		/// returns the defaults.
		/// </summary>
		protected void GetValue(int nTempType, string sTempSection, string sTempColumn, int nTempToogle, ref string sTempValue, ref int nTempLeft, 
                                ref int nTempTop, ref int nTempWidth, ref int nTempHeight, ref string sTempFontName, ref float fTempFontSize, 
                                ref int nTempFontBold, ref Color nTempFontColor, ref Color nTempBackColor)
		{
			string sValue     = string.Empty;
			int nLeft         = -1;
			int nTop          = -1;
			int nWidth        = -1;
			int nHeight       = -1;
			string sFontName  = string.Empty;
			float fFontSize   = -1;
			int nFontBold     = -1;
			Color nFontColor  = m_COM.CC_NULL_COLOR;
			Color nBackColor  = m_COM.CC_NULL_COLOR;

			// Stays 0 when the section has no index entry, so the scan then starts from the top of
			// the array.
			int nPos = 0;
			INI_INDEX sIndex;

			switch(nTempType)
			{
				case 0:
					for (int nIdx = 0; nIdx < alFormIndexList.Count; nIdx++)
					{
						sIndex = (INI_INDEX)alFormIndexList[nIdx];
						if(sIndex.sSection.ToUpper().Equals(sTempSection.ToUpper()))
						{
							nPos = sIndex.nPos;
							break;
						}
					}


					// The scan runs from the section's first slot past its end and stops only at
					// an unused slot. Section and column match case-sensitively, and the first
					// match wins. For example, if frmPortScan entries start at slot 4 and btnApply
					// sits at slot 10, a lookup checks slots 4 through 10 and stops there.
					for(int y = nPos; y < sFormVAL.GetLength(0); y++)
					{
						try
						{
							// A slot with an empty or whitespace section also ends the scan, so
							// any such entry hides every entry after it.
							if(sFormVAL[y].sSection == null || sFormVAL[y].sSection.Trim() == string.Empty)
								break;

							if( sFormVAL[y].sSection.Equals(sTempSection) && sFormVAL[y].sColumn.Equals(sTempColumn) && sFormVAL[y].nToogle == nTempToogle)
							{
								sValue      = sFormVAL[y].sValue;
								nLeft       = sFormVAL[y].nLeft;
								nTop        = sFormVAL[y].nTop;
								nWidth      = sFormVAL[y].nWidth;
								nHeight     = sFormVAL[y].nHeight;
								sFontName   = sFormVAL[y].sFontName;
								fFontSize   = sFormVAL[y].fFontSize;
								nFontBold   = sFormVAL[y].nFontBold;
								nFontColor  = sFormVAL[y].nFontColor;
								nBackColor  = sFormVAL[y].nBackColor;
								break;
							}
						}
						catch(Exception Err)
						{
							// Any error is logged and ends the scan; the defaults, or nothing
							// newer, are returned.
							m_COM.fuSaveLog("GetValue", Err);
							break;
						}
					}
					break;

				// Same two steps over the message table; the toggle argument is ignored here.
				case 1:
					for (int nIdx = 0; nIdx < alMsgIndexList.Count; nIdx++)
					{
						sIndex = (INI_INDEX)alMsgIndexList[nIdx];
						if(sIndex.sSection.ToUpper().Equals(sTempSection.ToUpper()))
						{
							nPos = sIndex.nPos;
							break;
						}
					}


					for(int y = nPos; y < sMsgVAL.GetLength(0); y++)
					{
						try
						{
							if(sMsgVAL[y].sSection == null || sMsgVAL[y].sSection.Trim() == string.Empty)
								break;

							if( sMsgVAL[y].sSection.Equals(sTempSection) && sMsgVAL[y].sColumn.Equals(sTempColumn) )
							{
								sValue     = sMsgVAL[y].sValue;
								break;
							}
						}
						catch(Exception Err)
						{
							m_COM.fuSaveLog("GetValue", Err);
							break;
						}
					}
					break;
			}
			sTempValue     = sValue;
			nTempLeft      = nLeft;
			nTempTop       = nTop;
			nTempWidth     = nWidth;
			nTempHeight    = nHeight;
			sTempFontName  = sFontName;
			fTempFontSize  = fFontSize;
			nTempFontBold  = nFontBold;
			nTempFontColor = nFontColor;
			nTempBackColor = nBackColor;
		}

		/// <summary>
		/// Adds the position and section to the index list for the given type; any other type is
		/// dropped.
		/// </summary>
		private void SetIndexValue(int nType, int nTmpPos, string sTmpSection)
		{
			INI_INDEX nSection;
			nSection.nPos     = nTmpPos;
			nSection.sSection = sTmpSection;
			switch(nType)
			{
				case (int)enm_MSG_TYPE.FORM:
					alFormIndexList.Add(nSection);
					break;

				case (int)enm_MSG_TYPE.INI:
					alMsgIndexList.Add(nSection);
					break;
			}
		}

		/// <summary>
		/// Looks up a plain message. An exception is logged and an empty string is returned, and so
		/// is a miss.
		/// </summary>
		public virtual string GetMsgValue(string sSection, string sColumn)
		{
			string sValue = string.Empty;
			int nLeft, nTop, nWidth, nHeight, nFontBold;
			Color nFontColor, nBackColor;
			string sFontName;
			float fFontSize;

			nLeft = nTop = nWidth = nHeight = nFontBold = -1;
			nFontColor = nBackColor = m_COM.CC_NULL_COLOR;
			sFontName = string.Empty;
			fFontSize = -1;

			try
			{
				GetValue(1, sSection, sColumn, 0, ref sValue, ref nLeft, ref nTop, ref nWidth, ref nHeight, 
					ref sFontName, ref fFontSize, ref nFontBold, ref nFontColor, ref nBackColor);
			}
			catch(Exception err)
			{
				m_COM.fuSaveLog("GetMsgValue", err);
			}
			return sValue;
		}

		/// <summary>
		/// Returns only the text of a form entry with toggle 0, so entries stored by the short
		/// overload (toggle 1) yield an empty string.
		/// </summary>
		public virtual string GetFormValue(string sSection, string sColumn)
		{
			string sValue = string.Empty;
			int nLeft, nTop, nWidth, nHeight, nFontBold;
			Color nFontColor, nBackColor;
			string sFontName;
			float fFontSize;

			nLeft = nTop = nWidth = nHeight = nFontBold = -1;
			nFontColor = nBackColor = m_COM.CC_NULL_COLOR;
			sFontName = string.Empty;
			fFontSize = -1;
			GetValue(0, sSection, sColumn, 0, ref sValue, ref nLeft, ref nTop, ref nWidth, ref nHeight, 
				ref sFontName, ref fFontSize, ref nFontBold, ref nFontColor, ref nBackColor);

			return sValue;
		}

		/// <summary>
		/// Form lookup for any toggle that hands every style field back to the caller. It copies
		/// through locals initialised to the same defaults GetValue uses.
		/// </summary>
		private void GetFormValue(string sSection, string sColumn, int nToogle, ref string sValue, ref int nLeft, 
                                  ref int nTop, ref int nWidth, ref int nHeight, ref string sFontName, ref float fFontSize, 
                                  ref int nFontBold, ref Color nFontColor, ref Color nBackColor)
		{
			string tempValue  = string.Empty;
			int templeft      = -1;
			int temptop       = -1;
			int tempwidth     = -1;
			int tempheight    = -1;
			string tempfont   = string.Empty;
			float tempsize    = -1;
			int tempbold      = -1;
			Color tempnfont   = m_COM.CC_NULL_COLOR;
			Color tempnback   = m_COM.CC_NULL_COLOR;

			GetValue(0, sSection, sColumn, nToogle, ref tempValue, ref templeft, ref temptop, ref tempwidth, ref tempheight, ref tempfont, ref tempsize, ref tempbold, ref tempnfont, ref tempnback);

			sValue     = tempValue;
			nLeft      = templeft;
			nTop       = temptop;
			nWidth     = tempwidth;
			nHeight    = tempheight;
			sFontName  = tempfont;
			fFontSize  = tempsize;
			nFontBold  = tempbold;
			nFontColor = tempnfont;
			nBackColor = tempnback;
		}
		#endregion
		#region 공개 메서드(Public Method)

		/// <summary>
		/// Uses the form's Name as the section for every control, including nested ones. Only
		/// controls at the top level or inside Panels are visited, and toggle 0 is always
		/// requested.
		/// </summary>
		public virtual void fuSetComponentLang(Form uTempForm)
		{
			for(int i = 0; i < uTempForm.Controls.Count; i++)
			{
				// Children are handled before the container itself gets its own caption.
				if(uTempForm.Controls[i].Controls.Count > 0)
					fuSetSubComponentLang(uTempForm.Controls[i], uTempForm.Name);

				fuSetCaption(uTempForm.Controls[i], uTempForm.Name,0);
			}
		}

		/// <summary>
		/// Descends only when the object's exact type is Panel. Other containers, and classes
		/// derived from Panel, are skipped along with their children.
		/// </summary>
		private void fuSetSubComponentLang(Object uTempObject, string sFormName)
		{
			Panel uPanelObj;
			if(uTempObject.GetType() == typeof(Panel))
			{
				uPanelObj = (Panel)uTempObject;
			}
			else
			{
				return;
			}
			
			for(int i = 0; i < uPanelObj.Controls.Count; i++)
			{
				if(uPanelObj.Controls[i].Controls.Count > 0)
					fuSetSubComponentLang(uPanelObj.Controls[i], sFormName);

				fuSetCaption(uPanelObj.Controls[i], sFormName, 0);
			}
		}

		/// <summary>
		/// Applies one entry to a Label, Button, TextBox or ComboBox, matched by exact type. Any
		/// other type leaves the key empty and is left unchanged.
		/// </summary>
		public virtual void fuSetCaption(Object uTempObject, string sFormName, int nToogle)
		{
			string sVal       = string.Empty;
			int nleft         = -1;
			int ntop          = -1;
			int nwidth        = -1;
			int nheight       = -1;
			string sfontname  = string.Empty;
			float fsize       = -1;
			int nbold         = -1;
			Color nfont       = m_COM.CC_NULL_COLOR;
			Color nback       = m_COM.CC_NULL_COLOR;
			string sCompKey   = string.Empty;

			System.Type Type;

			Label uLabelObj         = new Label();
			Button uButtonObj       = new Button();
			TextBox uTextObj        = new TextBox();
			ComboBox uComboObj      = new ComboBox();

			Type = uTempObject.GetType();
			if(Type == typeof(Label))
			{
				uLabelObj = (Label)uTempObject;
				sCompKey = uLabelObj.Name;
			}
			else if(Type == typeof(Button))
			{
				uButtonObj = (Button)uTempObject;
				sCompKey = uButtonObj.Name;
			}
			else if(Type == typeof(TextBox))
			{
				uTextObj = (TextBox)uTempObject;
				sCompKey = uTextObj.Name;
			}
			else if(Type == typeof(ComboBox))
			{
				uComboObj = (ComboBox)uTempObject;
				sCompKey = uComboObj.Name;
			}

			GetValue(0, sFormName, sCompKey, nToogle, ref sVal, ref nleft, ref ntop, ref nwidth, ref nheight, ref sfontname, ref fsize, ref nbold, ref nfont, ref nback);
			// An empty or whitespace stored value leaves the control unchanged, even if style
			// fields are set.
			if(sVal.Trim().Equals(string.Empty))
				return;

			if(Type == typeof(Label))
			{
				uLabelObj.Text = sVal;
				if(nleft > -1)
					uLabelObj.Left = nleft;

				if(ntop > -1)
					uLabelObj.Top = ntop;

				if(nwidth > -1)
					uLabelObj.Width  = nwidth;

				if(nheight > -1)
					uLabelObj.Height = nheight;

				// The name is applied first and the size second, so both survive. Font(name, size)
				// builds a regular-style font, so a bold set earlier is lost unless nbold is 1.
				// For example, Times New Roman at size 8 with bold 0 ends up regular, while 12.5
				// with bold 1 ends up bold.
				if(! sfontname.Equals(string.Empty))
					uLabelObj.Font = new Font(sfontname, uLabelObj.Font.Size);

				if(fsize > -1)
					uLabelObj.Font = new Font(uLabelObj.Font.Name, fsize);

				// 0 keeps the style the font has at this point, 1 adds Bold, and other values do
				// nothing.
				if(nbold > -1)
				{
					switch(nbold)
					{
						case 0:
							uLabelObj.Font = new Font(uLabelObj.Font, uLabelObj.Font.Style);
							break;
						
						case 1:
							uLabelObj.Font = new Font(uLabelObj.Font, uLabelObj.Font.Style | FontStyle.Bold);
							break;
					}
				}

				// Colors change only when they differ from the CC_NULL_COLOR sentinel.
				if(nfont != m_COM.CC_NULL_COLOR)
					uLabelObj.ForeColor = nfont;

				if(nback != m_COM.CC_NULL_COLOR)
					uLabelObj.BackColor = nback;
			}
            else if (Type == typeof(Button))
            {
                // Same rules and order as the Label branch.
                uButtonObj.Text = sVal;
				if(nleft > -1)
					uButtonObj.Left = nleft;

				if(ntop > -1)
					uButtonObj.Top = ntop;

				if(nwidth > -1)
					uButtonObj.Width  = nwidth;

				if(nheight > -1)
					uButtonObj.Height = nheight;

				if(! sfontname.Equals(string.Empty))
					uButtonObj.Font = new Font(sfontname, uButtonObj.Font.Size);

				if(fsize > -1)
					uButtonObj.Font = new Font(uButtonObj.Font.Name, fsize);

				if(nbold > -1)
				{
					switch(nbold)
					{
						case 0:
							uButtonObj.Font = new Font(uButtonObj.Font, uButtonObj.Font.Style);
							break;
						
						case 1:
							uButtonObj.Font = new Font(uButtonObj.Font, uButtonObj.Font.Style | FontStyle.Bold);
							break;
					}
				}

				if(nfont != m_COM.CC_NULL_COLOR)
					uButtonObj.ForeColor = nfont;

				if(nback != m_COM.CC_NULL_COLOR)
					uButtonObj.BackColor = nback;
			}
            else if (Type == typeof(TextBox))
            {
                // Same rules and order as the Label branch.
                uTextObj.Text = sVal;
				if(nleft > -1)
					uTextObj.Left = nleft;

				if(ntop > -1)
					uTextObj.Top = ntop;

				if(nwidth > -1)
					uTextObj.Width  = nwidth;

				if(nheight > -1)
					uTextObj.Height = nheight;

				if(! sfontname.Equals(string.Empty))
					uTextObj.Font = new Font(sfontname, uTextObj.Font.Size);

				if(fsize > -1)
					uTextObj.Font = new Font(uTextObj.Font.Name, fsize);

				if(nbold > -1)
				{
					switch(nbold)
					{
						case 0:
							uTextObj.Font = new Font(uTextObj.Font, uTextObj.Font.Style);
							break;
						
						case 1:
							uTextObj.Font = new Font(uTextObj.Font, uTextObj.Font.Style | FontStyle.Bold);
							break;
					}
				}

				if(nfont != m_COM.CC_NULL_COLOR)
					uTextObj.ForeColor = nfont;

				if(nback != m_COM.CC_NULL_COLOR)
					uTextObj.BackColor = nback;
            }
            else if (Type == typeof(ComboBox))
            {
                // Same rules and order as the Label branch. For a ComboBox this sets its text, not
                // its items.
                uComboObj.Text = sVal;
				if(nleft > -1)
					uComboObj.Left = nleft;

				if(ntop > -1)
					uComboObj.Top = ntop;

				if(nwidth > -1)
					uComboObj.Width  = nwidth;

				if(nheight > -1)
					uComboObj.Height = nheight;

				if(! sfontname.Equals(string.Empty))
					uComboObj.Font = new Font(sfontname, uComboObj.Font.Size);

				if(fsize > -1)
					uComboObj.Font = new Font(uComboObj.Font.Name, fsize);

				if(nbold > -1)
				{
					switch(nbold)
					{
						case 0:
							uComboObj.Font = new Font(uComboObj.Font, uComboObj.Font.Style);
							break;
						
						case 1:
							uComboObj.Font = new Font(uComboObj.Font, uComboObj.Font.Style | FontStyle.Bold);
							break;
					}
				}

				if(nfont != m_COM.CC_NULL_COLOR)
					uComboObj.ForeColor = nfont;

				if(nback != m_COM.CC_NULL_COLOR)
					uComboObj.BackColor = nback;
            }
        }

		/// <summary>
		/// Returns a fixed font name and does not read the stored entries.
		/// </summary>
		public virtual String fuGetFontName()
		{
			return "Arial";
		}
		#endregion
    }
}

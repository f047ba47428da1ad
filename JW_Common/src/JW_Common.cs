/*
 * Keeps one application's shared settings and helpers: regional number and date formats, folder
 * paths, option codes, UI colors, serial protocol bytes and the status enums that device code
 * compares. The constructor reads the current user's regional settings from the registry, so
 * gs_DecimalSection and the date format strings are filled before CInt, CSng, CDbl or fuSaveLog
 * can use them. The Set methods turn integer option codes into enum and flag fields and fall back
 * to a default for unknown codes. SetGSAppPath should run before logging, or fuSaveLog writes
 * under a relative folder. The converters return "" or 0 instead of throwing, and fuSaveLog
 * appends timestamped lines to one file per day.
 */
using System; 
using System.Runtime.InteropServices; 
using System.Drawing;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

//=================================================================================
//  Description  : 프로그램 전역 함수 및 상수
//=================================================================================

namespace JW_Common
{
    /// <summary>
    /// Settings live in instance fields, so every caller that needs the same paths and options must
    /// share one object. The constructor fills the format and separator fields, while paths and
    /// options keep their defaults until the Set methods run.
    /// </summary>
    public sealed class uCOM
    {
        //================================================================================
        //  Constant
        //================================================================================
        #region Section..

        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / yy-MM-dd / yyyy-MM-dd / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_SHOT_FORMAT;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / yyyy-MM-dd / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_DATE_FORMAT;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / HH:mm / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_TIME_FORMAT;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / HH:mm:ss / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_FULL_TIME_FORMAT;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / yyyy-MM-dd HH:mm:ss / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_FULL_FORMAT;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / yy-MM-dd HH:mm:ss / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_SHORT_FORMAT;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / yyyy-MM-dd HH:mm: / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATETIME_FULL_FORMAT_TEMP;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / 1899 / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DATE_FIRST_YEAR;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / 1899-12-30 / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_DATE_FIRST_DATE;
        /// <summary>
        /// Local & System 날짜 포멧을 얻어옵니다. / 2999-01-01 / ...
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]          
        public string gs_DATE_LAST_DATE;

        /// <summary>
        /// Holds the separator found in the short date pattern: one of "-", "/", "." or ",". It
        /// replaces every "-" in the format templates, so "yyyy-MM-dd" becomes "yyyy/MM/dd" when
        /// the pattern uses slashes. In a .NET custom format, "/" is read as the current culture's
        /// date separator rather than a literal slash.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DateSection;

        /// <summary>
        /// Holds the decimal separator from the regional settings, or "." when the registry value
        /// is empty. CInt, CSng and CDbl read it without a null check when turning text into
        /// numbers, so it must be set first, as the constructor does.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string gs_DecimalSection;
        #endregion

        /// <summary>
        /// Win32 GDI read of one pixel on a device context. The int is a COLORREF laid out as
        /// 0x00BBGGRR, not the ARGB order of Color.ToArgb, and CLR_INVALID comes back for a point
        /// outside the clipping region.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int GetPixel(IntPtr hDC,int x, int y);
        /// <summary>
        /// Writes a COLORREF (0x00BBGGRR) to one pixel. This declaration neither obtains nor
        /// releases the hDC; that stays with the caller.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int SetPixel(IntPtr hDC, int x, int y, int Color);

        //색상
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public readonly Color CC_MAIN_TRANS_COLOR = Color.FromArgb(21, 20, 18);
        /// <summary>
        /// These colors are readonly instance fields, so each uCOM object fixes its own copy at
        /// construction. Unlike the const members further down, they are reached through an
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public readonly Color CC_MAIN_FORM_COLOR = Color.FromArgb(0, 64, 80);
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public readonly Color CC_MAIN_FORM_LIGHT_COLOR = Color.FromArgb(1, 140, 193);

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public readonly Color CC_SUB_FORM_COLOR = Color.CadetBlue;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public readonly Color CC_NULL_COLOR = Color.FromArgb(1, 2, 3);

        /// <summary>
        /// The grid scroll bounds start at 0, and nothing in this class changes them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public int gn_GridPanelMinScroll = 0;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public int gn_GridPanelMaxScroll = 0;

        /// <summary>
        /// The root folder, which SetGSAppPath sets. fuSaveLog puts its log folder under it, so
        /// while this stays empty the logs go to a relative log\ folder under the process's current
        /// directory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_App_Path = string.Empty;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_Img_Path = string.Empty;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_Img_Print_Path = string.Empty;

        /// <summary>
        /// Unlike the image and print paths, the section and user image paths are not derived from
        /// the app path. They stay empty until SetGSImgSectionPath or SetGSImgUserPath is called,
        /// even though CS_DirIMG_SECTION and CS_DirIMG_USER exist.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_Img_Section_Path = string.Empty;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_Img_User_Path = string.Empty;

        /// <summary>
        /// Until code assigns a state, this holds 0, a value that no enm_Serial_Status member
        /// names.
        /// </summary>
        public enm_Serial_Status gn_SerialStatus;

        /// <summary>
        /// The default of Millimeter matches the fallback in SetGNPrintUnit, so an unset unit and
        /// an unknown code behave the same.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public GraphicsUnit gn_PrintUnit = GraphicsUnit.Millimeter;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public string gs_ProtocolSection = ",";

        public string gs_SYS_MachineName;
        
        /// <summary>
        /// The default enum value 0 is KOR, the same as the fallback in SetGNSYSLanguage, so an
        /// unset language reads as Korean.
        /// </summary>
        public enm_Language gn_SYS_Language;

        /// <summary>
        /// The default 0 is MDB, while SetGNSYSDatabaseType falls back to SQLEX2005 for unknown
        /// codes. An object never configured and one given a bad code therefore end up with
        /// different types.
        /// </summary>
        public enm_DBType gn_SYS_DatabaseType;

        /// <summary>
        /// Raw detail-log level. In fuSaveLog only the value 1 changes the output, to the full
        /// exception text.
        /// </summary>
        public int _gn_SYS_DetailLog;

        /// <summary>
        /// Read-only view of _gn_SYS_DetailLog; writes go through SetGNSYSDetailLog or the public
        /// field itself.
        /// </summary>
        public int gn_SYS_DetailLog
        {
            get { return this._gn_SYS_DetailLog; }
        }

        public bool _gb_SYS_Debug_Mode = false;

        /// <summary>
        /// Read-only view of _gb_SYS_Debug_Mode, which SetGBSYSDebugMode sets from a 0/1 code.
        /// </summary>
        public Boolean gb_SYS_Debug_Mode
        {
            get { return this._gb_SYS_Debug_Mode; }
        }

        /// <summary>
        /// Reading the regional settings here fills gs_DecimalSection and every date format string
        /// before any converter or fuSaveLog can run on a new object.
        /// </summary>
        public uCOM()
        {
            fuGet_International_Date_Format();
        }

        /// <summary>
        /// sValue must end with a backslash, because the subfolder names are appended as they are.
        /// "D:\App\" gives "D:\App\img\" and "D:\App\img\print\", while "D:\App" would give
        /// "D:\Appimg\".
        /// </summary>
        public void SetGSAppPath(string sValue)
        {
            gs_App_Path = sValue;

            // Calling this resets the image and print paths from the new root, replacing any
            // values set earlier through their own setters.
            SetGSImgPath(sValue + CS_DirIMG);
            SetGSImgPrintPath(sValue + CS_DirIMG_PRINT);
        }

        public void SetGSImgPath(string sValue)
        {
            gs_Img_Path = sValue;
        }

        public void SetGSImgPrintPath(string sValue)
        {
            gs_Img_Print_Path = sValue;
        }

        public void SetGSImgSectionPath(string sValue)
        {
            gs_Img_Section_Path = sValue;
        }

        public void SetGSImgUserPath(string sValue)
        {
            gs_Img_User_Path = sValue;
        }

        /// <summary>
        /// Codes 0 to 3 match the numeric values of enm_Language. Any other code, negative ones
        /// included, falls back to KOR.
        /// </summary>
        public void SetGNSYSLanguage(int nValue)
        {
            switch (nValue)
            {
                case 0:
                    gn_SYS_Language = enm_Language.KOR;
                    break;
                case 1:
                    gn_SYS_Language = enm_Language.ENG;
                    break;
                case 2:
                    gn_SYS_Language = enm_Language.CHN;
                    break;
                case 3:
                    gn_SYS_Language = enm_Language.JPN;
                    break;
                default:
                    gn_SYS_Language = enm_Language.KOR;
                    break;
            }
        }

        /// <summary>
        /// 0 selects MDB; 1 and every other code select SQLEX2005, in line with the numbering of
        /// enm_DBType.
        /// </summary>
        public void SetGNSYSDatabaseType(int nValue)
        {
            switch (nValue)
            {
                case 0: 
                    gn_SYS_DatabaseType = enm_DBType.MDB;
                    break;
                case 1:
                    gn_SYS_DatabaseType = enm_DBType.SQLEX2005;
                    break;
                default:
                    gn_SYS_DatabaseType = enm_DBType.SQLEX2005;
                    break;
            }
        }

        public void SetGSSYSMachineName(string sValue)
        {
            gs_SYS_MachineName = sValue;
        }

        /// <summary>
        /// Only 1 selects Pixel; 0 and every other code give millimeters.
        /// </summary>
        public void SetGNPrintUnit(int nValue)
        {
            switch (nValue)
            {
                case 0:
                    gn_PrintUnit = GraphicsUnit.Millimeter;
                    break;
                case 1:
                    gn_PrintUnit = GraphicsUnit.Pixel;
                    break;
                default:
                    gn_PrintUnit = GraphicsUnit.Millimeter;
                    break;
            }
        }

        /// <summary>
        /// Stores the level as given, with no range check. fuSaveLog tests only for equality with
        /// 1, so a value of 2 behaves like 0.
        /// </summary>
        public void SetGNSYSDetailLog(int nValue)
        {
            _gn_SYS_DetailLog = nValue;
        }

        /// <summary>
        /// Only 1 turns debug mode on; every other code, including 2 or -1, turns it off.
        /// </summary>
        public void SetGBSYSDebugMode(int nValue)
        {
            switch (nValue)
            {
                case 0:
                    _gb_SYS_Debug_Mode = false;
                    break;
                case 1:
                    _gb_SYS_Debug_Mode = true;
                    break;
                default:
                    _gb_SYS_Debug_Mode = false;
                    break;
            }
        }

        /// <summary>
        /// Converts by exact runtime type: Int32, Int64, Single, Double and String use their own
        /// ToString, which follows the current culture, so 1.5 may come out as "1,5". Any other
        /// type, such as Decimal or Boolean, returns "". A null Value makes GetType throw, and the
        /// catch turns that into "" as well.
        /// </summary>
        public String CStr(object Value)
        {
            String sResult = "";
            try
            {
                if (Value.GetType() == typeof(Int32))
                {
                    sResult = ((Int32)Value).ToString();
                }
                else if (Value.GetType() == typeof(Int64))
                {
                    sResult = ((Int64)Value).ToString();
                }
                else if (Value.GetType() == typeof(Single))
                {
                    sResult = ((Single)Value).ToString();
                }
                else if (Value.GetType() == typeof(Double))
                {
                    sResult = ((Double)Value).ToString();
                }
                else if (Value.GetType() == typeof(String))
                {
                    sResult = Value.ToString();
                }
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Returns 0 for null, for unsupported types and for any failed parse, so the caller cannot
        /// tell a real 0 from a failed conversion.
        /// </summary>
        public Int32 CInt(object Value)
        {
            Int32 nResult = 0;
            try
            {
                if (Value.GetType() == typeof(Int32))
                {
                    nResult = ((Int32)Value);
                }
                else if (Value.GetType() == typeof(Int64))
                {
                    // Out-of-range Int64 values either wrap or throw, depending on the project's
                    // checked setting; a throw ends as 0 through the catch.
                    nResult = (Int32)((Int64)Value);
                }
                else if (Value.GetType() == typeof(Single))
                {
                    // The cast drops the fraction toward zero: 3.9f gives 3 and -3.9f gives -3.
                    nResult = (Int32)((Single)Value);
                }
                else if (Value.GetType() == typeof(Double))
                {
                    nResult = (Int32)((Double)Value);
                }
                else if (Value.GetType() == typeof(String))
                {
                    // Text is normalized first: both "." and "," become the local decimal
                    // separator and spaces are removed, then Int32.Parse runs under the current
                    // culture. "1 000" becomes "1000" and returns 1000, while any text that is not
                    // a whole number makes Parse throw and the result 0.
                    string sTemp = Value.ToString();

                    if (gs_DecimalSection.Equals(@"."))
                    {
                        sTemp = sTemp.Replace(@",", gs_DecimalSection);
                    }
                    else if (gs_DecimalSection.Equals(@","))
                    {
                        sTemp = sTemp.Replace(@".", gs_DecimalSection);
                    }
                    sTemp = sTemp.Replace(" ", "");

                    nResult = Int32.Parse(sTemp);
                }
                else if (Value.GetType() == typeof(Char))
                {
                    // A Char is parsed as its digit text, so '7' gives 7 and 'a' throws and yields
                    // 0. The char's code point is never used.
                    nResult = Int32.Parse(Value.ToString().Trim());
                }
            }
            catch
            {
                nResult = 0;
            }
            return nResult;
        }

        /// <summary>
        /// Uses the same type dispatch and text normalization as CInt, but parses with
        /// Single.Parse. With "," as the separator, "3.5" becomes "3,5" and parses to 3.5 when the
        /// current culture also reads "," as decimal.
        /// </summary>
        public Single CSng(object Value)
        {
            Single nResult = 0;
            try
            {
                if (Value.GetType() == typeof(Int32))
                {
                    nResult = ((Int32)Value);
                }
                else if (Value.GetType() == typeof(Int64))
                {
                    // Single keeps 24 bits of precision, so large longs round: 16777217 becomes
                    // 16777216.
                    nResult = (Single)((Int64)Value);
                }
                else if (Value.GetType() == typeof(Single))
                {
                    nResult = (Single)((Single)Value);
                }
                else if (Value.GetType() == typeof(Double))
                {
                    // Doubles round to the nearest float, and values beyond the Single range
                    // become infinity rather than throwing.
                    nResult = (Single)((Double)Value);
                }
                else if (Value.GetType() == typeof(String))
                {
                    string sTemp = Value.ToString();

                    if (gs_DecimalSection.Equals("."))
                    {
                        sTemp = sTemp.Replace(",", gs_DecimalSection);
                    }
                    else if (gs_DecimalSection.Equals(","))
                    {
                        sTemp = sTemp.Replace(".", gs_DecimalSection);
                    }
                    // Removing spaces lets grouped input such as "1 234.5" parse as 1234.5.
                    sTemp = sTemp.Replace(" ", "");

                    nResult = Single.Parse(sTemp);
                }
            }
            catch
            {
                nResult = 0;
            }
            return nResult;
        }

        /// <summary>
        /// Follows the same pattern as CSng but widens to Double. Longs above 2^53 lose precision,
        /// and a Single keeps its binary value, so 0.1f becomes about 0.10000000149.
        /// </summary>
        public Double CDbl(object Value)
        {
            Double nResult = 0;
            try
            {
                if (Value.GetType() == typeof(Int32))
                {
                    nResult = ((Int32)Value);
                }
                else if (Value.GetType() == typeof(Int64))
                {
                    nResult = (Double)((Int64)Value);
                }
                else if (Value.GetType() == typeof(Single))
                {
                    nResult = (Double)((Single)Value);
                }
                else if (Value.GetType() == typeof(Double))
                {
                    nResult = (Double)((Double)Value);
                }
                else if (Value.GetType() == typeof(String))
                {
                    string sTemp = Value.ToString();

                    if (gs_DecimalSection.Equals("."))
                    {
                        sTemp = sTemp.Replace(",", gs_DecimalSection);
                    }
                    else if (gs_DecimalSection.Equals(","))
                    {
                        sTemp = sTemp.Replace(".", gs_DecimalSection);
                    }
                    sTemp = sTemp.Replace(" ", "");

                    // Double.Parse reads the normalized text under the current culture; a failure
                    // falls to the catch and returns 0.
                    nResult = Double.Parse(sTemp);
                }
            }
            catch
            {
                nResult = 0;
            }
            return nResult;
        }

        /// <summary>
        /// Always writes, because it passes true for bDebug.
        /// </summary>
        public void fuSaveLog(string sErrFunction, object sExcep)
        {
            fuSaveLog(sErrFunction, sExcep, true);
        }

        /// <summary>
        /// Writes one line "&lt;date time&gt; &lt;function&gt; : &lt;text&gt;" to the day's log
        /// file, and writes nothing when bDebug is false. sExcep must not be null while bDebug is
        /// true, since its ToString is called outside any try. Write errors are swallowed, but
        /// fuCheckDirectory runs outside the try blocks, so its errors reach the caller.
        /// </summary>
        public void fuSaveLog(string sErrFunction, object sExcep, bool bDebug)
        {
            // The file name is "msg_" plus today's date in gs_DATETIME_SHOT_FORMAT, with any "/"
            // turned into "-", plus ".log", so
            // one file is kept per day and every call on the same day appends to it.
            string sExePath = gs_App_Path + CS_DirLOG;
            // A "/" cannot appear in a file name, so a short format such as "yy/MM/dd" still
            // yields a name of the form msg_yy-MM-dd.log with the day's numbers.
            string sExeFile = sExePath + CS_LOG_FILE.Replace("{(date)}", string.Format("{0:" + gs_DATETIME_SHOT_FORMAT + "}", System.DateTime.Now).Replace("/", "-"));
            // The line's timestamp uses the full regional format, so under the mdy branch it is
            // written month first.
            string sDateTime = string.Format("{0:" + gs_DATETIME_FULL_FORMAT + "}", System.DateTime.Now);

            if (bDebug)
            {
                string szFmtMesg;

                if (sExcep is System.Exception)
                {
                    // A value of 1 logs Exception.ToString, which holds the type, message and
                    // stack trace; any other value logs only Message.
                    if (gn_SYS_DetailLog == 1)
                    {
                        szFmtMesg = sDateTime + " " + sErrFunction + " : " + ((System.Exception)sExcep).ToString();
                    }
                    else
                    {
                        szFmtMesg = sDateTime + " " + sErrFunction + " : " + ((System.Exception)sExcep).Message.ToString();
                    }
                }
                else
                {
                    // Objects that are not exceptions are logged through their own ToString, so a
                    // plain string message is written as it is.
                    szFmtMesg = sDateTime + " " + sErrFunction + " : " + sExcep.ToString();
                }

                // The folder is checked before every write, so a deleted log folder is recreated
                // instead of the message being lost.
                fuCheckDirectory(sExePath);

                // Both branches end with the message as one new line. A missing file is created
                // first, and an existing file keeps its earlier lines.
                if (!File.Exists(sExeFile))
                {
                    try
                    {
                        // Disposing the writer flushes and closes the file, so the next call can
                        // open it again.
                        using (System.IO.StreamWriter sw = System.IO.File.CreateText(sExeFile))
                        {
                            sw.WriteLine(szFmtMesg);
                        }
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        using (System.IO.StreamWriter sw = System.IO.File.AppendText(sExeFile))
                        {
                            sw.WriteLine(szFmtMesg);
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Directory 경로를 체크해서 없으면 생성합니다..
        /// </summary>
        public void fuCheckDirectory(string sPath)
        {
            // CreateDirectory also creates any missing parent folders. Errors such as access
            // denied are not caught here.
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
        }

        /// <summary>
        /// VB의 Is Nothing 은 C#에서는 Not null
        /// 객체변수에 대입된 Nothing인지 판별
        /// </summary>
        public bool fuIsAssigned(object oTemp)
        {
            // Returns true for any non-null reference, including an empty string or a boxed 0.
            if (oTemp != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fits sValue to exactly nLen characters. Text longer than nLen keeps its rightmost nLen
        /// characters whatever the alignment: "1234567" with nLen 5 gives "34567". Shorter text is
        /// padded with chrCharName: IsLeftRight 0 pads on the left, 1 pads on the right, and any
        /// other value returns sValue unchanged.
        /// </summary>
        public string fuFormatSetLengthChar(string sValue, Int32 nLen, Char chrCharName, Int32 IsLeftRight)
        {
            string sResult = string.Empty;

            try
            {
                if (sValue.Length > nLen)
                {
                    sResult = sValue.Substring(sValue.Length - nLen, nLen);
                    return sResult; 
                }
                else
                {
                    // Builds a run of nLen pad characters, which is always enough for text of that
                    // length or shorter; the joined string is then cut back to nLen.
                    for (int i = 0; i < nLen; i++)
                    {
                        sResult += chrCharName;
                    }

                    // Left pad: "123" with nLen 5 and '0' becomes "00000123", and its last 5
                    // characters give "00123".
                    if (IsLeftRight == 0)
                    {
                        sResult += sValue;
                        sResult = sResult.Substring(sResult.Length - nLen, nLen);
                    }
                    else if (IsLeftRight == 1)
                    {
                        // Right pad: "123" + "00000" is "12300000", and its first 5 characters
                        // give "12300".
                        sResult = sValue + sResult;
                        sResult = sResult.Substring(0, nLen);
                    }
                    else
                    {
                        sResult = sValue;
                    }

                    return sResult;
                }
            }
            catch
            {
                // Reached when sValue is null, since reading Length throws and null is returned,
                // or when nLen is negative, since Substring throws and sValue is returned.
                sResult = sValue;
            }
            return sResult;
        }

        /// <summary>
        /// yyyy-MM-dd HH:mm:ss Format 설정을 읽어온다.
        /// </summary>
        public void fuGet_International_Date_Format()
        {
            string sSectionName = string.Empty;
            string sTempDate = string.Empty;

            // A missing value name returns the String.Empty default, and an empty value falls back
            // to ".".
            sSectionName = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sDecimal", String.Empty);
            if (sSectionName.Equals(String.Empty))
            {
                gs_DecimalSection = '.'.ToString();
            }
            else
            {
                gs_DecimalSection = sSectionName;
            }

            // sShortDate holds the user's short date pattern, for example "M/d/yyyy", and it
            // drives both the separator and the field order.
            sSectionName = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sShortDate", String.Empty);
            //임시로 
            gs_DateSection = "-";
            // The separators are checked in the order "-", "/", ".", ",", so the first one listed
            // that appears in the pattern wins; "-" stays when none appears.
            if (sSectionName.IndexOf("-") > -1)
            {
                gs_DateSection = "-";
            }
            else if (sSectionName.IndexOf("/") > -1)
            {
                gs_DateSection = "/";
            }
            else if (sSectionName.IndexOf(".") > -1)
            {
                gs_DateSection = ".";
            }
            else if (sSectionName.IndexOf(",") > -1)
            {
                gs_DateSection = ",";
            }
            
            // Reduces the pattern to its field order: "M/d/yyyy" gives "mdy", "dd.MM.yyyy" gives
            // "dmy" and "yyyy-MM-dd" gives "ymd".
            sTempDate = Get_International_Date_Format_description(sSectionName);

            //yy-MM-dd
            if (sTempDate.Equals(string.Empty))
            {
                // An empty pattern gets the same year-first set as the ymd case.
                gs_DATETIME_SHOT_FORMAT = @"yy-MM-dd";
                gs_DATETIME_DATE_FORMAT = @"yyyy-MM-dd";
                gs_DATETIME_TIME_FORMAT = @"HH:mm";
                gs_DATETIME_FULL_TIME_FORMAT = @"HH:mm:ss";
                gs_DATETIME_FULL_FORMAT = @"yyyy-MM-dd HH:mm:ss";
                gs_DATETIME_SHORT_FORMAT = @"yy-MM-dd HH:mm:ss";                
                gs_DATETIME_FULL_FORMAT_TEMP = @"yyyy-MM-dd HH:mm:";
                gs_DATE_FIRST_YEAR = @"1899";
                gs_DATE_FIRST_DATE = @"1899-12-30";
                gs_DATE_LAST_DATE = @"2999-01-01";
            }
            //yy-MM-dd
            else if (sTempDate.Equals("ymd"))
            {
                gs_DATETIME_SHOT_FORMAT = @"yy-MM-dd";
                gs_DATETIME_DATE_FORMAT = @"yyyy-MM-dd";
                gs_DATETIME_TIME_FORMAT = @"HH:mm";
                gs_DATETIME_FULL_TIME_FORMAT = @"HH:mm:ss";
                gs_DATETIME_FULL_FORMAT = @"yyyy-MM-dd HH:mm:ss";
                gs_DATETIME_SHORT_FORMAT = @"yy-MM-dd HH:mm:ss";
                gs_DATETIME_FULL_FORMAT_TEMP = @"yyyy-MM-dd HH:mm:";
                gs_DATE_FIRST_YEAR = @"1899";
                gs_DATE_FIRST_DATE = @"1899-12-30";
                gs_DATE_LAST_DATE = @"2999-01-01";
            }
            //MM-dd-yy
            else if (sTempDate.Equals("mdy"))
            {
                // In the month-first set, the first and last dates are also written month first,
                // so they match gs_DATETIME_DATE_FORMAT after the separator swap. The day-first
                // set below does the same with the day first.
                gs_DATETIME_SHOT_FORMAT = @"MM-dd-yy";
                gs_DATETIME_DATE_FORMAT = @"MM-dd-yyyy";
                gs_DATETIME_TIME_FORMAT = @"HH:mm";
                gs_DATETIME_FULL_TIME_FORMAT = @"HH:mm:ss";                
                gs_DATETIME_FULL_FORMAT = @"MM-dd-yyyy HH:mm:ss";
                gs_DATETIME_SHORT_FORMAT = @"MM-dd-yy HH:mm:ss";
                gs_DATETIME_FULL_FORMAT_TEMP = @"MM-dd-yyyy HH:mm:";

                gs_DATE_FIRST_YEAR = @"1899";
                gs_DATE_FIRST_DATE = @"12-30-1899";
                gs_DATE_LAST_DATE = @"01-01-2999";
            }
            //dd-MM-yy
            else if (sTempDate.Equals("dmy"))
            {
                gs_DATETIME_SHOT_FORMAT = @"dd-MM-yy";
                gs_DATETIME_DATE_FORMAT = @"dd-MM-yyyy";
                gs_DATETIME_TIME_FORMAT = @"HH:mm";
                gs_DATETIME_FULL_TIME_FORMAT = @"HH:mm:ss";
                gs_DATETIME_FULL_FORMAT = @"dd-MM-yyyy HH:mm:ss";
                gs_DATETIME_SHORT_FORMAT = @"dd-MM-yy HH:mm:ss";                
                gs_DATETIME_FULL_FORMAT_TEMP = @"dd-MM-yyyy HH:mm:";
                gs_DATE_FIRST_YEAR = @"1899";
                gs_DATE_FIRST_DATE = @"30-12-1899";
                gs_DATE_LAST_DATE = @"01-01-2999";
            }
            //ymd
            else
            {
                // Any pattern that does not reduce to exactly ymd, mdy or dmy lands here. "d MMM
                // yyyy" reduces to "d mm y", because spaces are kept and "mmm" loses only one m,
                // so it gets the year-first formats.
                gs_DATETIME_SHOT_FORMAT = @"yy-MM-dd";
                gs_DATETIME_DATE_FORMAT = @"yyyy-MM-dd";
                gs_DATETIME_TIME_FORMAT = @"HH:mm";
                gs_DATETIME_FULL_TIME_FORMAT = @"HH:mm:ss";
                gs_DATETIME_FULL_FORMAT = @"yyyy-MM-dd HH:mm:ss";
                gs_DATETIME_SHORT_FORMAT = @"yy-MM-dd HH:mm:ss";
                gs_DATETIME_FULL_FORMAT_TEMP = @"yyyy-MM-dd HH:mm:";
                gs_DATE_FIRST_YEAR = @"1899";
                gs_DATE_FIRST_DATE = @"1899-12-30";
                gs_DATE_LAST_DATE = @"2999-01-01";
            }

            //-인 경우는 로컬 설정
            gs_DATETIME_SHOT_FORMAT = gs_DATETIME_SHOT_FORMAT.Replace("-", gs_DateSection);
            // The templates use "-" only as a placeholder, so the date strings take the regional
            // separator: with "." the template "dd-MM-yyyy" becomes "dd.MM.yyyy". The time formats
            // and the year contain no "-" and come through unchanged.
            gs_DATETIME_DATE_FORMAT = gs_DATETIME_DATE_FORMAT.Replace("-", gs_DateSection);
            gs_DATETIME_TIME_FORMAT = gs_DATETIME_TIME_FORMAT.Replace("-", gs_DateSection);
            gs_DATETIME_FULL_TIME_FORMAT = gs_DATETIME_FULL_TIME_FORMAT.Replace("-", gs_DateSection);
            gs_DATETIME_FULL_FORMAT = gs_DATETIME_FULL_FORMAT.Replace("-", gs_DateSection);
            gs_DATETIME_SHORT_FORMAT = gs_DATETIME_SHORT_FORMAT.Replace("-", gs_DateSection);
            gs_DATETIME_FULL_FORMAT_TEMP = gs_DATETIME_FULL_FORMAT_TEMP.Replace("-", gs_DateSection);
            gs_DATE_FIRST_YEAR = gs_DATE_FIRST_YEAR.Replace("-", gs_DateSection);
            gs_DATE_FIRST_DATE = gs_DATE_FIRST_DATE.Replace("-", gs_DateSection);
            gs_DATE_LAST_DATE = gs_DATE_LAST_DATE.Replace("-", gs_DateSection);
        }

        /// <summary>
        /// Short Date 를 달력 Format으로 변경
        /// yy-MM-dd
        /// </summary>
        string Get_International_Date_Format_description(string sTempDate)
        {
            string sResultTemp = string.Empty;
            // Lowering the case lets "MM" and "M" reduce to "m" in the same way as the day and
            // year letters.
            sTempDate = sTempDate.ToLower();            
            // Order matters here: "yyyy" must collapse before "yy", or "yyyy" would become "yy"
            // and no branch would match. The separators are removed last, so "m/d/y" becomes
            // "mdy".
            sResultTemp = sTempDate.ToLower().Replace("yyyy", "y");
            sResultTemp = sResultTemp.ToLower().Replace("yy", "y");
            sResultTemp = sResultTemp.ToLower().Replace("mm", "m");
            sResultTemp = sResultTemp.ToLower().Replace("dd", "d");
            sResultTemp = sResultTemp.ToLower().Replace("/", "");
            sResultTemp = sResultTemp.ToLower().Replace("-", "");
            sResultTemp = sResultTemp.ToLower().Replace(".", "");
            sResultTemp = sResultTemp.ToLower().Replace(",", "");
            return sResultTemp;
        }
        #region filed 

        /// <summary>
        /// const members are compile-time values read as uCOM.CS_LF, and other assemblies copy them
        /// when they are compiled, so changing one needs those assemblies rebuilt.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_LF = "\r\n";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_FORMINDEX_MAIN = 0;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_SERIAL_RELOAD = 2000;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_SERIAL_LIMIT_COUNT = 10000;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_SECTION_1 = "|";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_SECTION_2 = "-";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_ATOM_FORM_WIDTH = 230;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_ATOM_FORM_HEIGHT = 230;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_ATOM_FORM_GAP = 1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_NAVIGATOR_FORM_WIDTH = 95;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const int CN_NAVIGATOR_FORM_HEIGHT = 400;
	
        /// <summary>
        /// The subfolder names are relative to gs_App_Path and end with a backslash, so a file name
        /// can be appended directly. SetGSAppPath applies CS_DirIMG and CS_DirIMG_PRINT, and
        /// fuSaveLog applies CS_DirLOG.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_DirIMG = @"img\";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_DirIMG_PRINT = @"img\print\";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_DirLOG = @"log\";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_DirIMG_SECTION = @"img\section\";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public const string CS_DirDB = @"database\";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_DirIMG_USER = @"user_img\";

        /// <summary>
        /// fuSaveLog replaces "{(date)}" with the formatted day, which gives one file per day.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_LOG_FILE = @"msg_{(date)}.log";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_SENDMEMBER_BMP_FILE = @"name.bmp";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_SENDMEMBER_HEX_FILE = @"name.hex";

        /// <summary>
        /// body pass logo
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_LOGO_BMP24_FILE = @"Bodypass Logo.BMP";

        /// <summary>
        /// serial port begging logo display
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const string CS_LOGO_BMP1_FILE = @"Logo.BMP";

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private const string CS_DB_MEASURE_FILE = @"Today_measure.mdb";

        /// <summary>
        /// An absolute folder, unlike the subfolders above, which hang under gs_App_Path.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public const string CS_DATA_PATH = @"C:\EVDEREL_MEDICAL\";

        public const string CS_MACHINE_IOI353 = "IOI 353";
        public const string CS_MACHINE_XBIA900 = "XBIA 900";
        public const string CS_MACHINE_VENUS = "VENUS 5.5";
        public const string CS_MACHINE_XC357 = "X-CONTACT 357";

        /// <summary>
        /// ASCII control codes for serial framing: STX 0x02 starts text, ETX 0x03 ends it, ENQ 0x05
        /// is an enquiry and ACK 0x06 an acknowledgement.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const Byte CS_STX = 0x02;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const Byte CS_ETX = 0x03;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const Byte CS_ENQ = 0x05;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public const Byte CS_ACK = 0x06;
        #endregion
        //================================================================================
        //  Enum
        //================================================================================
        #region Enum..
    }

    /// <summary>
    /// Off is 0, which is also the value of an unset field of this type.
    /// </summary>
    public enum enm_Activate
    {
        Off = 0, On = 1
    }

    /// <summary>
    /// Aliases share values, so Weight, Body_Weight and WEIGHT_GRADUATION_MARK are all 1. A switch
    /// may list only one name per value, and ToString on such a value may print any of the equal
    /// names.
    /// </summary>
    public enum enm_Graduation
    {
        WEIGHT_GRADUATION_MARK = 1,
        BMI_GRADUATION_MARK = 2,
        PBF_GRADUATION_MARK = 3,
        MBF_GRADUATION_MARK = 4,
        SLM_GRADUATION_MARK = 5,

        // The names the graph drawing code and the device classes use for the same marks.
        Weight = WEIGHT_GRADUATION_MARK,
        Body_Weight = WEIGHT_GRADUATION_MARK,
        BMI = BMI_GRADUATION_MARK,
        Body_Mass_Index = BMI_GRADUATION_MARK,
        PBF = PBF_GRADUATION_MARK,
        MBF = MBF_GRADUATION_MARK,
        Body_Fat_Mass = MBF_GRADUATION_MARK,
        SLM = SLM_GRADUATION_MARK,
        Soft_Lean_Mass = SLM_GRADUATION_MARK,
        /// <summary>
        /// To_Body_Water and Thin_Lean take 6 and 7, the next free numbers, and have no alias.
        /// </summary>
        To_Body_Water = 6,
        Thin_Lean = 7
    }

    /// <summary>
    /// Align_Left equals Left (0) and Align_Middle equals Middle (5), while Center (2) and Middle
    /// (5) are distinct values.
    /// </summary>
    public enum enm_Align
    {
        Left = 0, Right = 1, Center = 2, Top = 3, Bottom = 4, Middle = 5,
        Align_Left = Left, Align_Middle = Middle
    }

    public enum enm_Direction
    {
        Left = 0, Right = 1
    }

    public enum enm_Section
    {
        /// <summary>
        /// The only member, 0, is also the default of any unset field of this type.
        /// </summary>
        Body_Composition = 0
    }

    /// <summary>
    /// Several naming schemes share one numeric space. Many names are aliases of the core states
    /// 1–13, 50–60 and 96–100, so comparing statuses compares numbers and cannot tell aliases
    /// apart.
    /// </summary>
    public enum enm_Serial_Status
    {
        #region send data

        /// <summary>
        /// send port state
        /// </summary>
        LOGO_SEND_STATE = 1,

        /// <summary>
        /// send start logo data
        /// </summary>
        LOGO_SEND_IMG_STATE = 2,

        /// <summary>
        /// send end logo data
        /// </summary>
        LOGO_SEND_COMP_STATE = 3,

        /// <summary>
        /// send member name logo data
        /// </summary>
        MEMBER_SEND_STATE = 4,

        /// <summary>
        /// send start member name logo data
        /// </summary>
        MEMBER_SEND_IMG_STATE = 5,

        /// <summary>
        /// send member name data
        /// </summary>
        MEMBER_SEND_PRE_DATA_STATE = 6,

        /// <summary>
        /// send end member name logo data
        /// </summary>
        MEMBER_SEND_COMP_STATE = 7,
        #endregion

        #region receive data

        /// <summary>
        /// ready receive.... port state
        /// </summary>
        DATA_REC_STATE = 8,

        /// <summary>
        /// complect receive data
        /// </summary>
        DATA_REC_COMP_STATE = 9,
        #endregion

        PORT_MACHINE_CONNECT = 10,
        PORT_MACHINE_DISCONNECT = 11,
        PORT_SERIAL_CONNECT = 12,
        PORT_SERIAL_DISCONNECT = 13,

        LOOP_STATE = 50,
        LOOP_STATE_STAY = 51,
        LOOP_STATE_MEASURE_WEIGHT = 52,
        LOOP_STATE_INPUT_GENDER = 53,
        LOOP_STATE_INPUT_AGE = 54,
        LOOP_STATE_INPUT_HEIGHT = 55,
        LOOP_STATE_MEASUREING = 56,             
        LOOP_STATE_COMPLETE_DISPLAY = 57,       
        LOOP_STATE_SETTING = 58,
        LOOP_STATE_INITIAL = 59,
        LOOP_STATE_INPUT_MEMBER_INFO = 60,

        #region message

        /// <summary>
        /// state fault checksum
        /// </summary>
        ERROR_CHECKSUM = 96,

        /// <summary>
        /// port error open
        /// </summary>
        ERROR_OPEN = 97,

        /// <summary>
        /// time over
        /// </summary>
        ERROR_TIMEOUT_STATE = 98,

        /// <summary>
        /// default config error
        /// </summary>
        ERROR_STATE = 99,

        /// <summary>
        /// unknow error
        /// </summary>
        UNKNOW = 100,
        #endregion

        #region names the serial port class uses for the states above
        eSend_Logo = LOGO_SEND_STATE,
        eSend_LogoImg = LOGO_SEND_IMG_STATE,
        eSend_LogoEnd = LOGO_SEND_COMP_STATE,
        eSend_Number = MEMBER_SEND_STATE,
        eSend_NumberImg = MEMBER_SEND_IMG_STATE,
        eSend_NumberOld = MEMBER_SEND_PRE_DATA_STATE,
        eSend_NumberEnd = MEMBER_SEND_COMP_STATE,
        eSend_Data = DATA_REC_STATE,
        eSend_DataRECV = DATA_REC_COMP_STATE,
        ePort_MachineConn = PORT_MACHINE_CONNECT,
        ePort_MachineDisConn = PORT_MACHINE_DISCONNECT,
        ePort_Conn = PORT_SERIAL_CONNECT,
        ePort_DisConn = PORT_SERIAL_DISCONNECT,
        eData_Stay = LOOP_STATE,
        eRevDate_Stay = LOOP_STATE_STAY,
        eRevDate_Weight_Ready = LOOP_STATE_MEASURE_WEIGHT,
        eRevDate_Gender_Wait = LOOP_STATE_INPUT_GENDER,
        eRevDate_Age_Wait = LOOP_STATE_INPUT_AGE,
        eRevDate_Height_Wait = LOOP_STATE_INPUT_HEIGHT,
        eRevDate_Measure_RUN = LOOP_STATE_MEASUREING,
        eRevDate_Result = LOOP_STATE_COMPLETE_DISPLAY,
        eRevDate_SetUP = LOOP_STATE_SETTING,
        eRevDate_NumberCall_Wait = LOOP_STATE_INITIAL,
        eRevDate_NumberInput_Wait = LOOP_STATE_INPUT_MEMBER_INFO,
        eCom_Err_CheckBCC = ERROR_CHECKSUM,
        eCom_Err_OpenCOM = ERROR_OPEN,
        eCom_Err_RecevieTimout = ERROR_TIMEOUT_STATE,
        eCom_Err_Normal = ERROR_STATE,
        eCom_Unknow = UNKNOW,
        #endregion

        #region X-CONTACT 357 device states (SYS_STATUS numbers as the device class notes them)
        /// <summary>
        /// These reuse the numbers of core states: ksStatusMeasureFinish and LOOP_STATE are both
        /// 50, and ksStatusRequestMeasureInfoOK and LOGO_SEND_COMP_STATE are both 3. A variable
        /// holding one equals the other, and a switch cannot list both. Only 101 to 103 are new
        /// numbers.
        /// </summary>
        ksStatusRequestMeasureInfoOK = 3,
        ksStatusInfoReceiveOK = 7,
        ksStatusMeasureOK = 9,
        ksStatusInfoReceive = 10,
        ksStatusMeasureFinish = 50,
        ksStatusScalar_Ready = 52,
        ksStatusCMD_Proceeding = 54,
        ksStatusAnalysis = 55,
        ksStatusWaitForPWOFF = 56,
        ksStatusToolOK = 57,
        ksStatusMemberSetting = 58,
        ksStatusMonitor_Ready = 60,
        ksStatusDataReceive = 101,
        ksStatusMeasureInfoFinish = 102,
        ksStatusSend_Error = 103,
        #endregion

        #region XBIA 900 device states
        /// <summary>
        /// Logo_Send, Member_Send and Error alias core states, while 104 to 108 are new values that
        /// continue after 103.
        /// </summary>
        Logo_Send = LOGO_SEND_STATE,
        Member_Send = MEMBER_SEND_STATE,
        Error = ERROR_STATE,
        Ready = 104,
        Send_Member_Command = 105,
        Send_Logo_Header_Size = 106,
        Send_Logo_File = 107,
        Mode_Change_1P_to_3P = 108,
        #endregion

        #region names the Evderel interface uses for these states (RS_ = serial events, AC_ = application)
        /// <summary>
        /// These are aliases except RS_WATER and RS_WATERCONFIRM: RS_CHECKCONFIRM equals Ready
        /// (104) and RS_MEASUREDATA equals ksStatusDataReceive (101). A new distinct state needs an
        /// unused number; 110 is the highest shown.
        /// </summary>
        RS_SERIALOPEN = PORT_SERIAL_CONNECT,
        RS_SERIALCLOSE = PORT_SERIAL_DISCONNECT,
        RS_SERIALCONNECT = PORT_MACHINE_CONNECT,
        RS_SERIALDISCONNECT = PORT_MACHINE_DISCONNECT,
        RS_SERIALDATARECEIVE = DATA_REC_COMP_STATE,
        RS_SERIALOOK = DATA_REC_STATE,
        RS_SERIALWRITE_ERR = ERROR_STATE,
        RS_SERIALOPEN_ERR = ERROR_OPEN,
        RS_MACHINENOTSEND = ERROR_TIMEOUT_STATE,
        RS_UNKNOWN_ERR = UNKNOW,
        RS_MEMBERGETCONFIRM = MEMBER_SEND_STATE,
        RS_MEMBERDATACONFIRM = MEMBER_SEND_COMP_STATE,
        RS_WAITCONFIRM = LOOP_STATE_STAY,
        RS_MEASUREWEIGHT = LOOP_STATE_MEASURE_WEIGHT,
        RS_MEASUREIMPEDANCE = LOOP_STATE_MEASUREING,
        RS_SERIALEND = LOOP_STATE_COMPLETE_DISPLAY,
        AC_START = LOOP_STATE_INITIAL,
        RS_CHECKCONFIRM = Ready,
        RS_MEASUREDATA = ksStatusDataReceive,
        /// <summary>
        /// Water analysis steps of the scale; no other state stands for them.
        /// </summary>
        RS_WATER = 109,
        RS_WATERCONFIRM = 110
        #endregion
    }

    public enum enm_DBType
    {
        /// <summary>
        /// The values match the codes that SetGNSYSDatabaseType reads.
        /// </summary>
        MDB = 0, SQLEX2005 = 1
    }

    public enum enm_Language
    {
        /// <summary>
        /// The values match the codes that SetGNSYSLanguage reads, so for 0 to 3 a direct cast
        /// would give the same result.
        /// </summary>
        KOR = 0, ENG = 1, CHN = 2, JPN = 3
    }

    /// <summary>
    /// The only member, DEFAULT = 0, is also the value of any unset field of this type.
    /// </summary>
    public enum enm_Skin
    {
        /// <summary>
        /// 기존
        /// </summary>
        DEFAULT = 0
    }
    #endregion
}

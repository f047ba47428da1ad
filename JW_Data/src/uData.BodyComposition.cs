/*
 * Turns raw body-composition measurement strings into display text and graph positions. One group
 * of virtual methods pulls single characters out of per-segment judgement codes, normalizes
 * numeric strings, or chooses fixed kcal figures and localized guide text by a mode of 1, 2 or 3.
 * A second group maps a measured value onto a bar whose five bounds (min, low, std, top, max) are
 * paired with marks from a width-info structure, using piecewise linear interpolation with
 * snapping and small nudges at the band edges. Graph_Width_Rate_For_Interface and Get_Middle_Value
 * pass their results through Set_Decimal_Point_Cut_Off, which truncates by slicing text at the
 * separator held in m_COM.gs_DecimalSection. None of these methods writes class state; they read
 * m_COM, m_Lang, HUNDRED, THOUSAND and typeWeightMeasureInfo, and GetPraticalGraph returns its
 * four results through ref parameters.
 */
using System;
using System.Windows.Forms;
using JW_Common;
using JW_Language;

namespace JW_Data
{
    public abstract partial class uData
    {
        #region 체성분 계산/결과 Function

        /// <summary>
        /// 좌회원 [보통,부족.과다] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,부족.과다</param>
        /// <returns></returns>
        protected virtual string GetLeftHandMuscleJudge(string sValue)
        {
            // The judgement code holds one character per body part, and this reader keeps position
            // 0, so a code of "12321" yields "1". A null code throws inside the try and the catch
            // turns it into an empty string, while a code of length 0 or 1 fails the length test
            // and also comes back empty.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(0, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 우회원 [보통,부족.과다] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,부족.과다</param>
        /// <returns></returns>
        protected virtual string GetRightHandMuscleJudge(string sValue)
        {
            // Same scheme as the left-hand reader but keeps position 1, so "12321" gives "2";
            // because any length above 1 reaches Substring(1, 1), a two-character code is enough
            // here.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(1, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 좌측다리 [보통,부족.과다] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,부족.과다</param>
        /// <returns></returns>
        protected virtual string GetLeftFootMuscleJudge(string sValue)
        {
            // Keeps position 2 of the code. A two-character code passes the length test,
            // Substring(2, 1) then throws ArgumentOutOfRangeException and the catch returns an
            // empty string, so this reader needs at least three characters.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(2, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 우측다리 [보통,부족.과다] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,부족.과다</param>
        /// <returns></returns>
        protected virtual string GetRightFootMuscleJudge(string sValue)
        {
            // Keeps position 3, so "12321" gives "2"; codes shorter than four characters end in
            // the catch and give an empty string.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(3, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 체간 [보통,부족.과다] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,부족.과다</param>
        /// <returns></returns>
        protected virtual string GetTrunkMuscleJudge(string sValue)
        {
            // Keeps position 4, the last of the five-character layout; "12321" gives "1", and any
            // code of two to four characters throws in Substring and comes back empty.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(4, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 좌회원 지방 [보통,비만.저체중] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,비만.저체중</param>
        /// <returns></returns>
        protected virtual string GetLeftHandMBFJudge(string sValue)
        {
            // Reads the fat judgement code with the same layout as the muscle code: position 0
            // here, and empty on a null code or one with fewer than two characters.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(0, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 우회원 지방 [보통,비만.저체중] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,비만.저체중</param>
        /// <returns></returns>
        protected virtual string GetRightHandMBFJudge(string sValue)
        {
            // Position 1 of the fat code, so "23112" yields "3".
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(1, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 좌측다리 지방[보통,비만.저체중] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,비만.저체중</param>
        /// <returns></returns>
        protected virtual string GetLeftFootMBFJudge(string sValue)
        {
            // Position 2 of the fat code; a code shorter than three characters ends in the catch
            // with an empty result.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(2, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 우측다리 지방[보통,비만.저체중] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,비만.저체중</param>
        /// <returns></returns>
        protected virtual string GetRightFootMBFJudge(string sValue)
        {
            // Position 3 of the fat code, so "23112" yields "1".
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(3, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;

        }

        /// <summary>
        /// 체간 지방[보통,비만.저체중] 판별을 위한 Funtion
        /// </summary>
        /// <param name="sValue">보통,비만.저체중</param>
        /// <returns></returns>
        protected virtual string GetTrunkMBFJudge(string sValue)
        {
            // Position 4 of the fat code; a code shorter than five characters throws in Substring
            // and the catch returns an empty string.
            string str = string.Empty;

            try
            {
                if (sValue.Length > 1)
                {
                    str = sValue.Substring(4, 1);
                }
            }
            catch
            {
                str = string.Empty;
            }

            return str;
        }

        /// <summary>
        /// 체중조절을 위한 Funtion
        /// </summary>
        /// <param name="sValue">체수분율</param>
        /// <returns></returns>
        protected virtual string GetWeightControl(string sValue)
        {
            // Returns the signed distance of the scaled weight from
            // typeWeightMeasureInfo.sngStructureWeightStd, so that field must be filled before
            // this is called; if any step throws, the result is an empty string.
            string str = string.Empty;
            try
            {
                //체중(체중값 / 10) - ((키 - 100) * 0.9)
                float fTemp = (m_COM.CSng(GetDivide(sValue, 10, 1)));
                // The difference is rounded to one decimal by formatting it and converting the
                // text back; a scaled weight of 65.0 against a standard of 60.27 gives 4.73 and
                // then 4.7, and 58.54 against 62.0 gives -3.46 and then -3.5.
                fTemp = m_COM.CSng(string.Format("{0:#0.0}", fTemp - m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd)));
                // The final text comes from GetDivide with a divisor of 0 and the extra true flag,
                // so that call's formatting, not float.ToString, decides what the caller sees.
                str = GetDivide(fTemp.ToString(), 0, 1, true);
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// 체지방제어를 위한 Funtion
        /// </summary>
        /// <param name="sMbfControlValue">체지방제어값(체중-표준체중)</param>
        /// <param name="sMbfQuantity">체지방양</param>
        /// <returns></returns>
        protected virtual string GetBodyFatControl(string sMbfControlValue, string sMbfQuantity)
        {
            // Returns an empty string whatever the two arguments are; because the method is
            // virtual, a derived class can replace it to produce a value.
            string str = string.Empty;

            return str;
        }

        /// <summary>
        /// 제지방량제어를 위한 Funtion
        /// </summary>
        /// <param name="sValue">제지방량</param>
        /// <returns></returns>
        protected virtual string GetSLMControl(string sValue)
        {

            // Returns an empty string for every input unless a derived class overrides it.
            string str = string.Empty;

            return str;
        }

        /// <summary>
        /// 체중조절목표를 위한 Funtion
        /// </summary>
        /// <param name="sType">체중조절목표</param>
        /// <returns></returns>
        protected virtual string GetControlTarget(string sType)
        {
            // Returns an empty string for every sType unless overridden.
            string str = string.Empty;

            return str;
        }

        /// <summary>
        /// 체중조절 1주일 목표 Funtion
        /// </summary>
        /// <param name="sType">체중조절목표</param>
        /// <returns></returns>
        protected virtual string GetOneWeekControl(string sType)
        {
            // Returns an empty string for every sType unless overridden.
            string str = string.Empty;

            return str;
        }

        /// <summary>
        /// 체중조절 기간 Funtion
        /// </summary>
        /// <param name="sType">체중조절목표</param>
        /// <returns></returns>
        protected virtual string GetControlPeriod(string sType)
        {
            // Returns an empty string for every sType unless overridden.
            string str = string.Empty;

            return str;
        }

        /// <summary>
        /// 기초대사량을 위한 Funtion
        /// </summary>
        /// <param name="sValue">기초대사량</param>
        /// <returns></returns>
        protected virtual string GetBMR(string sValue)
        {
            // Normalizes the value through CInt and then CStr, so the result is an integer string;
            // any exception from either conversion ends in the catch with an empty string.
            string str = string.Empty;
            try
            {
                str = m_COM.CStr(m_COM.CInt(sValue));
                // The argument to string.Format is already a string, and a string ignores the #0
                // format, so this line leaves the text unchanged and the digits come entirely from
                // CStr.
                str = string.Format("{0:#0}", str);
            }
            catch
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// 신체연령을 위한 Funtion
        /// </summary>
        /// <param name="sValue">신체연령</param>
        /// <returns></returns>
        protected virtual string GetBodyAge(string sValue)
        {
            // Uses the same integer round trip as GetBMR, and an exception from either conversion
            // gives an empty string.
            string str = string.Empty;
            try
            {
                str = m_COM.CStr(m_COM.CInt(sValue));
                // As in GetBMR, formatting a string with #0 returns it as it is.
                str = string.Format("{0:#0}", str);

            }
            catch
            {
                str = "";
            }
            return str;
        }


        /// <summary>
        /// BIA mode에 따른 임피던스를 위한 Funtion
        /// </summary>
        /// <param name="sValue">임피던스</param>
        /// <returns></returns>
        protected virtual string GetImpedance(string sValue)
        {
            // Same integer round trip as GetBMR and GetBodyAge; the value is not scaled, so the
            // input's unit is kept.
            string str = string.Empty;
            try
            {
                str = m_COM.CStr(m_COM.CInt(sValue));
                str = string.Format("{0:#0}", str);

            }
            catch
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// mode [1,2,3]에 따른 일일 섭취 열량 계산을 위한 Funtion
        /// </summary>
        /// <param name="sType">1.감량.유지. 2.증량</param>
        /// <returns></returns>
        protected virtual string GetOneDayControl(string sType)
        {
            // Chooses a fixed kcal figure, returned as bare digits, by the mode that CInt reads
            // from sType; a mode outside 1 to 3 matches no case and returns an empty string.
            string str = string.Empty;
            switch (m_COM.CInt(sType))
            {
                case 1:
                    str = m_COM.CStr(550); // - (330 + 220) kcal
                    break;
                case 2:
                    str = m_COM.CStr(440);
                    break;
                case 3:
                    str = m_COM.CStr(0); // 0 kcal
                    break;
            }

            return str;
        }

        /// <summary>
        /// mode [1,2,3]에 따른 Eatcallory 계산을 위한 Funtion
        /// </summary>
        /// <param name="sType">1.감량.유지. 2.증량</param>
        /// <returns></returns>
        protected virtual string GetEatControl(string sType)
        {

            // Builds localized guide text from a message in the INI_CONTROL_GUIDE_DISPLAY section,
            // a space, the kcal figure and the literal kcal suffix, so mode 1 gives the
            // strControlGuide1 text followed by " 220kcal".
            string str = string.Empty;

            switch (m_COM.CInt(sType))
            {
                case 1:
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide1") + " "+ m_COM.CStr(220) + "kcal";
                    break;
                case 2:
                    // Modes 2 and 3 share the strControlGuide3 message and differ only in the
                    // figure, 704 against 0.
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide3") + " " + m_COM.CStr(704) + "kcal";
                    break;
                case 3:
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide3") + " " + m_COM.CStr(0) + "kcal";
                    break;
            }

            // Formatting a string with #0 returns it unchanged, so a mode that matched no case
            // still yields an empty string.
            str = string.Format("{0:#0}", str);

            return str;
        }

        /// <summary>
        /// mode [1,2,3]에 따른 Exercise Calory 계산을 위한 Funtion
        /// </summary>
        /// <param name="sType">1.감량.유지. 2.증량</param>
        /// <returns></returns>
        protected virtual string GetExerciseCalory(string sType, string sCalory)
        {

            // Adjusts the caller's calorie figure by mode: mode 1 subtracts 220 and mode 2 adds
            // 704, so an sCalory of "1800" gives "1580kcal" or "2504kcal".
            string str = string.Empty;

            switch (m_COM.CInt(sType))
            {
                case 1:
                    // The 220 taken off here is the figure GetEatControl prints for mode 1, and
                    // the 704 added below is the one it prints for mode 2.
                    str = m_COM.CStr(m_COM.CInt(sCalory) - 220) + "kcal";
                    break;
                case 2:
                    str = m_COM.CStr(m_COM.CInt(sCalory) + 704) + "kcal";
                    break;
                case 3:
                    // Mode 3 ignores sCalory and returns two localized messages joined with no
                    // separator and no kcal suffix.
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide4") + m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide5");
                    break;
            }
            str = string.Format("{0:#0}", str);

            return str;
        }

        /// <summary>
        /// mode [1,2,3]에 따른 운동/식이 조절량 계산을 위한 Funtion
        /// </summary>
        /// <param name="sType">1.감량.유지. 2.증량</param>
        /// <returns></returns>
        protected virtual string GetExerciseControl(string sType)
        {
            // All three modes use the strControlGuide2 message and vary only the figure, 330, 264
            // or 0 kcal; any other mode returns an empty string.
            string str = string.Empty;

            switch (m_COM.CInt(sType))
            {
                case 1:
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide2") + " " + m_COM.CStr(330) + "kcal";
                    break;
                case 2:
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide2") + " " + m_COM.CStr(264) + "kcal";
                    break;
                case 3:
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide2") + " " + m_COM.CStr(0) + "kcal";
                    break;
            }
            str = string.Format("{0:#0}", str);

            return str;
        }

        /// <summary>
        /// mode [1,2,3]에 따른 운동/식이 조절량 계산을 위한 Funtion
        /// </summary>
        /// <param name="sType">1.감량.유지. 2.증량</param>
        /// <returns></returns>
        protected virtual string GetExercisePrescriptionCalory(string sType)
        {

            // For modes 1 and 2 this returns the same figures as GetExerciseControl, 330 and 264,
            // with the kcal suffix but without the message prefix.
            string str = string.Empty;

            switch (m_COM.CInt(sType))
            {
                case 1:
                    str = m_COM.CStr(330) + "kcal";
                    break;
                case 2: // 증량
                    str = m_COM.CStr(264) + "kcal";
                    break;
                case 3: // 0 kcal
                    // Mode 3 returns the strControlGuide6 and strControlGuide7 messages joined
                    // directly instead of a number.
                    str = m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide6") + m_Lang.GetMsgValue("INI_CONTROL_GUIDE_DISPLAY", "strControlGuide7");
                    break;
            }
            str = string.Format("{0:#0}", str);

            return str;
        }

        /// <summary>
        /// 지방호지 판정값을 위한 Funtion ( 수분이 지방 보다 w값 이상 많은 경우에 부종) 
        /// </summary>
        /// <param name="sValue">지방호지 판정</param>
        /// <returns></returns>
        protected virtual string GetEdemaJudge(string sValue)
        {

            // Passes the judgement through the same integer round trip as GetBMR, without the
            // format step; any exception gives an empty string.
            string str = string.Empty;
            try
            {
                str = m_COM.CStr(m_COM.CInt(sValue));
            }
            catch
            {
                str = string.Empty;
            }
            return str;
        }

        /// <summary>
        /// 지방호지 값을 위한 Funtion
        /// </summary>
        /// <param name="sValue">지방호지</param>
        /// <returns></returns>
        protected virtual string GetEdema(string sValue)
        {

            // Scales the raw value down by 1000, so "1234" becomes 1.234; an exception in either
            // conversion gives an empty string.
            string str = string.Empty;
            try
            {
                str = m_COM.CStr(m_COM.CSng(sValue) / 1000.0f);
                // The #0.000 format is applied to a string and has no effect, so the number of
                // decimals shown is whatever CStr produces.
                str = string.Format("{0:#0.000}", str);
            }
            catch
            {
                str = string.Empty;
            }
            return str;
        }

        // 그래프를 그리기 위한 막대 비율을 구하는 함수
        protected virtual void GetPraticalGraph(string strTBWValue, string strProteinValue, string strMineralValue, string strMBFValue, ref string strTBWGraph, ref string strProteinGraph, ref string strMineralGraph, ref string strMBFGraph)
        {
            //전체값 구하기
            float fTempTotal = m_COM.CSng(strTBWValue) + m_COM.CSng(strProteinValue) + m_COM.CSng(strMineralValue) + m_COM.CSng(strMBFValue);

            // Each of the first three shares is the value's part of the four-value total as a
            // percentage, converted by CInt; water 36, protein 10, mineral 3.5 and fat 20.5 give a
            // total of 70 and ratios of 51.43, 14.29 and 5.0 before conversion.
            int i_TempTBW = m_COM.CInt((m_COM.CSng(strTBWValue) / fTempTotal) * 100);
            int i_TempProtein = m_COM.CInt((m_COM.CSng(strProteinValue) / fTempTotal) * 100);
            int i_TempMineral = m_COM.CInt((m_COM.CSng(strMineralValue) / fTempTotal) * 100);

            // If all four values are zero, each division is 0/0 and yields NaN before CInt,
            // because float division does not throw.
            int i_Temp_SubTract = i_TempTBW + i_TempProtein + i_TempMineral;

            // The fat share is not computed from its own value but takes the remainder, so the
            // four bar widths always add up to HUNDRED; with shares of 51, 14 and 5 and HUNDRED at
            // 100, fat gets 30 rather than the 29.29 its own ratio gives.
            int i_TempMBF = HUNDRED - i_Temp_SubTract;

            strTBWGraph = m_COM.CStr(i_TempTBW);
            strProteinGraph = m_COM.CStr(i_TempProtein);
            strMineralGraph = m_COM.CStr(i_TempMineral);
            strMBFGraph = m_COM.CStr(i_TempMBF);

        }

        /// <summary>
        /// 판단Table을 위한 Funtion (IOI)
        /// </summary>
        /// <param name="sTempXY">BIO IOI</param>
        /// <param name="intTempMode">판별값</param>
        /// <returns></returns>
        protected string Picture_Print_Measure_Body_Type_Judge_Table_IOI(string strTempXY, int intTempMode)
        {
            string strTempReturn;
            int intTempX, intTempY;
            string strTempXY_Type;
            string strTempXY_Return = "";

            strTempXY_Type = "";
            intTempX = 0;
            intTempY = 0;

            strTempReturn = strTempXY;

            // An empty code skips parsing and leaves both coordinates at 0, which lands in the
            // cell that yields type "1".
            if (strTempReturn != "")
            {
                // The first character is the X coordinate; ':' and ';' both map to column 10, the
                // only two-digit column, and any other character goes through CInt.
                if (strTempReturn.Substring(0, 1) == ":" || strTempReturn.Substring(0, 1) == ";")
                {
                    intTempX = 10;
                }
                else
                {

                    intTempX = m_COM.CInt(strTempReturn.Substring(0, 1));
                }

                // The last character is the Y coordinate, so in a one-character code X and Y come
                // from the same character, and in "37" X is 3 and Y is 7.
                intTempY = m_COM.CInt(strTempReturn.Substring(strTempReturn.Length - 1, 1));
            }

            // The nine cells form a 3x3 grid: X bands 0-2, 3-7 and 8-10 are the columns, and Y
            // bands 4-9, 2-3 and 0-1 give the rows numbered 7-8-9, 4-5-6 and 1-2-3 across those
            // columns. "37" falls in the middle column of the 4-9 row and gives "8"; ":2" gives X
            // 10, Y 2 and type "6".
            if (intTempX >= 0 && intTempX <= 2 && intTempY >= 4 && intTempY <= 9)
            {
                strTempXY_Type = "7";
            }
            else if (intTempX >= 0 && intTempX <= 2 && intTempY >= 2 && intTempY <= 3)
            {
                strTempXY_Type = "4";
            }
            else if (intTempX >= 0 && intTempX <= 2 && intTempY >= 0 && intTempY <= 1)
            {
                strTempXY_Type = "1";
            }
            else if (intTempX >= 3 && intTempX <= 7 && intTempY >= 4 && intTempY <= 9)
            {
                strTempXY_Type = "8";
            }
            else if (intTempX >= 3 && intTempX <= 7 && intTempY >= 2 && intTempY <= 3)
            {
                strTempXY_Type = "5";
            }
            else if (intTempX >= 3 && intTempX <= 7 && intTempY >= 0 && intTempY <= 1)
            {
                strTempXY_Type = "2";
            }
            else if (intTempX >= 8 && intTempX <= 10 && intTempY >= 4 && intTempY <= 9)
            {
                strTempXY_Type = "9";
            }
            else if (intTempX >= 8 && intTempX <= 10 && intTempY >= 2 && intTempY <= 3)
            {
                strTempXY_Type = "6";
            }
            else if (intTempX >= 8 && intTempX <= 10 && intTempY >= 0 && intTempY <= 1)
            {
                strTempXY_Type = "3";
            }

            // The mode chooses which value is returned: 1 the X column, 2 the Y row, 3 the cell
            // type, and any other mode an empty string. An X above 10 or a Y above 9 matches no
            // band and leaves the type empty, while an empty code returns "0" for modes 1 and 2
            // and "1" for mode 3.
            if (intTempMode == 1)
            {
                //만약 체성분 판단 Table 위치 정보가 조작된다면, 아래 Code에 대한 조정이 필요
                strTempXY_Return = intTempX.ToString();
            }
            else if (intTempMode == 2)
            {
                strTempXY_Return = intTempY.ToString();
            }
            else if (intTempMode == 3)
            {

                strTempXY_Return = strTempXY_Type;
            }

            return strTempXY_Return;
        }

        /// <summary>
        /// 체성분 분석 그래프 현재 위치값을 구하는 Funtion
        /// </summary>
        /// <param name="sMaxValue"></param>
        /// <param name="stopValue"></param>
        /// <param name="sStdValue"></param>
        /// <param name="sLowValue"></param>
        /// <param name="sMinValue"></param>
        /// <param name="sMeasureValue"></param>
        /// <param name="typeGRAPH_WIDTH_Info"></param>
        /// <returns></returns>
        protected float Get_Graph_Width(string sMaxValue, string stopValue, string sStdValue, string sLowValue, string sMinValue, string sMeasureValue, GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info)
        {
            // Each bound is parsed with float.Parse, which follows the current culture's number
            // format and throws on empty or non-numeric text; nothing here catches that, so the
            // exception reaches the caller.
            float sngMax = float.Parse(sMaxValue);
            float sngTop = float.Parse(stopValue);
            float sngStd = float.Parse(sStdValue);
            float sngLow = float.Parse(sLowValue);
            float sngMin = float.Parse(sMinValue);
            float sngMeasure = float.Parse(sMeasureValue);

            // The marks pair with the bounds: the start point, min, low, std and top widths and
            // the total width each give the bar position of the matching bound, and they must rise
            // in that order for the interpolation below to move forward.
            float sngTotalWidth = typeGRAPH_WIDTH_Info.sngGRAPH_TOTAL_WIDTH;
            float sngTopWidth = typeGRAPH_WIDTH_Info.sngGRAPH_TOP_WIDTH;
            float sngStdWidth = typeGRAPH_WIDTH_Info.sngGRAPH_STD_WIDTH;
            float sngLowWidth = typeGRAPH_WIDTH_Info.sngGRAPH_LOW_WIDTH;
            float sngMinWidth = typeGRAPH_WIDTH_Info.sngGRAPH_MIN_WIDTH;
            float sngStartPosition = typeGRAPH_WIDTH_Info.sngGRAPH_START_POINT;

            float sngReturnValue = 0;

            //최대값보다 측정값이 크거나 같을때
            if (sngMax <= sngMeasure)
            {
                sngReturnValue = sngTotalWidth;
            }
            //상한값보다 측정값이 크거나(같지) 않으며 최대값보다 측정값이 작을때
            else if (sngTop < sngMeasure && sngMeasure < sngMax)
            {
                // Interpolates linearly between the top and max marks; with top 30, max 40, a top
                // width of 75 and a total width of 100, a measure of 35 lies halfway and lands at
                // 87.5.
                sngReturnValue = ((sngMeasure - sngTop) / (sngMax - sngTop)) * (sngTotalWidth - sngTopWidth) + sngTopWidth;

                // The nudges keep a point inside its band: an overshoot is drawn 0.4 inside the
                // upper mark and a result on or under the lower mark 0.2 above it, so a value
                // strictly above top never sits exactly on the top mark.
                if (sngReturnValue > sngTotalWidth)
                {
                    sngReturnValue = sngTotalWidth - 0.4f;
                }
                else if (sngReturnValue <= sngTopWidth)
                {
                    sngReturnValue = sngTopWidth + 0.2f;
                }
            }
            //표준값보다 측정값이 크거나 같으며 상한값 보다 측정값이 작거나(같지) 않을때
            else if (sngStd <= sngMeasure && sngMeasure <= sngTop)
            {
                // With std 20, top 30, a std width of 50 and a top width of 75, a measure of 25
                // maps to 62.5. If std equals top, the division gives NaN without throwing, but
                // the measure must then equal top, so the first equality check below replaces it
                // with the top width.
                sngReturnValue = ((sngMeasure - sngStd) / (sngTop - sngStd)) * (sngTopWidth - sngStdWidth) + sngStdWidth;

                // Exact hits on a bound snap to that bound's mark before any clamp is tested, so
                // rounding in the interpolation cannot move a boundary value off its mark.
                if (sngMeasure == sngTop)
                {
                    sngReturnValue = sngTopWidth;
                }
                else if (sngMeasure == sngStd)
                {
                    sngReturnValue = sngStdWidth;
                }
                else if (sngReturnValue > sngTopWidth)
                {
                    sngReturnValue = sngTopWidth - 0.4f;
                }
                else if (sngReturnValue < sngStdWidth)
                {
                    sngReturnValue = sngStdWidth + 0.2f;
                }
            }
            //하한값보다 측정값이 크거나 같으며 표준값보다 측정값이 작을때
            else if (sngLow <= sngMeasure && sngMeasure < sngStd)
            {
                // Between low and std the same scheme applies: low 10, std 20 and marks of 25 and
                // 50 put a measure of 15 at 37.5. Only the low bound snaps here, since a measure
                // equal to std is taken by the branch above.
                sngReturnValue = ((sngMeasure - sngLow) / (sngStd - sngLow)) * (sngStdWidth - sngLowWidth) + sngLowWidth;

                if (sngLow == sngMeasure)
                {
                    sngReturnValue = sngLowWidth;
                }
                else if (sngReturnValue > sngStdWidth)
                {
                    sngReturnValue = sngStdWidth - 0.4f;
                }
                else if (sngReturnValue < sngLowWidth)
                {
                    sngReturnValue = sngLowWidth + 0.2f;
                }
            }
            // 최소값보다 측정값이 크거나(같지) 않으며 하한값보다 측정값이 작을때
            else if (sngMin < sngMeasure && sngMeasure < sngLow)
            {
                // Below the low mark the interpolation starts from the start point, not from the
                // min width, so start 0, min 0, low 10 and a low width of 25 give 12.5 for a
                // measure of 5; a result at or under the min width is lifted 0.2 above it.
                sngReturnValue = ((sngMeasure - sngMin) / (sngLow - sngMin)) * (sngLowWidth - sngStartPosition) + sngStartPosition;

                if (sngReturnValue > sngLowWidth)
                {
                    sngReturnValue = sngLowWidth - 0.4f;
                }
                else if (sngReturnValue <= sngMinWidth)
                {
                    sngReturnValue = sngMinWidth + 0.2f;
                }
            }
            //그렇지 않은 Range
            else
            {
                // Measures at or below the min land on the min width rather than the start point,
                // and so does a NaN measure, because every comparison with NaN is false.
                sngReturnValue = sngMinWidth;
            }

            return sngReturnValue;
        }


        //그래프에서 Interface 실체로 실행을 위한 x위치 구하기
        protected int Graph_Width_Rate_For_Interface(float sngGraphStartPosition, float sngGraphTotalPosition, float sngGraphCurrentPosition)
        {
            float sngTempResult, sngTempGraphTotal, sngTempGraphCurrent, sngTempX_Position;

            int sngTempReturnRate = 0;

            sngTempResult = 0;

            // Both positions are taken relative to the start, so the result is the current point's
            // share of the bar as a whole percent; start 10, total 110 and current 43.3 give
            // 33.3/100, then 33.3 and, after truncation, 33.
            sngTempGraphTotal = sngGraphTotalPosition - sngGraphStartPosition;
            sngTempGraphCurrent = sngGraphCurrentPosition - sngGraphStartPosition;

            // If the total equals the start, the divisor is zero and float division yields
            // infinity or NaN instead of throwing.
            sngTempX_Position = sngTempGraphCurrent / sngTempGraphTotal;

            sngTempX_Position = sngTempX_Position * 100;

            // Length 0 truncates rather than rounds, so 33.9 also becomes 33 and -2.7 becomes -2.
            sngTempX_Position = Set_Decimal_Point_Cut_Off(sngTempX_Position, 0);

            sngTempReturnRate = m_COM.CInt(sngTempX_Position);

            return sngTempReturnRate;
        }

        /// <summary>
        /// 수치 소수점 감싸기를 구하는 Funtion
        /// </summary>
        /// <param name="sngTempResultValue"></param>
        /// <param name="intTempCutOffLength"></param>
        /// <returns></returns>
        protected float Set_Decimal_Point_Cut_Off(float sngTempResultValue, int intTempCutOffLength)
        {
            int intTempNumber;

            float sngTempResultVal;
            int intTempDotLocation = 0;
            sngTempResultVal = 0;

            // The switch only chooses between two paths: length 0, and any length outside 1 to 3
            // that the default maps to 0, keeps the integer part, while 1, 2 or 3 keep that many
            // decimals. The values 10, HUNDRED and THOUSAND only act as flags and are never used
            // as multipliers.
            switch (intTempCutOffLength)
            {
                case 0:
                    intTempNumber = 0;
                    break;

                case 1:
                    intTempNumber = 10;
                    break;

                case 2:
                    intTempNumber = HUNDRED;
                    break;

                case 3:
                    intTempNumber = THOUSAND;
                    break;

                default:
                    intTempNumber = 0;
                    break;
            }

            if (intTempNumber == 0)
            {
                // IndexOf plus one gives the 1-based position of the separator, so 0 means none
                // was found; for 33.37 with "." as the separator the position is 3, and
                // Substring(0, 2) keeps "33".
                intTempDotLocation = sngTempResultValue.ToString().IndexOf(m_COM.gs_DecimalSection) + 1;

                if (intTempDotLocation != 0) // 있으면
                {
                    try
                    {
                        // The separator position comes from ToString but the cut is applied to
                        // m_COM.CStr output, so both must render the value with the separator at
                        // the same index.
                        sngTempResultVal = m_COM.CSng(m_COM.CStr(sngTempResultValue).Substring(0, intTempDotLocation - 1));
                    }
                    catch (Exception ex)
                    {
                        // After a failed conversion the exception is logged and the method returns
                        // 0, the initial value of sngTempResultVal.
                        m_COM.fuSaveLog("Set_Decimal_Point_Cut_Off", ex);
                    }

                }
                else
                {
                    //값만있음
                    sngTempResultVal = m_COM.CInt(sngTempResultValue);
                }
            }
            else
            {
                intTempDotLocation = sngTempResultValue.ToString().IndexOf(m_COM.gs_DecimalSection) + 1;

                if (intTempDotLocation != 0) // 있으면
                {
                    try
                    {
                        // Substring(0, position + length) keeps that many digits after the
                        // separator: 12.3456 with length 2 has the separator at position 3, keeps
                        // the first 5 characters and gives 12.34.
                        if (m_COM.CStr(sngTempResultValue).Length >= intTempDotLocation + intTempCutOffLength)
                        {
                            sngTempResultVal = m_COM.CSng(m_COM.CStr(sngTempResultValue).Substring(0, intTempDotLocation + intTempCutOffLength));
                        }
                        else
                        {
                            // When the text has fewer decimals than requested, as with 12.3 and
                            // length 2, the value is returned as it is.
                            sngTempResultVal = sngTempResultValue; //이상황 자리수보다짧으면 예외 처리.....
                        }


                    }
                    catch (Exception ex )
                    {
                        // As on the other path, a logged failure leaves the result at 0.
                        m_COM.fuSaveLog("Set_Decimal_Point_Cut_Off", ex);
                    }

                }
                else
                {
                    //값만있음
                    sngTempResultVal = m_COM.CInt(sngTempResultValue);
                }
            }

            return sngTempResultVal;
        }

        /// <summary>
        /// 중간값을 구하는 Funtion
        /// </summary>
        /// <param name="sTempLow"></param>
        /// <param name="sTempTop"></param>
        /// <param name="cintTempDecimalPoint"></param>
        /// <returns></returns>
        protected string Get_Middle_Value(string sTempLow, string sTempTop, int cintTempDecimalPoint)
        {
            float sngTemp;

            // float.Parse throws on empty or non-numeric bounds, and nothing here catches it.
            float sngTempLow = float.Parse(sTempLow);
            float sngTempTop = float.Parse(sTempTop);

            // Top minus half the span is the midpoint: low 18.5 and top 25.0 give 25.0 - 3.25 =
            // 21.75.
            sngTemp = (sngTempTop - sngTempLow) / 2;
            // Adding 0.0001 before truncation lifts a midpoint that float arithmetic leaves just
            // under a decimal step, such as 21.6999998, past that step, so it gives 21.7 rather
            // than 21.6; 21.75 becomes 21.7501 and, with one decimal requested, 21.7.
            sngTemp = Set_Decimal_Point_Cut_Off((float)(sngTempTop - sngTemp + 0.0001), cintTempDecimalPoint);

            // The result goes through float.ToString, so it uses the current culture's decimal
            // separator.
            return sngTemp.ToString();
        }

        /// <summary>
        /// WHR/VFA 그래프의 길이값을 구하는 Funtion
        /// </summary>
        /// <param name="sMaxValue"></param>
        /// <param name="sTopValue"></param>
        /// <param name="sStdValue"></param>
        /// <param name="sLowValue"></param>
        /// <param name="sMinValue"></param>
        /// <param name="sMeasureValue"></param>
        /// <param name="typeGRAPH_WHR_VFA_WIDTH_Info"></param>
        /// <returns></returns>
        protected float Get_WHR_VFA_Geaph_Width(string sMaxValue, string sTopValue, string sStdValue, string sLowValue, string sMinValue, string sMeasureValue, GRAPH_WHR_VFA_WIDTH_Info typeGRAPH_WHR_VFA_WIDTH_Info)
        {
            // Uses the same five-band interpolation, snapping and 0.4/0.2 nudges as
            // Get_Graph_Width, with marks read from GRAPH_WHR_VFA_WIDTH_Info; float.Parse throws
            // to the caller on bad text.
            float sngMax = float.Parse(sMaxValue);
            float sngTop = float.Parse(sTopValue);
            float sngStd = float.Parse(sStdValue);
            float sngLow = float.Parse(sLowValue);
            float sngMin = float.Parse(sMinValue);
            float sngMeasure = float.Parse(sMeasureValue);

            float sngReturnValue = 0;
            //최대값보다 측정값이 크거나 같을때
            if (sngMax <= sngMeasure)
            {
                sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOTAL_WIDTH;
            }
            //상한값보다 측정값이 크거나(같지) 않으며 최대값보다 측정값이 작을때
            else if (sngTop < sngMeasure && sngMeasure < sngMax)
            {
                // With top 0.90, max 1.00, a top width of 60 and a total width of 80, a measure of
                // 0.95 lies halfway and lands at 70.
                sngReturnValue = ((sngMeasure - sngTop) / (sngMax - sngTop)) * (typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOTAL_WIDTH - typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH) + typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH;
                if (sngReturnValue > typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOTAL_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOTAL_WIDTH - 0.4f;
                }
                else if (sngReturnValue <= typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH + 0.2f;
                }
            }
            //표준값보다 측정값이 크거나 같으며 상한값보다 측정값이 작거나(같지) 않을때
            else if (sngStd <= sngMeasure && sngMeasure <= sngTop)
            {
                sngReturnValue = ((sngMeasure - sngStd) / (sngTop - sngStd)) * (typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH - typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH) + typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH;

                if (sngMeasure == sngTop)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH;
                }
                else if (sngMeasure == sngStd)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH;
                }
                else if (sngReturnValue > typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOP_WIDTH - 0.4f;
                }
                else if (sngReturnValue < typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH + 0.2f;
                }
            }
            //하한값보다 측정값이 크거나 같으며 표준값보다 측정값이 작을때
            else if (sngLow <= sngMeasure && sngMeasure < sngStd)
            {
                sngReturnValue = ((sngMeasure - sngLow) / (sngStd - sngLow)) * (typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH - typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH) + typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH;
                if (sngLow == sngMeasure)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH;
                }
                else if (sngReturnValue > typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_STD_WIDTH - 0.4f;
                }
                else if (sngReturnValue < typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH + 0.2f;
                }
            }
            // 최소값보다 측정값이 크거나(같지) 않으며 하한값보다 측정값이 작을때
            else if (sngMin < sngMeasure && sngMeasure < sngLow)
            {
                // As in Get_Graph_Width, the lowest band interpolates from the start point, while
                // the clamp below uses the min width.
                sngReturnValue = ((sngMeasure - sngMin) / (sngLow - sngMin)) * (typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH - typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_START_POINT) + typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_START_POINT;

                if (sngReturnValue > typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_LOW_WIDTH - 0.4f;
                }
                else if (sngReturnValue <= typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_MIN_WIDTH)
                {
                    sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_MIN_WIDTH + 0.2f;
                }
            }
            //그렇지 않은 Range
            else
            {
                // Values at or below the min, and a NaN measure, fall through to the min width.
                sngReturnValue = typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_MIN_WIDTH;
            }
            return sngReturnValue;
        }

        // 체성분 분석 그래프 현재 위치값을 구하는 함수
        protected float Get_Xposition_Measure_Control_Target(string sMaxValue, string sTopValue, string sStdValue, string sLowValue, string sMinValue, string sMeasureValue, GRAPH_CONTROL_TARGET_Info typeGRAPH_CONTROL_TARGET_Info)
        {
            // Same algorithm once more, for GRAPH_CONTROL_TARGET_Info marks, but the bounds go
            // through m_COM.CSng instead of float.Parse, so bad text is converted by that helper's
            // rules rather than float.Parse's.
            float sngMax = m_COM.CSng(sMaxValue);
            float sngTop = m_COM.CSng(sTopValue);
            float sngStd = m_COM.CSng(sStdValue);
            float sngLow = m_COM.CSng(sLowValue);
            float sngMin = m_COM.CSng(sMinValue);
            float sngMeasure = m_COM.CSng(sMeasureValue);

            // No initial value is needed, because every branch of the if chain below assigns
            // sngReturnValue.
            float sngReturnValue;
            //최대값보다 측정값이 크거나 같을때
            if (sngMax <= sngMeasure)
            {
                sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH;
            }
            //상한값보다 측정값이 크거나(같지) 않으며 최대값보다 측정값이 작을때
            else if (sngTop < sngMeasure && sngMeasure < sngMax)
            {
                sngReturnValue = ((sngMeasure - sngTop) / (sngMax - sngTop)) * (typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH - typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH) + typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH;

                if (sngReturnValue > typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH - 0.4f;
                }
                else if (sngReturnValue <= typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH + 0.2f;
                }
            }
            //표준값보다 측정값이 크거나 같으며 상한값보다 측정값이 작거나(같지) 않을때
            else if (sngStd <= sngMeasure && sngMeasure <= sngTop)
            {
                sngReturnValue = ((sngMeasure - sngStd) / (sngTop - sngStd)) * (typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH - typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH) + typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH;

                if (sngMeasure == sngTop)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH;
                }
                else if (sngMeasure == sngStd)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH;
                }
                else if (sngReturnValue > typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOP_WIDTH - 0.4f;
                }
                else if (sngReturnValue < typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH + 0.2f;
                }
            }
            //하한값보다 측정값이 크거나 같으며 표준값보다 측정값이 작을때
            else if (sngLow <= sngMeasure && sngMeasure < sngStd)
            {

                // With low 10, std 20 and marks of 25 and 50, a measure of 10 snaps to 25, and 19
                // interpolates to 0.9 of the band, 47.5.
                sngReturnValue = ((sngMeasure - sngLow) / (sngStd - sngLow)) * (typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH - typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH) + typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH;

                if (sngLow == sngMeasure)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH;
                }
                else if (sngReturnValue > typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_STD_WIDTH - 0.4f;
                }
                else if (sngReturnValue < typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH + 0.2f;
                }
            }
            // 최소값보다 측정값이 크거나(같지) 않으며 하한값보다 측정값이 작을때
            else if (sngMin < sngMeasure && sngMeasure < sngLow)
            {
                sngReturnValue = ((sngMeasure - sngMin) / (sngLow - sngMin)) * (typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH - typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_START_POINT) + typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_START_POINT;

                if (sngReturnValue > typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_LOW_WIDTH - 0.4f;
                }
                else if (sngReturnValue <= typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_MIN_WIDTH)
                {
                    sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_MIN_WIDTH + 0.2f;
                }
            }
            //그렇지 않은 Range
            else
            {
                // As in the other two graph methods, the fallback is the min width, which also
                // takes a NaN measure.
                sngReturnValue = typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_MIN_WIDTH;

            }

            return sngReturnValue;
        }
        #endregion
    }
}

/*
 * Shared protocol helpers for the device-specific subclasses of the abstract uData. Reference
 * limits for measured items come from sex, age and a standard weight, and BMI limits come from
 * age-indexed tables. The virtual packet builders return false or empty arrays until a subclass
 * overrides them. A member name is drawn into a 1-bit image and reordered into a fixed 672-byte
 * block, a logo bitmap is packed into bits, and payloads are framed with STX/ETX and an additive
 * checksum. Name lookups search column 1 of the protocol tables, which SetProtocol must install
 * before any lookup, because a null table throws on GetLength.
 */
using System;
using JW_Common;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace JW_Data
{
    public abstract partial class uData
    {
        //----------------------------함수 구현 부(프로토콜 강제 구현)-----------------------------//
        protected float Get_Measure_Data_Limit_Value(string strTempSex, int intTempAgeForAgeCtrl, float sngStructureWeightStd,
                                                     int intTempSelectLimit, int intTempWantedItem, bool tfDivideState)
        {
            // Picks a base factor from the item (intTempWantedItem) and the limit level
            // (intTempSelectLimit), mostly split by whether strTempSex equals m_COM.CStr(1). It
            // then applies the age correction where the item uses one, scales by
            // sngStructureWeightStd and cuts the decimals. An unlisted item returns 0. An unlisted
            // level leaves the base at 0, but the age-corrected items still add or subtract the
            // age value before scaling.
            float sngLimitValue = 0;

            switch (intTempWantedItem)
            {
                // Item 0 ignores sex and has no level 2, so level 2 yields 0. Example: level 1
                // with weight 60 gives 0.9 × 60 = 54.0.
                case 0:
                    switch (intTempSelectLimit)
                    {
                        case 0:
                            sngLimitValue = 0.6f;
                            break;
                        case 1:
                            sngLimitValue = 0.9f;
                            break;
                        case 3:
                            sngLimitValue = 1.1f;
                            break;
                        case 4:
                            sngLimitValue = 1.5f;
                            break;
                    }
                    sngLimitValue *= sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 1:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            // Example: sex matches, level 1, age 10, weight 60. The age value is
                            // (21 − 10) × 0.005 = 0.055, so the result is (0.8 + 0.055) × 60 =
                            // 51.3 before the one-decimal cut.
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.8f : 0.7f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.825f : 0.75f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.85f : 0.8f;
                            break;
                    }

                    float sngControlValue = Get_Age_Control_Value(intTempAgeForAgeCtrl);

                    sngLimitValue = (sngLimitValue + sngControlValue) * sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 2:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.742f : 0.645f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.766f : 0.6925f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.79f : 0.74f;
                            break;
                    }

                    sngControlValue = Get_Age_Control_Value(intTempAgeForAgeCtrl);

                    sngLimitValue = (sngLimitValue + sngControlValue) * sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 3:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.8f : 0.7f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.825f : 0.75f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.85f : 0.8f;
                            break;
                    }

                    sngControlValue = Get_Age_Control_Value(intTempAgeForAgeCtrl);

                    sngLimitValue = (sngLimitValue + sngControlValue) * sngStructureWeightStd;
                    // Item 3 uses the same factors as item 1 and then scales once more. Example:
                    // 48 from the item-1 path becomes 48 × 0.72 = 34.56, which is cut to one
                    // decimal.
                    sngLimitValue *= (float)0.72;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 4:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            // Item 4 defines only levels 1 and 3, and it applies no age
                            // correction.
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.16f : 0.14f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.18f : 0.16f;
                            break;
                    }
                    sngLimitValue *= sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 5:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.058f : 0.055f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.059f : 0.0575f;
                            break;
                        case 3:
                            // At level 3 both sexes get the same factor.
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.06f : 0.06f;
                            break;
                    }
                    sngLimitValue *= sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;

                // Items 7 and 8 start from whole-number percentages instead of fractions, so the
                // age value has to be brought into the same unit before it is subtracted.
                case 7:
                case 8:
                    switch (intTempSelectLimit)
                    {
                        case 0:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 7.5f : 5;
                            break;
                        case 1:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 15 : 20;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 17.5f : 25;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 20 : 30;
                            break;
                        case 4:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 40 : 50;
                            break;
                    }

                    sngControlValue = Get_Age_Control_Value(intTempAgeForAgeCtrl);

                    // With tfDivideState set, the percentage becomes a fraction (rounded through a
                    // "0.00#" string), the age value is subtracted, and the result is scaled by
                    // weight. Otherwise the age value is turned into percentage points and no
                    // weight is applied. Example: sex matches, level 3, age 10, weight 60. With
                    // the flag: (0.20 − 0.055) × 60 = 8.7. Without it: 20 − 5.5 = 14.5.
                    if (tfDivideState)
                    {
                        sngLimitValue = m_COM.CSng(string.Format("{0:0.00#}", (sngLimitValue / 100f)));
                        sngLimitValue = sngStructureWeightStd * (sngLimitValue - sngControlValue);     // sngControlValue = (0 ~ 0.08)
                    }
                    else
                    {
                        float sngAgeCntlUnit = sngControlValue * 100;
                        sngLimitValue = sngLimitValue - sngAgeCntlUnit;
                    }
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 9:
                case 10:
                case 11:
                    // (0.742, 0.645) * Rate
                    float sngLimitRate = 0;

                    // Items 9–11 reuse item 2's factors, weighted by a segment rate: 0.0665 for
                    // item 9, 0.1835 for item 10 and 0.5 for item 11. They keep two decimals.
                    // Example: sex matches, level 1, age 30, weight 60 gives 60 × 0.742 × 0.0665 ≈
                    // 2.96.
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.742f : 0.645f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.766f : 0.6925f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.79f : 0.74f;
                            break;
                    }

                    if (intTempWantedItem == 9) sngLimitRate = 0.0665f;
                    else if (intTempWantedItem == 10) sngLimitRate = 0.1835f;
                    else sngLimitRate = 0.5f;

                    sngControlValue = Get_Age_Control_Value(intTempAgeForAgeCtrl);

                    // Set Value: Value * G.W Rate * Segment Rate
                    sngLimitValue = sngStructureWeightStd * (sngLimitValue + sngControlValue) * sngLimitRate;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 2);
                    break;

                case 12:
                case 13:
                case 14:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.8f : 0.7f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.825f : 0.75f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.85f : 0.8f;
                            break;
                    }

                    // Items 12–14 reuse item 1's factors. The rate is chosen by comparing the item
                    // with the named constants cintMEASURE_LBM_PART_ARM and
                    // cintMEASURE_LBM_PART_FOOT, not with literals. Any item in this group that
                    // matches neither constant gets 0.5.
                    if (intTempWantedItem == cintMEASURE_LBM_PART_ARM) sngLimitRate = 0.0665f;
                    else if (intTempWantedItem == cintMEASURE_LBM_PART_FOOT) sngLimitRate = 0.1835f;
                    else sngLimitRate = 0.5f;

                    sngControlValue = Get_Age_Control_Value(intTempAgeForAgeCtrl);

                    // Set Value: Value * G.W Rate * Segment Rate
                    sngLimitValue = sngStructureWeightStd * (sngLimitValue + sngControlValue) * sngLimitRate;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 2);
                    break;
                case 15:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            // Item 15 uses sex-split factors without any age correction, cut to
                            // one decimal.
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.5267f : 0.44f;
                            break;
                        case 2:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.57f : 0.5f;
                            break;
                        case 3:
                            sngLimitValue = (strTempSex == m_COM.CStr(1)) ? 0.6133f : 0.56f;
                            break;
                    }
                    sngLimitValue *= sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
                case 16:
                    switch (intTempSelectLimit)
                    {
                        case 1:
                            // Item 16 ignores sex and defines only levels 1 and 3.
                            sngLimitValue = 0.45f;
                            break;
                        case 3:
                            sngLimitValue = 0.55f;
                            break;
                    }
                    sngLimitValue *= sngStructureWeightStd;
                    sngLimitValue = Set_Decimal_Point_Cut_Off(sngLimitValue, 1);
                    break;
            }

            return sngLimitValue;
        }

        protected float Get_Age_Control_Value(int intTempAgeForAgeCtrl)
        {
            // Ages above 20 give 0 and ages below 5 give 0.08. Ages 5–20 step down by 0.005 per
            // year: age 5 gives 0.08, age 10 gives 0.055 and age 20 gives 0.005, so both edges
            // join the middle range without a jump.
            float sngAgeCntlValue = 0;

            // Control Value: (20 ~ 4(8.0%))
            if (intTempAgeForAgeCtrl > 20) sngAgeCntlValue = 0f;
            else if (intTempAgeForAgeCtrl < 5) sngAgeCntlValue = 0.08f;
            else sngAgeCntlValue = (21 - intTempAgeForAgeCtrl) * 0.005f;

            return sngAgeCntlValue;
        }

        protected float Get_BMI_Limit_Value(int intTempSelectApplyBMI, int intMemberAge, int intTempSelectLimit)
        {
            // Reads the BMI limit from age-indexed string tables. Ages above 18 use index 18, and
            // indexes 0–4 hold 0. A negative age indexes outside the array and throws. Level 0 is
            // middle − 6, level 1 is middle, level 2 is lower, level 3 is upper and level 4 is
            // upper + 10. Any other level gives 0. Example: set 0, age 25, level 4 gives 23.0 + 10
            // = 33.0. Age 3 at level 0 gives 0 − 6 = −6.
            float sngLimitValue = 0;
            int intTempDBAge = (intMemberAge > 18) ? 18 : intMemberAge;

            string[] sArrBMI;
            string[] sArrBMI_Upper;
            string[] sArrBMI_Lower;

            if (intTempSelectApplyBMI == 0)
            {
                //                                                          19세 이상 Middle
                sArrBMI       = ("0|0|0|0|0|14.2|14.0|14.2|14.4|14.6|14.7|15.3|15.5|16.3|16.8|17.1|17.5|18.2|18.5").Split('|');
                //                                                          19세 이상 Upper
                sArrBMI_Upper = ("0|0|0|0|0|16.5|16.3|17.0|17.5|18.5|18.6|20.1|21.0|21.5|21.9|22.0|22.5|22.8|23.0").Split('|');
                //                                                          19세 이상 Lower
                sArrBMI_Lower = ("0|0|0|0|0|15.35|15.15|15.60|15.95|16.55|16.65|17.70|18.25|18.90|19.35|19.55|20.00|20.50|20.75").Split('|');
            }
            else
            {
                // Any nonzero intTempSelectApplyBMI selects this second set. Each table has 19
                // entries, so indexes 0–18 are valid.
                sArrBMI       = ("0|0|0|0|0|14.10|14.10|14.10|14.2|14.4|14.6|15.0|15.4|16.0|16.5|17.1|17.7|18.5|18.5").Split('|');
                sArrBMI_Upper = ("0|0|0|0|0|16.9|17.0|17.4|17.9|18.6|19.4|20.2|21.0|21.8|22.6|23.4|24.2|25.0|25.0").Split('|');
                sArrBMI_Lower = ("0|0|0|0|0|15.5|15.55|15.75|16.05|16.50|17.0|17.6|18.2|18.9|19.55|20.25|20.95|21.75|21.75").Split('|');
            }

            switch (intTempSelectLimit)
            {
                case 0:
                    sngLimitValue = m_COM.CSng(sArrBMI[intTempDBAge]) - 6;
                    break;
                case 1:
                    sngLimitValue = m_COM.CSng(sArrBMI[intTempDBAge]);
                    break;
                case 2:
                    sngLimitValue = m_COM.CSng(sArrBMI_Lower[intTempDBAge]);
                    break;
                case 3:
                    sngLimitValue = m_COM.CSng(sArrBMI_Upper[intTempDBAge]);
                    break;
                case 4:
                    sngLimitValue = m_COM.CSng(sArrBMI_Upper[intTempDBAge]) + 10;
                    break;
            }

            // Formats with "#0.00" and parses the result back, so the limit is rounded (not cut)
            // to two decimals.
            sngLimitValue = m_COM.CSng(string.Format("{0:#0.00}", sngLimitValue));
            
            return sngLimitValue;
        }

        protected string Calculation_Body_Part_PBF(string sTempMBFBodyPart, string sTempSLMBodyPart, string sTempSLM, string sTempLBM)
        {
            // Scales total lean mass (sngLBM) by the part's share of sngSLM and adds the part's
            // fat mass to get the part's total mass, then returns fat as a percentage of it.
            // Example: part SLM 3, SLM 50, LBM 55, part fat 1.5 gives 3/50 × 55 = 3.3, and 3.3 +
            // 1.5 = 4.8. Then 1.5 / 4.8 × 100 = 31.25, cut to one decimal. A zero divisor gives
            // float Infinity or NaN, not an exception.
            float sngFFM = 0;
            float sngMBFBodyPart = m_COM.CSng(sTempMBFBodyPart);
            float sngSLMBodyPart = m_COM.CSng(sTempSLMBodyPart);
            float sngSLM = m_COM.CSng(sTempSLM);
            float sngLBM = m_COM.CSng(sTempLBM);
            float sngPBFBodyPart = 0;

            sngFFM = (sngSLMBodyPart / sngSLM) * sngLBM;
            sngFFM = (sngFFM + sngMBFBodyPart);

            sngPBFBodyPart = (sngMBFBodyPart / sngFFM) * 100;
            sngPBFBodyPart = Set_Decimal_Point_Cut_Off(sngPBFBodyPart, 1);

            return sngPBFBodyPart.ToString();
        }

        public string GetDivide(string fValue, int nDivide, int nDigit, bool bSign)
        {
            // Adds "+" only when bSign is set and the value is positive. Zero and negative values
            // come back exactly as the three-argument overload formats them.
            string sValue = string.Empty;
            sValue = GetDivide(fValue, nDivide, nDigit);
            if (m_COM.CSng(sValue) > 0)
            {
                if (bSign) sValue = "+" + sValue.ToString();
            }

            return sValue;
        }

        /// <summary>
        /// 나누기 함수 ex (Digit 1, Divide 10, 390인 경우 39.0)
        /// </summary>
        /// <param name="fValue"></param>
        /// <param name="nDivide"></param>
        /// <param name="nDigit"></param>
        /// <returns></returns>
        public string GetDivide(string fValue, int nDivide, int nDigit)
        {
            // The format grows with nDigit: 0 gives "{0:####0}", 1 gives "{0:####0.0}" and 2 gives
            // "{0:####0.00}". A zero or negative nDigit formats as an integer. Example: "1234"
            // divided by 100 with 2 digits gives "12.34".
            float fResult = 0f;
            string sValue = string.Empty;
            string sStringFormat = "{0:####0";

            for (int i = 0; i < nDigit; i++)
            {
                if (i == 0)
                {
                    sStringFormat += ".0";
                }
                else
                {
                    sStringFormat += "0";
                }
            }
            sStringFormat += "}";

            try
            {
                // A divisor of 0 returns the parsed value undivided instead of dividing by zero.
                if (nDivide == 0)
                    fResult = m_COM.CSng(fValue);
                else
                    fResult = m_COM.CSng(fValue) / nDivide;

                fResult = Set_Decimal_Point_Cut_Off(fResult, nDigit);
            }
            catch
            {
                // Any failure while converting or cutting falls back to 0, which is still
                // formatted, for example "0.0" when nDigit is 1.
                fResult = 0;
            }

            sValue = string.Format(sStringFormat, fResult);

            return sValue;
        }
        //----------------------------함수 구현 부(따로 프로토콜 구현)-----------------------------//


        protected string GetBujongJudge(int nValue)
        {
            string sEdemaJudge = string.Empty;
            // Joins the localized title with the localized text for judgement 1, 2 or 3. Any other
            // value returns an empty string, without the title.
            string sEdemaTitle = m_Lang.GetMsgValue("INI_EDEMA_JUDGE_FOR_INTERFACE", "strEdemaJudgeTitle");

            switch (nValue)
            {
                case 1:
                    sEdemaJudge = sEdemaTitle + m_Lang.GetMsgValue("INI_EDEMA_JUDGE_FOR_INTERFACE", "strOPTIMALJudge"); //부종판정 옵티말
                    break;
                case 2:
                    sEdemaJudge = sEdemaTitle + m_Lang.GetMsgValue("INI_EDEMA_JUDGE_FOR_INTERFACE", "strLowEDEMAJudge"); //잉여수분 낮음
                    break;
                case 3:
                    sEdemaJudge = sEdemaTitle + m_Lang.GetMsgValue("INI_EDEMA_JUDGE_FOR_INTERFACE", "strEDEMAJudge"); //부종판정 높음
                    break;
            }

            return sEdemaJudge;
        }

        //혹시라도 프로토콜에 등록되지 않았으면 컴파일 자체가 안되므로 virtual로 가상메소드를 만들어둔다.
        //파서블에 상세하게 정의해두지 않았을 경우 return false로 의미가 없는 함수 종료
        #region -- 프로토콜 관련 모든 가상 메소드 --
        //소스 상단에 변수를 프로토콜 인덱스로 어레이화 시켜두었기 때문에
        //프로토콜에 반드시 선언되어 있어야 한다.
        public virtual bool Receive_Data_Analyze(byte[] byteRecData)
        {
            return false;
        }
        
        //손상되었거나 들어오지 않는 패킷을 체크하기 위한 조건을 만들어준다.
        public virtual byte[] GetSCMD_Check() 
        {
            return new byte[0];
        }
        
        //루프 통신 명령어
        public virtual byte[] GetSCMD_Loop()
        {
            return new byte[0];
        }
        
        //수신된 바이트 데이터를 결과화면의 수신데이터 박스에 보여지게 출력되는 에스키문자열을 만들어 준다.
        //디폴트는 return string.Empty
        public virtual string GetProtocolMessage(byte[] byteReceiveData)
        {
            return string.Empty;
        }
        
        //회원정보를 기기에 전송한 후 Name 패킷을 전송할지 화상 패킷으로 그림을 전송할지 달라서 각각 가상 메소드로 지정
        public virtual byte[] GetSCMD_SendMember(string MemberID, string MemberName, int MemberGender, int MemberAge, float MemberHeight, float MemberWeight)
        {
            // The base version ignores every member argument and sends nothing.
            return new byte[0];
        }

        //로고를 BMP파일로 기기에 전송할지 hex를 읽어서 통신할지 달라서 가상 메소드로 지정
        //디폴트로 0 바이트 배열 리턴한다.
        public virtual byte[] GetSCMD_SendLogo()
        {
            return new byte[0];
        }

        /// <summary>
        /// Returns an empty array unless a subclass overrides it, so callers get no bytes to send.
        /// </summary>
        public virtual byte[] GetSCMD_SendLogoImg()
        {
            return new byte[0];
        }
        //패킷을 받아서 기기에서 잘 처리가 되었을 경우 정상적으로 수신되었다는 패킷을 기기에 보낸다.
        public virtual byte[] GetSCMD_ReceiveOK()
        {
            return new byte[0];
        }
        //결과화면에서 F8을 눌렀을 경우에 보내는 패킷
        public virtual byte[] GetSCMD_CallData()
        {
            return new byte[0];
        }
        public virtual int GetTimerInterval()
        {
            return THOUSAND; //없을경우 1000을 디폴트로 함
        }
        #endregion


        //기기로 전송하는 회원 이미지
        protected byte[] Make_Name_Image_For_Send_Member(string strTempMemberNameForImage)
        {
            // Draws a leading space and the name in black at (1,1) on a white 224×24 bitmap. The
            // font size comes from cintMEASURE_BONESLIM. The image is reduced to 1 bit per pixel
            // and reordered by fuMakeNewFile. 224 pixels pack into 28 bytes per row, and 24 rows
            // give the 672 bytes that fuMakeNewFile expects.
            int nOutImgWidth = 224, nOutImgHeight = 24, nFontSize = cintMEASURE_BONESLIM;
            string strOutImgMemberName;
            byte[] byteArrOutImage = new byte[0];

            try
            {
                strOutImgMemberName = " " + strTempMemberNameForImage;         
                System.Drawing.Bitmap objOutBitmap = new Bitmap(nOutImgWidth, nOutImgHeight);

                System.Drawing.Graphics Draw = System.Drawing.Graphics.FromImage(objOutBitmap);
                Draw.Clear(System.Drawing.Color.White);
                // font draw
                System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                Draw.DrawString(strOutImgMemberName, new Font(m_Lang.fuGetFontName(), nFontSize),
                solidBrush, new PointF((float)1, (float)1));

                objOutBitmap = fuBitmapTo1Bpp(objOutBitmap);

                byteArrOutImage = fuMakeNewFile(objOutBitmap);

                // In debug mode only, overwrites sImageBmpFullName with the 1-bit bitmap so the
                // image can be inspected.
                if (m_COM.gb_SYS_Debug_Mode)
                {
                    if (File.Exists(sImageBmpFullName))
                        File.Delete(sImageBmpFullName);
                    objOutBitmap.Save(sImageBmpFullName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            catch (Exception ex)
            {
                // Any drawing or conversion error is logged and turns into an empty array. Callers
                // must treat zero length as failure.
                m_COM.fuSaveLog("Make_Name_Image_For_Send_Member", ex);
                byteArrOutImage = new byte[0];
            }

            return byteArrOutImage;
        }

        private System.Drawing.Bitmap fuBitmapTo1Bpp(System.Drawing.Bitmap img)
        {
            // Copies the image into a Format1bppIndexed bitmap row by row. Bits are packed most
            // significant first, and a set bit marks a pixel whose brightness is at least 0.5.
            int w = img.Width;
            int h = img.Height;

            //이미지 픽셀 포맷
            //https://msdn.microsoft.com/ko-kr/library/system.drawing.imaging.pixelformat(v=vs.110).aspx
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            System.Drawing.Imaging.BitmapData d = image.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            // Each row needs (w + 7) / 8 bytes, rounding up for a partial last byte; 224 pixels
            // give 28 bytes.
            byte[] Line = new byte[(w + 7) / 8];

            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // Clears the byte at the start of each group of eight pixels, because the row
                    // buffer is reused from the previous row.
                    if (x % 8 == 0)
                        Line[x / 8] = 0;

                    if (img.GetPixel(x, y).GetBrightness() >= 0.5)
                        Line[x / 8] |= (byte)(128 >> (x % 8));
                }

                // Writes at Scan0 + Stride × y because the locked buffer's stride can be wider
                // than the packed row.
                System.Runtime.InteropServices.Marshal.Copy(Line, 0, (IntPtr)((long)d.Scan0 + (d.Stride * y)), Line.Length);
            }
            image.UnlockBits(d);

            return image;
        }

        /// <summary>
        /// 1Bpp 비트맵을 기기 전송용 바이트 배열로 변환 (역순 배치)
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        private byte[] fuMakeNewFile(System.Drawing.Bitmap img)
        {
            // Saves the 1-bit bitmap as BMP in memory. It reads 672 pixel bytes after the 62-byte
            // header (file header 14, info header 40, two-colour palette 8), inverts each byte
            // with XOR 255 so set bits mark dark pixels, and fills newBytes from the end one
            // 28-byte row at a time. BMP rows are stored bottom-up, so the output is top row
            // first, and each row keeps its own byte order.
            int w = img.Width;
            int h = img.Height;

            int nCnt = 0;
            int skipNumber = 63; // 원래 62 바이트 스킵이지만 이미지 출력 결함 보정을 위해 63 번으로 한 줄 스킵함
            int newFileLength = 672;
            int oldFileLength = 734;
            int logoLength = 28;
            int remain = 0; // 이미지 출력 결함 보정을 위해 증가 시키는 값

            #region -- bmp 파일의 문제 IO 함수에서 고치기
            byte[] newBytes = new byte[newFileLength]; // 기존 파일 + 스킵 - 2 ((734 - 62) = 672)
            byte[] tempBytes = new byte[logoLength]; // 1 픽셀 라인
            #endregion

            //bitmap 이미지 bmp 파일 변환
            MemoryStream ms = new MemoryStream();
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            //bmp 파일 byte 배열
            byte[] bytes = ms.ToArray();

            #region -- 이미지를 반대로 bytes에서 newBytes로 읽어야 되므로
            // Reads from bytes[62] up to bytes[733]. That is 672 bytes in 24 passes of 28,
            // matching the 734-byte file of a 224×24 one-bit BMP.
            while (skipNumber < oldFileLength) // 734
            {
                nCnt = 0;
                int nTempLength = logoLength + remain;
                while (nCnt < nTempLength)
                {
                    //pixel 한 줄 읽기 bytes
                    tempBytes[nCnt] = bytes[skipNumber - 1];
                    if (remain != 0) // remain 이 0보다 크면 이미지 출력 결함 보정 pixel
                    {
                        if (nCnt < logoLength) // 로고 길이보다 큰 보정 pixel 은 반전하지 않음
                        {
                            tempBytes[nCnt] = (byte)(tempBytes[nCnt] ^ 255);
                            nCnt++;
                        }
                        else
                        {
                            nCnt++; // 이미지 출력 결함 보정을 위해 증가시킨 pixel 값은 xor 연산을 금지시킴
                        }
                    }
                    else
                    {
                        tempBytes[nCnt] = (byte)(tempBytes[nCnt] ^ 255);
                        nCnt++;
                    }
                    skipNumber++;
                }
                // After the read loop nCnt equals the row length, so it steps back to the last
                // filled index. The row is then written backward into the next free slots at the
                // end of newBytes, which puts tempBytes[0] at the lowest of those slots.
                nCnt--;
                while (nCnt > -1)
                {
                    try
                    {
                        //MAX값부터 채워 두면 이미지 반대로 되므로 1씩 감소 시켜 준다 
                        newBytes[newFileLength - 1] = tempBytes[nCnt];
                        newFileLength--;
                        nCnt--;
                    }
                    catch (Exception ex)
                    {
                        m_COM.fuSaveLog("MakeNewFile", ex);
                        return new byte[0];
                    }
                }
            } // end of while
            #endregion

            // In debug mode only, dumps the final bytes to sImageHexFullName so they can be
            // compared with what is sent.
            if (m_COM.gb_SYS_Debug_Mode)
            {
                if (File.Exists(sImageHexFullName))
                    File.Delete(sImageHexFullName);

                using (FileStream fs = new FileStream(sImageHexFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    for (int i = 0; i < newBytes.Length; i++)
                    {
                        bw.Write(newBytes[i]);
                    }
                }
            }

            return newBytes;
        }

        /// <summary>
        /// 구성메뉴에서 설정한 발신로고 전송 함수
        /// Bmp Logo 파일 방식 (Auto 용과 BIA 용 공통)
        /// </summary>
        /// <returns></returns>
        protected byte[] Get_HEX_LogoBMP_File_Send_To_Machine(int nLogoFileSize, int nLogoFileWidth, int nLogoFileHeight, byte byteOnePixel)
        {
            // Walks the logo at sImageLogo24FullName pixel by pixel and packs the pixels into an
            // array of nLogoFileSize bytes. A pixel whose red channel is 0 maps to byteOnePixel ^
            // 1, and any other pixel maps to byteOnePixel. The digits collect as text, and each
            // eight characters become one byte. A missing file returns an empty array.
            const int ONE_BYTE = 8;

            Bitmap objLogoBMP;
            int h = 0;
            int w = nLogoFileWidth;

            Color colorOnePixel;
            int nRed;
            string strFlashOnePixelData;
            string sArrMapping;

            int j;
            string sDummy;
            int i = 0;
            int nShiftValue;
            
            //결과 물 - 로고 파일 읽은 후 로고 전송 파일 바이트로 바꾼 결과 물
            int nSendLogoFileIndex = 0;

            byte[] byteLogoSendToMachine = new byte[nLogoFileSize];

            strFlashOnePixelData = string.Empty;

            if (File.Exists(this.sImageLogo24FullName))
            {
                objLogoBMP = new Bitmap(this.sImageLogo24FullName);
            }
            else
            {
                return new byte[0];
            }

            // x is h and the row is i. The row ends when the countdown w drops below 0, after
            // nLogoFileWidth + 1 steps, and rows continue while i ≤ nLogoFileHeight. A GetPixel or
            // array write outside the bounds throws inside the try, is logged, and adds nothing
            // for that step.
            w = nLogoFileWidth;
            while (true)
            {
                try
                {
                    colorOnePixel = objLogoBMP.GetPixel(h, i);

                    nRed = colorOnePixel.R; // Red

                    if (nRed == 0) // Black
                    {
                        sArrMapping = (byteOnePixel ^ 1).ToString();
                    }
                    else
                    {
                        sArrMapping = byteOnePixel.ToString();
                    }

                    strFlashOnePixelData += sArrMapping;

                    // Packs the eight characters most significant first: the j-th "1" adds 1 << (7
                    // − (j − 1)). Example: "10100000" gives 128 + 32 = 160.
                    if (strFlashOnePixelData.Length == ONE_BYTE)
                    {
                        j = 1;
                        sDummy = string.Empty;
                        nShiftValue = 0;
                        do
                        {
                            sDummy = strFlashOnePixelData.Substring(j - 1, 1);

                            if (sDummy == "1")
                            {
                                nShiftValue += 1 << ONE_BYTE-1 - (j - 1);
                            }

                            j++;
                        }  while(!(strFlashOnePixelData.Length < j));

                        byteLogoSendToMachine[nSendLogoFileIndex] = (byte)nShiftValue;
                        nSendLogoFileIndex++;

                        strFlashOnePixelData = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    m_COM.fuSaveLog("Get_HEX_LogoBMP_File_Send_To_Machine", ex);
                }

                w = w - 1;
                h = h + 1;
                if (w < 0)
                {
                    w = nLogoFileWidth;
                    h = 0;

                    i = i + 1;

                    if (nLogoFileHeight < i)
                    {
                        break;
                    }
                }
            }

            return byteLogoSendToMachine;
        } // End of Get_HEX_LogoBMP_File_Send_To_Machine

        protected byte[] fuCharArrToByteArr(char[] charTemp)
        {
            // Keeps only the low 8 bits of each UTF-16 char. For example 'A' becomes 0x41 and '가'
            // (U+AC00) becomes 0x00, so non-ASCII text does not survive.
            byte[] byteReturn = new byte[charTemp.Length];
            for (int i = 0; i < charTemp.Length; i++)
            {
                byteReturn[i] = (byte)charTemp[i];
            }
            return byteReturn;
        }

        protected byte[] fuByteArrAddByteArr(byte[] byteTemp1, byte[] byteTemp2)
        {
            // Returns a new array with byteTemp1 followed by byteTemp2. The inputs are left
            // unchanged, and a null input throws on Length.
            int nTemp1 = byteTemp1.Length, nTemp2 = byteTemp2.Length;
            byte[] byteReturn = new byte[nTemp1 + nTemp2];
            for (int i = 0; i < nTemp1; i++)
            {
                byteReturn[i] = byteTemp1[i];
            }
            for (int i = 0; i < nTemp2; i++)
            {
                byteReturn[nTemp1 + i] = byteTemp2[i];
            }
            return byteReturn;
        }

        protected byte[] fuByteArrAddByteArr(byte[] byteTemp1, byte[] byteTemp2, byte[] byteTemp3)
        {
            // Nests the two-array overload, so each added part copies everything built so far
            // again.
            byte[] byteReturn = fuByteArrAddByteArr(fuByteArrAddByteArr(byteTemp1, byteTemp2), byteTemp3);

            return byteReturn;
        }

        protected byte[] fuByteArrAddByteArr(byte[] byteTemp1, byte[] byteTemp2, byte[] byteTemp3, byte[] byteTemp4)
        {
            byte[] byteReturn = fuByteArrAddByteArr(fuByteArrAddByteArr(byteTemp1, byteTemp2, byteTemp3), byteTemp4);

            return byteReturn;
        }

        protected byte[] fuGetCheckSendData(byte[] byteTemp, bool bSetStxEtx)
        {
            // With bSetStxEtx the packet is 0x02, the payload, 0x03 and then a checksum byte.
            // Without it the packet is the payload followed by a checksum byte. The checksum slot
            // is 0 while the sum is taken, so it covers everything except itself. Example: payload
            // {0x41, 0x42} framed sums 2 + 65 + 66 + 3 = 136, giving {02 41 42 03 88}.
            byte btCheckSum;
            byte[] SendDataByte;

            if (bSetStxEtx)
            {
                SendDataByte = new byte[byteTemp.Length + 3];

                SendDataByte[0] = 2;

                for (int i = 0; i < byteTemp.Length; i++)
                {
                    SendDataByte[i + 1] = byteTemp[i];
                }

                SendDataByte[SendDataByte.Length - 2] = 3;
                SendDataByte[SendDataByte.Length - 1] = 0;
            }
            else
            {
                SendDataByte = new byte[byteTemp.Length + 1];
                for (int i = 0; i < byteTemp.Length; i++)
                {
                    SendDataByte[i] = byteTemp[i];
                }

                SendDataByte[SendDataByte.Length - 1] = 0;
            }

            btCheckSum = fuGetCheckSum(SendDataByte);

            SendDataByte[SendDataByte.Length - 1] = btCheckSum;

            return SendDataByte;
        }

        private byte fuGetCheckSum(byte[] byteTemp)
        {
            // Sums every byte into a long and keeps only the low byte. Example: 200 + 100 = 300,
            // and 300 & 0xFF = 44.
            long nCheckSum = 0;
            byte btCheckSum;

            for (int i = 0; i < byteTemp.Length; i++)
            {
                nCheckSum += (int)byteTemp[i];
            }

            //Low Part 만 사용함
            btCheckSum = (byte)(nCheckSum & 0xff);

            return btCheckSum;
        }

        /// <summary>
        /// MACHINE_PROTOCOL에서 열 이름으로 해당 인덱스 번호 찾기
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        protected int GetMPNameToIndex(string sColumnName)
        {
            // Compares column 1 with the name after trimming and upper-casing both, and returns
            // column 0 of the first match converted with CInt. It returns −1 when nothing matches.
            int nIndex = -1;

            for (int i = 0; i < this.MACHINE_PROTOCOL.GetLength(0); i++)
            {
                if (this.MACHINE_PROTOCOL[i, 1].ToString().Trim().ToUpper().Equals(sColumnName.Trim().ToUpper()))
                {
                    nIndex = m_COM.CInt(MACHINE_PROTOCOL[i, 0]);
                    break;
                }
            }

            return nIndex;
        }

        /// <summary>
        /// MACHINE_PROTOCOL에서 열 이름으로 해당 값 찾기
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        protected string GetMP(string sColumnName)
        {
            // Returns the trimmed column 2 of the first matching row. A missing name and an empty
            // value both yield an empty string.
            string sBuffer = string.Empty;

            for (int i = 0; i < this.MACHINE_PROTOCOL.GetLength(0); i++)
            {
                if (this.MACHINE_PROTOCOL[i, 1].ToString().Trim().ToUpper().Equals(sColumnName.Trim().ToUpper()))
                {
                    sBuffer = this.MACHINE_PROTOCOL[i, 2].Trim();
                    break;
                }
            }

            return sBuffer;
        }

        /// <summary>
        /// INTERFACE_PROTOCOL에서 열 이름으로 해당 인덱스 번호 찾기
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        protected int GetIPNameToIndex(string sColumnName)
        {
            // Same matching as GetMPNameToIndex, but over INTERFACE_PROTOCOL. It returns column 0
            // as int or −1.
            int nIndex = -1;

            for (int i = 0; i < this.INTERFACE_PROTOCOL.GetLength(0); i++)
            {
                if (this.INTERFACE_PROTOCOL[i, 1].ToString().Trim().ToUpper().Equals(sColumnName.Trim().ToUpper()))
                {
                    nIndex = m_COM.CInt(this.INTERFACE_PROTOCOL[i, 0]);
                    break;
                }
            }

            return nIndex;
        }

        /// <summary>
        /// INTERFACE_PROTOCOL_TOTAL 에서 열 이름으로 해당 값 찾기
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        protected string GetInterData(string sColumnName)
        {
            // Returns column 2 through CStr for the first match in INTERFACE_PROTOCOL_TOTAL, or an
            // empty string when no row matches.
            string sBuffer = string.Empty;

            for (int i = 0; i < this.INTERFACE_PROTOCOL_TOTAL.GetLength(0); i++)
            {
                if (this.INTERFACE_PROTOCOL_TOTAL[i, 1].ToString().Trim().ToUpper().Equals(sColumnName.Trim().ToUpper()))
                {
                    sBuffer = m_COM.CStr(INTERFACE_PROTOCOL_TOTAL[i, 2]);
                    break;
                }
            }

            return sBuffer;
        }

        /// <summary>
        /// INTERFACE_PROTOCOL_TOTAL 에서 열 이름으로 해당 값 Setting
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        protected bool SetInterData(string sColumnName, string sValue)
        {
            // Overwrites column 2 of the first matching row only. When no row matches it returns
            // false and adds no row. SetProtocol stores the caller's array itself, so the write is
            // visible through that array too.
            bool bBuffer = false;

            for (int i = 0; i < this.INTERFACE_PROTOCOL_TOTAL.GetLength(0); i++)
            {
                if (this.INTERFACE_PROTOCOL_TOTAL[i, 1].ToString().Trim().ToUpper().Equals(sColumnName.Trim().ToUpper()))
                {
                    this.INTERFACE_PROTOCOL_TOTAL[i, 2] = sValue;
                    bBuffer = true;
                    break;
                }
            }

            return bBuffer;
        }

         /// <summary>
        /// MACHINE_CALC 에서 열 이름으로 해당 값 찾기
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        protected int GetMachineCalcNameToValue(string sColumnName)
        {
            // Returns column 0 of the first matching MACHINE_CALC row as int. It returns −1 when
            // the name is absent, so −1 cannot be told apart from a stored −1.
            int nIndex = -1;

            for (int i = 0; i < this.MACHINE_CALC.GetLength(0); i++)
            {
                if (this.MACHINE_CALC[i, 1].ToString().Trim().ToUpper().Equals(sColumnName.Trim().ToUpper()))
                {
                    nIndex = m_COM.CInt(MACHINE_CALC[i, 0]);
                    break;
                }
            }

            return nIndex;
        }

        /// <summary>
        /// UTF-8로 읽기 위해서 Protocol Set 함수 컨트롤러에서 Protocol 호출시 이용
        /// </summary>
        /// <param name="PROTOCOL_TEMP"></param>
        /// <param name="nType"></param>
        /// <returns></returns>
        public bool SetProtocol(string[,] PROTOCOL_TEMP, int nType)
        {
            // Installs a table by nType: 0 for MACHINE_PROTOCOL, 1 for INTERFACE_PROTOCOL_TOTAL, 2
            // for INTERFACE_PROTOCOL and 3 for MACHINE_CALC. It assigns the array reference
            // without copying. Any other nType leaves all tables unchanged and still returns true.
            bool bResult = true;
            try
            {
                switch (nType)
                {
                    case 0:
                        this.MACHINE_PROTOCOL = PROTOCOL_TEMP;
                        break;
                    case 1:
                        this.INTERFACE_PROTOCOL_TOTAL = PROTOCOL_TEMP;
                        break;
                    case 2:
                        this.INTERFACE_PROTOCOL = PROTOCOL_TEMP;
                        break;
                    case 3:
                        this.MACHINE_CALC = PROTOCOL_TEMP;
                        break;
                    default:
                        break;
                }
            }
            catch(Exception ex)
            {
                m_COM.fuSaveLog("SetProtocol", ex, this.m_COM.gb_SYS_Debug_Mode);
                bResult = false;
            }

            return bResult;
        }
    }
}

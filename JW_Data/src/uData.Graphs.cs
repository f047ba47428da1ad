/*
 * Draws the parts of a printed measurement result sheet and turns measured values into the strings
 * and positions the sheet needs. The drawing helpers measure text in the print unit, then draw
 * text, bars, lines, check marks and graduation scales, shifting every point by the shared
 * sngCurrentX/sngCurrentY offset. Two methods build fixed VFA and WHR reference ranges, choosing a
 * set by a 1-versus-other flag. The percent methods pass a measured string, a Max/Top/Std/Low/Min
 * range and graph geometry to a width calculator and then to Graph_Width_Rate_For_Interface, and
 * return the result as text. Many members are virtual stubs that return empty defaults. Failures
 * are caught and give "", "0" or the raw input, not an exception.
 */
using System;
using System.Drawing;
using JW_Common;

namespace JW_Data
{
    public abstract partial class uData
    {
        #region 측정결과지 출력 데이터
        /// <summary>
        /// The base returns a blank 1x1 bitmap, so a caller always gets an image object. Subclasses
        /// that render a real sheet override this.
        /// </summary>
        protected virtual Bitmap GetPrintInterfaceData()
        {
            return new Bitmap(1, 1);
        }
        #endregion

        #region 고정 (test 용)
        /// <summary>
        /// Aligns the text in local coordinates first and adds the sheet offset only afterwards, so
        /// sngCurrentX/sngCurrentY must already hold the current origin. Example: Center alignment,
        /// text 20 wide, drawPoint.X 50, sngCurrentX 10 gives 50 - 10 + 10 = 50.
        /// </summary>
        protected void fuDrawTxtData(Graphics drawGraph, PointF drawPoint, Font drawFont, SolidBrush drawBrush, string sData, enm_Align nAlignHor, enm_Align nAlignVer)
        {
            // The aligned point is still in local coordinates because fuDrawTextAlignPos adds no
            // offset.
            PointF tmpDrawPoint = fuDrawTextAlignPos(drawPoint, drawFont, drawBrush, sData, nAlignHor, nAlignVer);
            tmpDrawPoint.X += this.sngCurrentX;
            tmpDrawPoint.Y += this.sngCurrentY;
            drawGraph.DrawString(sData, drawFont, drawBrush, tmpDrawPoint);
        }

        /// <summary>
        /// Returns the top-left point at which DrawString must start so the text sits at drawPoint
        /// with the requested alignment. Horizontally only Center and Right move the point, and
        /// vertically only Middle and Bottom. Left, Top and any other value keep the coordinate as
        /// given. Text is measured on a throwaway 1x1 bitmap, so no target Graphics is needed.
        /// </summary>
        protected PointF fuDrawTextAlignPos(PointF drawPoint, Font drawFont, SolidBrush drawBrush, string sData, enm_Align nAlignHor, enm_Align nAlignVer)
        {
            PointF tDstPoint = new PointF(0f, 0f);
            Bitmap measureBitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(measureBitmap);
            // The measuring surface must use the same page unit as the drawing surface
            // (m_COM.gn_PrintUnit). Otherwise MeasureString returns sizes in another unit and
            // every shift would be scaled wrongly.
            graphics.PageUnit = m_COM.gn_PrintUnit;
            graphics.ScaleTransform(1f, 1f);
            switch (nAlignHor)
            {
                case enm_Align.Center:
                    // Centre: move left by half the text width. Example: X 100 with a measured
                    // width of 30 gives 85.
                    tDstPoint.X = drawPoint.X - (graphics.MeasureString(sData, drawFont).Width / 2f);
                    break;
                case enm_Align.Right:
                    // Right alignment puts the end of the text at drawPoint.X, so the start moves
                    // left by the full width.
                    tDstPoint.X = drawPoint.X - graphics.MeasureString(sData, drawFont).Width;
                    break;
                case enm_Align.Left:
                    tDstPoint.X = drawPoint.X;
                    break;
                default:
                    tDstPoint.X = drawPoint.X;
                    break;
            }
            switch (nAlignVer)
            {
                case enm_Align.Middle:
                    // Middle: move up by half the text height, so drawPoint.Y becomes the vertical
                    // centre of the text.
                    tDstPoint.Y = drawPoint.Y - (graphics.MeasureString(sData, drawFont).Height / 2f);
                    break;
                case enm_Align.Bottom:
                    // Bottom alignment makes drawPoint.Y the lower edge of the text box.
                    tDstPoint.Y = drawPoint.Y - graphics.MeasureString(sData, drawFont).Height;
                    break;
                case enm_Align.Top:
                    tDstPoint.Y = drawPoint.Y;
                    break;
                default:
                    tDstPoint.Y = drawPoint.Y;
                    break;
            }
            // Releases the measuring Graphics before its bitmap, since the Graphics was created
            // from that bitmap.
            graphics.Dispose();
            measureBitmap.Dispose();
            return tDstPoint;
        }

        /// <summary>
        /// Draws a horizontal bar whose length is fProtage percent of the span from drawStxPoint.X
        /// to drawEtxPoint.X, then writes sData just past the end of the bar. Example: start 20,
        /// end 120, fProtage 45 gives a bar 45 wide and fBarWidth tall. drawBrush must really be a
        /// SolidBrush because of the cast at the label step.
        /// </summary>
        protected void fuDrawLineData(Graphics drawGraph, Font drawFont, Brush drawBrush, PointF drawStxPoint, PointF drawEtxPoint, float fBarWidth, float fProtage, string sData)
        {
            SizeF tDstSize = new SizeF(0f, 0f);
            // Only the X span is used, so the Y of drawEtxPoint has no effect on the bar.
            tDstSize.Width = (((drawEtxPoint.X - drawStxPoint.X) * fProtage) / 100f);
            tDstSize.Height = fBarWidth;

            // The offset is added here because FillRectangles draws directly and does not go
            // through the offset-adding helpers.
            PointF tDstPoint = new PointF((drawStxPoint.X) + this.sngCurrentX, ((drawStxPoint.Y) + this.sngCurrentY));

            RectangleF tDstRect = new RectangleF(tDstPoint, tDstSize);
            drawGraph.FillRectangles(drawBrush, new RectangleF[] { tDstRect });
            #region 글씨 표시
            // The label point stays in local coordinates because fuDrawTxtData adds the offset
            // itself; adding it here too would shift the text twice. It sits 1 unit right of the
            // bar end, with its vertical middle 1 unit above the bar's bottom edge.
            PointF tTemp = new PointF(((drawStxPoint.X) + tDstSize.Width) + 1f, ((drawStxPoint.Y) + tDstSize.Height) - 1f);
            // The cast throws InvalidCastException if the caller passed any brush other than a
            // SolidBrush.
            fuDrawTxtData(drawGraph, tTemp, drawFont, (SolidBrush)drawBrush, sData, enm_Align.Left, enm_Align.Middle);
            #endregion
        }

        /// <summary>
        /// Draws a straight line after moving both endpoints by the same sheet offset, so callers
        /// pass local coordinates.
        /// </summary>
        protected void fuDrawLine(Graphics drawGraph, Pen drawPen, PointF drawStxPoint, PointF drawEtxPoint)
        {
            PointF tStx = new PointF((drawStxPoint.X) + this.sngCurrentX, ((drawStxPoint.Y) + this.sngCurrentY));
            PointF tEtx = new PointF((drawEtxPoint.X) + this.sngCurrentX, ((drawEtxPoint.Y) + this.sngCurrentY));
            drawGraph.DrawLine(drawPen, tStx, tEtx);
        }

        /// <summary>
        /// Places a "V" mark on one of three rows by comparing sData with the localized
        /// control-target labels. The upper label uses a shift of 0, the optimal label 6 and the
        /// low label 12, so the rows are 6 units apart. Text that matches none of the labels gets
        /// no shift and lands on the upper row. A null sData throws on Equals.
        /// </summary>
        protected void fuDrawCheckBox(Graphics drawGraph, Font drawFont, Brush drawBrush, PointF drawPoint, string sData)
        {
            float tempX = drawPoint.X;
            float tempY = drawPoint.Y;
            // 이동 거리 측정
            if (sData.Equals(m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetUpper")))// 과다
            {
                tempY += 0f;
            }
            else if (sData.Equals(m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetOptimal")))// 정상
            {
                tempY += 6f;
            }
            else if (sData.Equals(m_Lang.GetMsgValue("INI_CONTROL_TARGET", "strControlTargetLow")))// 부족
            {
                tempY += 12f;
            }

            // The offset is applied after the row shift, so the shift values stay in local units.
            tempX += this.sngCurrentX;
            tempY += this.sngCurrentY;

            drawGraph.DrawString("V", drawFont, drawBrush, new PointF(tempX, tempY));
        }

        /// <summary>
        /// Draws up to nine graduation marks (i from 0 to 8) from drawPoint. Each pass writes a
        /// label at (X-1.7, Y+1.3), draws a 0.7-tall tick, then moves X right. Steps are 10.4 after
        /// marks 0 and 1, 10.75 after marks 2 and 3, and 9 after the rest. This gives relative
        /// positions 0, 10.4, 20.8, 31.55, 42.3, 51.3, 60.3, 69.3 and 78.3. Graduation kinds not
        /// listed in the switch get ticks with no labels.
        /// </summary>
        protected void Graph_Graduation_Mark_Adult_IOI(Graphics drawGraph, Font drawFont, Brush drawBrush, PointF drawPoint, int intInitialMarkValue, enm_Graduation enmGrad, int intMemberSex, int intMemberAge, bool tfPartSLMGraduation)
        {

            string sMarkValue = string.Empty;
            int i = 0;

            // drawPoint is a struct parameter, so adding the offset here changes only this call's
            // copy. Every later position is already in sheet coordinates.
            drawPoint.X = drawPoint.X + this.sngCurrentX;
            drawPoint.Y = drawPoint.Y + this.sngCurrentY;

            PointF tempMarkPoint = new PointF(0f, 0f);
            do
            {
                tempMarkPoint.X = drawPoint.X - 1.7f;
                tempMarkPoint.Y = drawPoint.Y + 1.3f;


                switch (enmGrad)
                {
                    case enm_Graduation.Body_Weight:
                    case enm_Graduation.Body_Fat_Mass:
                        // Ten per step. Example: a start of 40 gives 40, 50, ... 120.
                        int tempMarkValue = intInitialMarkValue + (i * 10);
                        sMarkValue = tempMarkValue.ToString();
                        drawGraph.DrawString(sMarkValue, drawFont, drawBrush, tempMarkPoint);
                        break;
                    case enm_Graduation.Body_Mass_Index:
                        // The BMI labels and ticks come from their own fixed X table, not from
                        // drawPoint.X. Only the offset Y is passed on.
                        Graph_Graduation_Mark_BMI_IOI(drawGraph, drawFont, drawBrush, drawPoint.Y, intMemberAge);
                        // Setting i to HUNDRED makes the loop test fail after this pass whenever
                        // HUNDRED is at least 8, so the BMI scale is drawn once.
                        i = HUNDRED;
                        break;
                    case enm_Graduation.Soft_Lean_Mass:
                    case enm_Graduation.To_Body_Water:
                        // A sex value of 1 uses 2.5 steps for the first five marks. Example: a
                        // start of 70 gives 70, 72.5, 75, 77.5 and 80.
                        if (intMemberSex == 1)
                        {
                            if (i > 4)
                            {
                                // intInitialMarkValue is a by-value parameter, so zeroing it only
                                // changes the labels of the remaining marks in this call. From
                                // here the label is just 5 times i.
                                intInitialMarkValue = 0;
                                sMarkValue = GetDivide((intInitialMarkValue + (i * 5)).ToString(), 0, 1);
                                drawGraph.DrawString(sMarkValue, drawFont, drawBrush, tempMarkPoint);
                            }
                            else
                            {
                                sMarkValue = GetDivide((intInitialMarkValue + (i * 2.5)).ToString(), 0, 1);
                                drawGraph.DrawString(sMarkValue, drawFont, drawBrush, tempMarkPoint);
                            }
                        }
                        else
                        {
                            // Any other sex value uses uniform steps of 5. Example: a start of 20
                            // gives 20, 25, ... 60.
                            sMarkValue = GetDivide((intInitialMarkValue + (i * 5)).ToString(), 0, 1);
                            drawGraph.DrawString(sMarkValue, drawFont, drawBrush, tempMarkPoint);
                        }
                        break;
                }
                // 그래프 눈금 그리기
                float tempHeight1 = 0.7f;
                // The tick is drawn for every pass whatever the graduation kind, including the
                // single BMI pass.
                Pen oPen2 = new Pen(drawBrush, 0.2f);
                drawGraph.DrawLine(oPen2, new PointF(drawPoint.X, drawPoint.Y), new PointF(drawPoint.X, drawPoint.Y + tempHeight1));
                //Adjust Xposition for Next Mark
                if (i < 2)
                {
                    drawPoint.X += 10.4f;
                }
                else if (i < 4)
                {
                    drawPoint.X += 10.75f;
                }
                else
                {
                    drawPoint.X += 9f;
                }
                i += 1;
            } while (i <= 8);
        }

        /// <summary>
        /// Builds nine BMI labels from the typeBMIMeasureInfo field. Labels 1 and 2 split Min..Low
        /// into thirds, labels 3, 4 and 5 are Low, Std and Top, labels 6 to 8 split Top..Max into
        /// quarters, and label 9 is Max. Example: Min 10 and Low 18.5 give 12.83 and 15.67 before
        /// formatting. Top 25 and Max 45 give 30, 35 and 40. The field must be filled before this
        /// is called.
        /// </summary>
        private void Graph_Graduation_Mark_BMI_IOI(Graphics drawGraph, Font drawFont, Brush drawBrush, float fDrawYPos, int intMemberAge)
        {
            string sBMIStd01 = GetDivide((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMin) + ((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMILow) - m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMin)) / 3f)).ToString(), 0, 2);
            // Division binds before multiplication, so this adds two thirds of Low minus Min to
            // Min.
            string sBMIStd02 = GetDivide((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMin) + ((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMILow) - m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMin)) / 3f) * 2f).ToString(), 0, 2);
            string sBMIStd03 = GetDivide(typeBMIMeasureInfo.sngStructureBMILow, 0, 2);
            string sBMIStd04 = GetDivide(typeBMIMeasureInfo.sngStructureBMIStd, 0, 2);
            string sBMIStd05 = GetDivide(typeBMIMeasureInfo.sngStructureBMITop, 0, 2);
            string sBMIStd06 = GetDivide((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMITop) + ((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMax) - m_COM.CSng(typeBMIMeasureInfo.sngStructureBMITop)) / 4f)).ToString(), 0, 2);
            // Same precedence pattern: quarter steps times 2 and, two lines below, times 3 give
            // the 50% and 75% points between Top and Max.
            string sBMIStd07 = GetDivide((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMITop) + ((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMax) - m_COM.CSng(typeBMIMeasureInfo.sngStructureBMITop)) / 4f * 2f)).ToString(), 0, 2);
            string sBMIStd08 = GetDivide((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMITop) + ((m_COM.CSng(typeBMIMeasureInfo.sngStructureBMIMax) - m_COM.CSng(typeBMIMeasureInfo.sngStructureBMITop)) / 4f * 3f)).ToString(), 0, 2);
            string sBMIStd09 = GetDivide(typeBMIMeasureInfo.sngStructureBMIMax, 0, 2);

            // Fixed X positions in drawing units for the nine BMI ticks and labels. The sheet
            // offset is not added to them.
            float[] fDrawBMIMarkXPoint = new float[] { 39.7f, 50.1f, 60.5f, 71.75f, 82.0f, 91.0f, 100f, 109f, 118f };
            #region BMI 기준치 Min/Low/Start
            float tempHeight1 = 0.7f;
            float tempHeight2 = 2.7f;
            Pen oPen2 = new Pen(drawBrush, 0.2f);
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[0], fDrawYPos), new PointF(fDrawBMIMarkXPoint[0], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[1], fDrawYPos), new PointF(fDrawBMIMarkXPoint[1], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[2], fDrawYPos), new PointF(fDrawBMIMarkXPoint[2], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[3], fDrawYPos), new PointF(fDrawBMIMarkXPoint[3], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[4], fDrawYPos), new PointF(fDrawBMIMarkXPoint[4], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[5], fDrawYPos), new PointF(fDrawBMIMarkXPoint[5], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[6], fDrawYPos), new PointF(fDrawBMIMarkXPoint[6], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[7], fDrawYPos), new PointF(fDrawBMIMarkXPoint[7], fDrawYPos + tempHeight1));
            drawGraph.DrawLine(oPen2, new PointF(fDrawBMIMarkXPoint[8], fDrawYPos), new PointF(fDrawBMIMarkXPoint[8], fDrawYPos + tempHeight1));
            //BMI 기준치 표시
            tempHeight1 = 1f;
            drawGraph.DrawString(sBMIStd01, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[0] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd02, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[1] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd03, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[2] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd04, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[3] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd05, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[4] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd06, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[5] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd07, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[6] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd08, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[7] - tempHeight2, fDrawYPos + tempHeight1));
            drawGraph.DrawString(sBMIStd09, drawFont, drawBrush, new PointF(fDrawBMIMarkXPoint[8] - tempHeight2, fDrawYPos + tempHeight1));
            #endregion
        }
        #endregion

        #region WHR/VFA measure info
        /// <summary>
        /// Returns a fixed VFA reference range as strings. nValue 1 gives 5, 50, 75, HUNDRED and
        /// 295 for Min, Low, Std, Top and Max; any other value gives 4, 40, 60, 80 and 236. All
        /// fields are first set to "0", because a struct local must be fully assigned before it is
        /// returned.
        /// </summary>
        protected Member_VFA_Info GetVFAMeasureInfo(int nValue)
        {
            Member_VFA_Info tempTypeMemberVFAInfo;
            tempTypeMemberVFAInfo.sngStructureVFAMin = "0";
            tempTypeMemberVFAInfo.sngStructureVFALow = "0";
            tempTypeMemberVFAInfo.sngStructureVFAStd = "0";
            tempTypeMemberVFAInfo.sngStructureVFATop = "0";
            tempTypeMemberVFAInfo.sngStructureVFAMax = "0";
            try
            {
                if (nValue == 1)
                {
                    tempTypeMemberVFAInfo.sngStructureVFAMin = 5.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFALow = 50.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFAStd = 75.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFATop = HUNDRED.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFAMax = 295.ToString();
                }
                else
                {
                    tempTypeMemberVFAInfo.sngStructureVFAMin = 4.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFALow = 40.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFAStd = 60.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFATop = 80.ToString();
                    tempTypeMemberVFAInfo.sngStructureVFAMax = 236.ToString();
                }
            }
            catch
            {
                tempTypeMemberVFAInfo.sngStructureVFAMin = "0";
                tempTypeMemberVFAInfo.sngStructureVFALow = "0";
                tempTypeMemberVFAInfo.sngStructureVFAStd = "0";
                tempTypeMemberVFAInfo.sngStructureVFATop = "0";
                tempTypeMemberVFAInfo.sngStructureVFAMax = "0";
            }
            return tempTypeMemberVFAInfo;
        }

        /// <summary>
        /// Returns a fixed WHR reference range formatted through GetDivide. nValue 1 gives 0, 0.75,
        /// 0.825, 0.9 and 1.5; any other value gives 0, 0.7, 0.775, 0.85 and 1.3. In both sets Std
        /// is the midpoint of Low and Top, for example (0.75 + 0.9) / 2 = 0.825. It is the only
        /// value passed 3 instead of 2 as the last argument.
        /// </summary>
        protected Member_WHR_Info GetWHRMeasureInfo(int nValue)
        {
            Member_WHR_Info tempTypeMemberWHRInfo;
            tempTypeMemberWHRInfo.sngStructureWHRMin = "0";
            tempTypeMemberWHRInfo.sngStructureWHRLow = "0";
            tempTypeMemberWHRInfo.sngStructureWHRStd = "0";
            tempTypeMemberWHRInfo.sngStructureWHRTop = "0";
            tempTypeMemberWHRInfo.sngStructureWHRMax = "0";
            try
            {
                if (nValue == 1)
                {
                    tempTypeMemberWHRInfo.sngStructureWHRMin = GetDivide(0f.ToString(), 0, 2);
                    tempTypeMemberWHRInfo.sngStructureWHRLow = GetDivide(0.75f.ToString(), 0, 2);
                    tempTypeMemberWHRInfo.sngStructureWHRStd = GetDivide(0.825f.ToString(), 0, 3);
                    tempTypeMemberWHRInfo.sngStructureWHRTop = GetDivide(0.9f.ToString(), 0, 2);
                    tempTypeMemberWHRInfo.sngStructureWHRMax = GetDivide(1.5f.ToString(), 0, 2);
                }
                else
                {
                    tempTypeMemberWHRInfo.sngStructureWHRMin = GetDivide(0f.ToString(), 0, 2);
                    tempTypeMemberWHRInfo.sngStructureWHRLow = GetDivide(0.7f.ToString(), 0, 2);
                    tempTypeMemberWHRInfo.sngStructureWHRStd = GetDivide(0.775f.ToString(), 0, 3);
                    tempTypeMemberWHRInfo.sngStructureWHRTop = GetDivide(0.85f.ToString(), 0, 2);
                    tempTypeMemberWHRInfo.sngStructureWHRMax = GetDivide(1.3f.ToString(), 0, 2);
                }
            }
            catch
            {
                tempTypeMemberWHRInfo.sngStructureWHRMin = "0";
                tempTypeMemberWHRInfo.sngStructureWHRLow = "0";
                tempTypeMemberWHRInfo.sngStructureWHRStd = "0";
                tempTypeMemberWHRInfo.sngStructureWHRTop = "0";
                tempTypeMemberWHRInfo.sngStructureWHRMax = "0";
            }
            return tempTypeMemberWHRInfo;
        }
        #endregion

        #region 그래프 위치
        /// <summary>
        /// The base returns a default instance. Subclasses override this and the two methods below
        /// to supply real graph geometry, which the percent methods need as their start point and
        /// total width.
        /// </summary>
        protected virtual GRAPH_WIDTH_Info GetGRAPH_WIDTH_Info()
        {
            return new GRAPH_WIDTH_Info();
        }

        protected virtual GRAPH_WHR_VFA_WIDTH_Info GetGRAPH_WHR_VFA_WIDTH_Info()
        {
            return new GRAPH_WHR_VFA_WIDTH_Info();
        }

        protected virtual GRAPH_CONTROL_TARGET_Info GetGRAPH_CONTROL_TARGET_Info()
        {
            return new GRAPH_CONTROL_TARGET_Info();
        }

        /// <summary>
        /// This and the next three methods are base stubs that return an empty string for any
        /// input, including null. Derived classes override them with real parsing.
        /// </summary>
        protected virtual string GetProtocol_Command(string sValue)
        {
            return string.Empty;
        }

        protected virtual string Getmachine_Model_Name(string sValue)
        {
            return string.Empty;
        }

        protected virtual string GetMeasureDate(string sValue)
        {
            return string.Empty;
        }

        protected virtual string GetMeasureTime(string sValue)
        {
            return string.Empty;
        }

        /// <summary>
        /// Only trims surrounding whitespace. A null sValue throws, because there is no catch here.
        /// </summary>
        protected virtual string GetMemberID(string sValue)
        {
            string tempsValue = string.Empty;
            tempsValue = sValue.Trim();
            return tempsValue;
        }

        /// <summary>
        /// "1" after m_COM.CInt conversion maps to the localized male label, and every other number
        /// maps to the female label. If the conversion throws, the result is an empty string.
        /// </summary>
        protected virtual string GetSex(string sValue)
        {
            string tempsValue = string.Empty;
            try
            {
                if (m_COM.CInt(sValue) == 1)
                {
                    tempsValue = m_Lang.GetMsgValue("RESULT_PAPER_COMMENT", "strGenderMan1");
                }
                else
                {
                    tempsValue = m_Lang.GetMsgValue("RESULT_PAPER_COMMENT", "strGenderWoman1");
                }
            }
            catch
            {
                tempsValue = string.Empty;
            }
            return tempsValue;
        }

        protected virtual string GetMode(string sValue)
        {
            string tempsValue = string.Empty;
            //1이면 입력모드 2면 일반모드
            try
            {
                // Reads only the second character. A string shorter than two characters makes
                // Substring throw, and the catch turns that into "0".
                tempsValue = sValue.Substring(1, 1);
                if (m_COM.CInt(tempsValue) == 1)
                {
                    tempsValue = "1";
                }
                else
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "0";
            }
            return tempsValue;
        }

        /// <summary>
        /// Body fat percent = sMbf / sWeightStd * 100, passed through Set_Decimal_Point_Cut_Off
        /// with 1. Example: 15 and 60 give 25. Nothing is caught here. A weight that converts to 0
        /// makes the float division give Infinity or NaN rather than throw.
        /// </summary>
        protected virtual string GetGraphMBF(string sMbf, string sWeightStd)
        {
            float tempsMbfPer = 0;
            // 체지방률
            tempsMbfPer = (m_COM.CSng(sMbf) / m_COM.CSng(sWeightStd)) * 100;

            tempsMbfPer = Set_Decimal_Point_Cut_Off(tempsMbfPer, 1);

            return tempsMbfPer.ToString();
        }

        /// <summary>
        /// Two steps: Get_Graph_Width places the value against the weight Max/Top/Std/Low/Min range
        /// and the graph geometry, then Graph_Width_Rate_For_Interface turns that into a rate over
        /// the graph's start point and total width. A value that converts to 0 returns "0" instead.
        /// That check runs after both calls, so an exception in them still gives "".
        /// </summary>
        protected virtual string GetGraphWeightPercent(string sValue, Member_Weight_Info typeTempWeightMeasureInfo, GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // 체중
                tempResult = Get_Graph_Width(typeTempWeightMeasureInfo.sngStructureWeightMax, typeTempWeightMeasureInfo.sngStructureWeightTop, typeTempWeightMeasureInfo.sngStructureWeightStd, typeTempWeightMeasureInfo.sngStructureWeightLow, typeTempWeightMeasureInfo.sngStructureWeightMin, sValue, typeGRAPH_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WIDTH_Info.sngGRAPH_START_POINT, typeGRAPH_WIDTH_Info.sngGRAPH_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Same two-step mapping and zero/exception rules as the weight version, using the BMI
        /// reference range.
        /// </summary>
        protected virtual string GetGraphBMIPercent(string sValue, Member_BMI_Info typeTempBMIMeasureInfo, GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // BMI
                tempResult = Get_Graph_Width(typeTempBMIMeasureInfo.sngStructureBMIMax, typeTempBMIMeasureInfo.sngStructureBMITop, typeTempBMIMeasureInfo.sngStructureBMIStd, typeTempBMIMeasureInfo.sngStructureBMILow, typeTempBMIMeasureInfo.sngStructureBMIMin, sValue, typeGRAPH_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WIDTH_Info.sngGRAPH_START_POINT, typeGRAPH_WIDTH_Info.sngGRAPH_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Same mapping for body fat percent, using the PBFRATE range fields.
        /// </summary>
        protected virtual string GetGraphPBFPercent(string sValue, Member_PBFRATE_Info typeTempPBFRATEMeasureInfo, GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // PBF
                tempResult = Get_Graph_Width(typeTempPBFRATEMeasureInfo.sngStructurePBFRATEMax, typeTempPBFRATEMeasureInfo.sngStructurePBFRATETop, typeTempPBFRATEMeasureInfo.sngStructurePBFRATEStd, typeTempPBFRATEMeasureInfo.sngStructurePBFRATELow, typeTempPBFRATEMeasureInfo.sngStructurePBFRATEMin, sValue, typeGRAPH_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WIDTH_Info.sngGRAPH_START_POINT, typeGRAPH_WIDTH_Info.sngGRAPH_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Same mapping for body fat mass, using the MBF range and the general graph geometry.
        /// </summary>
        protected virtual string GetGraphMBFPercent(string sValue, Member_MBF_Info typeTempMBFeasureInfo, GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // 체지방량
                tempResult = Get_Graph_Width(typeTempMBFeasureInfo.sngStructureMBFMax, typeTempMBFeasureInfo.sngStructureMBFTop, typeTempMBFeasureInfo.sngStructureMBFStd, typeTempMBFeasureInfo.sngStructureMBFLow, typeTempMBFeasureInfo.sngStructureMBFMin, sValue, typeGRAPH_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WIDTH_Info.sngGRAPH_START_POINT, typeGRAPH_WIDTH_Info.sngGRAPH_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Same mapping for the SLM range with the general graph geometry.
        /// </summary>
        protected virtual string GetGraphSLMPercent(string sValue, Member_SLM_Info typeTempSLMMeasureInfo, GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // 제지방량
                tempResult = Get_Graph_Width(typeTempSLMMeasureInfo.sngStructureSLMMax, typeTempSLMMeasureInfo.sngStructureSLMTop, typeTempSLMMeasureInfo.sngStructureSLMStd, typeTempSLMMeasureInfo.sngStructureSLMLow, typeTempSLMMeasureInfo.sngStructureSLMMin, sValue, typeGRAPH_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WIDTH_Info.sngGRAPH_START_POINT, typeGRAPH_WIDTH_Info.sngGRAPH_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Uses Get_Xposition_Measure_Control_Target and the control-target geometry instead of the
        /// general graph width, so the result belongs to the control-target bar. It keeps the same
        /// 0 → "0" and exception → "" rules.
        /// </summary>
        protected virtual string GetBodyFatControlPercent(string sValue, Member_MBF_Info typeTempMember_MBF_Info, GRAPH_CONTROL_TARGET_Info typeGRAPH_CONTROL_TARGET_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // 체지방 제지방 체중 조절
                tempResult = Get_Xposition_Measure_Control_Target(typeTempMember_MBF_Info.sngStructureMBFMax, typeTempMember_MBF_Info.sngStructureMBFTop, typeTempMember_MBF_Info.sngStructureMBFStd, typeTempMember_MBF_Info.sngStructureMBFLow, typeTempMember_MBF_Info.sngStructureMBFMin, sValue, typeGRAPH_CONTROL_TARGET_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_START_POINT, typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Control-target mapping as above, fed with the SLM reference range.
        /// </summary>
        protected virtual string GetSLMControlPercent(string sValue, Member_SLM_Info typeTempMember_SLM_Info, GRAPH_CONTROL_TARGET_Info typeGRAPH_CONTROL_TARGET_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // 체지방 제지방 체중 조절
                tempResult = Get_Xposition_Measure_Control_Target(typeTempMember_SLM_Info.sngStructureSLMMax, typeTempMember_SLM_Info.sngStructureSLMTop, typeTempMember_SLM_Info.sngStructureSLMStd, typeTempMember_SLM_Info.sngStructureSLMLow, typeTempMember_SLM_Info.sngStructureSLMMin, sValue, typeGRAPH_CONTROL_TARGET_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_START_POINT, typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Control-target mapping as above, fed with the weight reference range.
        /// </summary>
        protected virtual string GetWeightControlPercent(string sValue, Member_Weight_Info typeTempMember_Weight_Info, GRAPH_CONTROL_TARGET_Info typeGRAPH_CONTROL_TARGET_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // 체지방 제지방 체중 조절
                tempResult = Get_Xposition_Measure_Control_Target(typeTempMember_Weight_Info.sngStructureWeightMax, typeTempMember_Weight_Info.sngStructureWeightTop, typeTempMember_Weight_Info.sngStructureWeightStd, typeTempMember_Weight_Info.sngStructureWeightLow, typeTempMember_Weight_Info.sngStructureWeightMin, sValue, typeGRAPH_CONTROL_TARGET_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_START_POINT, typeGRAPH_CONTROL_TARGET_Info.sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Base stub returning an empty string for any input.
        /// </summary>
        protected virtual string GetAbdominalLevelPercent(string sValue)
        {
            return string.Empty;
        }

        /// <summary>
        /// Maps VFA onto the WHR/VFA graph through Get_WHR_VFA_Geaph_Width and that graph's start
        /// point and width. A zero value gives "0", and a failure gives "".
        /// </summary>
        protected virtual string GetAbdominalVFAPercent(string sValue, Member_VFA_Info typeTempVFAMeasureInfo, GRAPH_WHR_VFA_WIDTH_Info typeGRAPH_WHR_VFA_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // VFA
                tempResult = Get_WHR_VFA_Geaph_Width(typeTempVFAMeasureInfo.sngStructureVFAMax, typeTempVFAMeasureInfo.sngStructureVFATop, typeTempVFAMeasureInfo.sngStructureVFAStd, typeTempVFAMeasureInfo.sngStructureVFALow, typeTempVFAMeasureInfo.sngStructureVFAMin, sValue, typeGRAPH_WHR_VFA_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_START_POINT, typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOTAL_WIDTH, tempResult));
                if (m_COM.CSng(sValue) == 0)
                {
                    tempsValue = "0";
                }
            }
            catch
            {
                tempsValue = "";
            }
            return tempsValue;
        }

        /// <summary>
        /// Appends "cm " and a sex-specific localized waist text to the value. Example: "85" with
        /// sex "1" gives "85cm " followed by the male text. A non-numeric sSex makes int.Parse
        /// throw, and the raw value is returned instead. The zero check sits outside the try, so a
        /// value that converts to 0 always ends as an empty string.
        /// </summary>
        protected string GetInterWaistMeasurement(string sValue, string sSex)
        {
            string tempsValue = string.Empty;
            try
            {
                if (int.Parse(sSex) == 1)		// 남
                {
                    tempsValue = sValue + "cm " + m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strMaleWaistString");
                }
                else
                {
                    tempsValue = sValue + "cm " + m_Lang.GetMsgValue("INI_XBIA900_BODY_TYPE_COMMENT", "strFemaleWaistString");
                }
            }
            catch
            {
                tempsValue = sValue;
            }
            if (m_COM.CSng(sValue) == 0)
            {
                tempsValue = string.Empty;
            }
            return tempsValue;
        }

        /// <summary>
        /// Base stub returning an empty string for any input.
        /// </summary>
        protected virtual string GetInterWhrOrVsr(string sValue)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the value followed by a bracketed reference range, as "value [Low - Top]". For
        /// WHR the bounds come from the typeWHRMeasureInfo field, which must be filled first, for
        /// example from GetWHRMeasureInfo. VSR uses the fixed range 0.323 to 0.399. Any other type
        /// returns an empty string, and a null type throws inside the try and returns the raw
        /// value.
        /// </summary>
        protected string GetInterWhrVsrRate(string sWhrVsrType, string sWHRorVSRValue)
        {
            string tempsValue = string.Empty;
            try
            {
                if (sWhrVsrType.Equals(cstrWHR))		// WHR
                {
                    tempsValue = sWHRorVSRValue + " ["
                        + typeWHRMeasureInfo.sngStructureWHRLow.ToString()
                        + " - "
                        + typeWHRMeasureInfo.sngStructureWHRTop.ToString()
                        + "]";
                }
                else if (sWhrVsrType.Equals(cstrVSR))	// VSR
                {
                    tempsValue = sWHRorVSRValue + " ["
                        + m_COM.CStr(0.323f)
                        + " - "
                        + m_COM.CStr(0.399f)
                        + "]";
                }
            }
            catch
            {
                tempsValue = sWHRorVSRValue;
            }
            return tempsValue;
        }

        /// <summary>
        /// The parameter typeWHRMeasureInfo hides the field of the same name, so this uses only the
        /// range passed in. Unlike the other percent methods, a zero value is not forced to "0" and
        /// returns whatever the mapping computes.
        /// </summary>
        protected string GetWHRorVSRPercent(string sValue, Member_WHR_Info typeWHRMeasureInfo, GRAPH_WHR_VFA_WIDTH_Info typeGRAPH_WHR_VFA_WIDTH_Info)
        {
            string tempsValue = string.Empty;
            float tempResult = 0;
            try
            {
                // WHR
                tempResult = Get_WHR_VFA_Geaph_Width(typeWHRMeasureInfo.sngStructureWHRMax, typeWHRMeasureInfo.sngStructureWHRTop, typeWHRMeasureInfo.sngStructureWHRStd, typeWHRMeasureInfo.sngStructureWHRLow, typeWHRMeasureInfo.sngStructureWHRMin, sValue, typeGRAPH_WHR_VFA_WIDTH_Info);
                tempsValue = m_COM.CStr(Graph_Width_Rate_For_Interface(typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_START_POINT, typeGRAPH_WHR_VFA_WIDTH_Info.sngGRAPH_WHR_VFA_TOTAL_WIDTH, tempResult));
            }
            catch
            {
                tempsValue = "";
            }

            return tempsValue;
        }

        /// <summary>
        /// Base stub returning an empty string for any input.
        /// </summary>
        protected virtual string GetBodyTypeComment(string sValue, string sEdemaJudge)
        {
            return string.Empty;
        }

        /// <summary>
        /// Classifies a measurement against a range. It returns 0 when below Low, 2 when above Top,
        /// and 1 when inside, with both bounds inclusive. Example: Low 18.5, Top 25 gives 0 for 17,
        /// 1 for 25 and 2 for 25.1. Low is tested first, so with inverted bounds a value below Low
        /// still gives 0.
        /// </summary>
        protected int Get_Compare_Measure_Data_Judge(string sTempLowValue, string sTempTopValue, string sTempMeasureValue)
        {
            int iReturn;

            float tempLow, tempTop, tempMeasure;
            tempLow = m_COM.CSng(sTempLowValue);
            tempTop = m_COM.CSng(sTempTopValue);
            tempMeasure = m_COM.CSng(sTempMeasureValue);

            if (tempLow > tempMeasure)
            {
                iReturn = 0;
            }
            else if (tempTop < tempMeasure)
            {
                iReturn = 2;
            }
            else
            {
                iReturn = 1;
            }

            return iReturn;
        }

        /// <summary>
        /// Base stub returning an empty string for every section type and value.
        /// </summary>
        protected virtual string Get_Compare_Measure_Data_Judge_Sub(string sSecType, int intTempValue)
        {
            return string.Empty;
        }
        #endregion
    }
}

/*
 * Holds a clipping rectangle and trims an integer line segment to it, leaving the trimmed
 * endpoints in the public m_dCalc fields. CalcClipPoint asks SELTALIAMath.CheckRectangleArea for
 * an area code for each endpoint and treats zero as inside. It then moves an outside endpoint
 * along the segment onto the edge its code names, and repeats, in the manner of Cohen-Sutherland
 * clipping. The corners may be given in either order, because each edge is taken as the Min or Max
 * of the two stored coordinates. Callers set the rectangle through the constructor, the X0..Y1
 * properties or CopyFrom, call CalcClipPoint, then read CalcX0..CalcY1.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace nsGarroTro
{
    public class SELTALIADrawRectangleClip
    {
        /// <summary>
        /// The corner pair need not be ordered, because CalcClipPoint takes the Min and Max on each
        /// axis.
        /// </summary>
        public int m_iClipX0;				// クリッピング矩形座標
        public int m_iClipY0;
        public int m_iClipX1;
        public int m_iClipY1;

        // 矩形内外判定や削除された座標を求めるときに使用する見え見え対策の点座標
        public double m_dCalcX0;
        /// <summary>
        /// These result fields are overwritten by every CalcClipPoint call and hold zero until the
        /// first one.
        /// </summary>
        public double m_dCalcY0;
        public double m_dCalcX1;
        public double m_dCalcY1;

        #region エラー関連
        ///<summary>エラーメッセージ・イベントデリゲート
        public delegate void ErrorEventHandler(string szErrorMessage);

        ///<summary>エラーメッセージ・イベントハンドラ
        public event ErrorEventHandler ErrorEvent = null;

        ///<summary>エラー送信変数
        private string m_szErrorMessage = "";

        ///<summary>エラー取得
        public string ErrorMessage
        {
            get
            {
                return m_szErrorMessage;
            }
        }

        ///<summary>エラー文字を消す
        public void ClearError()
        {
            SetError("");
        }

        ///<summary>エラーメッセージ・イベントで送信
        ///<paramref name="szMessage">送信する文字
        private void SetError(string szMessage)
        {
            //文字長さ０長の場合はイベントを送信しない。
            m_szErrorMessage = szMessage;
            // Empty text only resets the stored message; ErrorEvent is raised only for non-empty
            // text.
            if (szMessage.Length > 0)
            {
                OnErrorEvent(szMessage);
            }
        }

        ///<summary>エラーメッセージ・イベント
        ///<paramref name="szErrorMessage">送信する文字
        private void OnErrorEvent(string szErrorMessage)
        {
            if (ErrorEvent != null)
            {
                ErrorEvent(szErrorMessage);
            }
        }
        #endregion

        ///<summary>コンストラクタ
        public SELTALIADrawRectangleClip()
        {
        }
        ///<summary>初期化（クリッピング矩形座標を設定）
        ///<param name="iClipX0">クリッピング矩形座標Ｘ始点</param>
        ///<param name="iClipY0">クリッピング矩形座標Ｙ始点</param>
        ///<param name="iClipX1">クリッピング矩形座標Ｘ終点</param>
        ///<param name="iClipY1">クリッピング矩形座標Ｙ終点</param>
        public SELTALIADrawRectangleClip(int iClipX0, int iClipY0, int iClipX1, int iClipY1)
        {
            // No ordering or size check is made, so any corner pair is accepted as given.
            m_iClipX0 = iClipX0;
            m_iClipY0 = iClipY0;
            m_iClipX1 = iClipX1;
            m_iClipY1 = iClipY1;
        }

        ///<summary>X始点の座標変更
        public int X0 { get { return m_iClipX0; } set { m_iClipX0 = value; } }
        ///<summary>Y始点の座標変更
        public int Y0 { get { return m_iClipY0; } set { m_iClipY0 = value; } }
        ///<summary>X終点の座標変更
        public int X1 { get { return m_iClipX1; } set { m_iClipX1 = value; } }
        ///<summary>Y終点の座標変更
        public int Y1 { get { return m_iClipY1; } set { m_iClipY1 = value; } }

        ///<summary>X始点の座標変更
        public double CalcX0 { get { return m_dCalcX0; } set { m_dCalcX0 = value; } }
        ///<summary>Y始点の座標変更
        public double CalcY0 { get { return m_dCalcY0; } set { m_dCalcY0 = value; } }
        ///<summary>X終点の座標変更
        public double CalcX1 { get { return m_dCalcX1; } set { m_dCalcX1 = value; } }
        ///<summary>Y終点の座標変更
        public double CalcY1 { get { return m_dCalcY1; } set { m_dCalcY1 = value; } }

        //  ＜他の矩形型データをコピーする＞
        //  cData : 他の矩形型データ
        //
        ///<summary>指定した矩形型クラスを自身へコピー
        ///<param name="cData">他の矩形型クラス</param>
        public void CopyFrom(SELTALIADrawRectangleClip cData)
        {
            // Only the four clip corners are copied; the m_dCalc results and the ErrorEvent
            // subscribers of this instance stay as they were.
            m_iClipX0 = cData.m_iClipX0;
            m_iClipY0 = cData.m_iClipY0;
            m_iClipX1 = cData.m_iClipX1;
            m_iClipY1 = cData.m_iClipY1;
        }


        //  ＜クリッピング矩形座標を使用して点の座標を計算する＞
        //
        //  引数：  Ｘ始点、Ｙ始点、Ｘ終点、Ｙ終点
        //  戻り値："" = 処理終了
        //          それ以外 = エラー
        //
        ///<summary>クリッピング矩形座標を使用して点の座標を計算する
        ///<param name="iX0">Ｘ始点</param>
        ///<param name="iY0">Ｙ始点</param>
        ///<param name="iX1">Ｘ終点</param>
        ///<param name="iY1">Ｙ終点</param>
        ///<returns>文字が入っていたらエラー、""は正常</returns>
        public string CalcClipPoint(int iX0, int iY0, int iX1, int iY1)
        {
            string szResult = "";

            try
            {
                // A zero code is treated as inside the rectangle; the bits tested below tell which
                // side an outside point lies on.
                int iCheckArea1 = nsSELTALIAMath.SELTALIAMath.CheckRectangleArea(iX0 , iY0 , m_iClipX0 , m_iClipY0 , m_iClipX1 , m_iClipY1 );
                int iCheckArea2 = nsSELTALIAMath.SELTALIAMath.CheckRectangleArea(iX1 , iY1 , m_iClipX0 , m_iClipY0 , m_iClipX1 , m_iClipY1 );

                // 矩形の外に出る部分が無ければ、線分の端点そのまま
                m_dCalcX0 = iX0;
                // Preset to the unclipped endpoints, so a segment that lies fully inside, or one
                // the loop rejects, comes back unchanged.
                m_dCalcY0 = iY0;
                m_dCalcX1 = iX1;
                m_dCalcY1 = iY1;
                if ((iCheckArea1 != 0) || (iCheckArea2 != 0))
                {
                    double dX0 = iX0, dY0 = iY0, dX1 = iX1, dY1 = iY1;
                    double dX, dY;
                    int iArea;

                    // 外側の端点を、線分に沿って矩形の辺まで移動する（両端点が同じ側の外なら矩形の中を通らない）
                    while (((iCheckArea1 != 0) || (iCheckArea2 != 0)) && ((iCheckArea1 & iCheckArea2) == 0))
                    {
                        // The first endpoint is moved while it is outside, then the second. The
                        // loop ends when both codes are zero, or when the two codes share a bit,
                        // meaning both points lie beyond the same edge and the segment cannot
                        // cross the rectangle.
                        iArea = (iCheckArea1 != 0) ? iCheckArea1 : iCheckArea2;
                        // Above is paired with the smaller Y edge and below with the larger one,
                        // which matches a Y axis that grows downward.
                        if ((iArea & nsSELTALIAMath.SELTALIAMath.AREA_ABOVE) != 0)
                        {
                            dY = Math.Min(m_iClipY0, m_iClipY1);
                            // X on the top edge comes from the line equation. Example: the segment
                            // (2,-4) to (6,4) against Y from 0 to 10 gives dX = 2 + 4*(0+4)/8 = 4,
                            // so the point moves to (4,0).
                            dX = dX0 + (dX1 - dX0) * (dY - dY0) / (dY1 - dY0);
                        }
                        else if ((iArea & nsSELTALIAMath.SELTALIAMath.AREA_BELOW) != 0)
                        {
                            dY = Math.Max(m_iClipY0, m_iClipY1);
                            dX = dX0 + (dX1 - dX0) * (dY - dY0) / (dY1 - dY0);
                        }
                        else if ((iArea & nsSELTALIAMath.SELTALIAMath.AREA_LEFT) != 0)
                        {
                            dX = Math.Min(m_iClipX0, m_iClipX1);
                            // The left and right edges use the same interpolation with the axes
                            // swapped, solving for Y at the fixed edge X.
                            dY = dY0 + (dY1 - dY0) * (dX - dX0) / (dX1 - dX0);
                        }
                        else
                        {
                            dX = Math.Max(m_iClipX0, m_iClipX1);
                            dY = dY0 + (dY1 - dY0) * (dX - dX0) / (dX1 - dX0);
                        }

                        // The moved point is classified again with the double overload, because an
                        // intersection can still lie outside another edge near a corner and then
                        // needs a second pass.
                        if (iCheckArea1 != 0)
                        {
                            dX0 = dX;
                            dY0 = dY;
                            iCheckArea1 = nsSELTALIAMath.SELTALIAMath.CheckRectangleArea(dX0, dY0, m_iClipX0, m_iClipY0, m_iClipX1, m_iClipY1);
                        }
                        else
                        {
                            dX1 = dX;
                            dY1 = dY;
                            iCheckArea2 = nsSELTALIAMath.SELTALIAMath.CheckRectangleArea(dX1, dY1, m_iClipX0, m_iClipY0, m_iClipX1, m_iClipY1);
                        }
                    }
                    // Results are written only when both ends finished inside. If the loop stopped
                    // on a shared bit, the preset unclipped endpoints remain and the return value
                    // is still empty.
                    if ((iCheckArea1 == 0) && (iCheckArea2 == 0))
                    {
                        m_dCalcX0 = dX0;
                        m_dCalcY0 = dY0;
                        m_dCalcX1 = dX1;
                        m_dCalcY1 = dY1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are returned as text with the method name in front; this method does not
                // store them in ErrorMessage or raise ErrorEvent.
                szResult = "CalcClipPoint:" + ex.Message;
            }

            return (szResult);
        }
    }
}

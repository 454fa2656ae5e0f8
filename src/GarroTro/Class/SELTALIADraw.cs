/*
 * Draws single straight lines onto a caller-supplied GDI+ Graphics, either solid or in a
 * dash-dot-dot pattern, using a temporary Pen built from the given color and width. The instance
 * methods report failure through a bool result, the ErrorMessage property and the ErrorEvent
 * callback. The static S variants report failure only as a returned string and touch no instance
 * state. All four methods build their Pen before the try block and dispose it after the catch, so
 * each call owns exactly one Pen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace nsGarroTro
{
    public class SELTALIADraw
    {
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
            // Passing an empty string resets the stored message without raising ErrorEvent,
            // because SetError skips the event for zero-length text.
            SetError(""); 
        }

        ///<summary>エラーメッセージ・イベントで送信
        ///<paramref name="szMessage">送信する文字
        private void SetError(string szMessage)
        {
            //文字長さ０長の場合はイベントを送信しない。
            m_szErrorMessage = szMessage;
            // Only non-empty text is forwarded, so clearing never reaches subscribers; a null
            // argument would throw here when Length is read.
            if (szMessage.Length > 0)
            {
                OnErrorEvent(szMessage);
            }
        }

        ///<summary>エラーメッセージ・イベント
        ///<paramref name="szErrorMessage">送信する文字
        private void OnErrorEvent(string szErrorMessage)
        {
            // The null check avoids invoking an event that has no handlers, which would throw
            // NullReferenceException.
            if (ErrorEvent != null)
            {
                ErrorEvent(szErrorMessage);
            }
        }
        #endregion

        ///<summary>コンストラクタ
        public SELTALIADraw()
        {
        }



        ///<summary>直線描画。
        ///<param name="fStartX">開始点X</param>
        ///<param name="fStartY">開始点Y</param>
        ///<param name="fEndX">終了点X</param>
        ///<param name="fEndY">終了点Y</param>
        ///<paramref name="clLineColor">線の色</param>
        ///<param name="fWidth">線の太さ</param>
        ///<paramref name="gGraphics">グラフィックオブジェクト変数</param>
        ///<returns>true描画成功 false描画失敗</returns>
        public bool DrawLine(Single fStartX
                            , Single fStartY
                            , Single fEndX
                            , Single fEndY
                            , Color clLineColor
                            , Single fWidth
                            , Graphics gGraphics
                           )
        {
            bool blResult = false;
            Pen penLine = new Pen(clLineColor, fWidth);


            // Clearing first means a successful call leaves ErrorMessage empty, so the property
            // describes only the most recent drawing call on this instance.
            ClearError();


            try
            {
                // A null gGraphics throws NullReferenceException here; it is caught below and
                // reported with the method name in front, as "DrawLine:" followed by the exception
                // text.
                gGraphics.DrawLine(penLine, fStartX, fStartY, fEndX, fEndY);
                blResult = true;
            }
            catch (Exception ex)
            {
                blResult = false;
                // SetError stores the text and raises ErrorEvent before the method returns false.
                SetError("DrawLine:" + ex.Message);
            } 


            // The Pen holds a GDI+ resource, so it is released on both the success path and the
            // caught-failure path before the result is returned.
            penLine.Dispose();
            return (blResult);
        }

        //  ＜点線化して線を描く＞
        //  fStartX : 描画する線の始点Ｘ
        //  fStartY : 描画する線の始点Ｙ
        //  fEndX   : 描画する線の終点Ｘ
        //  fEndY   : 描画する線の終点Ｙ
        //  clLineColor : 線の色
        //  fWidth  : 描画する線の太さ
        //  gGraphics : 描画する元のクラスの gGraphics
        //  戻り値     :　true  = 成功
        //                false = 失敗、m_szErrorMessageに理由
        // 
        ///<summary>点線化して線を描く
        ///<param name="fStartX">描画する線の始点Ｘ</param>
        ///<param name="fStartY">描画する線の始点Ｙ</param>
        ///<param name="fEndX">描画する線の終点Ｘ</param>
        ///<param name="fEndY">描画する線の終点Ｙ</param>
        ///<paramref name="clLineColor">線の色/paramref>
        ///<param name="fWidth">描画する線の太さ</param>
        ///<paramref name="gGraphics">描画する元のクラスの gGraphics</param>
        ///　true  = 成功、false = 失敗、m_szErrorMessageに理由
        public bool DrawLineDash(Single fStartX
                                , Single fStartY
                                , Single fEndX
                                , Single fEndY
                                , Color clLineColor
                                , Single fWidth
                                , Graphics gGraphics)
        {
            bool blResult = false;
            Pen penLine = new Pen(clLineColor, fWidth);


            // DashDotDot repeats a dash followed by two dots; GDI+ scales the dash and gap lengths
            // with the pen width, so a wider line gets a longer pattern.
            penLine.DashStyle = DashStyle.DashDotDot;

            ClearError();
            try
            {
                gGraphics.DrawLine(penLine, fStartX, fStartY, fEndX, fEndY);
                blResult = true;
            }
            catch (Exception ex)
            {
                blResult = false;

                // The "DrawLineDash:" prefix lets a subscriber tell this failure apart from one in
                // DrawLine.
                SetError("DrawLineDash:" + ex.Message);
            }

            penLine.Dispose();
            return (blResult);
        }


        //
        //  ＜直線を描画＞
        //  fStartX : 描画する線の始点Ｘ
        //  fStartY : 描画する線の始点Ｙ
        //  fEndX   : 描画する線の終点Ｘ
        //  fEndY   : 描画する線の終点Ｙ
        //  clLineColor : 線の色
        //  fWidth  : 描画する線の太さ
        //  戻り値 : "" = 成功、それ以外は失敗、文字列が返る
        //
        ///<summary>直線を描画
        ///<param name="fStartX">描画する線の始点Ｘ</param>
        ///<param name="fStartY">描画する線の始点Ｙ</param>
        ///<param name="fEndX">描画する線の終点Ｘ</param>
        ///<param name="fEndY">描画する線の終点Ｙ</param>
        ///<paramref name="clLineColor">線の色</param>
        ///<param name="fWidth">描画する線の太さ</param>
        ///<returns>"" = 成功、それ以外は失敗、文字列が返る</returns>
        public static string DrawLineS(Single fStartX
                                        , Single fStartY
                                        , Single fEndX
                                        , Single fEndY
                                        , Color clLineColor
                                        , Single fWidth
                                        , Graphics gGraphics
                                       )
        {
            // Nothing is stored or raised here: an empty string means success, and any other text
            // is the failure reason.
            string szError = "";
            Pen penLine = new Pen(clLineColor, fWidth);


            try
            {
                gGraphics.DrawLine(penLine, fStartX, fStartY, fEndX, fEndY);
            }
            catch (Exception ex)
            {
                // This static solid-line variant uses the same "DrawLine:" prefix as the instance
                // DrawLine, so the messages from the two look alike.
                szError = "DrawLine:" + ex.Message;
            }


            penLine.Dispose();
            return (szError);
        }


        //
        // DrawLineDashS は直線を点線を描画
        //


        ///<summary>直線を点線を描画
        ///<param name="fStartX">描画する線の始点Ｘ</param>
        ///<param name="fStartY">描画する線の始点Ｙ</param>
        ///<param name="fEndX">描画する線の終点Ｘ</param>
        ///<param name="fEndY">描画する線の終点Ｙ</param>
        ///<paramref name="clLineColor">線の色</param>
        ///<param name="fWidth">描画する線の太さ</param>
        ///<returns>"" = 成功、それ以外は失敗、文字列が返る</returns>
        public static string DrawLineDashS(Single fStartX
                                      , Single fStartY
                                      , Single fEndX
                                      , Single fEndY
                                      , Color clLineColor
                                      , Single fWidth
                                      , Graphics gGraphics)
        {
            string szError = "";
            Pen penLine = new Pen(clLineColor, fWidth);


            // Same dash pattern as the instance DrawLineDash, so both versions draw identical
            // lines for the same arguments.
            penLine.DashStyle = DashStyle.DashDotDot;

            try
            {
                gGraphics.DrawLine(penLine, fStartX, fStartY, fEndX, fEndY);
            }
            catch (Exception ex)
            {
                szError = "DrawLineDash:" + ex.Message;
            }


            // Disposed on both paths, as in the other three methods, before the error text or the
            // empty string is returned.
            penLine.Dispose();
            return (szError);
        }


    }


}

/*
 * Holds the colour, point size and style used for graph text. InitFont sets black, 9 point,
 * Regular, and CopyFrom copies all three values from another instance.
 */
using System.Drawing;

namespace nsGarroTro
{
    public struct TypFont
    {
        /// <summary>
        /// Until InitFont is called, a default instance has Color.Empty, size 0 and
        /// FontStyle.Regular.
        /// </summary>
        private Color m_clFontColor;				//	文字色
        private float m_fFontSize;				//	文字サイズ（ポイント）
        private FontStyle m_eFontStyle;				//	文字スタイル（太字・斜体など）

        public Color FontColor { get { return m_clFontColor; } set { m_clFontColor = value; } }
        public float FontSize { get { return m_fFontSize; } set { m_fFontSize = value; } }
        public FontStyle FontStyle { get { return m_eFontStyle; } set { m_eFontStyle = value; } }

        //===============
        //＜データの初期化＞
        //  引数 : なし
        //  戻り値 : なし
        //
        public void InitFont()
        {
            m_clFontColor = Color.Black;
            m_fFontSize = 9;
            m_eFontStyle = FontStyle.Regular;
        }

        //＜データのコピー＞
        //
        public void CopyFrom(TypFont stFont)
        {
            // CopyFrom reads the private fields of the argument directly, which is allowed because
            // it is the same struct type.
            m_clFontColor = stFont.m_clFontColor;
            m_fFontSize = stFont.m_fFontSize;
            m_eFontStyle = stFont.m_eFontStyle;
        }
    }
}

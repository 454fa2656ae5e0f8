/*
 * Holds the settings for a graph frame and its X, left Y and right Y axes: visibility, colors,
 * label text and angle, scale-line pitch, number thinning, number format and fonts. A default
 * instance has zero pitches, null strings and uninitialized fonts. InitFrame is therefore needed
 * before use; it sets pitches and intervals to 1, formats to "#", the right Y scale off and each
 * font to a fresh initialized TypFont. Several setters guard their input: a non-positive pitch or
 * interval becomes 1, and an empty X or Y format becomes "#". CopyFrom copies field by field,
 * bypassing those guards, and uses TypFont.CopyFrom for the three fonts.
 */
using System.Drawing;

namespace nsGarroTro
{
    /// <summary>
    /// As a value type, assigning or returning a TypFrameData copies its fields, so a change made
    /// on such a copy does not reach the stored original.
    /// </summary>
    public struct TypFrameData
    {
        private bool m_blVisible;				//	=true 表示する
        private Color m_clColor;				//	枠色（X<->Color.Black Y<->Color.Rｅｄ)
        private string m_szLabelX;				//	Ｘ軸ラベル文字
        private double m_dLabelXDirection;				//	反時計回りの角度：0 = 左=>右へ（）90 = 下=>上へ（｜）
        private bool m_blScaleVisibleX;				//	=true 目盛り線を表示する
        private double m_dScalePitchX;				//	目盛り線のピッチ（0.1 や100）
        private bool m_blScaleNumVisibleX;				//	=true 目盛り数字を表示する
        private double m_dScaleNumIntervalX;				//	目盛り数字表示の間引き（２に１００)
        private string m_szFormatX;				//	表示形式（#.## なら 100.123=>100.12 と丸め表示)
        private int m_iKindX;				//	表示区分(0=オフセット1=拡大　2=平方根   3=ログ　4=ln　5=指数（m_dValueX)


        private string m_szLabelY;				//	左Ｙ軸ラベル文字
        private double m_dLabelYDirection;				//	反時計回りの角度
        private bool m_blScaleVisibleY;				//	=true 目盛り線を表示する
        private double m_dScalePitchY;				//	目盛り線のピッチ（0.1 や100）
        private bool m_blScaleNumVisibleY;				//	=true 目盛り数字を表示する
        private double m_dScaleNumIntervalY;				//	目盛り数字表示の間引き（２に１００)
        private string m_szFormatY;				//	表示形式（#.## なら 100.123=>100.12 と丸め表示)

        private string m_szLabelYRight;				//	右Ｙ軸ラベル文字
        private double m_dLabelYDirectionRight;				//	反時計回りの角度
        private bool m_blScaleVisibleYRight;				//	=true 目盛り線を表示する
        private double m_dScalePitchYRight;				//	目盛り線のピッチ（0.1 や100）
        private bool m_blScaleNumVisibleYRight;				//	=true 目盛り数字を表示する
        private double m_dScaleNumIntervalYRight;				//	目盛り数字表示の間引き（２に１００)
        private string m_szFormatYRight;				//	表示形式（#.## なら 100.123=>100.12 と丸め表示)

        public TypFont m_stLabelFont;			//	ラベル部フォント情報
        private Color m_clScalePitchColor;		//	目盛り線自身の色（X<->Color.Black Y<->Color.Rｅｄ)
        private Color m_clScaleNumColor;			//	目盛り数字の色（X<->Color.Black Y<->Color.Rｅｄ)
        public TypFont m_stScaleNumFontX;		//	目盛り数値部フォント情報
        public TypFont m_stScaleNumFontY;		//	目盛り数値部フォント情報

        // Is と Set 関数を無くした
        // ハンガリアン記法は変数のみ使用するように変更
        public bool FrameVisible { get { return m_blVisible; } set { m_blVisible = value; } }
        public Color FrameColor { get { return m_clColor; } set { m_clColor = value; } }
        public string LabelX { get { return m_szLabelX; } set { m_szLabelX = value; } }
        public double LabelXDirection { get { return m_dLabelXDirection; } set { m_dLabelXDirection = value; } }
        public bool ScaleVisibleX { get { return m_blScaleVisibleX; } set { m_blScaleVisibleX = value; } }
        public double ScalePitchX
        {
            get { return m_dScalePitchX; }
            set
            {
                // A zero or negative pitch falls back to 1, so any value set through here is
                // positive; for example, -0.5 stores 1, while 0.25 is kept.
                if (value > 0)
                {
                    m_dScalePitchX = value;
                }
                else
                {
                    m_dScalePitchX = 1;
                }
            }
        }
        public bool ScaleNumVisibleX { get { return m_blScaleNumVisibleX; } set { m_blScaleNumVisibleX = value; } }
        public double ScaleNumIntervalX
        {
            get { return m_dScaleNumIntervalX; }
            set
            {
                // Same rule as the pitch: 0 or a negative interval is stored as 1.
                if (value > 0)
                {
                    m_dScaleNumIntervalX = value;
                }
                else
                {
                    m_dScaleNumIntervalX = 1;
                }
            }
        }
        public string FormatX 
        {
            get { return m_szFormatX; }
            set
            {
                // An empty format becomes "#"; a null value throws NullReferenceException because
                // Length is read without a check.
                if (value.Length > 0)
                {
                    m_szFormatX = value;
                }
                else
                {
                    m_szFormatX = "#";
                }
            }
        }
        /// <summary>
        /// Stored as given, with no range check against the kinds listed on its field.
        /// </summary>
        public int KindX { get { return m_iKindX; } set { m_iKindX = value; } }

        public string LabelY { get { return m_szLabelY; } set { m_szLabelY = value; } }
        public double LabelYDirection { get { return m_dLabelYDirection; } set { m_dLabelYDirection = value; } }
        public bool ScaleVisibleY { get { return m_blScaleVisibleY; } set { m_blScaleVisibleY = value; } }
        public double ScalePitchY
        {
            get { return m_dScalePitchY; }
            set
            {
                // The left Y pitch follows the X rule: non-positive values become 1.
                if (value > 0)
                {
                    m_dScalePitchY = value;
                }
                else
                {
                    m_dScalePitchY = 1;
                }
            }
        }
        public bool ScaleNumVisibleY { get { return m_blScaleNumVisibleY; } set { m_blScaleNumVisibleY = value; } }
        public double ScaleNumIntervalY
        {
            get { return m_dScaleNumIntervalY; }
            set
            {
                // The left Y interval also turns non-positive values into 1.
                if (value > 0)
                {
                    m_dScaleNumIntervalY = value;
                }
                else
                {
                    m_dScaleNumIntervalY = 1;
                }
            }
        }
        public string FormatY 
        {
            get { return m_szFormatY; }
            set
            {
                // An empty left Y format becomes "#", and null throws as it does for FormatX.
                if (value.Length > 0)
                {
                    m_szFormatY = value;
                }
                else
                {
                    m_szFormatY = "#";
                }
            }
        }

        public string LabelYRight { get { return m_szLabelYRight; } set { m_szLabelYRight = value; } }
        public double LabelYDirectionRight { get { return m_dLabelYDirectionRight; } set { m_dLabelYDirectionRight = value; } }
        public bool ScaleVisibleYRight { get { return m_blScaleVisibleYRight; } set { m_blScaleVisibleYRight = value; } }
        public double ScalePitchYRight
        {
            get { return m_dScalePitchYRight; }
            set
            {
                // The right Y pitch keeps the same positive-only rule.
                if (value > 0)
                {
                    m_dScalePitchYRight = value;
                }
                else
                {
                    m_dScalePitchYRight = 1;
                }
            }
        }
        public bool ScaleNumVisibleYRight { get { return m_blScaleNumVisibleYRight; } set { m_blScaleNumVisibleYRight = value; } }
        public double ScaleNumIntervalYRight
        {
            get { return m_dScaleNumIntervalYRight; }
            set
            {
                // The right Y interval likewise stores 1 for zero or negative input.
                if (value > 0)
                {
                    m_dScaleNumIntervalYRight = value;
                }
                else
                {
                    m_dScaleNumIntervalYRight = 1;
                }
            }
        }
        /// <summary>
        /// Unlike FormatX and FormatY, this setter stores any value, including an empty string or
        /// null.
        /// </summary>
        public string FormatYRight { get { return m_szFormatYRight; } set { m_szFormatYRight = value; } }
        
        public TypFont LabelFont { get { return m_stLabelFont; } set { m_stLabelFont = value; } }
        public Color ScalePitchColor { get { return m_clScalePitchColor; } set { m_clScalePitchColor = value; } }
        public Color ScaleNumColor { get { return m_clScaleNumColor; } set { m_clScaleNumColor = value; } }

        public TypFont ScaleNumFontX { get { return m_stScaleNumFontX; } set { m_stScaleNumFontX = value; } }
        public TypFont ScaleNumFontY { get { return m_stScaleNumFontY; } set { m_stScaleNumFontY = value; } }

        //===============
        //＜データの初期化＞
        //  引数 : なし
        //  戻り値 : なし
        //
        public void InitFrame()
        {
            // The X and left Y scale lines and numbers start visible, with empty labels and a
            // black frame.
            m_blVisible = true;
            m_clColor = Color.Black;
            m_szLabelX = "";
            m_dLabelXDirection = 0;
            m_blScaleVisibleX = true;
            // Pitches and intervals start at 1, which also meets the positive-value rule of their
            // setters.
            m_dScalePitchX = 1;
            m_blScaleNumVisibleX = true;
            m_dScaleNumIntervalX = 1;
            m_szFormatX = "#";
            m_iKindX = 0;
            m_szLabelY = "";
            m_dLabelYDirection = 0;
            m_blScaleVisibleY = true;
            m_dScalePitchY = 1;
            m_blScaleNumVisibleY = true;
            m_dScaleNumIntervalY = 1;
            m_szFormatY = "#";

            m_szLabelYRight = "";
            m_dLabelYDirectionRight = 0;
            // The right Y scale lines and numbers start off, in contrast to the left axis.
            m_blScaleVisibleYRight = false;
            m_dScalePitchYRight = 1;
            m_blScaleNumVisibleYRight = false;
            m_dScaleNumIntervalYRight = 1;
            m_szFormatYRight = "#";

            // Each font is created and then passed through InitFont, so every font field holds its
            // own initialized value.
            m_stLabelFont = new TypFont();
            m_stLabelFont.InitFont();
            m_clScalePitchColor = Color.Black;
            m_clScaleNumColor = Color.Black;
            m_stScaleNumFontX = new TypFont();
            m_stScaleNumFontX.InitFont();
            m_stScaleNumFontY = new TypFont();
            m_stScaleNumFontY.InitFont();
        }

        //＜データのコピー＞
        //
        public void CopyFrom(TypFrameData stFrameData)
        {
            // Fields are assigned directly, so values the setters would reject, such as a zero
            // pitch or an empty format, are copied unchanged.
            m_blVisible = stFrameData.m_blVisible;
            m_clColor = stFrameData.m_clColor;
            m_szLabelX = stFrameData.m_szLabelX;
            m_dLabelXDirection = stFrameData.m_dLabelXDirection;
            m_blScaleVisibleX = stFrameData.m_blScaleVisibleX;
            m_dScalePitchX = stFrameData.m_dScalePitchX;
            m_blScaleNumVisibleX = stFrameData.m_blScaleNumVisibleX;
            m_dScaleNumIntervalX = stFrameData.m_dScaleNumIntervalX;
            m_szFormatX = stFrameData.m_szFormatX;
            m_iKindX = stFrameData.m_iKindX;
            m_szLabelY = stFrameData.m_szLabelY;
            m_dLabelYDirection = stFrameData.m_dLabelYDirection;
            m_blScaleVisibleY = stFrameData.m_blScaleVisibleY;
            m_dScalePitchY = stFrameData.m_dScalePitchY;
            m_blScaleNumVisibleY = stFrameData.m_blScaleNumVisibleY;
            m_dScaleNumIntervalY = stFrameData.m_dScaleNumIntervalY;
            m_szFormatY = stFrameData.m_szFormatY;

            m_szLabelYRight = stFrameData.m_szLabelYRight;
            m_dLabelYDirectionRight = stFrameData.m_dLabelYDirectionRight;
            m_blScaleVisibleYRight = stFrameData.m_blScaleVisibleYRight;
            m_dScalePitchYRight = stFrameData.m_dScalePitchYRight;
            m_blScaleNumVisibleYRight = stFrameData.m_blScaleNumVisibleYRight;
            m_dScaleNumIntervalYRight = stFrameData.m_dScaleNumIntervalYRight;
            m_szFormatYRight = stFrameData.m_szFormatYRight;

            // Fonts are copied through TypFont.CopyFrom into this struct's own font fields, not by
            // assigning the source's fonts.
            m_stLabelFont.CopyFrom(stFrameData.m_stLabelFont);
            m_clScalePitchColor = stFrameData.m_clScalePitchColor;
            m_clScaleNumColor = stFrameData.m_clScaleNumColor;
            m_stScaleNumFontX.CopyFrom(stFrameData.m_stScaleNumFontX);
            m_stScaleNumFontY.CopyFrom(stFrameData.m_stScaleNumFontY);
        }
    }
}

/*
 * Static numeric helpers used by the graph code. HasuSyori rounds to a number of decimal places,
 * either given directly or counted from a display format string. CheckZero treats values within
 * 1.0E-10 of zero as zero. CheckRectangleArea gives a Cohen-Sutherland style outcode for a point
 * against a rectangle in pixel coordinates, and CheckAreaPos tests that code against 0 to decide
 * whether the point lies inside.
 */
using System;

namespace nsSELTALIAMath
{
    public static class SELTALIAMath
    {
        ///<summary>端数処理の方式
        public enum EHASUSYORI
        {
            /// <summary>
            /// SHISYA and SHISYAGONYU are handled the same way: anything other than KIRIAGE goes to
            /// the rounding branch.
            /// </summary>
            SHISYA = 0,         // 四捨五入
            KIRIAGE,            // 切り上げ
            SHISYAGONYU         // 四捨五入
        }

        ///<summary>矩形外の領域コード（ピクセル座標、Ｙは下向き）
        public const int AREA_LEFT = 1;
        public const int AREA_RIGHT = 2;
        public const int AREA_ABOVE = 4;
        public const int AREA_BELOW = 8;

        ///<summary>ゼロとみなす幅
        private const double ZEROWIDTH = 1.0E-10;

        //  ＜端数処理＞
        //  dValue  : 処理する値
        //  iDigits : 小数点以下の桁数
        //  eMode   : 端数処理の方式
        //  戻り値  : 処理した値
        //
        ///<summary>小数点以下iDigits桁で端数処理する
        ///<param name="dValue">処理する値</param>
        ///<param name="iDigits">小数点以下の桁数</param>
        ///<param name="eMode">端数処理の方式</param>
        ///<returns>処理した値</returns>
        public static double HasuSyori(double dValue, int iDigits, EHASUSYORI eMode)
        {
            double dResult;


            if (eMode == EHASUSYORI.KIRIAGE)
            {
                // Ceiling works on the scaled value, so 1.231 at 2 digits becomes 123.1, then 124,
                // then 1.24. Negative values move toward zero: -1.239 gives -1.23.
                double dScale = Math.Pow(10, iDigits);
                dResult = Math.Ceiling(dValue * dScale) / dScale;
            }
            else
            {
                // Midpoints round away from zero, so 1.25 at 1 digit gives 1.3 and -1.25 gives
                // -1.3.
                dResult = Math.Round(dValue, iDigits, MidpointRounding.AwayFromZero);
            }

            return (dResult);
        }

        ///<summary>表示形式（#.## など）の小数点以下の桁数で端数処理する
        ///<param name="dValue">処理する値</param>
        ///<param name="szFormat">表示形式</param>
        ///<param name="eMode">端数処理の方式</param>
        ///<returns>処理した値</returns>
        public static double HasuSyori(double dValue, string szFormat, EHASUSYORI eMode)
        {
            int iDigits = 0;
            // Only the part after the first '.' is scanned. Each '0' or '#' there counts as one
            // digit, so "#,##0.00" gives 2, "0.0%" gives 1, and a format with no '.' gives 0
            // digits.
            int iPos = szFormat.IndexOf('.');


            if (iPos >= 0)
            {
                for (int iCnt = iPos + 1; iCnt < szFormat.Length; iCnt++)
                {
                    if (szFormat[iCnt] == '0' || szFormat[iCnt] == '#')
                    {
                        iDigits++;
                    }
                }
            }

            return (HasuSyori(dValue, iDigits, eMode));
        }

        ///<summary>ゼロかどうか判定
        ///<returns>true = ゼロ</returns>
        public static bool CheckZero(double dValue)
        {
            // The test is strict, so exactly 1.0E-10 does not count as zero.
            return (Math.Abs(dValue) < ZEROWIDTH);
        }

        ///<summary>点が矩形（線上を含む）の中にあるか判定。角はどちら向きでもよい
        ///<returns>true = 中にある</returns>
        public static bool CheckAreaPos(double dX, double dY, double dX0, double dY0, double dX1, double dY1)
        {
            return (CheckRectangleArea(dX, dY, dX0, dY0, dX1, dY1) == 0);
        }

        //  ＜点の矩形に対する領域コード（Cohen-Sutherland）＞
        //  戻り値 : 0 = 矩形の中（線上を含む）
        //           それ以外 = AREA_LEFT, AREA_RIGHT, AREA_ABOVE, AREA_BELOW の組み合わせ
        //
        ///<summary>点の矩形に対する領域コード
        ///<returns>0は矩形の中、それ以外は AREA_ の組み合わせ</returns>
        public static int CheckRectangleArea(double dX, double dY, double dX0, double dY0, double dX1, double dY1)
        {
            int iArea = 0;


            // Min and Max let the two corners come in either order. X and Y are tested separately,
            // so a point can be outside on one side in each axis at once.
            if (dX < Math.Min(dX0, dX1))
            {
                iArea |= AREA_LEFT;
            }
            else if (dX > Math.Max(dX0, dX1))
            {
                iArea |= AREA_RIGHT;
            }
            // Y grows downward, so a smaller Y means above. For a rectangle (0,0) to (10,10), the
            // point (-1, 12) gives AREA_LEFT | AREA_BELOW = 9.
            if (dY < Math.Min(dY0, dY1))
            {
                iArea |= AREA_ABOVE;
            }
            else if (dY > Math.Max(dY0, dY1))
            {
                iArea |= AREA_BELOW;
            }

            return (iArea);
        }
    }
}

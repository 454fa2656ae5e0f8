/*
 * Holds the X and Y ranges of a graph's axes as a plain value type. InitAxis sets both ranges to 0
 * to 10, and CopyFrom copies all four bounds from another instance.
 */
namespace nsGarroTro
{
    public struct TypAxisData
    {
        public double m_dMinX;				//	Ｘ軸の最小値
        public double m_dMaxX;				//	Ｘ軸の最大値
        public double m_dMinY;				//	Ｙ軸の最小値
        public double m_dMaxY;				//	Ｙ軸の最大値

        /// <summary>
        /// Only the X bounds have properties; the Y bounds are set through the public fields
        /// m_dMinY and m_dMaxY.
        /// </summary>
        public double MinX { get { return m_dMinX; } set { m_dMinX = value; } }
        public double MaxX { get { return m_dMaxX; } set { m_dMaxX = value; } }

        //===============
        //＜データの初期化＞（両軸とも0～10、目盛りピッチ1で10分割）
        //  引数 : なし
        //  戻り値 : なし
        //
        public void InitAxis()
        {
            m_dMinX = 0;
            m_dMaxX = 10;
            m_dMinY = 0;
            m_dMaxY = 10;
        }

        //＜データのコピー＞
        //
        public void CopyFrom(TypAxisData stAxisData)
        {
            // The struct is passed by value, so changes made here affect only this instance.
            m_dMinX = stAxisData.m_dMinX;
            m_dMaxX = stAxisData.m_dMaxX;
            m_dMinY = stAxisData.m_dMinY;
            m_dMaxY = stAxisData.m_dMaxY;
        }
    }
}

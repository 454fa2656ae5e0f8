/*
 * Stores one plotted data series: parallel lists of X and Y, and a per-point flag saying whether a
 * line joins each point to the one before it. It also holds drawing settings and a separate group
 * of parallel lists that describe selection bands. Points go in through the Add overloads, which
 * all end in the three-argument append or in an insert, and come out through Delete and Clear;
 * each of these keeps m_iCount in step with the point lists. AddSel, ChangeSel, InitSel, ClearSel
 * and DelSel update their four lists together, so one index addresses one band. Failures are not
 * thrown but written to ErrorMessage, which Add, Delete, Clear and the selection methods reset on
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nsGarroTro
{
    public class SELTALIAGraphPointData
    {
/// <summary>
/// 点と点を線でつなぐ
/// </summary>
public const bool PREVLINE_CONNECT = true;		// ぷち定数
/// <summary>
/// 点と点を線でつながない（一度点をくっつけてから移動）
/// </summary>
     public const bool PREVLINE_NOTCONNECT = false;		// ぷち定数

/// <summary>
/// グラフ表示の方式
/// </summary>
   private eDRAWGRAPH_GRAPHMODE m_eGraphMode;
/// <summary>
/// 棒グラフの幅の基準
/// </summary>
 private eDRAWGRAPH_BARWIDTHBASE m_eBarWidthBase;

/// <summary>
/// データ数
/// </summary>
  private int m_iCount;
public TypAxisData m_AxisData = new TypAxisData(); 

/// <summary>
/// x座標データ
/// </summary>
  private List<double> m_adPointX = new List<double>();
/// <summary>
/// y座標データ
/// </summary>
   private List<double> m_adPointY = new List<double>();
/// <summary>
/// true:前の点とつなげる
/// </summary>
    private List<bool> m_ablPrevLine = new List<bool>();

/// <summary>
/// 線色
/// </summary>
   private Color m_clLineColor = Color.Black;
/// <summary>
/// 線種
/// </summary>
private eLINETYPE m_eLineType;
/// <summary>
/// プロットサイズ
/// </summary>
 private int m_iSize;

/// <summary>
/// エラーメッセージ
/// </summary>
   private string m_szErrorMessage = "";
/// <summary>
/// データの線の太さ
/// </summary>
    private Single m_fDataLineWidth = GarroTro.DEFAULTDATALINEWIDTH;
/// <summary>
/// バーグラフの場合の棒グラフの太さ自動=0,他は指定=単位 
/// </summary>
    private Single m_fBarDataWidth = -1;

/// <summary>
/// 選択有効
/// </summary>
    public List<bool> m_ablSelEnabled = new List<bool>();
/// <summary>
/// 選択開始点インデックス
/// </summary>
    public List<int> m_aiSelStart = new List<int>();
/// <summary>
/// 終了点
/// </summary>
    public List<int> m_aiSelEnd = new List<int>();
/// <summary>
/// 色
/// </summary>
    public List<Color> m_aclSelLineColor = new List<Color>();

      /// <summary>
      /// Clear empties the point lists and zeroes the count; the setters then fix black, solid and
      /// size 0, while GraphMode and BarWidthBase keep their enum default of value 0.
      /// </summary>
      public SELTALIAGraphPointData()
        {
            Clear();
            
        LineColor = Color.Black;
            LineType = eLINETYPE.SOLID;
            Size = 0;
        }

       /// <summary>
       /// The message is publicly settable and raises no event, so callers read it after each call.
       /// </summary>
       public string ErrorMessage
        {
            get
            {
                return m_szErrorMessage;
        }
      set
           {
                m_szErrorMessage = value;
        }
    }

/// <summary>
/// グラフ表示の方式
/// </summary>
        public eDRAWGRAPH_GRAPHMODE GraphMode
      {
          get
            {
                return m_eGraphMode;
         }
           set
            {
               m_eGraphMode = value;
            }
        }
/// <summary>
/// 棒グラフの幅の基準
/// </summary>
        public eDRAWGRAPH_BARWIDTHBASE BarWidthBase
        {
            get
            {
                return m_eBarWidthBase;
            }
            set
            {
               m_eBarWidthBase = value;
           }
        }             
public TypAxisData AxisData 
{
   get
  {
     return m_AxisData;
  }
 set
   {
     m_AxisData = value;
  }
}

       /// <summary>
       /// Read-only, and kept only by Add, Delete, Clear and CopyFrom; editing the X, Y or PrevLine
       /// lists directly does not change it.
       /// </summary>
       public int Count
       {
         get
           {
               return m_iCount;
          }
    }

      /// <summary>
      /// Returns the live list, not a copy, so changes made through it affect this series. After
      /// CopyFrom the series holds new lists, and a list obtained earlier no longer belongs to it.
      /// </summary>
      public List<double> X
        {
           get
           {
                return m_adPointX;
          }
      }
       public List<double> Y
       {
           get
           {
                return m_adPointY;
           }
       }
      /// <summary>
      /// Entry i true means a line is drawn from point i-1 to point i; Add(x,y) on an empty series
      /// and Delete of the first point leave entry 0 false.
      /// </summary>
      public List<bool> PrevLine
       {
            get
           {
                return m_ablPrevLine;
           }
       }
        public Color LineColor
        {
           get
         {
              return m_clLineColor;
           }
          set
           {
               m_clLineColor = value;
            }
      }
public eLINETYPE LineType
{
   get
  {
     return m_eLineType;
    }
   set
  {
     m_eLineType = value;
 }
}
       public int Size
       {
            get
            {
                return m_iSize;
           }
         set
         {
               m_iSize = value;
           }
      }
        public Single DataLineWidth
        {
            get
           {
                return m_fDataLineWidth;
            }
            set
          {
               m_fDataLineWidth = value;
       }
      }
   public Single BarDataWidth
        {
         get
          {
                return m_fBarDataWidth;
           }
           set
           {
              m_fBarDataWidth = value;
            }
       }
        /// <summary>
        /// The four selection lists are read together: one band is SelEnabled[i], SelStart[i],
        /// SelEnd[i] and SelLineColor[i].
        /// </summary>
        public List<bool> SelEnabled
       {
                get
            {
                return m_ablSelEnabled;
          }
      }
    public List<int> SelStart
      {
           get
           {
               return m_aiSelStart;
          }
       }
         public List<int> SelEnd
         {
            get
           {
                return m_aiSelEnd;
          }
       }
        public List<Color> SelLineColor
       {
            get
            {
                return m_aclSelLineColor;
        }
      }

        public void ClearError()
       {
           m_szErrorMessage = "";
          }

          ///<summary>指定XY位置にデータ点の追加（y軸上で最後に追加したものと指定位置の点をつなぐ)
         ///<param name="dPointX">X座標</param>
       ///<param name="dPointY">Y座標</param>
       ///<returns>追加データのインデックス（0始まり）</returns>
        public int Add(double dPointX, double dPointY)
       {
           int iExec = 0;


           // The first point of an empty series is joined to nothing, and every later point is
           // joined to the point appended before it.
           if (m_iCount > 0)
           {
               iExec = Add(dPointX, dPointY, PREVLINE_CONNECT);
           }
           else
          {
               iExec = Add(dPointX, dPointY, PREVLINE_NOTCONNECT);
           }

           return (iExec);
        }


public int Add(double dPointX, double dPointY, bool blPrevLine)
       {
            int iExec = 0;


         ClearError();


           // The three lists are appended in the same order, so index i of each one describes the
           // same point.
           m_adPointX.Add(dPointX);
         m_adPointY.Add(dPointY);
           m_ablPrevLine.Add(blPrevLine);
          // The count advances before the length check below, so it has grown even when that check
          // fails.
          m_iCount++;

          iExec = m_adPointX.Count;
            int iYCount = m_adPointY.Count;
            int iLineCount = m_ablPrevLine.Count;

           // The returned index is the new last position. Example: with two points stored, a third
           // Add makes each list length 3 and returns 2. If the lengths disagree, 0 is returned
           // and ErrorMessage is set.
           if (iExec == iYCount && iExec == iLineCount)
            {
               iExec--;
           }
          else
          {
              m_szErrorMessage = "GraphPointData:座標データが異常です。Clear()して初期化するべきです";
              iExec = 0;
        }

       return (iExec);
     }

        ///<summary>指定XY位置にデータ点の追加（y軸上で最後に追加したものと指定位置の点をつなぐ)
      ///<param name="iIndex">挿入位置・単位はデータ数
      ///<paramref="dPointX">X座標</param>
        ///<param name="dPointY">Y座標</param>
       ///<returns>追加したデータのインデックス(0始まり）</returns>
       public int Add(int iIndex, double dPointX, double dPointY)
       {
           bool blLineTyp = true;


          // Index 0 makes the point a new start with no incoming line; any other index joins it to
          // its predecessor.
          if (iIndex == 0)
          {
              blLineTyp = PREVLINE_NOTCONNECT;
          }
          else
          {
              blLineTyp = PREVLINE_CONNECT;
          }
          return (Add(iIndex, dPointX, dPointY, blLineTyp));
       }

       //  ＜指定position位置に点を挿入、もしくは最後に追加（挿入の場合は後がつながる）＞
       //  dPointX : 挿入位置X
       //  dPointY : 挿入位置Y
       //  blPrevLine : true=前の点と線を書く-false=前の線を書く前にＸ座標の移動
       //  戻り値 : 指定した位置の点インデックス
       //
        ///<summary>指定position位置に点を挿入、もしくは最後に追加（挿入の場合は後がつながる)
        ///<paramref="iIndex>挿入位置・単位はデータ数</param>
       ///<paramref="PointX">X座標</param>
        ///<paramref="PointY">Y座標</param>
      ///<paramref="blPrevLine">前の点とつなげる場合（普通は）true</param>
        ///<returns>挿入したデータのインデックス(0始まり）</returns>
       public int Add(int iIndex, double dPointX, double dPointY, bool blPrevLine)
       {
           int iResult = iIndex;


            ClearError();


           // Insertion happens only inside the current range. The new point takes position iIndex,
           // and the later points shift up by one while keeping their own PrevLine flags.
           if (iIndex >= 0 && iIndex < m_iCount)
          {
              m_adPointX.Insert(iIndex, dPointX);
               m_adPointY.Insert(iIndex, dPointY);
            m_ablPrevLine.Insert(iIndex, blPrevLine);

               m_iCount++;
          }
          else if (iIndex >= m_iCount)
          {
              // An index at or past the end appends the point instead, and the result becomes the
              // real new index; for example, iIndex 10 on a 3-point series returns 3. A negative
              // index changes nothing and is returned as given.
              iResult = Add(dPointX, dPointY, blPrevLine);
          }
          return (iResult);
    }

      //  ＜Index位置の点を削除＞
       //  iIndex : 削除する点の位置
       //  戻り値 : なし。エラーの場合は m_szErrorMessage に文字が入ってる
        ///<summary>Index位置の点を削除
        ///<param name="iIndex">削除する点の位置</param>
      ///<returns>戻り値 : なし。エラーの場合は m_szErrorMessage に文字が入ってる</returns>
        public void Delete(int iIndex)
     {
         ClearError();
         try
         {
             // An index outside the current range is ignored without setting an error.
             if (iIndex >= 0 && iIndex < m_iCount)
            {
                m_adPointX.RemoveAt(iIndex);
                m_adPointY.RemoveAt(iIndex);

                 m_ablPrevLine.RemoveAt(iIndex);

                 m_iCount--;

                // 起点を強制的に線を引かないようにする
                 if (iIndex == 0 && m_iCount > 0)
                 {
                    // After the first point is removed, the new first point loses its incoming
                    // line, so the series starts at it.
                    m_ablPrevLine[0] = false;
                }
            }
        }
       catch (Exception ex)
        {
       m_szErrorMessage = ex.Message;
          }
    }

     ///<summary>全ての点を削除
      public void Clear()
        {
            ClearError();
           try
           {
               // TrimExcess after Clear releases the list storage, and GC.Collect then forces a
               // full blocking collection.
               m_adPointX.Clear();
                m_adPointY.Clear();
               m_ablPrevLine.Clear();

                m_adPointX.TrimExcess();
                m_adPointY.TrimExcess();
                m_ablPrevLine.TrimExcess();

                m_iCount = 0;

               GC.Collect();
          }
           catch (Exception ex)
           {
               m_szErrorMessage = ex.Message;
           }
      }

        /// <summary>他のデータをコピする</summary>
       /// <param name="gpData">コピー元のグラフデータ</param>
       public void CopyFrom(SELTALIAGraphPointData gpData)
        {
            // Every list is rebuilt as a new List filled element by element, so later changes to
            // either series do not reach the other; Color and the enum values are value types and
            // are copied directly.
            m_eGraphMode = gpData.m_eGraphMode;
            m_eBarWidthBase = gpData.m_eBarWidthBase;
            m_AxisData = new TypAxisData();
            m_AxisData.CopyFrom(gpData.m_AxisData);

            m_iCount = gpData.m_iCount;

            this.m_adPointX = new List<double>();
            for (int i = 0; i < gpData.m_adPointX.Count; ++i)
            {
                m_adPointX.Add(gpData.m_adPointX[i]);
            }
            this.m_adPointY = new List<double>();
            for (int i = 0; i < gpData.m_adPointY.Count; ++i)
            {
                m_adPointY.Add(gpData.m_adPointY[i]);
            }
            this.m_ablPrevLine = new List<bool>();
            for (int i = 0; i < gpData.m_ablPrevLine.Count; ++i)
            {
               m_ablPrevLine.Add(gpData.m_ablPrevLine[i]);
           }
           m_clLineColor = gpData.m_clLineColor;

           m_eLineType = gpData.m_eLineType;
            m_iSize = gpData.m_iSize;
            m_fDataLineWidth = gpData.m_fDataLineWidth;
            m_fBarDataWidth = gpData.m_fBarDataWidth;

            this.m_ablSelEnabled = new List<bool>();
            for (int i = 0; i < gpData.m_ablSelEnabled.Count; ++i)
            {
                m_ablSelEnabled.Add(gpData.m_ablSelEnabled[i]);
            }
            this.m_aiSelStart = new List<int>();
            for (int i = 0; i < gpData.m_aiSelStart.Count; ++i)
            {
               m_aiSelStart.Add(gpData.m_aiSelStart[i]);
            }
           this.m_aiSelEnd = new List<int>();
            for (int i = 0; i < gpData.m_aiSelEnd.Count; ++i)
          {
               m_aiSelEnd.Add(gpData.m_aiSelEnd[i]);
           }
           this.m_aclSelLineColor = new List<Color>();
           for (int i = 0; i < gpData.m_aclSelLineColor.Count; ++i)
            {
                m_aclSelLineColor.Add(gpData.m_aclSelLineColor[i]);
            }

           // ClearError runs last, so the copy ends with an empty ErrorMessage; the source's
           // message is not copied.
           ClearError();
       }

       //  ＜指定position位置の点から手前の線を書くかどうか設定＞
       //  iIndex     : 設定する点の位置
       //  blConnect   : true = 線を引く
       //                false = 線を引かず、Ｘ座標を変化させる（Ｙ座標は変更しない）
       //  戻り値      : なし
       //
       public void SetPrevLine(int iIndex, bool blConnect)
       {
           // Both names do the same work: an out-of-range index is ignored silently and sets no
           // error.
           ChangePrevLine(iIndex, blConnect);
       }
       public void ChangePrevLine(int iIndex, bool blConnect)
       {
            if (iIndex >= 0 && iIndex < m_iCount)
         {
               if (iIndex >= 0)
                {
                    m_ablPrevLine[iIndex] = blConnect;
                }
          }
       }

       //  ＜グラフに選択エリア（オレンジ色の帯）を追加＞
       //  戻り値 : +値 = 選択エリア配列のインデックス
       //            -1 = エラー
       public int AddSel()
       {
           int iResult = -1;


          ClearError();


           try
           {
               // A blank band is disabled, with start and end -1 and a black color, the same
               // values InitSel writes; fill it later by passing the returned index to ChangeSel.
               m_ablSelEnabled.Add(false);
               m_aiSelStart.Add(-1);
               m_aiSelEnd.Add(-1);
              m_aclSelLineColor.Add(Color.Black);

              iResult = m_ablSelEnabled.Count - 1;
         }
          catch (Exception ex)
         {
               iResult = -1;
               m_szErrorMessage = "GraphPointData:[AddSel]" + ex.Message;
           }


           return (iResult);
      }

     //  ＜グラフに選択エリア（オレンジ色の帯）を追加＞
      //  戻り値 :   -1 = エラー
       //          +値 = 選択エリア配列のインデックス
       //
        /// <summary>グラフに選択エリア（オレンジ色の帯）を追加する</summary>
      /// <param name="iStart">始点</param>
      /// <param name="iEnd">終点</param>
      /// <param name="clLineColor">線色</param>
        /// <param name="blEnabled">描画有効無効フラグ</param>
      /// <returns>選択エリア配列のインデックス -1 = エラー</returns>
       public int AddSel(int iStart, int iEnd, Color clLineColor, bool blEnabled)
       {
           int iResult = -1;


          ClearError();


          try
          {
              // All four lists grow by one together, so the returned Count - 1 addresses the new
              // band in each of them.
              m_ablSelEnabled.Add(blEnabled);
               m_aiSelStart.Add(iStart);
               m_aiSelEnd.Add(iEnd);
              m_aclSelLineColor.Add(clLineColor);

               iResult = m_ablSelEnabled.Count - 1;
          }
          catch (Exception ex)
          {
              iResult = -1;
             m_szErrorMessage = "GraphPointData:[AddSel]" + ex.Message;
           }


           return (iResult);
       }

       //  ＜グラフの選択エリア（オレンジ色の帯）を書き換える＞
        //  戻り値 :   -1 = エラー
       //          +値 = 選択エリア配列のインデックス
        //
        public int ChangeSel(int iIndex, int iStart, int iEnd, Color clLineColor, bool blEnabled)
       {
            int iResult = -1;


            ClearError();


           try
           {
                // An index outside the range throws on this first assignment, before any list has
                // changed; the exception is caught and -1 is returned.
                m_ablSelEnabled[iIndex] = blEnabled;
                m_aiSelStart[iIndex] = iStart;
               m_aiSelEnd[iIndex] = iEnd;
               m_aclSelLineColor[iIndex] = clLineColor;


               iResult = iIndex;
          }
           catch (Exception ex)
          {
               iResult = -1;
               m_szErrorMessage = "GraphPointData:[ChangeSel]" + ex.Message;
           }


           return (iResult);
       }

       //  ＜グラフの選択エリア（オレンジ色の帯）を初期化＞
       //  戻り値 : なし。エラーの場合は m_szErrorMessage に文字が入ってる
       public void InitSel()
        {
          int iIndex = 0;


           ClearError();


            try
            {
                // Resets every band to the blank values but keeps the entries, so band indices
                // handed out earlier stay valid.
                for (iIndex = 0; iIndex < m_ablSelEnabled.Count; iIndex++)
                {
                    m_ablSelEnabled[iIndex] = false;
                    m_aiSelStart[iIndex] = -1;
                    m_aiSelEnd[iIndex] = -1;
                    m_aclSelLineColor[iIndex] = Color.Black;
               }
           }
           catch (Exception ex)
            {
                m_szErrorMessage = "GraphPointData:[InitSel]" + ex.Message;
        }
        }

        //  ＜グラフの選択エリア（オレンジ色の帯）を全て削除＞
       //  戻り値 : なし。エラーの場合は m_szErrorMessage に文字が入ってる
      public void ClearSel()
        {
           ClearError();
            try
          {
               // Removes the bands themselves, so every index returned earlier by AddSel stops
               // being valid.
               m_ablSelEnabled.Clear();
                m_aiSelStart.Clear();
               m_aiSelEnd.Clear();
               m_aclSelLineColor.Clear();

               m_ablSelEnabled.TrimExcess();
               m_aiSelStart.TrimExcess();
                m_aiSelEnd.TrimExcess();
                m_aclSelLineColor.TrimExcess();

             GC.Collect();
         }
           catch (Exception ex)
            {
               m_szErrorMessage = ex.Message;
        }
        }

       //  ＜グラフの選択エリア（オレンジ色の帯）を削除＞
       //  戻り値 : true  = 成功
       //         : false = 失敗  m_szErrorMessage に文字が入ってる
        public bool DelSel(int iIndex)
       {
           bool blResult = false;


            ClearError();


            // An index outside the band range counts as already deleted: nothing changes and true
            // is returned. After a real removal, the bands above iIndex move down by one.
            if ((iIndex >= 0) && (iIndex < m_ablSelEnabled.Count))
           {
              try
                {
                   m_ablSelEnabled.RemoveAt(iIndex);
                    m_aiSelStart.RemoveAt(iIndex);
                    m_aiSelEnd.RemoveAt(iIndex);
                    m_aclSelLineColor.RemoveAt(iIndex);


                   blResult = true;
             }
                catch (Exception ex)
               {
                   blResult = false;
                   m_szErrorMessage = "GraphPointData:[DelSel]" + ex.Message;
                }
            }
           else
           {
              blResult = true;
           }


           return (blResult);
       }
        private void Readme()
           {
            string szTitle = "誰かさんへのメッセージ";
            string szMessage1 = "逆コンパイルなどをしてこのメッセージが見える人へ。";
            string szMessage2 = "SDJプログラムは、難読化等をしていないため、中身が丸わかりです。";
            string szMessage3 = "大したことをしていないので、参考にはならないとは思うのですが、変な改造をしないでください。";
            string szMessage4 = "バグを見つけられた方は「対処方法を明示して」当方に連絡していただけると幸いです。";

            if (szTitle == szMessage1)
            {
                szTitle = "警告対策";
            }
            if (szMessage2 == szMessage3)
            {
                szTitle = "警告対策";
            }
            if (szTitle == szMessage4)
            {
                szTitle = "警告対策";
            }
        }



/// <summary>
/// Values for LineType: SOLID is 0 and is the constructor's choice, and BROKEN follows as 1.
/// </summary>
public enum eLINETYPE
    {
          SOLID =0,
           BROKEN
       }
    }
}

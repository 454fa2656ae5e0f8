/*
 * Draws line and bar graphs onto a WinForms control through GDI+: background, title, frame, grid
 * lines, scale numbers, labels and data series. It also converts between data values and pixels.
 * Drawing methods come in pairs: the Control overload uses the given control or the stored one,
 * creates a Graphics, disposes it, and forwards to the Graphics overload that does the work;
 * failures show up as a false return with the text in ErrorMessage. CalcGraphArea computes the
 * plot rectangle (m_iRecX, m_iRecY, m_iRecWidth, m_iRecHeight) from the visible bounds minus the
 * margins. The conversions, the scale drawing and the clip regions all read that rectangle, so the
 * constructor, InitDrawGraph or ResetSize must set it before drawing. AddPoint adds series and
 * keeps the series list, the enabled list and m_iCount in step; DrawGraphAll clears the surface,
 * redraws the frame, then plots each enabled series through DrawData.
 */
using System;
using System.Security.AccessControl;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using nsSELTALIAMath;							//関数用のクラス構造

namespace nsGarroTro
{
	/// <summary>
	/// Holds the drawing target, the margins, the plot rectangle, the series list and the frame,
	/// axis and font settings for one graph, plus the helpers that draw them. Nothing here hooks
	/// the control's Paint event, so the caller decides when to redraw and must redraw after the
	/// control repaints itself.
	/// </summary>
	public class GarroTro 
	{
		/// <summary>
		/// Values for the iType argument of the string helpers: FONTSIDE draws horizontally and
		/// FONTLENGTH sets StringFormatFlags.DirectionVertical. DrawString, DrawString2 and
		/// DrawString3 leave any other value horizontal. DrawStringCenter, DrawStringRight,
		/// DrawStringCenterBottom, DrawStringCenterLeft and DrawStringCenterRight treat anything
		/// except FONTSIDE as vertical.
		/// </summary>
		public const int FONTLENGTH				= 0;				//サイズを縦に求める
		public const int FONTSIDE				= 1;				//サイズを横に求める

		/// <summary>
		/// Starting pen width for grid lines; it seeds m_fScaleLineWidth, which DrawScaleLineX and
		/// DrawScaleLineY pass to DrawLine.
		/// </summary>
		public const float DEFAULTSCALELINEWIDTH = 1F;				//目盛りのラインの幅
		public const float DEFAULTDATALINEWIDTH = 1F;				//グラフデータのラインの幅

		/// <summary>
		/// Default margins that InitDrawGraph passes to CalcGraphArea: 70 pixels left and right, 50
		/// top and bottom. On a 640 by 400 visible area the plot rectangle becomes x 70, y 50,
		/// width 500, height 300.
		/// </summary>
		public const int GRAPHMERGINX			= 70;					//グラフの外枠の左右のマージン
		public const int GRAPHMERGINY			= 50;					//グラフの外枠の上下のマージン
		/// <summary>
		/// InitDrawGraph resets m_iTitleMergin to this value; DrawGraphWakuAll places the title's
		/// top-left corner at (TitleMergin, TitleMergin), so (20, 20) by default.
		/// </summary>
		public const int TITLEMERGIN			= 20;					//タイトルの外枠にたいするマージン
		public const int SMERGINY1				= 5;					//目盛り数値と目盛り線のマージン
		public const int SMERGINY2				= 7;					//目盛り最大最小と目盛り線のマージン
		public const int CHARSIZE				= 7;					//文字幅
		public const int CHARHEIGHT				= 14;					//文字高さ
		/// <summary>
		/// Sweep angle passed to FillPie in DrawCircle; a full 360 degrees fills a whole disc
		/// rather than a slice.
		/// </summary>
		public const float POINTANGLE			= 360;					//円のデータの角度

		//プロパティのメンバ変数
		private string m_szErrorMessage				= "";				//エラー発生時のメッセージ

		/// <summary>
		/// Fallback target for every Control overload that receives null; DrawGraphWakuAll(Control)
		/// also replaces it when it is given a non-null control.
		/// </summary>
		private Control m_ctlDraw;										//描画先のオブジェクトのアドレス
		/// <summary>
		/// Left margin in pixels; m_iRecX equals it after CalcGraphArea, and DrawScaleStringY uses
		/// it as the width of the strip the left scale numbers are right-aligned in.
		/// </summary>
		private int m_iGraphMerginX;									//X軸方向のグラフマージン
		/// <summary>
		/// Right margin; the GraphMerginX setter overwrites it, so set GraphMerginXRight after
		/// GraphMerginX when the two differ.
		/// </summary>
		private int m_iGraphMerginXRight;								//Xの右方向の目盛り
		/// <summary>
		/// Top margin; m_iRecY equals it after CalcGraphArea.
		/// </summary>
		private int m_iGraphMerginY;									//Y軸方向のグラフマージン
		/// <summary>
		/// Bottom margin; the GraphMerginY setter overwrites it, so set GraphMerginYUnder after
		/// GraphMerginY when they differ.
		/// </summary>
		private int m_iGraphMerginYUnder;								//Y軸下方向のグラフマージン
		private int m_iTitleMergin;										//タイトルのマージン
		/// <summary>
		/// m_iRecX through m_iRecHeight form the plot rectangle in pixels. CalcGraphArea writes
		/// them. ConvertPicXY, ConvertPicToXY, the scale line and scale number methods, and the
		/// clip rectangles in DrawDataLine and DrawDataBar all read them.
		/// </summary>
		private int m_iRecX;											//描画するグラフの領域のX座標
		private int m_iRecY;											//描画するグラフの領域のY座標
		private int m_iRecWidth;										//描画するグラフの領域の幅
		private int m_iRecHeight;										//描画するグラフの領域の高さ
		/// <summary>
		/// Series list; a position in this list is the iIndex taken by the drawing, search and
		/// conversion methods. The field is public, but AddPoint and ClearPoint keep it in step
		/// with m_ablLineEnabled and m_iCount. Adding or removing entries directly leaves
		/// DrawDataAll indexing by a stale count.
		/// </summary>
		public List<SELTALIAGraphPointData>	m_aGraphPointData 
			= new List<SELTALIAGraphPointData>();							//描画するデータ群
		/// <summary>
		/// Parallel to m_aGraphPointData: entry i decides whether DrawDataAll plots series i.
		/// DrawGraphOne and DrawData do not read it.
		/// </summary>
		public List<bool> m_ablLineEnabled = new List<bool>();			//描画するラインの有効無効

		/// <summary>
		/// Visibility switches, colors, pitches, intervals, labels, formats and fonts for the frame
		/// and scales; DrawGraphWakuAll and the scale methods read it on each redraw.
		/// </summary>
		public TypFrameData				m_FrameData	= new TypFrameData();//外枠の設定
		/// <summary>
		/// Common axis range. ConvertPicXY uses it when no valid series index is given, the left
		/// scales read it, and DrawDataBar and CheckBarDataNumber take the bottom of every bar from
		/// its m_dMinY.
		/// </summary>
		public TypAxisData				m_AxisData	= new TypAxisData();//X,Y軸の設定
		/// <summary>
		/// Range used only for the right-hand scale numbers in DrawScaleStringYRight; none of the
		/// conversion methods read it.
		/// </summary>
		public TypAxisData				m_AxisDataRight = new TypAxisData();//データ用の右側のY軸の設定
		private string					m_szTitle	= "";				//タイトル
		public TypFont					m_TitleFont = new TypFont();	//スケールの文字フォント

		/// <summary>
		/// Pen width for grid lines, passed to DrawLine by DrawScaleLineX and DrawScaleLineY.
		/// </summary>
		private float					m_fScaleLineWidth
											= DEFAULTSCALELINEWIDTH;	//目盛りのラインの幅
		/// <summary>
		/// Fill used by Graphics.Clear in DrawGraphWakuAll and ClearGraph.
		/// </summary>
		private Color 					m_clBackColor = Color.White;	//背景色
		/// <summary>
		/// DrawDataLine and DrawDataBar rebuild this from the plot rectangle grown by one pixel on
		/// every side, so 70, 50, 500, 300 becomes 69, 49, 502, 302.
		/// </summary>
		private Rectangle 				m_ClipArea;						//クリッピング領域
		/// <summary>
		/// Only a flag: DrawDataLine and DrawDataBar set it to true when they apply a clip. Neither
		/// ResetClip overload changes it.
		/// </summary>
		private bool					m_blEnabledClip = false;		//クリッピングを行っているか？
		/// <summary>
		/// Number of series. AddPoint increments it and ClearPoint sets it to zero; DrawDataAll
		/// loops up to this value, not up to the list's Count.
		/// </summary>
		private int						m_iCount;						//データの数

		/// <summary>
		/// Set to true and back to false around drawing steps; CopyFrom and InitDrawGraph set it to
		/// false.
		/// </summary>
		private bool					m_blNowDrawing = false;			//描画中か否か

		//コンストラクタ
		public GarroTro( Control ctlDraw)
		{
			// The target is stored first because InitDrawGraph falls back to m_ctlDraw. The init
			// then sizes the plot area with the default margins and resets the frame, axis and
			// title font settings.
			m_ctlDraw = ctlDraw;
			InitDrawGraph(ctlDraw);
		}
		/// <summary>
		/// Leaves the margins and the plot rectangle at zero. Assign CtlDraw and call
		/// InitDrawGraph, or call ResetSize, before drawing; until then scales and data have no
		/// area to map into.
		/// </summary>
		public GarroTro()
		{
		}


		//プロパティ
		public string ErrorMessage
		{
			// Text left by the latest helper that failed. Most methods clear it on entry, and
			// nested helpers clear it again, so read it right after the call that returned false.
			get { return m_szErrorMessage; }
		}

		public Control CtlDraw
		{
			get { return m_ctlDraw; }
			set { m_ctlDraw = value; }
		}

		public int GraphMerginX
		{
			get { return m_iGraphMerginX; }
			set 
			{ 
				// Negative values are ignored without an error. A valid value also sets the right
				// margin. Neither margin changes the plot rectangle until ResetSize runs.
				if ( value >= 0 )
				{
					m_iGraphMerginX		= value; 
					m_iGraphMerginXRight = value;
				}
			}
		}

		public int GraphMerginXRight
		{
			get { return m_iGraphMerginXRight; }
			set 
			{ 
				// Changes only the right margin; set it after GraphMerginX, because that setter
				// overwrites this value.
				if ( value >= 0 )
				{
					m_iGraphMerginXRight	= value; 
				}
			}
		}

		public int GraphMerginY
		{
			get { return m_iGraphMerginY; }
			set 
			{ 
				// Negative values are ignored. A valid value also sets the bottom margin, and the
				// plot rectangle stays as it is until ResetSize.
				if ( value >= 0 )
				{
					m_iGraphMerginY			= value; 
					m_iGraphMerginYUnder	= value;
				}
			}
		}

		public int GraphMerginYUnder
		{
			get { return m_iGraphMerginYUnder; }
			set 
			{ 
				// Changes only the bottom margin; set it after GraphMerginY, because that setter
				// overwrites this value.
				if ( value >= 0 )
				{
					m_iGraphMerginYUnder = value;
				}
			}
		}

		public int TitleMergin
		{
			get { return m_iTitleMergin; }
			set 
			{ 
				// The title position is read straight from this value on the next
				// DrawGraphWakuAll; no recalculation is involved.
				if ( value >= 0 )
				{
					m_iTitleMergin	= value;
				}
			}
		}

		public int RecX
		{
			get { return m_iRecX; }
			set 
			{ 
				// Direct edits bypass CalcGraphArea, so the margins and the rectangle can disagree
				// until the next ResetSize; zero is accepted for the position.
				if ( value >= 0 )
				{
					m_iRecX	= value;
				}
			}
		}

		public int RecY
		{
			get { return m_iRecY; }
			set 
			{ 
				if ( value >= 0 )
				{
					m_iRecY	= value;
				}
			}
		}

		public int RecWidth
		{
			get { return m_iRecWidth; }
			set 
			{ 
				// Zero and negative widths are ignored here, although CalcGraphArea itself stores
				// a width of zero when the margins exactly fill the surface.
				if ( value > 0 )
				{
					m_iRecWidth	= value;
				}
			}
		}

		public int RecHeight
		{
			get { return m_iRecHeight; }
			set 
			{ 
				// Zero and negative heights are ignored, as with RecWidth.
				if ( value > 0 )
				{
					m_iRecHeight	= value;
				}
			}
		}

		public List<SELTALIAGraphPointData> GraphPointData
		{
			// Returns the list object itself, not a copy, so callers change series in place.
			get { return m_aGraphPointData; }
		}

		public bool EnabledClip
		{
			get { return m_blEnabledClip; }
			// Writes only the flag; no Graphics clip region is touched.
			set { m_blEnabledClip = value; }
		}
		public int Count
		{
			get{ return m_iCount;}
		}
		public TypFrameData FrameData
		{
			get{ return m_FrameData;}
		}
		public TypAxisData AxisData
		{
			get{ return m_AxisData;}
		}
		public TypAxisData AxisDataRight
		{
			get{ return m_AxisDataRight;}
		}
		public string Title
		{
			get{ return m_szTitle;}
			// DrawGraphWakuAll draws the title, so a new value shows on the next frame redraw.
			set{ m_szTitle = value;}
		}
		public TypFont TitleFont
		{
			get{ return m_TitleFont;}
		}
		public float ScaleLineWidth
		{
			get
			{
				return m_fScaleLineWidth;
			}
			set
			{
				m_fScaleLineWidth = value;
			}
		}
		public Color BackColor
		{
			get{ return m_clBackColor;}
			set{ m_clBackColor = value;}
		}
		
		//メソッド
		public void ClearError()
		{
			SetError("");
		}
		
		/// <summary>
		/// Overwrites any earlier message; nothing accumulates.
		/// </summary>
		private void SetError( string szMessage)
		{
			m_szErrorMessage = szMessage;
		}
		//構造体のフィールド毎のコピー用
		public void CopyFrom(GarroTro drGraph)
		{
			// Copies settings field by field into this instance. The control reference is shared
			// with the source, since Control is a reference type.
			m_ctlDraw				= drGraph.m_ctlDraw;
			m_iGraphMerginX			= drGraph.m_iGraphMerginX;
			m_iGraphMerginXRight	= drGraph.m_iGraphMerginXRight;
			m_iGraphMerginY			= drGraph.m_iGraphMerginY;
			m_iGraphMerginYUnder	= drGraph.m_iGraphMerginYUnder;
			m_iTitleMergin			= drGraph.m_iTitleMergin;
			m_iRecX					= drGraph.m_iRecX;
			m_iRecY					= drGraph.m_iRecY;
			m_iRecWidth				= drGraph.m_iRecWidth;
			m_iRecHeight			= drGraph.m_iRecHeight;
			m_ClipArea				= drGraph.m_ClipArea;
			m_blEnabledClip			= drGraph.m_blEnabledClip;
			
			// The series list is rebuilt rather than assigned. ClearPoint empties both lists.
			// AddPoint runs once per source series, recreating entries with enabled set to true
			// and m_iCount in step. Then each entry copies from its source, so three source series
			// end up at indices 0, 1 and 2 here.
			ClearPoint();
			for ( int iCnt = 0; iCnt < drGraph.m_aGraphPointData.Count; iCnt ++ )
			{
				AddPoint();
			}
			for ( int iCnt = 0; iCnt < drGraph.m_aGraphPointData.Count; iCnt ++ )
			{
				m_aGraphPointData[iCnt].CopyFrom(drGraph.m_aGraphPointData[iCnt]);
			}
			// The AddPoint loop above created one flag per source series, so index iCnt exists
			// here as long as the source's two lists have equal length.
			for ( int iCnt = 0; iCnt < drGraph.m_ablLineEnabled.Count; iCnt ++ )
			{
				m_ablLineEnabled[iCnt] = drGraph.m_ablLineEnabled[iCnt];
			}
			// Frame, axis, right axis and title font go through their own CopyFrom methods into
			// this instance's existing objects.
			m_FrameData.CopyFrom(drGraph.m_FrameData);
			m_AxisData.CopyFrom(drGraph.m_AxisData);
			m_AxisDataRight.CopyFrom(drGraph.m_AxisDataRight);
			m_szTitle				= drGraph.m_szTitle;
			m_TitleFont.CopyFrom(drGraph.m_TitleFont);
			m_fScaleLineWidth		= drGraph.m_fScaleLineWidth;
			// The error text is cleared, not taken from the source.
			ClearError();
			m_clBackColor = drGraph.m_clBackColor;
			m_blNowDrawing=false;
		}
		//すべて描画の制御部
		//一度こちらに来て、DrawGraphWakuAllの詳細制御部に行く
		//戻りは
		//DrawGraphWakuAllから返ってきて
		//すべて描画の制御部を抜けるだけなので、詳細制御部に続けて書く
		//枠のみ
		#region DrawGraphWakuAll
		public bool DrawGraphWakuAll()
		{
			// Uses the stored control.
			return DrawGraphWakuAll(m_ctlDraw);
		}
		public bool DrawGraphWakuAll( Control ctlDraw)
		{
			bool blRet = false;

			try
			{
				// Unlike the other Control overloads, a non-null argument here also replaces the
				// stored target, so later calls without a control draw to it.
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				else
				{
					m_ctlDraw = ctlDraw;
				}
				if ( ctlDraw != null )
				{
					// CreateGraphics draws straight onto the control, and the using block disposes
					// the Graphics. The picture is lost when the control repaints itself.
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawGraphWakuAll(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawGraphWakuAll]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawGraphWakuAll]"+ex.Message);
			}
			
			return blRet;
		}
		#endregion
		#region DrawGraphWakuAll(Graphics g)
		/// <summary>
		/// Redraws the background, the title and the frame parts in a fixed order. A false from any
		/// scale step ends the method at once with false, and the remaining parts are not drawn.
		/// </summary>
		public bool DrawGraphWakuAll( Graphics gGraphics)
		{
			bool blRet		= false;
			bool blDrawSts	= false;

			ClearError();

			try
			{
				blDrawSts = true;
				// Removes any clip left on this Graphics, so Clear and the frame cover the whole
				// surface.
				gGraphics.ResetClip();			//念のためクリッピング解除
				// Clear wipes everything, plotted data included, so a frame redraw must be
				// followed by redrawing the series.
				gGraphics.Clear(m_clBackColor);
				DrawString( m_iTitleMergin, m_iTitleMergin, m_szTitle, m_TitleFont, FONTSIDE, gGraphics);//タイトル
				// With FrameVisible off, only the background and the title are drawn, and the
				// method still returns true.
				if ( m_FrameData.FrameVisible )
				{
					Pen penFrame			= new Pen(m_FrameData.FrameColor);
					// Outline of the plot rectangle. Grid lines are drawn inside it, so the scale
					// methods skip lines at its edges.
					gGraphics.DrawRectangle(penFrame, m_iRecX, m_iRecY, m_iRecWidth, m_iRecHeight); //描画するグラフ全体の領域を示す外枠
					penFrame.Dispose();
					// Order: horizontal grid lines, X numbers, vertical grid lines, Y numbers,
					// then right-side numbers; text drawn later lies over earlier lines.
					if ( m_FrameData.ScaleVisibleX )				//X軸の目盛り線
					{
						blDrawSts = DrawScaleLineX(gGraphics);
						if ( blDrawSts == false)
						{
							return blRet;
						}
					}
					if ( m_FrameData.ScaleNumVisibleX )				//X軸の目盛り数値
					{
						blDrawSts = DrawScaleStringX(gGraphics);
						if ( blDrawSts == false)
						{
							return blRet;
						}
					}
					if ( m_FrameData.ScaleVisibleY )				//Y軸の目盛り線
					{
						blDrawSts = DrawScaleLineY(gGraphics);
						if ( blDrawSts == false)
						{
							return blRet;
						}
					}
					if ( m_FrameData.ScaleNumVisibleY )				//Y軸の目盛り数値
					{
						blDrawSts = DrawScaleStringY(gGraphics);
						if ( blDrawSts == false)
						{
							return blRet;
						}
					}
					if ( m_FrameData.ScaleNumVisibleYRight )				//データ用右側Y軸の目盛り数値
					{
						blDrawSts = DrawScaleStringYRight(gGraphics);
						if ( blDrawSts == false)
						{
							return blRet;
						}
					}
				}
				blRet	= true;
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawGraphWakuAll]"+ex.Message);
			}
			return blRet;
		}
		#endregion

		//クリッピング※DrawLineをクリッピングで使うのでDrawLineの前に書く
		#region ResetClip(Control ctrl)
		public bool ResetClip( Control ctlDraw)
		{
			bool blRet = false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					// Works on a new Graphics from CreateGraphics, so it clears no clip on any
					// other Graphics object, including one passed to the drawing methods.
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = ResetClip(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[ResetClip]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[ResetClip]"+ex.Message);
			}

			return blRet;
		}
		#endregion
		#region ResetClip( Graphics g)
		public bool ResetClip( Graphics gGraphics)
		{
			bool blRet = false;
			ClearError();
			try
			{
				// Affects only this Graphics object; m_blEnabledClip is left unchanged.
				gGraphics.ResetClip();
				blRet = true;
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[ResetClip]"+ex.Message);
			}
			return blRet;
		}
		#endregion

		//すべて描画の制御部
		//一度こちらに来て、DrawGraphWakuAllの詳細制御部に行く
		//戻りは
		//DrawGraphWakuAllから返ってきて
		//DrawDataから返ってきて
		//すべて描画の制御部を抜けるだけなので、詳細制御部に続けて書く
		//枠とデータすべて
		#region DrawGraphAll( Control ctrlDraw)
		public bool DrawGraphAll( Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					// The whole picture, frame and data, goes to one Graphics, which is disposed
					// when the block ends.
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawGraphAll(g);
					}
				}
				else
				{
					SetError("DrawGraph:[DrawGraphAll]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawGraphAll]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawGraphAll(Graphics gGraphics)
		public bool DrawGraphAll( Graphics gGraphics)
		{
			bool blRet = false;
			bool blDrawSts = true;
			ClearError();
			try
			{
				// The frame goes first because DrawGraphWakuAll clears the surface; series drawn
				// before it would be erased. Data is drawn only when the frame step returned true.
				blDrawSts = DrawGraphWakuAll(gGraphics);
				if ( blDrawSts)								//枠もまともに描画できていたら
				{
					// A failing series stops DrawDataAll at that series; earlier series stay on
					// screen and the result is false.
					blDrawSts = DrawDataAll(gGraphics);		//データ描画
					if ( blDrawSts)							//データもまともに描画できていたら
					{
						blRet = true;
					}
				}
				else
				{
					blRet = false;
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawGraphAll]"+ex.Message);
			}
			return blRet;
		}
		#endregion

		//すべて描画の制御部
		//一度こちらに来て、DrawGraphWakuAllの詳細制御部に行く
		//戻りは
		//DrawDataから返ってきて
		//すべて描画の制御部を抜けるだけなので、詳細制御部に続けて書く
		//枠とデータすべて
		#region DrawGraphOne(キャンバスとサイズ指定)
		public bool DrawGraphOne( int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						// A point index of -1 is added by the Graphics overload, so this call
						// repaints the frame and the whole series.
						blRet = DrawGraphOne(iIndex, g);
					}
				}
				else
				{
					SetError("DrawGraph:[DrawGraphOne]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawGraphOne]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawGraphOne(グラフィックスでiIndexそのまま送る場合)
		public bool DrawGraphOne( int iIndex, Graphics gGraphics)
		{
			// A point index of -1 means the whole series, and it also triggers a full frame
			// redraw.
			return DrawGraphOne(iIndex, -1, gGraphics);
		}
		#endregion
		#region DrawGraphOne(キャンバスとサイズ指定)
		public bool DrawGraphOne( int iIndex, int iLineIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawGraphOne(iIndex, iLineIndex, g);
					}
				}
				else
				{
					SetError("DrawGraph:[DrawGraphOne]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawGraphOne]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawGraphOne(グラフィックスでiIndex指定＋グラフィックス指定)
		public bool DrawGraphOne( int iIndex, int iLineIndex, Graphics gGraphics)
		{
			bool blRet = false;
			bool blDrawSts = true;
			ClearError();
			try
			{
				//線の指定が無いならば枠も再描画
				if ( iLineIndex < 0 )
				{
					// A negative point index repaints the background and the frame first, which
					// also erases other series; only series iIndex is plotted afterwards.
					blDrawSts = DrawGraphWakuAll(gGraphics);
				}
				else
				{
					// With a point index, the frame is left alone and only that point is drawn
					// over the current picture. For a line series that includes its segment back
					// to the previous point.
					blDrawSts = true;
				}
				if ( blDrawSts )
				{
					// The index is not range-checked here; an iIndex outside the list throws
					// inside DrawData and ends in the catch below as a false return.
					blDrawSts = DrawData(iIndex, iLineIndex, gGraphics);			//データ描画
					if ( blDrawSts == false)			//データが正しく描画できていない場合
					{
						return blRet;
					}
					blRet	= true;
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawGraphOne]"+ex.Message);
			}
			return blRet;
		}
		#endregion

		//クリア
		#region ClearGraph(Control c)
		public bool ClearGraph( Control ctlDraw)
		{
			bool blRet = true;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = ClearGraph(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[ClearGraph]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[ClearGraph]"+ex.Message);
				blRet = false;
			}

			return blRet;
		}
		#endregion
		#region ClearGraph(Graphics gGraphics)
		public bool ClearGraph( Graphics gGraphics)
		{
			bool blRet = true;
			ClearError();
			try
			{
				m_blNowDrawing = true;
				// Fills with BackColor only; series and settings are kept, so DrawGraphAll can
				// paint them again.
				gGraphics.Clear( m_clBackColor);
				m_blNowDrawing = false;
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[ClearGraph]"+ex.Message);
				blRet = false;
			}

			return blRet;
		}
		#endregion

		//グラフエリアの再計算
		#region CalcGraphArea
		private bool CalcGraphArea( int iGraphMerginX, int iGraphMerginY, Control ctlDraw)
		{
			bool blRet		= false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						// A Graphics from the control is used because the size comes from its
						// VisibleClipBounds.
						blRet = CalcGraphArea(iGraphMerginX, iGraphMerginY, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[ClearGraph]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[CalcGraphArea]"+ex.Message);
			}
			return blRet;
		}
		private bool CalcGraphArea( int iGraphMerginX, int iGraphMerginY, Graphics gGraphics)
		{
			// The same margin is used for left and right, and another for top and bottom.
			return CalcGraphArea(iGraphMerginX, iGraphMerginX, iGraphMerginY, iGraphMerginY, gGraphics);
		}
		private bool CalcGraphArea( int iGraphMerginX, int iGraphMerginXRight, int iGraphMerginY, int iGraphMerginYUnder, Graphics gGraphics)
		{
			bool blRet		= true;
			m_blNowDrawing	= true;
			ClearError();

			try
			{
				// All four margins must be zero or more; otherwise nothing is stored and false is
				// returned with a message.
				if ( iGraphMerginX >= 0 && iGraphMerginXRight >= 0 && iGraphMerginY >= 0 && iGraphMerginYUnder >= 0 )
				{
					// The margins are stored before the size check, so a margin that is too large
					// stays in the fields even though the call returns false.
					m_iGraphMerginX		= iGraphMerginX;
					m_iGraphMerginXRight= iGraphMerginXRight;
					m_iGraphMerginY		= iGraphMerginY;
					m_iGraphMerginYUnder= iGraphMerginYUnder;
					
					//以下、x,y,width,heightを計算 
					m_iRecY				= m_iGraphMerginY;
					// The plot's top-left corner equals the left and top margins; width and height
					// are what remains of the visible area after both margins are subtracted.
					m_iRecX				= m_iGraphMerginX;
					//ビューポートの高さからマージン両方を減算した値を幅とすることで
					//領域を示す矩形の右下位置を求める
					//少数は四捨五入して計算のずれを防ぐ
					m_iRecHeight		= (int)SELTALIAMath.HasuSyori((double)gGraphics.VisibleClipBounds.Height - (iGraphMerginY + iGraphMerginYUnder),0,SELTALIAMath.EHASUSYORI.SHISYA);
					//ビューポートの幅から左右マージンを減算した値を幅とすることで
					//領域を示す矩形の右下位置を求める
					//少数は四捨五入して計算のずれを防ぐ
					m_iRecWidth			= (int)SELTALIAMath.HasuSyori((double)gGraphics.VisibleClipBounds.Width - (iGraphMerginX + iGraphMerginXRight),0,SELTALIAMath.EHASUSYORI.SHISYA);
					// A margin sum larger than the visible size gives a negative size. With a
					// 400-pixel height and margins of 250 and 200 the height is -50 and the call
					// fails, but the field keeps -50.
					if ( m_iRecHeight < 0 || m_iRecWidth < 0 )
					{
						blRet = false;
						SetError("DrawGraph:[CalcGraphArea]指定されたマージンは大きすぎます。このままでは描画できません。");
					}
					else
					{
						blRet = true;
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[CalcGraphArea]グラフのマージンに負の値が指定されました");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[CalcGraphArea]"+ex.Message);
			}
			// Reached on every path, including after a caught exception.
			m_blNowDrawing = false;
			return blRet;
		}
		#endregion

		#region ResetSize(Control ctlDraw)
		public bool ResetSize( Control ctlDraw)
		{
			bool blRet		= false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						// Recomputes from the stored margins, using the control's current size.
						blRet = ResetSize(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[ResetSize]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[ResetSize]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region ResetSize( Graphics gGraphics)
		public bool ResetSize( Graphics gGraphics)
		{
			// Recomputes the plot rectangle from the current margins and the visible bounds of
			// this Graphics. Call it after the control is resized or after margins are changed
			// through the properties.
			return CalcGraphArea(m_iGraphMerginX, m_iGraphMerginXRight, m_iGraphMerginY, m_iGraphMerginYUnder, gGraphics);
		}
		#endregion
		
		//構造体関係
		#region SetAxisCopyAllGraphPoint
		public void SetAxisCopyAllGraphPoint()
		{
			int iCnt	= 0;
			
			m_blNowDrawing = false;
			ClearError();
			// Assigns the common axis settings to every series, so conversions with a series index
			// use the same range as with -1. Series added later also receive m_AxisData from
			// AddPoint.
			for ( iCnt = 0; iCnt < m_aGraphPointData.Count; iCnt ++ )
			{
				m_aGraphPointData[iCnt].AxisData = m_AxisData;
			}
			m_blNowDrawing = false;
		}
		#endregion

		#region InitDrawGraph
		public void InitDrawGraph()
		{
			InitDrawGraph(m_ctlDraw);
		}
		public void InitDrawGraph( Control ctlDraw)
		{
			try
			{
				// Set here and again in the Graphics overload, so the title margin returns to the
				// default even when no control is available.
				m_iTitleMergin	= TITLEMERGIN;				//タイトルマージン指定なしの時は、初期値セット
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						InitDrawGraph(g);
					}
				}
				else
				{
					SetError("DrawGraph:[InitDrawGraph]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[InitDrawGraph]"+ex.Message);
			}
		}

		public void InitDrawGraph( Graphics gGraphics)
		{
			m_blNowDrawing = false;
			ClearError();
			try
			{
				m_iTitleMergin	= TITLEMERGIN;					//タイトルマージン指定なしの時は、初期値セット

				// Removing the clip makes VisibleClipBounds report the full surface, which
				// CalcGraphArea sizes the plot from.
				gGraphics.ResetClip();					//念のため
				//グラフエリア計算
				CalcGraphArea(GRAPHMERGINX, GRAPHMERGINX, GRAPHMERGINY, GRAPHMERGINY, gGraphics);
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[InitDrawGraph]"+ex.Message);
			}
			// InitStruct runs even when sizing failed. It resets the frame, both axes and the
			// title font, so settings made before this call are lost.
			InitStruct();
			m_blNowDrawing = false;
		}
		#endregion

		#region InitGraphPointData
		//グラフデータをリセット
		public void InitGraphPointData()
		{
			// Removes every series through ClearPoint and then forces a full collection with
			// GC.Collect; indices from AddPoint become invalid.
			m_blNowDrawing = true;
			ClearPoint();
			m_blNowDrawing			= false;
			//Garbage Collector  
			GC.Collect();
		}
		#endregion
		
		//再描画のために構造体をクリア
		#region InitStruct
		private void InitStruct()
		{
			// Resets the four settings objects. InitDrawGraph calls it, so it runs during
			// construction with a control.
			m_blNowDrawing = true;
			ClearError();
			m_FrameData.InitFrame();
			m_AxisData.InitAxis();
			m_AxisDataRight.InitAxis();
			m_TitleFont.InitFont();
			m_blNowDrawing = false;
		}
		#endregion

		//線を引く制御部
		//一度ここに来て、線を引く詳細部に行く
		//戻りは
		//詳細部からで、ここを抜けるので、詳細部に書き加えるだけ
		#region DrawLine
		public bool DrawLine( float fStartX, float fStartY, float fEndX, float fEndY, Color clLineColor, float fWidth, Control ctlDraw)
		{
			bool blRet = false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawLine(fStartX, fStartY, fEndX, fEndY, clLineColor, fWidth, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawLine]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawLine( float fStartX, float fStartY, float fEndX, float fEndY, Color clLineColor, float fWidth, Graphics gGraphics)
		{
			bool blRet = false;
			// The pen is created outside the try and disposed after it, so it is released after a
			// caught exception as well.
			Pen penLine				= new Pen(clLineColor, fWidth);
			m_blNowDrawing		= true;
			ClearError();
			try
			{
				gGraphics.DrawLine(penLine, fStartX, fStartY, fEndX, fEndY);
				blRet		= true;
			}
			catch (Exception ex)
			{
				blRet =  false;
				SetError("DrawGraph:[DrawLine]"+ex.Message);
			}
			penLine.Dispose();
			m_blNowDrawing = false;
			return blRet;
		}
		public bool DrawLine( double dStartX, double dStartY, double dEndX, double dEndY, Color clLineColor, float fWidth, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawLine(dStartX, dStartY, dEndX, dEndY, clLineColor, fWidth, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawLine]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawLine( double dStartX, double dStartY, double dEndX, double dEndY, Color clLineColor, float fWidth, Graphics gGraphics)
		{
			// Index -1 maps with the common axis m_AxisData.
			return DrawLine(dStartX, dStartY, dEndX, dEndY, clLineColor, fWidth, -1, gGraphics);
		}
		#endregion

		#region DrawLine( float fStartX, float fStartY, float fEndX, float fEndY, Color clLineColor, float fWidth, int iIndex, Control ctrl)
		public bool DrawLine( double dStartX, double dStartY, 
			double dEndX, double dEndY,
			Color clLineColor, float fWidth,
			int iIndex,
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawLine(dStartX, dStartY, dEndX, dEndY, clLineColor, fWidth, iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawLine]Index="+iIndex+":"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawLine( double dStartX, double dStartY, double dEndX, double dEndY, Color clLineColor, float fWidth, int iIndex, Graphics gGraphics)
		public bool DrawLine( double dStartX, double dStartY, 
			double dEndX, double dEndY, 
			Color clLineColor, float fWidth, 
			int iIndex, 
			Graphics gGraphics)
		{
			// Both ends are mapped with the same series index, so a line given in data units
			// follows that series' own axis range.
			float fStartX = 0, fStartY = 0, fEndX = 0, fEndY = 0;

			ConvertPicXY(dStartX, dStartY, ref fStartX, ref fStartY, iIndex);
			ConvertPicXY(dEndX, dEndY, ref fEndX, ref fEndY, iIndex);
			return DrawLine( fStartX, fStartY, fEndX, fEndY, clLineColor, fWidth, gGraphics);
		}
		#endregion
		
		//破線を引く制御部
		//一度ここに来て、線を引く詳細部に行く
		//戻りは
		//詳細部からで、ここを抜けるので、詳細部に書き加えるだけ
		#region DrawLine
		public bool DrawLineDash( float fStartX, float fStartY, float fEndX, float fEndY, Color clLineColor, float fWidth, Control ctlDraw)
		{
			bool blRet = false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawLineDash(fStartX, fStartY, fEndX, fEndY, clLineColor, fWidth, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawLine]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawLineDash( float fStartX, float fStartY, float fEndX, float fEndY, Color clLineColor, float fWidth, Graphics gGraphics)
		{
			bool blRet = false;
			Pen penLine				= new Pen(clLineColor, fWidth);
			// The DashDotDot pattern is the only difference from DrawLine.
			penLine.DashStyle		= System.Drawing.Drawing2D.DashStyle.DashDotDot;
			m_blNowDrawing			= true;
			ClearError();
			try
			{
				gGraphics.DrawLine(penLine, fStartX, fStartY, fEndX, fEndY);
				blRet		= true;
			}
			catch (Exception ex)
			{
				blRet =  false;
				SetError("DrawGraph:[DrawLineDash]"+ex.Message);
			}
			penLine.Dispose();
			m_blNowDrawing = false;
			return blRet;
		}
		public bool DrawLineDash( double dStartX, double dStartY, double dEndX, double dEndY, Color clLineColor, float fWidth, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawLineDash(dStartX, dStartY, dEndX, dEndY, clLineColor, fWidth, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawLine]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawLineDash( double dStartX, double dStartY, double dEndX, double dEndY, Color clLineColor, float fWidth, Graphics gGraphics)
		{
			// Index -1 selects the common axis, as in DrawLine.
			return DrawLineDash(dStartX, dStartY, dEndX, dEndY, clLineColor, fWidth, -1, gGraphics);
		}
		#endregion

		#region DrawLine( float fStartX, float fStartY, float fEndX, float fEndY, Color clLineColor, float fWidth, int iIndex, Control ctrl)
		public bool DrawLineDash( double dStartX, double dStartY, 
			double dEndX, double dEndY,
			Color clLineColor, float fWidth,
			int iIndex,
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawLineDash(dStartX, dStartY, dEndX, dEndY, clLineColor, fWidth, iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawLine]Index="+iIndex+":"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawLine( double dStartX, double dStartY, double dEndX, double dEndY, Color clLineColor, float fWidth, int iIndex, Graphics gGraphics)
		public bool DrawLineDash( double dStartX, double dStartY, 
			double dEndX, double dEndY, 
			Color clLineColor, float fWidth, 
			int iIndex, 
			Graphics gGraphics)
		{
			float fStartX = 0, fStartY = 0, fEndX = 0, fEndY = 0;

			// Each end is mapped with the series axis before the dashed line is drawn in pixels.
			ConvertPicXY(dStartX, dStartY, ref fStartX, ref fStartY, iIndex);
			ConvertPicXY(dEndX, dEndY, ref fEndX, ref fEndY, iIndex);
			return DrawLineDash( fStartX, fStartY, fEndX, fEndY, clLineColor, fWidth, gGraphics);
		}
		#endregion

		//1項目毎のコンテキストが違うので、以下の文字列描画は、各グラフィックスでの変更を希望するインスタンスを受け取る
		//文字列描画の制御部
		//1度ここにきて、文字列描画の詳細制御部に行く
		//戻りは
		//ここを抜けるので、詳細制御部に続けて記載
		#region DrawString
		public bool DrawString( float fPointX, float fPointY, string szData, TypFont FontType, int iType, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString(fPointX, fPointY, szData, FontType, iType, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawString( float fPointX, float fPointY, string szData, TypFont FontType, int iType, Graphics gGraphics)
		{
			return DrawString(fPointX, fPointY, szData, FontType, iType, 0F, gGraphics);
		}
		public bool DrawString( float fPointX, float fPointY, string szData, TypFont FontType, int iType, float fAngle, Graphics gGraphics)
		{
			bool blRet = true;
			ClearError();
			m_blNowDrawing			= true;					
			try
			{
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				// A generic monospace family is used; size, style and color come from the TypFont
				// passed in.
				Font ftFont				= new Font(
														new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
														FontType.FontSize, 
														FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				// Any iType other than FONTSIDE or FONTLENGTH leaves the flags at zero, which
				// draws horizontally.
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else if(iType == FONTLENGTH)
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				// The origin moves to the point and the drawing then rotates, so the text turns
				// about its own top-left anchor; -90 makes it read bottom to top from (fPointX,
				// fPointY). ResetTransform afterwards also discards any transform the caller had
				// set on this Graphics.
				gGraphics.TranslateTransform(fPointX,fPointY);		//基準位置を移動
				gGraphics.RotateTransform(fAngle);					//画面回転
				gGraphics.DrawString(szData, ftFont, brushFont, 0, 0, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
				blRet	= true;
			}
			catch(Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString]"+ex.Message);
			}
			//回転後は戻す
			gGraphics.ResetTransform();
			m_blNowDrawing			= false;					
			return blRet;
		}
		#endregion
		
		#region DrawString2(目盛りをグラフエリアを考えない場合で書く)
		//描画基準位置をサイズに合わせ水平位置着地点指定、左上から書く
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		public bool DrawString2( float fPointX, float fPointY, string szData, TypFont FontType, int iType, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString2(fPointX, fPointY, szData, FontType, iType, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString2]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString2]"+ex.Message);
			}
			return blRet;
		}
		
		public bool DrawString2( float fPointX, float fPointY, string szData, TypFont FontType, int iType, Graphics gGraphics)
		{
			bool blRet = true;
			m_blNowDrawing			= true;					//メッセージの制御
			ClearError();
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
														new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
														FontType.FontSize, 
														FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else if(iType == FONTLENGTH)
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				// Measured with unlimited width so the text is not wrapped. Y then moves up by the
				// full height, so fPointY becomes the bottom edge: text 14 pixels high asked at y
				// 300 starts at y 286.
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);
				fPointY						-= szSizeF.Height;
				gGraphics.DrawString(szData, ftFont, brushFont, fPointX, fPointY, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
			}
			catch(Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString2]"+ex.Message);
			}
			m_blNowDrawing			= false;					//メッセージの制御
			return blRet;
		}
		#endregion
		#region DrawString3(目盛りをグラフエリアを考えない場合で書く)
		//描画基準位置をサイズに合わせ垂直位置センタリング、左上から書く
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		public bool DrawString3( float fPointX, float fPointY, string szData, TypFont FontType, int iType, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString3(fPointX, fPointY, szData, FontType, iType, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString3]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString3]"+ex.Message);
			}
			return blRet;
		}
		
		public bool DrawString3( float fPointX, float fPointY, string szData, TypFont FontType, int iType, Graphics gGraphics)
		{
			bool blRet = true;
			m_blNowDrawing			= true;					//メッセージの制御
			ClearError();
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
														new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
														FontType.FontSize, 
														FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else if(iType == FONTLENGTH)
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				// Y moves up by half the measured height, so fPointY becomes the vertical center:
				// text 14 pixels high at y 300 starts at y 293.
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);
				fPointY						-= szSizeF.Height/2;
				gGraphics.DrawString(szData, ftFont, brushFont, fPointX, fPointY, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
			}
			catch(Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString3]"+ex.Message);
			}
			m_blNowDrawing			= false;					//メッセージの制御
			return blRet;
		}
		#endregion
		#region DrawStringCenter(センタリング文字列描画)
		//センタリング文字列描画
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		public bool DrawStringCenter( float fX,   float fWidth, float fY, float fHeight, 
									string szData, 
									TypFont FontType, int iType, 
									Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawStringCenter(fX, fWidth, fY, fHeight, 
															szData, 
															FontType, iType, 
															g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawStringCenter]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringCenter]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawStringCenter(	float fX, float fWidth, float fY, float fHeight, 
									string szData, 
									TypFont FontType, int iType, 
									Graphics gGraphics)
		{
			bool blRet		= true;
			float fX2, fY2;
			float fX1Diff	= 0;
			float fY1Diff	= 0;
			m_blNowDrawing	= true;						//メッセージの制御
			ClearError();
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
														new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
														FontType.FontSize, 
														FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);

				// Centers the measured text in the given box. With fX 60, width 20 and text 30
				// wide, fX2 is 60 + 10 - 15 = 55; vertical centering works the same way.
				fX1Diff						= szSizeF.Width/2;
				fY1Diff						= szSizeF.Height/2;
				fX2							= fX+fWidth/2 - fX1Diff;
				fY2							= fY+fHeight/2 - fY1Diff;
				// Negative positions become 0, so text near the top or left edge is pushed inside
				// instead of staying centered.
				if ( fX2 < 0 )
				{
					fX2 = 0;
				}
				if ( fY2 < 0 )
				{
					fY2 = 0;
				}

				gGraphics.DrawString(szData, ftFont, brushFont, fX2, fY2, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
				blRet						= true;
			}
			catch(Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringCenter]"+ex.Message);
			}
			m_blNowDrawing	= false;					//メッセージの制御
			return blRet;
		}
		#endregion
		#region DrawStringRight(右寄せ文字列描画)
		//右寄せ文字列描画
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		public bool DrawStringRight( float fX,   float fWidth, float fY, float fHeight, 
			string szData, 
			TypFont FontType, int iType, 
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawStringRight(fX, fWidth, fY, fHeight, 
							szData, 
							FontType, iType, 
							g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawStringRight]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringRight]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawStringRight(	float fX, float fWidth, float fY, float fHeight, 
			string szData, 
			TypFont FontType, int iType, 
			Graphics gGraphics)
		{
			bool blRet		= true;
			float fX2, fY2;
			float fX1Diff	= 0;
			float fY1Diff	= 0;
			m_blNowDrawing	= true;						//メッセージの制御
			ClearError();
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
					new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
					FontType.FontSize, 
					FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);
				
				// Right-aligns in the box: fX 0, width 70 and text 40 wide give fX2 30. Vertical
				// centering and the clamp to 0 match DrawStringCenter.
				fX1Diff						= szSizeF.Width;
				fY1Diff						= szSizeF.Height/2;
				fX2							= fX+fWidth - fX1Diff;
				fY2							= fY+fHeight/2 - fY1Diff;
				if ( fX2 < 0 )
				{
					fX2 = 0;
				}
				if ( fY2 < 0 )
				{
					fY2 = 0;
				}

				gGraphics.DrawString(szData, ftFont, brushFont, fX2, fY2, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
				blRet						= true;
			}
			catch(Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringRight]"+ex.Message);
			}
			m_blNowDrawing	= false;					//メッセージの制御
			return blRet;
		}
		#endregion
		
		#region DrawStringCenterBottom(下寄せセンタリング文字列描画)
		//下寄せセンタリング文字列描画
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		public bool DrawStringCenterBottom( float fX,   float fWidth, 
									string szData, 
									TypFont FontType, int iType, 
									Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawStringCenterBottom(fX, fWidth, 
															szData, 
															FontType, iType, 
															g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawStringCenterBottom]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringCenterBottom]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawStringCenterBottom(	float fX, float fWidth,
									string szData, 
									TypFont FontType, int iType, 
									Graphics gGraphics)
		{
			bool blRet		= true;
			float fX2, fY2;
			float fX1Diff	= 0;
			float fY1Diff	= 0;
			ClearError();
			m_blNowDrawing	= true;						//メッセージの制御
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
														new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
														FontType.FontSize, 
														FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);

				fX1Diff						= szSizeF.Width/2;
				fY1Diff						= szSizeF.Height/2;
				fX2							= fX+fWidth/2 - fX1Diff;
				// The horizontal center comes from the arguments, but Y is the bottom of the
				// visible area minus the text height, so the text sits on the lower edge of the
				// surface whatever the plot size. There is no clamp to zero here.
				fY2							= gGraphics.VisibleClipBounds.Bottom - szSizeF.Height;//下寄せにすること

				gGraphics.DrawString(szData, ftFont, brushFont, fX2, fY2, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
				blRet						= true;
			}
			catch(Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringCenterBottom]"+ex.Message);
			}
			
			m_blNowDrawing	= false;					//メッセージの制御
			return blRet;
		}
		#endregion
		#region DrawStringCenterLeft(左寄せセンタリング文字列描画)
		//左寄せセンタリング文字列描画
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		#region DrawStringCenterLeft
		public bool DrawStringCenterLeft( float fY,   float fHeight, 
									string szData, 
									TypFont FontType, int iType, 
									Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawStringCenterLeft(fY, fHeight, szData, FontType, iType, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawStringCenterLeft]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringCenterLeft]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawStringCenterLeft(	float fY, float fHeight, 
									string szData, 
									TypFont FontType, int iType, 
									Graphics gGraphics)
		{
			// Angle 0 draws horizontally at the left edge, still anchored half a text width below
			// the box center.
			return DrawStringCenterLeft( fY, fHeight, 
																szData, 
																FontType, iType, 
																0,
																gGraphics);
		}
		public bool DrawStringCenterLeft(	float fY, float fHeight, 
									string szData, 
									TypFont FontType, int iType, 
									float fAngle,
									Graphics gGraphics)
		{
			bool blRet		= true;
			float fX2, fY2;
			float fX1Diff	= 0;
			float fY1Diff	= 0;
			ClearError();
			m_blNowDrawing	= true;						//メッセージの制御
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
														new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
														FontType.FontSize, 
														FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);

				fX1Diff						= szSizeF.Width/2;
				fY1Diff						= szSizeF.Height/2;
				// X is the left edge of the visible area. Y adds half the text width, not the
				// height, because after a -90 turn the text runs upward from the anchor. A
				// 100-pixel label for a box from 50 to 350 is anchored at 200 + 50 = 250 and ends
				// at 150.
				fX2							= gGraphics.VisibleClipBounds.Left;
				fY2							= fY+fHeight/2 + fX1Diff;
				gGraphics.TranslateTransform(fX2,fY2);		//基準位置を移動
				gGraphics.RotateTransform(fAngle);			//画面回転
				gGraphics.DrawString(szData, ftFont, brushFont, 0, 0, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
				blRet						= true;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawStringCenterLeft]"+ex.Message);
				blRet = false;
			}
			//回転後は戻す
			gGraphics.ResetTransform();

			m_blNowDrawing	= false;					//メッセージの制御
			return blRet;
		}
		#endregion
		#endregion
		#region DrawStringCenterRight(右寄せセンタリング文字列描画)
		//右寄せセンタリング文字列描画
		//※DrawStringの「左上から書く」ことでは、基準が始点というだけで、サイズではない。
		//特にサイズによって、文字位置が左右にずれた。
		//この関数では始点からのサイズをかいて文字列描画のX、Yに反映してある
		public bool DrawStringCenterRight( float fY,   float fHeight, 
			string szData, 
			TypFont FontType, int iType, 
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawStringCenterRight(fY, fHeight, szData, FontType, iType, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawStringCenterRight]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawStringCenterRight]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawStringCenterRight(	float fY, float fHeight, 
			string szData, 
			TypFont FontType, int iType, 
			Graphics gGraphics)
		{
			return DrawStringCenterRight( fY, fHeight, 
				szData, 
				FontType, iType, 
				0,
				gGraphics);
		}
		public bool DrawStringCenterRight(	float fY, float fHeight, 
			string szData, 
			TypFont FontType, int iType, 
			float fAngle,
			Graphics gGraphics)
		{
			bool blRet		= true;
			float fX2, fY2;
			float fX1Diff	= 0;
			float fY1Diff	= 0;
			ClearError();
			m_blNowDrawing	= true;						//メッセージの制御
			try
			{
				SizeF szSizeF;
				SolidBrush brushFont	= new SolidBrush(FontType.FontColor);
				Font ftFont				= new Font(
					new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 
					FontType.FontSize, 
					FontType.FontStyle);
				StringFormat stringform	= new StringFormat();
				if(iType == FONTSIDE)
				{
					stringform.FormatFlags = 0;						//通常の文字式
				}
				else
				{
					stringform.FormatFlags = StringFormatFlags.DirectionVertical ;//縦書きの文字式
				}
				szSizeF						= gGraphics.MeasureString(szData, ftFont ,int.MaxValue, stringform);
				
				fX1Diff						= szSizeF.Width/2;
				fY1Diff						= szSizeF.Height/2;
				// After a -90 turn the text's height extends to the right of the anchor, so
				// subtracting the height keeps the label inside the right edge. Y is centered on
				// the box the same way as in DrawStringCenterLeft.
				fX2							= gGraphics.VisibleClipBounds.Right - szSizeF.Height;
				fY2							= fY+fHeight/2 + fX1Diff;
				gGraphics.TranslateTransform(fX2,fY2);		//基準位置を移動
				gGraphics.RotateTransform(fAngle);			//画面回転
				gGraphics.DrawString(szData, ftFont, brushFont, 0, 0, stringform);
				stringform.Dispose();
				ftFont.Dispose();
				ftFont.FontFamily.Dispose();
				brushFont.Dispose();
				blRet						= true;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawStringCenterRight]"+ex.Message);
				blRet = false;
			}
			//回転後は戻す
			gGraphics.ResetTransform();
			m_blNowDrawing	= false;					//メッセージの制御
			return blRet;
		}
		#endregion

		//文字列計算の制御部
		//1度ここにきて、文字列描画の詳細制御部に行く
		//戻りは
		//ここを抜けるので、詳細制御部に続けて記載
		#region DrawString( double dPointX, double dPointY, string szData, nsStructGarroTro.TypFont FontType, int iType, Control ctrl)
		public bool DrawString( double dPointX, double dPointY, string szData, TypFont FontType, int iType, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString(dPointX, dPointY, szData, FontType, iType, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawString( double dPointX, double dPointY, string szData, TypFont FontType, int iType, Graphics gGraphics)
		{
			// Index -1 maps with the common axis.
			return DrawString(dPointX, dPointY, szData, FontType, iType, -1, gGraphics);
		}
		#endregion
		#region DrawString( double dPointX, double dPointY, string szData, nsStructGarroTro.TypFont FontType, int iType, int iIndex, Control ctrl)
		public bool DrawString( double dPointX, double dPointY, string szData, TypFont FontType, int iType, int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString(dPointX, dPointY, szData, FontType, iType, iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawString( double dPointX, double dPointY, string szData, TypFont FontType, int iType, int iIndex, Graphics gGraphics)
		{
			bool blRet = true;
			float fPointX = 0, fPointY = 0;
			try
			{
				m_blNowDrawing			= true;				//メッセージの制御
				// The data point is mapped with the series axis, and the string's top-left corner
				// goes there.
				ConvertPicXY(dPointX, dPointY, ref fPointX, ref fPointY, iIndex);
				blRet = DrawString(fPointX, fPointY, szData, FontType, iType, gGraphics);
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawString]"+ex.Message);
				blRet = false;
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion
		
		#region DrawString2( double dPointX, double dPointY, string szData, nsStructGarroTro.TypFont FontType, int iType, Graphics gGraphics)
		public bool DrawString2( double dPointX, double dPointY, string szData, TypFont FontType, int iType, Graphics gGraphics)
		{
			return DrawString2(dPointX, dPointY, szData, FontType, iType, -1, gGraphics);
		}
		#endregion
		#region DrawString2( double dPointX, double dPointY, string szData, nsStructGarroTro.TypFont FontType, int iType, int iIndex, Control ctrl)
		public bool DrawString2( double dPointX, double dPointY, string szData, TypFont FontType, int iType, int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString2(dPointX, dPointY, szData, FontType, iType, iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString2]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString2]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawString2( double dPointX, double dPointY, string szData, TypFont FontType, int iType, int iIndex, Graphics gGraphics)
		{
			bool blRet = true;
			float fPointX = 0, fPointY = 0;
			try
			{
				m_blNowDrawing			= true;				//メッセージの制御
				// The data point is mapped first; DrawString2 then puts the text's bottom edge on
				// it.
				ConvertPicXY(dPointX, dPointY, ref fPointX, ref fPointY, iIndex);
				blRet = DrawString2(fPointX, fPointY, szData, FontType, iType, gGraphics);
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawString2]"+ex.Message);
				blRet = false;
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion
		#region DrawString3( double dPointX, double dPointY, string szData, nsStructGarroTro.TypFont FontType, int iType, Graphics gGraphics)
		public bool DrawString3( double dPointX, double dPointY, string szData, TypFont FontType, int iType, Graphics gGraphics)
		{
			return DrawString3(dPointX, dPointY, szData, FontType, iType, -1, gGraphics);
		}
		#endregion
		#region DrawString3( double dPointX, double dPointY, string szData, nsStructGarroTro.TypFont FontType, int iType, int iIndex, Control ctlDraw)
		public bool DrawString3( double dPointX, double dPointY, string szData, TypFont FontType, int iType, int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawString3(dPointX, dPointY, szData, FontType, iType, iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawString3]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawString3]"+ex.Message);
			}
			return blRet;
		}
		public bool DrawString3( double dPointX, double dPointY, string szData, TypFont FontType, int iType, int iIndex, Graphics gGraphics)
		{
			bool blRet = true;
			float fPointX = 0, fPointY = 0;
			try
			{
				m_blNowDrawing			= true;				//メッセージの制御
				// The data point is mapped first; DrawString3 then centers the text vertically on
				// it.
				ConvertPicXY(dPointX, dPointY, ref fPointX, ref fPointY, iIndex);
				blRet = DrawString3(fPointX, fPointY, szData, FontType, iType, gGraphics);
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawString3]"+ex.Message);
				blRet = false;
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion

		#region DrawCircle(キャンバスとサイズ指定)
		//円を描く制御部
		//1度ここに来て、描画の詳細部に行く
		//戻りは
		//ここをそのまま抜けるのでここに書く
		public bool DrawCircle( float fPointX, float fPointY, 
			Color clColor,                                       
			float fSize,
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawCircle(fPointX, fPointY, 
							clColor,
							fSize,
							g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawCircle]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawCircle]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawCircle(グラフィックスでサイズ指定)
		public bool DrawCircle( float fPointX, float fPointY,
			Color clColor,                                       
			float fSize,
			Graphics gGraphics)
		{
			bool blRet = true;
			ClearError();
			m_blNowDrawing = true;
			try
			{
				float fSizeHalf;
				SolidBrush brushPointColor = new SolidBrush(clColor);
				// Centers the disc on the point: (100, 80) with size 6 fills a 6 by 6 box starting
				// at (97, 77).
				fSizeHalf = fSize / 2;
				gGraphics.FillPie(brushPointColor, fPointX - fSizeHalf , fPointY - fSizeHalf, fSize, fSize, 0 , POINTANGLE);
				brushPointColor.Dispose();
				blRet = true;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawCircle]"+ex.Message);
				blRet = false;
			}
			m_blNowDrawing	= false;						//メッセージの制御
			return blRet;
		}
		#endregion
		#region DrawCircle(キャンバスとサイズ指定＋ｘｙを物理量として描画)
		public bool DrawCircle( double dPointX, double dPointY, 
			Color clColor,                                       
			float fSize,
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawCircle(dPointX, dPointY, 
							clColor,
							fSize,
							g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawCircle]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawCircle]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawCircle(グラフィックスでｘｙを物理量として描画)
		public bool DrawCircle( double dPointX, double dPointY,
			Color clColor,                                       
			float fSize,
			Graphics gGraphics)
		{
			// Index -1 maps the center with the common axis.
			return DrawCircle(dPointX, dPointY, clColor, fSize, -1, gGraphics);
		}
		#endregion
		#region DrawCircle(キャンバスとサイズ指定＋ｘｙを物理量として描画＋indexを管理)
		public bool DrawCircle( double dPointX, double dPointY, 
			Color clColor,                                       
			float fSize,
			int iIndex,
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawCircle(dPointX, dPointY, 
							clColor,
							fSize,
							iIndex,
							g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawCircle]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawCircle]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawCircle(グラフィックスでｘｙを物理量として描画+indexを管理)
		public bool DrawCircle( double dPointX, double dPointY,
			Color clColor,                                       
			float fSize,
			int iIndex,
			Graphics gGraphics)
		{
			bool blRet = false;
			float fPointX = 0, fPointY = 0;
			try
			{
				m_blNowDrawing			= true;				//メッセージの制御
				// Only the center is mapped; fSize stays in pixels, so markers keep their size at
				// any zoom.
				ConvertPicXY(dPointX, dPointY, ref fPointX, ref fPointY, iIndex);
				blRet = DrawCircle(fPointX, fPointY, 
					clColor, 
					fSize, 
					gGraphics);
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawCircle]"+ex.Message);
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion

		#region DrawRectangle(キャンバスとサイズ指定)
		//四角を描く制御部
		//1度ここに来て、描画の詳細部に行く
		//戻りは
		//ここをそのまま抜けるのでここに書く
		public bool DrawRectangle( float fX1, float fY1, 
									  float fX2, float fY2,                                       
									  Color clColor, float fLineWidth, 
									  bool blFill,
			Control ctlDraw)
		{
			bool blRet = false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawRectangle(fX1, fY1, 
												fX2, fY2, 
												clColor, fLineWidth,  
												blFill,
												g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawRectangle]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawRectangle]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawRectangle(グラフィックスでサイズ指定)
		public bool DrawRectangle( float fX1, float fY1, 
			float fX2, float fY2,                                       
			Color clColor, float fLineWidth,
			bool blFill,
			Graphics gGraphics)
		{
			bool blRet = false;
			ClearError();
			m_blNowDrawing = true;
			try
			{
				if ( blFill )
				{
					SolidBrush brushRecColor = new SolidBrush(clColor);
					// Width and height are the coordinate differences, so the first corner is the
					// top-left. DrawDataBar passes the point at the data value first and the point
					// at the axis minimum second.
					gGraphics.FillRectangle(brushRecColor, fX1, fY1, fX2 - fX1, fY2 - fY1);
					brushRecColor.Dispose();
				}
				else
				{
					Pen penFrame = new Pen(clColor, fLineWidth);
					gGraphics.DrawRectangle(penFrame, fX1, fY1, fX2 - fX1, fY2 - fY1);
					penFrame.Dispose();
				}
				blRet = true;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawRectangle]"+ex.Message);
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion

		#region DrawRectangle
		public bool DrawRectangle( double dX1, double dY1, 
								   double dX2, double dY2,                                       
								   Color clColor, float fLineWidth, 
								   bool blFill,
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawRectangle(dX1, dY1, dX2, dY2, clColor, fLineWidth, blFill, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawRectangle]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawRectangle]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawRectangle
		public bool DrawRectangle( double dX1, double dY1, 
			double dX2, double dY2,                                       
			Color clColor, float fLineWidth,
			bool blFill,
			Graphics gGraphics)
		{
			return DrawRectangle(dX1, dY1, dX2, dY2, clColor, fLineWidth, blFill, -1, gGraphics);
		}
		#endregion
		#region DrawRectangle
		public bool DrawRectangle( double dX1, double dY1, 
			double dX2, double dY2,                                       
			Color clColor, float fLineWidth,
			bool blFill, 
			int iIndex, 
			Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawRectangle(dX1, dY1, dX2, dY2, clColor, fLineWidth, blFill, iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawRectangle]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawRectangle]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region ExecDrawRectangle
		public bool DrawRectangle( double dX1, double dY1, 
			double dX2, double dY2,                                       
			Color clColor, float fLineWidth, 
			bool blFill, 
			int iIndex,
			Graphics gGraphics)
		{
			bool blRet = false;
			float fX1 = 0, fY1 = 0, fX2 = 0, fY2 = 0;
			try
			{
				m_blNowDrawing			= true;				//メッセージの制御
				// The two corners are mapped separately. Pixel Y grows downward, so the first
				// corner is the top-left only when dY1 is the larger value.
				ConvertPicXY(dX1, dY1,
					ref fX1, ref fY1,
					iIndex);
				ConvertPicXY(dX2, dY2,
					ref fX2, ref fY2,
					iIndex);				
				blRet = DrawRectangle(fX1, fY1, fX2, fY2, clColor, fLineWidth, blFill, gGraphics);
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawRectangle]"+ex.Message);
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion
		
		//目盛り描画
		#region DrawScaleLineX(X軸の目盛り線)
		public bool DrawScaleLineX(Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawScaleLineX(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawScaleLineX]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleLineX]"+ex.Message);
			}
			return blRet;
		}
		/// <summary>
		/// Draws the horizontal grid lines across the plot, one per ScalePitchY step of the Y
		/// range, leaving out the bottom and top edges that the frame rectangle already draws.
		/// </summary>
		public bool DrawScaleLineX(Graphics gGraphics)
		{
			bool	blRet	= false;
			bool	blDrawSts= false;
			
			ClearError();
			try
			{
				blDrawSts		= true;					//準備OK

				//X軸の目盛り線
				if ( m_FrameData.ScalePitchY > 0)
				{
					double	dVal;
					int		iCnt;
					// Example: Y from 0 to 200 with pitch 50 gives dVal 4 and a spacing of 300 / 4
					// = 75 on a 300-pixel plot at y 50. Lines fall at 300 - 75 + 50 = 275, then
					// 200 and 125. iMax is the HasuSyori result for dVal minus one, so three lines
					// when that result is 4.
					double	dMinMax = m_AxisData.m_dMaxY - m_AxisData.m_dMinY;
					dVal	= dMinMax/m_FrameData.ScalePitchY;
					float	fVal, fMin, fMax, fStart, fEnd;
					int		iMax = (int)SELTALIAMath.HasuSyori(dVal,0,SELTALIAMath.EHASUSYORI.KIRIAGE)-1;
					// A zero or negative span draws nothing, and the method still returns true.
					if ( (float)dVal > 0 )
					{
						fVal = m_iRecHeight/(float)dVal;
						fMin = m_iRecX;						//線を描く始点
						fMax = m_iRecX+m_iRecWidth;			//線を描く終点
						fStart = m_iRecHeight-fVal+m_iRecY;	//線を描く左終点１
						fEnd = fStart;						//線を書く右終点１
						// Stops at the first DrawLine failure, whose message stays in
						// ErrorMessage.
						for (iCnt = 0; iCnt < iMax && blDrawSts; iCnt ++ )		//目盛りの数だけ線を引く
						{
							blDrawSts= DrawLine(fMin, fStart, fMax, fEnd,
								m_FrameData.FrameColor, 
								m_fScaleLineWidth,
								gGraphics);
							fStart -= fVal;					//線を描く左終点計算
							fEnd = fStart;					//線を書く右終点計算
						}
					}
				}
				if ( !blDrawSts )
				{
					blRet = false;

				}
				else
				{
					blRet = true;

				}

			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleLineX]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawScaleLineY(Y軸の目盛り線)
		public bool DrawScaleLineY(Control ctlDraw)
		{
			bool blRet		= false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawScaleLineY(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawScaleLineY]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleLineY]"+ex.Message);
			}
			return blRet;
		}
		/// <summary>
		/// Draws vertical grid lines, one per ScalePitchX step of the X range, starting one step
		/// right of the left edge. X from 0 to 100 with pitch 25 on a 500-pixel plot at x 70 gives
		/// lines at 195, 320 and 445.
		/// </summary>
		public bool DrawScaleLineY(Graphics gGraphics)
		{
			bool	blRet			= false;
			bool	blDrawSts		= true;

			ClearError();
			try
			{
				//Y軸の目盛り線
				if ( m_FrameData.ScalePitchX > 0)
				{
					double	dVal;
					int		iCnt;
					double	dMinMax = m_AxisData.MaxX - m_AxisData.MinX;
					dVal	= dMinMax/m_FrameData.ScalePitchX;
					float	fVal, fStart, fEnd, fMin, fMax;
					int		iMax = (int)SELTALIAMath.HasuSyori(dVal,0,SELTALIAMath.EHASUSYORI.KIRIAGE)-1;
					if ( (float)dVal > 0 )
					{
						fVal = m_iRecWidth/(float)dVal;
						fStart = m_iRecX+fVal;				//線を描く左始点
						fEnd = fStart;						//線を描く左終点
						fMin = m_iRecY;						//線を描く上始点
						fMax = m_iRecY+m_iRecHeight;			//線を描く下終點
						for (iCnt = 0; iCnt < iMax && blDrawSts; iCnt ++ )		//目盛りの数だけ線を引く
						{
							blDrawSts = DrawLine(fStart, fMin, fEnd, fMax,
								m_FrameData.FrameColor,
								m_fScaleLineWidth,
								gGraphics);
							fStart += fVal;					//線を描く左始点計算
							fEnd = fStart;					//線を描く左終点計算
						}
					}
				}

				// A DrawLine failure ends the loop and is returned here; after an exception the
				// catch leaves blRet false.
				blRet = blDrawSts;

			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawScaleLineX]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawScaleStringX(X軸の目盛り文字列)
		public bool DrawScaleStringX(Control ctlDraw)
		{
			bool blRet		= false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawScaleStringX(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawScaleStringX]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleStringX]"+ex.Message);
			}
			return blRet;
		}
		/// <summary>
		/// Writes the X label at the bottom of the surface, the minimum and maximum numbers under
		/// the plot corners, then numbers every ScaleNumIntervalX. Only an exception returns false;
		/// the helpers' results are not checked.
		/// </summary>
		public bool DrawScaleStringX(Graphics gGraphics)
		{
			bool	blRet			= false;
			ClearError();
			try
			{
				//X軸ラベル
				DrawStringCenterBottom(	m_iRecX, m_iRecWidth,//幅中央に置く
										m_FrameData.LabelX,
										m_FrameData.m_stLabelFont,
										FONTSIDE,
										gGraphics);
				
				//X軸最小
				double dVal, dMinMax;
				float fMin, fMax, fVal;
				int iMax, iCnt;
				string szNumData;
				//X軸最小数字
				if ( m_FrameData.KindX == 0 )				//数値系目盛り
				{
					// KindX 0 formats the value as a number with FormatX. Any other KindX reads it
					// as seconds: DateTime ticks are 100 nanoseconds, and the value is multiplied
					// by 10,000,000, so 1.5 becomes 15,000,000 ticks, 1.5 seconds after DateTime's
					// zero point.
					szNumData					= SELTALIAMath.HasuSyori(
																m_AxisData.MinX,
																m_FrameData.FormatX,
																SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatX);
				}
				else
				{																//時間系目盛り
					System.DateTime date		= new System.DateTime((long)(m_AxisData.MinX*1000*1000*10));
					szNumData					= date.ToString(m_FrameData.FormatX);
				}
				fMin							= m_iRecX;
				// Each number is centered in a 20-pixel-wide box starting 10 left of its tick, so
				// it centers on the tick. The box starts half a font size below the plot bottom
				// and is one font size tall, so its center is one font size below the plot.
				DrawStringCenter(	fMin-10, 20,//固定幅20
					m_iRecY+m_iRecHeight+m_FrameData.m_stScaleNumFontX.FontSize/2,
					m_FrameData.m_stScaleNumFontX.FontSize,//文字サイズ
					szNumData,
					m_FrameData.m_stScaleNumFontX, 	FONTSIDE,
					gGraphics);

				//X軸最大数字
				if ( m_FrameData.KindX == 0 )				//数値系目盛り
				{
					szNumData					= SELTALIAMath.HasuSyori(
						m_AxisData.MaxX,
						m_FrameData.FormatX,
						SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatX);
				}
				else 
				{																//時間系目盛り
					System.DateTime date		= new System.DateTime((long)(m_AxisData.MaxX*1000*1000*10));
					szNumData					= date.ToString(m_FrameData.FormatX);
				}
				fMax							= m_iRecX+m_iRecWidth;
				DrawStringCenter(	fMax-10, 20,//固定幅20
					m_iRecY+m_iRecHeight+m_FrameData.m_stScaleNumFontX.FontSize/2,
					m_FrameData.m_stScaleNumFontX.FontSize,//文字サイズ
					szNumData,
					m_FrameData.m_stScaleNumFontX, 	FONTSIDE,
					gGraphics);
				
				//X軸目盛り数字
				if ( m_FrameData.ScaleNumIntervalX > 0)
				{
					dMinMax		= m_AxisData.MaxX - m_AxisData.MinX;
					// Numbers start one interval above MinX and use the grid's spacing rule: range
					// 100, interval 25 and width 500 give labels 25, 50 and 75 at x 195, 320 and
					// 445.
					dVal		= dMinMax/m_FrameData.ScaleNumIntervalX;
					iMax		= (int)SELTALIAMath.HasuSyori(dVal,0,SELTALIAMath.EHASUSYORI.KIRIAGE)-1;
					if ( (float)dVal > 0 )
					{
						fVal	= m_iRecWidth/(float)dVal;
						fMin	= m_iRecX+fVal;//一番左を描画済みなので次点から
						for (iCnt = 0; iCnt < iMax; iCnt ++ )
						{
							double dCnt;
							// Each value is computed from MinX and the step count rather than
							// summed step by step, so rounding error does not build up across
							// labels.
							dCnt		= m_AxisData.MinX+(iCnt+1)*m_FrameData.ScaleNumIntervalX;
							if ( m_FrameData.KindX == 0 )				//数値系目盛り
							{
								szNumData					= SELTALIAMath.HasuSyori(
									dCnt,
									m_FrameData.FormatX,
									SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatX);
							}
							else												//時間系目盛り
							{
								System.DateTime date	= new System.DateTime((long)(dCnt*1000*1000*10));
								szNumData				= date.ToString(m_FrameData.FormatX);
							}
							DrawStringCenter(	fMin-10, 20,//固定幅20
								m_iRecY+m_iRecHeight+m_FrameData.m_stScaleNumFontX.FontSize/2,
								m_FrameData.m_stScaleNumFontX.FontSize,//文字サイズ
								szNumData,
								m_FrameData.m_stScaleNumFontX, 	FONTSIDE,
								gGraphics);
							fMin	+= fVal;
						}
					}
				}
				blRet = true;
			}
			catch (Exception ex)
			{
				SetError("DrawGraph:[DrawScaleStringX]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawScaleStringY(Y軸の目盛り文字列)
		public bool DrawScaleStringY(Control ctlDraw)
		{
			bool blRet		= false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawScaleStringY(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawScaleStringY]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleStringY]"+ex.Message);
			}
			return blRet;
		}
		/////////////////////////////////////////////////
		//Y軸の目盛り文字列
		//処理コメント
		//目盛りの分割線から目盛りの数字に×ラベルを貼る
		//左端の目盛り線基準位置から垂直にxラベルを置くための座標計算を行う
		//例題
		//						最大200×分割５
		//	×ラベル	-----（＝＝＝＝＜目盛り数字＜＝）＝
		//	×ラベル	-----（＝＝＝＝＜目盛り数字＜＝）＝
		//	×ラベル	-----（＝＝＝＝＜目盛り数字＜＝）＝
		//						0-
		///////////////////////////////////////////////
		#region ExecDrawScaleStringY = (Y軸がない時は目盛りの文字列を書かない例外有り)
		public bool DrawScaleStringY(Graphics gGraphics)
		{
			bool	blRet			= false;

			double	dVal;
			float	fVal;
			int		iMax;
			int		iCnt;
			float	fPointY;
			double	dMinMax;
			float	fMin;
			double dNumVal;
			string szNumData	= "";
			ClearError();
			m_blNowDrawing			= true;				//メッセージの制御
			try
			{
				//Y軸ラベル
				if ( m_FrameData.LabelY.Length > 0 )
				{
					// The label is rotated -90 degrees and placed at the left edge of the visible
					// area, centered on the plot height; an empty label is skipped.
					DrawStringCenterLeft( m_iRecY, m_iRecHeight,
						m_FrameData.LabelY,
						m_FrameData.m_stLabelFont, FONTSIDE,
						-90,
						gGraphics);
				}
				m_blNowDrawing			= true;				//メッセージの制御
				//Y軸最小
				szNumData	= SELTALIAMath.HasuSyori(m_AxisData.m_dMinY,m_FrameData.FormatY,SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatY);
				// Numbers are right-aligned in the strip from the visible left edge across the
				// left margin width. The box is 20 pixels high and starts 10 above the line, so it
				// centers on the line; the minimum goes at the plot bottom, the maximum at the
				// top.
				fPointY		= m_iRecY+m_iRecHeight;


				DrawStringRight(gGraphics.VisibleClipBounds.Left, m_iGraphMerginX,
								fPointY - 10, 20, //20は固定のはみ出し分
								szNumData, 
								m_FrameData.m_stScaleNumFontY, FONTSIDE, 
								gGraphics);
				
				
				//Y軸最大
				szNumData	= SELTALIAMath.HasuSyori(m_AxisData.m_dMaxY,m_FrameData.FormatY,SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatY);
				fPointY		= m_iRecY;
				
				DrawStringRight(gGraphics.VisibleClipBounds.Left, m_iGraphMerginX,
								fPointY - 10, 20,//20は固定のはみ出し分
								szNumData, 
								m_FrameData.m_stScaleNumFontY, FONTSIDE,
								gGraphics);

				
				//Y軸目盛り数字
				if ( m_FrameData.ScaleNumIntervalY > 0)
				{
					// Same spacing rule as DrawScaleLineX but based on ScaleNumIntervalY, so the
					// numbers line up with grid lines only when that interval equals ScalePitchY.
					dMinMax		= m_AxisData.m_dMaxY - m_AxisData.m_dMinY;
					dVal		= dMinMax/m_FrameData.ScaleNumIntervalY;
					iMax		= (int)SELTALIAMath.HasuSyori(dVal,0,SELTALIAMath.EHASUSYORI.KIRIAGE)-1;
					if ( (float)dVal > 0 )
					{
						fVal	= m_iRecHeight/(float)dVal;
						fMin	= m_iRecHeight-fVal+m_iRecY;
						for (iCnt = 0; iCnt < iMax; iCnt ++ )
						{
							// Computed from the minimum and the step count, as on the X scale.
							dNumVal		= m_AxisData.m_dMinY+(iCnt+1)*m_FrameData.ScaleNumIntervalY;
							szNumData	= SELTALIAMath.HasuSyori(dNumVal,m_FrameData.FormatY,SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatY);
																				
								DrawStringRight(gGraphics.VisibleClipBounds.Left, m_iGraphMerginX,
									fMin - 10, 20,//20は固定のはみ出し分
									szNumData, 
									m_FrameData.m_stScaleNumFontY, FONTSIDE,
									gGraphics); 
							
							fMin	-= fVal;
						}
					}
				}
				// The helpers' results are not checked; only an exception returns false.
				blRet = true;
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleStringY]"+ex.Message);
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion
		#endregion
		#region DrawScaleStringYRight(データ用右側Y軸の目盛り文字列//今の所本体プログラムからは使わないので、何かやるときは変更必要あり)
		public bool DrawScaleStringYRight(Control ctlDraw)
		{
			bool blRet		= false;

			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawScaleStringYRight(g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawScaleStringYRight]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleStringYRight]"+ex.Message);
			}
			return blRet;
		}
		//////////////////////////////////////////////////
		//データ用右側Y軸の目盛り文字列
		//処理コメント
		//目盛りの分割線から目盛りの数字に×ラベルを貼る
		//左端の目盛り線基準位置から垂直にxラベルを置くための座標計算を行う
		//例題
		//						最大200×分割５
		//	×ラベル	-----（＝＝＝＝＜目盛り数字＜＝）＝
		//	×ラベル	-----（＝＝＝＝＜目盛り数字＜＝）＝
		//	×ラベル	-----（＝＝＝＝＜目盛り数字＜＝）＝
		//						0-
		///////////////////////////////////////////////
		#region ExecDrawScaleStringYRight = (Y軸の目盛りの文字列を書かない例外有り)
		public bool DrawScaleStringYRight(Graphics gGraphics)
		{
			bool	blRet			= false;

			double	dVal;
			float	fVal;
			int		iMax;
			int		iCnt;
			float	fPointY;
			double	dMinMax;
			float	fMin;
			double dNumVal;
			string szNumData	= "";
			m_blNowDrawing			= true;				//メッセージの制御
			ClearError();
			try
			{
				//データ用右側Y軸ラベル
				if ( m_FrameData.LabelYRight.Length > 0 )
				{
					// The right label is rotated -90 and kept inside the right edge by
					// DrawStringCenterRight.
					DrawStringCenterRight( m_iRecY, m_iRecHeight,
						m_FrameData.LabelYRight,
						m_FrameData.m_stLabelFont, FONTSIDE,
						-90,
						gGraphics);
				}
				//データ用右側Y軸最小
				szNumData	= SELTALIAMath.HasuSyori(m_AxisDataRight.m_dMinY,m_FrameData.FormatYRight,SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatYRight);
				fPointY		= m_iRecY+m_iRecHeight;
				// Numbers start at the right edge minus m_iGraphMerginX, the left margin.
				// DrawString places their top-left 10 pixels above the line instead of centering a
				// box on it.
				DrawString(gGraphics.VisibleClipBounds.Right - m_iGraphMerginX, fPointY - 10, szNumData, 
					m_FrameData.m_stScaleNumFontY, FONTSIDE, gGraphics);
				
				
				//データ用右側Y軸最大
				szNumData	= SELTALIAMath.HasuSyori(m_AxisDataRight.m_dMaxY,m_FrameData.FormatYRight,SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatYRight);
				fPointY		= m_iRecY;
				DrawString(gGraphics.VisibleClipBounds.Right - m_iGraphMerginX, fPointY - 10, szNumData, 
					m_FrameData.m_stScaleNumFontY, FONTSIDE, gGraphics);
				
				//目盛り数字
				if ( m_FrameData.ScaleNumIntervalYRight > 0)
				{
					// Values come from m_AxisDataRight, while the pixel spacing uses the same plot
					// height as the left scale.
					dMinMax		= m_AxisDataRight.m_dMaxY - m_AxisDataRight.m_dMinY;
					dVal		= dMinMax/m_FrameData.ScaleNumIntervalYRight;
					iMax		= (int)SELTALIAMath.HasuSyori(dVal,0,SELTALIAMath.EHASUSYORI.KIRIAGE)-1;
					if ( (float)dVal > 0 )
					{
						fVal	= m_iRecHeight/(float)dVal;
						fMin	= m_iRecHeight-fVal+m_iRecY;
						for (iCnt = 0; iCnt < iMax; iCnt ++ )
						{
							dNumVal		= m_AxisDataRight.m_dMinY+(iCnt+1)*m_FrameData.ScaleNumIntervalYRight;
							szNumData	= SELTALIAMath.HasuSyori(dNumVal,m_FrameData.FormatYRight,SELTALIAMath.EHASUSYORI.SHISYAGONYU).ToString(m_FrameData.FormatYRight);
							DrawString(gGraphics.VisibleClipBounds.Right - m_iGraphMerginX, fMin - 10, szNumData, 
								m_FrameData.m_stScaleNumFontY, FONTSIDE, gGraphics);
							fMin	-= fVal;
						}
					}
				}
				blRet = true;
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawScaleStringYRight]"+ex.Message);
			}
			m_blNowDrawing			= false;				//メッセージの制御
			return blRet;
		}
		#endregion
		#endregion

		//すべてのデータを描画
		//すべて描画の制御部
		//一度DrawDataに行って、
		//DrawDataDataが終了すると、
		//本文からDrawGraphAllに返ってきて
		//ExecDrawGraphAllを終了するので、ここで記載
		#region DrawDataAll(Graphics gGraphics)
		public bool DrawDataAll( Graphics gGraphics)
		{
			bool blRet		= true;
			bool blDrawSts;
			int iData;

			// Loops up to m_iCount and reads m_ablLineEnabled at each index. Disabled series are
			// skipped, and the first series that fails ends the loop with false. There is no try
			// block here: an exception from DrawData reaches the caller, and DrawGraphAll catches
			// it.
			for ( iData = 0; iData < m_iCount; iData ++ )
			{
				if ( m_ablLineEnabled[iData] )
				{
					blDrawSts = DrawData(iData, gGraphics);
					if ( blDrawSts == false)
					{
						blRet = false;
						break;
					}
				}
			}
			return blRet;
		}
		#endregion

		#region DrawData(Graphics gGraphics)
		public bool DrawData( int iIndex, Graphics gGraphics)
		{
			bool blRet = false;

			ClearError();
			m_blNowDrawing = true;

			// Dispatches by GraphMode; a mode other than LINE or BAR draws nothing and returns
			// false.
			if ( m_aGraphPointData[iIndex].GraphMode == eDRAWGRAPH_GRAPHMODE.LINE )
			{
				blRet = DrawDataLine( iIndex, gGraphics);
			}
			else if ( m_aGraphPointData[iIndex].GraphMode == eDRAWGRAPH_GRAPHMODE.BAR )
			{
				blRet = DrawDataBar( iIndex, gGraphics);
			}
			m_blNowDrawing = false;
			return blRet;
		}
		#endregion

		#region DrawData(Graphics gGraphics)
		public bool DrawData( int iIndex, int iLineIndex, Graphics gGraphics)
		{
			bool blRet = false;

			ClearError();
			m_blNowDrawing = true;
			// LINE gets the point index as is. BAR gets it as both start and end, and DrawDataBar
			// clamps -1 to the whole series, so -1 draws everything in both modes.
			if ( m_aGraphPointData[iIndex].GraphMode == eDRAWGRAPH_GRAPHMODE.LINE )
			{
				blRet = DrawDataLine( iIndex, iLineIndex, gGraphics);
			}
			else if ( m_aGraphPointData[iIndex].GraphMode == eDRAWGRAPH_GRAPHMODE.BAR )
			{
				blRet = DrawDataBar( iIndex, iLineIndex, iLineIndex, gGraphics);
			}
			m_blNowDrawing = false;
			return blRet;
		}
		#endregion

		#region 1データ毎を描画(Controlのみ、無いときはメインのコントロール取得)
		public bool DrawData( int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			// Needs a control here or a stored one; there is no try block, so exceptions reach the
			// caller.
			if ( ctlDraw == null )
			{
				ctlDraw = m_ctlDraw;
			}
			using( Graphics g = ctlDraw.CreateGraphics())
			{
				blRet = DrawData( iIndex, g);
			}
			return blRet;
		}

		//線グラフ
		#region DrawDataLine(Graphics gGraphics)
		public bool DrawDataLine( int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawDataLine( iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawDataLine]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawDataLine]"+ex.Message);
			}
			return blRet;
		}
		#endregion
		#region DrawDataLine(Graphics gGraphics)
		public bool DrawDataLine( int iIndex, Graphics gGraphics)
		{
			// Index -1 draws every point of the series.
			return DrawDataLine(iIndex, -1, gGraphics);
		}
		#endregion
		#region DrawDataLine(Graphics gGraphics)
		/// <summary>
		/// Plots a line series point by point inside a clip one pixel larger than the plot. A point
		/// takes the color of the first enabled selection range that contains it. It gets a segment
		/// back to the previous point when PrevLine says so, and a disc when Size is above zero.
		/// </summary>
		public bool DrawDataLine( int iIndex, int iLineIndex, Graphics gGraphics)
		{
			bool blRet = false;
			int iStart = 0, iEnd = 0, iCnt2 = 0, iCnt3 = 0;
			int iStartTemp = 0, iEndTemp = 0;
			bool blCntSts = false;
			bool blDrawSts = true;
			double dX, dY, dXOld = 0, dYOld = 0;
			float		fPointSize = 0;
			int			iCnt;
			Color	clPeriod	= Color.Black;
			Color	clPeriod2	= Color.Black;
			Color	clPeriod3	= Color.Black;

			ClearError();
			try
			{
				Pen penFrame		= new Pen(m_FrameData.FrameColor);

				//クリッピング処理
				m_ClipArea			= new Rectangle(m_iRecX-1,			//1ピクセルは補償しとかないと見た目に違和感がある
					m_iRecY-1,
					m_iRecWidth+2,
					m_iRecHeight+2);
				
				// The point count, color and marker size are read once. A point index inside 0 to
				// Count-1 narrows the loop to that point; any other value draws all points.
				iCnt				= m_aGraphPointData[iIndex].Count;
				clPeriod			= m_aGraphPointData[iIndex].LineColor;
				m_aGraphPointData[iIndex].LineType.ToString();		//線の種類（用）保留
				fPointSize			= m_aGraphPointData[iIndex].Size;
				
				if ( iCnt > 0 )
				{
					if ( iLineIndex >= 0 && iLineIndex < iCnt )
					{
						iStart = iLineIndex;
						iEnd = iLineIndex;
					}
					else
					{
						iStart = 0;
						iEnd = iCnt-1;
					}
					// The clip lasts only for this loop, so segments running outside the axis
					// range are cut at the plot border.
					gGraphics.SetClip(m_ClipArea);
					m_blEnabledClip	= true;
					for (iCnt2 = iStart; iCnt2 <= iEnd && blDrawSts; iCnt2++)
					{
						dX			= m_aGraphPointData[iIndex].X[iCnt2];
						dY			= m_aGraphPointData[iIndex].Y[iCnt2];

						//選択、範囲選択機能持ち
						blCntSts = false;
						// Selection ranges include both ends and the first enabled match wins:
						// with ranges 2 to 5 in red and 4 to 8 in blue, point 4 is red.
						for ( iCnt3 = 0; iCnt3 < m_aGraphPointData[iIndex].SelEnabled.Count; iCnt3 ++ )
						{
							if ( m_aGraphPointData[iIndex].SelEnabled[iCnt3] )
							{
								iStartTemp = m_aGraphPointData[iIndex].SelStart[iCnt3];
								iEndTemp = m_aGraphPointData[iIndex].SelEnd[iCnt3];
								if ( iStartTemp <= iCnt2 && iCnt2 <= iEndTemp )
								{
									clPeriod2 = m_aGraphPointData[iIndex].SelLineColor[iCnt3];
									blCntSts = true;
									break;
								}
							}
						}
						if ( blCntSts )
						{
							clPeriod3 = clPeriod2;
						}
						else
						{
							clPeriod3 = clPeriod;
						}
						// Point 0 has no predecessor. Other points draw their segment back to the
						// previous point in their own color, so a selection colors the segment
						// that enters its first point.
						if ( iCnt2 != 0 )		//線が２つ以上
						{
							blCntSts = m_aGraphPointData[iIndex].PrevLine[iCnt2];
							if ( blCntSts )
							{
								blCntSts		= false;
								dXOld			= m_aGraphPointData[iIndex].X[iCnt2-1];
								dYOld			= m_aGraphPointData[iIndex].Y[iCnt2-1];
								blDrawSts		= DrawLine(dX, dY, dXOld, dYOld, clPeriod3, m_aGraphPointData[iIndex].DataLineWidth, iIndex, gGraphics);
							}
						}
						// The disc comes after the segment so it lies on top of the line.
						if ( fPointSize > 0 && blDrawSts )
						{
							blDrawSts		= DrawCircle(dX, dY, clPeriod3, fPointSize, iIndex, gGraphics);
						}
					}
				}
				gGraphics.ResetClip();
				penFrame.Dispose();
				// False when any DrawLine or DrawCircle call failed; the loop stops at that point.
				blRet			= blDrawSts;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[DrawDataLine]Index="+iIndex+":"+ex.Message);
			}
			
			return blRet;
		}
		#endregion
		#endregion

		//四角グラフ
		#region DrawDataBar(Graphics gGraphics)
		public bool DrawDataBar( int iIndex, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawDataBar( iIndex, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawDataBar]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawDataBar]Index="+iIndex+":"+ex.Message);
			}
			return blRet;
		}
		#endregion

		#region DrawDataBar(Graphics gGraphics)
		public bool DrawDataBar( int iIndex, Graphics gGraphics)
		{
			// The whole series: start 0, end Count-1.
			return DrawDataBar( iIndex, 0, m_aGraphPointData[iIndex].Count-1, gGraphics);
		}
		#endregion

		#region DrawDataBar
		public bool DrawDataBar( int iIndex, int iStart, int iEnd, Control ctlDraw)
		{
			// Color.Empty means no outline.
			return DrawDataBar(iIndex, iStart, iEnd, Color.Empty, ctlDraw);
		}
		#endregion
		#region ExecDrawDataBar
		public bool DrawDataBar( int iIndex, int iStart, int iEnd, Graphics gGraphics)
		{
			return DrawDataBar(iIndex, iStart, iEnd, Color.Empty, gGraphics);
		}
		#endregion

		#region DrawDataBar
		public bool DrawDataBar( int iIndex, int iStart, int iEnd, Color clLine, Control ctlDraw)
		{
			// blAll false: only the bars inside the range are drawn.
			return DrawDataBar(iIndex, iStart, iEnd, clLine, false, ctlDraw);
		}
		#endregion
		#region ExecDrawDataBar
		public bool DrawDataBar( int iIndex, int iStart, int iEnd, Color clLine, Graphics gGraphics)
		{
			return DrawDataBar(iIndex, iStart, iEnd, clLine, false, gGraphics);
		}
		public bool DrawDataBar( int iIndex, int iStart, int iEnd, Color clLine, bool blAll, Control ctlDraw)
		{
			bool blRet = false;
			try
			{
				if ( ctlDraw == null )
				{
					ctlDraw = m_ctlDraw;
				}
				if ( ctlDraw != null )
				{
					using( Graphics g = ctlDraw.CreateGraphics())
					{
						blRet = DrawDataBar( iIndex, iStart, iEnd, clLine, blAll, g);
					}
				}
				else
				{
					blRet = false;
					SetError("DrawGraph:[DrawDataBar]描画するコントロールが指定されていません");
				}
			}
			catch (Exception ex)
			{
				blRet = false;
				SetError("DrawGraph:[DrawDataBar]Index="+iIndex+":"+ex.Message);
			}
			return blRet;
		}
		/// <summary>
		/// 実ルーチン
		/// </summary>
		/// <param name="iIndex">グラフ番号</param>
		/// <param name="iStart">データ何番目から処理するか</param>
		/// <param name="iEnd">データ何番目までの処理にするか</param>
		/// <param name="clLine">グラフ描画時輪郭色を引く場合の色</param>
		/// <param name="blAll">グラフ描画時に範囲無視で全部処理にするか</param>
		/// <param name="gGraphics">描画コンテキスト</param>
		/// <returns>正しく描画できたときにＴｒｕｅを返してくる</returns>
		public bool DrawDataBar( int iIndex, int iStart, int iEnd, Color clLine, bool blAll, Graphics gGraphics)
		{
			bool blRet = false;
			int iCnt;
			int iCnt2 = 0;
			int iCnt3 = 0;
			int iCnt4 = 0;
			double dX = 0, dY = 0, dXX = 0, dYY = 0;
			float fPointX = 0, fPointY = 0, fPointXX = 0, fPointYY = 0;
			double dWidth;
			float fWidth;
			Color	clPeriod		= Color.Black;
			Color	clPeriod2		= Color.Black;
			int	iStartTemp			= 0;
			int	iEndTemp			= 0;

			ClearError();
			try
			{
				Pen penFrame				= new Pen(m_FrameData.FrameColor);

				m_ClipArea				= new Rectangle(m_iRecX-1,			//1ピクセルは補償しとかないと見た目に違和感がある
					m_iRecY-1,
					m_iRecWidth+2,
					m_iRecHeight+2);
				// The point count is read once; the clip rectangle is the plot grown by one pixel,
				// as in DrawDataLine.
				iCnt					= m_aGraphPointData[iIndex].Count;
				m_aGraphPointData[iIndex].LineType.ToString();		//線の種類（用）保留用
				m_aGraphPointData[iIndex].Size.ToString();		//サイズ（用）保留用

				//最大範囲にならないように調整する
				if ( iStart < 0 )
				{
					// Clamping with 10 points: a start of -3 becomes 0, an end of -1 or 15 becomes
					// 9, and start 7 with end 2 is swapped to 2 to 7. With no points, start and
					// end both become -1 and the loop below does not run.
					iStart = 0;					//0以下は最小数値
				}
				if ( iEnd < 0 )
				{
					iEnd = iCnt - 1;			//0以下は最大数値
				}
				if ( iStart > iCnt - 1 )
				{
					iStart = iCnt - 1;			//iCnt - 1以上は最大数値
				}
				if ( iEnd > iCnt - 1 )
				{
					iEnd = iCnt - 1;			//iCnt - 1以上は最大数値
				}
				if ( iStart > iEnd )
				{
					iCnt4			= iStart;	//数値が大小逆立
					iStart			= iEnd;		
					iEnd			= iCnt4;
				}

				if ( iCnt > 0 )
				{
					gGraphics.SetClip(m_ClipArea);
					m_blEnabledClip	= true;
					for (iCnt2 = 0; iCnt2 < iCnt; iCnt2++)
					{
						// blAll draws every bar whatever the range; the outline further down still
						// uses the range.
						if ( blAll || ( iCnt2 >= iStart && iEnd >= iCnt2 )  )
						{
							dX		= m_aGraphPointData[iIndex].X[iCnt2];
							dY		= m_aGraphPointData[iIndex].Y[iCnt2];
							// A bar spans from the data value down to the common axis minimum
							// m_AxisData.m_dMinY, even when the series has its own axis; both
							// corners are mapped with the series index.
							dXX		= dX;
							dYY		= m_AxisData.m_dMinY;

							//棒グラフの幅設定
							//生データが基準 = 0
							if ( m_aGraphPointData[iIndex].BarWidthBase == eDRAWGRAPH_BARWIDTHBASE.CENTER )
							{
								//中央を基準にした描画の場合
								if ( m_aGraphPointData[iIndex].BarDataWidth < 0 )			
								{
									//サイズの自動補正の場合
									//前後の距離の半分を基準日付から左右に引く

									if( iCnt == 1 )
									{
										//データが1つしか無い時はスケールを幅にする
										dWidth 		= m_FrameData.ScalePitchX;
										// Negative BarDataWidth means the width is worked out in
										// data units. With a single point the bar is centered and
										// one ScalePitchX wide: pitch 10 at X 50 spans 45 to 55.
										dWidth		/= 2;						//半分にする
										dX			-= dWidth;	
										dXX			+= dWidth;	
									}
									else if( iCnt2 == 0 )
									{
										//１番目のデータは次のデータを幅にする
										dWidth 		= Math.Abs(m_aGraphPointData[iIndex].X[iCnt2+1] - m_aGraphPointData[iIndex].X[iCnt2]);
										// First point: half the gap to the next point on both
										// sides, so X 10 and 20 give a bar from 5 to 15.
										dWidth		/= 2;						//半分にする
										dX			-= dWidth;	
										dXX			+= dWidth;	
									}
									else if( iCnt2 == iCnt - 1  )
									{
										//最後のデータは前のデータを幅にする
										dWidth 		= Math.Abs(m_aGraphPointData[iIndex].X[iCnt2] - m_aGraphPointData[iIndex].X[iCnt2-1]);
										// Last point: half the gap to the previous point on both
										// sides.
										dWidth		/= 2;
										dX			-= dWidth;	
										dXX			+= dWidth;	
									}
									else
									{
										//中間のデータは前後を半分にする
										dWidth 		= Math.Abs(m_aGraphPointData[iIndex].X[iCnt2] - m_aGraphPointData[iIndex].X[iCnt2-1]);
										// Middle point: half the gap on each side separately. For
										// X 10, 20 and 40 the bar at 20 spans 15 to 30, so
										// neighbouring bars meet without overlapping.
										dWidth		/= 2;						//半分にする
										dX			-= dWidth;					//左に引き
										dWidth 		= Math.Abs(m_aGraphPointData[iIndex].X[iCnt2+1] - m_aGraphPointData[iIndex].X[iCnt2]);
										dWidth		/= 2;						//半分にする
										dXX			+= dWidth;					//右に足す
									}
									// Mapping comes after widening because the automatic width is
									// in data units.
									ConvertPicXY(dX, dY, ref fPointX, ref fPointY, iIndex);
									ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
								}
								else
								{
									//サイズが全データ共通設定の場合
									ConvertPicXY(dX, dY, ref fPointX, ref fPointY, iIndex);
									ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
									// A fixed BarDataWidth is in pixels and is applied after
									// mapping; 20 adds 10 on each side of the mapped X.
									fWidth	= m_aGraphPointData[iIndex].BarDataWidth;
									fWidth	/= 2;						//半分にする
									fPointX	-= fWidth;					//左に引き
									fPointXX+= fWidth;					//右に足す
								}
							}
							else 
							{
								//左を基準にした描画の場合
								if ( m_aGraphPointData[iIndex].BarWidthBase == eDRAWGRAPH_BARWIDTHBASE.LEFT )			
								{
									// LEFT base: the bar starts at the data X and extends right.
									// The automatic width is the gap to the next point, or for the
									// last point the gap to the previous one, so X 10, 20 and 40
									// give bars 10 to 20, 20 to 40 and 40 to 60.
									if ( m_aGraphPointData[iIndex].BarDataWidth < 0 )			
									{
										//サイズの自動補正の場合
										if( iCnt == 1 )
										{
											//データが1つしか無い時はスケールを幅にする
											dWidth 		= m_FrameData.ScalePitchX;
											dXX			+= dWidth;	
										}
										else if( iCnt2 == 0 )
										{
											//１番目のデータは次のデータを幅にする
											dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt2+1] - m_aGraphPointData[iIndex].X[iCnt2] );
											dXX			+= dWidth;	
										}
										else if( iCnt2 == iCnt - 1  )
										{
											//最後のデータは前のデータを幅にする
											dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt2] - m_aGraphPointData[iIndex].X[iCnt2-1] );
											dXX			+= dWidth;	
										}
										else
										{
											//中間のデータは次のデータを幅にする
											dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt2+1] - m_aGraphPointData[iIndex].X[iCnt2] );
											dXX			+= dWidth;	
										}
										ConvertPicXY(dX, dY, ref fPointX, ref fPointY, iIndex);
										ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
									}
									else
									{
										//サイズが全データ共通設定の場合
										ConvertPicXY(dX, dY, ref fPointX, ref fPointY, iIndex);
										ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
										fWidth	= m_aGraphPointData[iIndex].BarDataWidth;
										// A fixed pixel width is added to the right edge only.
										fPointXX+= fWidth;					//左を基準にする
									}
								}
							}
							// Color.Empty marks that no outline is drawn for this bar.
							clPeriod2		= Color.Empty;
							//色補正の処理
							if ( clLine == Color.Empty )
							{
								// The fill is the series color unless an enabled selection range
								// contains the point; the first matching range wins.
								clPeriod			= m_aGraphPointData[iIndex].LineColor;

								//選択機能持ち
								for ( iCnt3 = 0; iCnt3 < m_aGraphPointData[iIndex].SelEnabled.Count; iCnt3 ++ )
								{
									if ( m_aGraphPointData[iIndex].SelEnabled[iCnt3] )
									{
										iStartTemp			= m_aGraphPointData[iIndex].SelStart[iCnt3];
										iEndTemp			= m_aGraphPointData[iIndex].SelEnd[iCnt3];
										if ( iStartTemp <= iCnt2 && iCnt2 <= iEndTemp )
										{
											clPeriod		= m_aGraphPointData[iIndex].SelLineColor[iCnt3];
											break;
										}
									}
								}
							}
							else
							{
								clPeriod			= m_aGraphPointData[iIndex].LineColor;

								//選択機能持ち
								for ( iCnt3 = 0; iCnt3 < m_aGraphPointData[iIndex].SelEnabled.Count; iCnt3 ++ )
								{
									if ( m_aGraphPointData[iIndex].SelEnabled[iCnt3] )
									{
										iStartTemp			= m_aGraphPointData[iIndex].SelStart[iCnt3];
										iEndTemp			= m_aGraphPointData[iIndex].SelEnd[iCnt3];
										if ( iStartTemp <= iCnt2 && iCnt2 <= iEndTemp )
										{
											clPeriod		= m_aGraphPointData[iIndex].SelLineColor[iCnt3];
											break;
										}
									}
								}
								// With an outline color given, only bars inside the start to end
								// range get the outline, even when blAll draws all the fills.
								if ( iCnt2 >= iStart && iEnd >= iCnt2 )
								{
									clPeriod2 = clLine;
								}
							}
							//描画処理
							DrawRectangle(	fPointX, fPointY, 
											fPointXX, fPointYY,														
											clPeriod, m_aGraphPointData[iIndex].DataLineWidth,  
											true,
											gGraphics);
							// The outline is drawn after the fill so it stays visible, with the
							// same corners and the series line width.
							if ( clPeriod2 != Color.Empty )
							{
								DrawRectangle(	fPointX, fPointY, 
									fPointXX, fPointYY,														
									clPeriod2, m_aGraphPointData[iIndex].DataLineWidth,  
									false,
									gGraphics);
							}
						}
					}
				}
				gGraphics.ResetClip();
				penFrame.Dispose();
				// True even when a DrawRectangle call failed, since those results are not checked.
				blRet			= true;
			}
			catch(Exception ex)
			{
				blRet			= false;
				SetError("DrawGraph:[DrawDataBar]Index="+iIndex+":"+ex.Message);
			}
			return blRet;
		}
		#endregion

		//座標から探すのでマウスのクリックした位置のグラフを探すのに使う
		#region CheckBarDataNumber
		public int CheckBarDataNumber(int iIndex, double dX, double dY)
		{
			float	fX	= 0, fY = 0;
			// Maps the data point to pixels with the series axis, then tests it against the bar
			// rectangles.
			ConvertPicXY(dX,dY,ref fX,ref fY,iIndex);
			return CheckBarDataNumber(iIndex, fX, fY);
		}
		/// <summary>
		/// Returns the index of the first bar whose pixel rectangle contains (fX, fY), or -1. The
		/// rectangle geometry repeats DrawDataBar's, so both must change together for hits to match
		/// the drawn bars. The start-end range and blAll play no part here.
		/// </summary>
		public int CheckBarDataNumber(int iIndex, float fX, float fY)
		{
			int iRet			= -1;
			int iCnt;
			double dXOne, dYOne;
			double dXX = 0, dYY;
			float fPointX = 0, fPointY = 0, fPointXX = 0, fPointYY = 0;
			double dWidth;
			float fWidth;
			bool blCheckSts = true;
			int iMax = 0;

			ClearError();
			try
			{
				iMax				= m_aGraphPointData[iIndex].Count;
				for (iCnt = 0; iCnt < iMax; iCnt++)
				{
					dXOne		= m_aGraphPointData[iIndex].X[iCnt];
					dYOne		= m_aGraphPointData[iIndex].Y[iCnt];
					dXX			= dXOne;
					dYY			= m_AxisData.m_dMinY;
					//棒グラフの幅設定
					//生データが基準 = 0
					if ( m_aGraphPointData[iIndex].BarWidthBase == eDRAWGRAPH_BARWIDTHBASE.CENTER )
					{
						//中央を基準にした描画の場合
						if ( m_aGraphPointData[iIndex].BarDataWidth < 0 )			
						{
							//サイズの自動補正の場合
							//前後の距離の半分を基準日付から左右に引く

							if( iMax == 1 )
							{
								//データが1つしか無い時はスケールを幅にする
								dWidth 		= m_FrameData.ScalePitchX;
								dWidth		/= 2;						//半分にする
								dXOne			-= dWidth;	
								dXX			+= dWidth;	
							}
							else if( iCnt == 0 )
							{
								//１番目のデータは次のデータを幅にする
								dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt+1] - m_aGraphPointData[iIndex].X[iCnt]);
								dWidth		/= 2;						//半分にする
								dXOne			-= dWidth;	
								dXX			+= dWidth;	
							}
							else if ( iCnt == iMax - 1 )
							{
								//最後のデータは前のデータを幅にする
								dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt] - m_aGraphPointData[iIndex].X[iCnt-1]);
								dWidth		/= 2;
								dXOne			-= dWidth;	
								dXX			+= dWidth;	
							}
							else
							{
								//中間のデータは前後を半分にする
								dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt] - m_aGraphPointData[iIndex].X[iCnt-1]);
								dWidth		/= 2;						//半分にする
								dXOne			-= dWidth;					//左に引き
								dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt+1] - m_aGraphPointData[iIndex].X[iCnt]);
								dWidth		/= 2;						//半分にする
								dXX			+= dWidth;					//右に足す
							}
							ConvertPicXY(dXOne, dYOne, ref fPointX, ref fPointY, iIndex);
							ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
						}
						else
						{
							//サイズが全データ共通設定の場合
							ConvertPicXY(dXOne, dYOne, ref fPointX, ref fPointY, iIndex);
							ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
							fWidth	= m_aGraphPointData[iIndex].BarDataWidth;
							fWidth	/= 2;						//半分にする
							fPointX	-= fWidth;					//左に引き
							fPointXX+= fWidth;					//右に足す
						}
					}
					else 
					{
						//左を基準にした描画の場合
						if ( m_aGraphPointData[iIndex].BarWidthBase == eDRAWGRAPH_BARWIDTHBASE.LEFT )			
						{
							if ( m_aGraphPointData[iIndex].BarDataWidth < 0 )			
							{
								//サイズの自動補正の場合
								if( iMax == 1 )
								{
									//データが1つしか無い時はスケールを幅にする
									dWidth 		= m_FrameData.ScalePitchX;
									dXX			+= dWidth;	
								}
								else if( iCnt == 0 )
								{
									//１番目のデータは次のデータを幅にする
									dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt+1] - m_aGraphPointData[iIndex].X[iCnt] );
									dXX			+= dWidth;	
								}
								else if ( iCnt == iMax - 1 )
								{
									//最後のデータは前のデータを幅にする
									dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt] - m_aGraphPointData[iIndex].X[iCnt-1] );
									dXX			+= dWidth;	
								}
								else
								{
									//中間のデータは次のデータを幅にする
									dWidth 		= Math.Abs( m_aGraphPointData[iIndex].X[iCnt+1] - m_aGraphPointData[iIndex].X[iCnt] );
									dXX			+= dWidth;	
								}
								ConvertPicXY(dXOne, dYOne, ref fPointX, ref fPointY, iIndex);
								ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
							}
							else
							{
								//サイズが全データ共通設定の場合
								ConvertPicXY(dXOne, dYOne, ref fPointX, ref fPointY, iIndex);
								ConvertPicXY(dXX, dYY, ref fPointXX, ref fPointYY, iIndex);
								fWidth	= m_aGraphPointData[iIndex].BarDataWidth;
								fPointXX+= fWidth;					//左を基準にする
							}
						}
					}

					// SELTALIAMath.CheckAreaPos gets the two corners as built here: the mapped
					// value point and the mapped axis-minimum point, widened by the bar width.
					blCheckSts	= SELTALIAMath.CheckAreaPos(fX, fY,
															  fPointX, fPointY,
															  fPointXX, fPointYY);
					if ( blCheckSts)
					{
						iRet		= iCnt;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// After an exception the result stays -1, the same as no hit.
				SetError("DrawGraph:[CheckBarDataNumber]Index="+iIndex+":"+ex.Message);
			}
			return iRet;
		}
		#endregion
		#region SearchDataNumber
		//値の範囲から近いデータを探す
		public int SearchDataNumber( int iIndex, double dY)
		{
			double dTemp = 0;

			// dTemp only receives the X output.
			return SearchDataNumber(iIndex, dY, ref dTemp);
		}
		/// <summary>
		/// Finds the first segment whose Y values bracket dY as Y[i] &lt;= dY &lt; Y[i+1], returns
		/// i and puts X[i] in dX; otherwise -1 with dX unchanged. Only rising segments can match:
		/// for Y 0, 10, 20, dY 15 gives 1 and dY 20 gives -1.
		/// </summary>
		public int SearchDataNumber( int iIndex, double dY, ref double dX)
		{
			int iRet = -1;
			int iCnt = 0, iCnt2 = 0;
			double dA = 0, dB = 0;

			ClearError();
			iCnt2				= m_aGraphPointData[iIndex].Count;
			for ( iCnt = 0; iCnt < iCnt2 - 1; iCnt ++)
			{
				dA				= m_aGraphPointData[iIndex].Y[iCnt];
				dB				= m_aGraphPointData[iIndex].Y[iCnt + 1];
				
				if( dA <= dY && dY < dB )
				{
					iRet		= iCnt;
					dX			= m_aGraphPointData[iIndex].X[iCnt];
					break;
				}
			}
			return iRet;
		}
		
		//チェック機能持ち
		public int SearchDataNumber( int iIndex, double dX, double dY, int iCheckPixelLength)
		{
			double dGX = 0, dGY = 0;
			
			// Maps the data point to pixels and truncates it to whole pixels before the pixel
			// search.
			ConvertPicXY(dX,dY,ref dGX,ref dGY,iIndex);
			return SearchDataNumber(iIndex, (int)dGX, (int)dGY, iCheckPixelLength);
		}
		//チェック機能持ち
		public int SearchDataNumber( int iIndex, int iGX, int iGY, int iCheckPixelLength)
		{
			int iRet = -1;
			int iCol, iCnt2;
			double dGX = 0, dGY = 0;
			double dX2, dY2;
			int iGX2, iGY2;
			double dLen;

			ClearError();
			// The list must hold at least one series, and iIndex itself must be a valid index.
			if (m_aGraphPointData.Count >= 1)								//データがあるか？
			{
				iCnt2						= m_aGraphPointData[iIndex].Count;
				for ( iCol = 0; iCol < iCnt2; iCol ++)
				{
					dX2						= m_aGraphPointData[iIndex].X[iCol];
					dY2						= m_aGraphPointData[iIndex].Y[iCol];
					ConvertPicXY(dX2,dY2,ref dGX,ref dGY,iIndex);
					// Point positions are truncated to whole pixels, like the query, before
					// comparing.
					iGX2					= (int)dGX;
					iGY2					= (int)dGY;

					if(iGX == iGX2 && iGY == iGY2)
					{
						iRet				= iCol;
						break;
					}
					// Returns the first point in list order within a strict distance. A point at
					// (100, 100) and a query at (103, 104) are 5 pixels apart: a limit of 6 finds
					// it, a limit of 5 does not. The exact-match test above finds a zero distance
					// even when the limit is 0.
					dLen					= Math.Sqrt((iGX2-iGX)*(iGX2-iGX) + (iGY2-iGY)*(iGY2-iGY));
					if (dLen < iCheckPixelLength)
					{
						iRet				= iCol;
						break;
					}
				}
			}
			return iRet;
		}
		#endregion

		//座標変換
		#region ConvertPicXY(double, double, double*, double*,int)
		//ConvertPicXY ( X軸もY軸も物理量　戻りdouble値)
		public void ConvertPicXY(double dX, double dY, 
								 ref double dPX, ref double dPY)
		{
			ConvertPicXY(dX, dY, ref dPX, ref dPY, -1);
		}
		
		/// <summary>
		/// An iIndex inside the list uses that series' axis; anything else uses the common
		/// m_AxisData. Example: plot at x 70, y 50, 500 by 300, X from 0 to 100, Y from 0 to 200.
		/// The point (25, 50) maps to x 70 + 500 * 25 / 100 = 195 and y 50 + 300 * 150 / 200 = 275,
		/// so larger Y values lie higher on screen.
		/// </summary>
		public void ConvertPicXY(double dX, double dY, 
								 ref double dPX, ref double dPY,
								int iIndex)
		{

			double dValX = 0, dValY= 0;
			double dMinX = 0, dMaxX= 0, dMinY= 0, dMaxY= 0;


			ClearError();
			if ( iIndex < 0 || iIndex >= m_aGraphPointData.Count )
			{
				dMinX			= m_AxisData.MinX;
				dMaxX			= m_AxisData.MaxX;
				dMinY			= m_AxisData.m_dMinY;
				dMaxY			= m_AxisData.m_dMaxY;
			} 
			else
			{
				dMinX			= m_aGraphPointData[iIndex].AxisData.MinX;
				dMaxX			= m_aGraphPointData[iIndex].AxisData.m_dMaxX;
				dMinY			= m_aGraphPointData[iIndex].AxisData.m_dMinY;
				dMaxY			= m_aGraphPointData[iIndex].AxisData.m_dMaxY;
			}
			dValX = dMaxX - dMinX;
			dValY = dMaxY - dMinY;
			// When SELTALIAMath.CheckZero flags either span, X passes through unscaled and Y
			// becomes MaxY minus Y.
			if(SELTALIAMath.CheckZero(dValX)||SELTALIAMath.CheckZero(dValY))
			{
				dPX		= dX;	
				dPY		= dMaxY-dY; 
				return;
			}
			dPX = 1.0*m_iRecWidth*(dX - dMinX)/dValX + m_iRecX;
			dPY = 1.0*m_iRecHeight*(dMaxY - dY)/dValY + m_iRecY;
		}
		//ConvertPicXY ( X軸もY軸も物理量　戻りfloat値)
		public void ConvertPicXY(double dX, double dY, 
								ref float fPX, ref float fPY)
		{
			ConvertPicXY(dX, dY, ref fPX, ref fPY, -1);
		}
		
		/// <summary>
		/// Same mapping as the double overload, cast to float for the GDI+ calls.
		/// </summary>
		public void ConvertPicXY(double dX, double dY, 
								ref float fPX, ref float fPY,
							    int iIndex)
		{

			double dValX = 0, dValY= 0;
			double dMinX = 0, dMaxX= 0, dMinY= 0, dMaxY= 0;


			ClearError();
			if ( iIndex < 0 || iIndex >= m_aGraphPointData.Count )
			{
				dMinX			= m_AxisData.MinX;
				dMaxX			= m_AxisData.MaxX;
				dMinY			= m_AxisData.m_dMinY;
				dMaxY			= m_AxisData.m_dMaxY;
			} 
			else
			{
				dMinX			= m_aGraphPointData[iIndex].AxisData.MinX;
				dMaxX			= m_aGraphPointData[iIndex].AxisData.m_dMaxX;
				dMinY			= m_aGraphPointData[iIndex].AxisData.m_dMinY;
				dMaxY			= m_aGraphPointData[iIndex].AxisData.m_dMaxY;
			}
			dValX = dMaxX - dMinX;
			dValY = dMaxY - dMinY;
			if(SELTALIAMath.CheckZero(dValX)||SELTALIAMath.CheckZero(dValY))
			{
				fPX			= (float)dX;	
				fPY			= (float)(dMaxY-dY); 
				return;
			}
			fPX  =     (float)(1.0*m_iRecWidth*(dX - dMinX)/dValX + m_iRecX);
			fPY  =     (float)(1.0*m_iRecHeight*(dMaxY - dY)/dValY + m_iRecY);
		}
		#endregion

		#region ConvertPicXYWidthX(double, double*, int)
		/// <summary>
		/// ConvertPicXYWidthX(double, double*, int)　物理量⇔描画座標
		/// </summary>
		/// <param name="dWidth">物理量のX幅</param>
		/// <param name="dPWidth">戻り値、描画幅</param>
		/// <param name="iIndex">グラフ番号</param>
		public void ConvertPicXYWidthX( double dWidth,
			ref double dPWidth,
			int iIndex)
		{

			double dValX = 0;
			double dMinX = 0, dMaxX = 0;


			ClearError();
			if ( iIndex < 0 || iIndex >= m_aGraphPointData.Count )
			{
				dMinX			= m_AxisData.MinX;
				dMaxX			= m_AxisData.MaxX;
			} 
			else
			{
				dMinX			= m_aGraphPointData[iIndex].AxisData.MinX;
				dMaxX			= m_aGraphPointData[iIndex].AxisData.m_dMaxX;
			}
			// A zero span returns the width unchanged.
			dValX = dMaxX - dMinX;
			if(SELTALIAMath.CheckZero(dValX))
			{
				dPWidth		= dWidth;	
				return;
			}

			// Scales a length, not a position: 10 units over an X span of 100 on a 500-pixel plot
			// give 50 pixels. The absolute value keeps the result non-negative for reversed
			// ranges.
			dPWidth = Math.Abs(1.0*dWidth/(dValX)) * m_iRecWidth;
		}

		public void ConvertPicXYWidthY( double dWidth,
			ref double dPWidth,
			int iIndex)
		{

			double dValY = 0;
			double dMinY = 0, dMaxY = 0;


			ClearError();
			if ( iIndex < 0 || iIndex >= m_aGraphPointData.Count )
			{
				dMinY			= m_AxisData.m_dMinY;
				dMaxY			= m_AxisData.m_dMaxY;
			} 
			else
			{
				dMinY			= m_aGraphPointData[iIndex].AxisData.m_dMinY;
				dMaxY			= m_aGraphPointData[iIndex].AxisData.m_dMaxY;
			}
			dValY = dMaxY - dMinY;
			if(SELTALIAMath.CheckZero(dValY))
			{
				dPWidth		= dWidth;	
				return;
			}

			// Same for heights: on a 300-pixel plot with a span of 200, 20 units become 30 pixels.
			dPWidth = Math.Abs(1.0*dWidth/(dValY)) * m_iRecHeight;
		}
		#endregion

		//戻りdouble値
		#region ConvertPicToXY(double dPX, double* dX, double* dY)
		//ConvertPicToXY( dPX,dPY, ref dX, ref dY)
		public void ConvertPicToXY(double dPX, double dPY,
								 ref double dX, ref double dY)
		{
			ConvertPicToXY(dPX, dPY, ref dX, ref dY, -1);
		}
		public void ConvertPicToXY(double dPX, double dPY,
								 ref double dX, ref double dY 
								 ,int iIndex)
		{

			double dMinX = 0, dMaxX= 0, dMinY= 0, dMaxY= 0;
			double dValX = 0, dValY= 0;

			ClearError();
			if ( iIndex < 0 || iIndex >= m_aGraphPointData.Count )
			{
				dMinX			= m_AxisData.MinX;
				dMaxX			= m_AxisData.MaxX;
				dMinY			= m_AxisData.m_dMinY;
				dMaxY			= m_AxisData.m_dMaxY;
			} 
			else
			{
				dMinX			= m_aGraphPointData[iIndex].AxisData.MinX;
				dMaxX			= m_aGraphPointData[iIndex].AxisData.m_dMaxX;
				dMinY			= m_aGraphPointData[iIndex].AxisData.m_dMinY;
				dMaxY			= m_aGraphPointData[iIndex].AxisData.m_dMaxY;
			}
			dValX = dMaxX - dMinX;
			dValY = dMaxY - dMinY;
			// Unlike ConvertPicXY, this tests the pixel size of the plot rather than the data
			// spans, because it divides by m_iRecWidth and m_iRecHeight.
			if(SELTALIAMath.CheckZero(m_iRecWidth)||SELTALIAMath.CheckZero(m_iRecHeight))
			{
				dX			= dPX;	
				dY			= dMaxY-dPY; 
				return;
			}
			// Inverse of ConvertPicXY. With the same example, pixel (195, 275) gives X = (125 /
			// 500) * 100 + 0 = 25 and Y = 200 - (225 / 300) * 200 = 50.
			dX = (1.0*(dPX - m_iRecX)/m_iRecWidth) * dValX + dMinX;
			dY = dMaxY - (1.0*(dPY - m_iRecY)/m_iRecHeight) * dValY;
		}
		//ConvertPicToXY( fPX,fPY, ref dX, ref dY)
		public void ConvertPicToXY( float fPX, float fPY,
								 ref double dX, ref double dY)
		{
			ConvertPicToXY(fPX, fPY, ref dX, ref dY, -1);
		}
		public void ConvertPicToXY( float fPX, float fPY,
								 ref double dX, ref double dY 
								 ,int iIndex)
		{
			
			double dMinX = 0, dMaxX= 0, dMinY= 0, dMaxY= 0;
			double dValX = 0, dValY = 0;
			
			ClearError();
			if ( iIndex < 0 || iIndex >= m_aGraphPointData.Count )
			{
				dMinX			= m_AxisData.MinX;
				dMaxX			= m_AxisData.MaxX;
				dMinY			= m_AxisData.m_dMinY;
				dMaxY			= m_AxisData.m_dMaxY;
			} 
			else
			{
				dMinX			= m_aGraphPointData[iIndex].AxisData.MinX;
				dMaxX			= m_aGraphPointData[iIndex].AxisData.m_dMaxX;
				dMinY			= m_aGraphPointData[iIndex].AxisData.m_dMinY;
				dMaxY			= m_aGraphPointData[iIndex].AxisData.m_dMaxY;
			}
			dValX = dMaxX - dMinX;
			dValY = dMaxY - dMinY;
			if(SELTALIAMath.CheckZero(m_iRecWidth)||SELTALIAMath.CheckZero(m_iRecHeight))
			{
				dX			= fPX;	
				dY			= dMaxY-fPY; 
				return;
			}
			// Same inverse mapping for float pixel input.
			dX = (1.0*(fPX - m_iRecX)/m_iRecWidth) * dValX + dMinX;
			dY = dMaxY - (1.0*(fPY - m_iRecY)/m_iRecHeight) * dValY;
		}
		#endregion
		//////////////////////////////////////
		//ＸとＹから指定イデックスのグラフ描画登録点に
		//データを作成する
		//////////////////////////////////////

		#region AddPoint（点の登録）
		public int AddPoint()
		{
			int iRet = -1;
			ClearError();
			try
			{
				// The new series starts as a line graph on the common axis and is enabled. The
				// returned index is m_iCount - 1, so the first call after ClearPoint returns 0; -1
				// means the add failed.
				SELTALIAGraphPointData sgpdData	= new SELTALIAGraphPointData();
				sgpdData.AxisData			= m_AxisData;										//各グラフの範囲を保存
				sgpdData.GraphMode			= eDRAWGRAPH_GRAPHMODE.LINE;						//線グラフ
				m_aGraphPointData.Add(sgpdData);
				// The series list, the enabled list and the counter grow together, so
				// DrawDataAll's index stays valid in both lists.
				m_ablLineEnabled.Add(true);
				m_iCount					++;					
				iRet						= m_iCount-1;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[AddPoint]"+ex.Message);
			}
			
			return iRet;
		}
		#endregion

		#region ClearPoint（点のクリア）
		public bool ClearPoint()
		{
			bool blRet		= true;
			ClearError();
			try
			{
				// Both lists are emptied and their capacity released with TrimExcess; any index
				// handed out by AddPoint is invalid after this.
				m_aGraphPointData.Clear();
				m_aGraphPointData.TrimExcess();
				m_ablLineEnabled.Clear();
				m_ablLineEnabled.TrimExcess();
				m_iCount					= 0;
			}
			catch(Exception ex)
			{
				SetError("DrawGraph:[ClearPoint]"+ex.Message);
				blRet = false;
			}
			return blRet;
		}
		#endregion
		
		
		private void Readme()
		{
			string szTitle = "誰かさんへのメッセージ";
			string szMessage1 = "逆コンパイルなどをしてこのメッセージが見える人へ。";
			string szMessage2 = "SDJプログラムは、難読化等をしていないため、中身が丸わかりです。";
			string szMessage3 = "大したことをしていないので、参考にはならないとは思うのですが、変な改造をしないでください。";
			string szMessage4 = "バグを見つけられた方は「対処方法を明示して」当方に連絡していただけると幸いです。";
			
			if ( szTitle == szMessage1)
			{
				szTitle = "警告対策";
			}

			if ( szMessage2 == szMessage3)
			{
				szTitle = "警告対策";
			}
			if ( szTitle == szMessage4)
			{
				szTitle = "警告対策";
			}
		}
	}
}

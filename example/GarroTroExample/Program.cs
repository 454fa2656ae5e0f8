/*
 * Shows how a GarroTro graph is driven from a Windows Forms window. The constructor builds a
 * GarroTro on a docked panel and sets its title, axis labels and a 0 to 10 range on both axes. It
 * then adds a bar series and a line series, each by the index that AddPoint returns. The panel's
 * Paint, Resize and MouseClick events then draw the graph, redraw it after a resize, and print the
 * clicked data position to the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using nsGarroTro;

namespace nsGarroTroExample
{
	//GarroTroの例：パネルに線グラフと棒グラフを描き、クリックした位置のデータをコンソールに書く
	public class FormExample : Form
	{
		private Panel		m_pnlGraph	= new Panel();
		/// <summary>
		/// Bound to m_pnlGraph in the constructor; every handler below goes through it.
		/// </summary>
		private GarroTro	m_grGraph;
		private int			m_iLine;								//線グラフの番号
		private int			m_iBar;									//棒グラフの番号

		public FormExample()
		{
			Text				= "GarroTro";
			ClientSize			= new Size(480, 360);
			m_pnlGraph.Dock		= DockStyle.Fill;
			Controls.Add(m_pnlGraph);

			m_grGraph			= new GarroTro(m_pnlGraph);
			m_grGraph.Title		= "GarroTro example";
			m_grGraph.m_FrameData.LabelX	= "day";
			m_grGraph.m_FrameData.LabelY	= "value";
			m_grGraph.m_AxisData.MinX		= 0;
			m_grGraph.m_AxisData.MaxX		= 10;
			m_grGraph.m_AxisData.m_dMinY	= 0;
			m_grGraph.m_AxisData.m_dMaxY	= 10;

			//棒グラフ（幅は自動）
			double[] adBar		= { 3, 4, 2.5, 5, 6, 4.5, 7, 5.5, 6.5, 8 };
			// AddPoint returns the index of the new series, which is kept and used to read it back
			// from GraphPointData and in the click queries.
			m_iBar				= m_grGraph.AddPoint();
			SELTALIAGraphPointData gpBar = m_grGraph.GraphPointData[m_iBar];
			gpBar.GraphMode		= eDRAWGRAPH_GRAPHMODE.BAR;
			gpBar.LineColor		= Color.LightSteelBlue;
			for ( int iCnt = 0; iCnt < adBar.Length; iCnt ++ )
			{
				// Each value sits at the centre of its unit interval, so the ten X values run 0.5,
				// 1.5 … 9.5, inside MinX 0 to MaxX 10.
				gpBar.Add(iCnt + 0.5, adBar[iCnt]);
			}

			//線グラフ（点の印と、3～5番目を選択範囲として緑で）
			double[] adLine		= { 2, 3.5, 3, 5, 4.5, 6, 5.5, 7, 6.5, 9 };
			m_iLine				= m_grGraph.AddPoint();
			SELTALIAGraphPointData gpLine = m_grGraph.GraphPointData[m_iLine];
			gpLine.LineColor	= Color.Red;
			gpLine.DataLineWidth	= 2;
			gpLine.Size			= 7;
			for ( int iCnt = 0; iCnt < adLine.Length; iCnt ++ )
			{
				gpLine.Add(iCnt + 0.5, adLine[iCnt]);
			}
			gpLine.AddSel(3, 5, Color.Green, true);

			m_grGraph.SetAxisCopyAllGraphPoint();

			// The handlers are attached only after both series are filled, so any event that fires
			// sees complete data.
			m_pnlGraph.Paint		+= new PaintEventHandler(OnPaintGraph);
			m_pnlGraph.Resize		+= new EventHandler(OnResizeGraph);
			m_pnlGraph.MouseClick	+= new MouseEventHandler(OnClickGraph);
		}

		private void OnPaintGraph(object sender, PaintEventArgs e)
		{
			// DrawGraphAll reports failure by returning false, and the reason is then read from
			// ErrorMessage.
			if ( !m_grGraph.DrawGraphAll(e.Graphics) )
			{
				Console.WriteLine(m_grGraph.ErrorMessage);
			}
		}

		private void OnResizeGraph(object sender, EventArgs e)
		{
			// The panel is invalidated only when ResetSize returns true, so a resize that GarroTro
			// reports as false causes no repaint.
			if ( m_grGraph.ResetSize(m_pnlGraph) )
			{
				m_pnlGraph.Invalidate();
			}
		}

		//クリックした位置のデータ座標、その下の棒、近く（5ピクセル以内）の点を書く（無いときは-1）
		private void OnClickGraph(object sender, MouseEventArgs e)
		{
			double dX = 0, dY = 0;
			// The data coordinates come back through the two ref arguments, so they must be set
			// before the call.
			m_grGraph.ConvertPicToXY((float)e.X, (float)e.Y, ref dX, ref dY);
			int iBar	= m_grGraph.CheckBarDataNumber(m_iBar, (float)e.X, (float)e.Y);
			// Unlike the two calls above, this one takes integer pixel positions; 5 is the pick
			// distance in pixels.
			int iPoint	= m_grGraph.SearchDataNumber(m_iLine, e.X, e.Y, 5);
			Console.WriteLine("click ({0}, {1}): X={2:0.00} Y={3:0.00} bar={4} point={5}", e.X, e.Y, dX, dY, iBar, iPoint);
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new FormExample());
		}
	}
}

/*
 * Draws one three-bar series under each width rule and checks the result pixel by pixel, so each
 * expected span below is a claim about how the graph lays bars out. NewBarGraph builds the series
 * on a fresh test canvas. IsAt turns a data point into a pixel through the graph's own
 * ConvertPicXY and compares colours, and the hit-test checks reuse those same pixel positions. The
 * outline and single-bar tests call DrawDataBar and DrawGraphOne directly instead of DrawGraphAll.
 */
using System.Drawing;
using nsGarroTro;
using Xunit;

public class BarSeriesTests
{
    // bars at X = 2, 4, 7 with heights 5, 8, 3, in green, on a range whose Y runs from -5 to 10
    private static GarroTro NewBarGraph(eDRAWGRAPH_BARWIDTHBASE eBase, float fBarWidth)
    {
        GarroTro gr = TestCanvas.NewGraph();
        // Lowering the Y minimum to -5 puts every bar's base below zero, so the tests can probe Y
        // = 0 inside any bar.
        gr.m_AxisData.m_dMinY = -5;
        SELTALIAGraphPointData gpData = gr.GraphPointData[gr.AddPoint()];
        gpData.GraphMode = eDRAWGRAPH_GRAPHMODE.BAR;
        gpData.BarWidthBase = eBase;
        // A width of -1 makes bar widths follow the spacing of the data; a positive value is a
        // fixed width in pixels, as the tests below show.
        gpData.BarDataWidth = fBarWidth;
        gpData.LineColor = Color.Green;
        gpData.Add(2, 5);
        gpData.Add(4, 8);
        gpData.Add(7, 3);
        return gr;
    }

    private static bool IsAt(GarroTro gr, Bitmap bmp, double dX, double dY, Color cl)
    {
        // The pixel is rounded through TestCanvas.Pic, so a probe within half a pixel of an edge
        // could land on either side; the probes here stay at least 0.1 units, 2.6 pixels, from
        // each X edge.
        return TestCanvas.Is(bmp, TestCanvas.Pic(gr, dX, dY), cl);
    }

    [Fact]
    public void CentredBarsReachHalfwayToTheirNeighboursAndDownToTheMinimum()
    {
        GarroTro gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.CENTER, -1);
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));

        // bar 0 from 1 to 3, bar 1 from 3 to 5.5, the last bar from 5.5 to 8.5
        Assert.True(IsAt(gr, bmp, 1.1, 4.8, Color.Green));
        // No bar reaches left of 1, since bar 0 extends by half its 2-unit gap to bar 1 on both
        // sides.
        Assert.False(IsAt(gr, bmp, 0.9, 1, Color.Green));
        Assert.False(IsAt(gr, bmp, 2, 5.2, Color.Green));     // above its value
        Assert.True(IsAt(gr, bmp, 5.4, 7.8, Color.Green));
        // At 5.6 the probe is past bar 1 and 0.2 above bar 2's height of 3, so it must stay white.
        Assert.False(IsAt(gr, bmp, 5.6, 3.2, Color.Green));
        Assert.True(IsAt(gr, bmp, 8.4, -4.8, Color.Green));   // down to the minimum, -5
        // Half of the 3-unit gap before the last bar, 1.5, is mirrored to its right, which ends
        // the bar at 8.5.
        Assert.False(IsAt(gr, bmp, 8.6, 1, Color.Green));
    }

    [Fact]
    public void LeftBasedBarsStartAtTheirXAndReachTheNext()
    {
        GarroTro gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.LEFT, -1);
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));

        // bar 0 from 2 to 4, bar 1 from 4 to 7, the last bar as wide as the one before: 7 to 10
        Assert.False(IsAt(gr, bmp, 1.9, 1, Color.Green));
        Assert.True(IsAt(gr, bmp, 2.1, 4.8, Color.Green));
        Assert.True(IsAt(gr, bmp, 6.9, 7.8, Color.Green));
        // 9.9 and 2.8 sit just inside the last bar's right edge and top.
        Assert.True(IsAt(gr, bmp, 9.9, 2.8, Color.Green));
    }

    [Fact]
    public void AFixedBarWidthIsThatManyPixels()
    {
        GarroTro gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.CENTER, 10);
        Point pt = TestCanvas.Pic(gr, 2, 0);
        // A one-pixel row at data Y = 0, 40 pixels wide around bar 0, reaches no other bar,
        // because bar 1's centre is 2 units (52 pixels) away.
        var rcRow = new Rectangle(pt.X - 20, pt.Y, 40, 1);
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));
        Assert.Equal(10, TestCanvas.Count(bmp, rcRow, Color.Green));
        // Centred on pt.X, the 10 pixels run from pt.X - 5 to pt.X + 4, so the right probe falls
        // just outside.
        Assert.True(TestCanvas.Is(bmp, new Point(pt.X - 5, pt.Y), Color.Green));
        Assert.False(TestCanvas.Is(bmp, new Point(pt.X + 5, pt.Y), Color.Green));

        gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.LEFT, 10);
        bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));
        Assert.Equal(10, TestCanvas.Count(bmp, rcRow, Color.Green));
        // Left-based, the same 10 pixels start at pt.X and run to pt.X + 9.
        Assert.True(TestCanvas.Is(bmp, new Point(pt.X, pt.Y), Color.Green));
        Assert.False(TestCanvas.Is(bmp, new Point(pt.X - 1, pt.Y), Color.Green));
    }

    [Fact]
    public void AnOutlineColourOutlinesTheBarsInRangeAndBlAllDrawsEveryBar()
    {
        GarroTro gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.CENTER, -1);
        Point ptEdge1 = TestCanvas.Pic(gr, 3, 0);                 // left edge of bar 1

        // The arguments are series 0, bars 1 to 1 and the outline colour; without the extra flag
        // only that range is drawn.
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawDataBar(0, 1, 1, Color.Red, g));
        Assert.True(TestCanvas.Is(bmp, ptEdge1, Color.Red));
        Assert.True(IsAt(gr, bmp, 4.25, 0, Color.Green));         // filled in its own colour
        Assert.True(IsAt(gr, bmp, 2, 0, Color.White));            // bars 0 and 2 untouched
        Assert.True(IsAt(gr, bmp, 7, 0, Color.White));

        // With the flag set, every bar of the series is filled, but the outline still goes only
        // round the range.
        bmp = TestCanvas.Draw(g => gr.DrawDataBar(0, 1, 1, Color.Red, true, g));
        Assert.True(TestCanvas.Is(bmp, ptEdge1, Color.Red));
        Assert.True(IsAt(gr, bmp, 2, 0, Color.Green));
        Assert.True(IsAt(gr, bmp, 7, 0, Color.Green));
        Assert.False(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 1, 0), Color.Red));   // bar 0 has no outline
    }

    [Fact]
    public void DrawGraphOneWithALineIndexDrawsThatBarAlone()
    {
        GarroTro gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.CENTER, -1);
        // The second argument picks bar 1 of series 0; 4.25 is the centre of its span from 3 to
        // 5.5.
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphOne(0, 1, g));

        Assert.True(IsAt(gr, bmp, 4.25, 0, Color.Green));
        Assert.True(IsAt(gr, bmp, 2, 0, Color.White));
        Assert.True(IsAt(gr, bmp, 7, 0, Color.White));
    }

    [Fact]
    public void CheckBarDataNumberFindsTheBarUnderAPixel()
    {
        GarroTro gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.CENTER, 10);
        Point pt0 = TestCanvas.Pic(gr, 2, 0);
        // Fixed 10-pixel centred bars cover pt0.X - 5 to pt0.X + 4, so +3 hits bar 0 and +8 misses
        // both it and bar 1, which is 52 pixels to the right.
        Assert.Equal(0, gr.CheckBarDataNumber(0, (float)pt0.X + 3, pt0.Y));
        Assert.Equal(-1, gr.CheckBarDataNumber(0, (float)pt0.X + 8, pt0.Y));    // between bars 0 and 1

        gr = NewBarGraph(eDRAWGRAPH_BARWIDTHBASE.LEFT, -1);
        // pt0 still fits this graph, because both graphs sit on the same canvas and range.
        Point pt1 = TestCanvas.Pic(gr, 6.9, 7.8);
        Assert.Equal(1, gr.CheckBarDataNumber(0, (float)pt1.X, pt1.Y));
        Assert.Equal(-1, gr.CheckBarDataNumber(0, (float)pt0.X - 3, pt0.Y));    // left of bar 0
        // Ten pixels up is half a Y unit, about 8.3, which is above bar 1's height of 8.
        Assert.Equal(-1, gr.CheckBarDataNumber(0, (float)pt1.X, pt1.Y - 10));   // above bar 1
    }
}

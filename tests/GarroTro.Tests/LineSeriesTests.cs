/*
 * Checks line series: which segments are joined, how selection ranges recolour points and
 * segments, editing of points and selection ranges, finding a point from a pixel or a Y value, and
 * dashed lines on a series' own range. The drawing checks sample pixels at segment midpoints, so
 * they rely on the 3-pixel line width set in NewLineGraph.
 */
using System.Drawing;
using nsGarroTro;
using Xunit;

public class LineSeriesTests
{
    // (1,1) (3,6) (5,4) (7,8) in red, 3 pixels wide
    private static GarroTro NewLineGraph(out SELTALIAGraphPointData gpData)
    {
        GarroTro gr = TestCanvas.NewGraph();
        gpData = gr.GraphPointData[gr.AddPoint()];
        gpData.LineColor = Color.Red;
        gpData.DataLineWidth = 3;
        gpData.Add(1, 1);
        gpData.Add(3, 6);
        gpData.Add(5, 4);
        gpData.Add(7, 8);
        return gr;
    }

    /// <summary>
    /// Takes the midpoint in data units between point iFrom and the next one and converts it to a
    /// pixel; iFrom must be below the last index.
    /// </summary>
    private static Point Middle(GarroTro gr, SELTALIAGraphPointData gpData, int iFrom)
    {
        return TestCanvas.Pic(gr, (gpData.X[iFrom] + gpData.X[iFrom + 1]) / 2, (gpData.Y[iFrom] + gpData.Y[iFrom + 1]) / 2);
    }

    [Fact]
    public void EveryPointAfterTheFirstIsJoinedUnlessItsPrevLineIsOff()
    {
        SELTALIAGraphPointData gpData;
        GarroTro gr = NewLineGraph(out gpData);
        // PrevLine holds, for each point, whether a segment joins it to the previous point;
        // clearing point 3's flag cuts the last segment.
        gpData.SetPrevLine(3, false);

        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));

        Assert.True(TestCanvas.Is(bmp, Middle(gr, gpData, 0), Color.Red));    // the first segment too
        Assert.True(TestCanvas.Is(bmp, Middle(gr, gpData, 1), Color.Red));
        Assert.False(TestCanvas.Is(bmp, Middle(gr, gpData, 2), Color.Red));   // gap before point 3
    }

    [Fact]
    public void ASelectionRangeRecoloursItsPointsAndMarkersFillRoundThem()
    {
        SELTALIAGraphPointData gpData;
        GarroTro gr = NewLineGraph(out gpData);
        gpData.AddSel(2, 3, Color.Blue, true);
        gpData.Size = 9;

        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));

        Assert.True(TestCanvas.Is(bmp, Middle(gr, gpData, 0), Color.Red));
        // A segment takes the colour of the point it ends at, so the segment from 1 to 2 is blue
        // while the one from 0 to 1 stays red.
        Assert.True(TestCanvas.Is(bmp, Middle(gr, gpData, 1), Color.Blue));   // segment into point 2
        Assert.True(TestCanvas.Is(bmp, Middle(gr, gpData, 2), Color.Blue));
        Point pt0 = TestCanvas.Pic(gr, 1, 1), pt2 = TestCanvas.Pic(gr, 5, 4);
        // Three pixels left of point 0 is off the line, which rises to the right, so the red there
        // is the size 9 marker.
        Assert.True(TestCanvas.Is(bmp, new Point(pt0.X - 3, pt0.Y), Color.Red));
        Assert.True(TestCanvas.Is(bmp, new Point(pt2.X, pt2.Y + 3), Color.Blue));
    }

    [Fact]
    public void PointsAreInsertedAppendedAndDeleted()
    {
        var gpData = new SELTALIAGraphPointData();
        gpData.Add(1, 1);
        gpData.Add(2, 2);
        // Each added point gets PrevLine true except the first, which starts the line.
        Assert.Equal(new[] { false, true }, gpData.PrevLine);

        // With an index, Add inserts before that position and returns it; an index equal to Count,
        // here 3, appends.
        Assert.Equal(1, gpData.Add(1, 5.0, 5.0));                    // inserted before (2,2)
        Assert.Equal(3, gpData.Add(3, 9.0, 9.0));                    // at the end: appended
        Assert.Equal(new double[] { 1, 5, 2, 9 }, gpData.X);
        Assert.Equal(new[] { false, true, true, true }, gpData.PrevLine);

        gpData.Delete(0);
        Assert.Equal(3, gpData.Count);
        Assert.Equal(new double[] { 5, 2, 9 }, gpData.Y);
        Assert.False(gpData.PrevLine[0]);                            // the new first point starts the line
    }

    [Fact]
    public void SelectionRangesAreChangedDeletedAndReset()
    {
        var gpData = new SELTALIAGraphPointData();
        gpData.AddSel(1, 2, Color.Red, true);
        // AddSel with no arguments adds a second range that is disabled with start -1, as the
        // asserts below show.
        gpData.AddSel();

        // ChangeSel returns the index it changed and overwrites start, end, colour and enabled
        // flag.
        Assert.Equal(0, gpData.ChangeSel(0, 3, 4, Color.Blue, false));
        Assert.Equal(new[] { false, false }, gpData.SelEnabled);
        Assert.Equal(new[] { 3, -1 }, gpData.SelStart);
        Assert.Equal(Color.Blue, gpData.SelLineColor[0]);

        // Index 5 is past the two ranges, so ChangeSel returns -1 and sets ErrorMessage.
        Assert.Equal(-1, gpData.ChangeSel(5, 0, 0, Color.Red, true));
        Assert.NotEqual("", gpData.ErrorMessage);

        gpData.AddSel(6, 7, Color.Green, true);
        Assert.True(gpData.DelSel(0));
        // Deleting range 0 moves the later ranges down: the empty one becomes 0, and the one
        // starting at 6 becomes 1.
        Assert.Equal(new[] { -1, 6 }, gpData.SelStart);

        // InitSel resets each range but keeps the count of two.
        gpData.InitSel();
        Assert.Equal(new[] { false, false }, gpData.SelEnabled);
        Assert.Equal(new[] { -1, -1 }, gpData.SelEnd);
        Assert.Equal(new[] { Color.Black, Color.Black }, gpData.SelLineColor);
    }

    [Fact]
    public void SearchDataNumberFindsThePointNearAPixelOrThePairHoldingAY()
    {
        SELTALIAGraphPointData gpData;
        GarroTro gr = NewLineGraph(out gpData);
        Point pt0 = TestCanvas.Pic(gr, 1, 1), pt1 = TestCanvas.Pic(gr, 3, 6), pt3 = TestCanvas.Pic(gr, 7, 8);

        // The point within 5 pixels wins; an offset of (2,-2) is about 2.8 pixels from point 0.
        Assert.Equal(0, gr.SearchDataNumber(0, pt0.X + 2, pt0.Y - 2, 5));
        Assert.Equal(1, gr.SearchDataNumber(0, pt1.X, pt1.Y, 5));
        Assert.Equal(3, gr.SearchDataNumber(0, pt3.X - 4, pt3.Y, 5));   // the last point
        // 4 pixels from point 3 is inside the radius of 5, while 6 pixels is outside, and no other
        // point is near, so the result is -1.
        Assert.Equal(-1, gr.SearchDataNumber(0, pt3.X - 6, pt3.Y, 5));

        double dX = 0;
        // Y 7 lies between point 2 (Y 4) and point 3 (Y 8), so index 2 is returned with dX set to
        // point 2's X, 5.
        Assert.Equal(2, gr.SearchDataNumber(0, 7.0, ref dX));            // 4 <= 7 < 8
        Assert.Equal(5, dX);
        // 0.5 is below every Y of the series, so no pair holds it.
        Assert.Equal(-1, gr.SearchDataNumber(0, 0.5));
    }

    [Fact]
    public void DrawLineDashForASeriesUsesThatSeriesRange()
    {
        GarroTro gr = TestCanvas.NewGraph();
        int iIndex = gr.AddPoint();
        TypAxisData stAxis = gr.GraphPointData[iIndex].AxisData;
        stAxis.m_dMaxX = 100;
        stAxis.m_dMaxY = 100;
        gr.GraphPointData[iIndex].AxisData = stAxis;

        // Passing iIndex puts the ends on the series' range 0..100, so (10,50) and (90,50) map to
        // pixels 96 and 304 on row 150.
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawLineDash(10.0, 50.0, 90.0, 50.0, Color.Red, 3F, iIndex, g));

        Point ptStart = TestCanvas.Pic(gr, 10, 50, iIndex), ptEnd = TestCanvas.Pic(gr, 90, 50, iIndex);
        // The band runs from two rows above the line to two rows below it, five rows in all.
        int iOnLine = TestCanvas.Count(bmp, Rectangle.FromLTRB(ptStart.X, ptStart.Y - 2, ptEnd.X + 1, ptEnd.Y + 3), Color.Red);
        // More red pixels than half the 208-pixel length shows the dashes run along the whole
        // line.
        Assert.True(iOnLine > (ptEnd.X - ptStart.X) / 2);
        // All the red on the canvas lies in that band, so nothing was drawn on the main range's
        // pixels.
        Assert.Equal(iOnLine, TestCanvas.Count(bmp, new Rectangle(0, 0, TestCanvas.WIDTH, TestCanvas.HEIGHT), Color.Red));
    }
}

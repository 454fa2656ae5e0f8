/*
 * Exercises the graph's drawing entry points on a white test bitmap: whole-graph and single-series
 * redraws, single-point redraws, free annotations in data coordinates, clearing, copying, and the
 * failure path with no control. AddLine builds the series, and the checks sample pixels at
 * positions from TestCanvas.Pic, so each check depends on ConvertPicXY matching what the drawing
 * code uses. The per-series flags in m_ablLineEnabled decide what DrawGraphAll draws, and after
 * InitGraphPointData newly added series are drawn again.
 */
using System.Drawing;
using System.Windows.Forms;
using nsGarroTro;
using Xunit;

public class GraphDrawingTests
{
    /// <summary>
    /// The data comes as X, Y pairs in order, so adXY needs an even length; the 3-pixel width lets
    /// probes on a segment's midpoint hit the line despite rounding.
    /// </summary>
    private static SELTALIAGraphPointData AddLine(GarroTro gr, Color clLine, params double[] adXY)
    {
        SELTALIAGraphPointData gpData = gr.GraphPointData[gr.AddPoint()];
        gpData.LineColor = clLine;
        gpData.DataLineWidth = 3;
        for (int iCnt = 0; iCnt < adXY.Length; iCnt += 2)
        {
            gpData.Add(adXY[iCnt], adXY[iCnt + 1]);
        }
        return gpData;
    }

    /// <summary>
    /// Counts every pixel in rc that is not pure white, which means anything drawn on the cleared
    /// bitmap.
    /// </summary>
    private static int Ink(Bitmap bmp, Rectangle rc)
    {
        return rc.Width * rc.Height - TestCanvas.Count(bmp, rc, Color.White);
    }

    [Fact]
    public void DrawGraphOneRedrawsOneSeriesWithItsFrameOrOnePointWithoutIt()
    {
        GarroTro gr = TestCanvas.NewGraph();
        gr.m_FrameData.FrameColor = Color.Blue;
        SELTALIAGraphPointData gpData = AddLine(gr, Color.Red, 1, 1, 3, 6, 5, 4, 7, 8);
        gpData.Size = 9;
        AddLine(gr, Color.Green, 1, 9, 9, 9);
        // Row 160 lies between the frame's top at 50 and bottom at 250, so this pixel is on the
        // left frame edge and away from the data.
        Point ptEdge = new Point(gr.RecX, 160);

        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphOne(0, g));
        Assert.True(TestCanvas.Is(bmp, ptEdge, Color.Blue));
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 2, 3.5), Color.Red));
        Assert.False(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 5, 9), Color.Green));    // the other series

        // With a point index, only that point is redrawn: the segment into it from point 1 and its
        // marker, with no frame and no other segment.
        bmp = TestCanvas.Draw(g => gr.DrawGraphOne(0, 2, g));                       // point 2 = (5,4)
        Point pt2 = TestCanvas.Pic(gr, 5, 4), pt3 = TestCanvas.Pic(gr, 7, 8);
        Assert.True(TestCanvas.Is(bmp, ptEdge, Color.White));                        // no frame
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 4, 5), Color.Red));         // segment from point 1
        // Three pixels below the point is off the segment from point 1, so red there comes from
        // the size 9 marker.
        Assert.True(TestCanvas.Is(bmp, new Point(pt2.X, pt2.Y + 3), Color.Red));     // its marker
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 2, 3.5), Color.White));
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 6, 6), Color.White));
        Assert.True(TestCanvas.Is(bmp, new Point(pt3.X, pt3.Y - 3), Color.White));

        Assert.True(gr.DrawData(0, (Control)null));                                   // no control: the graph's own Panel
    }

    [Fact]
    public void DrawGraphAllSkipsDisabledSeriesAndDrawsEachOnItsOwnRange()
    {
        GarroTro gr = TestCanvas.NewGraph();
        AddLine(gr, Color.Red, 1, 1, 9, 1);
        SELTALIAGraphPointData gpOwn = AddLine(gr, Color.Blue, 10, 90, 90, 90);
        TypAxisData stAxis = gpOwn.AxisData;
        stAxis.m_dMaxX = 100;
        stAxis.m_dMaxY = 100;
        gpOwn.AxisData = stAxis;
        AddLine(gr, Color.Green, 1, 5, 9, 5);
        // Index 2 is the green series and only its flag is turned off, so the count of green
        // pixels must be zero.
        gr.m_ablLineEnabled[2] = false;

        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));

        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 5, 1), Color.Red));
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 50, 90, 1), Color.Blue));   // Y 90 of 100: pixel row 70
        // Series 1 maps 100 Y units onto 200 pixels: 250 - 90 × 2 = 70.
        Assert.Equal(70, TestCanvas.Pic(gr, 50, 90, 1).Y);
        Assert.Equal(0, TestCanvas.Count(bmp, new Rectangle(0, 0, TestCanvas.WIDTH, TestCanvas.HEIGHT), Color.Green));

        gr.InitGraphPointData();                                                      // after a reset every new series is drawn
        AddLine(gr, Color.Red, 1, 1, 9, 1);
        AddLine(gr, Color.Red, 1, 1, 9, 1);
        AddLine(gr, Color.Green, 1, 5, 9, 5);
        bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g));
        // The green series is the third one added, index 2 again, so drawing it here shows the
        // earlier disabled flag no longer applies.
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 5, 5), Color.Green));
    }

    [Fact]
    public void AnnotationsLandAtTheirDataCoordinates()
    {
        GarroTro gr = TestCanvas.NewGraph();
        var stFont = new TypFont();
        stFont.InitFont();

        // Each call returns true on success, and && stops at the first failure, so Draw's
        // assertion catches it.
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawLine(1.0, 2.0, 9.0, 2.0, Color.Red, 3F, g)
            && gr.DrawCircle(5.0, 6.0, Color.Blue, 10F, g)
            && gr.DrawRectangle(1.0, 9.0, 3.0, 7.0, Color.Green, 1F, true, g)
            && gr.DrawRectangle(6.0, 9.0, 9.0, 7.0, Color.Magenta, 1F, false, g));

        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 5, 2), Color.Red));
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 0.5, 2), Color.White));
        Point ptCircle = TestCanvas.Pic(gr, 5, 6);
        Assert.True(TestCanvas.Is(bmp, new Point(ptCircle.X + 3, ptCircle.Y), Color.Blue));
        // The size 10 circle around (5,6) is expected to be filled 3 pixels right of its centre
        // and clear 7 pixels right.
        Assert.True(TestCanvas.Is(bmp, new Point(ptCircle.X + 7, ptCircle.Y), Color.White));
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 2, 8), Color.Green));
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 6, 8), Color.Magenta));     // outline only
        // The unfilled rectangle spans X 6 to 9, so its left edge at 6 is drawn and its middle at
        // 7.5 stays white.
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 7.5, 8), Color.White));

        bmp = TestCanvas.Draw(g => gr.DrawString(5.0, 5.0, "W", stFont, GarroTro.FONTSIDE, g));
        Point ptText = TestCanvas.Pic(gr, 5, 5);
        // With FONTSIDE the text is expected below and to the right of its anchor, inside a
        // 20-pixel square starting there.
        int iInk = Ink(bmp, new Rectangle(ptText.X, ptText.Y, 20, 20));
        Assert.True(iInk > 0);
        // Equal ink inside that square and over the whole bitmap means nothing was drawn outside
        // it.
        Assert.Equal(iInk, Ink(bmp, new Rectangle(0, 0, TestCanvas.WIDTH, TestCanvas.HEIGHT)));
    }

    [Fact]
    public void ClearGraphPaintsTheWholeSurfaceInTheBackColour()
    {
        GarroTro gr = TestCanvas.NewGraph();
        gr.BackColor = Color.Yellow;
        gr.Title = "title";
        AddLine(gr, Color.Red, 1, 1, 9, 9);

        // ClearGraph runs after a full draw that includes a title, so every pixel it leaves must
        // be the back colour.
        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphAll(g) && gr.ClearGraph(g));

        // 400 × 300 = 120000 yellow pixels, so nothing of the frame, title or line survives.
        Assert.Equal(TestCanvas.WIDTH * TestCanvas.HEIGHT, TestCanvas.Count(bmp, new Rectangle(0, 0, TestCanvas.WIDTH, TestCanvas.HEIGHT), Color.Yellow));
    }

    [Fact]
    public void CopyFromCopiesTheGraphAndItsOwnSeries()
    {
        GarroTro gr = TestCanvas.NewGraph();
        gr.Title = "source";
        gr.m_FrameData.FrameColor = Color.Blue;
        gr.m_AxisData.m_dMaxY = 20;
        AddLine(gr, Color.Red, 1, 1, 3, 6);
        AddLine(gr, Color.Green, 1, 9, 9, 9);
        gr.m_ablLineEnabled[1] = false;

        var grCopy = new GarroTro();
        // The target is made without a control, so the checks below compare data only, not
        // drawing.
        grCopy.CopyFrom(gr);

        Assert.Equal("source", grCopy.Title);
        Assert.Equal(Color.Blue, grCopy.FrameData.FrameColor);
        Assert.Equal(20, grCopy.AxisData.m_dMaxY);
        Assert.Equal(new[] { true, false }, grCopy.m_ablLineEnabled);
        Assert.Equal(new double[] { 1, 3 }, grCopy.GraphPointData[0].X);
        Assert.Equal(Color.Red, grCopy.GraphPointData[0].LineColor);

        // Changing the copy's series must leave the source's two points and red colour as they
        // were, so the two graphs do not share series objects.
        grCopy.GraphPointData[0].Add(5, 5);
        grCopy.GraphPointData[0].LineColor = Color.Black;
        Assert.Equal(2, gr.GraphPointData[0].Count);
        Assert.Equal(Color.Red, gr.GraphPointData[0].LineColor);
    }

    [Fact]
    public void DrawingWithNoControlFailsWithAMessage()
    {
        var gr = new GarroTro();

        // With no control given at construction or here there is no surface, so drawing returns
        // false and sets ErrorMessage.
        Assert.False(gr.DrawGraphAll((Control)null));
        Assert.NotEqual("", gr.ErrorMessage);
    }
}

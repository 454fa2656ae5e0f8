/*
 * Checks the mapping between data values and pixels on the test canvas, for the graph's main range
 * and for a series with its own range, and that ConvertPicToXY inverts ConvertPicXY.
 */
using nsGarroTro;
using Xunit;

public class CoordinateTests
{
    // the area is (70, 50) 260x200; the main range 0..10 on both axes, series 0 has X 0..100 and Y -50..50
    private static GarroTro NewGraph()
    {
        GarroTro gr = TestCanvas.NewGraph();
        SELTALIAGraphPointData gpData = gr.GraphPointData[gr.AddPoint()];
        TypAxisData stAxis = gpData.AxisData;
        stAxis.m_dMaxX = 100;
        stAxis.m_dMinY = -50;
        stAxis.m_dMaxY = 50;
        gpData.AxisData = stAxis;
        return gr;
    }

    [Fact]
    public void ConvertPicToXYReturnsWhatConvertPicXYWasGiven()
    {
        GarroTro gr = NewGraph();
        float fX = 0, fY = 0;
        double dX = 0, dY = 0;

        gr.ConvertPicXY(2.5, 4.0, ref fX, ref fY);
        // X is 70 + 2.5 × 26 = 135; Y counts up from the bottom edge at 250, so 250 - 4 × 20 =
        // 170.
        Assert.Equal(new[] { 135F, 170F }, new[] { fX, fY });
        gr.ConvertPicToXY(fX, fY, ref dX, ref dY);
        Assert.Equal(new[] { 2.5, 4.0 }, new[] { dX, dY });

        gr.ConvertPicXY(25.0, 10.0, ref fX, ref fY, 0);                  // on series 0's own range
        // Series 0 spreads 100 X units over 260 pixels and 100 Y units over 200: 70 + 25 × 2.6 =
        // 135 and 250 - (10 + 50) × 2 = 130.
        Assert.Equal(new[] { 135F, 130F }, new[] { fX, fY });
        gr.ConvertPicToXY(fX, fY, ref dX, ref dY, 0);
        Assert.Equal(new[] { 25.0, 10.0 }, new[] { dX, dY });
    }

    [Fact]
    public void AZeroWideRangeLeavesXAndTurnsY()
    {
        GarroTro gr = TestCanvas.NewGraph();
        gr.m_AxisData.MaxX = gr.m_AxisData.MinX;
        double dPX = 0, dPY = 0;

        gr.ConvertPicXY(3.0, 4.0, ref dPX, ref dPY);

        // With MaxX equal to MinX, the test expects X back unchanged as 3 and Y as 6.
        Assert.Equal(new[] { 3.0, 6.0 }, new[] { dPX, dPY });
    }

    [Fact]
    public void WidthsScaleToPixels()
    {
        GarroTro gr = NewGraph();
        double dPWidth = 0;

        gr.ConvertPicXYWidthX(2, ref dPWidth, -1);
        Assert.Equal(52, dPWidth, 6);
        gr.ConvertPicXYWidthY(2.5, ref dPWidth, -1);
        Assert.Equal(50, dPWidth, 6);
        // A negative width of -10 on series 0's 2.6 pixels per unit still gives a positive 26.
        gr.ConvertPicXYWidthX(-10, ref dPWidth, 0);
        Assert.Equal(26, dPWidth, 6);
        gr.ConvertPicXYWidthY(10, ref dPWidth, 0);
        Assert.Equal(20, dPWidth, 6);
    }
}

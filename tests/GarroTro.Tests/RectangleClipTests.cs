using nsGarroTro;
using nsSELTALIAMath;
using Xunit;

public class RectangleClipTests
{
    // clip rectangle (10,10)-(110,60), given with its corners the other way round
    private static double[] Clip(int iX0, int iY0, int iX1, int iY1)
    {
        // The clip accepts corners in either order.
        var rcClip = new SELTALIADrawRectangleClip(110, 60, 10, 10);
        // An empty string means the clip succeeded.
        Assert.Equal("", rcClip.CalcClipPoint(iX0, iY0, iX1, iY1));
        return new[] { rcClip.CalcX0, rcClip.CalcY0, rcClip.CalcX1, rcClip.CalcY1 };
    }

    [Fact]
    public void ASegmentInsideKeepsItsEnds()
    {
        Assert.Equal(new double[] { 20, 20, 100, 50 }, Clip(20, 20, 100, 50));
    }

    [Fact]
    public void AnEndOutsideMovesAlongTheSegmentToTheEdge()
    {
        // from (60,30) to (160,80): leaves through the right edge x = 110 at y = 55
        Assert.Equal(new double[] { 60, 30, 110, 55 }, Clip(60, 30, 160, 80));
        // from (0,0) to (40,30): enters through the top edge y = 10 at x = 13.33...
        double[] adCalc = Clip(0, 0, 40, 30);
        Assert.Equal(10, adCalc[1], 6);
        Assert.Equal(40.0 / 3, adCalc[0], 6);
        Assert.Equal(new double[] { 40, 30 }, new[] { adCalc[2], adCalc[3] });
    }

    [Fact]
    public void BothEndsOutsideOnOppositeSidesAreCutToTheCrossing()
    {
        Assert.Equal(new double[] { 10, 40, 110, 40 }, Clip(0, 40, 200, 40));
        // Slope 90 / 36 = 2.5: y = 10 at x = 46 + 4 = 50, and y = 60 at x = 46 + 24 = 70.
        Assert.Equal(new double[] { 50, 10, 70, 60 }, Clip(46, 0, 82, 90));
    }

    [Fact]
    public void ASegmentWhollyOutsideKeepsItsOwnEnds()
    {
        // past the top-left corner: one end left of the rectangle, the other above it
        double[] adCalc = Clip(0, 15, 15, 0);
        Assert.Equal(new double[] { 0, 15, 15, 0 }, adCalc);
        // A nonzero area code: the kept start is still outside.
        Assert.NotEqual(0, SELTALIAMath.CheckRectangleArea(adCalc[0], adCalc[1], 10, 10, 110, 60));
        // Both ends lie below y = 60.
        Assert.Equal(new double[] { 0, 70, 200, 80 }, Clip(0, 70, 200, 80));
    }
}

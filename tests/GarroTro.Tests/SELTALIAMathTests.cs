/*
 * Checks rounding by mode and digit count, a near-zero test, and point-in-rectangle tests that
 * accept the corners in either order and report which sides a point lies beyond as combinable
 * flags.
 */
using nsSELTALIAMath;
using Xunit;
using H = nsSELTALIAMath.SELTALIAMath.EHASUSYORI;

public class SELTALIAMathTests
{
    [Theory]
    [InlineData(4.2, 0, H.KIRIAGE, 5)]
    [InlineData(4.0, 0, H.KIRIAGE, 4)]
    [InlineData(1.21, 1, H.KIRIAGE, 1.3)]
    [InlineData(2.5, 0, H.SHISYA, 3)]
    [InlineData(2.4, 0, H.SHISYA, 2)]
    [InlineData(-2.5, 0, H.SHISYAGONYU, -3)]
    [InlineData(1.25, 1, H.SHISYAGONYU, 1.3)]
    public void HasuSyoriRoundsAtTheDigits(double dValue, int iDigits, H eMode, double dExpected)
    {
        // iDigits is the number of decimals kept: KIRIAGE takes 1.21 up to 1.3 but leaves 4.0 as
        // 4, and SHISYAGONYU takes -2.5 to -3, away from zero.
        Assert.Equal(dExpected, SELTALIAMath.HasuSyori(dValue, iDigits, eMode), 10);
    }

    [Theory]
    [InlineData("#", 2.5, "3")]
    [InlineData("0.00", 1.236, "1.24")]
    [InlineData("#.#", 7.25, "7.3")]
    public void HasuSyoriTakesTheDecimalsFromAFormat(string szFormat, double dValue, string szExpected)
    {
        // The format's decimals set the digits: none for "#", two for "0.00" (1.236 becomes 1.24),
        // and one for "#.#" (7.25 becomes 7.3).
        Assert.Equal(szExpected, SELTALIAMath.HasuSyori(dValue, szFormat, H.SHISYAGONYU).ToString(szFormat, System.Globalization.CultureInfo.InvariantCulture));
    }

    [Fact]
    public void CheckZeroAllowsASmallTolerance()
    {
        // 0.3 - 0.1 - 0.2 is not exactly 0 in doubles, yet it counts as zero, while 0.001 is
        // outside the tolerance.
        Assert.True(SELTALIAMath.CheckZero(0.3 - 0.1 - 0.2));
        Assert.False(SELTALIAMath.CheckZero(0.001));
    }

    [Fact]
    public void CheckAreaPosTakesCornersEitherWayRound()
    {
        Assert.True(SELTALIAMath.CheckAreaPos(5, 5, 0, 0, 10, 10));
        Assert.True(SELTALIAMath.CheckAreaPos(5, 5, 10, 10, 0, 0));
        // A point on a corner counts as inside.
        Assert.True(SELTALIAMath.CheckAreaPos(10, 0, 10, 0, 0, 10));   // on a corner
        Assert.False(SELTALIAMath.CheckAreaPos(11, 5, 10, 10, 0, 0));
        Assert.False(SELTALIAMath.CheckAreaPos(5, -1, 0, 10, 10, 0));
    }

    [Theory]
    [InlineData(5, 5, 0)]
    [InlineData(0, 10, 0)]
    [InlineData(-1, 5, SELTALIAMath.AREA_LEFT)]
    [InlineData(11, 5, SELTALIAMath.AREA_RIGHT)]
    [InlineData(5, -1, SELTALIAMath.AREA_ABOVE)]
    [InlineData(5, 11, SELTALIAMath.AREA_BELOW)]
    [InlineData(-1, 11, SELTALIAMath.AREA_LEFT | SELTALIAMath.AREA_BELOW)]
    [InlineData(11, -1, SELTALIAMath.AREA_RIGHT | SELTALIAMath.AREA_ABOVE)]
    public void CheckRectangleAreaGivesTheSideCodes(double dX, double dY, int iExpected)
    {
        // The corners are given as (10,10) and (0,0), and points on an edge count as inside, so
        // (0,10) gives 0; a point beyond two sides gets both flags ORed.
        Assert.Equal(iExpected, SELTALIAMath.CheckRectangleArea(dX, dY, 10, 10, 0, 0));
    }
}

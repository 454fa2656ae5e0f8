/*
 * Checks SELTALIADraw's solid and dashed lines in instance and static forms, and how each form
 * reports a failure. Instance methods return a bool and pass the message through ErrorMessage and
 * ErrorEvent; static ones return the message, which is empty on success.
 */
using System.Drawing;
using nsGarroTro;
using Xunit;

public class SELTALIADrawTests
{
    [Fact]
    public void LinesAndDashedLinesAreDrawn()
    {
        var draw = new SELTALIADraw();
        string szStatic = null;

        // The static results are joined and compared with "", so both must succeed for the lambda
        // to return true.
        Bitmap bmp = TestCanvas.Draw(g => draw.DrawLine(10, 10, 110, 10, Color.Red, 1, g)
            && draw.DrawLineDash(10, 20, 110, 20, Color.Blue, 1, g)
            && (szStatic = SELTALIADraw.DrawLineS(10, 30, 110, 30, Color.Green, 1, g)
                + SELTALIADraw.DrawLineDashS(10, 40, 110, 40, Color.Green, 1, g)) == "");

        // At least 99 of the 100 pixels on row 10 means the solid line runs the full length.
        Assert.True(TestCanvas.Count(bmp, new Rectangle(10, 10, 100, 1), Color.Red) >= 99);
        int iDash = TestCanvas.Count(bmp, new Rectangle(10, 20, 100, 1), Color.Blue);
        // The dashed lines are expected to cover between 30 and 90 of the same 100 pixels.
        Assert.InRange(iDash, 30, 90);                                  // broken into dashes and dots
        Assert.True(TestCanvas.Count(bmp, new Rectangle(10, 30, 100, 1), Color.Green) >= 99);
        Assert.InRange(TestCanvas.Count(bmp, new Rectangle(10, 40, 100, 1), Color.Green), 30, 90);
        Assert.Equal("", draw.ErrorMessage);
    }

    [Fact]
    public void AFailedDrawReturnsFalseAndReportsWhy()
    {
        var draw = new SELTALIADraw();
        string szEvent = null;
        draw.ErrorEvent += szMessage => szEvent = szMessage;
        // A disposed Graphics makes every draw throw, which exercises the failure path.
        Graphics gDisposed = Graphics.FromImage(new Bitmap(10, 10));
        gDisposed.Dispose();

        Assert.False(draw.DrawLine(0, 0, 5, 5, Color.Red, 1, gDisposed));
        Assert.StartsWith("DrawLine:", draw.ErrorMessage);
        Assert.Equal(draw.ErrorMessage, szEvent);

        Assert.False(draw.DrawLineDash(0, 0, 5, 5, Color.Red, 1, gDisposed));
        Assert.StartsWith("DrawLineDash:", szEvent);

        // The static forms report the same method-name prefix, as their return value instead of
        // through an event.
        Assert.StartsWith("DrawLine:", SELTALIADraw.DrawLineS(0, 0, 5, 5, Color.Red, 1, gDisposed));
        Assert.StartsWith("DrawLineDash:", SELTALIADraw.DrawLineDashS(0, 0, 5, 5, Color.Red, 1, gDisposed));
    }
}

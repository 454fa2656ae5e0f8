/*
 * Checks the graph area derived from a control and its margins, the refusal of margins that leave
 * no room, and the frame and grid drawn by DrawGraphWakuAll.
 */
using System.Drawing;
using System.Windows.Forms;
using nsGarroTro;
using Xunit;

public class GraphSetupTests
{
    [Fact]
    public void APanelGivesTheAreaInsideTheDefaultMargins()
    {
        GarroTro gr = TestCanvas.NewGraph();

        Assert.Equal("", gr.ErrorMessage);
        // The 400 × 300 panel leaves 70 pixels on each side of the 260-pixel width and 50 above
        // and below the 200-pixel height.
        Assert.Equal(new[] { 70, 50, 260, 200 }, new[] { gr.RecX, gr.RecY, gr.RecWidth, gr.RecHeight });
    }

    [Fact]
    public void MarginsLargerThanTheControlAreRefused()
    {
        var panel = new Panel { Width = TestCanvas.WIDTH, Height = TestCanvas.HEIGHT };
        var gr = new GarroTro(panel);

        // A horizontal margin of 250 leaves no room in a 400-pixel panel, so ResetSize must return
        // false and give a message.
        gr.GraphMerginX = 250;

        Assert.False(gr.ResetSize(panel));
        Assert.NotEqual("", gr.ErrorMessage);
    }

    [Fact]
    public void TheFrameDrawsItsEdgeAndGridLinesOnTheBackground()
    {
        GarroTro gr = TestCanvas.NewGraph();
        gr.BackColor = Color.Yellow;
        gr.m_FrameData.FrameColor = Color.Blue;

        Bitmap bmp = TestCanvas.Draw(g => gr.DrawGraphWakuAll(g));

        Point ptGridX = TestCanvas.Pic(gr, gr.m_FrameData.ScalePitchX, 4.5);     // vertical grid line at X = pitch
        Point ptGridY = TestCanvas.Pic(gr, 4.5, gr.m_FrameData.ScalePitchY);     // horizontal grid line at Y = pitch
        Assert.True(TestCanvas.Is(bmp, new Point(gr.RecX, 160), Color.Blue));   // left edge of the frame
        // Row RecY + RecHeight, 250, is the frame's bottom edge.
        Assert.True(TestCanvas.Is(bmp, new Point(200, gr.RecY + gr.RecHeight), Color.Blue));
        Assert.True(TestCanvas.Is(bmp, ptGridX, Color.Blue));
        Assert.True(TestCanvas.Is(bmp, ptGridY, Color.Blue));
        // X 1.5 is expected to fall between grid lines, where the back colour shows.
        Assert.True(TestCanvas.Is(bmp, TestCanvas.Pic(gr, 1.5, 4.5), Color.Yellow));
    }
}

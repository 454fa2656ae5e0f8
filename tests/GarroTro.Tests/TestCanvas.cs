using System;
using System.Drawing;
using System.Windows.Forms;
using nsGarroTro;
using Xunit;

// WinForms on Mono is used from one thread at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A 400x300 Panel with the default margins: the graph area is (70, 50) 260x200,
// and with the default range 0..10 one X unit is 26 pixels, one Y unit 20 pixels.
internal static class TestCanvas
{
    public const int WIDTH = 400;
    public const int HEIGHT = 300;

    public static GarroTro NewGraph()
    {
        return new GarroTro(new Panel { Width = WIDTH, Height = HEIGHT });
    }

    public static Bitmap Draw(Func<Graphics, bool> draw)
    {
        var bmp = new Bitmap(WIDTH, HEIGHT);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            // A white background, so anything drawn shows as non-white.
            g.Clear(Color.White);
            // Drawing calls return false on failure; asserting here stops a test from checking a
            // blank canvas.
            Assert.True(draw(g));
        }
        return bmp;
    }

    /// <summary>
    /// iIndex -1 uses the main range; a series index uses that series' own range.
    /// </summary>
    public static Point Pic(GarroTro gr, double dX, double dY, int iIndex = -1)
    {
        float fX = 0, fY = 0;
        gr.ConvertPicXY(dX, dY, ref fX, ref fY, iIndex);
        return new Point((int)Math.Round(fX), (int)Math.Round(fY));
    }

    public static bool Is(Bitmap bmp, Point pt, Color cl)
    {
        // Compared by ARGB value: Color equality also compares names, so Color.Red would not equal
        // the same colour read back from the bitmap.
        return bmp.GetPixel(pt.X, pt.Y).ToArgb() == cl.ToArgb();
    }

    // number of pixels of that colour in the rectangle
    public static int Count(Bitmap bmp, Rectangle rc, Color cl)
    {
        int iCount = 0;
        // Bounds are clamped to the bitmap, so a rectangle reaching past it counts only what lies
        // inside instead of throwing.
        for (int x = Math.Max(rc.Left, 0); x < Math.Min(rc.Right, bmp.Width); x++)
            for (int y = Math.Max(rc.Top, 0); y < Math.Min(rc.Bottom, bmp.Height); y++)
                if (bmp.GetPixel(x, y).ToArgb() == cl.ToArgb()) iCount++;
        return iCount;
    }
}

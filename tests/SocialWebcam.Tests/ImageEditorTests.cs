using System.Drawing;
using System.IO;
using Xunit;

/// <summary>
/// ImageEditor's still-image editing on small bitmaps.
/// </summary>
public class ImageEditorTests
{
    /// <summary>
    /// Builds a one-row bitmap, one pixel per colour, so pixel x of the working image is the x-th
    /// colour given.
    /// </summary>
    private static ImageEditor Editing(params Color[] pixels)
    {
        Bitmap image = new Bitmap(pixels.Length, 1);
        for (int x = 0; x < pixels.Length; x++)
        {
            image.SetPixel(x, 0, pixels[x]);
        }
        ImageEditor editor = new ImageEditor();
        editor.SetWorkingImage(image);
        return editor;
    }

    private static Color Pixel(ImageEditor editor, int x, int y = 0)
    {
        return editor.GetWorkingImage().GetPixel(x, y);
    }

    [Fact]
    public void ColourOperationsChangeEachPixelAsTheirCommentsSay()
    {
        // Each case below starts from a fresh editor, so one operation's result never feeds the
        // next.
        Color sample = Color.FromArgb(200, 100, 50);
        ImageEditor editor = Editing(sample);
        // Only green survives: 200,100,50 becomes 0,100,0.
        editor.IsolateChannel(ImageEditor.ColorChannel.Green);
        Assert.Equal(Color.FromArgb(0, 100, 0), Pixel(editor, 0));

        editor = Editing(sample, Color.FromArgb(10, 250, 0));
        // Both channels clamp at 255 rather than wrap: 200+300 and 10+300 both give 255.
        editor.AdjustBrightness(300);
        Assert.Equal(Color.FromArgb(255, 255, 255), Pixel(editor, 0));
        editor = Editing(Color.FromArgb(10, 250, 0));
        // Red clamps at 0 (10-20), and green drops from 250 to 230.
        editor.AdjustBrightness(-20);
        Assert.Equal(Color.FromArgb(0, 230, 0), Pixel(editor, 0));

        editor = Editing(Color.FromArgb(64, 128, 192));
        editor.AdjustContrast(100);
        Assert.Equal(Color.FromArgb(0, 129, 255), Pixel(editor, 0));

        editor = Editing(sample);
        // 124 is what 0.299R + 0.587G + 0.114B gives here: 59.8 + 58.7 + 5.7 = 124.2.
        editor.ToGrayscale();
        Assert.Equal(Color.FromArgb(124, 124, 124), Pixel(editor, 0));

        editor = Editing(sample);
        // Each channel becomes 255 minus itself: 255-200 = 55, 255-100 = 155, 255-50 = 205.
        editor.Invert();
        Assert.Equal(Color.FromArgb(55, 155, 205), Pixel(editor, 0));

        editor = Editing(Color.FromArgb(64, 64, 64));
        // 64/255 is about 0.251. With 2.0 it takes the square root (0.501 × 255 ≈ 128), with 1.0
        // it stays 64, and with 0.5 it squares (0.063 × 255 ≈ 16).
        editor.AdjustGamma(2.0, 1.0, 0.5);
        Assert.Equal(Color.FromArgb(128, 64, 16), Pixel(editor, 0));
    }

    [Fact]
    public void ResizeRotateAndCropChangeTheGeometry()
    {
        // Red and Blue are named colours, and Color.Equals also compares names, so these checks
        // compare ToArgb values.
        ImageEditor editor = Editing(Color.Red, Color.Blue);
        // Scaling 2×1 to 4×2 keeps red at the left edge and blue at the right on every row.
        editor.Resize(4, 2);
        Assert.Equal(new Size(4, 2), editor.GetWorkingImage().Size);
        Assert.Equal(Color.Red.ToArgb(), Pixel(editor, 0, 1).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), Pixel(editor, 3, 1).ToArgb());

        editor = Editing(Color.Red, Color.Blue);
        // A quarter turn of a 2×1 strip stands it up as 1×2 with the first pixel on top.
        editor.Rotate(RotateFlipType.Rotate90FlipNone);
        Assert.Equal(new Size(1, 2), editor.GetWorkingImage().Size);
        Assert.Equal(Color.Red.ToArgb(), Pixel(editor, 0, 0).ToArgb());

        editor = Editing(Color.Red, Color.Lime, Color.Blue);
        // The 5×5 request runs past the 3-pixel image, and the result keeps only the 2 pixels that
        // exist.
        editor.Crop(1, 0, 5, 5);
        Assert.Equal(new Size(2, 1), editor.GetWorkingImage().Size);
        Assert.Equal(Color.Lime.ToArgb(), Pixel(editor, 0).ToArgb());
    }

    [Fact]
    public void DimOutsideRegionLightensAllButTheRegionAndRestoreOriginalUndoesIt()
    {
        ImageEditor editor = new ImageEditor();
        Bitmap image = new Bitmap(6, 6);
        using (Graphics graphics = Graphics.FromImage(image))
        {
            graphics.Clear(Color.Black);
        }
        editor.SetWorkingImage(image);

        // The region covers x 2..3 and y 2..3. The points checked below lie just outside it on the
        // left, right and bottom, plus one corner.
        editor.DimOutsideRegion(2, 2, 2, 2);

        Assert.Equal(Color.Black.ToArgb(), Pixel(editor, 2, 2).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), Pixel(editor, 3, 3).ToArgb());
        foreach (Point outside in new[] { new Point(0, 0), new Point(1, 2), new Point(4, 3), new Point(2, 4) })
        {
            Assert.True(Pixel(editor, outside.X, outside.Y).R > 100, outside.ToString());
        }
        editor.RestoreOriginal();
        Assert.Equal(Color.Black.ToArgb(), Pixel(editor, 0, 0).ToArgb());
    }

    [Fact]
    public void DrawingPutsTextShapesAndImagesWhereAsked()
    {
        ImageEditor editor = new ImageEditor();
        editor.SetWorkingImage(new Bitmap(60, 40));
        // A 4×5 rectangle at 2,3 fills x 2..5 and y 3..7, so 5,7 is its last pixel and 6,8 its
        // first miss.
        editor.DrawShape("fillrect", 2, 3, 4, 5, "Red");
        Assert.Equal(Color.Red.ToArgb(), Pixel(editor, 2, 3).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), Pixel(editor, 5, 7).ToArgb());
        // A new Bitmap starts fully transparent, so alpha 0 means nothing was drawn.
        Assert.Equal(0, Pixel(editor, 6, 8).A);

        string path = Path.GetTempFileName() + ".png";
        Bitmap blue = new Bitmap(3, 3);
        using (Graphics graphics = Graphics.FromImage(blue))
        {
            graphics.Clear(Color.Blue);
        }
        blue.Save(path);
        // The 3×3 image at 30,20 covers 30..32 and 20..22.
        editor.DrawImageFromFile(path, 30, 20);
        Assert.Equal(Color.Blue.ToArgb(), Pixel(editor, 32, 22).ToArgb());
        Assert.Equal(0, Pixel(editor, 33, 23).A);

        editor.SetWorkingImage(new Bitmap(60, 40));
        editor.DrawText("W", 30, 10, null, 14, "bold", "Lime", null);
        bool drawn = false;
        for (int x = 0; x < 60; x++)
        {
            for (int y = 0; y < 40; y++)
            {
                Color pixel = Pixel(editor, x, y);
                drawn |= pixel.G > 200 && pixel.R < 50;
                // No drawn pixel lies above or left of 30,10, so the text hangs from that corner.
                Assert.True(pixel.A == 0 || (x >= 30 && y >= 10));
            }
        }
        Assert.True(drawn);
    }

    [Fact]
    public void SwapImagesUndoesAChangeAndSaveAsWritesTheImage()
    {
        ImageEditor editor = Editing(Color.Red);
        // The backup holds red, then the working image is inverted to cyan (0,255,255). Swapping
        // brings red back and leaves cyan in the backup.
        editor.CopyToBackup();
        editor.Invert();
        editor.SwapImages();
        Assert.Equal(Color.Red.ToArgb(), Pixel(editor, 0).ToArgb());
        Assert.Equal(Color.Cyan.ToArgb(), editor.GetBackupImage().GetPixel(0, 0).ToArgb());

        string path = Path.Combine(Path.GetTempPath(), "saved-by-editor.png");
        // A non-image file already at the path shows that SaveAs writes over it.
        File.WriteAllText(path, "old");
        editor.SaveAs(path);
        Assert.Equal(Color.Red.ToArgb(), new Bitmap(path).GetPixel(0, 0).ToArgb());
        Assert.Equal(path, editor.GetFilePath());
    }
}

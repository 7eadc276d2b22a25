using System;
using System.Drawing;

public sealed partial class ImageEditor
{
    private String fileName;
    /// <summary>
    /// The working image. Every edit method reads it and then assigns a new bitmap to it, so
    /// earlier references such as Backup keep the pre-edit pixels.
    /// </summary>
    private Bitmap Original { get; set; }
    private Bitmap Backup { get; set; }
    /// <summary>
    /// Holds the image as it was before DimOutsideRegion drew its overlay. RestoreOriginal reads
    /// it.
    /// </summary>
    private Bitmap SelectionArea { get; set; }

    /// <summary>
    /// The colour channel that IsolateChannel keeps
    /// </summary>
    public enum ColorChannel
    {
        Red,
        Green,
        Blue
    }

    public ImageEditor() { }

    public Bitmap GetWorkingImage()
    {
        if (Original == null)
        {
            // A 1x1 placeholder is created on first access, so callers of this getter never
            // receive null.
            Original = new Bitmap(1, 1);
        }
        return Original;
    }

    public void SetWorkingImage(Bitmap image)
    {
        Original = image;
    }

    public Bitmap GetBackupImage()
    {
        return Backup;
    }

    public void SetBackupImage(Bitmap image)
    {
        Backup = image;
    }

    public String GetFilePath()
    {
        return fileName;
    }

    public void SetFilePath(String path)
    {
        fileName = path;
    }

    /// <summary>
    /// Undo Changes to image by swaping
    /// the previous and Original image
    /// </summary>
    public void SwapImages()
    {
        // This does nothing until both images exist. Each side gets a clone, so the two fields
        // never share a bitmap after a swap.
        if (Original != null &&
            Backup != null)
        {
            Bitmap temp = (Bitmap)Original.Clone();
            Original = (Bitmap)Backup.Clone();
            Backup = (Bitmap)temp.Clone();
        }
    }

    /// <summary>
    /// Save effects changed images to disk with a new name
    /// </summary>
    /// <param name="path"></param>
    public void SaveAs(String path)
    {
        // The path is recorded before the delete and save, so it stays set even if either of them
        // throws.
        fileName = path;
        if (System.IO.File.Exists(path))
        {
            System.IO.File.Delete(path);
        }
        Original.Save(path);
    }

    /// <summary>
    /// Clear the current captured image and show a
    /// blank window in window "this."
    /// </summary>
    public void ResetWorkingImage()
    {
        Original = new Bitmap(1, 1);
    }

    /// <summary>
    /// Save the previous image and  copy in the
    /// The image in buffer "this" to the previous image
    /// </summary>
    public void CopyToBackup()
    {
        // This copies the reference only. It still works as an undo point, because edits replace
        // Original with a new bitmap instead of drawing into it.
        Backup = Original;
    }

    /// <summary>
    /// This method changes the image colors based on the "when" parameter:
    ///   when = Colors.RED, the high valued RED pixels of the image pushed below threshold of 255;
    ///   This leaves only a few pixels at of the image having high RED values.
    ///   when = Colors.GREEN, the high valued GREEN pixels of the image pushed below threshold of 255;
    ///   This leaves only a few pixels at of the image having high GREEN values;
    ///   when = Colors.BLUE, the high valued BLUE pixels of the image pushed below threshold of 255.;
    /// This leaves only a few pixels at of the image having high BLUE values.
    /// </summary>
    /// <param name="when">Enum selector value Color.RED, Color.Green, Color.Blue</param>
    public void IsolateChannel(ColorChannel when)
    {
        Bitmap origPic = Original;
        Bitmap newpict = (Bitmap)origPic.Clone();
        for (int x = 0; x < newpict.Width; x++)
        {
            for (int y = 0; y < newpict.Height; y++)
            {
                Color pixel = newpict.GetPixel(x, y);
                int iRed = 0;
                int iGreen = 0;
                int iBlue = 0;


                // Subtracting 255 from a 0..255 value gives 0 or less, so the clamps below zero
                // the two other channels. For example, G=200 becomes -55 and then 0. A value
                // outside the three enum members leaves all channels at 0, which gives black.
                if (when == ColorChannel.Red)
                {
                    iRed = (int)pixel.R;
                    iGreen = (int)pixel.G - 255;
                    iBlue = (int)pixel.B - 255;
                }
                else if (when == ColorChannel.Green)
                {
                    iRed = (int)pixel.R - 255;
                    iGreen = (int)pixel.G;
                    iBlue = (int)pixel.B - 255;
                }
                else if (when == ColorChannel.Blue)
                {
                    iRed = (int)pixel.R - 255;
                    iGreen = (int)pixel.G - 255;
                    iBlue = (int)pixel.B;
                }

                iRed = System.Math.Max(iRed, 0);
                iRed = System.Math.Min(255, iRed);
                iGreen = System.Math.Max(iGreen, 0);
                iGreen = System.Math.Min(255, iGreen);
                iBlue = System.Math.Max(iBlue, 0);
                iBlue = System.Math.Min(255, iBlue);
                // The three-argument FromArgb makes every pixel opaque, whatever alpha it had.
                newpict.SetPixel(x, y, Color.FromArgb((byte)iRed,
                                                       (byte)iGreen,
                                                       (byte)iBlue));

            }
        }
        Original = newpict;
    }

    /// <summary>
    /// Gamma correction is a nonlinear operation 
    /// used to encode and decode luminance or 
    /// tristimulus values in video or still image systems. 
    /// </summary>
    /// <param name="red">Color intensity - typically .6d - Red</param>
    /// <param name="green">Color intensity - typically .6d - Green</param>
    /// <param name="blue">Color intensity - typically .6d - Blue</param>
    public void AdjustGamma(double red, double green, double blue)
    {
        Bitmap origPic = Original;
        Bitmap newpict = (Bitmap)origPic.Clone();

        Color c;
        byte[] redGamma = createGammaArray(red);
        byte[] greenGamma = createGammaArray(green);
        byte[] blueGamma = createGammaArray(blue);

        for (int xx = 0; xx < newpict.Width; xx++)
        {
            for (int yy = 0; yy < newpict.Height; yy++)
            {
                c = newpict.GetPixel(xx, yy);
                newpict.SetPixel(xx, yy, Color.FromArgb(redGamma[c.R],
                    greenGamma[c.G], blueGamma[c.B]));
            }
        }
        Original = newpict;
    }
    /// <summary>
    /// Data set for gamma correction lookup
    /// </summary>
    /// <param name="color">gamma value for one color channel</param>
    /// <returns></returns>
    private byte[] createGammaArray(double color)
    {
        // There is one entry per possible byte value, so a channel value indexes the table
        // directly. Each entry is 255*(i/255)^(1/color), rounded by +0.5. With color 2.0, i=64
        // gives 127.75+0.5, which is 128. With color 1.0 the table is the identity. For any
        // positive color, 0 maps to 0 and 255 maps to 255.
        byte[] gammaArray = new byte[256];
        for (int i = 0; i < 256; ++i)
        {
            gammaArray[i] = (byte)System.Math.Min(
                255, (int)((255.0 *
                System.Math.Pow(i / 255.0,
                1.0 / color)) + 0.5));
        }
        return gammaArray;
    }

    /// <summary>
    /// Increase or decrease the image color 
    /// concentration by the value passed as the 
    /// int parameter "v"
    /// </summary>
    /// <param name="v">integer between -255 and 255.
    ///  If v is less than -255, v = -255;
    ///  If v is greater than 255, then v = 255;
    /// </param>
    public void AdjustBrightness(Int32 v)
    {
        Bitmap origPic = Original;
        Bitmap newpict = (Bitmap)origPic.Clone();
        // Clamping v first keeps the shift within one full channel range. For example, v=50 turns
        // (220,10,100) into (255,60,150) after the per-channel clamps.
        if (v < -255) v = -255;
        if (v > 255) v = 255;
        Color pixel;
        for (int x = 0; x < newpict.Width; x++)
        {
            for (int y = 0; y < newpict.Height; y++)
            {
                pixel = newpict.GetPixel(x, y);
                int cR = pixel.R + v;
                int cG = pixel.G + v;
                int cB = pixel.B + v;
                if (cR < 0) cR = 0;
                if (cR > 255) cR = 255;
                if (cG < 0) cG = 0;
                if (cG > 255) cG = 255;
                if (cB < 0) cB = 0;
                if (cB > 255) cB = 255;
                newpict.SetPixel(x, y, Color.FromArgb((byte)cR,
                                                       (byte)cG,
                                                       (byte)cB));

            }
        }
        Original = newpict;
    }


    /// <summary>
    /// This method Increases/decreases the image color 
    /// contrast by the value in parameter v.
    /// </summary>
    /// <param name="v">decimal between -100 and 100.
    ///  If v is less than -100, v = -100;
    ///  If v is greater than 100, the v = 100;
    /// </param>
    public void AdjustContrast(double v)
    {
        Bitmap origPic = Original;
        Bitmap newpict = (Bitmap)origPic.Clone();

        if (v < -100) v = -100;
        if (v > 100) v = 100;

        // This maps -100..100 to a squared factor: -100 gives 0, 0 gives 1 and 100 gives 4. A
        // factor of 0 collapses every channel to 127.
        v = (100.0 + v) / 100.0;
        v *= v;

        Color pixel;
        for (int x = 0; x < newpict.Width; x++)
        {
            for (int y = 0; y < newpict.Height; y++)
            {
                pixel = newpict.GetPixel(x, y);

                // Each channel is centred on 0.5, scaled, and shifted back. With v=50 (factor
                // 2.25), R=150 becomes 178.125, which is stored as 178. The clamps matter because
                // the byte cast does not saturate out-of-range doubles.
                double red = pixel.R / 255.0;
                red -= 0.5;
                red *= v;
                red += 0.5;
                red *= 255.0;
                if (red < 0.0) red = 0.0;
                if (red > 255.0) red = 255.0;

                double green = pixel.G / 255.0;
                green -= 0.5;
                green *= v;
                green += 0.5;
                green *= 255.0;
                if (green < 0.0) green = 0.0;
                if (green > 255.0) green = 255.0;

                double blue = pixel.B / 255.0;
                blue -= 0.5;
                blue *= v;
                blue += 0.5;
                blue *= 255.0;
                if (blue < 0.0) blue = 0.0;
                if (blue > 255.0) blue = 255.0;

                newpict.SetPixel(x, y, Color.FromArgb((byte)red,
                                                       (byte)green,
                                                       (byte)blue));

            }
        }
        Original = newpict;
    }

    /// <summary>
    /// Changes the image into Grayscale
    /// This result can be seen in the PictureBox
    /// as well as after SaveAs "gray.jpg" is ran.
    /// </summary>
    public void ToGrayscale()
    {
        Bitmap origPic = Original;
        Bitmap newpict = (Bitmap)origPic.Clone();
        Color pixel;
        for (int x = 0; x < newpict.Width; x++)
        {
            for (int y = 0; y < newpict.Height; y++)
            {
                pixel = newpict.GetPixel(x, y);
                // The weights sum to 1.0, so the result stays in byte range. The cast truncates:
                // pure red (255,0,0) gives 76.
                byte i = (byte)(0.299 * pixel.R + 0.587 * pixel.G + 0.114 * pixel.B);
                newpict.SetPixel(x, y, Color.FromArgb(i, i, i));
            }
        }
        Original = newpict;
    }

    /// <summary>
    /// Derive color negatives from the Original image
    /// </summary>
    public void Invert()
    {
        Bitmap origPic = Original;
        Bitmap newpict = (Bitmap)origPic.Clone();
        Color pixel;
        for (int x = 0; x < newpict.Width; x++)
        {
            for (int y = 0; y < newpict.Height; y++)
            {
                pixel = newpict.GetPixel(x, y);
                // 255 minus a byte is always 0..255. Alpha is reset to opaque.
                newpict.SetPixel(x, y, Color.FromArgb(255 - pixel.R, 255 - pixel.G, 255 - pixel.B));
            }
        }
        Original = newpict;
    }

    /// <summary>
    /// Change the image width and height
    /// </summary>
    /// <param name="width">New width</param>
    /// <param name="height">New height</param>
    public void Resize(Int32 width, Int32 height)
    {
        // A zero width or height leaves the image untouched.
        if (width != 0 && height != 0)
        {
            Image orig = Original;
            Bitmap img2 = new Bitmap(width, height, orig.PixelFormat);
            // This is the number of source pixels per destination pixel. Shrinking 200 to 100
            // gives 2.0, so destination x=3 samples source x=6 with dx=0. Enlarging 100 to 300
            // gives 0.333, so x=4 samples between source columns 1 and 2 with dx=0.333.
            double widthRatio = (double)orig.Width / width;
            double heightRatio = (double)orig.Height / height;
            double dx;
            double dy;
            double dxInv;
            double dyInv;
            Color colorUL = new Color();
            Color colorUR = new Color();
            Color colorLL = new Color();
            Color colorLR = new Color();
            for (int x = 0; x < img2.Width; x++)
            {
                for (int y = 0; y < img2.Height; y++)
                {
                    int origX1 = (int)System.Math.Floor(x * widthRatio);
                    int origY1 = (int)System.Math.Floor(y * heightRatio);
                    int origX2 = origX1 + 1;
                    // On the last row or column the neighbour falls back to the same pixel, which
                    // keeps GetPixel in bounds.
                    if (origX2 >= orig.Width) origX2 = origX1;
                    int origY2 = origY1 + 1;
                    if (origY2 >= orig.Height) origY2 = origY1;
                    dx = x * widthRatio - origX1;
                    dy = y * heightRatio - origY1;
                    dxInv = 1.0 - dx;
                    dyInv = 1.0 - dy;

                    colorUL = ((Bitmap)orig).GetPixel(origX1, origY1);
                    colorUR = ((Bitmap)orig).GetPixel(origX2, origY1);
                    colorLL = ((Bitmap)orig).GetPixel(origX1, origY2);
                    colorLR = ((Bitmap)orig).GetPixel(origX2, origY2);
                    byte blueComp, redComp, greenComp, tempa, tempb;
                    // Each channel is blended horizontally along the top and bottom rows, then
                    // vertically between those results. The intermediates are truncated to bytes.
                    // The output alpha is always 255.
                    tempa = (byte)(dxInv * colorUL.B + dx * colorUR.B);
                    tempb = (byte)(dxInv * colorLL.B + dx * colorLR.B);
                    blueComp = (byte)(dyInv * tempa + dy * tempb);
                    tempa = (byte)(dxInv * colorUL.G + dx * colorUR.G);
                    tempb = (byte)(dxInv * colorLL.G + dx * colorLR.G);
                    greenComp = (byte)(dyInv * tempa + dy * tempb);
                    tempa = (byte)(dxInv * colorUL.R + dx * colorUR.R);
                    tempb = (byte)(dxInv * colorLL.R + dx * colorLR.R);
                    redComp = (byte)(dyInv * tempa + dy * tempb);
                    ((Bitmap)img2).SetPixel(x, y, Color.FromArgb(
                                              (byte)255,
                                              (byte)redComp,
                                              (byte)greenComp,
                                              (byte)blueComp)); ;
                }
            }
            Original = img2;
        }
    }

    /// <summary>
    /// Rotate an image given a valid rotation type from
    /// the .Net Bitmap RotateFlip libraries
    /// </summary>
    /// <param name="rft">Rotation type - see System.Drawing.RotateFlipType</param>
    public void Rotate(System.Drawing.RotateFlipType rft)
    {
        Bitmap img = Original;
        // RotateFlip works in place, so it runs on a clone to leave the previous bitmap unchanged.
        Bitmap rotImage = (Bitmap)img.Clone();
        rotImage.RotateFlip(rft);
        Original = rotImage;
    }

    /// <summary>
    /// Crop an image given the x, y, width and height coordinates
    /// </summary>
    /// <param name="x">x coordinate</param>
    /// <param name="y">y coordinate</param>
    /// <param name="width">width</param>
    /// <param name="height">height</param>
    public void Crop(Int32 x, Int32 y, Int32 width, Int32 height)
    {
        Bitmap bitmap = Original;
        Bitmap current = (Bitmap)bitmap.Clone();
        // Only the far edges are trimmed to the image. A 640-wide image with x=600 and width=100
        // gets width 40. x and y themselves are not adjusted.
        if (x + width > Original.Width)
        {
            width = Original.Width - x;
        }
        if (y + height > Original.Height)
        {
            height = Original.Height - y;
        }
        Rectangle cropRect = new Rectangle(x, y, width, height);
        Original = (Bitmap)current.Clone(cropRect, current.PixelFormat);
        current.Dispose();
    }

    /// <summary>
    /// select a region on the picture box
    /// Note that the image is saved to SelectionArea that
    /// is used to restore it in RestoreOriginal()
    /// </summary>
    /// <param name="x1">X-value for upper left corner of selection</param>
    /// <param name="y1">Y-value for upper left corner of selection</param>
    /// <param name="width">Width of selection box</param>
    /// <param name="height">Height of selection box</param>
    public void DimOutsideRegion(Int32 x1, Int32 y1, Int32 width, Int32 height)
    {
        // Call RestoreOriginal before dimming again. Otherwise this line captures the already
        // dimmed image.
        SelectionArea = Original;
        Bitmap bitmap = (Bitmap)SelectionArea.Clone();
        Graphics graphics = Graphics.FromImage(bitmap);
        // The fill is white at alpha 150, so the area outside the selection is washed out rather
        // than covered.
        Pen pen = new Pen(Color.FromArgb(150, Color.White));
        Brush b = pen.Brush;
        // With a 640x480 image and a selection at (100,50) of 200x100, the strips are: rows 0..50,
        // the left columns 0..100, rows from 150 down, and columns 300..640. That leaves only the
        // selection unfilled. The footer is taller than needed, and drawing is clipped to the
        // bitmap.
        Rectangle header = new Rectangle(0, 0, Original.Width, y1);
        Rectangle selected = new Rectangle(0, y1, x1, height);
        Rectangle footer = new Rectangle(0, y1 + height, Original.Width, Original.Height);
        Rectangle unselected = new Rectangle(x1 + width, y1, Original.Width - x1 - width, height);
        graphics.FillRectangle(b, header);
        graphics.FillRectangle(b, selected);
        graphics.FillRectangle(b, footer);
        graphics.FillRectangle(b, unselected);
        graphics.Dispose();
        b.Dispose();
        pen.Dispose();
        Original = bitmap;
    }

    /// <summary>
    /// Restore original image after selection is obtained
    /// This is generally used to clear the layered rectangular
    /// selection box, but can also be used to undo other changes
    /// </summary>
    public void RestoreOriginal()
    {
        if (SelectionArea == null) return;
        // A clone is returned, so later edits never alter SelectionArea. Restoring repeatedly
        // always returns the same pre-dim image.
        Original = (Bitmap)SelectionArea.Clone();
    }

    /// <summary>
    /// Draw a string onto a webcam photo. Can be saved as an image afterward by calling "SaveAs"
    /// </summary>
    /// <param name="text">The string to be placed on the image.</param>
    /// <param name="x">The X-coordinate from the left side of the image where the string should be placed.</param>
    /// <param name="y">The Y-coordinate from the top of the image where the string should be placed.</param>
    /// <param name="font1">The font the text should be drawn in.</param>
    /// <param name="fontsize1">The size of the text in points.</param>
    /// <param name="style1">The stylization of the text (Bold, Italics, Underline, Strikethrough, or Regular)</param>
    /// <param name="color1">The color the text begins with. Must be a supported color in the Color class</param>
    /// <param name="color2">The color the text ends with. Must be a supported color in the Color class</param>
    public void DrawText(String text, Int32 x, Int32 y, String font1, Single fontsize1, String style1, String color1, String color2)
    {
        Bitmap origPic = Original;
        Bitmap each = (Bitmap)origPic.Clone();

        Graphics graphics = Graphics.FromImage(each);


        // Defaults are Arial at size 10. An unrecognised style string falls through to Regular.
        if (String.IsNullOrEmpty(font1)) font1 = "Arial";
        if (fontsize1 == 0) fontsize1 = 10;

        Font font = new Font(font1, fontsize1);
        if (!String.IsNullOrEmpty(style1))
        {
            FontStyle style = FontStyle.Regular;
            switch (style1.ToLower())
            {
                case "bold":
                    style = FontStyle.Bold;
                    break;
                case "italic":
                case "italics":
                    style = FontStyle.Italic;
                    break;
                case "underline":
                    style = FontStyle.Underline;
                    break;
                case "strikethrough":
                    style = FontStyle.Strikeout;
                    break;
            }
            font.Dispose();
            font = new Font(font1, fontsize1, style);
        }

        if (String.IsNullOrEmpty(color1))
        {
            color1 = "Black";
        }
        if (String.IsNullOrEmpty(color2))
        {
            // With a single colour, both gradient ends match, so the text is drawn solid.
            color2 = color1;
        }


        Color used = Color.FromName(color1);
        Color tused = Color.FromName(color2);
        // The gradient box is text length times font size wide and one font size tall. For
        // example, "Hi" at 12 points gives 24x12. Empty text gives 0, which is replaced by 10
        // because the gradient brush rejects a zero-width rectangle.
        int size = (int)(text.Length * fontsize1);
        size = (size == 0) ? 10 : size;
        var brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Rectangle(x, y, size, (int)fontsize1),
                    used, tused, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

        graphics.DrawString(text, font, brush, x, y);
        brush.Dispose();
        font.Dispose();
        graphics.Dispose();
        Original = each;
    }

    /// <summary>
    /// Embed one image in another
    /// </summary>
    /// <param name="path">Sting path to file read</param>
    /// <param name="x">horizontal displacement in pixels</param>
    /// <param name="y">Vertical displacement in pixels</param>
    public void DrawImageFromFile(String path, Int32 x, Int32 y)
    {
        Bitmap origPic = Original;
        Bitmap pict = (Bitmap)origPic.Clone();
        Graphics graphics = Graphics.FromImage(pict);

        // An empty path still produces an unchanged copy as the new working image.
        if (!String.IsNullOrEmpty(path))
        {
            Bitmap add = (Bitmap)Bitmap.FromFile(path);
            // Passing an explicit rectangle draws the file at its own pixel size, not scaled by
            // its resolution. Parts beyond the edges are clipped.
            Rectangle myrec = new Rectangle(x, y, add.Width, add.Height);
            graphics.DrawImage(add, myrec);
            add.Dispose();
        }
        graphics.Dispose();
        Original = pict;
    }

    /// <summary>
    /// Draw on an image
    /// </summary>
    /// <param name="shape">rect or ellipse</param>
    /// <param name="x">draw x origin</param>
    /// <param name="y">draw y origin</param>
    /// <param name="width">draw box width</param>
    /// <param name="height">draw box height</param>
    /// <param name="color">color of drawing</param>
    public void DrawShape(String shape, Int32 x, Int32 y, Int32 width, Int32 height, String color)
    {
        Bitmap origPic = Original;
        Bitmap each = (Bitmap)origPic.Clone();
        Graphics graphics = Graphics.FromImage(each);
        if (String.IsNullOrEmpty(color)) color = "Black";
        Pen p = new Pen(Color.FromName(color));

        // Shape names are matched case-insensitively, and both ellipse spellings are accepted. Any
        // unmatched name draws a rectangle outline.
        switch (shape.ToLower())
        {
            case "fillellipse":
            case "fillelipse": graphics.FillEllipse(p.Brush, x, y, width, height); break;
            case "fillrect": graphics.FillRectangle(p.Brush, x, y, width, height); break;
            case "drawellipse": graphics.DrawEllipse(p, x, y, width, height); break;
            case "drawrectangle":
            default: graphics.DrawRectangle(p, x, y, width, height); break;
        }
        p.Dispose();
        graphics.Dispose();
        Original = each;
    }
}

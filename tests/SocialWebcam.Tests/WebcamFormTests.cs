using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using Xunit;

/// <summary>
/// The main window: start, live effects, frames, overlays, About and Exit.
/// </summary>
public class WebcamFormTests
{
    [Fact]
    public void StartListsTheCameraInThePickerAndShowsLiveVideo()
    {
        List<string> devices = new List<string>();
        WebcamForm form = Ui.Start(devices);
        int frames = 0;
        Ui.Player(form).NewFrame += (object sender, ref Bitmap image) => frames++;

        Ui.WaitFor(() => frames >= 3);

        Assert.Contains("Stand-in camera", devices[0]);
        Assert.IsType<VideoCaptureDevice>(Ui.Player(form).VideoSource);
        Assert.True(Ui.Player(form).IsRunning);
        form.Close();
    }

    [Fact]
    public void ExitClosesTheWindowAndStopsTheCamera()
    {
        WebcamForm form = Ui.Start();
        // Taken before Exit, which disposes the form.
        VideoCaptureDevice camera = (VideoCaptureDevice)Ui.Player(form).VideoSource;
        Ui.WaitFor(() => camera.FramesReceived > 0);

        Ui.Click(form, "menuExit");

        Assert.True(form.IsDisposed);
        Assert.False(camera.IsRunning);
    }

    [Fact]
    public void EveryEffectChangesTheFramesAndNoEffectLeavesThemAlone()
    {
        WebcamForm form = new WebcamForm();
        StillCamera camera = new StillCamera(Ui.Player(form));
        Bitmap frame = Ui.Pattern(32, 24);
        string[] effects = { "menuSpread", "menuBlueChannel", "menuInvert", "menuContrastPlus20", "menuContrastPlus40", "menuContrastPlus60", "menuContrastMinus20", "menuContrastMinus40", "menuContrastMinus60", "menuGreenChannel", "menuGrayscale", "menuTranspose", "menuRotate90", "menuBrighten", "menuNegative", "menuJitter", "menuQuad", "menuRedChannel", "menuEmboss", "menuRotate270", "menuSharpen", "menuBlur", "menuSplit" };

        foreach (string effect in effects)
        {
            Ui.Click(form, effect);
            // Each Show gets a clone, so the handlers never alter frame, which stays the
            // reference.
            Assert.False(Ui.Same(frame, camera.Show((Bitmap)frame.Clone())), effect);
        }
        Ui.Click(form, "menuNoEffect");
        Assert.True(Ui.Same(frame, camera.Show((Bitmap)frame.Clone())));
    }

    [Fact]
    public void FramesAndACustomFrameAreDrawnOverTheVideo()
    {
        WebcamForm form = new WebcamForm();
        StillCamera camera = new StillCamera(Ui.Player(form));
        Bitmap frame = Ui.Pattern(64, 48);

        for (int i = 1; i <= 6; i++)
        {
            Ui.Click(form, "menuFrame" + i);
            Bitmap shown = camera.Show((Bitmap)frame.Clone());
            Bitmap border = (Bitmap)ResourceLoader.GetResourceManager().GetObject("frameImage" + i);
            // Only the corner is compared, where the border shows. The centre must still be the
            // video.
            Assert.Equal(border.GetPixel(0, 0).ToArgb(), shown.GetPixel(0, 0).ToArgb());
            Assert.Equal(frame.GetPixel(32, 24), shown.GetPixel(32, 24));
        }

        // Transparent inside a lime outline, so pixel 1,1 is lime and the centre shows the frame.
        string custom = Ui.TempImage(Color.Transparent, 64, 48, Color.Lime);
        Ui.Answering(() => Ui.Click(form, "menuCustomFrame"), ("DialogForm", Ui.ChooseFile(custom)));
        Bitmap framed = camera.Show((Bitmap)frame.Clone());
        Assert.Equal(Color.Lime.ToArgb(), framed.GetPixel(1, 1).ToArgb());
        Assert.Equal(frame.GetPixel(32, 24), framed.GetPixel(32, 24));
    }

    [Fact]
    public void Rotate90ShowsTheWholeTurnedFrameAndNoneOfTheUnturnedOne()
    {
        WebcamForm form = new WebcamForm();
        StillCamera camera = new StillCamera(Ui.Player(form));
        // The top half is red and the bottom half is blue.
        Bitmap frame = new Bitmap(40, 20);
        using (Graphics graphics = Graphics.FromImage(frame))
        {
            graphics.Clear(Color.Red);
            graphics.FillRectangle(Brushes.Blue, 0, 10, 40, 10);
        }

        Ui.Click(form, "menuRotate90");
        Bitmap shown = camera.Show(frame);

        // Turned, the red and blue halves stand side by side, each from top to bottom.
        Assert.Equal(shown.GetPixel(5, 3).ToArgb(), shown.GetPixel(5, 16).ToArgb());
        Assert.Equal(shown.GetPixel(34, 3).ToArgb(), shown.GetPixel(34, 16).ToArgb());
        Assert.NotEqual(shown.GetPixel(5, 3).ToArgb(), shown.GetPixel(34, 3).ToArgb());
    }

    [Fact]
    public void FrameAfterFrameTheEffectsHoldNoMoreMemory()
    {
        WebcamForm form = new WebcamForm();
        StillCamera camera = new StillCamera(Ui.Player(form));
        Bitmap frame = Ui.Pattern(320, 240);
        System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
        long before = 0;

        foreach (string effect in new[] { "menuQuad", "menuSplit", "menuFrame1", "menuInvert" })
        {
            Ui.Click(form, effect);
            for (int i = 0; i < 60; i++)
            {
                camera.Show(frame).Dispose();
                // Measured once, after 10 frames of the first effect, so warm-up allocation is not
                // counted.
                if (before == 0 && i == 10)
                {
                    process.Refresh();
                    before = process.PrivateMemorySize64;
                }
            }
        }
        process.Refresh();
        // 4 effects × 60 frames must add under 40 MB.
        Assert.True(process.PrivateMemorySize64 - before < 40000000, (process.PrivateMemorySize64 - before) / 1000000 + " MB more");
    }

    [Fact]
    public void TextOverlayDrawsTheTextWhereAndHowItWasAsked()
    {
        WebcamForm form = new WebcamForm();
        StillCamera camera = new StillCamera(Ui.Player(form));
        Ui.Answering(
            () => Ui.Click(form, "menuOverlayText"),
            ("ProfileEditForm", Ui.Do(dialog =>
            {
                Ui.Type(dialog, "textBox1", "Hi");
                Ui.Type(dialog, "xText", "20");
                Ui.Type(dialog, "yText", "10");
                Ui.Named<ComboBox>(dialog, "sizeCombo").SelectedItem = "24";
                Ui.Named<ComboBox>(dialog, "styleCombo").SelectedItem = "Bold";
                // Both colours are red, so every drawn pixel is red.
                Ui.Type(dialog, "startColorCombo", "Red");
                Ui.Type(dialog, "endColorCombo", "Red");
                Ui.Press(dialog, "OK");
            })));

        Bitmap shown = camera.Show(new Bitmap(80, 60));

        bool red = false;
        for (int x = 0; x < 80; x++)
        {
            for (int y = 0; y < 60; y++)
            {
                Color pixel = shown.GetPixel(x, y);
                red |= pixel.R > 200 && pixel.G < 60;
                // Nothing is drawn above or left of 20,10.
                Assert.True(pixel.A == 0 || (x >= 20 && y >= 10), x + "," + y);
            }
        }
        Assert.True(red);
    }

    [Fact]
    public void ImageOverlayDrawsTheBrowsedImageAtXAndY()
    {
        WebcamForm form = new WebcamForm();
        StillCamera camera = new StillCamera(Ui.Player(form));
        string image = Ui.TempImage(Color.Blue, 8, 8, Color.Blue);
        Ui.Answering(
            () => Ui.Click(form, "menuOverlayImage"),
            ("FileSelectForm", Ui.Do(dialog =>
            {
                // Browse opens the file dialog, which the DialogForm answer below fills in.
                Ui.Press(dialog, "Browse...");
                Ui.Type(dialog, "xText", "10");
                Ui.Type(dialog, "yText", "6");
                Ui.Press(dialog, "OK");
            })),
            ("DialogForm", Ui.ChooseFile(image)));

        Bitmap shown = camera.Show(new Bitmap(40, 30));

        // The 8×8 image at 10,6 covers 10..17 and 6..13. The checks on either side of it test both
        // ends.
        Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(10, 6).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(17, 13).ToArgb());
        Assert.Equal(0, shown.GetPixel(9, 6).A);
        Assert.Equal(0, shown.GetPixel(18, 14).A);
    }

    [Fact]
    public void AboutOpensPictureFormWithTheProgramNameAndCloses()
    {
        WebcamForm form = new WebcamForm();
        string name = null;
        Form about = null;

        List<string> answered = Ui.Answering(
            () => Ui.Click(form, "menuAbout"),
            ("PictureForm", Ui.Do(dialog =>
            {
                about = dialog;
                name = Ui.Named<Label>(dialog, "ProjectLabel").Text;
                Ui.Press(dialog, "OK");
            })));

        Assert.Equal(new[] { "PictureForm" }, answered);
        Assert.Equal("SocialWebcam", name);
        // OK hid the About form.
        Assert.False(about.Visible);
    }
}

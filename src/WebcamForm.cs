using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;

using System.Diagnostics;
using System.Threading;
using System.Reflection;

using AForge.Controls;
using AForge.Video;
using AForge.Video.DirectShow;

using System.Management;

public sealed partial class WebcamForm : Form
{
    /// <summary>
    /// A null value means the next timer tick starts a new measurement.
    /// </summary>
    private Stopwatch fpsStopwatch = null;
    /// <summary>
    /// Holds a clone of the latest processed frame for uploading. It is exchanged only through
    /// Interlocked.Exchange, because the capture thread and the UI thread both touch it.
    /// </summary>
    private Bitmap lastFrame;	

    private ImageEditor imageEditor = new ImageEditor();
    /// <summary>
    /// Written by the menu handlers on the UI thread and read once per frame on the capture thread.
    /// </summary>
    private FilterMode filterMode;

    private Assembly executingAssembly;

    /// <summary>
    /// The six built-in frames are loaded in the constructor. customFrameImage stays null until the
    /// user picks a file.
    /// </summary>
    private Bitmap frameImage1, frameImage2, frameImage3, frameImage4, frameImage5, frameImage6, customFrameImage;

    private OpenFileDialog frameFileDialog;
    private bool textOverlayEnabled;
    private ProfileEditForm textOverlayForm = new ProfileEditForm();
    private bool imageOverlayEnabled;

    private FileSelectForm imageOverlayForm = new FileSelectForm();
    private IContainer components;

    private MenuStrip mainMenu;
    private ToolStripMenuItem menuRoot;
    private Panel videoPanel;
    private ToolStripMenuItem menuExit;
    private ToolStripSeparator menuSeparator;
    private VideoSourcePlayer videoPlayer;
    private System.Windows.Forms.Timer fpsTimer;
    private OpenFileDialog videoFileDialog;
    private ToolStripMenuItem menuUploadSnapshot;
    private ToolStripMenuItem menuEffects;
    private ToolStripMenuItem menuNegative;
    private ToolStripMenuItem menuEmboss;
    private ToolStripMenuItem menuGrayscale;
    private ToolStripMenuItem menuBlur;
    private ToolStripMenuItem menuSharpen;
    private ToolStripMenuItem menuSpread;
    private ToolStripMenuItem menuBrighten;
    private ToolStripMenuItem menuRedChannel;
    private ToolStripMenuItem menuGreenChannel;
    private ToolStripMenuItem menuBlueChannel;
    private ToolStripMenuItem menuJitter;
    private ToolStripMenuItem menuNoEffect;
    private ToolStripMenuItem menuTranspose;
    private ToolStripMenuItem menuRotate270;
    private ToolStripMenuItem menuRotate90;
    private ToolStripMenuItem menuSplit;
    private ToolStripMenuItem menuQuad;
    private ToolStripMenuItem menuContrast;
    private ToolStripMenuItem menuContrastPlus20;
    private ToolStripMenuItem menuContrastPlus40;
    private ToolStripMenuItem menuContrastPlus60;
    private ToolStripMenuItem menuContrastMinus20;
    private ToolStripMenuItem menuContrastMinus40;
    private ToolStripMenuItem menuContrastMinus60;
    private ToolStripMenuItem menuFrames;
    private ToolStripMenuItem menuFrame1;
    private ToolStripMenuItem menuFrame2;
    private ToolStripMenuItem menuFrame3;
    private ToolStripMenuItem menuFrame4;
    private ToolStripMenuItem menuFrame5;
    private ToolStripMenuItem menuFrame6;
    private ToolStripMenuItem menuCustomFrame;
    private ToolStripMenuItem menuInvert;
    private ToolStripMenuItem menuOverlay;
    private ToolStripMenuItem menuOverlayText;
    private ToolStripMenuItem menuOverlayImage;
    private ToolStripMenuItem menuHomePage;
    private ToolStripMenuItem menuHelp;
    private ToolStripMenuItem menuAbout;
    private ToolStripMenuItem menuHelpLink;
    private ToolStripMenuItem menuLink1;
    private ToolStripMenuItem menuLink2;
    private ToolStripMenuItem menuManageAccount;
    private ToolStripMenuItem menuGallery;
    private ToolStripMenuItem menuUpload;
    private ToolStripMenuItem menuUploadFile;	

    public WebcamForm() 
    {
        this.InitializeComponent();
        this.executingAssembly = Assembly.GetExecutingAssembly();
        
        // Each resource is copied into a Bitmap owned by the form. If a resource is missing, the
        // cast yields null and the Bitmap constructor throws, so the form cannot be built.
        Image value =  ResourceLoader.GetResourceManager().GetObject(StringResolver.LookupString(-533398175)) as Image;
        this.frameImage1 = new Bitmap(value);

        value =  ResourceLoader.GetResourceManager().GetObject(StringResolver.LookupString(-533398168)) as Image;
        this.frameImage2 = new Bitmap(value);

        value = ResourceLoader.GetResourceManager().GetObject(StringResolver.LookupString(-533398241)) as Image;
        this.frameImage3 = new Bitmap(value);	

        value = ResourceLoader.GetResourceManager().GetObject(StringResolver.LookupString(-533398266)) as Image;
        this.frameImage4 = new Bitmap(value);

        value = ResourceLoader.GetResourceManager().GetObject(StringResolver.LookupString(-533398259)) as Image;
        this.frameImage5 = new Bitmap(value);	

        value = ResourceLoader.GetResourceManager().GetObject(StringResolver.LookupString(-533398149)) as Image;
        this.frameImage6 = new Bitmap(value);


        this.frameFileDialog = new OpenFileDialog();
        this.frameFileDialog.RestoreDirectory = true;
        this.frameFileDialog.InitialDirectory = StringResolver.LookupString(-533398466);
        this.frameFileDialog.FilterIndex = 1;
        this.frameFileDialog.Filter = StringResolver.LookupString(-533398492);

        // Both overlays start at the top-left corner until their dialogs change the position.
        this.textOverlayForm.SetY(0);
        this.textOverlayForm.SetX(0);

        this.imageOverlayForm.SetY(0);
        this.imageOverlayForm.SetX(0);	

        this.filterMode = FilterMode.None;
		
        return;				
    }

    /// <summary>
    /// Stops capture when the form closes so no further frame callbacks run against the form.
    /// </summary>
    private void WebcamForm_FormClosing(object sender, FormClosingEventArgs e) 
    {
        this.CloseVideoSource();
    }

    private void menuExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }
	
    /// <summary>
    /// The old source is closed first so only one source feeds the player. Resetting the stopwatch
    /// makes the next tick start timing from scratch.
    /// </summary>
    private void OpenVideoSource(IVideoSource source)
    {
        this.Cursor = Cursors.WaitCursor;
        this.CloseVideoSource();
		
        this.videoPlayer.VideoSource = source;
        this.videoPlayer.Start();
    	
        this.fpsStopwatch = null;
        this.fpsTimer.Start();
    	
        this.Cursor = Cursors.Default;
    }
	
    /// <summary>
    /// Asks the player to stop, then polls for up to 3 seconds (30 x 100 ms) before forcing it.
    /// Clearing VideoSource afterwards makes a second call do nothing, and it also makes
    /// fpsTimer_Tick return early.
    /// </summary>
    private void CloseVideoSource() 
    {
        if (this.videoPlayer.VideoSource != null)
        {
            this.videoPlayer.SignalToStop();
			
            for (int i = 0; i < 30; i++)
            {
                if (!this.videoPlayer.IsRunning)
                {
                    break;
                }
                Thread.Sleep(100);
            }
			
            if (this.videoPlayer.IsRunning)
            {
                this.videoPlayer.Stop();
            }

            this.videoPlayer.VideoSource = null;
        }
    }
	
    /// <summary>
    /// Runs once per captured frame on the capture thread. The player shows whatever is in image
    /// afterwards, so every effect is painted back onto image instead of replacing the reference.
    /// filtered is either image itself or a new bitmap owned here; it is disposed only when the two
    /// differ, and a bitmap returned by a helper is never disposed twice.
    /// </summary>
    private void videoPlayer_NewFrame(object sender, ref Bitmap image)
    {
        Graphics graphics = Graphics.FromImage(image);
        Bitmap filtered = image;
		
        switch (this.filterMode)
        {
            case FilterMode.Spread:					
                filtered = this.SpreadFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.BlueChannel:
                filtered = this.BlueChannelFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Grayscale:
                filtered = this.GrayscaleFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.GreenChannel:
                filtered = this.GreenChannelFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Brighten:
                filtered = this.BrightenFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Negative:
                filtered = this.NegativeFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Jitter:
                filtered = this.JitterFilter(image);
                // The clear runs before the draw so that transparent pixels in the result show
                // white instead of the frame underneath.
                graphics.Clear(Color.White);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.RedChannel:
                filtered = this.RedChannelFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Emboss:
                filtered = this.EmbossFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Sharpen:
                filtered = this.SharpenFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Blur:
                filtered = this.BlurFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Transpose:	
                filtered = this.ApplyTranspose(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Rotate270:
                filtered = this.RotateImage(image, 270);
                // The rotated bitmap has swapped dimensions, so it is scaled back into the frame.
                // A 640x480 frame becomes 480x640 and is stretched to 640x480.
                graphics.DrawImage(filtered, 0, 0, image.Width, image.Height);
                break;
            case FilterMode.Rotate90:
                filtered = this.RotateImage(image, 90);
                graphics.DrawImage(filtered, 0, 0, image.Width, image.Height);
                break;
            case FilterMode.Split:
                filtered = this.SplitView(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Quad:
                filtered = this.QuadView(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.ContrastPlus20:
                filtered = this.ContrastPlus20(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.ContrastPlus40:
                filtered = this.ContrastPlus40(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.ContrastPlus60:
                filtered = this.ContrastPlus60(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.ContrastMinus20:
                filtered = this.ContrastMinus20(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.ContrastMinus40:
                filtered = this.ContrastMinus40(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.ContrastMinus60:
                filtered = this.ContrastMinus60(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Frame1:
                filtered = this.ApplyFrame1(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Frame2:
                filtered = this.ApplyFrame2(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Frame3:
                filtered = this.ApplyFrame3(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Frame4:
                filtered = this.ApplyFrame4(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Frame5:
                filtered = this.ApplyFrame5(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Frame6:
                filtered = this.ApplyFrame6(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.CustomFrame:
                filtered = this.ApplyCustomFrame(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.Invert:
                filtered = this.InvertFilter(image);
                graphics.DrawImage(filtered, 0, 0);
                break;
            case FilterMode.None:
                break;
            default:
                filtered = image;
                break;
        }
		
        // Overlays stack on the effect's output: the text goes first and the image overlay goes on
        // top of it. Nothing in this class sets either flag back to false once a dialog has
        // returned OK.
        if (this.textOverlayEnabled)
        {
            this.imageEditor.SetWorkingImage(filtered);
            this.imageEditor.CopyToBackup();
            this.imageEditor.DrawText(this.textOverlayForm.GetOverlayText(),
                       this.textOverlayForm.GetX(),
                       this.textOverlayForm.GetY(),
                       this.textOverlayForm.GetFontName(),
                       this.textOverlayForm.GetFontSize(),
                       this.textOverlayForm.GetFontStyle(),
                       this.textOverlayForm.GetStartColor(),
                       this.textOverlayForm.GetEndColor());
			
            // The editor's result replaces filtered, so the previous result is released here
            // unless it is the frame itself. The same rule applies to the image overlay below.
            if (filtered != image)
            {
                filtered.Dispose();
            }
            filtered = this.imageEditor.GetWorkingImage();
            graphics.DrawImage(filtered, 0, 0, image.Width, image.Height);
        }

        if ( this.imageOverlayEnabled ) 
        {
            this.imageEditor.SetWorkingImage( filtered );
            this.imageEditor.CopyToBackup();
            this.imageEditor.DrawImageFromFile( this.imageOverlayForm.GetImagePath(), this.imageOverlayForm.GetX(), this.imageOverlayForm.GetY());
            if (filtered != image)
            {
                filtered.Dispose();
            }
            filtered = this.imageEditor.GetWorkingImage();
            graphics.DrawImage(filtered, 0, 0, image.Width, image.Height);
        }
		
        // The clone is swapped in atomically because this handler runs on the capture thread while
        // menuUploadSnapshot_Click takes the frame on the UI thread. Each bitmap therefore has
        // exactly one owner: the slot holds it until the next frame or an upload swaps it out, and
        // whoever swaps it out disposes it.
        Bitmap previousFrame = Interlocked.Exchange(ref this.lastFrame, filtered.Clone() as Bitmap);
        if (previousFrame != null)
        {
            previousFrame.Dispose();
        }
        if (filtered != image)
        {
            filtered.Dispose();
        }
        graphics.Dispose();		
    }
	
    /// <summary>
    /// Every editor-based effect follows this pattern: load the frame, back it up, edit it, and
    /// return the editor's image. videoPlayer_NewFrame disposes that image whenever it is not the
    /// frame itself.
    /// </summary>
    private Bitmap InvertFilter(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);		
        this.imageEditor.CopyToBackup();
        this.imageEditor.Invert();

        return this.imageEditor.GetWorkingImage();
    }
	
    /// <summary>
    /// customFrameImage is set before the CustomFrame mode is selected, so it is never null here.
    /// The frame picture is stretched to the video size before it is combined. The temporary
    /// overlay is released, and the caller owns the result.
    /// </summary>
    private Bitmap ApplyCustomFrame(Bitmap source) 
    {
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.customFrameImage, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.customFrameImage.Width, this.customFrameImage.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
		
        return result;
    }
	
    /// <summary>
    /// The same steps as ApplyCustomFrame, using the built-in frame picture loaded in the
    /// constructor.
    /// </summary>
    private Bitmap ApplyFrame6(Bitmap source) 
    {
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.frameImage6, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.frameImage6.Width, this.frameImage6.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
        return result;
    }
	
    private Bitmap ApplyFrame5(Bitmap source) 
    {
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.frameImage5, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.frameImage5.Width, this.frameImage5.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
        return result;
    }
	
    private Bitmap ApplyFrame4(Bitmap source) 
    {
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.frameImage4, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.frameImage4.Width, this.frameImage4.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
        return result;
    }
	
    private Bitmap ApplyFrame3(Bitmap source) 
    {
		
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.frameImage3, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.frameImage3.Width, this.frameImage3.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
        return result;
    }
	
    private Bitmap ApplyFrame2(Bitmap source) 
    {
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.frameImage2, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.frameImage2.Width, this.frameImage2.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
        return result;
    }
	
    private Bitmap ApplyFrame1(Bitmap source) 
    {
        Bitmap overlay = new Bitmap(source.Width, source.Height);
        Graphics overlayGraphics = Graphics.FromImage(overlay);
		
        overlayGraphics.DrawImage(this.frameImage1, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, this.frameImage1.Width, this.frameImage1.Height), GraphicsUnit.Pixel);
        overlayGraphics.Dispose();
		
        Bitmap result = Placeholder.OverlayFrame(source, overlay);
        overlay.Dispose();
        return result;
    }
	
    /// <summary>
    /// The contrast variants differ only in the amount passed, from -60 to +60.
    /// </summary>
    private Bitmap ContrastMinus60(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.AdjustContrast(-60.0);

        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap ContrastMinus40(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.AdjustContrast(-40.0);

        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap ContrastMinus20(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);		
        this.imageEditor.CopyToBackup();		
        this.imageEditor.AdjustContrast(-20.0);

        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap ContrastPlus20(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.AdjustContrast(20.0);

        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap ContrastPlus40(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.AdjustContrast(40.0);

        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap ContrastPlus60(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.AdjustContrast(60.0);

        return this.imageEditor.GetWorkingImage();
    }
	
    /// <summary>
    /// Draws the whole frame four times at half size. A 640x480 frame gives four 320x240 tiles.
    /// With an odd width or height the integer halves leave the last column or row transparent.
    /// </summary>
    private Bitmap QuadView(Bitmap source) 
    {
        Bitmap topLeft = new Bitmap(source, source.Width / 2, source.Height / 2);
        Bitmap topRight = new Bitmap(source, source.Width / 2, source.Height / 2);
        Bitmap bottomLeft = new Bitmap(source, source.Width / 2, source.Height / 2);
        Bitmap bottomRight = new Bitmap(source, source.Width / 2, source.Height / 2);
		
        Bitmap result = new Bitmap(source.Width, source.Height);
        Graphics graphics = Graphics.FromImage(result);
		
        graphics.DrawImage(topLeft, 0, 0);
        graphics.DrawImage(topRight, topLeft.Width, 0);
        graphics.DrawImage(bottomLeft, 0, topLeft.Height);
        graphics.DrawImage(bottomRight, topLeft.Width, topLeft.Height);
        graphics.Dispose();
        topLeft.Dispose();
        topRight.Dispose();
        bottomLeft.Dispose();
        bottomRight.Dispose();
		
        return result;
    }
	
    /// <summary>
    /// Draws the whole frame twice, each squeezed to half the width. A width of 641 gives two
    /// 320-wide halves, and the last column stays transparent.
    /// </summary>
    private Bitmap SplitView(Bitmap source) 
    {
        Bitmap left = new Bitmap(source, source.Width / 2, source.Height);
        Bitmap right = new Bitmap(source, source.Width / 2, source.Height);
		
        Bitmap result = new Bitmap(source.Width, source.Height);
        Graphics graphics = Graphics.FromImage(result);
		
        graphics.DrawImage(left, 0, 0);
        graphics.DrawImage(right, left.Width, 0);
        graphics.Dispose();
        left.Dispose();
        right.Dispose();

        return result;
    }
	
    /// <summary>
    /// Rotates counterclockwise by angle degrees. GDI+ turns clockwise for positive values on
    /// screen, so 360 - angle is passed. The canvas is the rotated bounding box; for 640x480 at 90
    /// that is 480x640. Angles of 360 or more wrap, so 450 acts as 90.
    /// </summary>
    public Bitmap RotateImage(Bitmap source, int angle) 
    {
		
      angle = angle % 360;
      double radians = (angle * System.Math.PI) / 180;
      double cos = System.Math.Cos(radians);
      double sin = System.Math.Sin(radians);

      int width = source.Width;
      int height = source.Height;

      int newWidth = (int)System.Math.Max(
		System.Math.Abs(width * cos - height * sin),
		System.Math.Abs(width * cos + height * sin));
	  			  
      int newHeight = (int)System.Math.Max(
		System.Math.Abs(width * sin - height * cos),
		System.Math.Abs(width * sin + height * cos));

      Bitmap rotated = new Bitmap(newWidth, newHeight);
      Graphics graphics = Graphics.FromImage(rotated);
		
      graphics.InterpolationMode = InterpolationMode.Bilinear;
      graphics.SmoothingMode = SmoothingMode.HighQuality;
		
      // Centres the unrotated image in the new canvas so the rotation about the centre stays
      // inside it. For 640x480 at 90 the offset is (-80, 80).
      Point offset = new Point((newWidth - width) / 2, (newHeight - height) / 2);
      Rectangle bounds = new Rectangle(offset.X, offset.Y, width, height);
      Point center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
		
      graphics.TranslateTransform(center.X, center.Y);
      graphics.RotateTransform(360 - angle);	        
      graphics.TranslateTransform(-center.X, -center.Y);
      graphics.DrawImage(source, bounds);		
      graphics.ResetTransform();
      graphics.Save();
      graphics.Dispose();
		
      return rotated;			
    }
	
	/// <summary>
	/// Copies each column bottom-to-top. Row y of the result holds row height-1-y of the source,
	/// and the size stays the same. The colour is rebuilt from R, G and B only, so every result
	/// pixel is opaque.
	/// </summary>
	public Bitmap ApplyTranspose(Bitmap source) 
    {
        int width = source.Width;
        int height = source.Height;

        Bitmap result = new Bitmap(width, height);
        for (int x = 0; x < width; x++) 
        {
            int sourceY = height - 1;
            int targetY = 0;

            while (sourceY >= 0) 
            {
                Color pixel = source.GetPixel(x, sourceY);

                result.SetPixel(x, targetY++, Color.FromArgb(pixel.R, pixel.G, pixel.B));

                sourceY--;
            }
        }

        return result;
    }
	
    /// <summary>
    /// A 3x3 weighted blur whose weights sum to 16, so a flat area is unchanged: a neighbourhood of
    /// 100s gives 1600 / 16 = 100. The outermost rows and columns are never written. They stay
    /// transparent in the new bitmap, so the original frame shows through there when the result is
    /// drawn back.
    /// </summary>
    private Bitmap BlurFilter(Bitmap source) 
    {
        int height = source.Height;
        int width = source.Width;

        Bitmap result = new Bitmap(width, height);
        Bitmap input = source;

        try
        {
            int[] kernel = new int[] { 
                1, 2, 1, 
                2, 4, 2, 
                1, 2, 1};

            for (int x = 1; x < width - 1; x ++) 
            {
                for (int y = 1; y < height - 1; y ++) 
                {
                    int red = 0; 
                    int green = 0; 
                    int blue = 0;
                    int index = 0;
                    
                    for (int dy=-1; dy<=1; dy++) 
                    {
                        for (int dx=-1; dx<=1; dx++) 
                        {
                            Color pixel = input.GetPixel(x+dx, y+dy);
                            red += pixel.R * kernel[index];
                            green += pixel.G * kernel[index];
                            blue += pixel.B * kernel[index];
                            index++;
                        }
                    }
                    
                    // All weights are non-negative, so after the division each channel lies
                    // between 0 and 255.
                    red /= 16;
                    green /= 16;
                    blue /= 16;

                    red = red > 255 ? 255 : red;
                    red = red < 0 ? 0 : red;
                    green = green > 255 ? 255 : green;
                    green = green < 0 ? 0 : green;
                    blue = blue > 255 ? 255 : blue;
                    blue = blue < 0 ? 0 : blue;

                    result.SetPixel(x, y, Color.FromArgb(red, green, blue));
                }
            }
        } catch (Exception ex)
        {

            MessageBox.Show(ex.Message, StringResolver.LookupString(-533398387));
        }

        return result;
    }
	
    private Bitmap BlueChannelFilter(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.IsolateChannel(ImageEditor.ColorChannel.Blue);
		
        return this.imageEditor.GetWorkingImage();
    }
	
    /// <summary>
    /// The kernel sums to 1 (9 - 8), so flat areas keep their value and edges overshoot. For a
    /// centre of 200 with neighbours of 100, 1800 - 800 = 1000, which clamps to 255. Border pixels
    /// stay transparent, as in BlurFilter.
    /// </summary>
    private Bitmap SharpenFilter(Bitmap source) 
    {
        int height = source.Height;
        int width = source.Width;

        Bitmap result =  new Bitmap(width, height);
        Bitmap input = source;

        try
        {
            int[] kernel = new int[] { 
                -1, -1, -1, 
                -1, 9, -1, 
                -1, -1, -1, };
            
            for (int x=1; x<width-1; x++) 
            {
                for (int y=1; y<height-1; y++) 
                {
                    int red=0; 
                    int green=0; 
                    int blue=0;
                    int index=0;
                    
                    for (int dy=-1; dy<=1; dy++) 
                    {
                        for (int dx = -1; dx <= 1; dx++) 
                        {
                            Color pixel = input.GetPixel(x+dx, y+dy);
                            red += pixel.R * kernel[index];
                            green += pixel.G * kernel[index];
                            blue += pixel.B * kernel[index];
                            index++;
                        }
                    }
                    
                    red = red > 255 ? 255 : red;
                    red = red < 0 ? 0 : red;
                    green = green > 255 ? 255 : green;
                    green = green < 0 ? 0 : green;
                    blue = blue > 255 ? 255 : blue;
                    blue = blue < 0 ? 0 : blue;

                    result.SetPixel(x, y, Color.FromArgb(red, green, blue));
                }
            }
        } 
		catch (Exception ex) 
		{
            MessageBox.Show(ex.Message, StringResolver.LookupString(-533398387));
        }
		
        return result;
    }
	
    /// <summary>
    /// Each pixel becomes its difference from the lower-right diagonal neighbour, offset to
    /// mid-grey. A flat area gives 128, and a current value of 200 against a next value of 50 gives
    /// 278, which clamps to 255. The last column and row have no diagonal neighbour and are left
    /// unwritten.
    /// </summary>
    private Bitmap EmbossFilter(Bitmap source) 
    {
        int height = source.Height;
        int width = source.Width;

        Bitmap result = new Bitmap(width, height);
        Bitmap input = source;

        try
        {
            for (int x = 0; x < width - 1; x ++) 
            {
                for (int y=0; y < height-1; y ++) 
                {
                    int red = 0; 
                    int green = 0; 
                    int blue = 0;
					
                    Color current = input.GetPixel(x, y);					
                    Color next = input.GetPixel(x + 1, y + 1);
					
                    red = System.Math.Abs(current.R - next.R + 128);
                    green = System.Math.Abs(current.G - next.G + 128);
                    blue = System.Math.Abs(current.B - next.B + 128);
                    if (red > 255) 
                    {
                        red = 255;
                    }
                    if (red < 0) 
                    {
                        red = 0;
                    }
                    if (green > 255) 
                    {
                        green = 255;
                    }
                    if (green < 0) 
                    {
                        green = 0;
                    }
                    if (blue > 255) 
                    {
                        blue = 255;
                    }
                    if (blue < 0) 
                    {
                        blue = 0;
                    }

                    result.SetPixel(x, y, Color.FromArgb(red, green, blue));
                }
            }
        } 
		catch (Exception ex) 
		{
            MessageBox.Show(ex.Message, StringResolver.LookupString(-533398352), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
		
        return result;		
    }
	
    private Bitmap RedChannelFilter(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.IsolateChannel(ImageEditor.ColorChannel.Red);

        return this.imageEditor.GetWorkingImage();
    }
	
    /// <summary>
    /// Works on a copy so the frame can still be drawn over. The loops run from high indexes down
    /// and read at +0 or +1 on both axes, so the reads stay inside the bitmap and can pick up
    /// pixels that were already moved.
    /// </summary>
    private Bitmap JitterFilter(Bitmap source) 
    {
        Bitmap copy = source.Clone() as Bitmap;
        int width = copy.Width;
        int height = copy.Height;

        RectangleF bounds =
            new RectangleF(0.0f, 0.0f, (float)width, (float)height);

        Bitmap result = copy.Clone(bounds, PixelFormat.Undefined);
        copy.Dispose();

        Random random = new Random();

        int range = 2;
        for (int x = width - range; x > 1; x--) 
        {
            for (int y = height - range; y > 1; y--) 
            {
                // The shift is 0 or 1, since range is 2.
                int shift = random.Next(100000) % range;
                Color pixel = result.GetPixel(x + shift, y + shift);
                result.SetPixel(x, y, pixel);
            }
        }

        return result;
    }
	
    private Bitmap NegativeFilter(Bitmap source) 
    {
        int height = source.Height;
        int width = source.Width;

        Bitmap result = new Bitmap(width, height);
        Bitmap input = source;

        try
        {
            for (int x = 1; x < width; x++) 
            {
                for (int y = 1; y < height; y++) 
                {
                    Color pixel = input.GetPixel(x, y);

                    int red = 255 - pixel.R;
                    int green = 255 - pixel.G;
                    int blue = 255 - pixel.B;

                    result.SetPixel(x, y, Color.FromArgb(red, green, blue));
                }
            }
        } 
        catch (Exception ex) 
        {

            MessageBox.Show(ex.Message, StringResolver.LookupString(-533398352), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        return result;
    }
	
    /// <summary>
    /// Brightens by a fixed step of 100.
    /// </summary>
    private Bitmap BrightenFilter(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.AdjustBrightness(100);
		
        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap GreenChannelFilter(Bitmap source) 
    {
        this.imageEditor.SetWorkingImage(source);
        this.imageEditor.CopyToBackup();
        this.imageEditor.IsolateChannel(ImageEditor.ColorChannel.Green);
		
        return this.imageEditor.GetWorkingImage();
    }
	
    private Bitmap GrayscaleFilter(Bitmap source) 
    {
        int height = source.Height;
        int width = source.Width;

        Bitmap result = new Bitmap(width, height);
        Bitmap input = source;

        try
        {
            for (int x = 0; x < width; x ++) 
            {
                for (int y = 0; y < height; y ++) 
                {
                    Color pixel = input.GetPixel(x, y);
                    int red, green, blue;
                    int gray = 0;
                    
                    red = pixel.R;
                    green = pixel.G;
                    blue = pixel.B;
                    
                    // The method is fixed at 2, which uses weights of 0.7, 0.2 and 0.1. Each term
                    // is truncated separately, so white gives 178 + 51 + 25 = 254 and the sum
                    // never exceeds 255.
                    int method = 2;
                    switch (method) 
                    {
                        case 0:
                            gray = (red + green + blue) / 3;
                            break;
                        case 1:
                            gray = red > green ? red : green;
                            gray = gray > blue ? gray : blue;
                            break;
                        case 2:
                            gray = (int)(0.7 * red) + (int)(0.2 * green) + (int)(0.1 * blue);
                            break;
                        default:
                            break;
                    }
                    
                    result.SetPixel(x, y, Color.FromArgb(gray, gray, gray));
                }
            }
        } 
        catch (Exception ex) 
        {
            MessageBox.Show(StringResolver.LookupString(-533398352) + ex.Message);
        }
        return result;
    }
	
    /// <summary>
    /// Each pixel is taken from a random point 0 to 18 pixels down and to the right, using the same
    /// offset on both axes. Points past the edge are clamped to the last column or row. The outer
    /// border stays transparent.
    /// </summary>
    private Bitmap SpreadFilter(Bitmap source) 
    {
        int height = source.Height;
        int width = source.Width;

        Bitmap result = new Bitmap(width, height);

        Bitmap input = source;

        try
        {
            Random random = new Random();

            for (int x = 1; x < width - 1; x++) 
            {
                for (int y = 1; y < height - 1; y++) 
                {
                    int value = random.Next(123456);
					
                    int sourceX = x + (value % 19);
                    int sourceY = y + (value % 19);
					
                    if (sourceX >= width) 
                    {
                        sourceX = width - 1; 
                    }
                    if (sourceY >= height) 
                    {
                        sourceY = height - 1; 
                    }

                    Color pixel = input.GetPixel(sourceX, sourceY);

                    result.SetPixel(x, y, pixel);
                }
            }
        } 
		catch (Exception ex) 
		{
            MessageBox.Show(ex.Message, StringResolver.LookupString(-533398387));
        }

        return result;
    }
	
    /// <summary>
    /// Fires every 1000 ms. The first tick after a source opens starts the stopwatch, and every
    /// later tick restarts it, so it measures time since the previous tick.
    /// </summary>
    private void fpsTimer_Tick(object sender, EventArgs e)
    {
        IVideoSource source = this.videoPlayer.VideoSource;
        if (source == null)
        {
            return;
        }

        int framesReceived = source.FramesReceived;
        if (this.fpsStopwatch == null)
        {
            this.fpsStopwatch = new Stopwatch();
            this.fpsStopwatch.Start();
        }
        else
        {
            this.fpsStopwatch.Stop();
            this.fpsStopwatch.Reset();
            this.fpsStopwatch.Start();
        }
    }

    /// <summary>
    /// If the device dialog is cancelled, no source is opened and the window stays empty. The
    /// prompt below is shown either way.
    /// </summary>
    private void WebcamForm_Load(object sender, EventArgs e)
    {
        VideoCaptureDeviceForm form = new VideoCaptureDeviceForm();
        if (form.ShowDialog(this) == DialogResult.OK)
        {
            VideoCaptureDevice device = form.VideoDevice;
            this.OpenVideoSource(device);
        }
		
        String message = StringResolver.LookupString(-533400388);
		
        if (MessageBox.Show( this, message, StringResolver.LookupString(-533398387),   MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.OK) 
        {
            Process.Start(StringResolver.LookupString(-533399699));			    
        }
    }
	
    private void menuUploadSnapshot_Click(object sender, EventArgs e)
    {
        try 
        {
            // Taking the frame swaps null into the slot, so this handler alone owns and disposes
            // the bitmap. If no frame has arrived since the last upload, snapshot is null, Save
            // throws, and the catch below reports it.
            Bitmap snapshot = Interlocked.Exchange(ref this.lastFrame, null);

            MemoryStream stream = new MemoryStream();
            snapshot.Save(stream, ImageFormat.Jpeg);
            byte[] data = stream.ToArray();			
            stream.Close();
            snapshot.Dispose();

            SocialWebcam.com.beldanex.WebServiceSociality service = new SocialWebcam.com.beldanex.WebServiceSociality();
            InputDialog dialog = new InputDialog();
            // A cancelled keyword dialog still uploads, with an empty keyword.
            String keyword = String.Empty;
            if (dialog.ShowDialog() == DialogResult.OK) 
            {
                keyword = dialog.ResultText;
            }
            String imageId = service.SaveImage4(data, this.GetHardwareKey(), keyword);					
			
            String url = StringResolver.LookupString(-533398893) + imageId;

            Process.Start(url);			

            MainForm mainForm = new MainForm();
            mainForm.ShowDialog();
						
        } catch(Exception ex ) 
        {
            MessageBox.Show(ex.ToString());
        }
    }
	
    private void menuBlueChannel_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.BlueChannel;
    }
	
    private void menuGrayscale_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Grayscale;
    }
	
    private void menuSpread_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Spread;
    }
	
    private void menuGreenChannel_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.GreenChannel;
    }
	
    private void menuBrighten_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Brighten;
    }
	
    private void menuNegative_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Negative;
    }
	
    private void menuJitter_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Jitter;
    }
	
    private void menuRedChannel_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.RedChannel;
    }
	
    private void menuEmboss_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Emboss;
    }
	
    private void menuSharpen_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Sharpen;
    }
	
    private void menuBlur_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Blur;
    }
	
    private void menuNoEffect_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.None;
    }
	
    private void videoPanel_Paint(object sender, PaintEventArgs e) 
    {
    }
	
    private void menuTranspose_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Transpose;
    }
	
    private void menuRotate270_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Rotate270;
    }
	
    private void menuRotate90_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Rotate90;
    }
	
    private void menuSplit_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Split;
    }
	
    private void menuQuad_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Quad;
    }
	
    private void menuContrastPlus20_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.ContrastPlus20;
    }
	
    private void menuContrastPlus40_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.ContrastPlus40;
    }
	
    private void menuContrastPlus60_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.ContrastPlus60;
    }
	
    private void menuContrastMinus20_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.ContrastMinus20;
    }
	
    private void menuContrastMinus40_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.ContrastMinus40;
    }
	
    private void menuContrastMinus60_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.ContrastMinus60;
    }
	
    private void menuFrame1_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Frame1;
    }
	
	private void menuFrame2_Click(object sender, EventArgs e) 
	{		
		this.filterMode = FilterMode.Frame2;
	}
	
    private void menuFrame3_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Frame3;
    }
	
    private void menuFrame4_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Frame4;
    }
	
    private void menuFrame5_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Frame5;
    }
	
    private void menuFrame6_Click(object sender, EventArgs e) 
    {
        this.filterMode = FilterMode.Frame6;
    }
	
    private void menuCustomFrame_Click(object sender, EventArgs e) 
    {
        if (DialogResult.OK == this.frameFileDialog.ShowDialog()) 
        {
            // The mode changes only after the image has loaded, so a failed or cancelled pick
            // leaves the current effect in place. An image from Image.FromFile keeps its file open
            // while the image lives.
            this.customFrameImage = (Bitmap)Image.FromFile(this.frameFileDialog.FileName);
            this.filterMode = FilterMode.CustomFrame;
        }
    }
	
    private void menuInvert_Click(object sender, EventArgs e)
    {
        this.filterMode = FilterMode.Invert;
    }

    private void menuOverlayText_Click(object sender, EventArgs e)
    {
        if (this.textOverlayForm.ShowDialog() == DialogResult.OK)
        {
            this.textOverlayEnabled = true;
        }
    }

    private void menuOverlayImage_Click(object sender, EventArgs e) 
    {
        if (this.imageOverlayForm.ShowDialog() == DialogResult.OK) 
        {
            this.imageOverlayEnabled = true;
        }
    }

    /// <summary>
    /// Reads one property from the first object returned by a WMI query and returns it
    /// Base64-encoded. The result is null when the query returns nothing. The text is encoded with
    /// Encoding.Default, the system's ANSI code page, so the key can differ between code pages;
    /// "AB" encodes to "QUI=".
    /// </summary>
    public string GetHardwareKey() 
    {
        string ret = null;
        ManagementObjectSearcher searcher =
            new ManagementObjectSearcher(StringResolver.LookupString(-533398690));

        ManagementObjectCollection osc = searcher.Get();

        foreach (ManagementObject obj in osc) 
        {
            if( ret == null )
            {
                ret = obj[StringResolver.LookupString(-533398771)].ToString();
            }
        }
        if (ret != null) 
        {
            byte[] bs = Encoding.Default.GetBytes(ret);
            ret = Convert.ToBase64String(bs);
        }
        return ret;
    }

    private void menuHomePage_Click(object sender, EventArgs e) 
    {
        Process.Start(StringResolver.LookupString(-533399699));
    }

    private void menuHelpLink_Click(object sender, EventArgs e) 
    {
        Process.Start(StringResolver.LookupString(-533399752));
    }
	
    private void menuAbout_Click(object sender, EventArgs e) 
    {
        PictureForm pictureForm = new PictureForm();
        pictureForm.ShowDialog();		
    }
	
    private void menuLink1_Click(object sender, EventArgs e) 
    {
        Process.Start(StringResolver.LookupString(-533399566));
    }
	
    private void menuLink2_Click(object sender, EventArgs e) 
    {
        Process.Start(StringResolver.LookupString(-533399632));
    }
	
    private void menuManageAccount_Click(object sender, EventArgs e) 
    {
        SocialWebcam.com.beldanex.WebServiceSociality service = new SocialWebcam.com.beldanex.WebServiceSociality();
        string userId = service.ManageUser(this.GetHardwareKey());		
        // The browser opens only for a non-empty id.
        if( userId != string.Empty ) 
        {
            string url = StringResolver.LookupString(-533399983) + userId;	
            Process.Start(url);

        }
	
    }	
	
    private void menuGallery_Click(object sender, EventArgs e)
    {
        MainForm mainForm = new MainForm();
        mainForm.ShowDialog();
    }

    private void menuUploadFile_Click(object sender, EventArgs e) 
    {
        OpenFileDialog fileDialog = new OpenFileDialog();
        fileDialog.Filter = StringResolver.LookupString(-533400043);

        if (fileDialog.ShowDialog() != DialogResult.OK) 
        {
            return;
        }

        // The image is disposed right after JPEG encoding, so the chosen file is not held open
        // during the upload.
        Bitmap image = new Bitmap(fileDialog.FileName);		
		
        MemoryStream stream = new MemoryStream();
        image.Save(stream, ImageFormat.Jpeg);
        image.Dispose();
        byte[] data = stream.ToArray();			
        stream.Close();


        SocialWebcam.com.beldanex.WebServiceSociality service = new SocialWebcam.com.beldanex.WebServiceSociality();
        InputDialog dialog = new InputDialog();
        string keyword = string.Empty;
        if (dialog.ShowDialog() == DialogResult.OK) 
        {
            keyword = dialog.ResultText;
        }	

        this.Cursor = Cursors.WaitCursor;	
        service.SaveImage4(data, GetHardwareKey(), keyword);
        this.Cursor = Cursors.Arrow;

        MainForm mainForm = new MainForm();
        mainForm.ShowDialog();

    }

    /// <summary>
    /// components owns fpsTimer, so disposing it also stops the timer.
    /// </summary>
    protected override void Dispose(bool disposing) 
    {
        if (disposing && this.components != null) 
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);		
    }
	
    /// <summary>
    /// Designer layout. The order of each AddRange array is the order items appear in the menu, and
    /// every Click handler is connected here.
    /// </summary>
    private void InitializeComponent() 
    {
        this.components = new Container();

        ComponentResourceManager resources = new ComponentResourceManager(typeof(WebcamForm));
        this.mainMenu = new MenuStrip();
        this.menuRoot = new ToolStripMenuItem();
        this.menuSeparator = new ToolStripSeparator();
        this.menuUploadSnapshot = new ToolStripMenuItem();
        this.menuEffects = new ToolStripMenuItem();
        this.menuFrames = new ToolStripMenuItem();
        this.menuFrame1 = new ToolStripMenuItem();
        this.menuFrame2 = new ToolStripMenuItem();
        this.menuFrame3 = new ToolStripMenuItem();
        this.menuFrame4 = new ToolStripMenuItem();
        this.menuFrame5 = new ToolStripMenuItem();
        this.menuFrame6 = new ToolStripMenuItem();
        this.menuCustomFrame = new ToolStripMenuItem();
        this.menuSpread = new ToolStripMenuItem();
        this.menuBlueChannel = new ToolStripMenuItem();
        this.menuInvert = new ToolStripMenuItem();
        this.menuContrast = new ToolStripMenuItem();
        this.menuContrastPlus20 = new ToolStripMenuItem();
        this.menuContrastPlus40 = new ToolStripMenuItem();
        this.menuContrastPlus60 = new ToolStripMenuItem();
        this.menuContrastMinus20 = new ToolStripMenuItem();
        this.menuContrastMinus40 = new ToolStripMenuItem();
        this.menuContrastMinus60 = new ToolStripMenuItem();
        this.menuGreenChannel = new ToolStripMenuItem();
        this.menuGrayscale = new ToolStripMenuItem();
        this.menuTranspose = new ToolStripMenuItem();
        this.menuRotate90 = new ToolStripMenuItem();
        this.menuBrighten = new ToolStripMenuItem();
        this.menuNegative = new ToolStripMenuItem();
        this.menuNoEffect = new ToolStripMenuItem();
        this.menuJitter = new ToolStripMenuItem();
        this.menuQuad = new ToolStripMenuItem();
        this.menuRedChannel = new ToolStripMenuItem();
        this.menuEmboss = new ToolStripMenuItem();
        this.menuRotate270 = new ToolStripMenuItem();
        this.menuSharpen = new ToolStripMenuItem();
        this.menuBlur = new ToolStripMenuItem();
        this.menuSplit = new ToolStripMenuItem();
        this.menuOverlay = new ToolStripMenuItem();
        this.menuOverlayText = new ToolStripMenuItem();
        this.menuOverlayImage = new ToolStripMenuItem();
        this.menuManageAccount = new ToolStripMenuItem();
        this.menuHelp = new ToolStripMenuItem();
        this.menuAbout = new ToolStripMenuItem();
        this.menuGallery = new ToolStripMenuItem();
        this.menuHelpLink = new ToolStripMenuItem();
        this.menuLink1 = new ToolStripMenuItem();
        this.menuHomePage = new ToolStripMenuItem();
        this.menuLink2 = new ToolStripMenuItem();
        this.menuExit = new ToolStripMenuItem();
        this.videoPanel = new Panel();
        this.videoPlayer = new VideoSourcePlayer();
        this.fpsTimer = new System.Windows.Forms.Timer(this.components);
        this.videoFileDialog = new OpenFileDialog();
        this.menuUpload = new ToolStripMenuItem();
        this.menuUploadFile = new ToolStripMenuItem();
        this.mainMenu.SuspendLayout();
        this.videoPanel.SuspendLayout();
        this.SuspendLayout();
        this.mainMenu.Items.AddRange(new ToolStripItem[] {
            this.menuRoot});
        this.mainMenu.Location = new Point(0, 0);
        this.mainMenu.Name = StringResolver.LookupString(-533400020);
        this.mainMenu.Size = new Size(783, 25);
        this.mainMenu.TabIndex = 0;
        this.mainMenu.Text = StringResolver.LookupString(-533399848);
        this.menuRoot.DropDownItems.AddRange(new ToolStripItem[] { 
            this.menuSeparator, 
            this.menuUploadSnapshot, 
            this.menuUpload, 
            this.menuEffects, 
            this.menuOverlay, 
            this.menuManageAccount, 
            this.menuHelp, 
            this.menuLink1, 
            this.menuHomePage, 
            this.menuLink2, 
            this.menuExit});
        this.menuRoot.Name = StringResolver.LookupString(-533399817);
        this.menuRoot.Size = new Size(53, 21);
        this.menuRoot.Text = StringResolver.LookupString(-533399829);
        this.menuSeparator.Name = StringResolver.LookupString(-533399905);
        this.menuSeparator.Size = new Size(151, 6);
        this.menuUploadSnapshot.Name = StringResolver.LookupString(-533399882);
        this.menuUploadSnapshot.Size = new Size(154, 22);
        this.menuUploadSnapshot.Text = StringResolver.LookupString(-533399891);
        this.menuUploadSnapshot.Click += new EventHandler(this.menuUploadSnapshot_Click);
        this.menuEffects.DropDownItems.AddRange(new ToolStripItem[] { this.menuFrames, this.menuSpread, this.menuBlueChannel, this.menuInvert, this.menuContrast, this.menuGreenChannel, this.menuGrayscale, this.menuTranspose, this.menuRotate90, this.menuBrighten, this.menuNegative, this.menuNoEffect, this.menuJitter, this.menuQuad, this.menuRedChannel, this.menuEmboss, this.menuRotate270, this.menuSharpen, this.menuBlur, this.menuSplit });
        this.menuEffects.Name = StringResolver.LookupString(-533401254);
        this.menuEffects.Size = new Size(154, 22);
        this.menuEffects.Text = StringResolver.LookupString(-533401221);
        this.menuFrames.DropDownItems.AddRange(new ToolStripItem[] { this.menuFrame1, this.menuFrame2, this.menuFrame3, this.menuFrame4, this.menuFrame5, this.menuFrame6, this.menuCustomFrame });
        this.menuFrames.Name = StringResolver.LookupString(-533401235);
        this.menuFrames.Size = new Size(164, 22);
        this.menuFrames.Text = StringResolver.LookupString(-533401331);
        this.menuFrame1.Name = StringResolver.LookupString(-533401282);
        this.menuFrame1.Size = new Size(218, 22);
        this.menuFrame1.Text = StringResolver.LookupString(-533401123);
        this.menuFrame1.Click += new EventHandler(this.menuFrame1_Click);
        this.menuFrame2.Name = StringResolver.LookupString(-533401141);
        this.menuFrame2.Size = new Size(218, 22);
        this.menuFrame2.Text = StringResolver.LookupString(-533401111);
        this.menuFrame2.Click += new EventHandler(this.menuFrame2_Click);
        this.menuFrame3.Name = StringResolver.LookupString(-533401210);
        this.menuFrame3.Size = new Size(218, 22);
        this.menuFrame3.Text = StringResolver.LookupString(-533401178);
        this.menuFrame3.Click += new EventHandler(this.menuFrame3_Click);
        this.menuFrame4.Name = StringResolver.LookupString(-533401515);
        this.menuFrame4.Size = new Size(218, 22);
        this.menuFrame4.Text = StringResolver.LookupString(-533401485);
        this.menuFrame4.Click += new EventHandler(this.menuFrame4_Click);
        this.menuFrame5.Name = StringResolver.LookupString(-533401504);
        this.menuFrame5.Size = new Size(218, 22);
        this.menuFrame5.Text = StringResolver.LookupString(-533401588);
        this.menuFrame5.Click += new EventHandler(this.menuFrame5_Click);
        this.menuFrame6.Name = StringResolver.LookupString(-533401561);
        this.menuFrame6.Size = new Size(218, 22);
        this.menuFrame6.Text = StringResolver.LookupString(-533401402);
        this.menuFrame6.Click += new EventHandler(this.menuFrame6_Click);
        this.menuCustomFrame.Name = StringResolver.LookupString(-533401356);
        this.menuCustomFrame.Size = new Size(218, 22);
        this.menuCustomFrame.Text = StringResolver.LookupString(-533401446);
        this.menuCustomFrame.Click += new EventHandler(this.menuCustomFrame_Click);
        this.menuSpread.Name = StringResolver.LookupString(-533401410);
        this.menuSpread.Size = new Size(164, 22);
        this.menuSpread.Text = StringResolver.LookupString(-533397513);
        this.menuSpread.Click += new EventHandler(this.menuSpread_Click);
        this.menuBlueChannel.Name = StringResolver.LookupString(-533400741);
        this.menuBlueChannel.Size = new Size(164, 22);
        this.menuBlueChannel.Text = StringResolver.LookupString(-533397582);
        this.menuBlueChannel.Click += new EventHandler(this.menuBlueChannel_Click);
        this.menuInvert.Name = StringResolver.LookupString(-533400711);
        this.menuInvert.Size = new Size(164, 22);
        this.menuInvert.Text = StringResolver.LookupString(-533400826);
        this.menuInvert.Click += new EventHandler(this.menuInvert_Click);
        this.menuContrast.DropDownItems.AddRange(new ToolStripItem[] { this.menuContrastPlus20, this.menuContrastPlus40, this.menuContrastPlus60, this.menuContrastMinus20, this.menuContrastMinus40, this.menuContrastMinus60 });
        this.menuContrast.Name = StringResolver.LookupString(-533400780);
        this.menuContrast.Size = new Size(164, 22);
        this.menuContrast.Text = StringResolver.LookupString(-533400620);
        this.menuContrastPlus20.Name = StringResolver.LookupString(-533400635);
        this.menuContrastPlus20.Size = new Size(205, 22);
        this.menuContrastPlus20.Text = StringResolver.LookupString(-533400583);
        this.menuContrastPlus20.Click += new EventHandler(this.menuContrastPlus20_Click);
        this.menuContrastPlus40.Name = StringResolver.LookupString(-533400594);
        this.menuContrastPlus40.Size = new Size(205, 22);
        this.menuContrastPlus40.Text = StringResolver.LookupString(-533400690);
        this.menuContrastPlus40.Click += new EventHandler(this.menuContrastPlus40_Click);
        this.menuContrastPlus60.Name = StringResolver.LookupString(-533400641);
        this.menuContrastPlus60.Size = new Size(205, 22);
        this.menuContrastPlus60.Text = StringResolver.LookupString(-533400997);
        this.menuContrastPlus60.Click += new EventHandler(this.menuContrastPlus60_Click);
        this.menuContrastMinus20.Name = StringResolver.LookupString(-533401016);
        this.menuContrastMinus20.Size = new Size(205, 22);
        this.menuContrastMinus20.Text = StringResolver.LookupString(-533400982);
        this.menuContrastMinus20.Click += new EventHandler(this.menuContrastMinus20_Click);
        this.menuContrastMinus40.Name = StringResolver.LookupString(-533401059);
        this.menuContrastMinus40.Size = new Size(205, 22);
        this.menuContrastMinus40.Text = StringResolver.LookupString(-533401031);
        this.menuContrastMinus40.Click += new EventHandler(this.menuContrastMinus40_Click);
        this.menuContrastMinus60.Name = StringResolver.LookupString(-533400874);
        this.menuContrastMinus60.Size = new Size(205, 22);
        this.menuContrastMinus60.Text = StringResolver.LookupString(-533400836);
        this.menuContrastMinus60.Click += new EventHandler(this.menuContrastMinus60_Click);
        this.menuGreenChannel.Name = StringResolver.LookupString(-533400941);
        this.menuGreenChannel.Size = new Size(164, 22);
        this.menuGreenChannel.Text = StringResolver.LookupString(-533397627);
        this.menuGreenChannel.Click += new EventHandler(this.menuGreenChannel_Click);
        this.menuGrayscale.Name = StringResolver.LookupString(-533400912);
        this.menuGrayscale.Size = new Size(164, 22);
        this.menuGrayscale.Text = StringResolver.LookupString(-533397715);
        this.menuGrayscale.Click += new EventHandler(this.menuGrayscale_Click);
        this.menuTranspose.Name = StringResolver.LookupString(-533402284);
        this.menuTranspose.Size = new Size(164, 22);
        this.menuTranspose.Text = StringResolver.LookupString(-533402253);
        this.menuTranspose.Click += new EventHandler(this.menuTranspose_Click);
        this.menuRotate90.Name = StringResolver.LookupString(-533402269);
        this.menuRotate90.Size = new Size(164, 22);
        this.menuRotate90.Text = StringResolver.LookupString(-533402361);
        this.menuRotate90.Click += new EventHandler(this.menuRotate90_Click);
        this.menuBrighten.Name = StringResolver.LookupString(-533402356);
        this.menuBrighten.Size = new Size(164, 22);
        this.menuBrighten.Text = StringResolver.LookupString(-533397531);
        this.menuBrighten.Click += new EventHandler(this.menuBrighten_Click);
        this.menuNegative.Name = StringResolver.LookupString(-533402324);
        this.menuNegative.Size = new Size(164, 22);
        this.menuNegative.Text = StringResolver.LookupString(-533402165);
        this.menuNegative.Click += new EventHandler(this.menuNegative_Click);
        this.menuNoEffect.Name = StringResolver.LookupString(-533402117);
        this.menuNoEffect.Size = new Size(164, 22);
        this.menuNoEffect.Text = StringResolver.LookupString(-533402211);
        this.menuNoEffect.Click += new EventHandler(this.menuNoEffect_Click);
        this.menuJitter.Name = StringResolver.LookupString(-533402240);
        this.menuJitter.Size = new Size(164, 22);
        this.menuJitter.Text = StringResolver.LookupString(-533397600);
        this.menuJitter.Click += new EventHandler(this.menuJitter_Click);
        this.menuQuad.Name = StringResolver.LookupString(-533402208);
        this.menuQuad.Size = new Size(164, 22);
        this.menuQuad.Text = StringResolver.LookupString(-533402556);
        this.menuQuad.Click += new EventHandler(this.menuQuad_Click);
        this.menuRedChannel.Name = StringResolver.LookupString(-533402551);
        this.menuRedChannel.Size = new Size(164, 22);
        this.menuRedChannel.Text = StringResolver.LookupString(-533397610);
        this.menuRedChannel.Click += new EventHandler(this.menuRedChannel_Click);
        this.menuEmboss.Name = StringResolver.LookupString(-533402520);
        this.menuEmboss.Size = new Size(164, 22);
        this.menuEmboss.Text = StringResolver.LookupString(-533402614);
        this.menuEmboss.Click += new EventHandler(this.menuEmboss_Click);
        this.menuRotate270.Name = StringResolver.LookupString(-533402563);
        this.menuRotate270.Size = new Size(164, 22);
        this.menuRotate270.Text = StringResolver.LookupString(-533402416);
        this.menuRotate270.Click += new EventHandler(this.menuRotate270_Click);
        this.menuSharpen.Name = StringResolver.LookupString(-533402428);
        this.menuSharpen.Size = new Size(164, 22);
        this.menuSharpen.Text = StringResolver.LookupString(-533397563);
        this.menuSharpen.Click += new EventHandler(this.menuSharpen_Click);
        this.menuBlur.Name = StringResolver.LookupString(-533402395);
        this.menuBlur.Size = new Size(164, 22);
        this.menuBlur.Text = StringResolver.LookupString(-533397550);
        this.menuBlur.Click += new EventHandler(this.menuBlur_Click);
        this.menuSplit.Name = StringResolver.LookupString(-533402489);
        this.menuSplit.Size = new Size(164, 22);
        this.menuSplit.Text = StringResolver.LookupString(-533402463);
        this.menuSplit.Click += new EventHandler(this.menuSplit_Click);
        this.menuOverlay.DropDownItems.AddRange(new ToolStripItem[] { this.menuOverlayText, this.menuOverlayImage });
        this.menuOverlay.Name = StringResolver.LookupString(-533401764);
        this.menuOverlay.Size = new Size(154, 22);
        this.menuOverlay.Text = StringResolver.LookupString(-533401730);
        this.menuOverlayText.Name = StringResolver.LookupString(-533401759);
        this.menuOverlayText.Size = new Size(113, 22);
        this.menuOverlayText.Text = StringResolver.LookupString(-533401851);
        this.menuOverlayText.Click += new EventHandler(this.menuOverlayText_Click);
        this.menuOverlayImage.Name = StringResolver.LookupString(-533401846);
        this.menuOverlayImage.Size = new Size(113, 22);
        this.menuOverlayImage.Text = StringResolver.LookupString(-533400097);
        this.menuOverlayImage.Click += new EventHandler(this.menuOverlayImage_Click);
        this.menuManageAccount.Name = StringResolver.LookupString(-533401811);
        this.menuManageAccount.Size = new Size(154, 22);
        this.menuManageAccount.Text = StringResolver.LookupString(-533401653);
        this.menuManageAccount.Click += new EventHandler(this.menuManageAccount_Click);
        this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] { this.menuAbout, this.menuGallery, this.menuHelpLink });
        this.menuHelp.Name = StringResolver.LookupString(-533401607);
        this.menuHelp.Size = new Size(154, 22);
        this.menuHelp.Text = StringResolver.LookupString(-533401699);
        this.menuAbout.Name = StringResolver.LookupString(-533401726);
        this.menuAbout.Size = new Size(152, 22);
        this.menuAbout.Text = StringResolver.LookupString(-533401693);
        this.menuAbout.Click += new EventHandler(this.menuAbout_Click);
        this.menuGallery.Name = StringResolver.LookupString(-533402027);
        this.menuGallery.Size = new Size(152, 22);
        this.menuGallery.Text = StringResolver.LookupString(-533401997);
        this.menuGallery.Click += new EventHandler(this.menuGallery_Click);
        this.menuHelpLink.Name = StringResolver.LookupString(-533402016);
        this.menuHelpLink.Size = new Size(152, 22);
        this.menuHelpLink.Text = StringResolver.LookupString(-533402097);
        this.menuHelpLink.Click += new EventHandler(this.menuHelpLink_Click);
        this.menuLink1.Name = StringResolver.LookupString(-533402051);
        this.menuLink1.Size = new Size(154, 22);
        this.menuLink1.Text = StringResolver.LookupString(-533401891);
        this.menuLink1.Click += new EventHandler(this.menuLink1_Click);
        this.menuHomePage.Name = StringResolver.LookupString(-533401907);
        this.menuHomePage.Size = new Size(154, 22);
        this.menuHomePage.Text = StringResolver.LookupString(-533401887);
        this.menuHomePage.Click += new EventHandler(this.menuHomePage_Click);
        this.menuLink2.Name = StringResolver.LookupString(-533401962);
        this.menuLink2.Size = new Size(154, 22);
        this.menuLink2.Text = StringResolver.LookupString(-533401931);
        this.menuLink2.Click += new EventHandler(this.menuLink2_Click);
        this.menuExit.Name = StringResolver.LookupString(-533401947);
        this.menuExit.Size = new Size(154, 22);
        this.menuExit.Text = StringResolver.LookupString(-533403303);
        this.menuExit.Click += new EventHandler(this.menuExit_Click);
        this.videoPanel.Controls.Add(this.videoPlayer);
        this.videoPanel.Dock = DockStyle.Fill;
        this.videoPanel.Location = new Point(0, 25);
        this.videoPanel.Name = StringResolver.LookupString(-533403315);
        this.videoPanel.Size = new Size(783, 495);
        this.videoPanel.TabIndex = 2;
        this.videoPanel.Paint += new PaintEventHandler(this.videoPanel_Paint);
        this.videoPlayer.AutoSizeControl = true;
        this.videoPlayer.BackColor = SystemColors.ControlDarkDark;
        this.videoPlayer.ForeColor = Color.White;
        this.videoPlayer.Location = new Point(230, 126);
        this.videoPlayer.Name = StringResolver.LookupString(-533403267);
        this.videoPlayer.Size = new Size(322, 242);
        this.videoPlayer.TabIndex = 0;
        this.videoPlayer.VideoSource = null;
        this.videoPlayer.NewFrame += new VideoSourcePlayer.NewFrameHandler(this.videoPlayer_NewFrame);
        this.fpsTimer.Interval = 1000;
        this.fpsTimer.Tick += new EventHandler(this.fpsTimer_Tick);
        this.videoFileDialog.Filter = StringResolver.LookupString(-533403371);
        this.videoFileDialog.Title = StringResolver.LookupString(-533403357);
        this.menuUpload.DropDownItems.AddRange(new ToolStripItem[] { this.menuUploadFile });
        this.menuUpload.Name = StringResolver.LookupString(-533403182);
        this.menuUpload.Size = new Size(154, 22);
        this.menuUpload.Text = StringResolver.LookupString(-533403148);
        this.menuUploadFile.Name = StringResolver.LookupString(-533403161);
        this.menuUploadFile.Size = new Size(152, 22);
        this.menuUploadFile.Text = StringResolver.LookupString(-533403258);
        this.menuUploadFile.Click += new EventHandler(this.menuUploadFile_Click);
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(783, 520);
        this.Controls.Add(this.videoPanel);
        this.Controls.Add(this.mainMenu);
        this.Icon = (Icon)resources.GetObject(StringResolver.LookupString(-533397916));
        this.MainMenuStrip = this.mainMenu;
        this.Name = StringResolver.LookupString(-533403211);
        this.Text = StringResolver.LookupString(-533398015);
        this.FormClosing += new FormClosingEventHandler(this.WebcamForm_FormClosing);
        this.Load += new EventHandler(this.WebcamForm_Load);
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        this.videoPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();		
    }	


}

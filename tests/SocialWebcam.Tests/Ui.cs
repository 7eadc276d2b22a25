using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AForge.Controls;
using AForge.Video;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as a user does: menus, buttons, fields and the dialogs that steps open.
/// </summary>
internal static class Ui
{
    /// <summary>
    /// Runs a step while answering the forms it opens, by type name; an answer that returns false is tried again.
    /// </summary>
    public static List<string> Answering(Action step, params (string form, Func<Form, bool> answer)[] answers)
    {
        // The order of the names is the order the answers completed.
        List<string> answered = new List<string>();
        // Add fails for a form already taken, so a form is never answered twice while its answer
        // is pending.
        HashSet<Form> handled = new HashSet<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        // A Windows Forms timer ticks on the UI thread, also inside the modal loop of a dialog
        // that step opens.
        timer.Interval = 50;
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                foreach (var answer in answers.Where(a => a.form == form.GetType().Name && form.Visible && handled.Add(form)))
                {
                    // From the form's own message loop, so that a dialog the answer opens is answered too.
                    form.BeginInvoke(new Action(() =>
                    {
                        if (answer.answer(form))
                        {
                            answered.Add(answer.form);
                        }
                        else
                        {
                            // Forgotten, so a later tick tries this form again.
                            handled.Remove(form);
                        }
                    }));
                }
            }
        };
        timer.Start();
        try
        {
            step();
        }
        finally
        {
            // Disposed even when step throws, so it never answers forms of a later step.
            timer.Dispose();
        }
        return answered;
    }

    public static Func<Form, bool> Do(Action<Form> action)
    {
        return form =>
        {
            action(form);
            return true;
        };
    }

    public static Func<Form, bool> Press(string button)
    {
        return Do(form => Press(form, button));
    }

    public static void Press(Control parent, string button)
    {
        // First throws when no button has that text, which fails the test at the step that lacked
        // it.
        All<Button>(parent).First(b => b.Text == button).PerformClick();
    }

    public static void Type(Control parent, string name, string text)
    {
        Named<Control>(parent, name).Text = text;
    }

    /// <summary>
    /// The control of that name, with its case (Controls.Find ignores case).
    /// </summary>
    public static T Named<T>(Control parent, string name) where T : Control
    {
        return All<T>(parent).First(control => control.Name == name);
    }

    /// <summary>
    /// Answers Mono's file dialog: the path in the file name box, then Open.
    /// </summary>
    public static Func<Form, bool> ChooseFile(string path)
    {
        return Do(form =>
        {
            // The exact ComboBox type excludes subclasses in the dialog. The editable drop-down is
            // the file name box.
            All<ComboBox>(form).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(form, "Open");
        });
    }

    /// <summary>
    /// Depth first, each control before its children.
    /// </summary>
    public static IEnumerable<T> All<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T)
            {
                yield return (T)child;
            }
            foreach (T inner in All<T>(child))
            {
                yield return inner;
            }
        }
    }

    public static void Click(Form form, string menuItem)
    {
        // Found by Name at any menu depth. A name that is missing gives null here, and so an
        // exception.
        MenuItem(form.MainMenuStrip.Items, menuItem).PerformClick();
    }

    private static ToolStripItem MenuItem(ToolStripItemCollection items, string name)
    {
        foreach (ToolStripItem item in items)
        {
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            ToolStripItem found = item.Name == name ? item : menu != null ? MenuItem(menu.DropDownItems, name) : null;
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static VideoSourcePlayer Player(WebcamForm form)
    {
        return Named<VideoSourcePlayer>(form, "videoPlayer");
    }

    public static void WaitFor(Func<bool> condition)
    {
        // At most 1000 waits of 20 ms, about 20 seconds. Events are pumped in between so the
        // form's handlers run.
        for (int i = 0; i < 1000 && !condition(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // Checked again so that a timeout fails the test.
        Assert.True(condition());
    }

    /// <summary>
    /// Opens the main window as the program does: the device picker's OK, then Cancel to the home-page question.
    /// </summary>
    public static WebcamForm Start(List<string> devices = null)
    {
        WebcamForm form = new WebcamForm();
        List<string> answered = Answering(
            form.Show,
            ("VideoCaptureDeviceForm", Do(picker =>
            {
                if (devices != null)
                {
                    // The picker's first combo box lists the devices.
                    devices.AddRange(All<ComboBox>(picker).First().Items.Cast<string>());
                }
                Press(picker, "OK");
            })),
            ("MessageBoxForm", Press("Cancel")));
        // Exactly these two forms, in this order. A missing or extra prompt fails here.
        Assert.Equal(new[] { "VideoCaptureDeviceForm", "MessageBoxForm" }, answered);
        return form;
    }

    public static Bitmap Pattern(int width, int height)
    {
        Bitmap image = new Bitmap(width, height);
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                // Red rises with x and green with y, for example 31 × 255 / 32 = 247. Blue
                // alternates 40/200 like a checkerboard, so every pixel differs from its
                // neighbours and moving pixels changes the image.
                image.SetPixel(x, y, Color.FromArgb(x * 255 / width, y * 255 / height, (x + y) % 2 == 0 ? 40 : 200));
            }
        }
        return image;
    }

    public static bool Same(Bitmap a, Bitmap b)
    {
        if (a.Size != b.Size)
        {
            return false;
        }
        for (int x = 0; x < a.Width; x++)
        {
            for (int y = 0; y < a.Height; y++)
            {
                // Compared as ARGB because Color equality also weighs how the colour was made.
                if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                {
                    return false;
                }
            }
        }
        return true;
    }

    public static string TempImage(Color color, int width, int height, Color border)
    {
        // A fresh Guid name per call, so images from earlier tests are never reused.
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".png");
        using (Bitmap image = new Bitmap(width, height))
        using (Graphics graphics = Graphics.FromImage(image))
        {
            graphics.Clear(color);
            // A 2-pixel outline from 1,1, so pixel 1,1 always has the border colour.
            graphics.DrawRectangle(new Pen(border, 2), 1, 1, width - 2, height - 2);
            image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }
        return path;
    }
}

/// <summary>
/// A video source that shows the frames a test hands it, and what the player's handlers made of them.
/// </summary>
internal sealed class StillCamera : IVideoSource
{
    private Bitmap shown;

    public StillCamera(VideoSourcePlayer player)
    {
        // Added after the form's own handlers, and multicast handlers run in the order added, so
        // this one sees their result. The clone keeps that result apart from the frame the player
        // goes on with.
        player.NewFrame += (object sender, ref Bitmap image) => this.shown = (Bitmap)image.Clone();
        player.VideoSource = this;
        player.Start();
    }

    public event NewFrameEventHandler NewFrame;

    public int FramesReceived { get; private set; }

    public bool IsRunning { get; private set; }

    public void Start()
    {
        this.IsRunning = true;
    }

    public void SignalToStop()
    {
        this.IsRunning = false;
    }

    public void Stop()
    {
        this.IsRunning = false;
    }

    public Bitmap Show(Bitmap frame)
    {
        this.FramesReceived++;
        // Raised synchronously, so shown holds this frame's result on return.
        this.NewFrame(this, new NewFrameEventArgs(frame));
        return this.shown;
    }
}

/// <summary>
/// The maker's database as the program reaches it: the config file's connection string, through the stand-in.
/// </summary>
internal static class Db
{
    public static List<object[]> Query(string sql)
    {
        List<object[]> rows = new List<object[]>();
        // The connection string is read from the program's own config file, and each query opens
        // its own connection.
        using (SqlConnection connection = new SqlConnection(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["beldanex_db"].ConnectionString))
        {
            connection.Open();
            using (SqlDataReader reader = new SqlCommand(sql, connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
        }
        return rows;
    }

    public static void Execute(params string[] statements)
    {
        foreach (string sql in statements)
        {
            Query(sql);
        }
    }

    /// <summary>
    /// The account of this machine's hardware key, as the stand-in registered it.
    /// </summary>
    public static long Account(string key)
    {
        // Single throws unless exactly one account has the key. A null key is looked up as empty.
        return (long)Query("select id from account where hardware_key = '" + (key ?? "") + "'").Single()[0];
    }
}

/// <summary>
/// Mono's message box keeps its text in a field of its own.
/// </summary>
internal static class MessageBoxText
{
    public static string Of(Form messageBox)
    {
        // GetField returns null if the field is absent, and that fails here.
        return (string)messageBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(messageBox);
    }
}

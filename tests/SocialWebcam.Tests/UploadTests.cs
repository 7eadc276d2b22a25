using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Upload snapshot, Upload file and Manage account through the web services' stand-in.
/// </summary>
public class UploadTests
{
    [Fact]
    public void UploadSnapshotSendsTheLastFrameAsJpegWithTheKeyword()
    {
        WebcamForm form = Ui.Start();
        // More than one frame, so a frame the snapshot can take has arrived.
        Ui.WaitFor(() => Ui.Player(form).VideoSource.FramesReceived > 1);

        Ui.Answering(
            () => Ui.Click(form, "menuUploadSnapshot"),
            ("InputDialog", Ui.Do(dialog =>
            {
                Ui.Type(dialog, "keywordText", "sunset");
                Ui.Press(dialog, "OK");
            })),
            ("MessageBoxForm", Ui.Press("OK")),
            ("MainForm", Ui.Do(gallery => gallery.Close())));
        form.Close();

        // The newest image row is the one this upload made.
        object[] image = Db.Query("select id, account_id, keyword, file from image order by id desc").First();
        Assert.Equal("sunset", image[2]);
        Assert.Equal(Db.Account(form.GetHardwareKey()), image[1]);
        // The topic row ties the keyword to the account, and its URL ends in the image id.
        Assert.Single(Db.Query("select * from topic where topic = 'sunset' and topic_id = " + image[1] + " and url like '%id=" + image[0] + "'"));
        byte[] jpeg = File.ReadAllBytes((string)image[3]);
        // Every JPEG starts with the bytes FF D8.
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
        Assert.Equal(new Size(320, 240), new Bitmap(new MemoryStream(jpeg)).Size);
    }

    [Fact]
    public void UploadFileSendsTheChosenImageAsJpegThenTheGalleryListsIt()
    {
        WebcamForm form = new WebcamForm();
        string png = Ui.TempImage(Color.Orange, 50, 40, Color.Black);
        // Earlier 'beach' rows are deleted so the gallery listing proves this upload.
        Db.Execute("delete from topic where topic = 'beach'");
        string[] titles = null;

        Ui.Answering(
            () => Ui.Click(form, "menuUploadFile"),
            ("DialogForm", Ui.ChooseFile(png)),
            ("InputDialog", Ui.Do(dialog =>
            {
                Ui.Type(dialog, "keywordText", "beach");
                Ui.Press(dialog, "OK");
            })),
            ("MainForm", gallery =>
            {
                DataGridView grid = Ui.All<DataGridView>(gallery).Single();
                titles = grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value).ToArray();
                // Returning false makes the next tick look again, until the grid lists the new
                // title.
                if (!titles.Contains("beach"))
                {
                    return false;
                }
                gallery.Close();
                return true;
            }));

        object[] image = Db.Query("select account_id, file from image where keyword = 'beach' order by id desc").First();
        Assert.Equal(Db.Account(form.GetHardwareKey()), image[0]);
        // The uploaded JPEG keeps the chosen image's 50×40 size.
        Assert.Equal(new Size(50, 40), new Bitmap((string)image[1]).Size);
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes((string)image[1]).Take(2));
    }

    [Fact]
    public void ManageAccountAsksForTheAccountOfThisMachinesKeyEachTimeTheSame()
    {
        WebcamForm form = new WebcamForm();

        // Asked twice, so a second request must not add a second account.
        for (int i = 0; i < 2; i++)
        {
            try
            {
                Ui.Click(form, "menuManageAccount");
            }
            catch (Win32Exception)
            {
                // Mono 6.8 can't open the account page (Process.Start of a URL).
            }
        }

        string key = form.GetHardwareKey() ?? "";
        Assert.Single(Db.Query("select id from account where hardware_key = '" + key + "'"));
        // The service answers with the account id as a string.
        Assert.Equal(Db.Account(key).ToString(), new SocialWebcam.com.beldanex.WebServiceSociality().ManageUser(key));
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The gallery (MainForm): the account's uploads with post counts and fees, from the SQL Server stand-in.
/// </summary>
public class GalleryTests
{
    private readonly long account;

    public GalleryTests()
    {
        // If GetHardwareId gives null, this falls back to an empty key. ManageUser's answer is
        // parsed as the account id that keys the topic and url rows.
        string key = new MainForm().GetHardwareId() ?? "";
        this.account = long.Parse(new SocialWebcam.com.beldanex.WebServiceSociality().ManageUser(key));
        // xUnit runs the constructor before each test, so every test starts with only the rows it
        // inserts itself.
        Db.Execute("delete from topic where topic_id = " + this.account, "delete from url", "delete from rate", "delete from country", "delete from log");
    }

    private void Topic(string title, string post)
    {
        Db.Execute("insert into topic (topic_id, topic, post, url) values (" + this.account + ", '" + title + "', '" + post + "', 'www.beldanex.example/image.aspx?id=1')");
    }

    private static string[][] Rows(Form gallery)
    {
        // Columns 1 to 3 hold the title, the post count and the fee as strings. The grid's new-row
        // placeholder is left out.
        return Ui.All<DataGridView>(gallery).Single().Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
            .Select(row => new[] { (string)row.Cells[1].Value, (string)row.Cells[2].Value, (string)row.Cells[3].Value }).ToArray();
    }

    /// <summary>
    /// Opens the gallery and waits until it lists the given number of rows.
    /// </summary>
    private static string[][] Listing(int rows, params (string form, System.Func<Form, bool> answer)[] answers)
    {
        MainForm gallery = new MainForm();
        string[][] listed = null;
        Ui.Answering(() =>
        {
            gallery.Show();
            // Rows can arrive after Show returns, so this waits for the expected count before
            // reading them.
            Ui.WaitFor(() => Rows(gallery).Length == rows);
            listed = Rows(gallery);
        }, answers);
        Assert.True(gallery.Visible);
        gallery.Close();
        return listed;
    }

    [Fact]
    public void GalleryListsTheUploadsWithFeesAtTheCountryRateAndChecksTheTickedTitles()
    {
        this.Topic("cat", "120");
        this.Topic("dog", "7");
        Db.Execute("insert into rate values ('JP', 0.5)", "insert into url values ('" + this.account + "', 'JP')");
        string[][] listed = null;
        List<string> messages = new List<string>();
        object[] selected = null;

        Ui.Answering(
            () => Ui.Click(new WebcamForm(), "menuGallery"),
            ("MainForm", gallery =>
            {
                // The handler acts only once both rows are listed.
                if (Rows(gallery).Length < 2)
                {
                    return false;
                }
                listed = Rows(gallery);
                // Pressing QA before ticking gives the not-viewed message. Pressing it after
                // ticking everything opens the selection of ticked titles.
                Ui.Press(gallery, "QA");
                Ui.Press(gallery, "全てチェックする");
                Ui.Press(gallery, "QA");
                gallery.Close();
                return true;
            }),
            ("MessageBoxForm", Ui.Do(box =>
            {
                messages.Add(MessageBoxText.Of(box));
                Ui.Press(box, "OK");
            })),
            ("SelectionForm", Ui.Do(selection =>
            {
                selected = Ui.All<ListBox>(selection).Single().Items.Cast<object>().ToArray();
                Ui.Press(selection, "OK");
            })));

        // The fee is post × rate / 1000: 120 × 0.5 / 1000 = .060000 and 7 × 0.5 / 1000 = .003500.
        Assert.Equal(new[] { new[] { "cat", "120", ".060000" }, new[] { "dog", "7", ".003500" } }, listed);
        Assert.Equal(new[] { "データが閲覧されていません" }, messages);
        Assert.Equal(new object[] { "cat", "dog" }, selected);
    }

    [Fact]
    public void TheGalleryAsksForTheAccountOfTheSameHardwareIdThatUploadsSend()
    {
        string id = new MainForm().GetHardwareId();

        Assert.NotNull(id);
        Assert.Equal(new WebcamForm().GetHardwareKey(), id);
    }

    [Fact]
    public void AnEmptyCountryIsAskedOfTheWebServiceAndLoggedAndNoUrlRowGivesTheRate002()
    {
        this.Topic("cat", "120");
        Db.Execute("insert into rate values ('FR', 2)", "insert into country values ('127.', 'FR')", "insert into url values ('" + this.account + "', '')");

        // The empty country is asked of the web service, which answers FR with these rows, and is
        // logged. The fee is 120 × 2 / 1000 = .240000.
        Assert.Equal(".240000", Listing(1)[0][2]);
        object[] log = Db.Query("select computer_id, local from log").Single();
        Assert.Equal(new object[] { this.account.ToString(), "FR" }, log);

        Db.Execute("delete from url");
        // With no url row the rate is 0.02, so the fee is 120 × 0.02 / 1000 = .002400.
        Assert.Equal(".002400", Listing(1)[0][2]);
    }

    [Fact]
    public void APostCountThatIsNotANumberEndsTheListingInDatabaseAccessError()
    {
        this.Topic("cat", "120");
        this.Topic("bad", "many");
        this.Topic("dog", "7");
        List<string> messages = new List<string>();

        // Only cat is listed, because the unparsable "many" ends the listing before dog.
        string[][] listed = Listing(1, ("MessageBoxForm", Ui.Do(box =>
        {
            messages.Add(MessageBoxText.Of(box));
            Ui.Press(box, "OK");
        })));

        Assert.Equal("cat", listed.Single()[0]);
        // The error box can come up after the listing has returned, so this waits for it.
        Ui.WaitFor(() => messages.Count == 1);
        Assert.Equal("DatabaseAccessError", messages.Single());
    }
}

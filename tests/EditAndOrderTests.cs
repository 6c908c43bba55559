/*
 * Exercises the main form's photo editing, settings, language choice, card and folder detection
 * and the order cost by driving it through named tool-strip buttons and dialogs. Edits are checked
 * by reading pixels and sizes straight from the image files behind the list items, since edits
 * land on copies and the originals must stay as they were. The form is kept in the shared field so
 * the base fixture can tear it down after each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using libMain;
using MainProject;
using Manina.Windows.Forms;
using Xunit;
using static FormActions;
using static FormHelpers;

public class EditAndOrderTests : FormTest
{
    static Color Pixel(string file, int x, int y)
    {
        // The bytes are read into memory first so that no Bitmap keeps a handle on the file, which
        // a later step may delete or overwrite.
        using (Bitmap photo = new Bitmap(new MemoryStream(File.ReadAllBytes(file)))) return photo.GetPixel(x, y);
    }

    static Size SizeOf(string file)
    {
        using (Bitmap photo = new Bitmap(new MemoryStream(File.ReadAllBytes(file)))) return photo.Size;
    }

    static bool IsRed(Color c)
    {
        // Ranges rather than exact values, because the photos are JPEG files whose colours shift
        // slightly when saved.
        return c.R > 200 && c.G < 60 && c.B < 60;
    }

    [Fact]
    public void RotateWorksOnCopiesAndLeavesTheOriginals()
    {
        form = Start();
        string[] photos = AddPhotos(form, 2);
        ImageListView list = List(form);

        EditCopy(form, 0, "rotateCWToolStripButton");
        EditCopy(form, 1, "rotateCCWToolStripButton");

        Assert.All(list.Items, item => Assert.True(item.IsCopy));
        // The original is 40x30 with a red mark near the top-left corner at (2,2). Rotating
        // clockwise maps (x, y) to (height-1-y, x), so the mark moves to (30-1-2, 2) = (27, 2).
        // Rotating anticlockwise maps it to (y, width-1-x) = (2, 37).
        Assert.Equal(new Size(30, 40), SizeOf(list.Items[0].FileName));
        Assert.True(IsRed(Pixel(list.Items[0].FileName, 27, 2)));
        Assert.True(IsRed(Pixel(list.Items[1].FileName, 2, 37)));
        Assert.Equal(new Size(40, 30), SizeOf(photos[0]));
        Assert.True(IsRed(Pixel(photos[0], 2, 2)));
    }

    [Fact]
    public void BlackWhiteAndSepiaChangeThePixelsOfTheCopies()
    {
        form = Start();
        string[] photos = AddPhotos(form, 2);
        ImageListView list = List(form);
        // The file dialog offers ".jpeg" files too.
        string jpeg = Path.ChangeExtension(photos[0], ".jpeg");
        File.Copy(photos[0], jpeg);
        // The ".jpeg" copy goes straight into the list as a third item, so the edit at index 2
        // runs on that extension.
        list.Items.AddRange(new[] { jpeg });

        EditCopy(form, 0, "blackWhitetoolStripButton");
        EditCopy(form, 1, "sepiaToolStripButton");
        EditCopy(form, 2, "blackWhitetoolStripButton");

        // Grey means the three channels are within 4 of each other. The same spot in the original
        // is clearly red, with R more than G by over 100, so passing proves the copy was changed.
        foreach (int index in new[] { 0, 2 })
        {
            Color grey = Pixel(list.Items[index].FileName, 35, 25);
            Assert.True(Math.Abs(grey.R - grey.G) <= 4 && Math.Abs(grey.G - grey.B) <= 4, grey.ToString());
        }
        Color sepia = Pixel(list.Items[1].FileName, 35, 25);
        Assert.True(sepia.R > sepia.G && sepia.G > sepia.B, sepia.ToString());
        Color original = Pixel(photos[0], 35, 25);
        Assert.True(original.R - original.G > 100, original.ToString());
    }

    [Fact]
    public void TemporaryCopiesAreDeletedWhenTheFormCloses()
    {
        form = Start();
        string[] photos = AddPhotos(form, 1);
        EditCopy(form, 0, "sepiaToolStripButton");
        string copy = List(form).Items[0].FileName;
        Assert.True(File.Exists(copy));

        form.Close();

        // Only the edited copy is removed when the form closes; the source photo has to survive.
        Assert.False(File.Exists(copy));
        Assert.True(File.Exists(photos[0]));
    }

    [Fact]
    public void LanguageChoiceIsKeptForTheNextStart()
    {
        form = Start();
        Click(form, "langItToolStripButton");
        Assert.Equal("Aggiungi...", Get<ToolStripButton>(form, "addToolStripButton").Text);
        form.Close();

        // The second form is built directly. Its Italian status text shows that the language
        // picked before closing was stored and read back.
        form = new MainForm();
        form.Show();
        Pump();
        Assert.Equal("Pronto", Status(form));
        Click(form, "langEnToolStripButton");
        Assert.Equal("Add...", Get<ToolStripButton>(form, "addToolStripButton").Text);
    }

    [Fact]
    public void UserSettingsAreSavedOnOkAndKeptOnCancel()
    {
        form = Start("UserName=Anna");
        string shown = null;
        // The handler is registered before the click because the click opens the dialog and does
        // not return until the dialog has been answered.
        WhenDialogOpens(dialog =>
        {
            shown = Get<TextBox>(dialog, "txtUserName").Text;
            Get<TextBox>(dialog, "txtUserName").Text = "Bruno";
            Get<TextBox>(dialog, "txtUserEmail").Text = "bruno@example.org";
            PressButton(dialog, "OK");
        });
        Click(form, "settingsToolStripButton");
        WhenDialogOpens(dialog =>
        {
            Get<TextBox>(dialog, "txtUserName").Text = "Carlo";
            PressButton(dialog, "Cancel");
        });
        Click(form, "settingsToolStripButton");

        // Reloading the session makes the asserts read what was stored, not an in-memory value.
        // The captured text proves the dialog showed the start value, and the cancelled third name
        // must not appear.
        Session.Load();
        Assert.Equal("Anna", shown);
        Assert.Equal("Bruno", Session.GetStr("UserName", ""));
        Assert.Equal("bruno@example.org", Session.GetStr("UserEmail", ""));
    }

    [Fact]
    public void PhotosLoadByThemselvesFromAnInsertedCard()
    {
        string image = Helpers.MakeCardImage();
        string card = Helpers.NewFolder();
        Helpers.Mount(image, card);
        MakePhotos(Path.Combine(card, "DCIM", "100TESTS"), 4);
        // The card is unmounted before the form starts, so the photos can only arrive if the form
        // notices the card being inserted while it runs. The pause gives it time to react.
        Helpers.Run("umount", card);
        try
        {
            form = Start();
            Helpers.Mount(image, card);
            Pump(2500);

            Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0002.JPG", "IMG_0003.JPG", "IMG_0004.JPG" },
                List(form).Items.Select(item => item.Text).OrderBy(name => name));
        }
        finally
        {
            Helpers.Run("umount", card, false);
            File.Delete(image);
        }
    }

    [Fact]
    public void SearchPhotoSkipsFoldersWithFewerThanFourPhotos()
    {
        // The method is private, so it is reached by reflection and its bool result unboxed.
        MethodInfo searchPhoto = typeof(MainForm).GetMethod("SearchPhoto", BindingFlags.Instance | BindingFlags.NonPublic);
        string camera = Helpers.NewFolder();
        MakePhotos(Path.Combine(camera, "DCIM"), 2);
        string[] wanted = MakePhotos(Path.Combine(camera, "DCIM", "100ABCDE"), 5);
        MakePhotos(Path.Combine(camera, "DCIM", "101ABCDE"), 3);
        // Of these folders only 100ABCDE may load. Three photos is too few, the two loose in DCIM
        // are ignored, and MISC_FOLDER is skipped even though it holds six, so a count alone does
        // not decide.
        MakePhotos(Path.Combine(camera, "DCIM", "MISC_FOLDER"), 6);
        string stick = Helpers.NewFolder();
        MakePhotos(stick, 3);
        string[] holiday = MakePhotos(Path.Combine(stick, "Holiday"), 4);
        form = Start();

        Assert.True((bool)searchPhoto.Invoke(form, new object[] { camera }));
        Assert.Equal(wanted, List(form).Items.Select(item => item.FileName).OrderBy(name => name));
        // The list is cleared so the next assert sees only what the second search added.
        List(form).Items.Clear();
        Assert.True((bool)searchPhoto.Invoke(form, new object[] { stick }));
        Assert.Equal(holiday, List(form).Items.Select(item => item.FileName).OrderBy(name => name));
        // An empty folder yields false.
        Assert.False((bool)searchPhoto.Invoke(form, new object[] { Helpers.NewFolder() }));
    }

    [Fact]
    public void CostUsesTheTierOfAllCopiesOfAFormatAndTheLastTierPastTheLastLimit()
    {
        form = Start();
        AddPhotos(form, 3);
        ImageListView list = List(form);
        // The first two items share a format, so their 5 + 7 = 12 copies are priced together at
        // one tier. Raising one item to 150 copies goes past the last limit, which must reuse the
        // last tier.
        list.Items[0].PrintCopies = 5;
        list.Items[1].PrintCopies = 7;
        list.Items[2].PrintFormat = "13x18";

        Assert.Equal(3.60f, form.CalculateCost(), 3);
        list.Items[0].PrintCopies = 150;
        Assert.Equal(32.00f, form.CalculateCost(), 3);
        list.Items[2].PrintFormat = "";
        Assert.Equal(31.40f, form.CalculateCost(), 3);
    }
}

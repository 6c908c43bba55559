/*
 * Starts MainForm with a chosen session, drives it through toolbar clicks, simulated mouse and key
 * events and scripted dialogs, then checks the list's items, formats, copies, selection and status
 * text. Each test stores its form in the field, so FormTest.Dispose closes it afterwards. A modal
 * dialog blocks the action that opens it, so the answer is set up with WhenDialogOpens before that
 * action runs.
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

public class MainFormTests : FormTest
{
    string[] Formats(ImageListView list)
    {
        return list.Items.Select(item => item.PrintFormat).ToArray();
    }

    [Fact]
    public void StartBuildsTheMenusFromTheSettings()
    {
        // With no changes, the menus and the 120-pixel thumbnails below come from the shipped
        // session.ini.
        form = Start();

        Assert.Equal(new[] { "01: 10x15", "02: 13x18", "03: 20x30" },
            Get<ToolStripDropDownButton>(form, "formatToolStripDropDownButton").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        Assert.Equal(new[] { "01", "02", "03", "04", "05", "06", "07", "08" },
            Get<ToolStripMenuItem>(form, "copiesToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        Assert.Equal(new Size(120, 120), List(form).ThumbnailSize);
        Assert.Equal("Ready", Status(form));
    }

    [Fact]
    public void KioskStartOpensItsSettingsOnlyBehindThePassword()
    {
        string orders = Helpers.NewFolder();
        bool lockedBefore = false, lockedAfterWrongPassword = false;
        // The settings dialog opens only after the info dialog closes, so its handler is set up
        // before OK is pressed on the info dialog.
        WhenDialogOpens(info =>
        {
            WhenDialogOpens(settings =>
            {
                lockedBefore = !Get<TextBox>(settings, "txtUploadLocalFolder").Enabled;
                Get<TextBox>(settings, "txtPassword").Text = "0000";
                // Queues an OK press for the next dialog, which the wrong password is expected to
                // bring up.
                Answer("OK");
                PressButton(settings, "Unlock");
                lockedAfterWrongPassword = !Get<Button>(settings, "btnOk").Enabled;
                Get<TextBox>(settings, "txtPassword").Text = "1234";
                PressButton(settings, "Unlock");
                Get<TextBox>(settings, "txtUploadLocalFolder").Text = orders;
                PressButton(settings, "OK");
            });
            PressButton(info, "OK");
        });

        // Both dialogs open and are answered during Start, so the flags are already set when it
        // returns.
        form = Start("Totem=1");

        Assert.True(lockedBefore);
        Assert.True(lockedAfterWrongPassword);
        // Reloading shows what the settings dialog wrote to session.ini.
        Session.Load();
        Assert.Equal(orders, Session.GetStr("UploadLocalFolder", ""));
        Assert.Equal(new Size(150, 150), List(form).ThumbnailSize);
        Assert.False(Get<ToolStripButton>(form, "clearCacheToolStripButton").Visible);
    }

    [Fact]
    public void AddPhotosWithTheFileDialogKeepsTheLastFolder()
    {
        string folder = Helpers.NewFolder();
        MakePhotos(folder, 3);
        form = Start();
        WhenDialogOpens(dialog =>
        {
            // The dialog lists the folder from a thread of its own: let it finish first.
            Pump(1000);
            // The second combo box is taken as the file-name box: typing the folder there and
            // pressing Open goes into that folder, then the quoted names pick two of its three
            // photos.
            ComboBox name = Controls(dialog).OfType<ComboBox>().ElementAt(1);
            name.Text = folder;
            PressButton(dialog, "Open");
            Pump(1000);
            name.Text = "\"IMG_0001.JPG\" \"IMG_0003.JPG\"";
            PressButton(dialog, "Open");
        });

        Click(form, "addToolStripButton");

        ImageListView list = List(form);
        Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0003.JPG" }, list.Items.Select(item => item.Text));
        Assert.All(list.Items, item => Assert.Equal(1, item.PrintCopies));
        Assert.Equal(new[] { "10x15", "10x15" }, Formats(list));
        // The last folder is kept in the user's settings, read here as the next start reads them.
        PropertyInfo defaultSettings = typeof(MainForm).Assembly.GetType("MainProject.Properties.Settings").GetProperty("Default");
        System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)defaultSettings.GetValue(null);
        settings.Reload();
        Assert.Equal(folder, settings["LastFolder"]);
    }

    [Fact]
    public void RemoveSelectedOrByTheContextMenuAndClear()
    {
        form = Start();
        string[] photos = AddPhotos(form, 4);
        ImageListView list = List(form);

        // With 120-pixel thumbnails, index 1 is clicked at x = 1 * (120 + 12) + 5 = 137, y = 5.
        ClickPhoto(form, 1);
        Click(form, "removeToolStripButton");
        Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0003.JPG", "IMG_0004.JPG" }, list.Items.Select(item => item.Text));
        // Removing takes the photo off the list but leaves its file on disk.
        Assert.True(File.Exists(photos[1]));

        ClickPhoto(form, 2, MouseButtons.Right);
        Assert.True(Get<ContextMenuStrip>(form, "contextMenuStrip").Visible);
        Get<ToolStripMenuItem>(form, "deleteToolStripMenuItem").PerformClick();
        // The right-clicked index 2 was IMG_0004.JPG, since IMG_0002.JPG was already removed.
        Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0003.JPG" }, list.Items.Select(item => item.Text));

        Click(form, "removeAllToolStripButton");
        Assert.Equal(0, list.Items.Count);
    }

    [Fact]
    public void RemoveBeforeTheFirstAndAfterTheLastSelected()
    {
        form = Start();
        AddPhotos(form, 6);
        ImageListView list = List(form);

        ClickPhoto(form, 2);
        ClickPhoto(form, 4, ctrl: true);
        Click(form, "removeBeforeToolStripButton");
        // The first selected photo was at index 2, so the two before it go, and IMG_0003.JPG moves
        // to index 0.
        Assert.Equal(new[] { "IMG_0003.JPG", "IMG_0004.JPG", "IMG_0005.JPG", "IMG_0006.JPG" }, list.Items.Select(item => item.Text));
        Assert.Equal(0, list.SelectedItems[0].Index);

        Click(form, "removeAfterToolStripButton");
        // The last selected photo is IMG_0005.JPG, now at index 2, so only IMG_0006.JPG after it
        // goes.
        Assert.Equal(new[] { "IMG_0003.JPG", "IMG_0004.JPG", "IMG_0005.JPG" }, list.Items.Select(item => item.Text));
    }

    [Fact]
    public void SelectionByMenuAndClicksShowsTheCounts()
    {
        form = Start();
        AddPhotos(form, 4);
        ImageListView list = List(form);

        Click(form, "selectAllToolStripMenu");
        Assert.Equal("4 photos (4 selected)", Status(form));
        ClickPhoto(form, 1);
        Assert.Equal("4 photos (1 selected)", Status(form));
        Click(form, "invertSelectionToolStripMenu");
        // Inverting {1} out of four photos gives {0, 2, 3}.
        Assert.Equal(new[] { 0, 2, 3 }, list.SelectedItems.Select(item => item.Index));
        ClickPhoto(form, 2, ctrl: true);
        // A Ctrl-click on a selected photo takes it out of the selection.
        Assert.Equal(new[] { 0, 3 }, list.SelectedItems.Select(item => item.Index));
        Click(form, "selectNoneToolStripMenu");
        Assert.Equal("4 photos", Status(form));

        ClickPhoto(form, 0);
        ClickPhoto(form, 1, ctrl: true);
        Click(form, "addCopyToolStripButton");
        ClickPhoto(form, 3, ctrl: true);
        // After clicking Add Copy, this Ctrl-click is expected to leave only photo 3 selected.
        Assert.Equal(new[] { 3 }, list.SelectedItems.Select(item => item.Index));
        // Index -1 clicks near the list's bottom-right corner, where no photo lies.
        ClickPhoto(form, -1);
        Assert.Equal(0, list.SelectedItems.Count);
    }

    [Fact]
    public void ThumbnailSizeMenuRedrawsAtThatSize()
    {
        form = Start();
        AddPhotos(form, 1);
        Click(form, "x48ToolStripMenuItem");
        Pump(300);

        Assert.Equal(new Size(48, 48), List(form).ThumbnailSize);
        // The status names the photo after its thumbnail is made again at the new size.
        Assert.Equal("Cached image: IMG_0001.JPG", Status(form));
    }

    [Fact]
    public void PrintFormatFromToolbarContextMenuAndSpaceKey()
    {
        form = Start();
        AddPhotos(form, 3);
        ImageListView list = List(form);
        ToolStripItemCollection toolbar = Get<ToolStripDropDownButton>(form, "formatToolStripDropDownButton").DropDownItems;

        // With nothing selected, the chosen format goes to every photo.
        toolbar[1].PerformClick();
        Assert.Equal(new[] { "13x18", "13x18", "13x18" }, Formats(list));

        ClickPhoto(form, 0);
        toolbar[2].PerformClick();
        Assert.Equal(new[] { "20x30", "13x18", "13x18" }, Formats(list));

        ClickPhoto(form, 1, MouseButtons.Right);
        Get<ToolStripMenuItem>(form, "formatToolStripMenuItem").DropDownItems[0].PerformClick();
        // Only the right-clicked photo at index 1 changes; photo 0 keeps 20x30.
        Assert.Equal(new[] { "20x30", "10x15", "13x18" }, Formats(list));

        Click(form, "selectAllToolStripMenu");
        PressKey(form, ' ');
        // Space moves each selected photo to the next format and wraps from the last to the first:
        // 20x30 to 10x15, 10x15 to 13x18, 13x18 to 20x30.
        Assert.Equal(new[] { "10x15", "13x18", "20x30" }, Formats(list));
    }

    [Fact]
    public void CopiesFromButtonsKeysAndTheContextMenu()
    {
        form = Start();
        AddPhotos(form, 2);
        ImageListView list = List(form);

        Click(form, "addCopyToolStripButton");
        // With nothing selected, each photo goes from 1 copy to 2.
        Assert.Equal(new[] { 2, 2 }, list.Items.Select(item => item.PrintCopies));
        ClickPhoto(form, 1);
        PressKey(form, '+');
        PressKey(form, '+');
        PressKey(form, '-');
        Click(form, "delCopyToolStripButton");
        // Photo 1 goes 2 + 1 + 1 - 1 = 3 through the keys, then Del Copy takes it back to 2.
        Assert.Equal(new[] { 2, 2 }, list.Items.Select(item => item.PrintCopies));
        Click(form, "addCopyToolStripButton");
        Assert.Equal(new[] { 2, 3 }, list.Items.Select(item => item.PrintCopies));

        ClickPhoto(form, 0, MouseButtons.Right);
        Get<ToolStripMenuItem>(form, "copiesToolStripMenuItem").DropDownItems[5].PerformClick();
        // Item 5 of the copies menu is "06", set on the right-clicked photo 0.
        Assert.Equal(new[] { 6, 3 }, list.Items.Select(item => item.PrintCopies));
    }
}

/*
 * Main window of a photo ordering tool. The user fills the thumbnail list with JPEG files, either
 * by hand or by automatic loading from a newly inserted drive, then sets a print format and copy
 * count for each photo, and can rotate or tint photos after first moving them onto temporary
 * copies. Sending prices the order with CalculateCost and copies each photo once per copy into a
 * time-stamped folder tree grouped by format. In totem mode it then prints a ticket and clears the
 * list; otherwise it zips the tree and uploads it over HTTP. Settings come from Session and UI
 * text from cLanguage, both loaded in MainFormLoad before ApplyUIText sets the texts, while each
 * list item carries its own FileName, IsCopy, PrintFormat and PrintCopies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Manina.Windows.Forms;
using System.Runtime;
using ICSharpCode.SharpZipLib.Zip;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing.Imaging;
using System.Globalization;
using libMain;

namespace MainProject
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Tick count, compared with DateTime.Now.Ticks, before which TmrGeneralTick does not
        /// search a new drive; the starting 0 lets the first search run at once.
        /// </summary>
        long nextSearchPhoto = 0;
        /// <summary>
        /// Ticks per millisecond, since one DateTime tick is 100 ns.
        /// </summary>
        const Int64 TICKS_TO_MS = 10000;
        /// <summary>
        /// Ticks per second, used to push nextSearchPhoto 15 s ahead: 15 * 10,000,000 = 150,000,000
        /// ticks.
        /// </summary>
        const Int64 TICKS_TO_SEC = 10000000;
        /// <summary>
        /// Set by WebClientUploadCompleted; SendToolStripButtonClick pumps messages until it turns
        /// true, so it must be reset to false before each upload starts.
        /// </summary>
        Boolean ProgCompleted = false;
        /// <summary>
        /// Reply text of the last upload, or an error line when the reply could not be read; a
        /// value starting with "OK" counts as success.
        /// </summary>
        String lastUploadResult = String.Empty;

        public MainForm()
        {
            InitializeComponent();
            // The idle handler refreshes button states each time the message queue empties, so
            // click handlers do not have to update them themselves.
            Application.Idle += new EventHandler(Application_Idle);
        }

        #region Toolstrip and cimageListView events
        /// <summary>
        /// Enabled and Checked states are derived from the list's current counts and view; with 5
        /// items and none selected, Remove and Delete are off while Clear and the cache button are
        /// on.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            removeToolStripButton.Enabled = lvImages.SelectedItems.Count > 0;
            removeAllToolStripButton.Enabled = lvImages.Items.Count > 0;
            thumbnailsToolStripButton.Checked = lvImages.View == Manina.Windows.Forms.View.Thumbnails;
            galleryToolStripButton.Checked = lvImages.View == Manina.Windows.Forms.View.Gallery;
            clearCacheToolStripButton.Enabled = lvImages.Items.Count > 0;
            deleteToolStripMenuItem.Enabled = lvImages.SelectedItems.Count > 0;
        }

        private void addToolStripButton_Click(object sender, EventArgs e)
        {

            // The folder of the last accepted pick is stored in settings and reused as the
            // starting folder only while it still exists.
            String lastDir = Properties.Settings.Default.LastFolder;
            if (Directory.Exists(lastDir)) openFileDialog.InitialDirectory = lastDir;
            // The filter is set again on every click, replacing the one the designer loads from
            // resources.
            openFileDialog.Filter = "JPEG|*.jpg;*.jpeg;*.JPG;*.JPEG";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {

                lastDir = Path.GetDirectoryName(openFileDialog.FileName);
                Properties.Settings.Default.LastFolder = lastDir;
                Properties.Settings.Default.Save();
                // Every picked file is added; FileName gives only the first one, whose folder is
                // the one remembered.
                lvImages.Items.AddRange(openFileDialog.FileNames);
            }
        }

        /// <summary>
        /// Files that are temporary copies (IsCopy) are deleted from disk before their items leave
        /// the list, since nothing else refers to them once removed; layout is suspended so the
        /// list is laid out once at the end.
        /// </summary>
        private void removeToolStripButton_Click(object sender, EventArgs e)
        {
            lvImages.SuspendLayout();
            foreach (ImageListViewItem item in lvImages.SelectedItems)
            {
                if (item.IsCopy) File.Delete(item.FileName);
                lvImages.Items.Remove(item);
            }
            lvImages.ResumeLayout(true);
        }

        /// <summary>
        /// The context menu's Delete item shares the toolbar handler, so it also deletes temporary
        /// copies.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            removeToolStripButton_Click(sender, e);
        }

        private void removeAllToolStripButton_Click(object sender, EventArgs e)
        {
            // Temporary copies are deleted, as when the form closes, since the cleared list no
            // longer holds them.
            foreach (ImageListViewItem item in lvImages.Items)
                if (item.IsCopy) File.Delete(item.FileName);
            lvImages.Items.Clear();
        }

        private void detailsToolStripButton_Click(object sender, EventArgs e)
        {
            lvImages.View = Manina.Windows.Forms.View.Details;
        }

        private void thumbnailsToolStripButton_Click(object sender, EventArgs e)
        {
            lvImages.View = Manina.Windows.Forms.View.Thumbnails;
        }

        private void galleryToolStripButton_Click(object sender, EventArgs e)
        {
            lvImages.View = Manina.Windows.Forms.View.Gallery;
        }

        private void paneToolStripButton_Click(object sender, EventArgs e)
        {
            lvImages.View = Manina.Windows.Forms.View.Pane;
        }

        /// <summary>
        /// Shows the cached item's name and starts timerStatus, whose 2000 ms tick puts the count
        /// text back through UpdateStatus.
        /// </summary>
        private void imageListView1_ThumbnailCached(object sender, ThumbnailCachedEventArgs e)
        {
            UpdateStatus(String.Format("Cached image: {0}", e.Item.Text));
            timerStatus.Enabled = true;
        }

        private void imageListView1_SelectionChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// One-shot timer: it disables itself after restoring the text, and the next cached
        /// thumbnail starts it again.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            UpdateStatus();
            timerStatus.Enabled = false;
        }

        private void UpdateStatus(string text)
        {
            toolStripStatusLabel.Text = text;
        }

        /// <summary>
        /// Three cases: an empty list shows the ready text, items with no selection show the count,
        /// and otherwise the count is followed by the selection count in brackets, with the words
        /// taken from cLanguage; 12 items with 3 selected give the pattern "12 &lt;images&gt; (3
        /// &lt;selected&gt;)".
        /// </summary>
        private void UpdateStatus()
        {
            if (lvImages.Items.Count == 0)
                UpdateStatus(cLanguage.GetString("@(ready)"));
            else if (lvImages.SelectedItems.Count == 0)
                UpdateStatus(String.Format("{0} " + cLanguage.GetString("@(images)"), lvImages.Items.Count));
            else
                UpdateStatus(String.Format("{0} " + cLanguage.GetString("@(images)")+" ({1} "
                    +cLanguage.GetString("@(selected)")+")", lvImages.Items.Count, lvImages.SelectedItems.Count));
        }

        private void columnsToolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog is handed the list control through its imageListView field before it is
            // shown modally.
            ChooseColumns formColumns = new ChooseColumns();
            formColumns.imageListView = lvImages;
            formColumns.ShowDialog();
        }

        private void x48ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each size item sets a square thumbnail size, choosing from 48, 96, 120, 150 and 200
            // px; MainFormLoad sets the starting size from Session.
            lvImages.ThumbnailSize = new Size(48, 48);
        }

        private void x96ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvImages.ThumbnailSize = new Size(96, 96);
        }

        private void x120ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvImages.ThumbnailSize = new Size(120, 120);
        }

        private void x150ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvImages.ThumbnailSize = new Size(150, 150);
        }

        private void x200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvImages.ThumbnailSize = new Size(200, 200);
        }

        private void clearCacheToolStripButton_Click(object sender, EventArgs e)
        {
            lvImages.ClearThumbnailCache();
        }

        private void rotateCCWToolStripButton_Click(object sender, EventArgs e)
        {
            // CheckOriginalPhoto runs first so that, if the user accepts, the selected originals
            // are swapped for temporary copies and the rotation is written to those.
            CheckOriginalPhoto();
            foreach (ImageListViewItem item in lvImages.SelectedItems)
            {
                item.BeginEdit();
                // Read from a copy of the file's bytes, so the file is not held open while it is
                // saved over.
                using (Image im = Image.FromStream(new MemoryStream(File.ReadAllBytes(item.FileName))))
                {
                    // Rotate270FlipNone turns the image a quarter turn counterclockwise, and the
                    // result is saved back over the item's file while the item is between
                    // BeginEdit and EndEdit.
                    im.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    im.Save(item.FileName);
                }
                item.Update();
                item.EndEdit();
            }
        }

        private void rotateCWToolStripButton_Click(object sender, EventArgs e)
        {
            // Same copy check and edit cycle as the counterclockwise handler, but using
            // Rotate90FlipNone, a quarter turn clockwise.
            CheckOriginalPhoto();
            foreach (ImageListViewItem item in lvImages.SelectedItems)
            {
                item.BeginEdit();
                using (Image im = Image.FromStream(new MemoryStream(File.ReadAllBytes(item.FileName))))
                {
                    im.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    im.Save(item.FileName);
                }
                item.Update();
                item.EndEdit();
            }
        }

        #endregion

        private void MainFormLoad(object sender, EventArgs e)
        {
            // Order matters here: Session is loaded before any setting is read, the totem flags
            // are set before they choose sizes and toolbar layout, and the language is loaded
            // before ApplyUIText runs.
            Session.Load();

            // Totem and TotemPrinter are stored as integers, and only the value 1 turns each flag
            // on.
            Manina.Windows.Forms.Utility.isTotem = Session.GetInt("Totem", 0) == 1;
            Manina.Windows.Forms.Utility.totemPrinter = Session.GetInt("TotemPrinter", 0) == 1;

            Int32 newSize = 0;

            // Totem mode uses its own default size of 150 instead of 120 and hides the view and
            // cache buttons.
            if (!Manina.Windows.Forms.Utility.isTotem)
            {
                newSize = Session.GetInt("ThumbnailSize", 120);
            }
            else
            {
                newSize = Session.GetInt("TotemThumbnailSize", 150);
                toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                toolStrip.ImageScalingSize = new Size(48, 48);
                toolStripSeparator1.Visible = false;
                thumbnailsToolStripButton.Visible = false;
                galleryToolStripButton.Visible = false;
                clearCacheToolStripButton.Visible = false;
            }

            lvImages.ThumbnailSize = new Size(newSize, newSize);

            lvImages.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.RaffaelloRenderer());

            // cForm.messageOwner is set before any cForm dialog below is shown.
            cForm.messageOwner = this;
            cLanguage.Load(Session.GetStr("DefaultLanguage", "en.lang"));
            ApplyUIText();

            // In totem mode with no upload folder configured, the stored totem password is shown
            // and the totem settings dialog opens before the form is used.
            if (Manina.Windows.Forms.Utility.isTotem && Session.GetStr("UploadLocalFolder", String.Empty) == String.Empty)
            {
                cForm.ShowInfo("", cLanguage.Get("current_password_is") + " " + Session.GetStr("TotemPassword", "1234"));
                Form f = new TotemSettings();
                f.ShowDialog();
            }

            // Print formats are kept in slots 01 to 98 as PrintFormatNNInfo entries. Each
            // non-empty slot adds an item to both the context menu and the toolbar drop-down, with
            // text in the form "NN: info", such as "03: 10x15". The two-digit prefix is what the
            // format handlers parse back, so it must stay first.
            for (int i = 1; i < 99; i++)
            {
                String n = Session.GetStr("PrintFormat" + i.ToString("00") + "Info", String.Empty);

                if (n != String.Empty)
                {
                    formatToolStripMenuItem.DropDownItems.Add(i.ToString("00") + ": " + n, null, ChangeItemPrintFormat);

                    ToolStripItem item = formatToolStripDropDownButton.DropDownItems.Add(i.ToString("00") + ": " + n, null, ChangeItemPrintFormatToolbar);

                    item.Padding = new Padding(0, 10, 0, 1);
                }
            }
            // The six designer items are replaced by eight, "01" to "08", each wired to
            // ChangeItemCopies, which reads the number back from the item text.
            copiesToolStripMenuItem.DropDownItems.Clear();
            for (int i = 1; i < 9; i++) copiesToolStripMenuItem.DropDownItems.Add(i.ToString("00"), null, ChangeItemCopies);

            // The drive list is built before tmrGeneral is enabled, so the first tick's
            // cIO.CheckDriveInsertion call comes after it.
            cIO.CreateInitialDriveList();

            tmrGeneral.Enabled = true;
        }

        /// <summary>
        /// Sets every visible text from the loaded language; it is called at load and after each
        /// language switch.
        /// </summary>
        private void ApplyUIText()
        {

            addToolStripButton.Text = cLanguage.Get("add_files");
            removeToolStripButton.Text = cLanguage.Get("del_file");
            removeBeforeToolStripButton.Text = cLanguage.Get("del_file_before");
            removeAfterToolStripButton.Text = cLanguage.Get("del_file_after");
            removeAllToolStripButton.Text = cLanguage.Get("clear_list");
            thumbnailSizeToolStripDropDownButton.Text = cLanguage.Get("size");
            sendToolStripButton.Text = cLanguage.Get("send");
            settingsToolStripButton.Text = cLanguage.Get("settings");

            thumbnailsToolStripButton.ToolTipText = cLanguage.Get("view_thumbnails");
            galleryToolStripButton.ToolTipText = cLanguage.Get("view_gallery");
            toolStripStatusLabel.Text = cLanguage.Get("ready");
            formatToolStripDropDownButton.Text = cLanguage.Get("print_format");
            rotateCWToolStripButton.Text = cLanguage.Get("rotate_clockwise");
            rotateCCWToolStripButton.Text = cLanguage.Get("rotate_counterclockwise");
            blackWhitetoolStripButton.Text = cLanguage.Get("black_white");
            sepiaToolStripButton.Text = cLanguage.Get("sepia");

            selectionToolStripDropDown.Text = cLanguage.Get("selection");
            selectNoneToolStripMenu.Text = cLanguage.Get("select_none");
            selectAllToolStripMenu.Text = cLanguage.Get("select_all");
            invertSelectionToolStripMenu.Text = cLanguage.Get("invert_selection");

            addCopyToolStripButton.ToolTipText = cLanguage.Get("add_copy");
            delCopyToolStripButton.ToolTipText = cLanguage.Get("del_copy");

            // The context menu entries are reached by position, so Items[0] and Items[1] must stay
            // the format and copies items, in the order the designer adds them.
            contextMenuStrip.Items[0].Text = cLanguage.Get("print_format");
            contextMenuStrip.Items[1].Text = cLanguage.Get("number_copies");
        }

        #region Format toolbar e right click
        /// <summary>
        /// Context-menu version: applies the chosen slot's format to the selected photos only.
        /// </summary>
        private void ChangeItemPrintFormat(object sender, EventArgs e)
        {
            Manina.Windows.Forms.Utility.requestSelectNone = true;
            // The slot comes from the first two characters of the item text, so "07: 13x18" gives
            // 7; the format string is then read again from Session rather than taken from the
            // text.
            int i = int.Parse(((ToolStripItem)sender).Text.Substring(0, 2));

            foreach (ImageListViewItem item in lvImages.SelectedItems)
                item.PrintFormat = Session.GetStr("PrintFormat" + i.ToString("00") + "Info", String.Empty);
        }

        /// <summary>
        /// Toolbar version: the same slot lookup, but with no selection the format goes to every
        /// item in the list.
        /// </summary>
        private void ChangeItemPrintFormatToolbar(object sender, EventArgs e)
        {
            Manina.Windows.Forms.Utility.requestSelectNone = true;
            int i = int.Parse(((ToolStripItem)sender).Text.Substring(0, 2));

            if (lvImages.SelectedItems.Count > 0)
                foreach (ImageListViewItem item in lvImages.SelectedItems)
                    item.PrintFormat = Session.GetStr("PrintFormat" + i.ToString("00") + "Info", String.Empty);
            else
                foreach (ImageListViewItem item in lvImages.Items)
                    item.PrintFormat = Session.GetStr("PrintFormat" + i.ToString("00") + "Info", String.Empty);
        }

        private void ChangeItemCopies(object sender, EventArgs e)
        {
            // The texts "01" to "08" parse straight to the copy count, so "04" sets PrintCopies to
            // 4 on each selected item.
            int i = int.Parse(((ToolStripItem)sender).Text.Substring(0, 2));

            foreach (ImageListViewItem item in lvImages.SelectedItems)
                item.PrintCopies = i;
        }

        private void ImageListView1MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu opens only on a right press with at least one item selected;
            // e.Location is converted from list coordinates to screen coordinates for Show.
            if (lvImages.SelectedItems.Count > 0 && e.Button == MouseButtons.Right)
            {
                contextMenuStrip.Show(lvImages.PointToScreen(e.Location));
            }
        }
        #endregion

        #region Send
        /// <summary>
        /// Order of work: price and confirm, prepare the local folder, get the customer name, build
        /// the folder tree and copies, then either finish locally (totem) or zip and upload.
        /// </summary>
        private void SendToolStripButtonClick(object sender, EventArgs e)
        {
            Single cost = CalculateCost();
            // A "no" at the confirmation returns before anything on disk is touched.
            if (!cForm.ShowQuestion(cLanguage.GetString("@(confirm)"), cLanguage.GetString("@(confirm_send_photo)") + "\r\n" + cLanguage.GetString("@(total_cost)") + ": " + cost.ToString("#0.00") + " " + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol)) return;

            String source = Session.GetStr("UploadLocalFolder", String.Empty);
            // An empty UploadLocalFolder falls back to a "send" folder next to the executable.
            if (source == String.Empty) source = Path.Combine(Application.StartupPath, "send");

            if (!Directory.Exists(source))
            {
                // A folder that cannot be created ends the send with an error message.
                try { Directory.CreateDirectory(source); }
                catch { cForm.ShowError(cLanguage.GetString("@(folder)"), cLanguage.GetString("@(folder_not_exist)") + "\r\n" + source); return; }
            }
            else
            {
                // FileInfo on the folder path is used only to reach its drive root, and DriveInfo
                // then gives the drive type.
                FileInfo fi = new FileInfo(source);
                DriveInfo di = new DriveInfo(fi.Directory.Root.FullName);

                // Outside totem mode, a folder on a fixed or removable drive is emptied by
                // deleting and recreating it, so the zip made later from the whole folder holds
                // only this order.
                if (!Manina.Windows.Forms.Utility.isTotem && (di.DriveType == DriveType.Fixed || di.DriveType == DriveType.Removable))
                {
                    Directory.Delete(source, true);
                    Directory.CreateDirectory(source);
                }
            }

            String username = String.Empty;
            // In totem mode the name is typed into the Keyboard dialog; when EscPressed is false,
            // the trimmed txtResult text becomes the name, and otherwise the name stays empty.
            if (Manina.Windows.Forms.Utility.isTotem)
            {
                Keyboard kf = new Keyboard();
                kf.ShowDialog();
                if (!kf.EscPressed) username = kf.txtResult.Text.Trim();
                kf.Close();
                kf.Dispose();
            }
            else
            {
                username = Session.GetStr("UserName", "anonymous");
            }

            toolStripStatusLabel.Text = cLanguage.GetString("@(create_structure)");
            // The order folder is source/yyyyMMdd_HHmmss/name, with the name passed through
            // MakeValidFileName, so a name "a/b" becomes the folder "a_b".
            String sourceSand = Path.Combine(source, DateTime.Now.Year.ToString("0000") +
                DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + "_" +
                DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") +
                Path.DirectorySeparatorChar + MakeValidFileName(username));
            String s;

            // CreateDirectory creates both the time-stamped level and the name level in one call.
            Directory.CreateDirectory(sourceSand);

            // userinfo.txt, with the name and the phone and email from settings, is written only
            // outside totem mode.
            if (!Manina.Windows.Forms.Utility.isTotem)
            {
                String info =
                    "Customer : " + username + "\r\n" +
                    "Phone : " + Session.GetStr("UserPhone", String.Empty) + "\r\n" +
                    "Email : " + Session.GetStr("UserEmail", String.Empty) + "\r\n" +
                    "";
                File.WriteAllText(Path.Combine(sourceSand, "userinfo.txt"), info);
            }

            // Each photo goes into a subfolder named after its PrintFormat, once per copy, with
            // the copy index appended: photo.jpg with 3 copies gives photo_0.jpg, photo_1.jpg and
            // photo_2.jpg, and an existing target is overwritten.
            foreach (ImageListViewItem item in lvImages.Items)
            {
                s = Path.Combine(sourceSand, item.PrintFormat);
                if (!Directory.Exists(s)) Directory.CreateDirectory(s);

                for (int i = 0; i < item.PrintCopies; i++)
                {
                    File.Copy(item.FileName, s + Path.DirectorySeparatorChar +
                        Path.GetFileNameWithoutExtension(item.FileName) + "_" + i + Path.GetExtension(item.FileName), true);
                }
            }

            this.Enabled = true;

            if (Manina.Windows.Forms.Utility.isTotem)
            {
                // Totem mode: clearing the list also deletes its temporary copies, since the order
                // folder now holds its own copies.
                removeAllToolStripButton_Click(null, null);

                if (Manina.Windows.Forms.Utility.totemPrinter)
                {
                    // The ticket layout is read from ticket.tra in the startup folder and printed
                    // only when that file exists and a printer name is set.
                    String ticket = Path.Combine(Application.StartupPath, "ticket.tra");

                    if (File.Exists(ticket) && Session.GetStr("TotemPrinterName", String.Empty) != String.Empty)
                    {
                        toolStripStatusLabel.Text = cLanguage.GetString("@(printing_ticket)");
                        int lin = 0, dim = 10, type = 0;
                        float px = 0, py = 0;
                        string font = "Arial", dato = string.Empty;

                        LibPrinter lp = new LibPrinter();
                        lp.PrinterName = Session.GetStr("TotemPrinterName", String.Empty);
                        // Each ticket line is colon-separated: line, x, y, font, size, type, then
                        // the data. Lines starting with '#', blank lines and lines with fewer than
                        // six fields are skipped.
                        String[] datas = File.ReadAllLines(ticket);
                        foreach (String line in datas)
                        {
                            if (line.StartsWith("#") || line.Length == 0) continue;
                            String[] pars = line.Split(':');

                            if (pars.Length < 6) continue;

                            // A numeric field that does not parse stops reading the file, but the
                            // objects already added are still printed.
                            if (!TryParseInt(pars[0], out lin)) break;
                            if (!TryParseFloat(pars[1], out px)) break;
                            if (!TryParseFloat(pars[2], out py)) break;
                            font = pars[3];
                            if (!TryParseInt(pars[4], out dim)) break;

                            // An unrecognised type keeps the previous line's type, which is 0 for
                            // the first line.
                            switch (pars[5].Trim().ToUpper())
                            {
                                case "0":
                                case "TEXT":
                                    type = 0; break;

                                case "1":
                                case "FILE":
                                    type = 1; break;

                                case "2":
                                case "IMAGE":
                                    type = 2; break;
                            }

                            dato = String.Empty;
                            // Fields from the seventh on are joined back with ':', so the data may
                            // contain colons: "1:0:5:Arial:10:TEXT:Total: <cost>" gives the data
                            // "Total: <cost>".
                            for (int i = 6; i < pars.Length; i++) dato += (i == 6 ? String.Empty : ":") + pars[i];
                            // Placeholders are replaced: <cost> with the cost to two decimals,
                            // <user> with the name, and the three date tags with day-month-year,
                            // month-day-year and year-month-day joined by '-'.
                            dato = dato.Replace("<cost>", cost.ToString("#0.00"));
                            dato = dato.Replace("<user>", username);
                            dato = dato.Replace("<dmy_date>", DateTime.Now.Day.ToString("00") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Year.ToString("0000"));
                            dato = dato.Replace("<mdy_date>", DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + "-" + DateTime.Now.Year.ToString("0000"));
                            dato = dato.Replace("<ymd_date>", DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00"));

                            // One PrintObj is queued on lp.objs for each accepted line, and a
                            // single Print call below prints them all.
                            lp.objs.Add(new PrintObj(lin, px, py, font, dim, type, dato));
                        }
                        lp.Print();
                    }
                }
                toolStripStatusLabel.Text = cLanguage.GetString("@(send_completed)");
                Manina.Windows.Forms.Utility.ControlKey = true;
            }
            else
            {
                toolStripStatusLabel.Text = cLanguage.GetString("@(compress_contents)");

                // Path.GetTempFileName gives a unique name, and the zip is written to that name
                // with ".zip" appended.
                String zipFile = Path.GetTempFileName() + ".zip";
                FastZip zipper = new FastZip();
                zipper.CreateEmptyDirectories = true;
                // The whole source folder is zipped recursively with an empty filter, so earlier
                // order folders are included whenever source was not emptied above.
                zipper.CreateZip(zipFile, source, true, "");

                toolStripStatusLabel.Text = cLanguage.GetString("@(send_in_progress)");
                toolStripStatusPBar.Maximum = 100;
                toolStripStatusPBar.Value = 0;
                toolStripStatusPBar.Visible = true;

                WebClient client = new WebClient();
                try
                {
                    client.Headers.Add("Content-Type", "binary/octet-stream");
                    client.UploadProgressChanged += new UploadProgressChangedEventHandler(this.WebClientUploadProgressChanged);
                    client.UploadFileCompleted += new UploadFileCompletedEventHandler(this.WebClientUploadCompleted);

                    ProgCompleted = false;
                    lastUploadResult = String.Empty;

                    // UploadFileAsync returns at once. The loop pumps messages with DoEvents so
                    // that the progress and completion events, raised on this UI thread, can run,
                    // and it ends when WebClientUploadCompleted sets ProgCompleted.
                    client.UploadFileAsync(new Uri(Session.GetStr("UploadScript", String.Empty)), "POST", zipFile);
                    while (!ProgCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }

                    // Both handlers are detached before the client is disposed in finally.
                    client.UploadProgressChanged -= new UploadProgressChangedEventHandler(this.WebClientUploadProgressChanged);
                    client.UploadFileCompleted -= new UploadFileCompletedEventHandler(this.WebClientUploadCompleted);

                    toolStripStatusLabel.Text = lastUploadResult;
                    // A reply starting with OK shows the completed text, and any other reply is
                    // shown as it is.
                    if (lastUploadResult.StartsWith("OK"))
                    {
                        toolStripStatusLabel.Text = cLanguage.GetString("@(send_completed)");
                    }
                    else
                    {
                        toolStripStatusLabel.Text = lastUploadResult;
                    }
                }
                catch (Exception ee)
                {
                    // An exception, such as new Uri throwing on an empty or malformed
                    // UploadScript, shows an error and resets the status; finally still disposes
                    // the client and deletes the zip.
                    cForm.ShowError("ERROR", ee.Message);
                    toolStripStatusLabel.Text = cLanguage.Get("ready");
                    return;
                }
                finally
                {
                    client.Dispose();
                    File.Delete(zipFile);
                }
            }
        }

        private void WebClientUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            try
            {
                // Percentage sent, computed in decimal so that bytes * 100 cannot overflow: 512 of
                // 2048 bytes gives 25. If the total is zero the division throws, and the catch
                // leaves the bar unchanged.
                toolStripStatusPBar.Value = (int)Math.Floor((Decimal)e.BytesSent * 100 / e.TotalBytesToSend);
            }
            catch { }
        }

        private void WebClientUploadCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            toolStripStatusPBar.Visible = false;
            toolStripStatusPBar.Value = 0;
            try
            {
                // e.Result throws when the upload failed, so the catch turns any failure into an
                // error text.
                lastUploadResult = System.Text.Encoding.UTF8.GetString(e.Result, 0, e.Result.Length);
            }
            catch
            {
                lastUploadResult = "ERROR: " + cLanguage.Get("no_internet_or_site");
            }
            // The flag is set last, after lastUploadResult, because the waiting loop reads the
            // result as soon as it sees the flag.
            ProgCompleted = true;
        }

        #endregion

        #region Settings
        private void SettingsToolStripButtonClick(object sender, EventArgs e)
        {
            // Totem mode opens the totem settings dialog; otherwise the user settings dialog
            // opens.
            if (Manina.Windows.Forms.Utility.isTotem)
            {
                Form f = new TotemSettings();
                f.ShowDialog();
            }
            else
            {
                Form f = new UserSettings();
                f.ShowDialog();
            }
        }

        private void MainFormKeyPress(object sender, KeyPressEventArgs e)
        {
            // '+' and '-' reuse the copy buttons, so with no selection they change every item.
            if (e.KeyChar == '+') AddCopyToolStripButtonClick(null, null);
            if (e.KeyChar == '-') DelCopyToolStripButtonClick(null, null);
            if (e.KeyChar == ' ')
            {
                for (int i = 0; i < lvImages.SelectedItems.Count; i++)
                {
                    // y is declared outside the search loop because the next-format scan below
                    // starts from the slot where the match was found.
                    int y = 1;

                    bool found = false;
                    // The space key moves each selected photo to the next configured format after
                    // its current one, and wraps back to slot 01 after the last. A photo whose format
                    // is not configured does not change.
                    for (; y < 99; y++)
                    {
                        String n = Session.GetStr("PrintFormat" + y.ToString("00") + "Info", String.Empty);
                        if (n != String.Empty)
                            if (lvImages.SelectedItems[i].PrintFormat == n)
                            {
                                found = true;
                                break;
                            }
                    }

                    if (!found) continue;

                    // With formats in slots 01, 03 and 05, a photo on slot 03 stops the search at
                    // y = 3, and the scan from 4 finds 05; a photo on 05 finds nothing after it
                    // and takes slot 01's text.
                    String next = Session.GetStr("PrintFormat01Info", "(format not found)");
                    for (int x = y + 1; x < 99; x++)
                    {
                        String n = Session.GetStr("PrintFormat" + x.ToString("00") + "Info", String.Empty);
                        if (n != String.Empty)
                        {
                            next = n;
                            break;
                        }
                    }
                    lvImages.SelectedItems[i].PrintFormat = next;
                }
            }
        }
        #endregion

        /// <summary>
        /// Asks once, and only when at least one selected item is still an original; with nothing
        /// selected or all selected items already copies, it returns without asking. Accepting
        /// moves each original to a temporary copy and marks it IsCopy, so later edits and removals
        /// touch only the copy. Declining leaves the items pointing at their originals, and the
        /// caller's edit then runs on those.
        /// </summary>
        private void CheckOriginalPhoto()
        {
            if (lvImages.Items.Count == 0) return;
            if (lvImages.SelectedItems.Count == 0) return;

            Boolean atLeastOneOriginal = false;
            for (int i = 0; i < lvImages.SelectedItems.Count; i++)
                if (!lvImages.SelectedItems[i].IsCopy)
                {
                    atLeastOneOriginal = true;
                    break;
                }

            if (!atLeastOneOriginal) return;

            if (!cForm.ShowQuestion(cLanguage.GetString("@(create_copies)"), cLanguage.GetString("@(some_photo_are_original_create_copy)"))) return;
            for (int i = 0; i < lvImages.SelectedItems.Count; i++)
            {
                if (!lvImages.SelectedItems[i].IsCopy)
                {
                    lvImages.SelectedItems[i].BeginEdit();
                    // The copy keeps the original extension, so the save by extension in
                    // ApplyFilter still chooses the format. A random name creates no file of its own.
                    String cop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.GetExtension(lvImages.SelectedItems[i].FileName);
                    // The copy overwrites any file of the same name; the item then points at the
                    // copy.
                    File.Copy(lvImages.SelectedItems[i].FileName, cop, true);
                    lvImages.SelectedItems[i].FileName = cop;
                    lvImages.SelectedItems[i].IsCopy = true;
                    lvImages.SelectedItems[i].Update();
                    lvImages.SelectedItems[i].EndEdit();
                }
            }
        }

        /// <summary>
        /// Loads the file, edits its pixels in place through a 24-bit locked buffer, then saves
        /// back to the same path in the format chosen by extension. A missing file returns at once.
        /// An unknown filter name skips the pixel step, but the image is still saved again.
        /// </summary>
        unsafe private void ApplyFilter(string srcFile, string filter)
        {
            Bitmap img = null;
            BitmapData bitmapData = null;
            int stride = 0;
            IntPtr Scan0;
            Bitmap lavorata = null;

            if (!File.Exists(srcFile))
            {
                return;
            }

            using (FileStream fs = File.OpenRead(srcFile))
            {
                img = (Bitmap)Bitmap.FromStream(fs);
                fs.Close();
            }

            // Locking as Format24bppRgb gives three bytes per pixel in blue, green, red order,
            // which is why p[2] is red and p[0] is blue below.
            bitmapData = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            stride = bitmapData.Stride;
            Scan0 = bitmapData.Scan0;

            switch (filter)
            {
                #region invert
                case "invert":
                    {
                        byte* p = (byte*)(void*)Scan0;
                        // Each row has Width*3 pixel bytes followed by padding up to Stride, and
                        // nOffset skips that padding: width 5 gives 15 bytes, stride 16 and
                        // nOffset 1.
                        int nOffset = stride - img.Width * 3;
                        int nWidth = img.Width * 3;

                        for (int y = 0; y < img.Height; ++y)
                        {
                            for (int x = 0; x < nWidth; ++x)
                            {
                                // Every byte is inverted whatever its channel, so 200 becomes 55.
                                p[0] = (byte)(255 - p[0]);
                                ++p;
                            }
                            p += nOffset;
                        }
                    }
                    break;
                #endregion

                #region black&white
                case "black&white":
                    {
                        byte* p = (byte*)(void*)Scan0;
                        int nOffset = stride - img.Width * 3;
                        int nWidth = img.Width * 3;

                        for (int y = 0; y < img.Height; ++y)
                        {
                            for (int x = 0; x < nWidth; x += 3)
                            {
                                // Luma weights: R 200, G 100, B 50 give 59.8 + 58.7 + 5.7 = 124.2,
                                // written as 124 to all three channels. The weights add up to 1,
                                // so the sum stays within 255.
                                p[2] = p[1] = p[0] = (byte)(0.299 * p[2] + p[1] * 0.587 + p[0] * 0.114);

                                p += 3;
                            }
                            p += nOffset;
                        }
                    }
                    break;
                #endregion

                #region sepia
                case "sepia":
                    {
                        int nRed, nGreen, nBlue;

                        byte* p = (byte*)(void*)Scan0;
                        int nOffset = stride - img.Width * 3;
                        int nWidth = img.Width * 3;

                        for (int y = 0; y < img.Height; ++y)
                        {
                            for (int x = 0; x < nWidth; x += 3)
                            {
                                // For a grey pixel of 200, red is 270.2, truncated to 270 and then
                                // clamped to 255; green is 240.6, giving 240; blue is 187.4,
                                // giving 187. The red weights add up to 1.351, so bright pixels go
                                // past 255 and need the clamps, while no value can go below 0.
                                nRed = (int)(p[2] * 0.393 + p[1] * 0.769 + p[0] * 0.189);
                                nGreen = (int)(p[2] * 0.349 + p[1] * 0.686 + p[0] * 0.168);
                                nBlue = (int)(p[2] * 0.272 + p[1] * 0.534 + p[0] * 0.131);

                                if (nRed > 255) nRed = 255;
                                if (nGreen > 255) nGreen = 255;
                                if (nBlue > 255) nBlue = 255;

                                p[0] = (byte)nBlue;
                                p[1] = (byte)nGreen;
                                p[2] = (byte)nRed;

                                p += 3;
                            }
                            p += nOffset;
                        }
                    }
                    break;
                    #endregion
            }

            // UnlockBits must come before the bitmap is copied or saved; the edited pixels are
            // then written through a new Bitmap built from img.
            img.UnlockBits(bitmapData);
            lavorata = new Bitmap(img);
            // The extension is lowercased so that ".JPG" matches. Any extension not listed here
            // leaves the file unchanged.
            switch (Path.GetExtension(srcFile.ToLower()))
            {
                case ".gif": lavorata.Save(srcFile, ImageFormat.Gif); break;
                case ".jpeg":
                case ".jpg": lavorata.Save(srcFile, ImageFormat.Jpeg); break;
                case ".bmp": lavorata.Save(srcFile, ImageFormat.Bmp); break;
                case ".png": lavorata.Save(srcFile, ImageFormat.Png); break;
                case ".tif": lavorata.Save(srcFile, ImageFormat.Tiff); break;
            }
            lavorata.Dispose();
            img.Dispose();
        }

        private void BlackWhitetoolStripButtonClick(object sender, EventArgs e)
        {
            // Same copy check and edit cycle as the rotate handlers, with ApplyFilter doing the
            // work on each selected item's file.
            CheckOriginalPhoto();
            foreach (ImageListViewItem item in lvImages.SelectedItems)
            {
                item.BeginEdit();
                ApplyFilter(item.FileName, "black&white");
                item.Update();
                item.EndEdit();
            }
        }

        private void SepiaToolStripButtonClick(object sender, EventArgs e)
        {
            CheckOriginalPhoto();
            foreach (ImageListViewItem item in lvImages.SelectedItems)
            {
                item.BeginEdit();
                ApplyFilter(item.FileName, "sepia");
                item.Update();
                item.EndEdit();
            }
        }

        private void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // On close, every temporary copy still in the list is deleted from disk.
            foreach (ImageListViewItem item in lvImages.Items)
                if (item.IsCopy) File.Delete(item.FileName);
        }

        private void LangItToolStripButtonClick(object sender, EventArgs e)
        {
            // Stores the language choice, saves Session, reloads the language from the stored
            // value and applies the texts again.
            Session.UpdateStr("DefaultLanguage", "it.lang");
            Session.Save();
            cLanguage.Load(Session.GetStr("DefaultLanguage", "en.lang"));
            ApplyUIText();
        }

        private void LangEnToolStripButtonClick(object sender, EventArgs e)
        {
            // English counterpart of the Italian handler, with the same store, save, reload and
            // apply steps.
            Session.UpdateStr("DefaultLanguage", "en.lang");
            Session.Save();
            cLanguage.Load(Session.GetStr("DefaultLanguage", "en.lang"));
            ApplyUIText();
        }

        #region Auto load photos and Thread synch
        private void TmrGeneralTick(object sender, EventArgs e)
        {
            // The timer stops while the check runs and restarts at the end, so the 1000 ms
            // interval counts from the end of each check.
            tmrGeneral.Enabled = false;

            if (Session.GetInt("AutoLoadImages", 1) == 1)
            {
                String newDrive = cIO.CheckDriveInsertion();

                // A search happens only when the hold-off has passed and cIO reports a drive; a
                // search that loads photos holds the next one off for 15 s, while a search that
                // finds nothing sets no hold-off.
                if (nextSearchPhoto < DateTime.Now.Ticks)
                {
                    if (newDrive != String.Empty)
                    {
                        if (SearchPhoto(newDrive))
                            nextSearchPhoto = DateTime.Now.Ticks + 15 * TICKS_TO_SEC;
                    }
                }
            }

            tmrGeneral.Enabled = true;
        }


        /// <summary>
        /// Returns true when photos were added, and also when auto-load is off; returns false when
        /// the folder is missing or no folder scanned holds at least four JPG files.
        /// </summary>
        private bool SearchPhoto(String rootFolder)
        {
            Boolean isCamera = false;

            if (Session.GetInt("AutoLoadImages", 1) == 1)
            {
                if (rootFolder.Length == 0 || !Directory.Exists(rootFolder)) return false;

                // A DCIM folder marks a camera card, and the search then starts inside it.
                if (Directory.Exists(Path.Combine(rootFolder, "DCIM")))
                {
                    isCamera = true;
                    rootFolder = Path.Combine(rootFolder, "DCIM");
                }

                // The top folder is scanned first; if it holds four or more JPG files, all of them
                // are added and the search ends.
                String[] fotos = Directory.GetFiles(rootFolder, "*.JPG");
                if (fotos.Length >= 4)
                {
                    lvImages.Items.AddRange(fotos);
                    return true;
                }
                else
                {
                    String[] dirs = Directory.GetDirectories(rootFolder);

                    if (dirs.Length > 0)
                    {
                        List<String> lo = new List<String>();
                        lo.AddRange(dirs);
                        // Subfolders are sorted by full path and walked from the end, so the
                        // highest name is tried first, and only one level deep.
                        lo.Sort();

                        for (int i = lo.Count - 1; i >= 0; i--) // Fotocamera organizzata per anno e mese, quindi parte dalle directory più recenti
                        {
                            // On a camera, only subfolders whose name is three digits followed by
                            // five word characters, such as "100ABCDE", are checked; Substring
                            // removes the root path and separator to leave the bare name.
                            if (isCamera && !System.Text.RegularExpressions.Regex.IsMatch(lo[i].Substring(rootFolder.Length + 1), @"^[\d]{3}[\w]{5}$")) continue;
                            fotos = Directory.GetFiles(lo[i], "*.JPG");
                            if (fotos.Length >= 4)
                            {
                                lvImages.Items.AddRange(fotos);
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            else return true;
        }
        #endregion

        /// <summary>
        /// Counts copies for each configured slot, prices each slot by its range table and returns
        /// the total divided by 100, so costs are stored in hundredths; the send dialog shows the
        /// result to two decimals.
        /// </summary>
        public Single CalculateCost()
        {
            Hashtable map = new Hashtable();
            int[] numero = new int[100];
            String[] format = new String[100];
            String[] costs = new String[100];
            String[] ranges = new String[100];

            if (lvImages.Items.Count == 0) return 0;

            for (int i = 1; i < 100; i++)
            {
                String n = Session.GetStr("PrintFormat" + i.ToString("00") + "Info", String.Empty);
                if (n != String.Empty)
                {
                    // Format texts must differ across slots, since Hashtable.Add throws on a
                    // duplicate key.
                    map.Add(n, i);
                    format[i] = n;
                    costs[i] = Session.GetStr("PrintFormat" + i.ToString("00") + "Cost", String.Empty);
                    ranges[i] = Session.GetStr("PrintFormat" + i.ToString("00") + "Range", String.Empty);
                }
            }

            for (int i = 0; i < lvImages.Items.Count; i++)
            {
                // The Hashtable maps an item's PrintFormat back to its slot number. A photo with no
                // format, or one that is not configured, has no slot and no price.
                if (map[lvImages.Items[i].PrintFormat] == null) continue;
                int idx = (int)map[lvImages.Items[i].PrintFormat];
                numero[idx] += lvImages.Items[i].PrintCopies;
            }

            Single tot = 0;
            for (int i = 0; i < 100; i++)
            {
                if (numero[i] == 0) continue;

                // Range and Cost are comma lists of equal length. The first range bound at or
                // above the copy count picks its price, and the last entry applies beyond all
                // bounds. With Range "10,50" and Cost "30,25", 12 copies fail 12 <= 10 and meet 12
                // <= 50, so 12 * 25 = 300, which is 3.00 after the division by 100.
                String[] r = ranges[i].Split(',');
                String[] c = costs[i].Split(',');

                for (int X = 0; X < r.Length; X++)
                {
                    if (numero[i] <= int.Parse(r[X]) || (X + 1) == r.Length)
                    {
                        tot += numero[i] * int.Parse(c[X]);
                        break;
                    }
                }
            }

            return tot / 100;
        }

        #region Format toolbar buttons
        private void AddCopyToolStripButtonClick(object sender, EventArgs e)
        {
            // With a selection, each selected item gains one copy; with none, every item does.
            Manina.Windows.Forms.Utility.requestSelectNone = true;
            if (lvImages.SelectedItems.Count > 0)
                for (int i = 0; i < lvImages.SelectedItems.Count; i++)
                    lvImages.SelectedItems[i].PrintCopies++;
            else
                for (int i = 0; i < lvImages.Items.Count; i++)
                    lvImages.Items[i].PrintCopies++;
        }

        private void DelCopyToolStripButtonClick(object sender, EventArgs e)
        {
            // Mirror of AddCopy that subtracts one copy, from the selection or, with none, from
            // every item.
            Manina.Windows.Forms.Utility.requestSelectNone = true;
            if (lvImages.SelectedItems.Count > 0)
                for (int i = 0; i < lvImages.SelectedItems.Count; i++)
                    lvImages.SelectedItems[i].PrintCopies--;
            else
                for (int i = 0; i < lvImages.Items.Count; i++)
                    lvImages.Items[i].PrintCopies--;

        }

        private void RemoveBeforeToolStripButtonClick(object sender, EventArgs e)
        {
            // Removes every item in front of the item at SelectedItems[0]: with that item at index
            // 3, RemoveAt(0) runs three times and that item ends up at index 0.
            if (lvImages.SelectedItems.Count == 0) return;

            Manina.Windows.Forms.Utility.requestSelectNone = true;
            int start = lvImages.SelectedItems[0].Index;
            for (int i = 0; i < start; i++)
                lvImages.Items.RemoveAt(0);
        }
        private void RemoveAfterToolStripButtonClick(object sender, EventArgs e)
        {
            if (lvImages.SelectedItems.Count == 0) return;

            Manina.Windows.Forms.Utility.requestSelectNone = true;
            // Removes every item after the last entry in SelectedItems: with 10 items and that
            // entry at index 6, start is 7 and items 7, 8 and 9 go.
            int start = lvImages.SelectedItems[lvImages.SelectedItems.Count - 1].Index + 1;
            while (lvImages.Items.Count > start)
                lvImages.Items.RemoveAt(start);
        }
        #endregion

        private void SelectNoneToolStripMenuClick(object sender, EventArgs e)
        {
            for (int i = 0; i < lvImages.Items.Count; i++)
            {
                lvImages.Items[i].Selected = false;
            }
        }

        private void SelectAllToolStripMenuClick(object sender, EventArgs e)
        {
            for (int i = 0; i < lvImages.Items.Count; i++)
            {
                lvImages.Items[i].Selected = true;
            }
        }

        private void InvertSelectionToolStripMenuClick(object sender, EventArgs e)
        {
            // Each item's Selected flag is flipped, so items 0 to 3 with only item 1 selected end
            // with items 0, 2 and 3 selected.
            for (int i = 0; i < lvImages.Items.Count; i++)
            {
                lvImages.Items[i].Selected = !lvImages.Items[i].Selected;
            }
        }

        #region Convert string to number

        private Boolean TryParseFloat(String dato, out Single numero)
        {
            numero = 0;
            // Commas are turned into dots, then text with no '.' gets ".0" appended. The dot is
            // the decimal point whatever the culture.
            dato = dato.Replace(",", ".");
            if (dato.IndexOf(".") == -1) dato += ".0";
            // "10,5" becomes "10.5" and parses as 10.5, while "abc" becomes "abc.0", fails, and
            // returns false with numero at 0.
            if (!Single.TryParse(dato, NumberStyles.Float, CultureInfo.InvariantCulture, out numero)) return false;
            return true;
        }

        private Boolean TryParseInt(String dato, out Int32 numero)
        {
            numero = 0;
            Single n = 0;
            dato = dato.Replace(",", ".");
            if (dato.IndexOf(".") == -1) dato += ".0";
            if (!Single.TryParse(dato, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return false;
            // The value is parsed as a float and then floored, so "3,7" gives 3 and "-2.5" gives
            // -3.
            numero = (int)Math.Floor(n);
            return true;
        }

        #endregion

        private string MakeValidFileName(string filename)
        {
            // Each character the platform forbids in file names is replaced by '_'; on Windows,
            // "a:b?" becomes "a_b_".
            char[] invalidCharacters = Path.GetInvalidFileNameChars();
            for (int i = 0; i < invalidCharacters.Length; i++)
            {
                filename = filename.Replace(invalidCharacters[i], '_');
            }
            return filename;
        }

        private string MakeValidPathName(string pathname)
        {
            // Same replacement, using the characters GetInvalidPathChars lists; directory
            // separators are not among them, so they are kept.
            char[] invalidCharacters = Path.GetInvalidPathChars();
            for (int i = 0; i < invalidCharacters.Length; i++)
            {
                pathname = pathname.Replace(invalidCharacters[i], '_');
            }
            return pathname;
        }
    }
}

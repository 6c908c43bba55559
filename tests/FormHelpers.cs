using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MainProject;
using Manina.Windows.Forms;

/// <summary>Starts MainForm as Program does, clicks its controls and answers its dialogs.</summary>
static class FormHelpers
{
    public static MainForm Start(params string[] session)
    {
        Helpers.WriteSession(session);
        MainForm form = new MainForm();
        form.Show();
        Pump();
        return form;
    }

    /// <summary>Lets the form handle its waiting messages, and the idle update of the buttons run.</summary>
    public static void Pump(int milliseconds = 100)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static ImageListView List(MainForm form)
    {
        return Get<ImageListView>(form, "lvImages");
    }

    public static void Click(MainForm form, string item)
    {
        Get<ToolStripItem>(form, item).PerformClick();
        Pump();
    }

    /// <summary>The next dialog that opens over the form is handed to answer.</summary>
    public static void WhenDialogOpens(Action<Form> answer)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is MainForm) && f.Visible);
            if (dialog == null) return;
            timer.Stop();
            answer(dialog);
        };
        timer.Start();
    }

    public static void PressButton(Control owner, string text)
    {
        Button button = Controls(owner).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
        button.PerformClick();
    }

    public static System.Collections.Generic.IEnumerable<Control> Controls(Control owner)
    {
        foreach (Control child in owner.Controls)
        {
            yield return child;
            foreach (Control grandChild in Controls(child)) yield return grandChild;
        }
    }

    /// <summary>Writes count JPEG photos, IMG_0001.JPG and on, into folder (made if missing).</summary>
    public static string[] MakePhotos(string folder, int count, int width = 40, int height = 30)
    {
        Directory.CreateDirectory(folder);
        return Enumerable.Range(1, count).Select(n =>
        {
            string file = Path.Combine(folder, "IMG_" + n.ToString("0000") + ".JPG");
            using (Bitmap photo = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(photo))
                {
                    // A red top-left quarter shows which way the photo was turned.
                    g.Clear(Color.FromArgb(200, 40 * n % 256, 90));
                    g.FillRectangle(Brushes.Red, 0, 0, width / 2, height / 2);
                }
                photo.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }).ToArray();
    }
}

static class FormActions
{
    static readonly MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
    static readonly MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>A mouse click on the photo at index, or on empty space for -1; ctrl holds the kiosk's Ctrl key.</summary>
    public static void ClickPhoto(MainForm form, int index, MouseButtons button = MouseButtons.Left, bool ctrl = false)
    {
        ImageListView list = FormHelpers.List(form);
        Utility.ControlKey = ctrl;
        Point point = index < 0 ? new Point(list.ClientSize.Width - 30, list.ClientSize.Height - 5)
            : new Point(index * (list.ThumbnailSize.Width + 12) + 5, 5);
        mouseDown.Invoke(list, new object[] { new MouseEventArgs(button, 1, point.X, point.Y, 0) });
        Utility.ControlKey = false;
        FormHelpers.Pump();
    }

    public static void PressKey(MainForm form, char key)
    {
        keyPress.Invoke(form, new object[] { new KeyPressEventArgs(key) });
    }

    public static string Status(MainForm form)
    {
        return FormHelpers.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text;
    }

    /// <summary>Adds photos to the list as the open-file dialog does, and lets their thumbnails be made.</summary>
    public static string[] AddPhotos(MainForm form, int count, int width = 40, int height = 30)
    {
        string[] photos = FormHelpers.MakePhotos(Helpers.NewFolder(), count, width, height);
        FormHelpers.List(form).Items.AddRange(photos);
        FormHelpers.Pump(300);
        return photos;
    }

    public static void Answer(string button)
    {
        FormHelpers.WhenDialogOpens(dialog => FormHelpers.PressButton(dialog, button));
    }

    /// <summary>Selects the photo at index and clicks an editing button, agreeing to work on a copy.</summary>
    public static void EditCopy(MainForm form, int index, string button)
    {
        ClickPhoto(form, index);
        Answer("Yes");
        FormHelpers.Click(form, button);
    }
}

/// <summary>Closes the test's form after each test.</summary>
public abstract class FormTest : IDisposable
{
    protected MainForm form;

    public virtual void Dispose()
    {
        if (form != null && !form.IsDisposed) form.Close();
        FormHelpers.Pump();
    }
}

/*
 * Checks sending an order from the desktop setup, to an upload script run as a separate process,
 * and from the kiosk setup, which files the order in a local folder and prints a ticket. Each test
 * sets up settings, the receiving side and queued dialog answers before clicking the send button.
 * It then checks the status text and the files written. The script process is kept in a field so
 * Dispose can end it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using MainProject;
using Xunit;
using static FormActions;
using static FormHelpers;

public class SendTests : FormTest
{
    Process uploadScript;

    public override void Dispose()
    {
        base.Dispose();
        // The script runs until killed, so it is ended here even when a test fails.
        if (uploadScript != null && !uploadScript.HasExited) uploadScript.Kill();
    }

    static int FreePort()
    {
        // Binding to port 0 lets the system pick an unused port. The listener is stopped at once,
        // so nothing is listening on the returned port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Starts the upload script's stand-in, saving into folder, and returns its address.</summary>
    string StartUploadScript(string folder)
    {
        int port = FreePort();
        uploadScript = Process.Start(new ProcessStartInfo("mono",
            "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadScript.exe") + "\" " + port + " \"" + folder + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        // Reading one line blocks until the script writes its first output, so the form is not
        // started before the script is running.
        uploadScript.StandardOutput.ReadLine();
        return "http://127.0.0.1:" + port + "/upload.php";
    }

    MainForm StartDesktop(string uploadScript)
    {
        form = Start("UploadScript=" + uploadScript, "UploadLocalFolder=" + Helpers.NewFolder(), "UserName=Anna Bianchi");
        AddPhotos(form, 2);
        // Three copies of the second photo produce three files, numbered _0 to _2 after the name.
        List(form).Items[1].PrintCopies = 3;
        return form;
    }

    [Fact]
    public void DesktopSendUploadsTheZippedOrder()
    {
        string received = Helpers.NewFolder();
        StartDesktop(StartUploadScript(received));

        Answer("Yes");
        Click(form, "sendToolStripButton");

        Assert.Equal("Order sent", Status(form));
        string zip = Directory.GetFiles(received).Single();
        using (ZipFile archive = new ZipFile(zip))
        {
            // The first path segment of each entry is dropped, so the names compare as user folder
            // / format folder / file.
            string[] names = archive.Cast<ZipEntry>().Where(entry => entry.IsFile).Select(entry => entry.Name.Substring(entry.Name.IndexOf('/') + 1)).OrderBy(name => name).ToArray();
            Assert.Equal(new[] { "Anna Bianchi/10x15/IMG_0001_0.JPG", "Anna Bianchi/10x15/IMG_0002_0.JPG", "Anna Bianchi/10x15/IMG_0002_1.JPG",
                "Anna Bianchi/10x15/IMG_0002_2.JPG", "Anna Bianchi/userinfo.txt" }, names);
        }
    }

    [Fact]
    public void DesktopSendShowsARefusalAsItIsAndAMissingServerAsNoConnection()
    {
        string notAFolder = Path.Combine(Helpers.NewFolder(), "file");
        // The script is pointed at a plain file instead of a folder, so it cannot save. The form
        // must show the script's own error text.
        File.WriteAllText(notAFolder, "");
        StartDesktop(StartUploadScript(notAFolder));
        Answer("Yes");
        Click(form, "sendToolStripButton");
        Assert.StartsWith("ERROR: cannot save the file", Status(form));
        form.Close();

        // The free port has nothing listening, which must be reported as no connection.
        StartDesktop("http://127.0.0.1:" + FreePort() + "/upload.php");
        Answer("Yes");
        Click(form, "sendToolStripButton");
        Assert.Equal("ERROR: No internet connection, or the upload site cannot be reached", Status(form));
    }

    [Fact]
    public void KioskSendFilesTheOrderUnderTheTypedNameAndPrintsTheTicket()
    {
        string orders = Helpers.NewFolder();
        string ticket = Path.Combine(Application.StartupPath, "ticket.tra");
        string shipped = File.ReadAllText(Helpers.SourceFile("ticket.tra"));
        // A decimal comma in a position, read on a culture whose decimal mark is the comma.
        File.WriteAllText(ticket, shipped + "4:10,5:10:Arial:10:TEXT:Thank you\n");
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // With this culture the decimal mark is a comma, both for parsing the appended ticket line
        // and in the printed total.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        try
        {
            form = Start("Totem=1", "TotemPrinter=1", "UploadLocalFolder=" + orders, "TotemPrinterName=" + Helpers.TicketPrinter);
            AddPhotos(form, 2);
            WhenDialogOpens(question =>
            {
                WhenDialogOpens(keyboard =>
                {
                    // Delete removes the mistyped X, so the name typed here is the one the folder
                    // and ticket asserts expect.
                    foreach (string key in new[] { "M", "A", "R", "X", "Delete", "I", "O" }) PressButton(keyboard, key);
                    PressButton(keyboard, "OK");
                });
                // The keyboard handler is queued before Yes is pressed, because Yes is what opens
                // the keyboard dialog.
                PressButton(question, "Yes");
            });

            string printed = Helpers.PrintedText(() => Click(form, "sendToolStripButton"));

            string order = Directory.GetDirectories(orders).Single();
            Assert.Equal(new[] { "IMG_0001_0.JPG", "IMG_0002_0.JPG" },
                Directory.GetFiles(Path.Combine(order, "MARIO", "10x15")).Select(Path.GetFileName).OrderBy(name => name));
            // A kiosk send clears the list once the order is filed.
            Assert.Equal(0, List(form).Items.Count);
            Assert.Equal("Order sent", Status(form));
            Assert.Contains("Customer: MARIO", printed);
            Assert.Contains("Total: 0,60", printed);
            Assert.Contains("Thank you", printed);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            // The shipped ticket template is restored so later runs start from it.
            File.WriteAllText(ticket, shipped);
        }
    }
}

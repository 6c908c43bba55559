/*
 * Tests of libMain: Session loading, saving and defaults, cLanguage token replacement, that the
 * language files define every key MainForm.cs reads, cIO drive detection with a loop-mounted card
 * image, and LibPrinter output through the PDF queue. The Session tests rewrite session.ini with
 * WriteSession first and then call Session.Load, so each one begins from the shipped file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using libMain;
using Xunit;

public class LibMainTests
{
    [Fact]
    public void SessionKeepsUpdatedValuesAcrossSaveAndLoad()
    {
        Helpers.WriteSession("UserName=Anna");
        Session.Load();
        Session.UpdateStr("UserName", "Bruno");
        Session.UpdateStr("UserPhone", "555");
        Session.Save();
        // This change comes after Save, so the Load below is expected to drop it.
        Session.UpdateStr("UserPhone", "not saved");

        Session.Load();

        Assert.Equal("Bruno", Session.GetStr("UserName", ""));
        Assert.Equal("555", Session.GetStr("UserPhone", ""));
        // No change names this key, so its value comes from the shipped session.ini.
        Assert.Equal("10x15", Session.GetStr("PrintFormat01Info", ""));
    }

    [Fact]
    public void SessionGivesDefaultsForMissingKeysAndNonNumericInts()
    {
        // "Empty=" makes the key present with an empty value, which differs from a missing key.
        Helpers.WriteSession("Totem=yes", "ThumbnailSize=96", "Empty=");
        Session.Load();

        Assert.Equal("none", Session.GetStr("NoSuchKey", "none"));
        Assert.Equal("", Session.GetStr("Empty", "none"));
        // A value that is not a number falls back to the default, just as a missing key does.
        Assert.Equal(7, Session.GetInt("Totem", 7));
        Assert.Equal(7, Session.GetInt("NoSuchKey", 7));
        Assert.Equal(96, Session.GetInt("ThumbnailSize", 7));
    }

    [Fact]
    public void LanguageReplacesTokensAndFallsBackToTheKey()
    {
        File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.lang"),
            new[] { "images=foto", "total_cost=Costo totale = euro" });
        cLanguage.Load("test.lang");

        Assert.Equal("foto", cLanguage.Get("images"));
        Assert.Equal("no_such_key", cLanguage.Get("no_such_key"));
        // Each @(key) token is replaced, an unknown key stays as its own name, and "{0}" is left
        // for a later format call.
        Assert.Equal("{0} foto, Costo totale = euro: no_such_key",
            cLanguage.GetString("{0} @(images), @(total_cost): @(no_such_key)"));
    }

    [Fact]
    public void ShippedLanguagesHoldEveryKeyTheProgramReads()
    {
        string source = File.ReadAllText(Helpers.SourceFile("MainForm.cs"));
        // Keys come both from cLanguage.Get("...") calls and from @(...) tokens; each match fills
        // only one of the two groups, so joining them gives the key.
        string[] keys = Regex.Matches(source, @"cLanguage\.Get\(""([a-z_]+)""\)|@\(([a-z_]+)\)").Cast<Match>()
            .Select(m => m.Groups[1].Value + m.Groups[2].Value).Distinct().ToArray();
        // Guards against a pattern that matches nothing and would let the loop below pass with no
        // keys at all.
        Assert.True(keys.Length > 30);
        foreach (string lang in new[] { "en.lang", "it.lang" })
        {
            string[] defined = File.ReadAllLines(Helpers.SourceFile(lang)).Select(line => line.Split('=')[0]).ToArray();
            // An empty array is compared, so a failure lists the keys the file lacks.
            Assert.Equal(new string[0], keys.Except(defined));
        }
    }

    [Fact]
    public void DriveInsertionFindsACardOnceAndAgainAfterReinsertion()
    {
        string image = Helpers.MakeCardImage();
        string mountPoint = Helpers.NewFolder();
        try
        {
            cIO.CreateInitialDriveList();
            // The drive list is taken before mounting, so at this point nothing counts as new.
            Assert.Equal(String.Empty, cIO.CheckDriveInsertion());

            Helpers.Mount(image, mountPoint);
            // TrimEnd('/') lets a reported path with a trailing slash match the mount folder.
            Assert.Equal(mountPoint, cIO.CheckDriveInsertion().TrimEnd('/'));
            // A card is expected to be reported once, not on every check.
            Assert.Equal(String.Empty, cIO.CheckDriveInsertion());

            Helpers.Run("umount", mountPoint);
            Assert.Equal(String.Empty, cIO.CheckDriveInsertion());
            Helpers.Mount(image, mountPoint);
            // After unmounting and mounting again, the same card counts as newly inserted.
            Assert.Equal(mountPoint, cIO.CheckDriveInsertion().TrimEnd('/'));
        }
        finally
        {
            // check is false because the card may already be unmounted when the test fails
            // partway.
            Helpers.Run("umount", mountPoint, false);
            File.Delete(image);
        }
    }

    [Fact]
    public void TicketPrintsItsTextOnThePrinterQueue()
    {
        string textFile = Path.Combine(Helpers.NewFolder(), "note.txt");
        File.WriteAllText(textFile, "THANK YOU");
        LibPrinter printer = new LibPrinter();
        printer.PrinterName = Helpers.TicketPrinter;
        printer.objs.Add(new PrintObj(0, 10, 10, "Arial", 12, 0, "ORDER 4711"));
        // This object names a file, and the checks below expect that file's contents, not its
        // path, on the printed page.
        printer.objs.Add(new PrintObj(2, 10, 10, "Arial", 10, 1, textFile));

        string text = Helpers.PrintedText(printer.Print);

        Assert.Contains("ORDER 4711", text);
        Assert.Contains("THANK YOU", text);
    }
}

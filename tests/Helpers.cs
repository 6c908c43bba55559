/*
 * Gives the tests paths into the source tree, a session.ini rebuilt from the shipped one, fresh
 * temporary folders, external commands, loop-mounted card images and the text of printed pages.
 * Each call to WriteSession starts again from the shipped file, so changes from an earlier test
 * never carry over. MakeCardImage, Mount and PrintedText all run their tools through Run, which
 * throws on a nonzero exit unless check is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

/// <summary>Files, processes and printed tickets for the tests.</summary>
static class Helpers
{
    public const string TicketPrinter = "Ticket";

    public static string SourceFile(string name)
    {
        // Climbs four folders up from the folder the test binaries run in, then goes into src.
        return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "src", name));
    }

    /// <summary>session.ini beside the program: the shipped one, with these "Key=Value" lines put in.</summary>
    public static void WriteSession(params string[] changes)
    {
        List<string> lines = File.ReadAllLines(SourceFile("session.ini")).ToList();
        foreach (string change in changes)
        {
            // The key keeps its '=', so "UserName=" does not also match a line such as
            // "UserNameX=". A change with no '=' gives an empty key, which every line starts with,
            // so all lines are dropped before it is added.
            string key = change.Substring(0, change.IndexOf('=') + 1);
            lines.RemoveAll(line => line.StartsWith(key));
            // A changed key is removed where it was and added at the end of the file.
            lines.Add(change);
        }
        File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "session.ini"), lines);
    }

    public static string NewFolder()
    {
        // The "N" format gives 32 hex digits with no dashes, so each call makes a folder with a
        // new name.
        string folder = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static string Run(string command, string arguments, bool check = true)
    {
        ProcessStartInfo info = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        using (Process process = Process.Start(info))
        {
            // Standard output comes first and then standard error, whole, not interleaved.
            string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
            process.WaitForExit();
            // Cleanup calls pass check false, so a failing command there does not hide the test's
            // own result.
            if (check && process.ExitCode != 0) throw new InvalidOperationException(command + " " + arguments + ": " + output);
            return output;
        }
    }

    /// <summary>A 20 MB ext4 disk image, as a camera card.</summary>
    public static string MakeCardImage()
    {
        string image = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid().ToString("N") + ".img");
        // The card is a 20 MB file that mkfs.ext4 then formats in place.
        Run("truncate", "-s 20M " + image);
        Run("mkfs.ext4", "-q " + image);
        return image;
    }

    public static void Mount(string image, string folder)
    {
        Run("mount", "-o loop " + image + " " + folder);
    }

    /// <summary>Runs print and returns the text of the PDF that the CUPS-PDF queue writes for it.</summary>
    public static string PrintedText(Action print)
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Directory.CreateDirectory(folder);
        // Files already present are noted, so only a PDF that appears after print counts.
        HashSet<string> before = new HashSet<string>(Directory.GetFiles(folder));
        print();
        // Up to 300 tries of 100 ms, about 30 seconds, before giving up.
        for (int wait = 0; wait < 300; wait++)
        {
            Thread.Sleep(100);
            string pdf = Directory.GetFiles(folder, "*.pdf").FirstOrDefault(file => !before.Contains(file));
            if (pdf == null) continue;
            // The half second lets the queue finish writing the PDF before pdftotext reads it.
            Thread.Sleep(500);
            return Run("pdftotext", "\"" + pdf + "\" -");
        }
        throw new TimeoutException("no PDF came out of the " + TicketPrinter + " queue");
    }
}

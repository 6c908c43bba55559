// Stand-in for the print shop's upload script, a server that can't be had here. A small HTTP
// server bound to 127.0.0.1 that takes the multipart/form-data POST of the program's desktop send,
// saves the uploaded file into the receiving folder and answers "OK <saved name>". A request
// without a file part, or a file that cannot be saved, gets an answer that starts with "ERROR".
//
// Usage: mono UploadScript.exe PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

static class UploadScript
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: UploadScript.exe PORT FOLDER");
            return 2;
        }
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/, saving into " + args[1]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string answer = Receive(context.Request, args[1]);
            Console.WriteLine(answer);
            byte[] reply = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }

    /// <summary>Saves the first file part of a multipart/form-data POST and says how it went.</summary>
    static string Receive(HttpListenerRequest request, string folder)
    {
        Match boundary = Regex.Match(request.ContentType ?? "", @"^multipart/form-data;.*boundary=""?([^"";]+)", RegexOptions.IgnoreCase);
        if (request.HttpMethod != "POST" || !boundary.Success) return "ERROR: a multipart/form-data POST is expected";

        byte[] body;
        using (MemoryStream buffer = new MemoryStream())
        {
            request.InputStream.CopyTo(buffer);
            body = buffer.ToArray();
        }
        // Header bytes are read as Latin-1, so that offsets in the text are offsets in the body.
        string text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
        string delimiter = "--" + boundary.Groups[1].Value;
        for (int part = text.IndexOf(delimiter); part >= 0; part = text.IndexOf("\r\n" + delimiter, part + delimiter.Length))
        {
            int headersStart = text.IndexOf("\r\n", part + 1) + 2;
            int headersEnd = text.IndexOf("\r\n\r\n", headersStart);
            if (headersStart < 2 || headersEnd < 0) break;
            Match fileName = Regex.Match(text.Substring(headersStart, headersEnd - headersStart), @"filename=""([^""]*)""", RegexOptions.IgnoreCase);
            if (!fileName.Success || fileName.Groups[1].Value == "") continue;

            int dataStart = headersEnd + 4;
            int dataEnd = text.IndexOf("\r\n" + delimiter, dataStart);
            if (dataEnd < 0) return "ERROR: the file part has no end";
            string saved = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Path.GetFileName(fileName.Groups[1].Value);
            try
            {
                using (FileStream file = File.Create(Path.Combine(folder, saved))) file.Write(body, dataStart, dataEnd - dataStart);
            }
            catch (Exception e)
            {
                return "ERROR: cannot save the file: " + e.Message;
            }
            return "OK " + saved;
        }
        return "ERROR: no file part in the request";
    }
}

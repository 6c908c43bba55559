using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace libMain
{
    /// <summary>One thing on the kiosk's ticket: a text, the text of a file, or an image.</summary>
    public class PrintObj
    {
        public int line;
        public float x, y;
        public string font;
        public int size;
        /// <summary>0: data is the text; 1: data names a text file; 2: data names an image file.</summary>
        public int type;
        public string data;

        public PrintObj(int line, float x, float y, string font, int size, int type, string data)
        {
            this.line = line;
            this.x = x;
            this.y = y;
            this.font = font;
            this.size = size;
            this.type = type;
            this.data = data;
        }
    }

    /// <summary>Prints the kiosk's ticket, every object on one page, on the printer named PrinterName.</summary>
    public class LibPrinter
    {
        public string PrinterName = String.Empty;
        public List<PrintObj> objs = new List<PrintObj>();

        public void Print()
        {
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings.PrinterName = PrinterName;
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += PrintPage;
                doc.Print();
            }
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            foreach (PrintObj obj in objs)
            {
                using (Font font = new Font(obj.font, obj.size))
                {
                    // "line" moves the object down by that many lines of its own font.
                    float y = obj.y + obj.line * font.GetHeight(e.Graphics);
                    switch (obj.type)
                    {
                        case 0: e.Graphics.DrawString(obj.data, font, Brushes.Black, obj.x, y); break;
                        case 1: e.Graphics.DrawString(File.ReadAllText(obj.data), font, Brushes.Black, obj.x, y); break;
                        case 2:
                            using (Image image = Image.FromFile(obj.data)) e.Graphics.DrawImage(image, obj.x, y);
                            break;
                    }
                }
            }
            e.HasMorePages = false;
        }
    }
}

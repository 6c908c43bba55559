// Stand-in for the third-party ImageListView control: the renderer that draws its cells, and the
// renderer of this program, which also writes each photo's print format and copies.
using System.Drawing;

namespace Manina.Windows.Forms
{
    public class ImageListViewRenderer
    {
        /// <summary>Draws an item's cell: highlight when selected, thumbnail, and its Text below.</summary>
        public virtual void DrawItem(Graphics g, ImageListViewItem item, Rectangle bounds)
        {
            if (item.Selected) g.FillRectangle(SystemBrushes.Highlight, Rectangle.Inflate(bounds, -2, -2));
            Size size = item.owner.ThumbnailSize;
            Image image = item.GetThumbnail();
            if (image != null)
            {
                float scale = System.Math.Min(1f, System.Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height));
                int width = (int)(image.Width * scale), height = (int)(image.Height * scale);
                g.DrawImage(image, bounds.X + (bounds.Width - width) / 2, bounds.Y + 6 + (size.Height - height) / 2, width, height);
            }
            DrawLine(g, item, bounds, 0, item.Text);
        }

        /// <summary>Writes one line of text under the thumbnail, line 0 first.</summary>
        protected void DrawLine(Graphics g, ImageListViewItem item, Rectangle bounds, int line, string text)
        {
            Font font = item.owner.Font;
            RectangleF area = new RectangleF(bounds.X + 2, bounds.Y + item.owner.ThumbnailSize.Height + 8 + line * font.Height, bounds.Width - 4, font.Height);
            using (StringFormat format = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                g.DrawString(text, font, item.Selected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, area, format);
        }
    }

    public static class ImageListViewRenderers
    {
        /// <summary>The program's renderer: the cell also shows the print format and the copies.</summary>
        public class RaffaelloRenderer : ImageListViewRenderer
        {
            public override void DrawItem(Graphics g, ImageListViewItem item, Rectangle bounds)
            {
                base.DrawItem(g, item, bounds);
                DrawLine(g, item, bounds, 1, item.PrintFormat + "  x" + item.PrintCopies);
            }
        }
    }
}

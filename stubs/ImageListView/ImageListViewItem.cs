// Stand-in for the third-party ImageListView control: its items and item collections, with the
// print fields that this program added to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using libMain;

namespace Manina.Windows.Forms
{
    /// <summary>One photo in the list, with the print format and the number of copies ordered.</summary>
    public class ImageListViewItem
    {
        internal ImageListView owner;
        string fileName;
        string printFormat;
        int printCopies = 1;
        bool selected;
        bool editing;
        bool unreadable;
        Image thumbnail;

        internal ImageListViewItem(string fileName)
        {
            this.fileName = fileName;
            Text = Path.GetFileName(fileName);
            // CalculateCost looks every item's format up among the configured ones.
            printFormat = Session.GetStr("PrintFormat01Info", String.Empty);
        }

        public string Text { get; set; }
        /// <summary>True for a temporary copy made for editing, which the program deletes later.</summary>
        public bool IsCopy { get; set; }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; Update(); }
        }

        public int Index
        {
            get { return owner == null ? -1 : owner.Items.IndexOf(this); }
        }

        public bool Selected
        {
            get { return selected; }
            set { if (SetSelected(value) && owner != null) owner.OnSelectionChanged(); }
        }

        public string PrintFormat
        {
            get { return printFormat; }
            set { printFormat = value; Redraw(); }
        }

        public int PrintCopies
        {
            get { return printCopies; }
            set { printCopies = value; Redraw(); }
        }

        /// <summary>Until EndEdit the file may be rewritten, so its thumbnail is not read.</summary>
        public void BeginEdit()
        {
            editing = true;
        }

        public void EndEdit()
        {
            editing = false;
            Redraw();
        }

        /// <summary>Drops the thumbnail, so that it is made again from the file.</summary>
        public void Update()
        {
            DropThumbnail();
            Redraw();
        }

        internal bool SetSelected(bool value)
        {
            if (selected == value) return false;
            selected = value;
            return true;
        }

        internal void DropThumbnail()
        {
            if (thumbnail != null) thumbnail.Dispose();
            thumbnail = null;
            unreadable = false;
        }

        void Redraw()
        {
            if (owner != null) owner.Invalidate();
        }

        /// <summary>
        /// The thumbnail, made once from the file and kept; DefaultImage while the item is edited,
        /// ErrorImage for a file that cannot be read.
        /// </summary>
        internal Image GetThumbnail()
        {
            if (editing) return owner.DefaultImage;
            if (thumbnail == null && !unreadable)
            {
                try
                {
                    // The file is read whole and closed, so the program can rewrite it later.
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
                    using (Image photo = Image.FromStream(stream))
                    {
                        Size size = owner.ThumbnailSize;
                        float scale = Math.Min((float)size.Width / photo.Width, (float)size.Height / photo.Height);
                        thumbnail = new Bitmap(photo, Math.Max(1, (int)(photo.Width * scale)), Math.Max(1, (int)(photo.Height * scale)));
                    }
                }
                catch (Exception)
                {
                    unreadable = true;
                    return owner.ErrorImage;
                }
                owner.OnThumbnailCached(this);
            }
            return unreadable ? owner.ErrorImage : thumbnail;
        }
    }

    public class ImageListViewItemCollection : IEnumerable<ImageListViewItem>
    {
        readonly ImageListView owner;
        internal readonly List<ImageListViewItem> list = new List<ImageListViewItem>();

        internal ImageListViewItemCollection(ImageListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ImageListViewItem this[int index]
        {
            get { return list[index]; }
        }

        internal int IndexOf(ImageListViewItem item)
        {
            return list.IndexOf(item);
        }

        public void AddRange(string[] fileNames)
        {
            foreach (string fileName in fileNames) list.Add(new ImageListViewItem(fileName) { owner = owner });
            owner.Invalidate();
        }

        public void Remove(ImageListViewItem item)
        {
            RemoveAt(list.IndexOf(item));
        }

        public void RemoveAt(int index)
        {
            ImageListViewItem item = list[index];
            list.RemoveAt(index);
            item.DropThumbnail();
            item.owner = null;
            if (item.Selected) owner.OnSelectionChanged();
            else owner.Invalidate();
        }

        public void Clear()
        {
            while (list.Count > 0) RemoveAt(list.Count - 1);
        }

        public IEnumerator<ImageListViewItem> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The selected items in list order, worked out afresh on each use.</summary>
    public class SelectedItemCollection : IEnumerable<ImageListViewItem>
    {
        readonly ImageListViewItemCollection items;

        internal SelectedItemCollection(ImageListViewItemCollection items)
        {
            this.items = items;
        }

        List<ImageListViewItem> Current
        {
            get { return items.list.FindAll(item => item.Selected); }
        }

        public int Count
        {
            get { return Current.Count; }
        }

        public ImageListViewItem this[int index]
        {
            get { return Current[index]; }
        }

        /// <summary>Goes over a snapshot, so items may be removed inside a foreach.</summary>
        public IEnumerator<ImageListViewItem> GetEnumerator()
        {
            return Current.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

/*
 * Loads thumbnails for the items of an ImageListView one at a time on a BackgroundWorker. Each run
 * starts the next one from its completion handler, so loads follow one after another. BeginLoad
 * starts a pass at the first visible item and walks down through the visible items. It then
 * alternates between items above and below the view until neither side has an item without an
 * image. Scrolling or removing an item records the new first visible index in requireIndex, and
 * the next completion restarts the pass there. Each thumbnail is cached both in a dictionary keyed
 * by file name and in a .thm file beside the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using WindowsMobile;
using System.Windows.Forms;
namespace SolvaVel.UILibrary
{
    class ImageLoader
    {
        ImageListView listView;
        BackgroundWorker worker;
        Dictionary<string, Image> thumbImgs;
        FileHelper fileHelper;
        /// <summary>
        /// Index of the first visible item recorded after a scroll or removal; -1 means no restart
        /// is pending. The completion handler consumes it and resets it to -1.
        /// </summary>
        int requireIndex = -1;
        /// <summary>
        /// Set when the list view is disposed during a run, so the completion handler stops without
        /// touching the item or starting another run.
        /// </summary>
        bool loadCancel = false;
        /// <summary>
        /// True during a single-item Load; the completion handler then returns after setting that
        /// item's image instead of choosing a next item.
        /// </summary>
        bool loadSingle = false;
        /// <summary>
        /// Set once GetNextItemIndex finds nothing left to load; Load accepts single-item requests
        /// only after that.
        /// </summary>
        bool loadComplete = false;
        /// <summary>
        /// Where GetNextItemIndex looks next: Middle walks the visible items, while Top and Bottom
        /// scan above and below the view.
        /// </summary>
        LoadDirection direct = LoadDirection.Middle;
        ImageListViewItem currentItem;

        public event MissFileEventHandler OnMissFile;

        /// <summary>
        /// Set when a scan below or above the view finds no item without an image, so the search
        /// stops switching to that side.
        /// </summary>
        bool noneAtBottom = false;
        bool noneAtTop = false;

        public ImageLoader(ImageListView listView)
        {
            this.listView = listView;
            this.listView.FirstVisibleItemChanged += new EventHandler(listView_FirstVisibleItemChanged);
            this.listView.AfterItemRemoved += new EventHandler(listView_AfterItemRemoved);
            this.listView.Disposed += new EventHandler(listView_Disposed);
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            thumbImgs = new Dictionary<string, Image>();
            fileHelper = new FileHelper();
        }
        /// <summary>
        /// Scans from the first visible item and returns the first one whose bounds fall outside
        /// the client area, which is the item just past the view. If every remaining item
        /// intersects, it returns the last item; it returns null when the list is empty.
        /// </summary>
        public ImageListViewItem LastVisibleItem
        {
            get
            {
                if (listView.Items.Count > 0)
                {
                    for (int i = listView.FirstVisibleItem.Index; i < listView.Items.Count; i++)
                    {
                        if (!listView.ClientRectangle.IntersectsWith(listView.Items[i].Bounds))
                        {
                            return listView.ImageItems[i];
                        }
                    }
                    return listView.ImageItems[listView.ImageItems.Count - 1];
                }
                else
                    return null;
            }
        }
        public Dictionary<string, Image> ThumbImgs
        {
            get { return thumbImgs; }
        }
        public bool IsBusy
        {
            get
            {
                return worker.IsBusy;
            }
        }
        public void BeginLoad()
        {
            BeginLoad("");
        }
        /// <summary>
        /// Ignored while a run is in progress. Resets the cancel, single, completion and exhaustion
        /// flags so a new pass starts at the first visible item in Middle mode.
        /// </summary>
        public void BeginLoad(string path)
        {
            if (!worker.IsBusy)
            {
                loadCancel = false;
                loadSingle = false;
                loadComplete = false;
                noneAtBottom = false;
                noneAtTop = false;
                currentItem = listView.FirstVisibleItem;
                direct = LoadDirection.Middle;
                if (string.IsNullOrEmpty(path))
                    worker.RunWorkerAsync();
                else
                    worker.RunWorkerAsync(path);
            }

        }
        public void Load(ImageListViewItem item)
        {
            Load(item, "");
        }
        /// <summary>
        /// Reloads one item, but only after a full pass has finished and no run is active;
        /// otherwise the call does nothing.
        /// </summary>
        public void Load(ImageListViewItem item, string path)
        {
            if (loadComplete && !worker.IsBusy)
            {
                loadCancel = false;
                loadSingle = true;
                currentItem = item;
                if (string.IsNullOrEmpty(path))
                    worker.RunWorkerAsync();
                else
                    worker.RunWorkerAsync(path);
            }
        }

        /// <summary>
        /// Chooses the next item after index, returning -1 when neither side of the view has an
        /// item without an image. Example: with first visible item 10 and LastVisibleItem 15,
        /// Middle returns 11, then 12, and so on, skipping items that already have an image. Past
        /// 15 it switches to Top, and each find above flips to Bottom unless that side is
        /// exhausted, so loads alternate above and below the view.
        /// </summary>
        private int GetNextItemIndex(int index)
        {
            switch (direct)
            {
                case LoadDirection.Middle:
                    if (index + 1 > this.LastVisibleItem.Index)
                    {
                        direct = LoadDirection.Top;
                        return GetNextItemIndex(index);
                    }
                    else
                    {
                        if (!listView.ImageItems[index + 1].HasImage)
                        {
                            return ++index;

                        }
                        else
                        {
                            return GetNextItemIndex(++index);
                        }
                    }
                case LoadDirection.Bottom:
                    for (int i = LastVisibleItem.Index + 1; i < listView.Items.Count; i++)
                    {
                        if (!listView.ImageItems[i].HasImage)
                        {
                            // Switch sides only while the top still has work, so loads alternate
                            // between above and below.
                            if (!noneAtTop)
                                direct = LoadDirection.Top;
                            return listView.Items[i].Index;
                        }
                    }
                    // Nothing is left below, so try the top once more; when the top is exhausted
                    // too, control falls through to -1.
                    noneAtBottom = true;
                    if (!noneAtTop)
                    {
                        direct = LoadDirection.Top;
                        return GetNextItemIndex(index);
                    }
                    break;
                case LoadDirection.Top:
                    for (int i = listView.FirstVisibleItem.Index - 1; i >= 0; i--)
                    {
                        if (!listView.ImageItems[i].HasImage)
                        {
                            if (!noneAtBottom)
                                direct = LoadDirection.Bottom;
                            return listView.Items[i].Index;
                        }
                    }
                    noneAtTop = true;
                    if (!noneAtBottom)
                    {
                        direct = LoadDirection.Bottom;
                        return GetNextItemIndex(index);
                    }
                    break;
            }

            return -1;
        }
        private bool NeedToLoad(ImageListViewItem item)
        {
            if (item != null && item.Index >= 0 && item.Index < listView.Items.Count)
            {
                CopyStruct copyStruct = item.Tag as CopyStruct;
                string path = copyStruct.DestFileName;
                if (!ThumbImgs.ContainsKey(path))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Applies the result of a run and, unless this was a single load, starts the next run.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (loadCancel || currentItem == null)
            {
                return;
            }
            if (e.Error == null && e.Result != null && !loadCancel)
            {
                Image img = e.Result as Image;
                if (currentItem != null && currentItem.Index >= 0 && img != null)
                    currentItem.Image = img;
            }
            else
            {
                // A null result is reported through OnMissFile with the item's index. It comes
                // from a null Tag, a missing or unreadable file, or an error.
                if (!loadCancel)
                {
                    if (OnMissFile != null)
                        OnMissFile(this, currentItem.Index);
                }
            }
            if (loadSingle)
                return;

            // With no pending scroll, continue the current pass; when GetNextItemIndex returns -1
            // the pass is done, and loadComplete lets Load run.
            if (requireIndex < 0 && currentItem.Index >= 0 && !loadCancel)
            {
                int index = GetNextItemIndex(currentItem.Index);
                if (index >= 0 && !loadCancel)
                {
                    currentItem = listView.ImageItems[index];
                    worker.RunWorkerAsync();
                }
                else
                {
                    if (!loadCancel)
                    {
                        loadComplete = true;
                        return;
                    }
                }
            }
            else
            {
                if (!loadCancel)
                {
                    // A scroll or removal happened, so restart at the recorded index in Middle
                    // mode with both exhaustion flags cleared, which fills the new view first.
                    if (requireIndex >= 0 && requireIndex < listView.Items.Count && !loadCancel)
                    {
                        currentItem = listView.ImageItems[requireIndex];
                        requireIndex = -1;
                        direct = LoadDirection.Middle;
                        noneAtBottom = noneAtTop = false;
                        worker.RunWorkerAsync();
                        return;
                    }
                    else
                    {
                        // The recorded index is out of range or the current item's index is
                        // negative, so restart from the first visible item.
                        if (!loadCancel)
                        {
                            currentItem = listView.FirstVisibleItem;
                            direct = LoadDirection.Middle;
                            if (currentItem.Index >= 0)
                                worker.RunWorkerAsync();
                        }
                    }
                }
            }
        }
        void listView_Disposed(object sender, EventArgs e)
        {
            if (worker.IsBusy)
                loadCancel = true;
        }
        /// <summary>
        /// Only the index is recorded here; the switch happens in the completion handler, so a
        /// running load is not interrupted.
        /// </summary>
        void listView_AfterItemRemoved(object sender, EventArgs e)
        {
            if (listView.FirstVisibleItem != null)
                requireIndex = listView.FirstVisibleItem.Index;

        }
        void listView_FirstVisibleItemChanged(object sender, EventArgs e)
        {
            if (listView.FirstVisibleItem != null)
                requireIndex = listView.FirstVisibleItem.Index;
        }
        /// <summary>
        /// Runs on the worker thread for currentItem. It copies the file from the device when the
        /// destination file is missing. It then takes the thumbnail from the .thm cache, or builds
        /// one at the list view's image size and saves it as .thm.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CopyStruct copyStruct = currentItem.Tag as CopyStruct;
            if (copyStruct == null)
                return;
            if (!File.Exists(copyStruct.DestFileName))
            {
                fileHelper.CopyFromDevice(copyStruct);
            }
            string filename = copyStruct.DestFileName;
            Image thumbImage = null;
            if (File.Exists(copyStruct.DestFileName + ".thm"))
            {
                using (FileStream fs = new FileStream(copyStruct.DestFileName + ".thm", FileMode.Open))
                {
                    // Copying into a new Bitmap lets the stream close, since an image made by
                    // Image.FromStream needs its stream open for its lifetime.
                    using (Image cached = Image.FromStream(fs))
                        thumbImage = new Bitmap(cached);
                }
            }
            else
            {
                // A failure while reading or scaling leaves thumbImage null, and the item is then
                // reported missing; a failure only in saving keeps the thumbnail without a .thm
                // file.
                try
                {
                    // The stream is closed once the thumbnail is made, so the source file is not
                    // kept locked.
                    using (FileStream fs = new FileStream(filename, FileMode.Open))
                    {
                        using (Image image = Image.FromStream(fs))
                            thumbImage = ImageListView.CreateThumbnail(image, listView.ImageSize);
                    }
                    thumbImage.Save(Path.GetFullPath(copyStruct.DestFileName + ".thm"));
                }
                catch (Exception)
                {
                }
            }
            if (thumbImage == null)
            {
                e.Result = null;
                return;
            }
            // Keyed by the destination file name; a repeat load replaces the earlier entry instead
            // of throwing on a duplicate key.
            if (!thumbImgs.ContainsKey(filename))
                thumbImgs.Add(filename, thumbImage);
            else
                thumbImgs[filename] = thumbImage;
            e.Result = thumbImage;
        }
    }
}

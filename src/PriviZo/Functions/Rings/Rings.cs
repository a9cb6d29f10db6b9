/*
 * Keeps an in-memory list of ringtone entries built from the .wav and .mp3 files on the device,
 * and lets callers find, rename, repoint or remove entries. LoadList rebuilds the list from
 * scratch. The lookups and updates then walk it in order and act on the first entry that matches.
 * Entries are matched by GUID, by full file path or by name. Paths are the only key that stays the
 * same across reloads, so most updates key on them.
 */
namespace PriviZo.Functions.Rings
{
    using PriviZo.SDK.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using WindowsMobile;

    public class Rings
    {
        /// <summary>
        /// Holds RingNode objects only: every lookup casts each element to RingNode, so any other
        /// type stored here makes those loops throw InvalidCastException.
        /// </summary>
        public ArrayList alRings = new ArrayList();
        private string ringTempPath = (Folder.TempFolder + @"Ringtones.plist");

        public Rings()
        {
        }

        /// <summary>
        /// Linear search that returns the first entry whose GUID equals the trimmed argument, or
        /// null. Only the argument is trimmed, not the stored GUID. A null guid throws as soon as
        /// the list has one entry.
        /// </summary>
        public RingNode getRing(string guid)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).GUID == guid.Trim())
                {
                    return (RingNode) this.alRings[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when index is at or past the end. A negative index is not caught here, so
        /// the ArrayList indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public RingNode getRing(int index)
        {
            if (index < this.alRings.Count)
            {
                return (RingNode) this.alRings[index];
            }
            return null;
        }

        /// <summary>
        /// Same match as getRing(string), but returns the position, or -1 when no entry matches.
        /// </summary>
        public int getRingIndex(string guid)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).GUID == guid.Trim())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the full stored path. Unlike the GUID lookups,
        /// the argument is not trimmed.
        /// </summary>
        public RingNode getRingByFileName(string fileName)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).FileFullPath == fileName)
                {
                    return (RingNode) this.alRings[i];
                }
            }
            return null;
        }

        public RingNode getRingByName(string name)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).Name == name)
                {
                    return (RingNode) this.alRings[i];
                }
            }
            return null;
        }

        public void LoadList()
        {
            // Clearing first makes each call a full rebuild. GUIDs come from Guid.NewGuid, so an
            // entry gets a new GUID on every load, and a GUID kept by a caller does not survive a
            // reload.
            this.alRings.Clear();
            DeviceFolder folder = new DeviceFolder();
            string documents = folder.Documents;
            List<FileItem> files = new List<FileItem>();
            // Trimming trailing backslashes and adding one gives exactly one separator, whether or
            // not the folder string already ends with one.
            files = DirectoryDevice.GetFiles(documents.TrimEnd(new char[] { '\\' }) + @"\");
            foreach (FileItem item in files)
            {
                // The extension test is case-insensitive because of ToLower, so "Tone.MP3" is
                // included.
                if (item.FileName.ToLower().EndsWith(".wav") || item.FileName.ToLower().EndsWith(".mp3"))
                {
                    // Name drops only the last extension: "Song.Live.mp3" gets the Name
                    // "Song.Live".
                    RingNode node = new RingNode {
                        FileFullPath = documents.TrimEnd(new char[] { '\\' }) + @"\" + item.FileName,
                        GUID = Guid.NewGuid().ToString(),
                        Name = item.FileName.Substring(0, item.FileName.LastIndexOf('.')),
                        NodeType = RingType.itunes
                    };
                    this.alRings.Add(node);
                }
            }
            // Storage-card files are appended after the main Documents files, so on equal names or
            // paths the by-name and by-path lookups find the main-memory entry first.
            if (folder.Contains(folder.DocumentsFlashCard))
            {
                documents = folder.DocumentsFlashCard;
                files = new List<FileItem>();
                files = DirectoryDevice.GetFiles(documents.TrimEnd(new char[] { '\\' }) + @"\");
                foreach (FileItem item2 in files)
                {
                    if (item2.FileName.ToLower().EndsWith(".wav") || item2.FileName.ToLower().EndsWith(".mp3"))
                    {
                        RingNode node2 = new RingNode {
                            FileFullPath = documents.TrimEnd(new char[] { '\\' }) + @"\" + item2.FileName,
                            GUID = Guid.NewGuid().ToString(),
                            Name = item2.FileName.Substring(0, item2.FileName.LastIndexOf('.')),
                            NodeType = RingType.itunes
                        };
                        this.alRings.Add(node2);
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the first entry with this exact path and reports whether one was found.
        /// </summary>
        public bool RemoveRing(string ringFileName)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).FileFullPath == ringFileName)
                {
                    this.alRings.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Repoints the first entry whose path equals ringOldPath. Later lookups must then use
        /// NewPath.
        /// </summary>
        public bool UpdateFilefullPath(string NewPath, string ringOldPath)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).FileFullPath == ringOldPath)
                {
                    ((RingNode) this.alRings[i]).FileFullPath = NewPath;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keyed by full path rather than by name, so renaming never depends on names being unique.
        /// </summary>
        public bool UpdateRingName(string NewName, string ringFileName)
        {
            for (int i = 0; i < this.alRings.Count; i++)
            {
                if (((RingNode) this.alRings[i]).FileFullPath == ringFileName)
                {
                    ((RingNode) this.alRings[i]).Name = NewName;
                    return true;
                }
            }
            return false;
        }
    }
}

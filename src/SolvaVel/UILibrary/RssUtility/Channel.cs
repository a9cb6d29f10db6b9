using System;
using System.Collections.Generic;

namespace SolvaVel.UILibrary.RssUtility
{
    /// <summary>
    /// One news channel of a site: its title (the key in both ini files), its feed link, the id the
    /// news server knows a system channel by, and whether it is checked for download.
    /// </summary>
    public class Channel
    {
        private List<Item> items = new List<Item>();

        public Channel(string title, string link)
        {
            this.Title = title;
            this.Link = link;
        }

        public Channel(string title, string link, int id)
            : this(title, link)
        {
            this.ID = id;
        }

        public string Title { get; set; }

        public string Link { get; set; }

        public int ID { get; set; }

        public DateTime LastModified { get; set; }

        public bool IsChecked { get; set; }

        /// <summary>The items saved by the last download.</summary>
        public List<Item> Items
        {
            get { return items; }
        }
    }
}

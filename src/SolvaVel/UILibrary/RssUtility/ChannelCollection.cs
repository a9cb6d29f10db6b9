using System.Collections;

namespace SolvaVel.UILibrary.RssUtility
{
    /// <summary>
    /// The channels of one site, typed on CollectionBase like Sites. A site is a system site (its
    /// channels come from the news server) unless it is marked otherwise.
    /// </summary>
    public class ChannelCollection : CollectionBase
    {
        private string site = string.Empty;
        private bool isSystem = true;

        public string Site
        {
            get { return site; }
            set { site = value; }
        }

        public bool IsSystem
        {
            get { return isSystem; }
            set { isSystem = value; }
        }

        public Channel this[int index]
        {
            get { return (Channel)List[index]; }
            set { List[index] = value; }
        }

        public int Add(Channel channel)
        {
            return List.Add(channel);
        }

        public void Remove(Channel channel)
        {
            List.Remove(channel);
        }
    }
}

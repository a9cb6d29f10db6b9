/*
 * A CollectionBase list typed to ChannelCollection elements. It adds a casting indexer, an Add
 * that returns the new index, and a Remove by value that drops the first matching element and
 * throws ArgumentException when no element matches.
 */
using System.Collections.Generic;
using System.Collections;

namespace SolvaVel.UILibrary.RssUtility
{
    public class Sites : CollectionBase
    {
        public Sites()
        {

        }

        //声明Sites的索引器
        public ChannelCollection this[int index]
        {
            get { return (ChannelCollection)List[index]; }
            set { List[index] = value; }
        }

        //声明了一个向集合中增加元素的Add方法
        public int Add(ChannelCollection channelcollection)
        {
            return List.Add(channelcollection);
        }

        //声明了一个从集合中删除元素的Remove方法
        public void Remove(ChannelCollection channelcollection)
        {
            List.Remove(channelcollection);
        }
    }
}

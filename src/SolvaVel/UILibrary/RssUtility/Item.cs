/*
 * A data holder for one feed entry. Each setter stores a string, and PubDate is normalised through
 * C_Date into "yyyy-MM-dd HH:mm:ss". Article starts as an empty string, while the other fields
 * start as null.
 */
using System;

namespace SolvaVel.UILibrary.RssUtility
{
    public class Item
    {
        public Item()
        {
        }
        private string title;
        private string link;
        private string description;
        private string pubDate;
        private string article=string.Empty;

        public string Title
        {
            get { return title; }
            // The setter calls ToString on the value, so assigning null throws
            // NullReferenceException; the same holds for Link, Description and Article.
            set { title = value.ToString(); }
        }

        public string Link
        {
            get { return link; }
            set { link = value.ToString(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value.ToString(); }
        }

        public string PubDate
        {
            get { return pubDate; }
            set 
            {
                // Whatever string arrives is reparsed and reformatted before it is stored.
                pubDate = C_Date(value);
            }
        }

        //香喷喷热乎乎的内容
        public string Article
        {
            get { return article; }
            set { article = value.ToString(); }
        }

        //日期格式化
        private string C_Date(string input)
        {
            DateTime dt;
            try
            {
                // Parsing uses the current culture, and a null input yields DateTime.MinValue
                // instead of reaching the catch.
                dt = Convert.ToDateTime(input);
            }
            catch
            {
                // Any unparseable text falls back to the current time, so PubDate always holds a
                // formatted timestamp.
                dt = DateTime.Now;
            }
            // Formats with a 24-hour clock and zero padding, so values of this form sort correctly
            // as plain strings.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}

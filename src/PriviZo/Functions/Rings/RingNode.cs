
/*
 * Holds one ring entry's identifier, name, file path, type and size as plain settable properties,
 * each backed by a private field with no validation.
 */
namespace PriviZo.Functions.Rings
{
    public class RingNode
    {
        /// <summary>
        /// The string fields start empty, so reading them before any assignment returns an empty
        /// string rather than null.
        /// </summary>
        private string guid = string.Empty;
        public string FileFullPath
        {
            get { return fileFullPath; }
            set { fileFullPath = value; }
        }

        public string GUID
        {
            get { return guid; }
            set { guid = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string name = string.Empty;

        private string fileFullPath = string.Empty;

        private RingType ringType;
        public RingType NodeType
        {
            get { return ringType; }
            set { ringType = value; }
        }

        /// <summary>
        /// The size is an int that starts at 0; nothing here rejects negative values.
        /// </summary>
        private int fileSize;
        public int FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }
    }
}

// Stand-in for the program's skin library ResourceDll. There is no art: every image it hands out
// is a blank placeholder of a usable size, every icon a blank icon.
using System.Drawing;

namespace ResourceDll
{
    public class ResourceDll
    {
        private static ResourceDll instance;

        public static ResourceDll GetInstance()
        {
            if (instance == null)
                instance = new ResourceDll();
            return instance;
        }

        /// <summary>A new blank placeholder for the named skin image: light for backgrounds, grey otherwise.</summary>
        public Image GetImage(string name)
        {
            string n = (name ?? "").ToLowerInvariant();
            bool background = n.StartsWith("bgr") || n.StartsWith("background");
            Bitmap image = background ? new Bitmap(400, 300) : new Bitmap(80, 24);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(background ? Color.FromArgb(246, 246, 246) : Color.FromArgb(214, 214, 214));
            return image;
        }

        /// <summary>A blank 16x16 placeholder icon.</summary>
        public Icon GetIcon(string name)
        {
            const int size = 16, pixels = size * size * 4, mask = size * 4;
            var ms = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(ms);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + pixels + mask); w.Write(22);
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(pixels + mask); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            for (int i = 0; i < size * size; i++)
                w.Write(unchecked((int)0xFFD6D6D6));
            w.Write(new byte[mask]);
            ms.Position = 0;
            return new Icon(ms);
        }
    }
}

// Stand-in for the program's PC-side library WindowsComputer: the table of contact fields that the
// exports and imports use, and image helpers for contact photos.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WindowsMobile;

namespace WindowsComputer
{
    public class MapTableItem
    {
        /// <summary>The field, a PIMPR_CONTACT value.</summary>
        public int ID { get; set; }
        public string Text { get; set; }
    }

    public class MapTable : List<MapTableItem>
    {
    }

    public class ContactManager
    {
        public class MapTable : WindowsComputer.MapTable
        {
        }

        /// <summary>Every contact field, in PIMPR_CONTACT order, named by its PIMPR_CONTACT name without PIMPR_.</summary>
        public static MapTable GetMapTable()
        {
            var table = new MapTable();
            foreach (PIMPR_CONTACT field in Enum.GetValues(typeof(PIMPR_CONTACT)))
                table.Add(new MapTableItem { ID = (int)field, Text = field.ToString().Substring(6) });
            return table;
        }
    }

    public static class ImageClass
    {
        /// <summary>The image of JPEG (or other image) bytes; null for no bytes or bytes that are no image.</summary>
        public static Image LoadImageByByteArrey(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;
            try
            {
                return new Bitmap(new MemoryStream(bytes));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>The image as JPEG bytes; null for no image.</summary>
        public static byte[] LoadByteArreyByImage(Image image)
        {
            if (image == null)
                return null;
            using (var stream = new MemoryStream())
            {
                new Bitmap(image).Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        public static Image GetThumbnail(Image image, int width, int height)
        {
            return GetThumbnail(image, width, height, true);
        }

        /// <summary>The image fitted into width x height; keepSmall leaves a smaller image at its own size.</summary>
        public static Image GetThumbnail(Image image, int width, int height, bool keepSmall)
        {
            return PriviZo.SDK.Utility.Common.MakeThumbnail(image, width, height, keepSmall);
        }
    }
}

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

        /// <summary>The fields the contact list has columns for, by PIMPR_CONTACT name without PIMPR_, and their Contact.Columns keys.</summary>
        private static readonly Dictionary<string, string> Columns = new Dictionary<string, string>
        {
            { "FILEAS", "FileAs" }, { "COMPANY_NAME", "CompanyName" }, { "MOBILE_TELEPHONE_NUMBER", "MobileTelephoneNumber" },
            { "HOME_TELEPHONE_NUMBER", "HomeTelephoneNumber" }, { "BUSINESS_TELEPHONE_NUMBER", "BusinessTelephoneNumber" },
            { "ASSISTANT_TELEPHONE_NUMBER", "AssistantTelephoneNumber" }, { "EMAIL1_ADDRESS", "Email1" }, { "EMAIL2_ADDRESS", "Email2" },
            { "EMAIL3_ADDRESS", "Email3" }, { "IM1_ADDRESS", "IM1" }, { "IM2_ADDRESS", "IM2" }, { "IM3_ADDRESS", "IM3" },
            { "HOME_ADDRESS", "HomeAddress" }, { "WORK_ADDRESS", "BusinessAddress" }, { "ALT_ADDRESS", "OtherAddress" }, { "WEB_PAGE", "Url" },
        };

        /// <summary>
        /// Every contact field, in PIMPR_CONTACT order, labelled as the program shows it: the list's
        /// column text (Contact.Columns.*) where it has one, else the field's name in words.
        /// </summary>
        public static MapTable GetMapTable()
        {
            var table = new MapTable();
            foreach (PIMPR_CONTACT field in Enum.GetValues(typeof(PIMPR_CONTACT)))
            {
                string name = field.ToString().Substring(6), key;
                table.Add(new MapTableItem { ID = (int)field, Text = Columns.TryGetValue(name, out key)
                    ? selmevio.ndWin32.Resource.GetInstance().GetString("Contact.Columns." + key)
                    : name.Substring(0, 1) + name.Substring(1).ToLowerInvariant().Replace('_', ' ') });
            }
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

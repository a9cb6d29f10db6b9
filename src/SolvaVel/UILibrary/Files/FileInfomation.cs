/*
 * Wraps the Windows shell call SHGetFileInfo to fetch a file's icon and type name, and adds
 * helpers that make washed-out copies of images and icons. GetFileIcon fills an SHFILEINFO through
 * the P/Invoke declaration using icon flags, then wraps the returned handle in a managed Icon.
 * GetFileTransparentIcon builds on it by painting that icon onto an ARGB bitmap and covering it
 * with translucent white. GetFileTypeName creates an empty file with the same name in a temporary
 * folder, asks the shell for its type name, then deletes it. The icon and type-name methods
 * swallow exceptions and return null or an empty string instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

namespace SolvaVel.UILibrary.Files
{
    /// <summary>
    /// 文件信息类
    /// </summary>
    public static class FileInfomation
    {
        #region 枚举,成员,结构体,DllImport
        /// <summary>
        ///  用于设置文件属性
        /// </summary>
        public enum FileAttributeFlags : int
        {
            /// <summary>
            /// Each value is a single bit, so values can be OR-ed together; FILE_ATTRIBUTE_NORMAL
            /// (0x80) is the value GetFileTypeName passes as the attribute argument.
            /// </summary>
            FILE_ATTRIBUTE_READONLY = 0x00000001,
            FILE_ATTRIBUTE_HIDDEN = 0x00000002,
            FILE_ATTRIBUTE_SYSTEM = 0x00000004,
            FILE_ATTRIBUTE_DIRECTORY = 0x00000010,
            FILE_ATTRIBUTE_ARCHIVE = 0x00000020,
            FILE_ATTRIBUTE_DEVICE = 0x00000040,
            FILE_ATTRIBUTE_NORMAL = 0x00000080,
            FILE_ATTRIBUTE_TEMPORARY = 0x00000100,
            FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200,
            FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400,
            FILE_ATTRIBUTE_COMPRESSED = 0x00000800,
            FILE_ATTRIBUTE_OFFLINE = 0x00001000,
            FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000,
            FILE_ATTRIBUTE_ENCRYPTED = 0x00004000
        }

        /// <summary>
        /// The SHGFI_* flags are OR-ed into the uFlags argument of SHGetFileInfo; GetFileIcon
        /// combines SHGFI_ICON with a size flag, and GetFileTypeName uses SHGFI_TYPENAME alone.
        /// </summary>
        public const uint SHGFI_ICON = 0x000000100;     // get icon 
        public const uint SHGFI_DISPLAYNAME = 0x000000200;     // get display name 
        public const uint SHGFI_TYPENAME = 0x000000400;     // get type name 
        public const uint SHGFI_ATTRIBUTES = 0x000000800;     // get attributes 
        public const uint SHGFI_ICONLOCATION = 0x000001000;     // get icon location 
        public const uint SHGFI_EXETYPE = 0x000002000;     // return exe type 
        public const uint SHGFI_SYSICONINDEX = 0x000004000;     // get system icon index 
        public const uint SHGFI_LINKOVERLAY = 0x000008000;     // put a link overlay on icon 
        public const uint SHGFI_SELECTED = 0x000010000;     // show icon in selected state 
        public const uint SHGFI_ATTR_SPECIFIED = 0x000020000;    // get only specified attributes 
        /// <summary>
        /// Because this flag is zero, OR-ing it changes nothing: a large icon is what comes back
        /// whenever SHGFI_SMALLICON is absent.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000;     // get large icon 
        public const uint SHGFI_SMALLICON = 0x000000001;     // get small icon 
        public const uint SHGFI_OPENICON = 0x000000002;     // get open icon 
        public const uint SHGFI_SHELLICONSIZE = 0x000000004;     // get shell size icon 
        public const uint SHGFI_PIDL = 0x000000008;     // pszPath is a pidl 
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;     // use passed dwFileAttribute 
        public const uint SHGFI_ADDOVERLAYS = 0x000000020;     // apply the appropriate overlays 
        public const uint SHGFI_OVERLAYINDEX = 0x000000040;     // Get the index of the overlay 

        //所有文件属性
        public struct SHFILEINFO
        {

            /// <summary>
            /// SHGetFileInfo fills this struct in; only hIcon and szTypeName are read in this
            /// class.
            /// </summary>
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            /// <summary>
            /// The two strings are marshalled as fixed inline character buffers of 260 and 80
            /// characters, so they count toward Marshal.SizeOf, which callers pass as
            /// cbSizeFileInfo.
            /// </summary>
            [MarshalAs(
                       UnmanagedType.ByValTStr,
                       SizeConst = 260
                      )]
            public string szDisplayName;
            [MarshalAs(
                        UnmanagedType.ByValTStr,
                        SizeConst = 80
                      )]
            public string szTypeName;
        };

        //DllImport
        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(
          string pszPath,
          uint dwFileAttributes,
          ref SHFILEINFO psfi,
          uint cbSizeFileInfo,
          uint uFlags
          );
        #endregion

        #region 根据文件获取图标

        /// <summary>
        /// 获取文件图标
        /// </summary>
        /// <param name="name">文件路径(全名)</param>
        /// <returns>该文件的图标(16X16)</returns>
        public static Icon GetFileIcon(string name)
        {
            // Passes false, so the one-argument overload yields the large-icon variant.
            return GetFileIcon(name, false);
        }

        /// <summary>
        /// 获取文件图标
        /// </summary>
        /// <param name="name">文件路径(全名)</param>
        /// <param name="bSmallIcon">是否32*32</param>
        /// <returns>该文件的图标</returns>
        public static Icon GetFileIcon(string name, bool bSmallIcon)
        {
            //获取图标
            try
            {
                SHFILEINFO info = new SHFILEINFO();

                uint flags = 0;

                // true selects SHGFI_SMALLICON, giving flags 0x101; false gives 0x100, since
                // SHGFI_LARGEICON is zero.
                if (bSmallIcon)
                {
                    flags = SHGFI_ICON | FileInfomation.SHGFI_SMALLICON;
                }
                else
                {
                    flags = SHGFI_ICON | FileInfomation.SHGFI_LARGEICON;
                }
                // The return value is ignored; the outcome shows only through hIcon, and the
                // struct size tells the shell how much it may write.
                SHGetFileInfo(name, 0, ref info, (uint)Marshal.SizeOf(info), flags);
                // Icon.FromHandle wraps the shell's handle, and the clone is what gets returned;
                // any exception in this block makes the method return null.
                Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
                return icon;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 转换成透明的图片  
        /// </summary>
        /// <param name="objImage">原始的图片</param>
        /// <returns>转换后TRANS的图片</returns>
        public static Image ConvertTransparentImage(Image objImage)
        {
            //转换成图标格式数据
            Image newImage = new Bitmap(objImage.Width,
                                        objImage.Height,
                                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The source is drawn first and then covered by white at alpha 150 of 255, so every
            // pixel is blended toward white while the original stays faintly visible; the 32bpp
            // ARGB format keeps an alpha channel in the result.
            Graphics grp = Graphics.FromImage(newImage);
            grp.DrawImage(objImage, 0, 0);
            grp.FillRectangle(
                            new SolidBrush(Color.FromArgb(150, 255, 255, 255)),
                            0,
                            0,
                            objImage.Width,
                            objImage.Height
                            );
            grp.Save();
            return newImage;

        }

        /// <summary>
        /// 获取TRANS的图片对象
        /// </summary>
        /// <param name="name">名称(含路径)</param>
        /// <param name="bSmallIcon">是否是大图片32*32</param>
        /// <returns>TRANS的图片对象</returns>
        public static Icon GetFileTransparentIcon(string name, bool bSmallIcon)
        {
            try
            {
                // If GetFileIcon returns null, reading icon.Width throws and the catch below
                // returns null.
                Icon icon = GetFileIcon(name, bSmallIcon);

                Image image = new Bitmap(icon.Width,
                                        icon.Height,
                                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics grp = Graphics.FromImage(image);
                grp.DrawIcon(icon, 0, 0);
                // This is the same wash as ConvertTransparentImage but with alpha 180, so the icon
                // comes out paler.
                grp.FillRectangle(
                                new SolidBrush(Color.FromArgb(180, 255, 255, 255)),
                                0,
                                0,
                                icon.Width,
                                icon.Height
                                );
                grp.Save();
                // The bitmap is round-tripped through BMP bytes in memory and reloaded before
                // GetHicon turns it into an icon handle for Icon.FromHandle.
                MemoryStream s = new MemoryStream();
                image.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                return Icon.FromHandle(new Bitmap(s).GetHicon());
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 获取文件类型
        /// </summary>
        /// <param name="name">文件全路径</param>
        /// <returns>如果获取失败就返回"" 否则返回相应的文件类型</returns>
        public static string GetFileTypeName(string name)
        {
            try
            {
                //临时文件路径
                string tempPath = WindowsComputer.ComputerFolder.Temp + Path.GetFileName(name.TrimEnd(new char[] { '\\' }));
                // File.Create makes an empty file carrying the original name in the temporary
                // folder; the type name is then queried for this file, not for the original path.
                FileStream fs = File.Create(tempPath);
                if (fs != null)
                {
                    fs.Close();
                }
                SHFILEINFO info = new SHFILEINFO();
                uint flags = 0;
                flags = SHGFI_TYPENAME;
                // 0x00000080 is FILE_ATTRIBUTE_NORMAL from the enum above, and SHGFI_TYPENAME
                // makes the shell fill szTypeName.
                SHGetFileInfo(tempPath, 0x00000080, ref info, (uint)Marshal.SizeOf(info), flags);
                // The temporary file is deleted before returning; an exception anywhere in the
                // block, including one from File.Create, makes the method return an empty string.
                File.Delete(tempPath);
                return info.szTypeName;
            }
            catch (Exception)
            {
                return "";
            }

        }
        #endregion

    }
}

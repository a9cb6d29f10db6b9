/*
 * Declares managed mirrors of native imaging types: a sequential BitmapData layout, an IImage COM
 * interface whose methods return uint status codes, and byte-sized blending enums used to fill the
 * four-byte BlendFunction struct. These are plain declarations; nothing here calls the native side
 * itself, so their value lies in matching the native layouts and method order exactly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security;
using System.Runtime.InteropServices;

namespace Microsoft.Drawing {
    //-----------------------------------------------------------------------
    // Required structures, enums, and interface definitions
    //-----------------------------------------------------------------------

	[StructLayout(LayoutKind.Sequential,CharSet=System.Runtime.InteropServices.CharSet.Auto)]
	public struct BitmapData
	{
		/// <summary>
		/// Sequential layout marshals fields in declaration order, so reordering or retyping any
		/// field shifts the offsets the native side reads.
		/// </summary>
		public uint Width;
		public uint Height;
		public int Stride;
		public PixelFormatID PixelFormat;
		public IntPtr Scan0;
		public IntPtr Reserved;
	}


	public enum BufferDisposalFlag
	{
		BufferDisposalFlagNone            = 0,
		BufferDisposalFlagGlobalFree      = 1,
		BufferDisposalFlagCoTaskMemFree   = 2,
		BufferDisposalFlagUnmapView       = 3
	}

				
	[ComImport(),ComVisible(true),InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("327ABDA9-072B-11D3-9D7B-0000F81EF32E")]
	public interface IImage
	{
		/// <summary>
		/// With an IUnknown-based interface, calls bind by slot position, so these methods must
		/// stay in this order; inserting or moving one makes every later call hit the wrong native
		/// method.
		/// </summary>
		uint GetPhysicalDimension(out Size size);
		uint GetImageInfo(out ImageInfo info);
		uint SetImageFlags(uint flags);
		uint Draw(IntPtr hdc, ref Rectangle dstRect, IntPtr NULL);
		uint PushIntoSink();
		uint GetThumbnail(uint thumbWidth, uint thumbHeight, out IImage thumbImage);
	}

	public enum BlendOperation : byte
	{
		AC_SRC_OVER = 0x00
	}

	public enum BlendFlags : byte
	{
		Zero = 0x00
	}

	public enum AlphaFormat : byte
	{
		AC_SRC_ALPHA = 0x01
	}

	public enum FillDirection : int
	{
		LeftToRight = 0,
		TopToBottom = 1
	}

	public enum InterpolationHint : int
	{
		InterpolationHintDefault     = 0,
		InterpolationHintNearestNeighbor   = 1,
		InterpolationHintBilinear          = 2,
		InterpolationHintAveraging         = 3,
		InterpolationHintBicubic           = 4
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BlendFunction
	{
        /// <summary>
        /// Every field is a single byte, so the struct is four bytes long and enum values must be
        /// cast to byte when filling it.
        /// </summary>
        public byte BlendOp;           //From the BlendOperation enum
        public byte BlendFlags;        //From the BlendFlags enum
        /// <summary>
        /// Typically taken from the SourceConstantAlpha enum, where 0 is Transparent and 0xFF is
        /// Opaque.
        /// </summary>
        public byte SourceConstantAlpha;
        public byte AlphaFormat;       //From the AlphaFormat enum
	}

	public enum SourceConstantAlpha : byte
	{
		Transparent = 0,
		Opaque = 0xFF
	}
}

namespace Microsoft.Drawing
{
    /// <summary>
    /// Pixel format of an imaging BitmapData or ImageInfo.
    /// </summary>
    public enum PixelFormatID : int
    {
        /// <summary>
        /// Only one value is named, but because the enum is int-backed, any other format code the
        /// native side returns is still stored intact.
        /// </summary>
        PixelFormatDontCare = 0
    }

    /// <summary>
    /// What IImage.GetImageInfo reports, in the native field order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ImageInfo
    {
        public Guid RawDataFormat;
        public PixelFormatID PixelFormat;
        public uint Width;
        public uint Height;
        public uint TileWidth;
        public uint TileHeight;
        /// <summary>
        /// Resolution values are doubles while the sizes are uint, so changing either type breaks
        /// the sequential layout.
        /// </summary>
        public double Xdpi;
        public double Ydpi;
        public uint Flags;
    }
}

using System;
using System.Security.Permissions;
using System.Security;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace Microsoft.Drawing
{
    /// <summary>
    /// Helper functions for PInvoke.
    /// </summary>
    public sealed class Win32Helper
    {
        /// <summary>
        /// SetLastError lets the assert above read the native error code.
        /// </summary>
        [DllImport("coredll.dll", SetLastError=true)]
        public static extern bool GradientFill(
            IntPtr hdc, 
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)]
			TRIVERTEX[] pVertex,
            uint dwNumVertex,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]
			GRADIENT_RECT[] pMesh, 
            uint dwNumMesh,
            uint dwMode);


        // Gradient fill Options
        public const int GRADIENT_FILL_RECT_H = 0x00000000;
        /// <summary>
        /// Values passed as dwMode; FillDirection values must equal these.
        /// </summary>
        public const int GRADIENT_FILL_RECT_V = 0x00000001;
    }
}

namespace Microsoft.Drawing
{
    /// <summary>
    /// A vertex of GradientFill: position and 16-bit colour channels (8-bit value in the high byte).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TRIVERTEX
    {
        public int x;
        public int y;
        public ushort Red;
        public ushort Green;
        public ushort Blue;
        public ushort Alpha;

        public TRIVERTEX(int x, int y, System.Drawing.Color color)
        {
            this.x = x;
            this.y = y;
            Red = (ushort)(color.R << 8);
            Green = (ushort)(color.G << 8);
            Blue = (ushort)(color.B << 8);
            Alpha = (ushort)(color.A << 8);
        }
    }

    /// <summary>
    /// Indexes of the upper-left and lower-right vertices of one gradient rectangle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GRADIENT_RECT
    {
        public uint UpperLeft;
        public uint LowerRight;

        public GRADIENT_RECT(uint upperLeft, uint lowerRight)
        {
            UpperLeft = upperLeft;
            LowerRight = lowerRight;
        }
    }
}

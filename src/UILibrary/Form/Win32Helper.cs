/*
 * Declares the native GradientFill call from coredll.dll and the two sequential-layout structures
 * it reads: vertices, each with a position and 16-bit color channels, and rectangles that name two
 * vertices by index. A caller fills a TRIVERTEX array, pairs its indices in GRADIENT_RECT entries,
 * then passes both arrays with their counts.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace UILibrary.Form
{
    /// <summary>
    /// The native gradient fill and its structures, as GradientFill uses them.
    /// </summary>
    public sealed class Win32Helper
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public ushort Red;
            public ushort Green;
            public ushort Blue;
            public ushort Alpha;

            public TRIVERTEX(int x, int y, Color color)
            {
                this.x = x;
                this.y = y;
                // Shifting left by 8 moves each 8-bit channel into the high byte of its 16-bit
                // field, so R = 255 becomes 0xFF00.
                Red = (ushort)(color.R << 8);
                Green = (ushort)(color.G << 8);
                Blue = (ushort)(color.B << 8);
                Alpha = (ushort)(color.A << 8);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;

            /// <summary>
            /// Both values are indices into the vertex array passed alongside, so each must be
            /// below dwNumVertex.
            /// </summary>
            public GRADIENT_RECT(uint upperLeft, uint lowerRight)
            {
                UpperLeft = upperLeft;
                LowerRight = lowerRight;
            }
        }

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool GradientFill(IntPtr hdc,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] TRIVERTEX[] pVertex, uint dwNumVertex,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GRADIENT_RECT[] pMesh, uint dwNumMesh,
            uint dwMode);
    }
}

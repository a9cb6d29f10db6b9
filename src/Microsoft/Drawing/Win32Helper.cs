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

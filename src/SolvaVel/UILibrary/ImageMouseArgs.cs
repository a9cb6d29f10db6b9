using System;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// Carries the index of the image a mouse event refers to.
    /// </summary>
    public class ImageMouseArgs : EventArgs
    {
        public int Index;

        public ImageMouseArgs()
        {

        }
    }
}

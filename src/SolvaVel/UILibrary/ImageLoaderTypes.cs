namespace SolvaVel.UILibrary
{
    /// <summary>
    /// Which way an ImageLoader goes on loading thumbnails from the row it started at.
    /// </summary>
    public enum LoadDirection
    {
        Middle,
        Top,
        Bottom
    }

    /// <summary>
    /// Raised when the file of a list entry is missing.
    /// </summary>
    public delegate void MissFileEventHandler(object sender, int index);
}

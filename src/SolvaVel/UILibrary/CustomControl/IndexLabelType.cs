namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// The alphabet of an IndexLabel's buttons.
    /// </summary>
    public enum IndexLabelType
    {
        US,
        CHN
    }
}

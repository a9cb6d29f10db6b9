namespace PriviZo.Functions.Rings
{
    /// <summary>
    /// Where a ringtone comes from.
    /// </summary>
    public enum RingType
    {
        itunes
    }
}

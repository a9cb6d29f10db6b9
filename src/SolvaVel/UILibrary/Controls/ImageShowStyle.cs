namespace SolvaVel.UILibrary.Controls
{
    /// <summary>How ndMobileShow shows its picture: fitted to the panel, as on the phone's screen, or at its own size.</summary>
    public enum ImageShowStyle
    {
        FitSize,
        MobileSize,
        RealSize
    }
}

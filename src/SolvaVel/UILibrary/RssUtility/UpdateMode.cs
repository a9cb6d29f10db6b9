namespace SolvaVel.UILibrary.RssUtility
{
    /// <summary>What RssSettingUtility's updatemode holds: when news is checked.</summary>
    public enum UpdateMode
    {
        Manual = 1,
        Startup = 2,
        Timer = 3
    }
}

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// What to do with a contact that clashes with one already there; None (not chosen yet) first.
    /// </summary>
    public enum UserConflictSolution
    {
        None,
        Add,
        Update,
        Jump
    }

    /// <summary>
    /// Where the contacts go; ToPhone first, the default of the two-argument ContactConflict.
    /// </summary>
    public enum DataFlowDirection
    {
        ToPhone,
        ToOutlook
    }
}

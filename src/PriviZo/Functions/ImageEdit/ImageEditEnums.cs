namespace PriviZo.Functions.ImageEdit
{
    /// <summary>
    /// What an ndImageEditPanel reports through its backInfo event.
    /// </summary>
    public enum BackInfo
    {
        CutValueChange,
        ImgSizeChange,
        PersentChange,
        CutFinish,
        CutError
    }

    /// <summary>
    /// The panel's cutting state; None, the state of a new panel, first.
    /// </summary>
    public enum EditState
    {
        None,
        BeginCut,
        Cutting,
        DragCut
    }
}

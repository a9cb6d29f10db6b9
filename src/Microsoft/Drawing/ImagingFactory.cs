namespace Microsoft.Drawing
{
    /// <summary>
    /// The imaging factory COM interface that ImagingFactory.GetImaging creates; no member of it is called.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("327ABDA7-072B-11D3-9D7B-0000F81EF32E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImagingFactory
    {
    }
}

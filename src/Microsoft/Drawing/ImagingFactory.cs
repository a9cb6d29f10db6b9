namespace Microsoft.Drawing
{
}

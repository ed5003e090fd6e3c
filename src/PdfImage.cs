/// <summary>
/// An image object of a PDF, as PlacedImage draws it: its size in pixels and the resource name
/// pages call it by.
/// </summary>
internal sealed class PdfImage
{
    internal int Width;

    internal int Height;

    internal string Name;

    internal string GetName()
    {
        return Name;
    }
}

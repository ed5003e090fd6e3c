/// <summary>
/// An image object of a PDF, as PlacedImage draws it: its size in pixels and the resource name
/// pages call it by.
/// </summary>
internal sealed class PdfImage
{
    internal int gnd;

    internal int gnc;

    internal string Name;

    internal string gnh()
    {
        return Name;
    }
}

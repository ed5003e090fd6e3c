/*
 * Adds every page of the PDF at FilePath to a sink. There is no state to refresh, and it always
 * reports itself valid.
 */
using System.IO;
using System.Xml.Serialization;

[XmlType("Image")]
public sealed class ImageElement : PdfResource
{
    public ImageElement()
    {
    }

    public override string ResourceKey
    {
        get
        {
            return StringTable.GetCachedString4273();
        }
    }

    public override void Apply(ResourceSink sink)
    {
        // The file is opened again on each call, and no page list is passed.
        sink.AddPages(PdfReader.Open(File.OpenRead(FilePath)));
    }

    public override void Refresh()
    {
    }

    public override bool IsValid
    {
        get
        {
            return true;
        }
    }
}

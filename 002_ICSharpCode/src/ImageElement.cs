using System.Xml.Serialization;

[XmlType("Image")]
public sealed class ImageElement : PdfResource
{
    public ImageElement()
    {
    }

    public override string __ncbe5cfdf7c2118a9c3d78ef1()
    {
        return StringTable.GetCachedString4273();
    }

    /// <summary>
    /// The file is read through PdfReader and passed to the sink with no page selection.
    /// </summary>
    public override void LoadInto(ResourceSink sink)
    {
        sink.gbv(PdfReader.hxx(FileUtil.apo(fis())));
    }

    public override void Initialize()
    {
    }

    public override bool __ndabd3aff769f07eb2965401e()
    {
        return true;
    }
}

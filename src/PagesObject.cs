/*
 * Writes the page-tree object: a /Type /Pages dictionary with the document's PageCount and a
 * bracketed list of references to the PdfPage items in Document.Objects, summing each WriteText
 * result into the returned length.
 */
using System.IO;

/// <summary>
/// 页节点字典封装
/// </summary>
internal sealed class PagesObject : PdfElement
{
    internal PagesObject(PdfDocument PdfDocument) : base(PdfDocument)
    {
    }

    internal override int WriteObject(Stream stream)
    {
        var length = 0;
        length += ColorFormatter.WriteText(stream, ObjectHeader(), true);
        length += ColorFormatter.WriteText(stream, "<<\n/Type /Pages\n/Count " + Document.PageCount, true);
        length += ColorFormatter.WriteText(stream, StringTable.CachedText793(), false);
        // Only PdfPage items are referenced, in their Document.Objects order; other elements are
        // skipped.
        foreach (PdfElement item in Document.Objects)
        {
            if (item is PdfPage)
            {
                length += ColorFormatter.WriteText(stream, item.Reference(), false);
            }
        }
        length += ColorFormatter.WriteText(stream, "]", true);
        length += ColorFormatter.WriteText(stream, ">>", true);

        return length + ColorFormatter.WriteText(stream, "endobj", true);
    }
}

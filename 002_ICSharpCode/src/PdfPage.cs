using System.IO;

/// <summary>
/// One page of a PdfDocument2; PagesObject lists the pages as its kids.
/// </summary>
internal sealed class PdfPage : PdfElement
{
	internal PdfPage(PdfDocument2 PdfDocument) : base(PdfDocument)
	{
	}

	/// <summary>
	/// Writes the page object under the document's page tree and returns the number of bytes
	/// written.
	/// </summary>
	internal override int WriteObject(Stream stream)
	{
		int length = ColorFormatter.aop(stream, aps(), true);
		length += ColorFormatter.aop(stream, "<<\n/Type /Page", true);
		foreach (PdfElement item in app.imw)
		{
			if (item is PagesObject)
			{
				length += ColorFormatter.aop(stream, "/Parent " + item.apr(), true);
			}
		}
		length += ColorFormatter.aop(stream, ">>", true);
		return length + ColorFormatter.aop(stream, "endobj", true);
	}
}

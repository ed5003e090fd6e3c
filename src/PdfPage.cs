using System.Collections;
using System.IO;
using System.Text;

/// <summary>
/// One page of a PdfDocument, under the document's page tree: what is added to it is drawn in
/// its one content stream, the object numbered after the page.
/// </summary>
internal sealed class PdfPage : PdfElement
{
	private StringBuilder content = new StringBuilder();

	internal PdfPage(PdfDocument PdfDocument) : base(PdfDocument)
	{
		ObjectNumber = PdfDocument.NextObjectNumber();
		PdfDocument.NextObjectNumber();
	}

	/// <summary>
	/// Draws a part of a table, as PdfTable.Paginate cut it, on this page.
	/// </summary>
	internal void Add(PdfCell tablePage)
	{
		content.Append(tablePage.Content);
	}

	internal void evf(PdfCell tablePage) { Add(tablePage); }

	/// <summary>
	/// Draws a text block on this page in its font, which the document then holds.
	/// </summary>
	internal void Add(TextBlock text)
	{
		Document.RegisterFont(text.Font);
		content.Append(text.BuildFontOperators());
	}

	internal void evf(TextBlock text) { Add(text); }

	/// <summary>
	/// Makes the page part of the document, after the pages saved before it.
	/// </summary>
	internal void SaveToDocument()
	{
		Document.Objects.Add(this);
	}

	internal void evh() { SaveToDocument(); }

	/// <summary>
	/// Writes the page object, with the document's fonts as its resources, and returns the number
	/// of bytes written.
	/// </summary>
	internal override int WriteObject(Stream stream)
	{
		int length = ColorFormatter.WriteText(stream, ObjectHeader(), true);
		length += ColorFormatter.WriteText(stream, "<<\n/Type /Page\n/Parent 2 0 R\n/Contents " + (ObjectNumber + 1) + " 0 R\n/Resources << /Font <<", true);
		foreach (DictionaryEntry font in Document.FontObjects)
		{
			length += ColorFormatter.WriteText(stream, "/" + font.Key + " " + font.Value + " 0 R", true);
		}
		length += ColorFormatter.WriteText(stream, ">> >>\n>>", true);
		return length + ColorFormatter.WriteText(stream, "endobj", true);
	}

	/// <summary>
	/// Writes the content stream object and returns the number of bytes written.
	/// </summary>
	internal int WriteContents(Stream stream)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(content.ToString());
		int length = ColorFormatter.WriteText(stream, (ObjectNumber + 1) + " 0 obj\n<< /Length " + bytes.Length + " >>\nstream", true);
		stream.Write(bytes, 0, bytes.Length);
		return length + bytes.Length + ColorFormatter.WriteText(stream, "\nendstream\nendobj", true);
	}
}

using System.IO;

/// <summary>
/// One numbered object of a PdfDocument, which writes itself to the file.
/// </summary>
public abstract class PdfElement
{
	internal PdfDocument Document;

	/// <summary>
	/// The object number.
	/// </summary>
	internal int ObjectNumber;

	internal PdfElement()
	{
	}

	internal PdfElement(PdfDocument PdfDocument)
	{
		Document = PdfDocument;
	}

	/// <summary>
	/// Reference to this object, e.g. "4 0 R".
	/// </summary>
	internal string Reference()
	{
		return ObjectNumber + " 0 R";
	}

	/// <summary>
	/// Header that opens this object, e.g. "4 0 obj".
	/// </summary>
	internal string ObjectHeader()
	{
		return ObjectNumber + " 0 obj";
	}

	/// <summary>
	/// Writes the whole object and returns the number of bytes written.
	/// </summary>
	internal abstract int WriteObject(Stream stream);
}

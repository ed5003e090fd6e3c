using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;

/// <summary>
/// A PDF document of pages of one size, holding the objects it is written from.
/// </summary>
public sealed class PdfDocument
{
	/// <summary>
	/// Whether content streams are written compressed (/FlateDecode).
	/// </summary>
	internal static bool CompressStreams;

	/// <summary>
	/// The document's objects, pages among them.
	/// </summary>
	internal ArrayList Objects = new ArrayList();

	private double pageHeight;

	private double pageWidth;

	/// <summary>
	/// The fonts the pages use, by their resource name (FontKey).
	/// </summary>
	private Hashtable fonts = new Hashtable();

	/// <summary>
	/// The object numbers of the fonts, by resource name, given out as the document is saved.
	/// </summary>
	internal Hashtable FontObjects = new Hashtable();

	/// <summary>
	/// The last object number given out; 1 and 2 are the catalog and the page tree.
	/// </summary>
	private int lastObject = 2;

	public PdfDocument(PaperSize size)
	{
		pageHeight = size.Height;
		pageWidth = size.Width;
	}

	/// <summary>
	/// A table of the given rows and columns of data, and above it on every page its header
	/// table: one row, where the column names go (Parent).
	/// </summary>
	public PdfTable CreateTable(Font font, int rows, int columns, double cellPadding)
	{
		PdfTable table = new PdfTable(this, ContentAlignment.MiddleCenter, font, Color.Black, rows, columns, cellPadding);
		table.Parent = new PdfTable(this, ContentAlignment.MiddleCenter, font, Color.Black, 1, columns, cellPadding);
		table.Parent.IsRootGrid = false;
		return table;
	}

	public PdfTable kcr(Font font, int rows, int columns, double cellPadding) { return CreateTable(font, rows, columns, cellPadding); }

	/// <summary>
	/// A new page; it becomes part of the document when it is saved to it.
	/// </summary>
	internal PdfPage NewPage()
	{
		return new PdfPage(this);
	}

	internal PdfPage kdc() { return NewPage(); }

	/// <summary>
	/// Registers a font the pages draw text in.
	/// </summary>
	internal void RegisterFont(Font font)
	{
		fonts[FontKey.Of(font)] = font;
	}

	/// <summary>
	/// The resource names of the registered fonts.
	/// </summary>
	internal ArrayList FontNames()
	{
		return new ArrayList(fonts.Keys);
	}

	/// <summary>
	/// The next free object number.
	/// </summary>
	internal int NextObjectNumber()
	{
		return ++lastObject;
	}

	/// <summary>
	/// Writes the document: the catalog, the page tree, the fonts (the PDF standard font of the
	/// font's style), the saved pages with their contents, and the cross-reference table.
	/// </summary>
	public void SaveToFile(string fileName)
	{
		FontObjects.Clear();
		foreach (string name in fonts.Keys)
		{
			FontObjects[name] = NextObjectNumber();
		}
		long[] offsets = new long[lastObject + 1];
		string kids = "";
		foreach (PdfElement item in Objects)
		{
			if (item is PdfPage)
			{
				kids += item.Reference() + " ";
			}
		}
		using (FileStream stream = new FileStream(fileName, FileMode.Create))
		{
			long length = ColorFormatter.WriteText(stream, "%PDF-1.4", true);
			offsets[1] = length;
			length += ColorFormatter.WriteText(stream, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj", true);
			offsets[2] = length;
			length += ColorFormatter.WriteText(stream, "2 0 obj\n<< /Type /Pages /Count " + PageCount + " /Kids [" + kids + "] /MediaBox [0 0 "
				+ pageWidth.ToString("0.##", CultureInfo.InvariantCulture) + " " + pageHeight.ToString("0.##", CultureInfo.InvariantCulture) + "] >>\nendobj", true);
			foreach (DictionaryEntry font in FontObjects)
			{
				Font value = (Font)fonts[font.Key];
				string style = value.Bold ? (value.Italic ? "-BoldOblique" : "-Bold") : (value.Italic ? "-Oblique" : "");
				offsets[(int)font.Value] = length;
				length += ColorFormatter.WriteText(stream, font.Value + " 0 obj\n<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica" + style + " /Encoding /WinAnsiEncoding >>\nendobj", true);
			}
			foreach (PdfElement item in Objects)
			{
				PdfPage page = item as PdfPage;
				if (page != null)
				{
					offsets[page.ObjectNumber] = length;
					length += page.WriteObject(stream);
					offsets[page.ObjectNumber + 1] = length;
					length += page.WriteContents(stream);
				}
			}
			ColorFormatter.WriteText(stream, "xref\n0 " + offsets.Length, true);
			// Numbers given out but never written (a page not saved to the document) are free.
			for (int i = 0; i < offsets.Length; i++)
			{
				ColorFormatter.WriteText(stream, offsets[i] > 0 ? offsets[i].ToString("D10") + " 00000 n " : "0000000000 65535 f ", true);
			}
			ColorFormatter.WriteText(stream, "trailer\n<< /Size " + offsets.Length + " /Root 1 0 R >>\nstartxref\n" + length + "\n%%EOF", true);
		}
	}

	public void kct(string fileName) { SaveToFile(fileName); }

	/// <summary>
	/// Page height in points, against which the top-down Y of the elements is flipped.
	/// </summary>
	internal double PageHeight()
	{
		return pageHeight;
	}

	/// <summary>
	/// Number of pages among the document's objects.
	/// </summary>
	internal int PageCount
	{
		get
		{
			int count = 0;
			foreach (object item in Objects)
			{
				if (item is PdfPage)
				{
					count++;
				}
			}
			return count;
		}
	}
}

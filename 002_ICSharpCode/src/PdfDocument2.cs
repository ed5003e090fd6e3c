using System.Collections;

/// <summary>
/// A PDF document of pages of one size, holding the objects it is written from.
/// </summary>
public sealed class PdfDocument2
{
	/// <summary>
	/// Whether content streams are written compressed (/FlateDecode).
	/// </summary>
	internal static bool ims;

	/// <summary>
	/// The document's objects, pages among them.
	/// </summary>
	internal ArrayList imw = new ArrayList();

	private double pageHeight;

	public PdfDocument2(PaperSize size)
	{
		pageHeight = size.Height;
	}

	/// <summary>
	/// Page height in points, against which the top-down Y of the elements is flipped.
	/// </summary>
	internal double ina()
	{
		return pageHeight;
	}

	/// <summary>
	/// Number of pages among the document's objects.
	/// </summary>
	internal int imy
	{
		get
		{
			int count = 0;
			foreach (object item in imw)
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

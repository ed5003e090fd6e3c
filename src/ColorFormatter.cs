using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

/// <summary>
/// Turns colours, fonts and text into PDF content operators for the PdfDocument classes, and
/// writes and compresses what they produce.
/// </summary>
internal static class ColorFormatter
{
	/// <summary>
	/// Stroke colour operator, e.g. "1 0 0 RG\n" for red.
	/// </summary>
	internal static string StrokeColorOperator(Color color)
	{
		return Components(color) + " RG\n";
	}

	/// <summary>
	/// Fill colour operator, which text is drawn with, e.g. "0 0 1 rg\n" for blue.
	/// </summary>
	internal static string FillColorOperator(Color color)
	{
		return Components(color) + " rg\n";
	}

	private static string Components(Color color)
	{
		return (color.R / 255.0).ToString("0.###", CultureInfo.InvariantCulture) + " "
			+ (color.G / 255.0).ToString("0.###", CultureInfo.InvariantCulture) + " "
			+ (color.B / 255.0).ToString("0.###", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Width of the text in points when drawn in the font.
	/// </summary>
	internal static double TextWidth(Font font, string text)
	{
		using (Bitmap bitmap = new Bitmap(1, 1))
		using (Graphics graphics = Graphics.FromImage(bitmap))
		using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
		{
			graphics.PageUnit = GraphicsUnit.Point;
			graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			return graphics.MeasureString(text, font, PointF.Empty, format).Width;
		}
	}

	/// <summary>
	/// Escapes the characters that end or escape a PDF string literal.
	/// </summary>
	internal static string EscapeString(string text)
	{
		return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
	}

	/// <summary>
	/// Font operator selecting the font by name, style and size, e.g. "/Arial-1 10 Tf\n".
	/// </summary>
	internal static string FontOperator(Font font)
	{
		return "/" + FontKey.Of(font) + " " + font.SizeInPoints.ToString("0.##", CultureInfo.InvariantCulture) + " Tf\n";
	}

	/// <summary>
	/// The content compressed with a zlib header, as a /FlateDecode stream holds it.
	/// </summary>
	internal static byte[] Deflate(string content)
	{
		MemoryStream memory = new MemoryStream();
		using (DeflaterOutputStream deflater = new DeflaterOutputStream(memory))
		{
			byte[] bytes = Encoding.ASCII.GetBytes(content);
			deflater.Write(bytes, 0, bytes.Length);
		}
		return memory.ToArray();
	}

	/// <summary>
	/// Writes the text, with a line feed when asked, and returns the number of bytes written.
	/// </summary>
	internal static int WriteText(Stream stream, string text, bool newline)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(newline ? text + "\n" : text);
		stream.Write(bytes, 0, bytes.Length);
		return bytes.Length;
	}
}

using System.Drawing;
using System.Globalization;

/// <summary>
/// A frame around a PdfRectangle: its line colour and width, and a fill colour when it has one.
/// </summary>
public sealed class PdfFrame
{
	internal PdfDocument Document;

	internal PdfRectangle Bounds;

	internal Color StrokeColor;

	internal double LineWidth = 1.0;

	internal Color FillColor = Color.Empty;

	public PdfFrame(PdfDocument PdfDocument, PdfRectangle bounds, Color color)
	{
		Document = PdfDocument;
		Bounds = bounds;
		StrokeColor = color;
	}

	public PdfFrame(PdfDocument PdfDocument, PdfRectangle bounds, Color color, double lineWidth) : this(PdfDocument, bounds, color)
	{
		LineWidth = lineWidth;
	}

	public PdfFrame(PdfDocument PdfDocument, PdfRectangle bounds, Color color, Color fillColor) : this(PdfDocument, bounds, color)
	{
		FillColor = fillColor;
	}

	public PdfFrame(PdfDocument PdfDocument, PdfRectangle bounds, Color color, double lineWidth, Color fillColor) : this(PdfDocument, bounds, color, lineWidth)
	{
		FillColor = fillColor;
	}

	/// <summary>
	/// The line colour and width operators, e.g. "0 0 0 RG\n1 w\n".
	/// </summary>
	internal string StrokeStyle()
	{
		return ColorFormatter.StrokeColorOperator(StrokeColor) + LineWidth.ToString("0.##", CultureInfo.InvariantCulture) + " w\n";
	}

	/// <summary>
	/// The frame's outline, in the line colour and width set before.
	/// </summary>
	internal string Outline()
	{
		return Rectangle() + " re S\n";
	}

	/// <summary>
	/// The frame filled with its fill colour and outlined in its line colour and width.
	/// </summary>
	internal string FillAndOutline()
	{
		return StrokeStyle() + ColorFormatter.FillColorOperator(FillColor) + Rectangle() + " re B\n";
	}

	/// <summary>
	/// "x y width height" in PDF space, whose Y grows upward from the bottom of the page.
	/// </summary>
	private string Rectangle()
	{
		double[] values = { Bounds.X, Document.PageHeight() - Bounds.Y - Bounds.Height, Bounds.Width, Bounds.Height };
		string text = "";
		foreach (double value in values)
		{
			text += (text == "" ? "" : " ") + value.ToString("0.##", CultureInfo.InvariantCulture);
		}
		return text;
	}
}

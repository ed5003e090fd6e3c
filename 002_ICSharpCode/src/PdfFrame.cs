using System.Drawing;

/// <summary>
/// A frame around a PdfRectangle: its line colour and width, and a fill colour when it has one.
/// </summary>
public sealed class PdfFrame
{
	internal PdfDocument2 Document;

	internal PdfRectangle Bounds;

	internal Color StrokeColor;

	internal double LineWidth = 1.0;

	internal Color FillColor = Color.Empty;

	public PdfFrame(PdfDocument2 PdfDocument, PdfRectangle bounds, Color color)
	{
		Document = PdfDocument;
		Bounds = bounds;
		StrokeColor = color;
	}

	public PdfFrame(PdfDocument2 PdfDocument, PdfRectangle bounds, Color color, double lineWidth) : this(PdfDocument, bounds, color)
	{
		LineWidth = lineWidth;
	}

	public PdfFrame(PdfDocument2 PdfDocument, PdfRectangle bounds, Color color, Color fillColor) : this(PdfDocument, bounds, color)
	{
		FillColor = fillColor;
	}

	public PdfFrame(PdfDocument2 PdfDocument, PdfRectangle bounds, Color color, double lineWidth, Color fillColor) : this(PdfDocument, bounds, color, lineWidth)
	{
		FillColor = fillColor;
	}
}

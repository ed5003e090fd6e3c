using System.Drawing;

/// <summary>
/// A rectangle to be drawn in one colour and line width, as PdfRectangle's Create*Pen build it.
/// </summary>
public sealed class PdfPen
{
	internal PdfRectangle Bounds;

	public Color Color;

	public double LineWidth = 1.0;

	public void Rectangle(PdfRectangle value)
	{
		Bounds = value;
	}
}

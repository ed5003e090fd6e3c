/*
 * Holds an axis-aligned rectangle as an origin plus a width and height in doubles, tied to a
 * PdfDocument. Edges, center and corners are all derived from these four fields, and corners are
 * narrowed to float PointF values. The resizing methods work on a MemberwiseClone copy and return
 * it, so the receiver is left unchanged. The drawing helpers pass the box or its corner points,
 * along with the owning document, to PdfPen, PdfPath and PdfBoxElement. The public constructor and
 * the setters reject sizes that are zero or negative, but the internal constructor and direct
 * field writes skip that check.
 */
using System;
using System.Drawing;

public sealed class PdfBox
{
	/// <summary>
	/// Passed to every PdfPath, PdfBoxElement and PdfRectangle the box creates; copies made by
	/// MemberwiseClone share this same reference.
	/// </summary>
	internal PdfDocument document;
	internal double originX;
	internal double originY;
	internal double width;
	internal double height;

	public double X()
	{
		return originX;
	}

	public void X(double value)
	{
		originX = value;
	}

	public double Y()
	{
		return originY;
	}

	public void Y(double value)
	{
		originY = value;
	}

	public double CenterX()
	{
		// Right() minus originX equals the width, so this adds half the width to X; for example, X
		// 10 with width 30 gives 10 + 15 = 25.
		double half = (Right() - originX) / 2.0;
		return originX + half;
	}

	public double CenterY()
	{
		return originY + (Bottom() - originY) / 2.0;
	}

	public double GetWidth()
	{
		return width;
	}

	public void Width(double value)
	{
		// Zero is rejected along with negative values, so a width set through this setter is
		// always positive.
		if (value <= 0.0)
		{
			throw new Exception(StringTable.CachedText3317());
		}
		width = value;
	}

	public double GetHeight()
	{
		return height;
	}

	public void Height(double value)
	{
		if (value <= 0.0)
		{
			throw new Exception(StringTable.CachedText3318());
		}
		height = value;
	}

	public PointF TopLeft()
	{
		return new PointF((float)originX, (float)originY);
	}

	public PointF BottomRight()
	{
		return new PointF((float)Right(), (float)Bottom());
	}

	public PointF BottomLeft()
	{
		return new PointF((float)originX, (float)Bottom());
	}

	public PointF TopRight()
	{
		return new PointF((float)Right(), (float)originY);
	}

	/// <summary>
	/// Because it is declared with new, this hides object.ToString only for calls made through a
	/// PdfBox reference. The output is the four numbers separated by single spaces, such as "10 20
	/// 30 40", each formatted with the current culture.
	/// </summary>
	internal new string ToString()
	{
		string[] obj = new string[7];
		obj[0] = originX.ToString();
		obj[1] = " ";
		obj[2] = originY.ToString();
		obj[3] = " ";
		obj[4] = width.ToString();
		obj[5] = " ";
		obj[6] = height.ToString();
		return string.Concat(obj);
	}

	public PdfBox(PdfDocument PdfDocument, double posx, double posy, double width, double height)
	{
		// Both sizes are checked before any field is written, so a failed construction never
		// stores part of its input; the setters below then repeat the same checks.
		if (width <= 0.0)
		{
			throw new Exception(StringTable.CachedText3317());
		}
		if (height <= 0.0)
		{
			throw new Exception(StringTable.CachedText3318());
		}
		document = PdfDocument;
		X(posx);
		Y(posy);
		Width(width);
		Height(height);
	}

	/// <summary>
	/// Leaves the origin and size at zero and bypasses the positive-size checks, so the fields must
	/// be set before the box is used for geometry.
	/// </summary>
	internal PdfBox(PdfDocument PdfDocument)
	{
		document = PdfDocument;
	}

	public PdfBox InsetHorizontally(double amount)
	{
		if (amount < 0.0)
		{
			throw new Exception(StringTable.CachedText3319());
		}
		// Both width and height shrink by amount, and the origin moves by half of it, which keeps
		// the center fixed; for example, a 100 by 60 box at (0,0) with amount 10 becomes 90 by 50
		// at (5,5).
		PdfBox box = MemberwiseClone() as PdfBox;
		// Width is written directly while height goes through its setter, so only a resulting
		// height of zero or less throws here.
		box.width -= amount;
		box.Height(box.GetHeight() - amount);
		box.originX += amount / 2.0;
		box.originY += amount / 2.0;
		return box;
	}

	public PdfBox Inflate(double dx, double dy)
	{
		if (dx < 0.0)
		{
			throw new Exception(StringTable.CachedText3320());
		}
		if (dy < 0.0)
		{
			throw new Exception(StringTable.CachedText3321());
		}
		PdfBox box = MemberwiseClone() as PdfBox;
		// This is the same centered shrink as InsetHorizontally, but with a separate amount for
		// each axis; dx 20 on a width of 100 at X 0 gives a width of 80 at X 10.
		box.width -= dx;
		box.Height(box.GetHeight() - dy);
		box.originX += dx / 2.0;
		box.originY += dy / 2.0;
		return box;
	}

	public PdfBox Extend(double amount)
	{
		if (amount < 0.0)
		{
			throw new Exception(StringTable.CachedText3319());
		}
		PdfBox box = MemberwiseClone() as PdfBox;
		// Grows both sizes by amount and moves the origin back by half of it, so the box grows
		// evenly around its center.
		box.width += amount;
		box.Height(box.GetHeight() + amount);
		box.originX -= amount / 2.0;
		box.originY -= amount / 2.0;
		return box;
	}

	public PdfBox Translate(double dx, double dy)
	{
		if (dx < 0.0)
		{
			throw new Exception(StringTable.CachedText3320());
		}
		if (dy < 0.0)
		{
			throw new Exception(StringTable.CachedText3321());
		}
		PdfBox box = MemberwiseClone() as PdfBox;
		// Grows the width by dx and the height by dy around the center, like Extend with separate
		// amounts; since negative inputs are rejected, the sizes stay positive.
		box.width += dx;
		box.Height(box.GetHeight() + dy);
		box.originX -= dx / 2.0;
		box.originY -= dy / 2.0;
		return box;
	}

	public PdfBox Union(PdfBox other)
	{
		PdfBox box = MemberwiseClone() as PdfBox;
		// When the other box starts further left, its X is taken and the width keeps this box's
		// right edge; the right-edge check below then widens the result if the other box reached further right.
		if (X() > other.X())
		{
			box.X(other.X());
			box.Width(Right() - other.X());
		}
		if (Y() > other.Y())
		{
			box.Y(other.Y());
			box.Height(Bottom() - other.Y());
		}
		// SetRight measures from box's X, which may already have been taken from other above, so
		// the width then spans from the leftmost start to other's right edge.
		if (Right() < other.Right())
		{
			box.SetRight(other.Right());
		}
		if (Bottom() < other.Bottom())
		{
			box.SetBottom(other.Bottom());
		}
		return box;
	}

	public double Right()
	{
		return X() + GetWidth();
	}

	public void SetRight(double value)
	{
		// The width is assigned before the check, so when this throws, the box keeps the width of
		// zero or less.
		width = value - originX;
		if (width <= 0.0)
		{
			throw new Exception(StringTable.CachedText3317());
		}
	}

	public double Bottom()
	{
		return Y() + GetHeight();
	}

	public void SetBottom(double value)
	{
		height = value - originY;
		if (height <= 0.0)
		{
			throw new Exception(StringTable.CachedText3318());
		}
	}

	public PdfPen CreateBorder(Color color)
	{
		PdfPen border = new PdfPen();
		border.Rectangle(this);
		border.Color = color;
		return border;
	}

	public PdfPen CreateFill(Color color)
	{
		PdfPen border = new PdfPen();
		// The rectangle is grown by 40 percent of each size, split evenly on both sides; a width
		// of 100 and a height of 50 give a 140 by 70 rectangle shifted 20 left and 10 up.
		double num = width * 0.4;
		double num2 = height * 0.4;
		border.Rectangle(Translate(num, num2));
		border.Color = color;
		return border;
	}

	public PdfPen CreateBorder(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PdfPen border = new PdfPen();
		border.Rectangle(this);
		border.Color = color;
		border.LineWidth = lineWidth;
		return border;
	}

	public PdfPen CreateFill(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PdfPen border = new PdfPen();
		double num = width * 0.4;
		double num2 = height * 0.4;
		border.Rectangle(Translate(num, num2));
		border.Color = color;
		border.LineWidth = lineWidth;
		return border;
	}

	public PdfPath BuildPath(Color color)
	{
		// The path runs from the bottom-left corner to the top-right corner with a fixed line
		// width of 1.
		return new PdfPath(document, BottomLeft(), TopRight(), color, 1.0);
	}

	public PdfPath BuildFramePath(Color color)
	{
		PointF pointF = TopLeft();
		return new PdfPath(document, pointF, BottomRight(), color, 1.0);
	}

	public PdfPath BuildScaledPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		return new PdfPath(document, BottomLeft(), TopRight(), color, lineWidth);
	}

	public PdfPath BuildFramedPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PointF pointF = TopLeft();
		PointF pointF2 = BottomRight();
		return new PdfPath(document, pointF, pointF2, color, lineWidth);
	}

	public PdfPath BuildCenteredPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PdfDocument pdfDocument = document;
		// The two points span the top edge, from the top-left to the top-right corner.
		PointF pointF = TopLeft();
		PointF pointF2 = TopRight();
		return new PdfPath(pdfDocument, pointF, pointF2, color, lineWidth);
	}

	public PdfPath BuildRightPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PdfDocument pdfDocument = document;
		// The two points span the bottom edge, from the left corner to the right corner.
		PointF pointF = BottomLeft();
		PointF pointF2 = BottomRight();
		return new PdfPath(pdfDocument, pointF, pointF2, color, lineWidth);
	}

	public PdfPath BuildTopPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		// The path runs down the left edge, from the top-left to the bottom-left corner.
		return new PdfPath(document, TopLeft(), BottomLeft(), color, lineWidth);
	}

	public PdfPath BuildMiddlePath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PointF pointF = TopLeft();
		PointF pointF2 = TopRight();
		// Both ends move down by half the height, which gives a horizontal line across the
		// vertical middle; the height is narrowed to float before the division.
		pointF.Y += (float)height / 2f;
		pointF2.Y += (float)height / 2f;
		return new PdfPath(document, pointF, pointF2, color, lineWidth);
	}

	public PdfPath BuildBottomPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		PointF pointF = TopLeft();
		PointF pointF2 = BottomLeft();
		// Both ends move right by half the width, which gives a vertical line through the
		// horizontal middle of the box.
		pointF.X += (float)width / 2f;
		pointF2.X += (float)width / 2f;
		return new PdfPath(document, pointF, pointF2, color, lineWidth);
	}

	public PdfPath BuildLeftPath(Color color, double lineWidth)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.CachedText794());
		}
		// The path runs down the right edge, from the top-right to the bottom-right corner.
		PointF pointF = TopRight();
		PointF pointF2 = BottomRight();
		return new PdfPath(document, pointF, pointF2, color, lineWidth);
	}

	public PdfBoxElement CreateElement(Color color)
	{
		return new PdfBoxElement(document, this, color);
	}

	public PdfBoxElement CreateElement(Color color, double lineWidth)
	{
		// Only the overloads that take a lineWidth validate it; the others pass the colors
		// straight to PdfBoxElement.
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.GetString2659());
		}
		return new PdfBoxElement(document, this, color, lineWidth);
	}

	public PdfBoxElement CreateElement(Color color, Color fillColor)
	{
		PdfDocument pdfDocument = document;
		return new PdfBoxElement(pdfDocument, this, color, fillColor);
	}

	public PdfBoxElement CreateElement(Color color, double lineWidth, Color fillColor)
	{
		if (lineWidth <= 0.0)
		{
			throw new Exception(StringTable.GetString2659());
		}
		PdfBoxElement element = new PdfBoxElement(document, this, color, lineWidth, fillColor);
		return element;
	}

	/// <summary>
	/// The same rectangle as its twin of the PdfDocument family, which pens, frames and lines
	/// take.
	/// </summary>
	public static implicit operator PdfRectangle(PdfBox box)
	{
		// Reads the fields directly rather than through the accessors, so the raw origin and size
		// values are passed on.
		return new PdfRectangle(box.document, box.originX, box.originY, box.width, box.height);
	}

	internal PdfBox Clone()
	{
		// MemberwiseClone makes a shallow copy: the four numbers are copied, and the document
		// reference is shared.
		return MemberwiseClone() as PdfBox;
	}
}

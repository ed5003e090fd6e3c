using System;
using System.Drawing;

/// <summary>
/// Representeert de coordinaten van een rechthoek, decimaal getal.
/// </summary>
public sealed class PdfRectangle  {
    /// <summary>
    /// Clones made with MemberwiseClone share this same document reference with the source
    /// rectangle.
    /// </summary>
    internal PdfDocument Document=null;
    /// <summary>
    /// Y grows downward in this type: Y is the top edge and Bottom is Y + Height.
    /// </summary>
    internal double X=0;
    internal double Y=0;
    internal double Width=0;
    internal double Height=0;
    /// <summary>
    /// De horizontale positie van de linkerkant.
    /// </summary>
    public double X2 {
        get { return X; } 
        set { this.X = value;}
    }
    /// <summary>
    /// De verticale positie van de bovenkant.
    /// </summary>
    public double Y2 {
        get {  return Y; }
        set { Y = value; }
    }

    /// <summary>
    /// Het horizontale midden van het rechthoek.
    /// </summary>
    public double CenterX {
        // Equals X + Width / 2, e.g. X = 10 and Width = 30 gives 25.
        get { return X + (Right - X) / 2; }
    }

    /// <summary>
    /// Het verticale midden van het rechthoek.
    /// </summary>
    public double CenterY {
        get { return Y + (Bottom - Y) / 2; }
    }

    /// <summary>
    /// De breedte.
    /// </summary>
    public double Width2 {
        // The setter rejects zero and negative values. Assigning the Width field directly skips
        // this check.
        get { return Width; } 
        set { 
            if (value <= 0) {
                throw new System.Exception(StringTable.CachedText3317());
            } else {
                Width = value; 
            }
        }
    }
    /// <summary>
    /// De hoogte.
    /// </summary>
    public double Height2 {
        get { return Height; } 
        set {
            if (value <= 0) {
                throw new System.Exception(StringTable.CachedText3318());
            } else {
                Height = value;
            }
        }
    }

    /// <summary>
    /// De hoek linksboven als een PointF.
    /// </summary>
    public PointF Location {
        get {
            // Narrowing to float can round large or very precise coordinates.
            return new PointF((float)X, (float)(Y));
        }
    }

    /// <summary>
    /// De hoek linksonder als een PointF.
    /// </summary>
    public PointF BottomLeft {
        get {
            return new PointF((float)X, (float)Bottom);
        }
    }

    /// <summary>
    /// De hoek rechtsonder als een PointF.
    /// </summary>
    public PointF BottomRight {
        get {
            return new PointF((float)Right, (float)Bottom);
        }
    }

    /// <summary>
    /// De hoek rechtsboven als een PointF.
    /// </summary>
    public PointF TopRight {
        get {
            return new PointF((float)Right, (float)(Y));
        }
    }


    /// <summary>
    /// Returns a stringvalue.
    /// </summary>
    internal string Describe {
        get {
            return this.X.ToString() + " " + this.Y.ToString() + ", " + this.Width.ToString() + " " + this.Height.ToString();
        }
    }

    /// <summary>
    /// Nieuw PdfRectangle.
    /// </summary>
    /// <param name="PdfDocument"></param>
    /// <param name="posx"></param>
    /// <param name="posy"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public PdfRectangle(PdfDocument PdfDocument, double posx, double posy, double width, double height) {
        // The document is stored before validation, but an exception still leaves no usable
        // object.
        this.Document = PdfDocument;

        // The size is checked here, before any field is set, and the setters below check it again.
        if (width <= 0)
            throw new System.Exception(StringTable.CachedText3317());

        if (height <= 0)
            throw new System.Exception(StringTable.CachedText3318());

        this.X2 = posx;

        this.Y2 = posy;

        this.Width2 = width;

        this.Height2 = height;
    }

    /// <summary>
    /// Nieuw PdfRectangle.
    /// </summary>
    /// <param name="PdfDocument"></param>
    internal PdfRectangle(PdfDocument PdfDocument) {
        // Leaves the position and size at 0, so this rectangle bypasses the positive-size rule
        // until the caller sets them.
        this.Document = PdfDocument;
    }

    /// <summary>
    /// Verkleint de breedte en hoogte met dezelfde waarde, het midden blijft op zijn plaats.
    /// </summary>
    /// <param name="diff"></param>
    /// <returns></returns>
    public PdfRectangle Inset(double diff) {
        // Returns a copy and leaves this rectangle unchanged. For example, 10x8 at (0,0) with
        // Inset(2) gives 8x6 at (1,1), and the centre stays at (5,4).
        if (diff < 0) {
            throw new System.Exception(StringTable.CachedText3319()); 
        }
        PdfRectangle result = this.MemberwiseClone() as PdfRectangle;
        result.Width = result.Width - diff;
        // The height goes through the Height2 setter, so a diff at or above the height throws.
        result.Height2 = result.Height2 - diff;
        result.X = result.X + diff / 2;
        result.Y = result.Y + diff / 2;
        return result;
    }

    /// <summary>
    /// Verkleint de breedte en hoogte, het midden blijft op zijn plaats.
    /// </summary>
    /// <param name="diffx">Vermindering van de breedte.</param>
    /// <param name="diffy">Vermindering van de hoogte.</param>
    public PdfRectangle Deflate(double diffx, double diffy) {
        if (diffx < 0) {
            throw new System.Exception(StringTable.CachedText3320());
        }
        if (diffy < 0) {
            throw new System.Exception(StringTable.CachedText3321()); 
        }

        // Each axis shrinks separately and moves by half its own amount, which keeps the centre
        // fixed.
        PdfRectangle result = this.MemberwiseClone() as PdfRectangle;
        result.Width = result.Width - (double)diffx;
        result.Height2 = result.Height2 - (double)diffy;
        result.X = result.X + (double)diffx / 2;
        result.Y = result.Y + (double)diffy / 2;
        return result;
    }

    /// <summary>
    /// Vergroot de breedte en hoogte met dezelfde waarde, het midden blijft op zijn plaats.
    /// </summary>
    public PdfRectangle Inflate(double addwidth) {
        if (addwidth < 0) {
            throw new System.Exception(StringTable.CachedText3319()); 
        }

        // Grows both sides by the same amount. For example, 10x8 at (4,4) with Inflate(2) gives
        // 12x10 at (3,3).
        PdfRectangle result = this.MemberwiseClone() as PdfRectangle;
        result.Width = result.Width + (double)addwidth;
        result.Height2 = result.Height2 + (double)addwidth;
        result.X = result.X - (double)addwidth / 2;
        result.Y = result.Y - (double)addwidth / 2;

        return result;
    }

    /// <summary>
    /// Vergroot de breedte en hoogte, het midden blijft op zijn plaats.
    /// </summary>
    public PdfRectangle Translate(double addWidth, double addHeight) {
        // Returns a copy grown by each amount and shifted by half of it, so the centre stays put.
        // Negative amounts throw.
        if (addWidth < 0) {
            throw new System.Exception(StringTable.CachedText3320()); 
        }
        if (addHeight >= 0) {
            PdfRectangle result = this.MemberwiseClone() as PdfRectangle;
            result.Width = result.Width + (double)addWidth;
            result.Height2 = result.Height2 + (double)addHeight;
            result.X = result.X - (double)addWidth / 2;
            result.Y = result.Y - (double)addHeight / 2;
            return result;
        } else {
            throw new System.Exception(StringTable.CachedText3321()); 
        }
    }

    /// <summary>
    /// De rechterkant.
    /// </summary>
    public double Right {
        // Reads through the properties, so it always equals X + Width.
        get { return X2 + Width2; }
    }

    /// <summary>
    /// Zet de rechterkant, de breedte wordt aangepast.
    /// </summary>
    public void SetRight(double right) {
        // The width is assigned before the check, so on failure this rectangle keeps the
        // non-positive width.
        Width = right - X;
        if (Width <= 0) {
            throw new System.Exception(StringTable.CachedText3317());
        }
    }

    /// <summary>
    /// De onderkant.
    /// </summary>
    public double Bottom {
        get { return Y2 + Height2; }
    }

    /// <summary>
    /// Zet de onderkant, de hoogte wordt aangepast.
    /// </summary>
    public void SetBottom(double bottom) {
        // The height is assigned before the check, so a failed call leaves this rectangle with the
        // non-positive height.
        Height = bottom - Y;
        if (Height <= 0) {
            throw new System.Exception(StringTable.CachedText3318());
        }
    }

    /// <summary>
    /// Creëren een nieuw rechthoek
    /// </summary>
    public PdfPen CreatePen(Color color) {
        // The pen is built from this rectangle's own bounds.
        PdfPen result = new PdfPen();
        result.Rectangle(this);
        result.Color = color;
        return result;
    }

    /// <summary>
    /// Creëren een nieuw rechthoek
    /// </summary>
    public PdfPen CreateDarkPen(Color color) {
        PdfPen result = new PdfPen();
        // Grows the rectangle by 40% of its size about the same centre. For example, 10x20 at
        // (0,0) becomes 14x28 at (-2,-4).
        result.Rectangle(this.Translate((double)Width*0.4, (double)Height*0.4));
        result.Color = color;
        return result;
    }

    /// <summary>
    /// Creëren een nieuw rechthoek
    /// </summary>
    public PdfPen CreatePenWithWidth(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        PdfPen result = new PdfPen();
        result.Rectangle(this);
        result.Color = color;
        result.LineWidth = linewidth;
        return result;
    }

    /// <summary>
    /// Creëren een nieuw rechthoek
    /// </summary>
    public PdfPen CreateDarkPenWithWidth(Color color, double linewidth) {
        // The line width must be positive. Zero or less throws before any pen is built.
        if (linewidth > 0) {
            PdfPen result = new PdfPen();
            result.Rectangle(this.Translate((double)Width * 0.4, (double)Height * 0.4));
            result.Color = color;
            result.LineWidth =(double) linewidth;
            return result;
        } else {
            throw new System.Exception(StringTable.CachedText794()); 
        }
    }

    /// <summary>
    /// Maakt een nieuw lijn van linkerbenedenkant naar rechterbovenkant.
    /// </summary>
    public PdfLine CreateBottomLine(Color color) {
        // Runs from the bottom-left corner to the top-right corner with a line width of 1.
        var result = new PdfLine(this.Document, this.BottomLeft, this.TopRight, color, 1);
        return result;
    }


    /// <summary>
    /// Maakt een nieuw lijn van linkerbovenkant naar rechterbenedenkant.
    /// </summary>
    public PdfLine CreateTopLine(Color color) {
        // Runs from the top-left corner to the bottom-right corner with a line width of 1.
        var result = new PdfLine(this.Document, this.Location, this.BottomRight, color, 1);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw lijn van linkerbenedenkant naar rechterbovenkant.
    /// </summary>
    public PdfLine CreateBottomLineWithWidth(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        var result = new PdfLine(this.Document, this.BottomLeft, this.TopRight, color, linewidth);
        return result;
    }


    /// <summary>
    /// Maakt een nieuw lijn van linkerbovenkant naar rechterbenedenkant.
    /// </summary>
    public PdfLine CreateLeftLine(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        // Both points come from the corners, so this line runs from top-left to bottom-right.
        var result = new PdfLine(this.Document, this.Location, this.BottomRight, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw lijn langs de bovenkant.
    /// </summary>
    public PdfLine CreateRightLine(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        // Runs along the top edge, from the top-left corner to the top-right corner.
        var result = new PdfLine(this.Document, this.Location, this.TopRight, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw lijn langs de onderkant.
    /// </summary>
    public PdfLine CreateCenterLine(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        // Runs along the bottom edge, from bottom-left to bottom-right.
        var result = new PdfLine(this.Document, this.BottomLeft, this.BottomRight, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw lijn langs de linkerkant.
    /// </summary>
    public PdfLine CreateMiddleHorizontal(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        // Runs along the left edge, from top-left down to bottom-left.
        var result = new PdfLine(this.Document, this.Location, this.BottomLeft, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw horizontaal lijn door het midden.
    /// </summary>
    public PdfLine CreateMiddleVertical(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        // PointF is a struct, so changing these copies leaves the corners untouched.
        PointF start = this.Location;
        PointF end = this.TopRight;
        // Both ends move down by half the height, which gives a horizontal line through the
        // centre. For a rectangle at Y = 10 with Height = 20, the line lies at Y = 20.
        start.Y = start.Y + (float)Height / 2f;
        end.Y = end.Y + (float)Height / 2f;
        var result = new PdfLine(this.Document, start, end, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw verticaal lijn door het midden.
    /// </summary>
    public PdfLine CreateDiagonalLine(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        PointF start = this.Location;
        PointF end = this.BottomLeft;
        // Both ends move right by half the width, which gives a vertical line through the centre.
        start.X = start.X + (float)Width / 2f;
        end.X = end.X + (float)Width / 2f;
        var result = new PdfLine(this.Document, start, end, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw lijn langs de rechterkant.
    /// </summary>
    public PdfLine CreateDiagonalLineBack(Color color, double linewidth) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.CachedText794());
        }
        // Runs along the right edge, from top-right to bottom-right.
        var result = new PdfLine(this.Document, this.TopRight, this.BottomRight, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw kader.
    /// </summary>
    public PdfFrame CreateBorder(Color color) {
        // The frame receives this rectangle itself, not a copy.
        PdfFrame result = new PdfFrame(this.Document, this, color);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw kader.
    /// </summary>
    public PdfFrame CreateFrame(Color color, double linewidth) {
        // The line width must be positive, or this throws before the frame is created.
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.GetString2659());
        }
        PdfFrame result = new PdfFrame(this.Document, this, color, linewidth);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw kader met twee kleuren.
    /// </summary>
    public PdfFrame CreateGradientFrame(Color color, Color color2) {
        PdfFrame result = new PdfFrame(this.Document, this, color, color2);
        return result;
    }

    /// <summary>
    /// Maakt een nieuw kader met twee kleuren.
    /// </summary>
    public PdfFrame CreateGradientFrameWithWidth(Color color, double linewidth, Color color2) {
        if (linewidth <= 0) {
            throw new System.Exception(StringTable.GetString2659());
        }
        PdfFrame result = new PdfFrame(this.Document, this, color, linewidth, color2);
        return result;
    }

    /// <summary>
    /// Maakt nieuw rechthoek waar het Left, Right, Top, Bottom combinatie van beide rechthoeken is:<para></para>
    /// <para>Het meest linkse van de rechthoeken is het linkerkant van het nieuwe rechthoek.</para>
    /// <para>Het meest rechtse van de rechthoeken is het rechterkant van het nieuwe rechthoek.</para>
    /// <para>Het bovenste van de rechthoeken is de bovenkant van het nieuwe rechthoek.</para>
    /// <para>Het onderste van de rechthoeken is de onderkant van het nieuwe rechthoek.</para>
    /// </summary>
    /// <param name="anotherRectangle"></param>
    /// <returns></returns>
    public PdfRectangle Union(PdfRectangle anotherRectangle) {
        // Works on a copy, so neither input changes. The left and top are extended first, while
        // this.Right and this.Bottom still hold the original values.
        PdfRectangle result = this.MemberwiseClone() as PdfRectangle;
        //X-as
        if (this.X2 > anotherRectangle.X2) {
            result.X2 = anotherRectangle.X2;
            // Moving the left edge changes the width so the right edge stays where it was. For
            // example, X = 10 and Width = 20 merged with X = 5 give X = 5 and Width = 25.
            result.Width2 = this.Right - anotherRectangle.X2;
        }
        //Y-as 
        if (this.Y2 > anotherRectangle.Y2) {
            result.Y2 = anotherRectangle.Y2;
            result.Height2 = this.Bottom - anotherRectangle.Y2;
        }
        // This runs after the left and top have moved, so SetRight measures from the new X. The
        // final Right is the larger of the two right edges.
        if (this.Right < anotherRectangle.Right) {
            result.SetRight(anotherRectangle.Right);
        }
        if (this.Bottom < anotherRectangle.Bottom) {
            result.SetBottom(anotherRectangle.Bottom);
        }
        return result;

    }

    /// <summary>
    /// A shallow copy that shares the document reference with this rectangle.
    /// </summary>
    internal PdfRectangle Clone() {
        return MemberwiseClone() as PdfRectangle;
    }

}

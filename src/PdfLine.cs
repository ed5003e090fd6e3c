/*
 * Draws one straight line segment as a numbered PDF stream object, holding two endpoints, a color
 * and a stroke width that must stay positive. WriteObject calls BuildContent, which puts the color
 * and width operators before BuildPathData's path operators, and writes the result as ASCII.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;

public sealed class PdfLine : PdfElement
{
    private PdfDocument document;
    private PointF start;
    private PointF end;
    private Color color;
    private double strokeWidth;

    public void SetColor(Color value)
    {
        this.color = value;
    }

    public Color GetColor()
    {
        return this.color;
    }

    public void SetStrokeWidth(double value)
    {
        // Zero and negative widths are rejected here and in the constructor, so strokeWidth is
        // always positive.
        if (value <= 0.0)
        {
            throw new Exception(StringTable.GetString201());
        }
        this.strokeWidth = value;
    }

    public double GetStrokeWidth()
    {
        return this.strokeWidth;
    }

    public PointF GetStart()
    {
        return this.start;
    }

    public void SetStart(PointF value)
    {
        this.start = value;
    }

    public PointF GetEnd()
    {
        return this.end;
    }

    public void SetEnd(PointF value)
    {
        this.end = value;
    }

    public PdfLine(PdfDocument PdfDocument, PointF Start, PointF End, Color Color, double StrokeWidth)
    {
        document = PdfDocument;
        // This is the same positive-width rule as SetStrokeWidth; document is kept for the page
        // height that BuildPathData reads.
        if (StrokeWidth <= 0.0)
        {
            throw new Exception(StringTable.GetString201());
        }

        this.start = Start;
        this.end = End;
        this.color = Color;
        this.strokeWidth = StrokeWidth;
    }

    /// <summary>
    /// PDF user space has its origin at the bottom left, so each Y is flipped against the value
    /// from document.PageHeight(); with 800 there, a start Y of 100 is written as 700.
    /// </summary>
    internal string BuildPathData()
    {
        StringBuilder stringBuilder = new StringBuilder();
        // Without an explicit culture the number may use a comma separator, which is turned into
        // the dot PDF expects, so 12,5 becomes 12.5.
        stringBuilder.Append(start.X.ToString("0.##").Replace(",", ".") + " ");
        stringBuilder.Append((document.PageHeight() - start.Y).ToString("0.##").Replace(",", ".") + " ");
        // Operators follow their operands: "x y m" moves to the start, "x y l" adds a line to the
        // end, and S strokes the path.
        stringBuilder.Append("m ");
        stringBuilder.Append(end.X.ToString("0.##").Replace(",", ".") + " ");
        stringBuilder.Append((document.PageHeight() - end.Y).ToString(StringTable.GetString202()).Replace(",", ".") + " ");
        stringBuilder.Append("l ");
        stringBuilder.Append("S\n");
        return stringBuilder.ToString();
    }

    internal string BuildContent()
    {
        StringBuilder stringBuilder = new StringBuilder();
        // The color and the line width w come before the path, so both are in effect when S
        // strokes it.
        stringBuilder.Append(ColorFormatter.StrokeColorOperator(color));
        string format = StringTable.GetString202();
        stringBuilder.Append(strokeWidth.ToString(format).Replace(",", ".") + " ");
        stringBuilder.Append("w\n");
        stringBuilder.Append(BuildPathData());
        return stringBuilder.ToString();
    }

    internal override int WriteObject(Stream stream)
    {
        int objectNumber = ObjectNumber;
        string content = "";
        // The length inserted below is the character count, which equals the byte count because
        // the text is ASCII-encoded.
        content += BuildContent();
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(objectNumber.ToString() + StringTable.GetString200());
        stringBuilder.Append(StringTable.StringAt2554() + content.Length + StringTable.GetString2309());
        stringBuilder.Append(StringTable.GetString222());
        stringBuilder.Append(content);
        stringBuilder.Append(StringTable.StringAt2555());
        stringBuilder.Append(StringTable.GetString203());
        byte[] bytes = Encoding.ASCII.GetBytes(stringBuilder.ToString());
        stream.Write(bytes, 0, bytes.Length);
        // Returns the bytes written, header and trailer included, not just the content length.
        return bytes.Length;
    }
}

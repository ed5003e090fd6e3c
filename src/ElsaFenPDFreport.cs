using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// 纸张尺寸
/// </summary>
public sealed class PaperSize
{
    /// <summary>
    /// Both dimensions are stored in PDF points, where 72 points make one inch, whatever unit the
    /// factory methods were given.
    /// </summary>
    internal double Height;
    internal double Width;

    /// <summary>
    /// Internal so that sizes are only built through the factories, which reject zero and negative
    /// values.
    /// </summary>
    internal PaperSize(double Width, double Height)
    {
        this.Height = Height;
        this.Width = Width;
    }

    /// <summary>
    /// Creates a PDF-compatible representation of A4.
    /// </summary>
    public static PaperSize A4Portrait
    {
        get { return PaperSize.FromCentimeters(21.0, 29.7); }
    }

    /// <summary>
    /// Creates a PDF-compatible representation of A4 Landscape.
    /// </summary>
    public static PaperSize A4Landscape
    {
        get { return PaperSize.FromCentimeters(29.7, 21.0); }
    }

    /// <summary>
    /// Creates a PDF-compatible representation of Letter.
    /// </summary>
    public static PaperSize LetterPortrait
    {
        get { return PaperSize.FromInches(8.5, 11.0); }
    }

    /// <summary>
    /// Creates a PDF-compatible representation of Letter Landscape.
    /// </summary>
    public static PaperSize LetterLandscape
    {
        get { return PaperSize.FromInches(11.0, 8.5); }
    }

    /// <summary>
    /// Creates a custom Paper Size from a size in inches.
    /// </summary>
    public static PaperSize FromInches(double a, double b)
    {
        if (a <= 0.0)
            throw new Exception(StringTable.CachedText3317());

        if (b <= 0.0)
            throw new Exception(StringTable.CachedText3318());

        // One inch is 72 points, so Letter portrait (8.5 x 11 in) becomes 612 x 792 points.
        return new PaperSize(a * 72.0, b * 72.0);
    }

    /// <summary>
    /// Creates a custom Paper Size from a size in centimeters.
    /// </summary>
    public static PaperSize FromCentimeters(double a, double b)
    {
        // Zero and negative sizes are rejected separately per dimension, so the error text tells
        // which argument was wrong.
        if (a <= 0.0)
            throw new Exception(StringTable.CachedText3317());

        if (b <= 0.0)
            throw new Exception(StringTable.CachedText3318());

        // Centimeters go to inches by dividing by 2.54 and then to points; A4 portrait of 21 x
        // 29.7 cm gives about 595.3 x 841.9 points.
        return new PaperSize(a * 72.0 / 2.54, b * 72.0 / 2.54);
    }
}

internal sealed class ValidationException : AppException
{
    internal ValidationException(string message) : base(message)
    {

    }
}

/// <summary>
/// 输出对象
/// </summary>
public abstract class FontNode
{
    private List<Font> PdfFonts;
    /// <summary>
    /// Each node writes itself to the output stream, laid out against the width its parent gives
    /// it.
    /// </summary>
    internal abstract void WriteTo(Stream output, double parentWidth);
    internal virtual Color ForeColor { get { return Color.Empty; } }
    internal virtual Color BackColor { get { return Color.Empty; } }
    internal virtual Font Font { get { return null; } }
    internal virtual void SetFont(Font value) { }
    internal virtual bool IsEnabled { get { return false; } }
    /// <summary>
    /// A value of -1.0 means the node has no line spacing of its own.
    /// </summary>
    internal virtual double LineSpacing { get { return -1.0; } }
    internal virtual void SetLineSpacing(double value) { }
    internal virtual List<FontNode> InnerContent { get { return null; } }

    /// <summary>
    /// Only the direct children are scanned, not their descendants. The result is null when the
    /// node has no content list and empty when no child has a font. The list is rebuilt on every
    /// call, replacing the one kept from the last call.
    /// </summary>
    internal List<Font> CollectFonts()
    {
        if (InnerContent == null)
            return null;

        PdfFonts = new List<Font>();
        foreach (FontNode obj in InnerContent)
        {
            if (obj.Font != null)
                PdfFonts.Add(obj.Font);
        }
        return PdfFonts;
    }
}

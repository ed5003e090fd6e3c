/*
 * Lays a string out as one PDF text object inside a rectangle. WrapLines splits the text into
 * lines that fit the area's width and caches them in Lines. BuildContent places each line
 * according to the alignment, BuildFontOperators surrounds that with font and fill-colour
 * operators, and WriteObject writes the result as a numbered stream object, deflated when
 * PdfDocument.CompressStreams is set. Only as many lines as the area's height allows are drawn,
 * and JoinedText returns the lines that don't fit. Once Lines is filled, WrapLines returns it
 * unchanged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;

public sealed class TextBlock : PdfElement
{
    internal ArrayList Lines;
    internal string Text;
    internal PdfBox Area;
    internal Font Font;
    internal Color Color = Color.Black;
    internal double FontSize;
    internal ContentAlignment Alignment;

    internal PdfDocument Style
    {
        get
        {
            return this.TextArea.document;
        }
    }

    public PdfBox TextArea
    {
        get
        {
            return this.Area;
        }
    }

    internal int MaxLines
    {
        get
        {
            // The result is truncated: a height of 100 with a font size of 12 gives 8 lines.
            return (int)(this.Area.height / this.FontSize);
        }
    }

    internal int VisibleLines
    {
        get
        {
            int count = this.WrapLines().Count;
            if (count <= this.MaxLines)
            {
                return count;
            }
            else
            {
                return this.MaxLines;
            }
        }
    }

    public string JoinedText
    {
        get
        {
            ArrayList lines = this.WrapLines();
            string result = "";
            // Lines from MaxLines onward are the ones BuildContent doesn't draw. They are joined
            // with no separator between them.
            for (int num = this.MaxLines; num < lines.Count; num++)
            {
                result = result + lines[num];
            }
            return result;
        }
    }

    public TextBlock(Font Font, Color Color, PdfBox TextArea, ContentAlignment PdfTextAlign, string Text)
    {
        // A null text is rejected, because WrapLines calls ToCharArray on it.
        if (Text == null)
        {
            throw new Exception(StringTable.LookupString3195());
        }
        this.Font = Font;
        this.Color = Color;
        this.Area = TextArea;
        this.Text = Text;
        this.Alignment = PdfTextAlign;
        this.FontSize = (double)Font.Size;
    }

    /// <summary>
    /// The first pass turns the characters into tokens: whole words, single " " tokens and "\n"
    /// tokens. A newline emits the pending word even when it is empty. The second pass grows str
    /// token by token, with str2 holding the line as it was before the current token and num
    /// holding its width.
    /// </summary>
    internal ArrayList WrapLines()
    {
        if (this.Lines == null)
        {
            this.Lines = new ArrayList();
            string str = "";
            string str2 = "";
            double num = 0.0;
            char[] chArray = this.Text.ToCharArray();
            ArrayList list = new ArrayList();
            string str3 = "";
            for (int i = 0; i < chArray.Length; i++)
            {
                char ch = chArray[i];
                switch (ch)
                {
                    case '\n':
                        list.Add(str3);
                        list.Add("\n");
                        str3 = "";
                        break;

                    case ' ':
                        if (str3 != "")
                        {
                            list.Add(str3);
                        }
                        list.Add(" ");
                        str3 = "";
                        break;

                    default:
                        str3 = str3 + ch;
                        break;
                }
            }
            if (str3 != "")
            {
                list.Add(str3);
            }
            for (int j = 0; j < list.Count; j++)
            {
                string str4 = (string)list[j];
                str2 = str;
                str = str + str4;
                double width = ColorFormatter.TextWidth(this.Font, str4);
                num += width;
                // A newline ends the line as it stood before the "\n" token.
                if (str4 == "\n")
                {
                    this.Lines.Add(str2);
                    str = "";
                    num = 0.0;
                }
                else if (num > this.Area.width)
                {
                    // When str2 is empty or a lone space, the token is the first on its line, so
                    // it is kept even though it is wider than the area.
                    if ((str2 != " ") && (str2 != ""))
                    {
                        this.Lines.Add(str2);
                        if (str4 == " ")
                        {
                            str = "";
                            num = 0.0;
                        }
                        else
                        {
                            str = str4;
                            num = width;
                        }
                    }
                }
                // The last token flushes whatever line is pending, unless that line is empty or a
                // single space.
                if ((((j == (list.Count - 1)) && (str != " ")) && (str != "")))
                {
                    this.Lines.Add(str);
                }
            }
        }
        return this.Lines;
    }

    internal string BuildContent()
    {
        StringBuilder builder = new StringBuilder();
        ArrayList lines = this.WrapLines();
        int count = lines.Count;
        int linesCount = this.MaxLines;
        for (int i = 0; (i < count) && (i < linesCount); i++)
        {
            string str = lines[i] as string;
            double leftX = this.Area.originX;
            double topY = this.Area.originY;
            double textoffset = 0.0;
            double lineoffset = 0.0;
            // Any alignment that isn't a left one shifts the line by the unused width, and centred
            // alignments take half of that.
            if (((this.Alignment != ContentAlignment.MiddleLeft) && (this.Alignment != ContentAlignment.TopLeft)) && (this.Alignment != ContentAlignment.BottomLeft))
            {
                textoffset = this.Area.width - ColorFormatter.TextWidth(this.Font, str);
                if ((this.Alignment == ContentAlignment.TopCenter) || (this.Alignment == ContentAlignment.MiddleCenter) || (this.Alignment == ContentAlignment.BottomCenter))
                {
                    textoffset /= 2.0;
                }
            }
            // Alignments that aren't top ones shift the block down by (FontSize - 0.6 *
            // Font.Height) plus the unused line slots times FontSize, and middle alignments halve
            // this. With MaxLines 8, VisibleLines 3, size 12 and height 14, that is 3.6 + 60 =
            // 63.6, or 31.8 for middle.
            if ((this.Alignment != ContentAlignment.TopCenter) && (this.Alignment != ContentAlignment.TopLeft) && (this.Alignment != ContentAlignment.TopRight))
            {
                lineoffset = (double)((this.FontSize - (this.Font.Height * 0.6)) + ((this.MaxLines - this.VisibleLines) * this.FontSize));
                if ((this.Alignment == ContentAlignment.MiddleLeft) || (this.Alignment == ContentAlignment.MiddleCenter) || (this.Alignment == ContentAlignment.MiddleRight))
                {
                    lineoffset /= 2.0;
                }
            }
            topY += lineoffset;
            // x and then y are written as the last operands before Tm, the text-matrix operator,
            // and Tj then shows the escaped line.
            builder.Append(StringTable.GetCachedString4249());
            builder.Append((leftX + textoffset).ToString(StringTable.GetString202()).Replace(",", "."));
            builder.Append(" ");
            // PDF y grows upward, so the position is measured from the page top PageHeight(). Commas are
            // replaced so cultures using a decimal comma still emit valid numbers.
            builder.Append((((this.Style.PageHeight() - topY) - (this.FontSize * i)) - (this.Font.Height * 0.525)).ToString("0.##").Replace(",", "."));
            builder.Append(" Tm (");
            builder.Append(ColorFormatter.EscapeString(str));
            builder.Append(") Tj\n");
        }
        return builder.ToString();
    }

    internal string BuildFontOperators()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(StringTable.GetString2665());
        builder.Append(ColorFormatter.FontOperator(this.Font));
        builder.Append(ColorFormatter.FillColorOperator(this.Color));
        builder.Append(this.BuildContent());
        builder.Append(StringTable.GetString2664());
        return builder.ToString();
    }

    /// <summary>
    /// Returns the total number of bytes written. The length written after the header text is taken
    /// from buffer3, the bytes after any compression, so it matches the stream data.
    /// </summary>
    internal override int WriteObject(Stream StreamImg)
    {
        int k = this.ObjectNumber;
        string str = this.BuildFontOperators();
        byte[] buffer3;
        if (PdfDocument.CompressStreams)
        {
            buffer3 = ColorFormatter.Deflate(str);
        }
        else
        {
            // Encoding.ASCII turns each non-ASCII character into '?'.
            buffer3 = Encoding.ASCII.GetBytes(str);
        }
        string text1 = "";
        text1 = text1 + k.ToString() + " 0 obj\n";
        text1 = text1 + StringTable.StringAt2554() + buffer3.Length;
        if (PdfDocument.CompressStreams)
        {
            text1 += StringTable.CachedText798();
        }
        text1 += StringTable.CachedText799();
        text1 += StringTable.GetString222();
        string text2 = StringTable.GetString223() + StringTable.GetString203();
        byte[] buffer2 = Encoding.ASCII.GetBytes(text1);
        byte[] buffer4 = Encoding.ASCII.GetBytes(text2);
        StreamImg.Write(buffer2, 0, buffer2.Length);
        StreamImg.Write(buffer3, 0, buffer3.Length);
        StreamImg.Write(buffer4, 0, buffer4.Length);
        return buffer2.Length + buffer3.Length + buffer4.Length;
    }
}

/*
 * Lays out a string as wrapped lines inside a rectangle and writes them as one PDF stream object.
 * WrapLines splits the text into words, spaces and newlines, packs them greedily by measured width
 * and caches the result in Lines. BuildLineCommands draws only as many lines as fit, placing each
 * with a Tm text matrix and a Tj show operator according to the alignment. BuildStreamContent adds
 * font and fill-colour operators around those commands, and WriteObject writes the stream,
 * deflated when PdfDocument.CompressStreams is set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;

public sealed class PdfTextBlock : PdfElement
{
	/// <summary>
	/// Cache of wrapped lines, filled on the first WrapLines call; nothing in this class clears it,
	/// so later edits to Text or TextArea are not re-wrapped.
	/// </summary>
	internal ArrayList Lines;

	internal string Text;

	internal PdfRectangle TextArea;

	internal Font TextFont;

	internal Color TextColor = Color.Black;

	internal double LineHeight;

	internal ContentAlignment Alignment;

	internal PdfDocument GetPage()
	{
		return this.GetTextArea().Document;
	}

	public PdfRectangle GetTextArea()
	{
		return this.TextArea;
	}

	/// <summary>
	/// Truncates toward zero, e.g. height 50 with LineHeight 12 gives 4.16, so 4 lines.
	/// </summary>
	internal int LinesPerArea()
	{
		double num = (double)this.TextArea.Height / this.LineHeight;
		return (int)num;
	}

	internal int VisibleLineCount()
	{
		int count = this.WrapLines().Count;
		if (count > this.LinesPerArea())
		{
			return this.LinesPerArea();
		}
		return count;
	}

	public string JoinLines()
	{
		ArrayList arrayList = this.WrapLines();
		string text = "";
		for (int index = this.LinesPerArea(); index < arrayList.Count; index++)
		{
			text = text + arrayList[index];
		}
		return text;
	}

	public PdfTextBlock(Font Font, Color Color, PdfRectangle TextArea, ContentAlignment PdfTextAlign, string Text)
	{
		if (Text == null)
		{
			throw new Exception(StringTable.LookupString3195());
		}
		this.TextFont = Font;
		this.TextColor = Color;
		this.TextArea = TextArea;
		this.Text = Text;
		this.Alignment = PdfTextAlign;
		// Line spacing equals the font size.
		this.LineHeight = (double)Font.Size;
	}

	internal ArrayList WrapLines()
	{
		if (this.Lines == null)
		{
			this.Lines = new ArrayList();
			string text = "";
			string text2 = "";
			double num = 0.0;
			char[] array = this.Text.ToCharArray();
			ArrayList arrayList = new ArrayList();
			string text3 = "";
			// Tokenises the text, e.g. "ab cd\nef" gives "ab", " ", "cd", "\n", "ef"; a newline
			// right after a space or another newline also adds an empty token.
			for (int i = 0; i < array.Length; i++)
			{
				char c = array[i];
				if (c != '\n')
				{
					if (c != ' ')
					{
						text3 += c;
					}
					else
					{
						if (text3 != "")
						{
							arrayList.Add(text3);
						}
						arrayList.Add(" ");
						text3 = "";
					}
				}
				else
				{
					arrayList.Add(text3);
					arrayList.Add("\n");
					text3 = "";
				}
			}
			if (text3 != "")
			{
				arrayList.Add(text3);
			}
			for (int j = 0; j < arrayList.Count; j++)
			{
				string text4 = (string)arrayList[j];
				// text2 keeps the line as it was before this token, so an overflowing token can be
				// left off the flushed line.
				text2 = text;
				text = text + text4;
				double num2 = ColorFormatter.TextWidth(this.TextFont, text4);
				num += num2;
				if (text4 == "\n")
				{
					this.Lines.Add(text2);
					text = "";
					num = 0.0;
				}
				else if (num > this.TextArea.Width && text2 != " " && text2 != "")
				{
					this.Lines.Add(text2);
					if (text4 == " ")
					{
						text = "";
						num = 0.0;
					}
					else
					{
						text = text4;
						num = num2;
					}
				}
				// Emits the trailing line after the last token unless it is empty or a lone space.
				if (j == arrayList.Count - 1 && text != " " && text != "")
				{
					this.Lines.Add(text);
				}
			}
		}
		return this.Lines;
	}

	internal string BuildLineCommands()
	{
		StringBuilder stringBuilder = new StringBuilder();
		ArrayList arrayList = this.WrapLines();
		int count = arrayList.Count;
		int num = this.LinesPerArea();
		for (int i = 0; i < count && i < num; i++)
		{
			string text = arrayList[i] as string;
			double num2 = this.TextArea.X;
			double num3 = this.TextArea.Y;
			double num4 = 0.0;
			double num5 = 0.0;
			if (this.Alignment != ContentAlignment.MiddleLeft && this.Alignment != ContentAlignment.TopLeft && this.Alignment != ContentAlignment.BottomLeft)
			{
				num4 = this.TextArea.Width - ColorFormatter.TextWidth(this.TextFont, text);
				if (this.Alignment == ContentAlignment.TopCenter || this.Alignment == ContentAlignment.MiddleCenter || this.Alignment == ContentAlignment.BottomCenter)
				{
					num4 /= 2.0;
				}
			}
			if (this.Alignment != ContentAlignment.TopCenter && this.Alignment != ContentAlignment.TopLeft && this.Alignment != ContentAlignment.TopRight)
			{
				// Non-top alignments push lines down by the unused line slots plus a font-based
				// adjustment; middle alignments halve this.
				num5 = this.LineHeight - this.TextFont.Height * 0.6 + (this.LinesPerArea() - this.VisibleLineCount()) * this.LineHeight;
				if (this.Alignment == ContentAlignment.MiddleLeft || this.Alignment == ContentAlignment.MiddleCenter || this.Alignment == ContentAlignment.MiddleRight)
				{
					num5 /= 2.0;
				}
			}
			double num6 = num3;
			num3 = num6 + num5;
			stringBuilder.Append("1 0 0 1 ");
			StringBuilder stringBuilder2 = stringBuilder;
			double num7 = num2 + num4;
			double num8 = num7;
			// Replacing commas keeps the decimal point even where the culture writes a comma.
			stringBuilder2.Append(num8.ToString("0.##").Replace(",", "."));
			stringBuilder.Append(" ");
			StringBuilder stringBuilder3 = stringBuilder;
			double num9 = this.GetPage().PageHeight() - num3 - this.LineHeight * i - this.TextFont.Height * 0.525;
			double num10 = num9;
			stringBuilder3.Append(num10.ToString(StringTable.GetString202()).Replace(",", "."));
			stringBuilder.Append(" Tm (");
			stringBuilder.Append(ColorFormatter.EscapeString(text));
			stringBuilder.Append(") Tj\n");
		}
		return stringBuilder.ToString();
	}

	internal string BuildStreamContent()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(StringTable.GetString2665());
		stringBuilder.Append(ColorFormatter.FontOperator(this.TextFont));
		stringBuilder.Append(ColorFormatter.FillColorOperator(this.TextColor));
		stringBuilder.Append(this.BuildLineCommands());
		stringBuilder.Append(StringTable.GetString2664());
		return stringBuilder.ToString();
	}

	internal override int WriteObject(Stream stream)
	{
		int objectNumber = this.ObjectNumber;
		string text = this.BuildStreamContent();
		// Length must be taken from these final bytes, compressed or not.
		byte[] array = (!PdfDocument.CompressStreams) ? Encoding.ASCII.GetBytes(text) : ColorFormatter.Deflate(text);
		string text2 = "";
		text2 = text2 + objectNumber.ToString() + " 0 obj\n";
		text2 = text2 + StringTable.StringAt2554() + array.Length;
		if (PdfDocument.CompressStreams)
		{
			text2 += StringTable.CachedText798();
		}
		text2 += StringTable.CachedText799();
		text2 += StringTable.GetString222();
		string text3 = StringTable.GetString223();
		text3 += StringTable.GetString203();
		byte[] bytes = Encoding.ASCII.GetBytes(text2);
		byte[] bytes2 = Encoding.ASCII.GetBytes(text3);
		stream.Write(bytes, 0, bytes.Length);
		stream.Write(array, 0, array.Length);
		stream.Write(bytes2, 0, bytes2.Length);
		// Total bytes written: header, stream data and trailer.
		return bytes.Length + array.Length + bytes2.Length;
	}
}

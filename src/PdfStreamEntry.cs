using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

/// <summary>
/// One object of the file a PdfReader reads: where it lies, its text up to any stream data, and
/// its kind.
/// </summary>
internal sealed class PdfStreamEntry
{
    private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

    private readonly PdfReader reader;

    private string text;

    private PdfObjectKind kind;

    internal int ObjectID;

    internal long Address;

    internal long StreamPosition;

    internal int StreamLength;

    internal int Length;

    internal PdfStreamEntry(PdfReader reader)
    {
        this.reader = reader;
    }

    /// <summary>
    /// The object's text, read from the file on first use; stream data is left out.
    /// </summary>
    internal string GetText()
    {
        if (text == null)
        {
            text = Latin1.GetString(ReadBytes(Address, Length));
            int streamStart = text.IndexOf("stream");
            if (streamStart >= 0)
            {
                text = text.Substring(0, streamStart);
            }
        }
        return text;
    }

    internal void SetText(string value)
    {
        text = value;
    }

    internal void SetKind(PdfObjectKind value)
    {
        kind = value;
    }

    /// <summary>
    /// The kind the reader set, else the one the object's /Type names.
    /// </summary>
    internal PdfObjectKind GetKind()
    {
        if (kind == PdfObjectKind.UnKnown)
        {
            Match type = Regex.Match(GetText(), @"/Type\s*/(\w+)");
            switch (type.Success ? type.Groups[1].Value : "")
            {
                case "ObjStm":
                    kind = PdfObjectKind.ObjStm;
                    break;
                case "XRef":
                    kind = PdfObjectKind.XRef;
                    break;
                case "Pages":
                    kind = PdfObjectKind.Pages;
                    break;
                case "Page":
                    kind = PdfObjectKind.Page;
                    break;
                default:
                    kind = StreamLength > 0 ? PdfObjectKind.Stream : PdfObjectKind.Other;
                    break;
            }
        }
        return kind;
    }

    /// <summary>
    /// The object that the reference under the key points to; null when the key is absent or the
    /// object is not in the file.
    /// </summary>
    internal PdfStreamEntry Resolve(string key)
    {
        PdfStreamEntry entry = null;
        Match match = Regex.Match(GetText(), Regex.Escape(key) + @"\s+(\d+)\s+\d+\s+R");
        if (match.Success)
        {
            reader.xrefEntries.TryGetValue(int.Parse(match.Groups[1].Value), out entry);
        }
        return entry;
    }

    /// <summary>
    /// The number under the key, or null when there is none.
    /// </summary>
    internal int? GetNumber(string key)
    {
        Match match = Regex.Match(GetText(), Regex.Escape(key) + @"\s+(\d+)");
        if (!match.Success)
        {
            return null;
        }
        return int.Parse(match.Groups[1].Value);
    }

    /// <summary>
    /// The pages under this page-tree node in order, with nested nodes opened.
    /// </summary>
    internal ArrayList GetPages()
    {
        ArrayList pages = new ArrayList();
        Match kids = Regex.Match(GetText(), @"/Kids\s*\[([^\]]*)\]");
        foreach (Match kid in Regex.Matches(kids.Groups[1].Value, @"(\d+)\s+\d+\s+R"))
        {
            PdfStreamEntry entry;
            if (!reader.xrefEntries.TryGetValue(int.Parse(kid.Groups[1].Value), out entry))
            {
                continue;
            }
            if (entry.GetKind() == PdfObjectKind.Pages)
            {
                pages.AddRange(entry.GetPages());
            }
            else
            {
                pages.Add(entry);
            }
        }
        return pages;
    }

    /// <summary>
    /// The objects packed in this object stream (/Type /ObjStm), each with its number and text.
    /// </summary>
    internal IEnumerable<PdfStreamEntry> GetPackedObjects()
    {
        byte[] data = ReadBytes(StreamPosition, StreamLength);
        if (GetText().Contains("/FlateDecode"))
        {
            using (InflaterInputStream inflater = new InflaterInputStream(new MemoryStream(data)))
            using (MemoryStream plain = new MemoryStream())
            {
                inflater.CopyTo(plain);
                data = plain.ToArray();
            }
        }
        string content = Latin1.GetString(data);
        int count = GetNumber("/N").Value;
        int first = GetNumber("/First").Value;
        // The stream opens with count pairs of object number and offset from first.
        string[] header = Regex.Split(content.Substring(0, first).Trim(), @"\s+");
        List<PdfStreamEntry> entries = new List<PdfStreamEntry>();
        for (int i = 0; i < count; i++)
        {
            int start = first + int.Parse(header[2 * i + 1]);
            int end = i + 1 < count ? first + int.Parse(header[2 * i + 3]) : content.Length;
            PdfStreamEntry entry = new PdfStreamEntry(reader);
            entry.ObjectID = int.Parse(header[2 * i]);
            entry.SetText(content.Substring(start, end - start));
            entries.Add(entry);
        }
        return entries;
    }

    private byte[] ReadBytes(long position, int count)
    {
        byte[] buffer = new byte[count];
        reader.pdfStream.Seek(position, SeekOrigin.Begin);
        int read = 0;
        while (read < count)
        {
            int n = reader.pdfStream.Read(buffer, read, count - read);
            if (n <= 0)
            {
                break;
            }
            read += n;
        }
        return buffer;
    }
}

/*
 * Opens a PDF from a seekable stream and indexes its objects by scanning the raw bytes for object
 * spans instead of reading a cross-reference table. Open runs a fixed sequence: it parses the
 * header version, reads the startxref offset from the file tail, runs ReadObjectTable, then takes
 * the trailer either from the scan or from ReadTrailer, and from the trailer resolves the root and
 * the page tree. ReadObjectTable needs startXref already set, because it compares each object's
 * address against it. The version, encryption flag and object count are fixed once in Open and
 * only returned afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
public sealed class PdfReader
{
    /// <summary>
    /// Every reading method seeks this stream to a known offset before wrapping it in a new
    /// StreamReader, rather than relying on where an earlier read left it.
    /// </summary>
    internal Stream pdfStream;

    /// <summary>
    /// Byte offset read after the startxref keyword, -1 until Open sets it; ReadObjectTable takes
    /// an object that starts exactly here as the trailer.
    /// </summary>
    private long startXref;

    private double version;

    /// <summary>
    /// Maps object number to entry; a later object with the same number overwrites an earlier one,
    /// and objects unpacked from object streams overwrite top-level ones.
    /// </summary>
    internal Dictionary<int, PdfStreamEntry> xrefEntries;

    /// <summary>
    /// Either the scanned object found at startXref or an entry built from text by ReadTrailer with
    /// ObjectID 0.
    /// </summary>
    private PdfStreamEntry trailer;

    private PdfStreamEntry pages;

    private PdfStreamEntry root;

    private bool isEncrypted;

    /// <summary>
    /// Read from a number in the page tree, not from the size of xrefEntries.
    /// </summary>
    private int objectCount;

    private int lastObjectNumber;

    public double GetVersion()
    {
        return this.version;
    }

    public bool GetIsEncrypted()
    {
        return this.isEncrypted;
    }

    /// <summary>
    /// Goes by the page tree's GetPages list, not by xrefEntries, and copies that untyped list into
    /// a typed array; pages is set only by Open.
    /// </summary>
    internal PdfStreamEntry[] GetAllObjects()
    {
        return (PdfStreamEntry[])this.pages.GetPages().ToArray(typeof(PdfStreamEntry));
    }

    public int GetObjectCount()
    {
        return this.objectCount;
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for a number the scan did not record.
    /// </summary>
    internal PdfStreamEntry GetObject(int objectId)
    {
        return this.xrefEntries[objectId];
    }

    /// <summary>
    /// Sentinel values mark an unopened reader; only Open fills the stream, index, trailer, root
    /// and pages.
    /// </summary>
    public PdfReader()
    {
        this.startXref = -1L;
        this.version = -1.0;
    }

    public static PdfReader Open(Stream stream)
    {
        PdfReader reader = new PdfReader();
        reader.pdfStream = stream;
        reader.xrefEntries = new Dictionary<int, PdfStreamEntry>();
        // For a header line such as %PDF-1.7, Substring(5) leaves 1.7, and the invariant culture
        // makes the dot the decimal separator whatever the machine locale.
        reader.pdfStream.Seek(0L, SeekOrigin.Begin);
        string s = new StreamReader(reader.pdfStream).ReadLine().Substring(5);
        reader.version = double.Parse(s, CultureInfo.InvariantCulture);
        // Must come before the scan, since ReadObjectTable uses startXref to recognise the trailer
        // object.
        reader.startXref = FindStartXref(reader.pdfStream);
        reader.xrefEntries = reader.ReadObjectTable(reader.pdfStream);
        // The scan sets trailer only when an object begins exactly at startXref; otherwise the
        // text at that offset is parsed by ReadTrailer.
        if (reader.trailer == null)
        {
            reader.trailer = reader.ReadTrailer(reader.startXref);
        }
        reader.root = reader.trailer.Resolve(StringTable.CachedText3311());
        reader.root.SetKind(PdfObjectKind.Root);
        reader.pages = reader.root.Resolve(StringTable.CachedText3312());
        // Only the presence of this trailer key is tested, not its value.
        reader.isEncrypted = (reader.trailer.Resolve(StringTable.CachedText3313()) != null);
        reader.objectCount = reader.pages.GetNumber(StringTable.LookupString1011()).Value;
        return reader;
    }

    /// <summary>
    /// Only the last 40 bytes are searched, so the keyword and the number on the line after it must
    /// both lie within that window; the first line read may start mid-line, which only matters if
    /// it hides the keyword.
    /// </summary>
    private static long FindStartXref(Stream stream)
    {
        stream.Seek(stream.Length - 40L, SeekOrigin.Begin);
        StreamReader streamReader = new StreamReader(stream);
        string text = "";
        while (text != null && !text.StartsWith("startxref"))
        {
            text = streamReader.ReadLine();
        }
        // -1 stands for the keyword not being found and becomes the exception below; long.Parse
        // itself throws if the following line is missing or not a number.
        long num = (text == null) ? -1L : long.Parse(streamReader.ReadLine());
        if (num == -1L)
        {
            throw new Exception("Cannot find the startxref");
        }
        return num;
    }

    /// <summary>
    /// Collects trimmed lines from offset, each ending in a carriage return; every line that starts
    /// with the StringTable.CachedText3315 prefix clears the buffer, so only text from the last
    /// such line is kept. Running out of lines before the terminator line throws.
    /// </summary>
    private PdfStreamEntry ReadTrailer(long offset)
    {
        PdfStreamEntry trailerEntry = new PdfStreamEntry(this);
        trailerEntry.SetText("");
        trailerEntry.ObjectID = 0;
        trailerEntry.SetKind(PdfObjectKind.Trailer);
        this.pdfStream.Seek(offset, SeekOrigin.Begin);
        StreamReader streamReader = new StreamReader(this.pdfStream);
        bool inTrailer = false;
        string text;
        while ((text = streamReader.ReadLine()) != null)
        {
            text = text.Trim();
            // Checked before the append, so the terminating line is never part of the trailer
            // text.
            if (text == StringTable.CachedText3314())
            {
                return trailerEntry;
            }
            if (text.StartsWith(StringTable.CachedText3315()))
            {
                trailerEntry.SetText("");
                inTrailer = true;
            }
            if (inTrailer)
            {
                trailerEntry.SetText(trailerEntry.GetText() + text + "\r");
            }
        }
        throw new Exception("Cannot find trailer");
    }

    /// <summary>
    /// Finds every "N G obj ... endobj" span with a byte-level state machine. States 0 to 7 match
    /// an object number whose first digit is 1 to 9, a space, a generation digit run, a space and
    /// obj; 9 to 15 match stream plus whitespace; 16 to 25 follow the stream body until endstream;
    /// 28 to 33 match endobj. A mismatch drops back to 0, 7 or 16 without re-testing that byte.
    /// After the scan, objects packed in object streams are unpacked and merged in.
    /// </summary>
    internal Dictionary<int, PdfStreamEntry> ReadObjectTable(Stream stream)
    {
        stream.Seek(0L, SeekOrigin.Begin);
        Dictionary<int, PdfStreamEntry> dictionary = new Dictionary<int, PdfStreamEntry>();
        int current = 0;
        int objectNumber = 0;
        int streamLength = -1;
        long streamStart = -2L;
        long objectStart = -1L;
        long state = 0L;
        long position = 0L;
        PdfObjectRef pendingRef = null;
        while ((current = stream.ReadByte()) != -1)
        {
            switch (state)
            {
                case 0L:
                    // A finished object stays pending so whitespace after endobj is added to its
                    // Length; the first non-whitespace byte turns it into an entry.
                    if (pendingRef != null)
                    {
                        if (current == 32 || current == 13 || current == 10)
                        {
                            pendingRef.Length++;
                        }
                        else
                        {
                            PdfStreamEntry entry = pendingRef.CreateEntry(this);
                            if (entry.Address == this.startXref)
                            {
                                this.trailer = entry;
                            }
                            dictionary[pendingRef.ObjectId] = entry;
                            // Open passes pdfStream as stream, so this puts the scan back just
                            // past the current byte after CreateEntry; that byte then falls
                            // through to the digit test below, so an object starting immediately
                            // after is still found.
                            this.pdfStream.Seek(position + 1L, SeekOrigin.Begin);
                            pendingRef = null;
                            // Reset so the next object does not inherit the previous stream's
                            // start and length.
                            streamStart = -2L;
                            streamLength = -1;
                        }
                    }
                    if (current > 48 && current < 58)
                    {
                        objectStart = position;
                        objectNumber = current - 48;
                        state = 1L;
                    }
                    break;
                case 1L:
                    if (current > 47 && current < 58)
                    {
                        objectNumber = objectNumber * 10 + current - 48;
                    }
                    else
                    {
                        state = ((current == 32) ? 2L : 0L);
                    }
                    break;
                case 2L:
                    state = ((current > 47 && current < 58) ? 3L : 0L);
                    break;
                case 3L:
                    state = ((current == 32) ? 4L : ((current > 47 && current < 58) ? 3L : 0L));
                    break;
                case 4L:
                    state = ((current == 111) ? 5L : 0L);
                    break;
                case 5L:
                    state = ((current == 98) ? 6L : 0L);
                    break;
                case 6L:
                    state = ((current == 106) ? 7L : 0L);
                    break;
                case 7L:
                    // Sets lastObjectNumber to the number of the object just matched.
                    if (objectNumber != this.lastObjectNumber)
                    {
                        this.lastObjectNumber = objectNumber;
                    }
                    if (current == 101)
                    {
                        state = 29L;
                    }
                    if (current == 115)
                    {
                        state = 9L;
                    }
                    break;
                case 9L:
                    state = ((current == 116) ? 10L : 7L);
                    break;
                case 10L:
                    state = ((current == 114) ? 11L : 7L);
                    break;
                case 11L:
                    state = ((current == 101) ? 12L : 7L);
                    break;
                case 12L:
                    state = ((current == 97) ? 13L : 7L);
                    break;
                case 13L:
                    state = ((current == 109) ? 14L : 7L);
                    break;
                case 14L:
                    state = ((current == 13 || current == 10 || current == 32) ? 15L : 7L);
                    break;
                case 15L:
                    if (current != 13 && current != 10 && current != 32)
                    {
                        state += 1L;
                        // The first non-whitespace byte after the stream keyword is taken as the
                        // body start.
                        streamStart = position;
                    }
                    break;
                case 16L:
                    if (current == 101)
                    {
                        state += 1L;
                    }
                    else
                    {
                        // Updated on every byte except e, so it ends at the last such byte before
                        // the closing keyword; with streamStart 100 and such a byte at 149 the
                        // length is 50.
                        streamLength = (int)(position - streamStart + 1L);
                    }
                    break;
                case 17L:
                    state = ((current == 110) ? 18L : 16L);
                    break;
                case 18L:
                    state = ((current == 100) ? 19L : 16L);
                    break;
                case 19L:
                    // An o right after end skips to the bj check, so endobj closes the object even
                    // without endstream.
                    if (current == 111)
                    {
                        state = 32L;
                    }
                    else if (current == 115)
                    {
                        state = 20L;
                    }
                    else
                    {
                        state = 16L;
                    }
                    break;
                case 20L:
                    state = ((current == 116) ? 21L : 16L);
                    break;
                case 21L:
                    state = ((current == 114) ? 22L : 16L);
                    break;
                case 22L:
                    state = ((current == 101) ? 23L : 16L);
                    break;
                case 23L:
                    state = ((current == 97) ? 24L : 16L);
                    break;
                case 24L:
                    state = ((current == 109) ? 25L : 16L);
                    break;
                case 25L:
                    state = ((current == 13 || current == 10 || current == 32) ? 28L : 16L);
                    break;
                case 28L:
                    state = ((current == 101) ? 29L : 7L);
                    break;
                case 29L:
                    state = ((current == 110) ? 30L : 7L);
                    break;
                case 30L:
                    state = ((current == 100) ? 31L : 7L);
                    break;
                case 31L:
                    state = ((current == 111) ? 32L : 7L);
                    break;
                case 32L:
                    state = ((current == 98) ? 33L : 7L);
                    break;
                case 33L:
                    if (current == 106)
                    {
                        state = 0L;
                        // Length covers from the first digit of the number through the final j;
                        // objectStart 200 and j at 250 give 51.
                        pendingRef = new PdfObjectRef(objectNumber, objectStart, (int)(position - objectStart + 1L), streamStart, streamLength);
                    }
                    else
                    {
                        state = 7L;
                    }
                    break;
            }
            position += 1L;
        }
        // Collected into a separate list first, because writing to the dictionary while
        // enumerating its Values would throw.
        List<PdfStreamEntry> list = new List<PdfStreamEntry>();
        foreach (PdfStreamEntry current2 in dictionary.Values)
        {
            if (current2.GetKind() == PdfObjectKind.ObjStm)
            {
                list.Add(current2);
            }
        }
        foreach (PdfStreamEntry current3 in list)
        {
            foreach (PdfStreamEntry current4 in current3.GetPackedObjects())
            {
                dictionary[current4.ObjectID] = current4;
            }
        }
        return dictionary;
    }
}

/*
 * Adds either every page or a chosen set of pages from the PDF at FilePath to a sink. The page
 * count is read lazily: the constructor sets -1, and the first GetPageCount call runs Refresh,
 * which opens the file, rejects encrypted ones and stores the reader's object count. Apply passes
 * zero-based indices from GetPageIndices, which cover all pages while the range flag is set and
 * otherwise come from the pages text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

[XmlType("PDF")]
public sealed class PdfPageSelector : PdfResource
{
    private bool rangeEnabled;
    private string pages;
    private int pageCount;

    public bool GetRangeEnabled()
    {
        return rangeEnabled;
    }

    public void SetRangeEnabled(bool value)
    {
        rangeEnabled = value;
    }

    public string GetPages()
    {
        return this.pages;
    }

    public void SetPages(string value)
    {
        if (value == null)
        {
            value = "";
        }
        this.pages = value;
    }

    public int[] GetPageIndices(bool expand)
    {
        // With expand and the range flag set, the pages text is ignored, so a count of 3 gives 0,
        // 1, 2.
        if (expand && GetRangeEnabled())
        {
            List<int> list = new List<int>();
            for (int num = 0; num < GetPageCount(); num++)
            {
                list.Add(num);
            }
            return list.ToArray();
        }

        if (GetPages() == null)
        {
            return null;
        }

        try
        {
            List<int> result = new List<int>();
            // Parts are one-based pages or ranges, so "1-3,5" yields 0, 1, 2, 4; empty pieces are
            // dropped, so "3-" counts as page 3 alone.
            foreach (string part in GetPages().Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                string[] bounds = part.Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (bounds.Length > 2 || bounds.Length == 0)
                {
                    // A part with too many dashes, or a reversed range such as "5-3", stops
                    // parsing, but the indices gathered so far are still returned.
                    break;
                }

                int first = int.Parse(bounds[0].Trim());
                int last = first;
                if (bounds.Length == 2)
                {
                    last = int.Parse(bounds[1].Trim());
                    if (last < first)
                    {
                        break;
                    }
                }

                for (int page = first; page <= last; page++)
                {
                    result.Add(page - 1);
                }
            }
            return result.ToArray();
        }
        catch
        {
            // A non-numeric bound makes int.Parse throw, and then the whole result is null.
            return null;
        }
    }

    public int GetPageCount()
    {
        if (pageCount < 0)
        {
            this.Refresh();
        }
        return pageCount;
    }

    public PdfPageSelector()
    {
        // -1 marks the count as not yet read, and ranges default to all pages.
        this.pageCount = -1;
        SetRangeEnabled(true);
    }

    public PdfPageSelector(string path)
        : this()
    {
        SetFilePath(path);
    }

    public override string ResourceKey
    {
        get
        {
            return StringTable.LookupString3710();
        }
    }

    public override void Apply(ResourceSink sink)
    {
        string path = FilePath;
        using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            PdfReader reader = PdfReader.Open(stream);
            sink.AddPages(reader, GetPageIndices(true));
        }
    }

    public override void Refresh()
    {
        string path = FilePath;
        using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
            PdfReader reader = PdfReader.Open(stream);
            if (reader.GetIsEncrypted())
            {
                throw new PdfParseException(string.Format(StringTable.LookupString3711(), Path.GetFileName(FilePath)));
            }

            pageCount = reader.GetObjectCount();
        }
    }

    public override bool IsValid
    {
        get
        {
            return GetPageCount() != 0;
        }
    }
}

using System.Collections.Generic;

/// <summary>
/// Receives the inputs of a PDF merge: the pages taken from each reader, in the order given.
/// </summary>
public sealed class ResourceSink
{
    internal List<PdfStreamEntry> Pages = new List<PdfStreamEntry>();

    /// <summary>
    /// Takes every page of the reader.
    /// </summary>
    internal void AddPages(PdfReader reader)
    {
        Pages.AddRange(reader.GetAllObjects());
    }

    /// <summary>
    /// Takes the pages at the given zero-based indices, in that order.
    /// </summary>
    internal void AddPages(PdfReader reader, int[] pages)
    {
        PdfStreamEntry[] all = reader.GetAllObjects();
        foreach (int index in pages)
        {
            Pages.Add(all[index]);
        }
    }
}

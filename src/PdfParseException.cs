using System;

/// <summary>
/// Raised when a PDF file cannot be read, naming the file.
/// </summary>
public sealed class PdfParseException : Exception
{
    public PdfParseException(string message) : base(message)
    {
    }
}

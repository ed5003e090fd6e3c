/*
 * Writes a PDF document-information object with subject, title, author and creation date as text
 * strings, and returns how many bytes it wrote.
 */
using System.Text;
using System.IO;
using System;

internal sealed class PdfInfoWriter : PdfElement
{
    string subject = null;
		string title = null;
		string author = null;
		string creationDate = null;

		internal PdfInfoWriter(PdfDocument PdfDocument, string subject, string title, string author)
		{
			this.Document = PdfDocument;
			// The object number is taken from the document once, at construction, so repeated
			// writes reuse it.
			this.ObjectNumber = Document.NextObjectNumber();
			this.subject = subject;
			this.title = title;
			this.author = author;
			// The date is fixed when the writer is built, in the current culture's short date
			// format.
			this.creationDate = DateTime.Today.ToShortDateString();
		}

		internal override int WriteObject(Stream outs)
		{
			// Subject, title and author go through EscapeString. The date is inserted as it is.
			subject = ColorFormatter.EscapeString(subject);
			title = ColorFormatter.EscapeString(title);
			author = ColorFormatter.EscapeString(author);
			string value = "";
		    value = value + this.ObjectHeader() + "<<\n";
			value = value + "/Subject (";
			value = value + subject;
			value = value + ")\n/Title (";
			value = value + title;
			value = value + StringTable.GetString3948();
			value = value + StringTable.GetString3949();
			value = value + StringTable.GetString3950();
			value = value + author;
			value = value + StringTable.GetString3951();
			value = value + creationDate;
			value = value + ")\n";
			value = value + ">>\n";
			value = value + "endobj\n";
			// ASCII encoding turns any non-ASCII character into a question mark.
			byte[] b = System.Text.Encoding.ASCII.GetBytes(value);
			outs.Write(b, 0, b.Length);
			return b.Length;
		}
}

/*
 * PDF object categories, with UnKnown at 0 so a default value reads as UnKnown.
 */
using System.IO;

internal enum PdfObjectKind
{
	UnKnown,
	Stream,
	Page,
	Pages,
	Root,
	Trailer,
	XRef,
	ObjStm,
	Other
}

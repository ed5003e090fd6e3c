/*
 * Border drawing choices numbered 0 to 7; values are sequential rather than bit flags, so pick one
 * member instead of OR-ing them.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum GridBorderStyle
{
	None,
	Bounds,
	Rows,
	RowsAndBounds,
	Columns,
	ColumnsAndBounds,
	CompleteGrid,
	RowsAndColumns
}

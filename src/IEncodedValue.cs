/*
 * Exposes a value in encoded form together with its raw data and a list of error strings.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

internal interface IEncodedValue
{
	string Encoded_Value { get; }

	string RawData { get; }

	List<string> Errors { get; }
}

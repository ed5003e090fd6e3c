using System.Drawing;

/// <summary>
/// The name a font goes by in a PDF's resources and font operators, e.g. "Arial-1" for bold
/// Arial: its family without spaces, then its style as a number.
/// </summary>
internal static class FontKey
{
	internal static string Of(Font font)
	{
		return font.Name.Replace(" ", "") + "-" + (int)font.Style;
	}
}

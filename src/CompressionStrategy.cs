/// <summary>
/// Deflate strategy selector; Default is 0, so an unassigned value reads as Default.
/// </summary>
public enum CompressionStrategy
{
	Default = 0,
	Filtered = 1,
	HuffmanOnly = 2
}

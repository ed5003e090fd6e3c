/// <summary>
/// Builds an IExtraField from a short tag and a byte range.
/// </summary>
internal interface ITagDataFactory
{
	IExtraField CreateTagData(short tag, byte[] data, int offset, int count);
}

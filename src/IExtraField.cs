/// <summary>
/// Extra-data field identified by a short tag, filled from a buffer range and read back as bytes.
/// </summary>
public interface IExtraField
{
	short TagID { get; }

	void SetData(byte[] data, int offset, int count);

	byte[] GetData();
}

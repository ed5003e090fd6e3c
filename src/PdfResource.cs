/*
 * Base class for a named resource backed by an optional file. It keeps a path, the file name taken
 * from that path, and an enabled flag that starts true, while subclasses supply the key, the
 * validity check, Apply and Refresh. ToString shows the file name followed by an enabled or
 * disabled suffix.
 */
using System.IO;

public abstract class PdfResource
{
	protected string displayName;

	private string filePath;

	private string fileName;

	private bool isEnabled;

	public abstract string ResourceKey
	{ 
		get;
	}

	public abstract bool IsValid
	{ 
		get;
	}

	public string DisplayName => displayName;

	public string FilePath
	{ 
		 get
		{
			return filePath;
		}
	}

	public void SetFilePath(string value)
	{
		filePath = value;
		// A null or empty path leaves fileName as it was.
		if (!string.IsNullOrEmpty(filePath))
		{
			fileName = Path.GetFileName(filePath);
		}
	}

	public string FileName => fileName;

	public bool IsEnabled
	{ 
		 get
		{
			return isEnabled;
		}
	}

	public void SetEnabled(bool value)
	{
		isEnabled = value;
	}

	public PdfResource()
	{
		SetEnabled(true);
	}

	public abstract void Apply(ResourceSink info);

	public abstract void Refresh();

	public override string ToString()
	{
		string result;
		if (!string.IsNullOrEmpty(FilePath))
		{
			result = Path.GetFileName(FilePath) + (IsEnabled ? StringTable.StringAt2372() : " (disabled)");
		}
		else
		{
			result = "";
		}
		return result;
	}
}

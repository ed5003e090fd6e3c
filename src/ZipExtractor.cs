using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Unpacks a zip archive into a folder, for DemoUpdater.
/// </summary>
public sealed class ZipExtractor
{
	/// <summary>
	/// Extracts every entry of the archive under the target folder, keeping the archive's folders
	/// and overwriting files already there. The password opens encrypted entries; null when there
	/// is none.
	/// </summary>
	public void ExtractAll(string zipPath, string targetDir, string password)
	{
		FastZip fastZip = new FastZip();
		fastZip.Password = password;
		fastZip.ExtractZip(zipPath, targetDir, null);
	}
}

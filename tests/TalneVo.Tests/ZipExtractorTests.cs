using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

public class ZipExtractorTests
{
    [Fact]
    public void UnpacksAPasswordArchiveIntoTheFolderKeepingItsFolders()
    {
        string root = Path.Combine(Path.GetTempPath(), "zipextractor-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        try
        {
            string archive = Path.Combine(root, "demo.zip");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(archive)))
            {
                zip.Password = "s3cret";
                foreach (string name in new[] { "Release/TalneVo.exe", "Release/SDK/readme.txt" })
                {
                    byte[] data = Encoding.ASCII.GetBytes("content of " + name);
                    zip.PutNextEntry(new ZipEntry(name));
                    zip.Write(data, 0, data.Length);
                }
            }
            string target = Path.Combine(root, "_Temp");

            Assert.ThrowsAny<Exception>(() => new ZipExtractor().ExtractAll(archive, Path.Combine(root, "wrong"), "guess"));
            new ZipExtractor().ExtractAll(archive, target, "s3cret");

            Assert.Equal("content of Release/SDK/readme.txt", File.ReadAllText(Path.Combine(target, "Release", "SDK", "readme.txt")));
            Assert.Equal("content of Release/TalneVo.exe", File.ReadAllText(Path.Combine(target, "Release", "TalneVo.exe")));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}

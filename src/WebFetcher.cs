using System;
using System.Net;

/// <summary>
/// Fetches one web page for TranslatorService. A page that cannot be fetched leaves the content
/// empty, which the caller reports as no connection.
/// </summary>
internal sealed class WebFetcher
{
    private string content = "";

    public void Load(string url)
    {
        try
        {
            using (WebClient client = new WebClient())
            {
                content = client.DownloadString(url);
            }
        }
        catch (WebException)
        {
            content = "";
        }
    }

    public string GetContent()
    {
        return content;
    }
}

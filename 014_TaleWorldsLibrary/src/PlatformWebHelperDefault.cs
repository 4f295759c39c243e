/*
 * Downloads a URL's body as a string via a per-call WebClient.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace TaleWorlds.Library;

public class PlatformWebHelperDefault : IPlatformWebHelper
{
    public async Task<string> DownloadStringTaskAsync(string url)
    {
        string result = null;
        using (WebClient wc = new WebClient())
        {
            // new Uri throws on a null or malformed url before any request.
            result = await wc.DownloadStringTaskAsync(new Uri(url));
        }
        return result;
    }
}

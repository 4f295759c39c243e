/*
 * Abstracts fetching a URL's content as a string asynchronously, so implementations can differ.
 */
using System.Threading.Tasks;

namespace TaleWorlds.Library;

public interface IPlatformWebHelper
{
    Task<string> DownloadStringTaskAsync(string url);
}

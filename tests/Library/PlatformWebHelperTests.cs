/*
 * One test serves a single request on a loopback HttpListener and checks that the downloaded text
 * is the response body; the other checks that the anti-cheat client reports failure when started
 * off Windows.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using TaleWorlds.BattlEye.Client;
using TaleWorlds.Library;
using Xunit;

namespace Tests.Library
{
    public class PlatformWebHelperTests
    {
        [Fact]
        public async Task DownloadsTheResponseBodyAsText()
        {
            using HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18437/");
            listener.Start();
            // Answers exactly one request with a body built from the request path, then closes the
            // response so the client's read ends.
            Task serve = Task.Run(async () =>
            {
                HttpListenerContext context = await listener.GetContextAsync();
                byte[] body = Encoding.UTF8.GetBytes("news of " + context.Request.Url.AbsolutePath);
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            });

            string text = await new PlatformWebHelperDefault().DownloadStringTaskAsync("http://127.0.0.1:18437/feed");

            // Awaiting the server task surfaces any exception thrown while serving.
            await serve;
            Assert.Equal("news of /feed", text);
        }

        [Fact]
        public void AntiCheatClientDoesNotStartOffWindows()
        {
            Assert.False(BattlEyeClient.Initialize("v1", 0x7F000001, 7000, null));
        }
    }
}

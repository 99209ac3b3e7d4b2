using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Taltanor.Http;
using Taltanor.ImageTools;
using Taltanor.PluginPrestaShop;
using Xunit;

namespace Tests.Faults
{
    public class FaultsLibraryTests
    {
        private static Size Resize(int width, int height)
        {
            MemoryStream source = new MemoryStream();
            new Bitmap(800, 600).Save(source, ImageFormat.Png);
            byte[] result = TaltanorImageConverter.ConvertFromBytes(source.ToArray(), 1, width, height, 2, 75);
            return Image.FromStream(new MemoryStream(result)).Size;
        }

        [Fact]
        public void ImageWithOneSideGivenKeepsItsRatio()
        {
            Assert.Equal(new Size(200, 150), Resize(200, 0));
            Assert.Equal(new Size(200, 150), Resize(0, 150));
        }

        [Fact]
        public void JsonStringEscapesControlCharactersOnce()
        {
            Assert.Equal("a\\\"b\\\\c\\r\\n\\t\\b\\f\\u000b", HttpTools.ToJsonString("a\"b\\c\r\n\t\b\f\v"));
        }

        [Fact]
        public void ApiErrorTextHoldsOnlyTheLatestFailure()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/api/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Thread server = new Thread(() =>
            {
                for (int i = 1; i <= 2; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("blad " + i);
                    context.Response.StatusCode = 500;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            server.Start();

            Assert.StartsWith("ERROR: blad 1", FWebRequest.TaltanorApiRequest(url, "k", "testConnection", ""));
            Assert.StartsWith("ERROR: blad 2", FWebRequest.TaltanorApiRequest(url, "k", "testConnection", ""));
            Assert.DoesNotContain("blad 1", FWebRequest.GetErrors());
            server.Join();
            listener.Stop();
        }
    }
}

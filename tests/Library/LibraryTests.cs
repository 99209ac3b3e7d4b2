using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Taltanor.Http;
using Taltanor.ImageTools;
using Taltanor.PluginPrestaShop;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Library
{
    public class LibraryTests
    {
        private static Size Resize(int width, int height)
        {
            MemoryStream source = new MemoryStream();
            new Bitmap(800, 600).Save(source, ImageFormat.Png);
            byte[] result = TaltanorImageConverter.ConvertFromBytes(source.ToArray(), TaltanorImageConverter.ImageTypeJpeg, width, height, TaltanorImageConverter.ResizeModeMaintainRatioAndSize, 75);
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
            string url;
            using (Serve(n => "blad " + n, out url, null, 500))
            {
                url += "api/";
                Assert.StartsWith("ERROR: blad 1", FWebRequest.TaltanorApiRequest(url, "k", "testConnection", ""));
                Assert.StartsWith("ERROR: blad 2", FWebRequest.TaltanorApiRequest(url, "k", "testConnection", ""));
                Assert.DoesNotContain("blad 1", FWebRequest.GetErrors());
            }
        }

        [Fact]
        public void EveryCallToTheSameHostIsAnswered()
        {
            // An unclosed response keeps its connection: under Mono a later call to the host then times out.
            string url;
            using (Serve(n => "odpowiedz " + n, out url))
            {
                Assert.Equal("odpowiedz 1", FWebRequest.GetFromURL(url));
                Assert.Equal("odpowiedz 2", FWebRequest.GetFromURL(url));
                Assert.Equal("odpowiedz 3", FWebRequest.GetFromURL(url));
                for (int n = 4; n <= 8; n++)
                {
                    Assert.Equal("odpowiedz " + n, FWebRequest.HttpRequest(url, "a=" + n));
                }
            }
        }
    }
}

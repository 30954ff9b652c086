/*
 * Checks how NewsModel chooses image URLs and authors, and how ImageSizesModel turns size paths
 * into full URLs through the AppSettings.ImageUrl format.
 */
using Newtonsoft.Json;
using RalraBex.Common;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.News;
using Xunit;

namespace RalraBex.Tests.Models
{
    public class NewsModelTests
    {
        public NewsModelTests()
        {
            // xUnit builds a new instance for each test, so the portal is started before every
            // test.
            TestPortal.Start();
        }

        private static ImageSizesModel Sizes(string path)
        {
            // Makes five size paths from one stem. For example, "noticias/101" gives
            // "noticias/101-s1.jpg" through "noticias/101-s5.jpg".
            return new ImageSizesModel { Size1Path = path + "-s1.jpg", Size2Path = path + "-s2.jpg", Size3Path = path + "-s3.jpg", Size4Path = path + "-s4.jpg", Size5Path = path + "-s5.jpg" };
        }

        [Theory]
        [InlineData(ImageType.ListImage, "noticias/101-s1.jpg")]
        [InlineData(ImageType.DetailImage, null)]
        public void GetImage_TakesTheSizeOfTheLayout(ImageType type, string path)
        {
            // The list image comes from size 1 and becomes a full URL. With no sizes at all, the
            // detail image is an empty string.
            var news = new NewsModel { MediaSizesPaths = path == null ? null : Sizes("noticias/101") };

            Assert.Equal(path == null ? "" : string.Format(AppSettings.ImageUrl, path), news.GetImage(type));
        }

        [Fact]
        public void GetImage_OfASizeTheNewsLacks_IsEmpty()
        {
            // Only size 1 is present in the JSON, so the size the detail layout uses is missing
            // and gives an empty string.
            var news = JsonConvert.DeserializeObject<NewsModel>("{\"MediaSizesPaths\":{\"Size1Path\":\"noticias/101-s1.jpg\"}}");

            Assert.Equal("", news.GetImage(ImageType.DetailImage));
        }

        [Fact]
        public void GetAuthors_WithoutAuthors_IsEmpty()
        {
            Assert.Equal("", new NewsModel().GetAuthors());
        }

        [Fact]
        public void ImageSizesModel_PrefixesRelativePathsAndKeepsAbsoluteOnes()
        {
            var relative = Sizes("noticias/7");
            // The already full URLs from ImageUrl are left alone, and the relative paths get the
            // same prefix, so both give the same five URLs.
            var absolute = Sizes(string.Format(AppSettings.ImageUrl, "noticias/7"));
            var expected = new[] { 1, 2, 3, 4, 5 }.Select(i => string.Format(AppSettings.ImageUrl, $"noticias/7-s{i}.jpg")).ToArray();

            Assert.Equal(expected, new[] { relative.Size1Path, relative.Size2Path, relative.Size3Path, relative.Size4Path, relative.Size5Path });
            Assert.Equal(expected, new[] { absolute.Size1Path, absolute.Size2Path, absolute.Size3Path, absolute.Size4Path, absolute.Size5Path });
        }
    }
}

/*
 * Fetches branding image bytes through a disk cache. GetImage reads the file from the
 * Branding\Images folder when it is present; otherwise it downloads the image from the branding
 * service and writes it there, so later calls are served locally.
 */
using System.IO;
using System.Net;

namespace ValnoLia.Client.Branding
{
    internal class BrandingImagesManager
    {
        /// <summary>
        ///     Gets the image.
        /// </summary>
        /// <param name="brandingUrl">The branding URL.</param>
        /// <param name="imageName">Name of the image.</param>
        /// <returns>As byte[]</returns>
        public byte[] GetImage(string brandingUrl, string imageName)
        {
            // A cached file wins even if the server's copy has changed; deleting the file is what
            // makes the next call download again.
            byte[] imageBytes = GetImageLocally(imageName);
            if (imageBytes != null)
            {
                return imageBytes;
            }

            imageBytes = DownloadImageFromServer(brandingUrl, imageName);
            // The folder is created on the first download so that WriteAllBytes does not fail on a
            // missing directory.
            if (!Directory.Exists(BrandingConstants.BrandingImagesFullPath))
            {
                Directory.CreateDirectory(BrandingConstants.BrandingImagesFullPath);
            }
            File.WriteAllBytes(BrandingConstants.BrandingImagesFullPath + "\\" + imageName, imageBytes);
            return imageBytes;
        }

        /// <summary>
        ///     Gets the image locally.
        /// </summary>
        /// <param name="imageName">Name of the image.</param>
        /// <returns>As byte[]</returns>
        private byte[] GetImageLocally(string imageName)
        {
            var imagePath = BrandingConstants.BrandingImagesFullPath + "\\" + imageName;
            if (File.Exists(imagePath))
            {
                return File.ReadAllBytes(imagePath);
            }

            // Null, not an empty array, signals a cache miss to GetImage.
            return null;
        }

        private byte[] DownloadImageFromServer(string brandingUrl, string imageName)
        {
            // For example, a brandingUrl ending in /Branding/1001 with imageName splash.png
            // requests .../Branding/1001/Images/splash.png.
            var imageUrl = brandingUrl + "/Images/" + imageName;
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12;
            using (var imageReader = new WebClient())
            {
                imageReader.Headers.Add("AuthorizationLocal", BrandingConstants.ACCESS_TOKEN);
                return imageReader.DownloadData(imageUrl);
            }
        }
    }
}

/*
 * Fixed names and derived paths for the local branding cache: the Branding folder under the
 * application base directory, its Images subfolder and the brandingResources.json file.
 */
using System;

namespace ValnoLia.Client.Branding
{
    public class BrandingConstants
    {
        public const string BRANDING_FOLDER = "Branding";
        public const string IMAGES_FOLDER = "Images";
        public const string BRANDING_RESOURCE_FILE = "brandingResources.json";
        public const string SERVICE_BRANDING_URL = "Branding";
        public const string ACCESS_TOKEN = "<ACCESS_TOKEN>";

        public static string BrandingImagesFullPath => $"{BrandingFullPath}\\{IMAGES_FOLDER}";

        public static string BrandingResourceFullPath => $"{BrandingFullPath}\\{BRANDING_RESOURCE_FILE}";

        /// <summary>
        /// Segments are joined with backslashes, so an application base of C:\App gives
        /// C:\App\Branding and C:\App\Branding\Images.
        /// </summary>
        public static string BrandingFullPath => $"{AppDomain.CurrentDomain.SetupInformation.ApplicationBase}\\{BRANDING_FOLDER}";
    }
}

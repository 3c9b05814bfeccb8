/*
 * Holds the active brand settings and keeps them in step with the branding service. Init loads the
 * cached brandingResources.json into the static BrandModel. CompareClientAndServerBrandingVersions
 * asks the server which brand maps to a carrier; on a change it downloads that brand's JSON, icon,
 * splash image and login error page. Image and icon requests go through BrandingImagesManager,
 * using URLs built from the active channel or the configured service URL. The URL builders read
 * BrandModel.Brand, so Init must run first.
 */
using ValnoLia.Client.Branding.Enums;
using ValnoLia.Client.Branding.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MelreVex.Wireless.Client;
using WirelessClient;

namespace ValnoLia.Client.Branding
{
    public class BrandingManager
    {
        private static BrandingManager _instance;
        /// <summary>
        /// The single instance is created lazily, while BrandModel itself is static and shared.
        /// </summary>
        public static BrandingManager Instance => _instance ?? (_instance = new BrandingManager());
        public static BrandModel BrandModel { get; private set; }
        protected string BrandingResourceFilePath => BrandingConstants.BrandingResourceFullPath;
        private readonly BrandingImagesManager _brandingImagesManager = new BrandingImagesManager();

        public void Init()
        {
            // A blank model is set first so BrandModel is non-null even if loading fails. Its
            // Brand is then 0, which matches no Brand member, so the later server comparison
            // treats any mapped brand as a change.
            BrandModel = new BrandModel();
            try
            {
                // The string enum converter accepts Brand either as a name such as "Boost" or as
                // its number, such as 1001.
                var brandingModel = JsonConvert.DeserializeObject<BrandModel>(
                    File.ReadAllText(BrandingResourceFilePath),
                    new Newtonsoft.Json.JsonConverter[] { new StringEnumConverter { CamelCaseText = true } }
                );

                // A null result, such as a file containing only null, falls back to a blank model.
                SetNewBrandModel(brandingModel ?? new BrandModel());
            }
            catch (Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException || e is JsonException)
            {
                // A missing or malformed file is only logged, and the blank model stays in place.
                ApplicationClient.WriteExceptionToLog(e);
            }
            catch (DecoderFallbackException e)
            {
                ApplicationClient.WriteExceptionToLog(e);
                // On a decoding failure the cached file is also deleted, and the blank model
                // remains.
                File.Delete(BrandingResourceFilePath);
            }
        }

        /// <summary>
        /// Builds &lt;service&gt;/Branding/&lt;brand number&gt; for the current brand. It prefers
        /// the active channel's text and falls back to the configured service URL when that is
        /// empty; for example, brand Boost gives .../Branding/1001.
        /// </summary>
        private string GetBrandingUrl()
        {
            var url = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.ActiveChannel.ToString();
            if (string.IsNullOrEmpty(url))
            {
                url = Config.GetServiceUrl();
            }
            return $"{url}/{BrandingConstants.SERVICE_BRANDING_URL}/{(int)BrandModel.Brand}";
        }

        /// <summary>
        /// Same as above, but for an explicit brand; used when switching to a brand that is not yet
        /// active.
        /// </summary>
        private string GetBrandingUrl(Brand brand)
        {
            var url = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.ActiveChannel.ToString();
            if (string.IsNullOrEmpty(url))
            {
                url = Config.GetServiceUrl();
            }
            return $"{url}/{BrandingConstants.SERVICE_BRANDING_URL}/{(int)brand}";
        }

        /// <summary>
        /// Mapping list endpoint at &lt;service&gt;/Branding/Mapping, independent of the current
        /// brand.
        /// </summary>
        private string GetMappingUrl()
        {
            var url = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.ActiveChannel.ToString();
            if (string.IsNullOrEmpty(url))
            {
                url = Config.GetServiceUrl();
            }
            return $"{url}/{BrandingConstants.SERVICE_BRANDING_URL}/Mapping";
        }

        /// <summary>
        ///     Compares the client and server VERSION.
        /// </summary>
        /// <param name="carrierName">Name of the carrier.</param>
        /// <returns></returns>
        public bool CompareClientAndServerBrandingVersions(string carrierName)
        {
            // Without a carrier no mapping can be looked up, so no change is reported.
            if (string.IsNullOrWhiteSpace(carrierName))
            {
                return false;
            }
            var brandChanged = false;
            var brandingUrl = GetBrandingUrl();
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12;
            using (var webClient = new WebClient())
            {
                webClient.Headers.Add("AuthorizationLocal", BrandingConstants.ACCESS_TOKEN);
                var jsonString = webClient.DownloadString(brandingUrl);
                var model = JsonConvert.DeserializeObject<BrandModel>(jsonString);

                // get brand mapping
                var mappingUrl = GetMappingUrl();
                var brandingJsonString = webClient.DownloadString(mappingUrl);
                var brandingResources = JsonConvert.DeserializeObject<List<BrandMapping>>(brandingJsonString);
                // Carrier names match regardless of case. An unknown carrier, or a brand string
                // that Enum.TryParse rejects, falls back to Default.
                var brandingMapping = brandingResources.FirstOrDefault(b => b.CarrierName.ToLower() == carrierName.ToLower());
                var brand = brandingMapping == null ? Brand.Default:
                    !Enum.TryParse(brandingMapping.Brand, out Brand resultBrand) ? Brand.Default : resultBrand;
                var newBrandInformation = string.Empty;
                // On a brand switch, the new brand's JSON replaces the cache file. Its icon and
                // splash image are deleted at their local path and fetched again with the new
                // brand's URL.
                if (BrandModel.Brand != brand)
                {
                    var newBrandUrl = GetBrandingUrl(brand);
                    newBrandInformation = webClient.DownloadString(newBrandUrl);
                    model = JsonConvert.DeserializeObject<BrandModel>(newBrandInformation);
                    UpdateBrandResources(newBrandInformation);
                    var applicationIconName = model.ApplicationIcon;
                    UpdateIcon(applicationIconName, brand);
                    var splashImageName = model.SplashImage;
                    UpdateImage(splashImageName, brand);
                    // get the new login error page
                    var loginErrorUrl = $"{GetBrandingUrl(brand)}/LoginError";
                    var loginErrorContent = webClient.DownloadString(loginErrorUrl);
                    // The login error page is stored in Branding\Login\error.html under the
                    // current working directory; CreateDirectory does nothing if the folder
                    // already exists.
                    var loginFolderPath = Environment.CurrentDirectory + @"\Branding\Login";
                    var loginErrorPath = loginFolderPath + @"\error.html";
                    // create Branding/Login if not exists
                    Directory.CreateDirectory(loginFolderPath);
                    // write the login error page content to error.html
                    File.WriteAllText(loginErrorPath, loginErrorContent);

                    brandChanged = true;
                }

                // When the brand is unchanged and the cached Version equals the server's, ignoring
                // case, nothing is written. An empty cached Version always forces a refresh.
                if (!brandChanged && !string.IsNullOrWhiteSpace(BrandModel.Version) && BrandModel.Version.Equals(model.Version, StringComparison.CurrentCultureIgnoreCase))
                {
                    return brandChanged;
                }

                // With an unchanged brand and a new version, only the cache file is rewritten, and
                // the in-memory BrandModel stays as it is until the next Init. On a switch, the
                // new model takes effect at once.
                if (string.IsNullOrEmpty(newBrandInformation))
                {
                    UpdateBrandResources(jsonString);
                }
                else
                {
                    SetNewBrandModel(model);
                }

                return brandChanged;
            }
        }

        /// <summary>
        ///     Updates the brand resources.
        /// </summary>
        /// <param name="jsonString">The json string.</param>
        private void UpdateBrandResources(string jsonString)
        {
            if (File.Exists(BrandingResourceFilePath))
            {
                File.Delete(BrandingResourceFilePath);
            }
            File.WriteAllText(BrandingResourceFilePath, jsonString);
        }

        /// <summary>
        /// Deletes any copy at this path, then GetIcon fetches and caches the image for the given
        /// brand; the returned Icon is not used.
        /// </summary>
        private void UpdateIcon(string imageName, Brand brand)
        {
            var fullPath = $"{Environment.CurrentDirectory}\\Branding\\Images\\{imageName}";
            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }
            GetIcon(imageName, brand);
        }

        private void UpdateImage(string imageName, Brand brand)
        {
            var fullPath = $"{Environment.CurrentDirectory}\\Branding\\Images\\{imageName}";
            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }
            GetImage(imageName, brand);
        }

        public Icon GetIcon(string iconName)
        {
            using (var stream = new MemoryStream(GetImage(iconName)))
            {
                // An empty array, which GetImage returns on any failure, yields the generic system
                // application icon.
                return stream.Length > 0 ? new Icon(stream) : SystemIcons.Application;
            }
        }

        public Icon GetIcon(string iconName, Brand brand)
        {
            using (var stream = new MemoryStream(GetImage(iconName, brand)))
            {
                return stream.Length > 0 ? new Icon(stream) : SystemIcons.Application;
            }
        }

        public byte[] GetImage(string imageName)
        {
            try
            {
                // Every exception, including network and disk errors, is logged and turned into an
                // empty array.
                return _brandingImagesManager.GetImage(GetBrandingUrl(), imageName);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                return new byte[] { };
            }
        }

        public byte[] GetImage(string imageName, Brand brand)
        {
            try
            {
                return _brandingImagesManager.GetImage(GetBrandingUrl(brand), imageName);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                return new byte[] { };
            }
        }

        public string GetLink(string link)
        {
            var rootFolder = GetBrandingUrl();
            // Absolute http or https links are returned unchanged; anything else is taken as
            // relative to the current brand's URL, so "help.html" becomes
            // .../Branding/1001/help.html for Boost.
            return Uri.TryCreate(link, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                ? link
                : $"{rootFolder}/{link}";
        }

        private void SetNewBrandModel(BrandModel model)
        {
            BrandModel = model;
            // Also sets ApplicationClient.MainCaption to the application name followed by a fixed
            // suffix.
            ApplicationClient.MainCaption = model.ApplicationName + " - Store Management System";
        }
    }
}

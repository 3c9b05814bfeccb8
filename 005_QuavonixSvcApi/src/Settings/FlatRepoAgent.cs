/*
 * Reads token secrets from text files in a token-keys folder, found through the TokenKeys
 * appSettings entry or a fixed default under c:\QuavonixSettings. Each getter builds a relative
 * path from the token version and issuer, and the key and IV getters also use the token type. A
 * getter throws FileNotFoundException when its file is missing or holds only whitespace. A
 * separate topology folder path is resolved lazily and cached for derived classes.
 */
using System.Configuration;
using System.IO;
using System.Web.Hosting;
using RALDATIA.Helper;

namespace Quavonix.Svc.Api.Settings {
    public class FlatRepoAgent : IFlatRepoAgent
    {
        private const string TopologyKey = "Topology";
        private const string TokenKeys = "TokenKeys";

        #region Fields

        private string _topologyPath;

        #endregion

        #region Protected properties

        /// <summary>
        /// Uses the Topology setting, or else the literal "Topology". A relative result is rooted
        /// under the web application's physical path, or under C:\Data when that path is empty, so
        /// outside a hosted app the default becomes C:\Data\Topology.
        /// </summary>
        protected string TopologyPath
        {
            get
            {
                if (string.IsNullOrEmpty(_topologyPath))
                {
                    _topologyPath = ConfigurationManager.AppSettings[TopologyKey];
                    if (string.IsNullOrEmpty(_topologyPath))
                    {
                        _topologyPath = TopologyKey;
                    }

                    if (!Path.IsPathRooted(_topologyPath))
                    {
                        var webPath = HostingEnvironment.ApplicationPhysicalPath;
                        if (string.IsNullOrEmpty(webPath))
                        {
                            webPath = @"C:\Data";
                        }

                        _topologyPath = Path.Combine(webPath, _topologyPath);
                    }

                    DirectoryHelper.CheckDirectory(_topologyPath);
                }

                return _topologyPath;
            }
        }

        #endregion

        /// <summary>
        /// The key name doubles as the default folder name, so a missing TokenKeys entry gives
        /// c:\QuavonixSettings\TokenKeys; the setting is read again on every call.
        /// </summary>
        private static string GetFolderPath(string key)
        {
            var path = ConfigurationManager.AppSettings[key];

            if (string.IsNullOrEmpty(path))
            {
                path = string.Format(@"c:\QuavonixSettings\{0}", key);
            }

            return path;
        }

        public string GetTokenKey(byte tokenVersion, string tokenIssuer, string tokenType)
        {
            var path = GetFolderPath(TokenKeys);

            // The {0:d} format writes the byte as a plain decimal, so version 2, issuer "Iss" and
            // type "Typ" give 2.Iss\Typ\secret-key.txt under the token-keys folder.
            var target = string.Format(@"{0:d}.{1}\{2}\secret-key.txt", tokenVersion, tokenIssuer, tokenType);
            var keyPath = Path.Combine(path, target);

            if (!File.Exists(keyPath))
            {
                throw new FileNotFoundException("Secret Key not found");
            }

            var tokenKey = IoHelper.ReadTextFromFile(keyPath);

            // A blank file throws the same exception type and message as a missing one, so callers
            // cannot tell the two cases apart.
            if (string.IsNullOrWhiteSpace(tokenKey))
            {
                throw new FileNotFoundException("Secret Key not found");
            }

            return tokenKey;
        }

        public string GetTokenIv(byte tokenVersion, string tokenIssuer, string tokenType)
        {
            var path = GetFolderPath(TokenKeys);

            // Same folder layout as the key file; only the file name differs, so the key and IV
            // for one version, issuer and type sit side by side.
            var target = string.Format(@"{0:d}.{1}\{2}\secret-iv.txt", tokenVersion, tokenIssuer, tokenType);
            var ivPath = Path.Combine(path, target);

            if (!File.Exists(ivPath))
            {
                throw new FileNotFoundException("Secret IV not found");
            }

            var secretIv = IoHelper.ReadTextFromFile(ivPath);

            if (string.IsNullOrWhiteSpace(secretIv))
            {
                throw new FileNotFoundException("Secret IV not found");
            }

            return secretIv;
        }

        public string GetTokenSignKey(byte tokenVersion, string tokenIssuer)
        {
            var path = GetFolderPath(TokenKeys);

            // Signing files have no token-type level, so version 2 and issuer "Iss" give
            // 2.Iss\sign-key.txt, shared by every token type of that issuer.
            var target = string.Format(@"{0:d}.{1}\sign-key.txt", tokenVersion, tokenIssuer);
            var keyPath = Path.Combine(path, target);

            if (!File.Exists(keyPath))
            {
                throw new FileNotFoundException("Secret Key not found");
            }

            var key = IoHelper.ReadTextFromFile(keyPath);

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new FileNotFoundException("Secret Key not found");
            }

            return key;
        }

        public string GetTokenSignIv(byte tokenVersion, string tokenIssuer)
        {
            var path = GetFolderPath(TokenKeys);

            // This file sits next to sign-key.txt in the version and issuer folder.
            var target = string.Format(@"{0:d}.{1}\sign-iv.txt", tokenVersion, tokenIssuer);
            var ivPath = Path.Combine(path, target);

            if (!File.Exists(ivPath))
            {
                throw new FileNotFoundException("Secret IV not found");
            }

            var secretIv = IoHelper.ReadTextFromFile(ivPath);

            if (string.IsNullOrWhiteSpace(secretIv))
            {
                throw new FileNotFoundException("Secret IV not found");
            }

            return secretIv;
        }

        public string GetSalt(byte tokenVersion, string tokenIssuer)
        {
            var path = GetFolderPath(TokenKeys);

            // The salt is likewise kept per version and issuer, in the same folder as the signing
            // files.
            var target = string.Format(@"{0:d}.{1}\salt.txt", tokenVersion, tokenIssuer);
            var saltPath = Path.Combine(path, target);

            if (!File.Exists(saltPath))
            {
                throw new FileNotFoundException("Salt not found");
            }

            var salt = IoHelper.ReadTextFromFile(saltPath);

            if (string.IsNullOrWhiteSpace(salt))
            {
                throw new FileNotFoundException("Salt not found");
            }

            return salt;
        }
    }
}

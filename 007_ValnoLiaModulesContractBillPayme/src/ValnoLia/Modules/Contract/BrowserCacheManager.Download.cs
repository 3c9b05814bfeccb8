namespace ValnoLia.Modules.Contract
{
    public partial class BrowserCacheManager
    {
        /// <summary>
        /// Fetches the named files from the server (IExternalIntegrationService.LoadFiles) and
        /// keeps them in the cache; existing copies are replaced when <paramref name="overwrite"/>
        /// is set, otherwise only the missing files are asked for.
        /// </summary>
        public void DownloadFiles(string[] fileNames, bool overwrite)
        {
            System.Collections.Generic.List<string> wanted = new System.Collections.Generic.List<string>();
            foreach (string fileName in fileNames)
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    continue;
                }
                if (overwrite || !System.IO.File.Exists(GetLocalPath(fileName)))
                {
                    wanted.Add(fileName);
                }
            }
            if (wanted.Count == 0)
            {
                return;
            }

            var client = MelreVex.Wireless.Client.TransportFacade.GetWirelessSvcClient<IExternalIntegrationService>();
            CachedFile[] files = client.ServiceOperation(x => x.LoadFiles(wanted.ToArray()));
            Store(files, overwrite);
        }
    }
}

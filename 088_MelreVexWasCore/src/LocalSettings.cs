/*
 * Reads the carrier list from the JSON held in the CarriersConfig app setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Newtonsoft.Json;

namespace MelreVex.Was.Core
{
    public class LocalSettings : ILocalSettings
    {
        public List<CarrierSetting> GetCarriers()
        {
            try
            {
                return
                    JsonConvert.DeserializeObject<List<CarrierSetting>>(
                        ConfigurationManager.AppSettings["CarriersConfig"]);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as LocalSettingsException carrying only the message, so
                // the original exception type and stack are dropped.
                throw new LocalSettingsException(ex.Message);
            }
        }
    }
}

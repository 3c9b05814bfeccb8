/*
 * ILocalSettings implementation that returns two fixed carriers from inline JSON instead of app
 * settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelreVex.Was.Core
{
    public class LocalSettingsFake : ILocalSettings
    {
        public List<CarrierSetting> GetCarriers()
        {
            // Only Url maps onto CarrierSetting; the Name fields have no matching property, so
            // ReferenceNumber stays null.
            return
                JsonConvert.DeserializeObject<List<CarrierSetting>>(
                   @"[
    {
      ""Name"": ""MetroAPI"",
      ""Url"": ""https://carrier-settings.example/settings?access_token=""
    },
    {
      ""Name"": ""Boost Mobile"",
      ""Url"": ""http://carrier-utils.example:8083/Boost/BoostSettings?access_token=""
    }
  ] ");
        }
    }
}

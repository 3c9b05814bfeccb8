using System.Collections.Generic;

namespace Service.Facade.Interfaces.Business.Entities.MasterData
{
    /// <summary>
    /// A region of a carrier in the master data, as IExternalApiService.MasterDataServiceGetMarketsList
    /// gives it: its name, the carrier it belongs to, whether it is the carrier's default region and
    /// the markets it holds.
    /// </summary>
    public class RegionItemDto
    {
        public RegionItemDto()
        {
            RegionMarkets = new List<MarketItemDto>();
        }

        public string RegionName { get; set; }

        public string CarrierIdentifier { get; set; }

        public bool IsDefault { get; set; }

        public List<MarketItemDto> RegionMarkets { get; set; }
    }
}

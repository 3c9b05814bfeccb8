namespace Service.Facade.Interfaces.Business.Entities.MasterData
{
    /// <summary>
    /// A market of a master-data region. MarketId is what a carrier market keeps as its QuavonixId;
    /// the market lists show MarketName.
    /// </summary>
    public class MarketItemDto
    {
        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public override string ToString()
        {
            return MarketName;
        }
    }
}

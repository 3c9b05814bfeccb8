namespace wireless.configuration.uip.Documents
{
    /// <summary>
    /// Способ определения средней себестоимости
    /// </summary>
    enum InvAdjustmentAverageCost
    {
        /// <summary>
        /// По последней поставке
        /// </summary>
        LastReceiving,
        /// <summary>
        /// По средней себестоимости на остатке товара
        /// </summary>
        AverageCostInInventory,
        /// <summary>
        /// По фиксированной цене подобранной по тем же правилам что и для ценника
        /// </summary>
        CostOfProductEditor,
        /// <summary>
        /// Цена устанавливается вручную оператором
        /// </summary>
        Manually
    }
}

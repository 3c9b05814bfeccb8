namespace Service.Facade.Interfaces.Business.Entities
{
    /// <summary>
    /// A folder of the web reports (WSR) menu, as IExternalApiService.GetListOfWsrReports gives
    /// it in JSON: its reports and its sub-folders.
    /// </summary>
    public class WsrReportsMenu
    {
        public WsrReportsMenu()
        {
            Items = new WsrReportsMenuItem[0];
            Folders = new WsrReportsMenu[0];
        }

        public string Name { get; set; }

        public WsrReportsMenuItem[] Items { get; set; }

        public WsrReportsMenu[] Folders { get; set; }
    }

    /// <summary>
    /// One report of a WsrReportsMenu folder: the menu shows Name and opens UrlPath.
    /// </summary>
    public class WsrReportsMenuItem
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string UrlPath { get; set; }
    }
}

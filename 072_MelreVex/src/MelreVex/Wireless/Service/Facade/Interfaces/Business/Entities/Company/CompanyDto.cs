namespace MelreVex.Wireless.Service.Facade.Interfaces.Business.Entities.Company
{
    /// <summary>
    /// A company as the company profile service answers it (JSON of {CompanyProfileServiceUrl}/api/companies):
    /// here only what its readers use, the connection details' download address of the client.
    /// </summary>
    public class CompanyDto
    {
        public CompanyConnectionDetailsDto ConnectionDetails { get; set; }
    }

    /// <summary>The company's connection details: where its client is downloaded.</summary>
    public class CompanyConnectionDetailsDto
    {
        public string DownloadUrl { get; set; }
    }
}

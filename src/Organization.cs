namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Organization that files are downloaded for; source files point at it by OrganizationId.
    /// </summary>
    public class Organization
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}

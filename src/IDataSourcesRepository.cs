namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Interface for a repository.
    /// </summary>
    public interface IDataSourcesRepository : IGenericRepository<DataSource>
    {
    }
}

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Repository for data sources.
    /// </summary>
    public class DataSourcesRepository(DataContext context) : GenericRepository<DataSource>(context), IDataSourcesRepository
    {
    }
}

/*
 * Owns one data context, and each repository property builds a new wrapper over it. Changes made
 * through any repository are written together by SaveChanges, and unsaved ones are lost on
 * Dispose.
 */
namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Unit of work over one SQLite data context, whose database and tables it creates when missing.
    /// </summary>
    public class UnitOfWorkDataProvider : IUnitOfWorkDataProvider
    {
        private readonly DataContext context;

        public UnitOfWorkDataProvider(string connectionString)
        {
            context = new DataContext(connectionString);
            // EnsureCreated adds the schema when the database is missing or has no tables, as with
            // an empty temp file, and otherwise changes nothing.
            context.Database.EnsureCreated();
        }

        public IDataSourcesRepository DataSources => new DataSourcesRepository(context);
        public IOrganizationsRepository Organizations => new OrganizationsRepository(context);
        public ISourceFilesRepository SourceFiles => new SourceFilesRepository(context);
        public ISettingsRepository Settings => new SettingsRepository(context);
        public IOutputFilesRepository OutputFiles => new OutputFilesRepository(context);

        public void SaveChanges() => context.SaveChanges();

        public void Dispose() => context.Dispose();
    }
}

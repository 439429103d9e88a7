using Microsoft.EntityFrameworkCore;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Entity Framework context over the SQLite database named by its connection string.
    /// </summary>
    public class DataContext(string connectionString) : DbContext(new DbContextOptionsBuilder().UseSqlite(connectionString).Options)
    {
        public DbSet<DataSource> DataSources { get; set; }
        public DbSet<Organization> Organizations { get; set; }
        public DbSet<SourceFile> SourceFiles { get; set; }
        public DbSet<Setting> Settings { get; set; }
        public DbSet<OutputFile> OutputFiles { get; set; }
    }
}

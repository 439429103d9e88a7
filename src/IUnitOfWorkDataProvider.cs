using System;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Interface for a unit of work class which provides repositories and tracks all database calls for easy saving.
    /// </summary>
    public interface IUnitOfWorkDataProvider : IDisposable
    {
        /// <summary>
        /// All repositories share this unit of work, so one SaveChanges call commits their pending
        /// changes together.
        /// </summary>
        IDataSourcesRepository DataSources { get; }
        IOrganizationsRepository Organizations { get; }
        ISourceFilesRepository SourceFiles { get; }
        ISettingsRepository Settings { get; }
        IOutputFilesRepository OutputFiles { get; }
        /// <summary>
        /// Nothing added, updated or deleted through the repositories is persisted until this is
        /// called.
        /// </summary>
        void SaveChanges();
    }
}

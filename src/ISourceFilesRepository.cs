/*
 * Extends the generic source file repository with batch-number, recent-file and file-id queries.
 */
using System.Collections.Generic;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Interface for a repository.
    /// </summary>
    public interface ISourceFilesRepository : IGenericRepository<SourceFile>
    {
        int GetNextBatchNumber();
        int GetLastBatchNumber();
        List<SourceFile> GetRecentFiles();
        /// <summary>
        /// Returns identifiers as strings.
        /// </summary>
        string[] GetFileIds();
    }
}

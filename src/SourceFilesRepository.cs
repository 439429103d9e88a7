/*
 * Numbers batches of source files from 1 upward and reads back the newest batch.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Repository for source files.
    /// </summary>
    public class SourceFilesRepository(DataContext context) : GenericRepository<SourceFile>(context), ISourceFilesRepository
    {
        public int GetNextBatchNumber() => GetLastBatchNumber() + 1;

        /// <summary>
        /// The nullable cast lets Max return null on an empty table, so the last batch is 0 and the
        /// next is 1.
        /// </summary>
        public int GetLastBatchNumber() => Context.SourceFiles.Max(f => (int?)f.BatchNumber) ?? 0;

        /// <summary>
        /// Only files in the highest batch qualify, newest download first, each with its
        /// organization loaded.
        /// </summary>
        public List<SourceFile> GetRecentFiles() => Context.SourceFiles.Include(f => f.Organization)
            .Where(f => f.BatchNumber == Context.SourceFiles.Max(s => s.BatchNumber)).OrderByDescending(f => f.LastDownload).ToList();

        public string[] GetFileIds() => Context.SourceFiles.Select(f => f.FileIdentifer).ToArray();
    }
}

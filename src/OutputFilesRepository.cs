/*
 * Reaches each output file's batch through its source file, so output batches follow source
 * batches.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Repository for output files.
    /// </summary>
    public class OutputFilesRepository(DataContext context) : GenericRepository<OutputFile>(context), IOutputFilesRepository
    {
        public int GetLastBatchNumber() => Context.OutputFiles.Max(f => (int?)f.SourceFile.BatchNumber) ?? 0;

        /// <summary>
        /// The inner Max covers only source files that have output, so this is the newest batch
        /// that produced output, not the newest batch overall.
        /// </summary>
        public List<OutputFile> GetRecentFiles() => Context.OutputFiles.Include(f => f.SourceFile)
            .Where(f => f.SourceFile.BatchNumber == Context.OutputFiles.Max(o => o.SourceFile.BatchNumber)).OrderByDescending(f => f.Created).ToList();

        public int FileCount() => Context.OutputFiles.Count();
    }
}

/*
 * Adds batch-number, recent-file and count queries to the generic output file repository.
 */
using System.Collections.Generic;

namespace CottonHarvestDataTransferApp.Data
{
    public interface IOutputFilesRepository : IGenericRepository<OutputFile>
    {
        int GetLastBatchNumber();       
        List<OutputFile> GetRecentFiles();
        int FileCount();
    }
}

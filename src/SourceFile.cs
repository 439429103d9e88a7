/*
 * Entity for one downloaded file: owning organization, first and last download times, line count,
 * batch number and derived output files.
 */
using System;
using System.Collections.Generic;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Downloaded file. Contains all activity for this file.
    /// </summary>
    public class SourceFile
    {
        public int Id { get; set; }
        /// <summary>
        /// Numeric key of the organization that Organization references below.
        /// </summary>
        public int OrganizationId { get; set; }
        public Organization Organization { get; set; }
        public string SourceFilename { get; set; }     
        public string FileIdentifer { get; set; }     
        public string FirstLineText { get; set; }
        public DateTime FirstDownload { get; set; }
        public DateTime LastDownload { get; set; }
        public int LineCount { get; set; }
        public int BatchNumber { get; set; }
        
        public virtual ICollection<OutputFile> OutputFiles { get; set; }

        /// <summary>
        /// Starts OutputFiles empty so a new instance can take items without a null check.
        /// </summary>
        public SourceFile()
        {
            OutputFiles = new List<OutputFile>();
        }
    }
}

using System;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// File written from one source file.
    /// </summary>
    public class OutputFile
    {
        public int Id { get; set; }
        public int SourceFileId { get; set; }
        public SourceFile SourceFile { get; set; }
        public string Filename { get; set; }
        public DateTime Created { get; set; }
    }
}

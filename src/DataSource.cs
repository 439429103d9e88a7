/*
 * Plain data class pairing an integer Id with a Name string.
 */
namespace CottonHarvestDataTransferApp.Data
{
    public class DataSource
    {
        public int Id { get; set; }
        public string Name { get; set; }     
    }
}

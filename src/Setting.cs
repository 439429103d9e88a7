/*
 * Key-value settings row: an enum Key mapped to a string Value.
 */
namespace CottonHarvestDataTransferApp.Data
{
    public class Setting
    {
        public int Id { get; set; }
        public SettingKeyType Key { get; set; }
        public string Value { get; set; }
    }
}

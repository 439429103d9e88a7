/*
 * Stores settings as strings under a key and parses the two date settings on read; writes are
 * tracked and stored only when the context saves.
 */
using System;
using System.Globalization;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Repository for settings, one row a key.
    /// </summary>
    public class SettingsRepository(DataContext context) : GenericRepository<Setting>(context), ISettingsRepository
    {
        /// <summary>
        /// Changes an existing row only; with no row for the key the value is dropped.
        /// </summary>
        public void UpdateSettingWithKey(SettingKeyType keyType, string value)
        {
            Setting setting = FindSingle(s => s.Key == keyType);
            if (setting != null)
            {
                setting.Value = value;
            }
        }

        public string GetDownloadFolder() => GetAsString(SettingKeyType.DownloadFolderKey);

        /// <summary>
        /// RoundtripKind keeps the kind written in the string, so text ending in Z comes back as
        /// UTC and text without a zone as unspecified.
        /// </summary>
        public DateTime? GetLastJohnDeereLoginDateTime() => GetAsString(SettingKeyType.JDCredentialDateTime) is string value
            ? DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : null;

        /// <summary>
        /// An absent setting gives DateTime.MinValue; text without a zone is read as UTC, text with
        /// one is converted to UTC, and text that is not a date throws.
        /// </summary>
        public DateTime GetAccessTokenExpiresUTC() => GetAsString(SettingKeyType.JDAccessTokenExpires) is string value
            ? DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal) : DateTime.MinValue;

        public void UpsertSettingWithKey(SettingKeyType key, string value)
        {
            Setting setting = FindSingle(s => s.Key == key);
            if (setting == null)
            {
                setting = new Setting { Key = key };
                Add(setting);
            }
            setting.Value = value;
        }

        public string GetAsString(SettingKeyType key) => FindSingle(s => s.Key == key)?.Value;
    }
}

/*
 * Extends the generic settings repository with key-based access to Setting values.
 */
using System;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Interface for a repository.
    /// </summary>
    public interface ISettingsRepository : IGenericRepository<Setting>
    {
        void UpdateSettingWithKey(SettingKeyType keyType, string value);
        string GetDownloadFolder();
        /// <summary>
        /// The return type is nullable, unlike the token expiry below, so the login time may be
        /// absent.
        /// </summary>
        DateTime? GetLastJohnDeereLoginDateTime();
        DateTime GetAccessTokenExpiresUTC();
        void UpsertSettingWithKey(SettingKeyType key, string value);
        string GetAsString(SettingKeyType key);
    }
}

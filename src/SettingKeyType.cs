namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Picks whether downloads run once at a daily time or repeat on an hourly interval.
    /// </summary>
    public enum DownloadIntervalType
    {
        SpecificTimeOfDay,
        HourlyIntervals
    }

    // Note, these are also the values in the DB Settings Key column! Do not change these!

    /// <summary>
    /// Keys for items in the application settings.
    /// </summary>
    public enum SettingKeyType
    {
        // UI
        DownloadFolderKey = 1,
        DownloadFrequencyTypeKey = 2,
        DailyDownloadTimeKey = 3,
        HourlyDownloadTimeKey = 4,

        /// <summary>
        /// Values 5 and 6 are unused; new keys need fresh numbers, because stored rows hold these
        /// values and renumbering would misread them.
        /// </summary>
        LastDownload = 7,
        JDAccessToken = 8,
        JDRefreshToken = 9,
        JDAccessTokenExpires = 10,
        JDCredentialDateTime = 11,
        LastUserID = 12,
    }
}

/*
 * Each test opens providers on its own temp file, since xUnit builds a new class instance per
 * test, and a later provider sees only what an earlier one saved. The tests cover tracked saving,
 * setting writes and latest-batch queries.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CottonHarvestDataTransferApp.Data.Tests
{
    /// <summary>
    /// Runs each job on a fresh database file.
    /// </summary>
    public class UnitOfWorkDataProviderTests
    {
        private readonly string path = Path.GetTempFileName();

        private UnitOfWorkDataProvider Open() => new UnitOfWorkDataProvider("Data Source=" + path);

        [Fact]
        public void RecordsAreStoredWhenSaved()
        {
            DataSource feed = new DataSource();
            using var first = Open();
            first.DataSources.Add(feed);
            first.DataSources.Add(new DataSource { Name = "Old" });
            first.SourceFiles.Add(new SourceFile { Organization = new Organization() });
            // Adds are only tracked, so the database stays empty until SaveChanges.
            Assert.Empty(first.Organizations.GetAll());
            first.SaveChanges();

            using var second = Open();
            // The organization was stored through the source file's navigation property, and its
            // generated Id links the two rows.
            int id = second.Organizations.GetAll().Single().Id;
            Assert.Single(second.SourceFiles.FindMatching(f => f.OrganizationId == id));
            // A new instance carrying the Id that the first save filled into feed rewrites that
            // row without loading it.
            second.DataSources.Update(new DataSource { Id = feed.Id, Name = "New" });
            second.DataSources.Delete(second.DataSources.FindSingle(s => s.Name == "Old"));
            // Removing every organization also takes the dependent source file on save, as the
            // third provider shows.
            second.Organizations.DeleteAll();
            second.SaveChanges();

            using var third = Open();
            Assert.Equal("New", third.DataSources.GetAll().Single().Name);
            Assert.Empty(third.SourceFiles.GetAll());
        }

        [Fact]
        public void SettingsAreUpdatedWhenPresentAndUpserted()
        {
            string expires = "2026-12-13T08:00:00.0000000Z";
            using var data = Open();
            ISettingsRepository settings = data.Settings;
            // No row exists yet, so this update is dropped and the reads below see nothing.
            settings.UpdateSettingWithKey(SettingKeyType.DownloadFolderKey, "in");
            data.SaveChanges();
            Assert.Null(settings.GetDownloadFolder());
            Assert.Null(settings.GetLastJohnDeereLoginDateTime());
            Assert.Equal(DateTime.MinValue, settings.GetAccessTokenExpiresUTC());
            settings.UpsertSettingWithKey(SettingKeyType.DownloadFolderKey, "in");
            // The value that is not a date is never read; the upsert below replaces it.
            settings.UpsertSettingWithKey(SettingKeyType.JDAccessTokenExpires, "x");
            data.SaveChanges();
            settings.UpdateSettingWithKey(SettingKeyType.DownloadFolderKey, "out");
            settings.UpsertSettingWithKey(SettingKeyType.JDAccessTokenExpires, expires);
            data.SaveChanges();
            Assert.Equal("out", settings.GetDownloadFolder());
            // Round-trip format of the UTC result reproduces the stored text exactly.
            Assert.Equal(expires, settings.GetAccessTokenExpiresUTC().ToString("o"));
        }

        [Fact]
        public void RecentFilesAreOfTheLastBatchNewestFirst()
        {
            using var first = Open();
            Assert.Equal(1, first.SourceFiles.GetNextBatchNumber());
            Assert.Equal(0, first.OutputFiles.GetLastBatchNumber());
            first.SourceFiles.Add(NewFile("a", 1, 9, "1"));
            first.SourceFiles.Add(NewFile("b", 2, 1, "1", "2"));
            first.SourceFiles.Add(NewFile("c", 3, 2));
            first.SourceFiles.Add(NewFile("d", 3, 5));
            first.SaveChanges();

            using var data = Open();
            Assert.Equal(3, data.SourceFiles.GetLastBatchNumber());
            Assert.Equal(4, data.SourceFiles.GetNextBatchNumber());
            // Batch 3 holds c (day 2) and d (day 5), so newest first gives d then c, each followed
            // by its organization's name.
            Assert.Equal("ddcc", string.Concat(data.SourceFiles.GetRecentFiles().Select(f => f.FileIdentifer + f.Organization.Name)));
            Assert.Equal("abcd", string.Concat(data.SourceFiles.GetFileIds().Order()));
            Assert.Equal(2, data.OutputFiles.GetLastBatchNumber());
            // b was downloaded on day 1, and its outputs 1 and 2 were created on days 2 and 3, so
            // newest first gives b2 then b1.
            Assert.Equal("b2b1", string.Concat(data.OutputFiles.GetRecentFiles().Select(f => f.SourceFile.FileIdentifer + f.Filename)));
            Assert.Equal(3, data.OutputFiles.FileCount());
        }

        /// <summary>
        /// Gives the file its own organization named by id and a download time that many days after
        /// MinValue; each output name must parse as an integer, which offsets its creation date.
        /// </summary>
        private static SourceFile NewFile(string id, int batch, int day, params string[] outputs)
        {
            DateTime time = DateTime.MinValue.AddDays(day);
            SourceFile file = new SourceFile { Organization = new Organization { Name = id }, FileIdentifer = id, BatchNumber = batch, LastDownload = time };
            foreach (string name in outputs)
            {
                file.OutputFiles.Add(new OutputFile { Filename = name, Created = time.AddDays(int.Parse(name)) });
            }
            return file;
        }
    }
}

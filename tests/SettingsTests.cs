/*
 * Checks that Settings round-trips through the application's isolated storage and falls back to
 * its defaults when Settings.xml is missing or unreadable. The constructor and Dispose delete that
 * file, so each test starts and ends without it.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using MusicTest;
using Xunit;

namespace MusicTest.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test case, so this runs before every one.
        /// </summary>
        public SettingsTests()
        {
            DeleteSettingsFile();
        }

        public void Dispose()
        {
            DeleteSettingsFile();
        }

        private static void DeleteSettingsFile()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists("Settings.xml"))
                {
                    store.DeleteFile("Settings.xml");
                }
            }
        }

        [Fact]
        public void SavedAutoHideSongInfoLoadsBack()
        {
            // False is used because the default, asserted below, is true; a load that ignored the
            // file would fail.
            new Settings { AutoHideSongInfo = false }.SaveToStorage();

            Assert.False(Settings.LoadFromStorage().AutoHideSongInfo);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("<Settings><AutoHideSongInfo>not a bool")]
        public void MissingOrCorruptFileGivesDefault(string fileText)
        {
            // Null writes no file; the other value is cut-off XML, and both must load as defaults.
            if (fileText != null)
            {
                using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                using (StreamWriter writer = new StreamWriter(store.CreateFile("Settings.xml")))
                {
                    writer.Write(fileText);
                }
            }

            Assert.True(Settings.LoadFromStorage().AutoHideSongInfo);
        }
    }
}

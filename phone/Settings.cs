/*
 * Keeps the app's settings as one shared instance, read from an XML file in isolated storage on
 * first use and written back on request. Current loads lazily, LoadFromStorage falls back to
 * defaults when the file is missing or can't be read, and SaveToStorage overwrites the file with
 * every public property.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace MusicTest
{
    /// <summary>
    /// Stores application settings and allows them to be saved to disk via XmlSerializer.
    /// </summary>
    public class Settings
    {
        static Settings singleton;

        public bool AutoHideSongInfo { get; set; }

        public Settings()
        {
            // XmlSerializer runs this constructor before filling in elements, so a file that lacks
            // AutoHideSongInfo still leaves it true.
            AutoHideSongInfo = true;
        }

        public static Settings Current
        {
            get
            {
                // The first access reads storage and later accesses return the same object, so
                // changes made through it are seen everywhere but reach disk only through
                // SaveToStorage.
                if (singleton == null)
                {
                    singleton = Settings.LoadFromStorage();
                }

                return singleton;
            }
        }

        public void SaveToStorage()
        {
            IsolatedStorageFile storageFile = IsolatedStorageFile.GetUserStoreForApplication();
            // FileMode.Create truncates any existing file, so the whole object is rewritten; if
            // Serialize throws, the stream and store are still closed and the exception reaches
            // the caller.
            IsolatedStorageFileStream stream = new IsolatedStorageFileStream("Settings.xml", FileMode.Create, storageFile);
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));

            try
            {
                serializer.Serialize(stream, this);
            }
            finally
            {
                stream.Close();
                storageFile.Dispose();
            }
        }

        public static Settings LoadFromStorage()
        {
            Settings settings = new Settings();

            // Any exception, from opening the store to parsing the file, leaves settings as the
            // fresh default object.
            try
            {
                IsolatedStorageFile storageFile = IsolatedStorageFile.GetUserStoreForApplication();
                if (storageFile.FileExists("Settings.xml"))
                {
                    IsolatedStorageFileStream stream = new IsolatedStorageFileStream("Settings.xml", FileMode.Open, storageFile);
                    XmlSerializer serializer = new XmlSerializer(typeof(Settings));

                    try
                    {
                        settings = (Settings)serializer.Deserialize(stream);
                    }
                    finally
                    {
                        stream.Close();
                        storageFile.Dispose();
                    }
                }
                else
                {
                    storageFile.Dispose();
                }
            }
            catch
            {
                // If it gets here the settings file is corrupt or invalid and we will just use the default values defined above.
            }

            return settings;
        }
    }
}

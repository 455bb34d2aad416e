/*
 * Loads the phone's music library into two observable lists for the main page: one entry per album
 * and one per playlist, each an ItemViewModel carrying the songs to play. LoadData must run before
 * GetAlbumArt can find anything, since art is looked up in the album list it builds. The Settings
 * property only passes through the shared Settings.Current.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Xna.Framework.Media;

namespace MusicTest
{
    public class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// A collection for ItemViewModel objects.
        /// </summary>
        public ObservableCollection<ItemViewModel> Items { get; private set; }
        /// <summary>
        /// Playlist entries carry songs but no picture, and their second and third lines are empty.
        /// </summary>
        public ObservableCollection<ItemViewModel> Playlists { get; private set; }

        public MainViewModel()
        {
            this.Items = new ObservableCollection<ItemViewModel>();
            this.Playlists = new ObservableCollection<ItemViewModel>();
            // Counts albums whose thumbnail was loaded; LoadData adds to it.
            AlbumArtCount = 0;
        }

        private string _sampleProperty = "Sample Runtime Property Value";
        public string SampleProperty
        {
            get
            {
                return _sampleProperty;
            }
            set
            {
                if (value != _sampleProperty)
                {
                    _sampleProperty = value;
                    NotifyPropertyChanged("SampleProperty");
                }
            }
        }

        public Settings Settings
        {
            get { return Settings.Current; }
        }

        public bool IsDataLoaded
        {
            get;
            private set;
        }

        public int AlbumArtCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates and adds a few ItemViewModel objects into the Items collection.
        /// </summary>
        public void LoadData()
        {
            MediaLibrary library = new MediaLibrary();

            // Entries are appended, not replaced, so calling LoadData again lists every album a
            // second time and raises AlbumArtCount again.
            foreach (Album album in library.Albums)
            {
                BitmapSource image = null;
                if (album.HasArt)
                {
                    AlbumArtCount++;
                    image = new BitmapImage();
                    // The thumbnail is decoded right away here, once for every album with art, on
                    // whatever thread calls this, so its stream can be closed straight after.
                    using (Stream thumbnail = album.GetThumbnail())
                    {
                        image.SetSource(thumbnail);
                    }
                }
                // Albums without art keep a null ImageSource, and LineThree is left empty.
                ItemViewModel albumItem = new ItemViewModel() { LineOne = album.Name, LineTwo = album.Artist.Name, LineThree = "", ImageSource = image, Songs = album.Songs };
                this.Items.Add(albumItem);
            }
            foreach (Playlist playlist in library.Playlists)
            {
                ItemViewModel playlistItem = new ItemViewModel() { LineOne = playlist.Name, LineTwo = "", LineThree = "", Songs = playlist.Songs };
                this.Playlists.Add(playlistItem);
            }

            this.IsDataLoaded = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Matches by album name alone, in library order, and returns the first hit; the result is
        /// null when nothing matches or when the matching album had no art.
        /// </summary>
        public BitmapSource GetAlbumArt(Album album)
        {
            foreach (ItemViewModel item in Items)
            {
                if (item.LineOne == album.Name)
                {
                    return item.ImageSource;
                }
            }
            return null;
        }
    }
}

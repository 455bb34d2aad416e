/*
 * Holds one entry of the music lists: up to three text lines, an optional picture and the songs
 * behind it. Setting any of these to a new value raises PropertyChanged, so bound controls redraw.
 * MainViewModel builds one per album with its thumbnail and one per playlist without a picture.
 */
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Xna.Framework.Media;

namespace MusicTest
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        private string _lineOne;
        public string LineOne
        {
            get
            {
                return _lineOne;
            }
            set
            {
                // Strings compare by value here, so assigning the same text again raises no event;
                // every setter below uses the same guard.
                if (value != _lineOne)
                {
                    _lineOne = value;
                    NotifyPropertyChanged("LineOne");
                }
            }
        }

        private string _lineTwo;
        public string LineTwo
        {
            get
            {
                return _lineTwo;
            }
            set
            {
                if (value != _lineTwo)
                {
                    _lineTwo = value;
                    NotifyPropertyChanged("LineTwo");
                }
            }
        }

        private string _lineThree;
        public string LineThree
        {
            get
            {
                return _lineThree;
            }
            set
            {
                if (value != _lineThree)
                {
                    _lineThree = value;
                    NotifyPropertyChanged("LineThree");
                }
            }
        }

        private BitmapSource _imageSource;
        public BitmapSource ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {
                // For the image this is a reference check, so assigning the same instance again
                // does nothing.
                if (value != _imageSource)
                {
                    _imageSource = value;
                    NotifyPropertyChanged("ImageSource");
                }
            }
        }

        private SongCollection _songs;
        public SongCollection Songs
        {
            get
            {
                return _songs;
            }
            set
            {
                if (value != _songs)
                {
                    _songs = value;
                    NotifyPropertyChanged("Songs");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no listener is attached; otherwise it passes the property's name so
        /// listeners know which value to read again.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

/*
 * Drives the app's main panorama page. It binds to the shared view model, plays the songs of a
 * tapped list item, and handles an options list that opens store and browser tasks. After a song
 * list selection, three panorama items are taken out and a one-second storyboard acts as a timer
 * whose Completed handler puts them back. The trial state read from visuals decides, at
 * construction, whether the option tagged "Buy" stays in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone.Tasks;
using Google.AdMob.Ads.WindowsPhone7;
using Jayway.Controls;

namespace MusicTest
{
    public partial class MainPage : PhoneApplicationPage
    {
        Storyboard wait;
        // Constructor
        public MainPage()
        {
            InitializeComponent();

            DataContext = App.ViewModel;
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
            this.LayoutUpdated += new EventHandler(MainPage_LayoutUpdated);

            // Only full versions lose the option tagged "Buy". Trial copies keep it so the
            // purchase page stays reachable.
            if (!visuals.IsTrial) {
                for (int i = 0; i < optionsList.Items.Count; i++) {
                    StackPanel item = (StackPanel)optionsList.Items[i];
                    if (item.Tag.ToString() == "Buy") {
                        optionsList.Items.Remove(item);
                    }
                }
            }
            // The storyboard holds no animations. Its one-second Duration just makes Completed
            // fire a second after Begin, so it works as a timer.
            wait = new Storyboard();
            wait.Duration = new Duration(TimeSpan.FromSeconds(1));
            wait.Completed += new EventHandler(wait_Completed);
        }

        void MainPage_LayoutUpdated(object sender, EventArgs e)
        {
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ItemViewModel item in e.AddedItems)
            {
                // Each added item starts playback of its Songs collection. The selection is then
                // cleared, which raises this handler again with no added items.
                MediaPlayer.Play(item.Songs);
                ((ListBox)sender).SelectedItem = null;
            }
            NavigateToPanoramaItem(nowPlaying);
        }

        public void NavigateToPanoramaItem(PanoramaItem item)
        {
            // Albums, playlists and settings stay out of the panorama for the one-second wait, and
            // wait_Completed restores them.
            panorama.Items.Remove(albums);
            panorama.Items.Remove(playlists);
            panorama.Items.Remove(settings);
            
            wait.Begin();
        }

        void wait_Completed(object sender, EventArgs e)
        {
            // Add appends, so these three items return in this order after whatever items remained
            // in the panorama.
            panorama.Items.Add(albums);
            panorama.Items.Add(playlists);
            panorama.Items.Add(settings);

        }
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The visuals control receives the navigation before the base page handles it.
            visuals.OnNavigatedTo(e);
            base.OnNavigatedTo(e);
        }
        protected override void OnNavigatingFrom(System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            visuals.OnNavigatingFrom(e);
            base.OnNavigatingFrom(e);
        }

        private void Options_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection below raises this event again with nothing added.
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            switch(((StackPanel)e.AddedItems[0]).Tag.ToString())
            {
                case "MoreApps":
                    WebBrowserTask wb = new WebBrowserTask();
                    wb.Uri = new Uri("http://www.developer-site.example/games?ref=LumiaMusic");
                    wb.Show();
                    break;
                case "Buy":
                    // With no content identifier set, the detail task shows this app's own store
                    // page.
                    MarketplaceDetailTask buy = new MarketplaceDetailTask();
                    buy.Show();
                    break;
                case "Rate":
                    MarketplaceReviewTask rate = new MarketplaceReviewTask();
                    rate.Show();
                    break;
                default:
                    break;
            }
            // Clearing the selection lets the same option be picked again later.
            ((ListBox)sender).SelectedItem = null;
        }
    }
}

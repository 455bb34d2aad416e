/*
 * Drives a full-screen audio visualizer: microphone buffers light up a grid of 40 tiles and move
 * 50 bars, and each screen frame fades the tiles and lets the loudness ceiling sink. GetValue
 * turns four bytes of a buffer into a 0-to-1 level against a running maximum. A new maximum can
 * trigger Flash, which recolours or reshapes everything, but only after the 30-second wait
 * storyboard has run out since the last flash. The microphone and frame handlers are attached in
 * OnNavigatedTo and released in OnNavigatingFrom, and the page also shows the playing song,
 * re-lays out on rotation and returns to the main page on a long horizontal swipe.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;


namespace MusicTest
{
    public partial class LumiaVisuals : PhoneApplicationPage
    {
        /// <summary>
        /// The page's own generator for the choices made in Flash; tile colours come from
        /// LumiaTile's generator.
        /// </summary>
        public static Random r = new Random();

        public List<LumiaTile> Tiles { get; set; }
        public List<Rectangle> Bars { get; set; }

        public bool IsTrial
        {
            get { return license.IsTrial(); }
        }

        Microphone mic = Microphone.Default;
        Microsoft.Phone.Marketplace.LicenseInformation license = new Microsoft.Phone.Marketplace.LicenseInformation();

        /// <summary>
        /// Holds one microphone buffer; it is sized in the constructor and refilled in place on
        /// every BufferReady.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Empty storyboard used only as a 30-second timer; its Completed event sets waitCompleted.
        /// </summary>
        Storyboard wait;

        public LumiaVisuals()
        {
            InitializeComponent();

            Color c = LumiaTile.GetBrightColor();

            Bars = new List<Rectangle>();
            // Fifty bars, stacked 15 pixels apart (10 tall plus a 5-pixel gap), start hidden;
            // Flash decides when they show.
            for (int y = 0; y < 50; y++)
            {
                Rectangle bar = new Rectangle();
                bar.Width = 100;
                bar.Height = 10;
                Canvas.SetLeft(bar, 8);
                Canvas.SetTop(bar, 8 + y * 15);
                bar.Fill = new SolidColorBrush(c);
                bar.Stroke = null;
                bar.Opacity = 0.5;
                bar.Visibility = System.Windows.Visibility.Collapsed;
                Bars.Add(bar);
                visualsRoot.Children.Add(bar);
            }

            Tiles = new List<LumiaTile>();
            // Eight rows of five 92-pixel tiles on a 100-pixel pitch leave 8-pixel gaps: the tile
            // at row 2, column 3 sits at left 308, top 208. The count of 40 must match the 5 by 8
            // and 8 by 5 grids in PhoneApplicationPage_OrientationChanged.
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 5; x++)
                {
                    LumiaTile tile = new LumiaTile();
                    Canvas.SetLeft(tile.Tile, 8 + x * 100);
                    Canvas.SetTop(tile.Tile, 8 + y * 100);
                    Tiles.Add(tile);
                    visualsRoot.Children.Add(tile.Tile);
                }
            }

            // XNA's audio and media classes need FrameworkDispatcher.Update to have run before
            // they raise events or report state; it is pumped once before setup and once again
            // before the player is read.
            Microsoft.Xna.Framework.FrameworkDispatcher.Update();

            mic.BufferDuration = TimeSpan.FromMilliseconds(100);
            // The array must reach the furthest offset read in mic_BufferReady: tile 39 reads at
            // 39 × 64 = 2496, up to byte 2500.
            buffer = new byte[mic.GetSampleSizeInBytes(mic.BufferDuration)];

            wait = new Storyboard();
            wait.Duration = new Duration(TimeSpan.FromSeconds(30));
            wait.Completed += new EventHandler(wait_Completed);

            // The ad controls stay visible only under a trial licence.
            if (!IsTrial)
            {
                adCanvas.Visibility = System.Windows.Visibility.Collapsed;
                ad.IsEnabled = false;
            }

            MediaPlayer.ActiveSongChanged += new EventHandler<EventArgs>(MediaPlayer_MediaStateChanged);
            MediaPlayer.MediaStateChanged += new EventHandler<EventArgs>(MediaPlayer_MediaStateChanged);

            Microsoft.Xna.Framework.FrameworkDispatcher.Update();

            // Called once by hand so the current song shows before any media event arrives.
            MediaPlayer_MediaStateChanged(null, null);

            animAutoHide.Begin();
        }

        void MediaPlayer_MediaStateChanged(object sender, EventArgs e)
        {
            // Resetting the ceiling lets the next sample become the new maximum, so levels rescale
            // for the new song until CompositionTarget_Rendering lifts it back to its 1,000,000
            // floor.
            MaxValue = 0;
            // Only a playing queue updates the labels; pausing or stopping leaves the last song
            // shown.
            if (MediaPlayer.State == MediaState.Playing)
            {
                lblTitle.Text = MediaPlayer.Queue.ActiveSong.Name;
                lblSubtitle.Text = MediaPlayer.Queue.ActiveSong.Artist.Name;
                // Art comes from the album list loaded by MainViewModel; it is null when the album
                // has none or isn't found by name.
                img.Source = App.ViewModel.GetAlbumArt(MediaPlayer.Queue.ActiveSong.Album);
                animAutoHide.Begin();
            }
        }

        void mic_BufferReady(object sender, EventArgs e)
        {
            mic.GetData(buffer);

            for (int i = 0; i < Tiles.Count; i++)
            {
                // Tiles sample every 64 bytes and bars every 32, so each reads a different slice
                // of the same buffer.
                double value = GetValue(buffer, i * 64);
                // Audio only raises a tile's opacity and the per-frame fade lowers it, so a loud
                // sample shows as a flash that dies away.
                if (value > Tiles[i].Tile.Opacity)
                {
                    Tiles[i].Tile.Opacity = value;
                }
            }

            for (int i = 0; i < Bars.Count; i++)
            {
                if (this.Orientation == PageOrientation.Landscape ||
                    this.Orientation == PageOrientation.LandscapeLeft ||
                    this.Orientation == PageOrientation.LandscapeRight)
                {
                    // Landscape bars stand up from y = 480: a level of 0.5 gives a height of 200
                    // with the top at 280.
                    Canvas.SetTop(Bars[i], 480 - GetValue(buffer, i * 32) * 400);
                    Bars[i].Height = GetValue(buffer, i * 32) * 400;
                }
                else
                {
                    Canvas.SetLeft(Bars[i], 8);
                    // Portrait bars grow rightward from x = 8; a level of 0.5 gives a width of
                    // 200.
                    Bars[i].Width = GetValue(buffer, i * 32) * 400;
                }
                // Maps the 0-to-1 level to an opacity of 0.25 to 0.75.
                Bars[i].Opacity = GetValue(buffer, i * 32) / 2 + 0.25;
            }
        }

        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            for (int i = 0; i < Tiles.Count; i++)
            {
                // Subtracts 0.03 every frame with no lower limit, so a fully lit tile reaches zero
                // in about 34 frames, and any level from GetValue beats a value already below
                // zero.
                Tiles[i].Tile.Opacity -= 0.03;
            }

            // The ceiling sinks by 1/500 each frame, so after a loud peak quieter sound gradually
            // fills the range again: 2,000,000 becomes 1,996,000 on the next frame. The 1,000,000
            // floor keeps near-silence from scaling up to full brightness.
            MaxValue -= MaxValue / 500;
            if (MaxValue < 1000000)
            {
                MaxValue = 1000000;
            }
        }

        /// <summary>
        /// Running loudness ceiling shared by GetValue, the frame handler and the media handler; it
        /// starts high, so early quiet input reads as a low level.
        /// </summary>
        public double MaxValue = 214748364;
        public double MinValue = 0;

        /// <summary>
        /// Reads four bytes at startIndex as one Int32 and scales its magnitude against the running
        /// range; it also updates that range, so each call can change the result of later calls.
        /// </summary>
        public double GetValue(byte[] buffer, int startIndex)
        {
            // Math.Abs of int.MinValue would overflow as an int, so BitConverter's result is
            // widened to double first.
            double curValue = Math.Abs((double)BitConverter.ToInt32(buffer, startIndex));
            if (curValue > MaxValue)
            {
                MaxValue = curValue;
                // A new peak flashes the display only when the 30-second wait has finished since
                // the last flash, so audio-driven flashes come at most once every 30 seconds; taps
                // call Flash directly.
                if (waitCompleted == true)
                {
                    waitCompleted = false;
                    Flash();
                }
            }
            if (curValue < MinValue)
            {
                MinValue = curValue;
            }
            // MinValue never goes above 0 and curValue is never negative, so the result falls
            // between 0 and 1; right after a media change MaxValue is 0 and a silent sample
            // gives 0.
            return MaxValue > MinValue ? (curValue - MinValue) / (MaxValue - MinValue) : 0;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Handlers are attached here and detached in OnNavigatingFrom, so there is one
            // subscription for each visit to the page.
            mic.BufferReady += new EventHandler<EventArgs>(mic_BufferReady);
            CompositionTarget.Rendering += new EventHandler(CompositionTarget_Rendering);
            mic.Start();
            // Starts the 30-second wait, so no audio flash happens during the first half minute on
            // the page.
            wait.Begin();
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            // The microphone and the frame loop are stopped when leaving and started again in
            // OnNavigatedTo, so the shared microphone's buffers only reach the page that shows.
            mic.Stop();
            mic.BufferReady -= new EventHandler<EventArgs>(mic_BufferReady);
            CompositionTarget.Rendering -= new EventHandler(CompositionTarget_Rendering);
            base.OnNavigatingFrom(e);
        }

        private void PlayMusic_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        bool waitCompleted;
        private void wait_Completed(object sender, EventArgs e)
        {
            waitCompleted = true;
        }

        private void touch_Tap(object sender, GestureEventArgs e)
        {
            Flash();
        }

        /// <summary>
        /// Restarting the wait timer here means that both taps and audio peaks push the next audio
        /// flash back by 30 seconds.
        /// </summary>
        private void Flash()
        {
            waitCompleted = false;
            wait.Stop();
            wait.Begin();
            animFlash.Begin();

            // With a 1 in 4 chance, each tile gets its own random colour as a square and the bars
            // hide. Otherwise one bright colour is picked: the bars either show in it or hide,
            // with even odds, and the tiles become squares or circles of that colour, also with
            // even odds.
            int option = r.Next(0, 4);
            if (option == 0)
            {
                foreach (LumiaTile t in Tiles)
                {
                    t.Color = LumiaTile.GetRandomColor();
                    // Rectangle replaces the Shape, so the tile goes back to half opacity at its
                    // old position.
                    t.Rectangle();
                }
                foreach (Rectangle b in Bars)
                {
                    b.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else
            {
                Color c = LumiaTile.GetBrightColor();
                int o = r.Next(0, 2);
                if (o == 0)
                {
                    foreach (Rectangle b in Bars)
                    {
                        b.Fill = new SolidColorBrush(c);
                        b.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    foreach (Rectangle b in Bars)
                    {
                        b.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                o = r.Next(0, 2);
                if (o == 0)
                {
                    foreach (LumiaTile t in Tiles)
                    {
                        t.Color = c;
                        t.Rectangle();
                    }
                }
                else
                {
                    foreach (LumiaTile t in Tiles)
                    {
                        t.Color = c;
                        t.LED();
                    }
                }
            }
        }

        private void MoreApps_Click(object sender, EventArgs e)
        {
            Microsoft.Phone.Tasks.WebBrowserTask webBrowserTask = new Microsoft.Phone.Tasks.WebBrowserTask();
            webBrowserTask.Uri = new Uri("http://www.appmaker.example/games?ref=LumiaMusic");
            webBrowserTask.Show();
        }

        private void RemoveAds_Click(object sender, EventArgs e)
        {
            Microsoft.Phone.Tasks.MarketplaceDetailTask mdTask = new Microsoft.Phone.Tasks.MarketplaceDetailTask();
            mdTask.Show();
        }

        private void Like_Click(object sender, EventArgs e)
        {
            Microsoft.Phone.Tasks.MarketplaceReviewTask mlTask = new Microsoft.Phone.Tasks.MarketplaceReviewTask();
            mlTask.Show();
        }

        private void PhoneApplicationPage_OrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            int i = 0;

            // Both layouts hold 40 tiles, 5 by 8 upright and 8 by 5 sideways, so i walks every
            // entry of Tiles exactly once.
            int w = 5, h = 8;
            if (e.Orientation == PageOrientation.Landscape ||
                e.Orientation == PageOrientation.LandscapeLeft ||
                e.Orientation == PageOrientation.LandscapeRight)
            {
                h = 5;
                w = 8;
            }

            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    LumiaTile tile = Tiles[i];

                    Canvas.SetLeft(tile.Tile, 8 + x * 100);
                    Canvas.SetTop(tile.Tile, 8 + y * 100);

                    i++;
                }
            }

            for (int y = 0; y < 50; y++)
            {
                Rectangle bar = Bars[y];

                if (e.Orientation == PageOrientation.Landscape ||
                    e.Orientation == PageOrientation.LandscapeLeft ||
                    e.Orientation == PageOrientation.LandscapeRight)
                {
                    bar.Width = 10;
                    // Bars change axis: sideways they become 10-wide columns spaced along x, with
                    // height 0 until mic_BufferReady sets it; upright they are 10-tall rows with
                    // width 0.
                    bar.Height = 0;
                    Canvas.SetLeft(bar, 8 + y * 15);
                }
                else
                {
                    bar.Height = 10;
                    bar.Width = 0;
                    Canvas.SetTop(bar, 8 + y * 15);
                }
            }

            if (e.Orientation == PageOrientation.Landscape ||
                e.Orientation == PageOrientation.LandscapeLeft ||
                e.Orientation == PageOrientation.LandscapeRight)
            {
                stackPanelInner.Width = 655;
                Canvas.SetTop(adCanvas, 400);
            }
            else
            {
                stackPanelInner.Width = 335;
                Canvas.SetTop(adCanvas, 720);
            }
        }

        private void touch_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
        {
            animAutoHide.Begin();
        }

        private void touch_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            // The visuals follow the finger horizontally only, and animReturn brings them back on
            // release.
            Canvas.SetLeft(visualsRoot, e.CumulativeManipulation.Translation.X);
        }

        private void touch_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            animReturn.Begin();
            // A drag of more than 100 pixels either way counts as a swipe back to the main page.
            if (e.TotalManipulation.Translation.X > 100 ||
                e.TotalManipulation.Translation.X < -100)
            {
                NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            }
        }
    }
}

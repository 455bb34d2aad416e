/*
 * Drives a music visualizer from microphone input. Each 100 ms buffer is read in mic_BufferReady,
 * turned into 0..1 levels by GetValue against a running peak (MaxValue), and used to brighten a
 * 4x7 tile grid and size 50 bars. Every rendered frame fades the tiles and decays the peak. A new
 * peak after the 30-second wait storyboard completes, or a tap, calls Flash to pick a random look.
 * The control also mirrors MediaPlayer state in its song info and play/pause buttons, and capture
 * runs only between the host's OnNavigatedTo and OnNavigatingFrom calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using System.Windows.Input;
using Microsoft.Phone.Marketplace;

namespace MusicTest
{
    public partial class Visuals : UserControl
    {
        /// <summary>
        /// Tiles are added row by row, so index i is column i % 4 of row i / 4.
        /// </summary>
        public List<LumiaTile> Tiles { get; set; }
        /// <summary>
        /// Fifty bars start collapsed and show only after Flash picks a theme that uses them.
        /// </summary>
        public List<Rectangle> Bars { get; set; }

        public bool IsTrial
        {
            get
            {
                return license.IsTrial();
            }
        }

        /// <summary>
        /// Static, so every instance shares one generator for Flash's theme choices.
        /// </summary>
        public static Random r = new Random();
        Microphone mic = Microphone.Default;
        byte[] buffer;
        /// <summary>
        /// Running peak that GetValue divides by. Any louder sample raises it, it decays each frame
        /// with a floor of 1000000, and every media change resets it to 0, including the one the
        /// constructor triggers.
        /// </summary>
        public double MaxValue = Int32.MaxValue / 10.0;
        public double MinValue = 0;
        /// <summary>
        /// An empty storyboard used only as a 30-second timer; its Completed event arms the next
        /// audio-triggered Flash.
        /// </summary>
        private Storyboard wait;
        /// <summary>
        /// GetValue flashes only while this is true, so audio-triggered flashes come at most once
        /// per wait period.
        /// </summary>
        private bool waitCompleted = false;
        private bool isVox;
        LicenseInformation license = new LicenseInformation();

        public Visuals()
        {
            InitializeComponent();
            Color c = LumiaTile.GetBrightColor();
            Bars = new List<Rectangle>();

            for (int i = 0; i < 50; i++)
            {
                Rectangle rect = new Rectangle();
                rect.Width = 100;
                rect.Height = 10;
                Canvas.SetLeft(rect, 8);
                // A 15-pixel pitch with 10-pixel bars leaves a 5-pixel gap; bar 49 starts at 743.
                Canvas.SetTop(rect, 8 + i * 15);
                rect.Fill = new SolidColorBrush(c);
                rect.Stroke = null;
                rect.Opacity = 0.5;
                rect.Visibility = System.Windows.Visibility.Collapsed;
                
                Bars.Add(rect);
                this.visualsRoot.Children.Add(rect);
            }

            Tiles = new List<LumiaTile>();

            for (int y = 0; y < 7; y++)
            {
                for (int x = 0; x < 4; x++)
                {
                    LumiaTile tile = new LumiaTile();
                    // Tiles sit on a 100-pixel grid from an 8-pixel margin; for example, tile x 3,
                    // y 6 is at 308, 608.
                    Canvas.SetLeft(tile.Tile, 8 + (x * 100));
                    Canvas.SetTop(tile.Tile, 8 + (y * 100));
                    Tiles.Add(tile);
                    visualsRoot.Children.Add(tile.Tile);
                }
            }

            // The XNA audio and media APIs need FrameworkDispatcher.Update to have run before they
            // are used here.
            FrameworkDispatcher.Update();
            mic.BufferDuration = TimeSpan.FromMilliseconds(100); // this can be 500ms too
            // The size depends on the microphone's sample rate; for example, 16-bit mono at 16 kHz
            // gives 3200 bytes for 100 ms. Reads go up to offset 27 * 64 for tiles.
            buffer = new byte[mic.GetSampleSizeInBytes(mic.BufferDuration)];

            wait = new Storyboard();
            wait.Duration = new Duration(TimeSpan.FromSeconds(30));
            // It is not started here: OnNavigatedTo begins it and Flash restarts it.
            wait.Completed += new EventHandler(wait_Completed);

            if (!IsTrial)
            {
                adCanvas.Visibility = System.Windows.Visibility.Collapsed;
                ad.IsEnabled = false;
            }

            MediaPlayer.ActiveSongChanged +=new EventHandler<EventArgs>(MediaPlayer_MediaStateChanged);
            MediaPlayer.MediaStateChanged += new EventHandler<EventArgs>(MediaPlayer_MediaStateChanged);

            FrameworkDispatcher.Update();

            // Called directly with null arguments to show song info and buttons for whatever is
            // already playing.
            MediaPlayer_MediaStateChanged(null, null);

            if (Settings.Current.AutoHideSongInfo)
            {
                animAutoHide.Begin();
            }
        }

        void MediaPlayer_MediaStateChanged(object sender, EventArgs e)
        {
            // Zeroing the peak makes the next nonzero sample the new peak, so levels renormalize
            // for the new track. If the wait has ended, that sample also triggers a Flash.
            MaxValue = 0;

            if (MediaPlayer.State == MediaState.Playing)
            {
                lblTitle.Text = MediaPlayer.Queue.ActiveSong.Name;
                lblSubtitle.Text = MediaPlayer.Queue.ActiveSong.Artist.Name;
                img.Source = App.ViewModel.GetAlbumArt(MediaPlayer.Queue.ActiveSong.Album);

                if (Settings.Current.AutoHideSongInfo)
                {
                    animAutoHide.Begin();
                }
                else
                {
                    stackPanel.Opacity = 0.7;
                }
            }

            // When stopped, all transport buttons are hidden and the play/pause toggle below is
            // skipped.
            if (MediaPlayer.State == MediaState.Stopped)
            {
                playerControls.Visibility = System.Windows.Visibility.Collapsed;

                return;
            }

            playerControls.Visibility = System.Windows.Visibility.Visible;

            // Paused offers Play; any other non-stopped state offers Pause.
            if (MediaPlayer.State == MediaState.Paused)
            {
                btnPlay.Visibility = System.Windows.Visibility.Visible;
                btnPause.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                btnPlay.Visibility = System.Windows.Visibility.Collapsed;
                btnPause.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Microphone audio sample is ready.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mic_BufferReady(object sender, EventArgs e)
        {
            // Fills the buffer with the latest PCM; each GetValue call then reads four bytes from
            // it.
            mic.GetData(buffer);

            for (int i = 0; i < Tiles.Count; i++)
            {
                // Tiles sample every 64 bytes and bars every 32, so both spread across the same
                // buffer.
                double value = GetValue(buffer, i * 64);

                if (value > Tiles[i].Tile.Opacity) // Brighten the tile when sensed
                {
                    // Opacity only jumps up here; the per-frame fade in
                    // CompositionTarget_Rendering brings it back down.
                    Tiles[i].Tile.Opacity = value;
                }
            }

            for (int x = 0; x < Bars.Count; x++)
            {
                if (isVox)
                {
                    // Centers the bar on x = 200; a level of 0.5 gives left 125 and width 150,
                    // ending at 275.
                    Canvas.SetLeft(Bars[x], 200 - GetValue(buffer, x * 32) * 150);
                    Bars[x].Width = GetValue(buffer, x * 32) * 300;
                    // Maps level 0..1 to opacity 0.25..0.75.
                    Bars[x].Opacity = GetValue(buffer, x * 32) / 2 + 0.25;
                }
                else
                {
                    Canvas.SetLeft(Bars[x], 8);
                    Bars[x].Width = GetValue(buffer, x * 32) * 300;
                    Bars[x].Opacity = GetValue(buffer, x * 32) / 2 + 0.25;
                }
            }
        }

        /// <summary>
        /// A new frame is about to be rendered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            // run the opacity loop
            for (int i = 0; i < Tiles.Count; i++)
            {
                Tiles[i].Tile.Opacity = Tiles[i].Tile.Opacity - 0.03; // go to zero over a second
            }

            // Decays the peak by 1/500 per frame; for example, 2000000 becomes 1996000, so quieter
            // passages gradually fill more of the range.
            MaxValue = MaxValue - (MaxValue / 500);

            // The floor stops near-silence from being scaled up into full-size bars.
            if (MaxValue < 1000000)
            {
                MaxValue = 1000000;
            }
        }

        /// <summary>
        /// Gets a value based on a source byte[] and index.
        /// </summary>
        public double GetValue(byte[] buffer, int startIndex)
        {
            // Reads four bytes as one Int32. The cast to double before Math.Abs keeps int.MinValue
            // from overflowing.
            double value = Math.Abs((double)BitConverter.ToInt32(buffer, startIndex));

            if (value > MaxValue)
            {
                MaxValue = value;

                // Flash also clears the flag, so only one flash fires even if later offsets in the
                // same buffer set new peaks.
                if (waitCompleted)
                {
                    waitCompleted = false;
                    Flash();
                }
            }

            if (value < MinValue)
            {
                MinValue = value;
            }

            // Normalises into 0..MaxValue. For example, with MaxValue 2000000 a value of 500000
            // gives 0.25. Right after a media change MaxValue is 0 and a silent sample gives 0.
            return MaxValue > MinValue ? (value - MinValue) / (MaxValue - MinValue) : 0;
        }

        public void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The host page must forward navigation here; capture, the frame loop and the flash
            // timer start only then.
            mic.BufferReady += new EventHandler<EventArgs>(mic_BufferReady);
            CompositionTarget.Rendering += new EventHandler(CompositionTarget_Rendering);
            mic.Start();
            wait.Begin();
        }

        public void OnNavigatingFrom(System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Capture and the frame loop stop on every navigation away; the media subscriptions
            // stay unless this is a back navigation.
            mic.Stop();
            mic.BufferReady -= new EventHandler<EventArgs>(mic_BufferReady);
            CompositionTarget.Rendering -= new EventHandler(CompositionTarget_Rendering);
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
            {
                // Going back closes the host page for good, so the static media events let it go.
                MediaPlayer.ActiveSongChanged -= new EventHandler<EventArgs>(MediaPlayer_MediaStateChanged);
                MediaPlayer.MediaStateChanged -= new EventHandler<EventArgs>(MediaPlayer_MediaStateChanged);
            }
        }

        /// <summary>
        /// Arms GetValue to flash on the next new peak.
        /// </summary>
        private void wait_Completed(object sender, EventArgs e)
        {
            waitCompleted = true;
        }

        private void touch_Tap(object sender, GestureEventArgs e)
        {
            // A tap flashes at once, regardless of the wait, and restarts the wait.
            Flash();
        }

        private void Flash()
        {
            // Restarting the storyboard pushes the next audio-triggered flash a full 30 seconds
            // away.
            waitCompleted = false;
            wait.Stop();
            wait.Begin();

            animFlash.Begin();

            // Values 0 and 1 each pick a special theme with a one-in-six chance; values 2 through
            // 5 use the default branch.
            int theme = r.Next(0, 6);

            if (theme == 0)
            {
                // Theme 0 gives every tile its own random color in rectangle style and hides the
                // bars. It does not change isVox or tile visibility.
                foreach (LumiaTile tile in Tiles)
                {
                    tile.Color = LumiaTile.GetRandomColor();
                    tile.Rectangle();
                }

                foreach (Rectangle rect in Bars)
                {
                    rect.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else if (theme == 1)
            {
                // Theme 1 uses thinner 7-pixel bars, centered in one bright color, and hides all
                // tiles.
                isVox = true;
                Color color = LumiaTile.GetBrightColor();

                foreach (Rectangle rect in Bars)
                {
                    rect.Height = 7;
                    rect.Fill = new SolidColorBrush(color);
                    rect.Visibility = System.Windows.Visibility.Visible;
                }

                foreach (LumiaTile tile in Tiles)
                {
                    tile.Tile.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else
            {
                isVox = false;
                Color color = LumiaTile.GetBrightColor();

                foreach (LumiaTile tile in Tiles)
                {
                    tile.Tile.Visibility = System.Windows.Visibility.Visible;
                }

                // r.Next(0, 3) returns 0, 1 or 2, so bars show two times in three.
                int vis = r.Next(0, 3);

                if (vis < 2) // mostly show bars
                {
                    foreach (Rectangle rect in Bars)
                    {
                        rect.Height = 10;
                        rect.Fill = new SolidColorBrush(color);
                        rect.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    foreach (Rectangle rect in Bars)
                    {
                        rect.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }

                // pick the tile style
                int type = r.Next(0, 2);

                // There is an even chance of the rectangle or LED tile style, both in the same
                // color as the bars.
                if (type == 0)
                {
                    foreach (LumiaTile tile in Tiles)
                    {
                        tile.Color = color;
                        tile.Rectangle();
                    }
                }
                else
                {
                    foreach (LumiaTile tile in Tiles)
                    {
                        tile.Color = color;
                        tile.LED();
                    }
                }
            }
        }

        private void touch_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
        {
            // Any touch shows the song info again, either by restarting the auto-hide animation or
            // by setting the panel to 0.7 opacity.
            if (Settings.Current.AutoHideSongInfo)
            {
                animAutoHide.Begin();
            }
            else
            {
                stackPanel.Opacity = 0.7;
            }
        }

        private void btnForward_Click(object sender, RoutedEventArgs e)
        {
            MediaPlayer.MoveNext();
        }

        private void btnPlay_Click(object sender, RoutedEventArgs e)
        {
            // Button visibility isn't changed here; it follows the MediaStateChanged event that
            // the player raises.
            MediaPlayer.Resume();
        }

        private void btnRewind_Click(object sender, RoutedEventArgs e)
        {
            MediaPlayer.MovePrevious();
        }

        private void btnPause_Click(object sender, RoutedEventArgs e)
        {
            MediaPlayer.Pause();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace MusicTest
{
    public partial class EqualizerVisuals : PhoneApplicationPage
    {
        // Holds the raw audio data
        private byte[] buffer;
        /// <summary>
        /// One rectangle per bar, stacked top to bottom; mic_BufferReady sets each one's width from
        /// the audio level.
        /// </summary>
        public List<Rectangle> Bars { get; set; }
        Microphone mic = Microphone.Default;

        public EqualizerVisuals()
        {
            InitializeComponent();

            Bars = new List<Rectangle>();

            // 100 bars 7 pixels high, starting 8 pixels down, fill 8 to 708 pixels of the page
            // height.
            for (int i = 0; i < 100; i++)
            {
                Rectangle rect = new Rectangle();
                rect.Width = 100;
                rect.Height = 7;
                Canvas.SetLeft(rect, 8);
                Canvas.SetTop(rect, 8 + i * 7);
                rect.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                rect.Stroke = null;

                Bars.Add(rect);
                LayoutRoot.Children.Add(rect);
            }

            // Set the microphone response time
            mic.BufferDuration = TimeSpan.FromMilliseconds(100);

            // Size the buffer to hold the required amount of audio data.
            buffer = new byte[mic.GetSampleSizeInBytes(mic.BufferDuration)];
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Event handler to be called when the microphone has data.
            mic.BufferReady += new EventHandler<EventArgs>(mic_BufferReady);
            
            mic.Start();
            // XNA needs FrameworkDispatcher.Update called regularly for Microphone events to be
            // raised; the page pumps it once per rendered frame.
            CompositionTarget.Rendering += new EventHandler(CompositionTarget_Rendering); 
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// Microphone audio sample is ready.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mic_BufferReady(object sender, EventArgs e)
        {
            mic.GetData(buffer);

            for (int i = 0; i < Bars.Count; i++)
            {
                // Bar i reads the four bytes at offset i*32, so the buffer must be at least
                // 99*32+4 = 3172 bytes long. A value of 1.0 gives a 400 pixel bar.
                Bars[i].Width = GetValue(buffer, i*32) * 400;
            }
        }

        /// <summary>
        /// A new frame is about to be rendered. Get the xna events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            FrameworkDispatcher.Update();
        }

        /// <summary>
        /// Gets a value based on a source byte[] and index.
        /// </summary>
        public static double GetValue(byte[] buffer, int startIndex)
        {
            // Scales a 32-bit value read at startIndex into the range 0 to 1. Math.Abs is applied
            // after dividing by a double, so int.MinValue gives slightly above 1 and cannot
            // overflow.
            return (Math.Abs(BitConverter.ToInt32(buffer, startIndex) / (double)int.MaxValue));
        }

        protected override void OnNavigatingFrom(System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Stops capture before the page is left so BufferReady stops firing into this page's
            // bars.
            mic.Stop();
            mic.BufferReady -= new EventHandler<EventArgs>(mic_BufferReady);
            CompositionTarget.Rendering -= new EventHandler(CompositionTarget_Rendering);
            base.OnNavigatingFrom(e);
        }
    }
}

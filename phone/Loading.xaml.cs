using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace MusicTest
{
    public partial class Loading : PhoneApplicationPage
    {
        /// <summary>
        /// One rectangle per bar; mic_BufferReady sets each one's width from the audio level.
        /// </summary>
        public List<Rectangle> Bars { get; set; }
        private byte[] buffer;
        Microphone mic = Microphone.Default;

        public Loading()
        {
            InitializeComponent();

            Bars = new List<Rectangle>();

            // 100 bars 7 pixels high fill 8 to 708 pixels of the page height.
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
            // Microphone events are raised only while FrameworkDispatcher.Update is pumped, here
            // once per frame.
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
                // Reads offsets 0 to 3168 in steps of 32, so the buffer needs at least 3172 bytes.
                // A value of 1.0 gives a 400 pixel bar.
                Bars[i].Width = GetValue(buffer, i * 32) * 400;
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
            // Maps a 32-bit value to 0..1; dividing as a double first means int.MinValue cannot
            // overflow Math.Abs.
            return (Math.Abs(BitConverter.ToInt32(buffer, startIndex) / (double)int.MaxValue));
        }

        protected override void OnNavigatingFrom(System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Stops capture when the page is left so buffers stop arriving.
            mic.Stop();
            mic.BufferReady -= new EventHandler<EventArgs>(mic_BufferReady);
            CompositionTarget.Rendering -= new EventHandler(CompositionTarget_Rendering);
            base.OnNavigatingFrom(e);
        }
    }
}

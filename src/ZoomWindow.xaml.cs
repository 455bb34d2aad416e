/*
 * Shows a question image enlarged in a window whose size is capped to the primary screen, with a
 * zoom-out cursor on the image. CloseWindow, a mouse-button handler, clears the image and closes
 * the window with a true DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Media;
using System.Windows.Resources;

namespace MusicTest
{
    /// <summary>
    /// Логика взаимодействия для ZoomWindow.xaml
    /// </summary>
    public partial class ZoomWindow : Window
    {
        public ZoomWindow(ImageSource imageSource)
        {
            InitializeComponent();
            // Only images larger than the screen get a cap. A 2500-pixel-wide image on a 1920-wide
            // screen gives MaxWidth 1880, while a 1900-wide image is left uncapped.
            if (imageSource.Width > SystemParameters.PrimaryScreenWidth)
            {
                this.MaxWidth = SystemParameters.PrimaryScreenWidth - 40;
            }
            if (imageSource.Height > SystemParameters.PrimaryScreenHeight)
            {
                this.MaxHeight = SystemParameters.PrimaryScreenHeight - 70;
            }
            imageQuestionBig.Source = imageSource;
            try
            {
                Uri uri = new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-out.cur", UriKind.Absolute);
                StreamResourceInfo info = App.GetResourceStream(uri);
                Cursor cur = new Cursor(info.Stream);
                imageQuestionBig.Cursor = cur;
            }
            catch (Exception)
            {
                imageQuestionBig.Cursor = Cursors.Hand;
            }
        }

        private void CloseWindow(object sender, MouseButtonEventArgs e)
        {
            imageQuestionBig.Source = null;
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

      
    }
}

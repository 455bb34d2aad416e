/*
 * Sets up a question screen with ten answer buttons and three navigation buttons, and gives the
 * question image a zoom-in cursor. Each button is registered in the shared imgBtnDict under a
 * "gridBtn…" key, with an ImageButtons wrapper around the matching "imgBtn…" image. InitButtons
 * empties the collection. Since both Add methods insert fixed keys, it has to run before they are
 * called again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;

namespace MusicTest
{
    /// <summary>
    /// Логика взаимодействия для UcQuestionPart1.xaml
    /// </summary>
    public partial class UcQuestionPart1 : BaseUserControl, IUcControl
    {
        public UcQuestionPart1()
        {
            InitializeComponent();
            // The cursor is read from an embedded resource through a pack URI. Any exception, such
            // as a missing resource, leaves the question image with the standard hand cursor
            // instead.
            try
            {
                Uri uri = new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur", UriKind.Absolute);
                StreamResourceInfo info = App.GetResourceStream(uri);
                Cursor cur = new Cursor(info.Stream);
                imageQuestion.Cursor = cur;
            }
            catch (Exception)
            {
                imageQuestion.Cursor = Cursors.Hand;
            }
        }

        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count!=0)
            {
                imgBtnDict.Clear();
            }
        }

        void IUcControl.AddAnswersButtons()
        {
            // Images are looked up by name at run time. A name that is not found yields null, and
            // the cast throws InvalidCastException if a found element is not an Image.
            Image img1 = (Image)this.FindName("imgBtn1");
            Image img2 = (Image)this.FindName("imgBtn2");
            Image img3 = (Image)this.FindName("imgBtn3");
            Image img4 = (Image)this.FindName("imgBtn4");
            Image img5 = (Image)this.FindName("imgBtn5");
            Image img6 = (Image)this.FindName("imgBtn6");
            Image img7 = (Image)this.FindName("imgBtn7");
            Image img8 = (Image)this.FindName("imgBtn8");
            Image img9 = (Image)this.FindName("imgBtn9");
            Image img10 = (Image)this.FindName("imgBtn10");
           
            // Answers 3 to 6 use the smaller 130x25 image set; the other six use the 260x46 set.
            ImageButtons imgButton1 = new ImageButtons(img1, "Buttons/button260x46");
            ImageButtons imgButton2 = new ImageButtons(img2, "Buttons/button260x46");
            ImageButtons imgButton3 = new ImageButtons(img3, "Buttons/button130x25");
            ImageButtons imgButton4 = new ImageButtons(img4, "Buttons/button130x25");
            ImageButtons imgButton5 = new ImageButtons(img5, "Buttons/button130x25");
            ImageButtons imgButton6 = new ImageButtons(img6, "Buttons/button130x25");
            ImageButtons imgButton7 = new ImageButtons(img7, "Buttons/button260x46");
            ImageButtons imgButton8 = new ImageButtons(img8, "Buttons/button260x46");
            ImageButtons imgButton9 = new ImageButtons(img9, "Buttons/button260x46");
            ImageButtons imgButton10 = new ImageButtons(img10, "Buttons/button260x46");

            // Keys use the grid prefix while the images use imgBtn, so key gridBtnN always pairs
            // with image imgBtnN.
            imgBtnDict.Add("gridBtn1", imgButton1);
            imgBtnDict.Add("gridBtn2", imgButton2);
            imgBtnDict.Add("gridBtn3", imgButton3);
            imgBtnDict.Add("gridBtn4", imgButton4);
            imgBtnDict.Add("gridBtn5", imgButton5);
            imgBtnDict.Add("gridBtn6", imgButton6);
            imgBtnDict.Add("gridBtn7", imgButton7);
            imgBtnDict.Add("gridBtn8", imgButton8);
            imgBtnDict.Add("gridBtn9", imgButton9);
            imgBtnDict.Add("gridBtn10", imgButton10);
        }

        void IUcControl.AddNavigationsButtons()
        {
            // Each navigation button gets its own image path under ButtonsNavigation rather than a
            // shared size set.
            Image imgIndex = (Image)this.FindName("imgBtnIndex");
            Image imgPrev = (Image)this.FindName("imgBtnPrev");
            Image imgNext = (Image)this.FindName("imgBtnNext");
            ImageButtons imgButtonIndex = new ImageButtons(imgIndex, "ButtonsNavigation/index");
            ImageButtons imgButtonPrev = new ImageButtons(imgPrev, "ButtonsNavigation/prev");
            ImageButtons imgButtonNext = new ImageButtons(imgNext, "ButtonsNavigation/next");

            imgBtnDict.Add("gridBtnIndex", imgButtonIndex);
            imgBtnDict.Add("gridBtnPrev", imgButtonPrev);
            imgBtnDict.Add("gridBtnNext", imgButtonNext);
        }

    }
}

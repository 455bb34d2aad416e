/*
 * Sets up a question page whose picture uses a custom zoom cursor, and registers the page's
 * image-based buttons under grid names in the shared imgBtnDict. Through IUcControl it offers
 * three steps: InitButtons empties the dictionary, AddAnswersButtons wraps fourteen named images
 * as answer buttons that share one button artwork path, and AddNavigationsButtons adds index,
 * previous and next buttons. Both add methods use Add, not an indexer, so they are meant to run
 * after InitButtons so that each grid key is entered only once.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace MusicTest
{
    /// <summary>
    /// Interaction logic for UcQuestionPart5.xaml
    /// </summary>
    public partial class UcQuestionPart5 : BaseUserControl, IUcControl
    {
        public UcQuestionPart5()
        {
            InitializeComponent();

            // Loads the zoom-in cursor from a resource in the MusicTest assembly through a pack
            // URI. If any step of opening or reading it throws, the picture gets the standard hand
            // cursor instead, so the constructor still finishes.
            try
            {
                Uri curUri = new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur", UriKind.Absolute);
                var curResource = Application.GetResourceStream(curUri);
                var zoomCursor = new Cursor(curResource.Stream);

                this.imageQuestion.Cursor = zoomCursor;
            }
            catch (Exception)
            {
                this.imageQuestion.Cursor = Cursors.Hand;
            }
        }

        #region IUcControl Members

        void IUcControl.InitButtons()
        {
            // The Count check only skips calling Clear on an empty dictionary. Either way the
            // dictionary ends up empty and ready for the add methods.
            if (imgBtnDict.Count != 0)
            {
                imgBtnDict.Clear();
            }
        }

        void IUcControl.AddAnswersButtons()
        {
            // FindName looks up elements by their XAML name. The cast yields null if no element
            // has that name, and throws InvalidCastException if the element it finds is not an
            // Image.
            Image imgBtn1 = (Image)this.FindName("imgBtn1");
            Image imgBtn2 = (Image)this.FindName("imgBtn2");
            Image imgBtn3 = (Image)this.FindName("imgBtn3");
            Image imgBtn4 = (Image)this.FindName("imgBtn4");
            Image imgBtn5 = (Image)this.FindName("imgBtn5");
            Image imgBtn6 = (Image)this.FindName("imgBtn6");
            Image imgBtn7 = (Image)this.FindName("imgBtn7");
            Image imgBtn8 = (Image)this.FindName("imgBtn8");
            Image imgBtn9 = (Image)this.FindName("imgBtn9");
            Image imgBtn10 = (Image)this.FindName("imgBtn10");
            Image imgBtn11 = (Image)this.FindName("imgBtn11");
            Image imgBtn12 = (Image)this.FindName("imgBtn12");
            Image imgBtn13 = (Image)this.FindName("imgBtn13");
            Image imgBtn14 = (Image)this.FindName("imgBtn14");

            // Every answer button gets the same resource path, so the buttons differ only in the
            // Image they wrap.
            ImageButtons imageButtons1 = new ImageButtons(imgBtn1, "Buttons/button90x27");
            ImageButtons imageButtons2 = new ImageButtons(imgBtn2, "Buttons/button90x27");
            ImageButtons imageButtons3 = new ImageButtons(imgBtn3, "Buttons/button90x27");
            ImageButtons imageButtons4 = new ImageButtons(imgBtn4, "Buttons/button90x27");
            ImageButtons imageButtons5 = new ImageButtons(imgBtn5, "Buttons/button90x27");
            ImageButtons imageButtons6 = new ImageButtons(imgBtn6, "Buttons/button90x27");
            ImageButtons imageButtons7 = new ImageButtons(imgBtn7, "Buttons/button90x27");
            ImageButtons imageButtons8 = new ImageButtons(imgBtn8, "Buttons/button90x27");
            ImageButtons imageButtons9 = new ImageButtons(imgBtn9, "Buttons/button90x27");
            ImageButtons imageButtons10 = new ImageButtons(imgBtn10, "Buttons/button90x27");
            ImageButtons imageButtons11 = new ImageButtons(imgBtn11, "Buttons/button90x27");
            ImageButtons imageButtons12 = new ImageButtons(imgBtn12, "Buttons/button90x27");
            ImageButtons imageButtons13 = new ImageButtons(imgBtn13, "Buttons/button90x27");
            ImageButtons imageButtons14 = new ImageButtons(imgBtn14, "Buttons/button90x27");

            // The keys run from gridBtn1 to gridBtn14 and match imgBtn1 to imgBtn14 by number. For
            // example, gridBtn7 holds the wrapper for imgBtn7.
            imgBtnDict.Add("gridBtn1", imageButtons1);
            imgBtnDict.Add("gridBtn2", imageButtons2);
            imgBtnDict.Add("gridBtn3", imageButtons3);
            imgBtnDict.Add("gridBtn4", imageButtons4);
            imgBtnDict.Add("gridBtn5", imageButtons5);
            imgBtnDict.Add("gridBtn6", imageButtons6);
            imgBtnDict.Add("gridBtn7", imageButtons7);
            imgBtnDict.Add("gridBtn8", imageButtons8);
            imgBtnDict.Add("gridBtn9", imageButtons9);
            imgBtnDict.Add("gridBtn10", imageButtons10);
            imgBtnDict.Add("gridBtn11", imageButtons11);
            imgBtnDict.Add("gridBtn12", imageButtons12);
            imgBtnDict.Add("gridBtn13", imageButtons13);
            imgBtnDict.Add("gridBtn14", imageButtons14);
        }

        void IUcControl.AddNavigationsButtons()
        {
            Image imgBtnIndex = (Image)this.FindName("imgBtnIndex");
            Image imgBtnPrev = (Image)this.FindName("imgBtnPrev");
            Image imgBtnNext = (Image)this.FindName("imgBtnNext");

            ImageButtons indexButton = new ImageButtons(imgBtnIndex, "ButtonsNavigation/index");
            ImageButtons prevButton = new ImageButtons(imgBtnPrev, "ButtonsNavigation/prev");
            ImageButtons nextButton = new ImageButtons(imgBtnNext, "ButtonsNavigation/next");

            // These keys share the dictionary with gridBtn1 to gridBtn14, so they must not clash
            // with them. Calling this method twice without InitButtons in between would add the
            // same three keys again.
            imgBtnDict.Add("gridBtnIndex", indexButton);
            imgBtnDict.Add("gridBtnPrev", prevButton);
            imgBtnDict.Add("gridBtnNext", nextButton);
        }

        #endregion
    }
}

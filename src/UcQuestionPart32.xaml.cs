/*
 * Sets up a question screen with eight answer buttons and three navigation buttons. Each button is
 * built from an image found by name and registered in imgBtnDict under a grid name. The
 * constructor gives the question image a zoom cursor loaded from an application resource and falls
 * back to the hand cursor. No mouse handlers are attached here; these methods only fill
 * imgBtnDict.
 */
namespace MusicTest
{
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Логика взаимодействия для UcQuestionPart32.xaml
    /// </summary>
    public partial class UcQuestionPart32 : BaseUserControl, IUcControl
    {
        public UcQuestionPart32()
        {
            InitializeComponent();

            // Any exception while reading the resource or building the cursor, including a stream
            // that cannot be obtained, reaches the catch, so the question image gets a cursor
            // either way.
            try
            {
                // загружаем курсор из файла ресурсов
                System.Windows.Resources.StreamResourceInfo info =
                    Application.GetResourceStream(new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur", UriKind.Absolute));
                Cursor cu = new Cursor(info.Stream);

                imageQuestion.Cursor = cu;
            }
            catch (Exception)
            {
                imageQuestion.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Empties imgBtnDict so the later Add calls with fixed keys start from an empty
        /// collection. Run it before AddAnswersButtons and AddNavigationsButtons.
        /// </summary>
        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count != 0)
            {
                imgBtnDict.Clear();
            }
        }

        void IUcControl.AddAnswersButtons()
        {
            // FindName returns null when no element has the name. Casting null to Image still
            // succeeds, so a missing name reaches ImageButtons as a null image instead of failing
            // here.
            Image imgBtn1 = (Image)this.FindName("imgBtn1");
            Image imgBtn2 = (Image)this.FindName("imgBtn2");
            Image imgBtn3 = (Image)this.FindName("imgBtn3");
            Image imgBtn4 = (Image)this.FindName("imgBtn4");
            Image imgBtn5 = (Image)this.FindName("imgBtn5");
            Image imgBtn6 = (Image)this.FindName("imgBtn6");
            Image imgBtn7 = (Image)this.FindName("imgBtn7");
            Image imgBtn8 = (Image)this.FindName("imgBtn8");

            ImageButtons ib1 = new ImageButtons(imgBtn1, "Buttons/button90x27");
            ImageButtons ib2 = new ImageButtons(imgBtn2, "Buttons/button90x27");
            ImageButtons ib3 = new ImageButtons(imgBtn3, "Buttons/button90x27");
            ImageButtons ib4 = new ImageButtons(imgBtn4, "Buttons/button90x27");
            ImageButtons ib5 = new ImageButtons(imgBtn5, "Buttons/button90x27");
            ImageButtons ib6 = new ImageButtons(imgBtn6, "Buttons/button90x27");
            ImageButtons ib7 = new ImageButtons(imgBtn7, "Buttons/button90x27");
            ImageButtons ib8 = new ImageButtons(imgBtn8, "Buttons/button90x27");
            
            // Keys gridBtn1 to gridBtn8 pair by number with imgBtn1 to imgBtn8, and all eight
            // share the Buttons/button90x27 path.
            imgBtnDict.Add("gridBtn1", ib1);
            imgBtnDict.Add("gridBtn2", ib2);
            imgBtnDict.Add("gridBtn3", ib3);
            imgBtnDict.Add("gridBtn4", ib4);
            imgBtnDict.Add("gridBtn5", ib5);
            imgBtnDict.Add("gridBtn6", ib6);
            imgBtnDict.Add("gridBtn7", ib7);
            imgBtnDict.Add("gridBtn8", ib8);
        }

        void IUcControl.AddNavigationsButtons()
        {
            Image imgBtnIndex = (Image)this.FindName("imgBtnIndex");
            Image imgBtnPrev = (Image)this.FindName("imgBtnPrev");
            Image imgBtnNext = (Image)this.FindName("imgBtnNext");

            // Each navigation button has its own path in the ButtonsNavigation folder, whereas the
            // answer buttons share one path.
            ImageButtons btnIndex = new ImageButtons(imgBtnIndex, "ButtonsNavigation/index");
            ImageButtons btnPrev = new ImageButtons(imgBtnPrev, "ButtonsNavigation/prev");
            ImageButtons btnNext = new ImageButtons(imgBtnNext, "ButtonsNavigation/next");

            imgBtnDict.Add("gridBtnIndex", btnIndex);
            imgBtnDict.Add("gridBtnPrev", btnPrev);
            imgBtnDict.Add("gridBtnNext", btnNext);
        }
    }
}

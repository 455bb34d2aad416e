/*
 * Question-page control with four answer buttons and index, previous and next navigation buttons,
 * each an ImageButtons entry keyed by its grid's name. Its question image gets a zoom-in cursor
 * loaded from an embedded resource, with the hand cursor as a fallback. Callers clear the
 * dictionary with InitButtons before adding answer and navigation buttons, since both add fixed
 * keys.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace MusicTest
{
    public partial class UcQuestionPart4 : BaseUserControl, IUcControl
    {
        #region Подготовка и загрузка

        public UcQuestionPart4()
        {
            InitializeComponent();
            try
            {
                // The pack URI points at a resource compiled into the MusicTest assembly. Any
                // failure while loading it, including a missing resource or a stream that is not a
                // valid cursor, falls into the catch below.
                System.Windows.Resources.StreamResourceInfo streamInfo =
                Application.GetResourceStream(new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur",
                     UriKind.Absolute));
                System.Windows.Input.Cursor cursor = new System.Windows.Input.Cursor(streamInfo.Stream);
                imageQuestion.Cursor = cursor;
            }
            catch (Exception)
            {
                imageQuestion.Cursor = System.Windows.Input.Cursors.Hand;
            }
        }
        #endregion

        #region Реализация интерфейса IUcControl

        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count != 0)
                imgBtnDict.Clear();
        }

        void IUcControl.AddAnswersButtons()
        {
            // Images are found by name at call time. The keys gridBtn1 to gridBtn4 must match the
            // grids that hold these images, because state changes are looked up by grid name.
            Image imgBtn1 = (Image)this.FindName("imgBtn1");
            Image imgBtn2 = (Image)this.FindName("imgBtn2");
            Image imgBtn3 = (Image)this.FindName("imgBtn3");
            Image imgBtn4 = (Image)this.FindName("imgBtn4");

            ImageButtons btn1 = new ImageButtons(imgBtn1, "Buttons/button90x27");
            ImageButtons btn2 = new ImageButtons(imgBtn2, "Buttons/button90x27");
            ImageButtons btn3 = new ImageButtons(imgBtn3, "Buttons/button90x27");
            ImageButtons btn4 = new ImageButtons(imgBtn4, "Buttons/button90x27");

            imgBtnDict.Add("gridBtn1", btn1);
            imgBtnDict.Add("gridBtn2", btn2);
            imgBtnDict.Add("gridBtn3", btn3);
            imgBtnDict.Add("gridBtn4", btn4);
        }

        void IUcControl.AddNavigationsButtons()
        {
            Image imageIndex = (Image)this.FindName("imgBtnIndex");
            Image imagePrev = (Image)this.FindName("imgBtnPrev");
            Image imageNext = (Image)this.FindName("imgBtnNext");

            ImageButtons btnIndex = new ImageButtons(imageIndex, "ButtonsNavigation/index");
            ImageButtons btnPrev = new ImageButtons(imagePrev, "ButtonsNavigation/prev");
            ImageButtons btnNext = new ImageButtons(imageNext, "ButtonsNavigation/next");

            imgBtnDict.Add("gridBtnIndex", btnIndex);
            imgBtnDict.Add("gridBtnPrev", btnPrev);
            imgBtnDict.Add("gridBtnNext", btnNext);
        }

        #endregion

    }
}

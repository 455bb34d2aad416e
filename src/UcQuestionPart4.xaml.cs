using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace MusicTest
{
    public partial class UcQuestionPart4 : BaseUserControl, IUcControl
    {
        #region Подготовка и загрузка

        /// <summary>
        /// Question page; its grids take their mouse handlers from the markup, so only the image
        /// states are registered here.
        /// </summary>
        public UcQuestionPart4()
        {
            InitializeComponent();
            try
            {
                // The zoom cursor is loaded from an embedded resource; any failure in loading it
                // falls back to the hand cursor instead of breaking construction.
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
            // FindName returns null for a missing name, and the cast then passes null on to
            // ImageButtons.
            Image imgBtn1 = (Image)this.FindName("imgBtn1");
            Image imgBtn2 = (Image)this.FindName("imgBtn2");
            Image imgBtn3 = (Image)this.FindName("imgBtn3");
            Image imgBtn4 = (Image)this.FindName("imgBtn4");

            ImageButtons imgBtn1_ = new ImageButtons(imgBtn1, "Buttons/button90x27");
            ImageButtons imgBtn2_ = new ImageButtons(imgBtn2, "Buttons/button90x27");
            ImageButtons imgBtn3_ = new ImageButtons(imgBtn3, "Buttons/button90x27");
            ImageButtons imgBtn4_ = new ImageButtons(imgBtn4, "Buttons/button90x27");

            // Keys must match the Grid names in the markup, because the handlers look buttons up
            // by the sender Grid's Name.
            imgBtnDict.Add("gridBtn1", imgBtn1_);
            imgBtnDict.Add("gridBtn2", imgBtn2_);
            imgBtnDict.Add("gridBtn3", imgBtn3_);
            imgBtnDict.Add("gridBtn4", imgBtn4_);
        }

        void IUcControl.AddNavigationsButtons()
        {
            Image imgBtnIndex_ = (Image)this.FindName("imgBtnIndex");
            Image imgBtnPrev_ = (Image)this.FindName("imgBtnPrev");
            Image imgBtnNext_ = (Image)this.FindName("imgBtnNext");

            // Navigation buttons take their images from their own folder, one set per button.
            ImageButtons imgBtnIndex = new ImageButtons(imgBtnIndex_, "ButtonsNavigation/index");
            ImageButtons imgBtnPrev = new ImageButtons(imgBtnPrev_, "ButtonsNavigation/prev");
            ImageButtons imgBtnNext = new ImageButtons(imgBtnNext_, "ButtonsNavigation/next");

            imgBtnDict.Add("gridBtnIndex", imgBtnIndex);
            imgBtnDict.Add("gridBtnPrev", imgBtnPrev);
            imgBtnDict.Add("gridBtnNext", imgBtnNext);
        }

        #endregion

    }
}

using System;
using System.Windows.Controls;

namespace MusicTest {
    
    
    /// <summary>
    /// UcQuestionPart33
    /// </summary>
    public partial class UcQuestionPart33 : MusicTest.BaseUserControl, IUcControl {
        
        /// <summary>
        /// UcQuestionPart33
        /// </summary>
        public UcQuestionPart33() {
            this.InitializeComponent();

            try
            {
                //Применение курсора к рисунку вопроса
                System.Windows.Resources.StreamResourceInfo sri = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur"));
                System.Windows.Input.Cursor cursor = new System.Windows.Input.Cursor(sri.Stream);
                imageQuestion.Cursor = cursor;               
            }
            catch (Exception)
            {
                imageQuestion.Cursor = System.Windows.Input.Cursors.Hand;
            }      
        }

        /// <summary>
        /// Initializing User Control Buttons Select
        /// </summary>
        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count > 0) imgBtnDict.Clear();       //Очистка словаря кнопок          
        }

        /// <summary>
        /// Adding User Control Buttons
        /// </summary>
        void IUcControl.AddAnswersButtons()
        {
            #region Initializing image buttons

            // Получение ссылок на элементы управления
            Image image1 = (Image)this.FindName("imgBtn1");
            Image image2 = (Image)this.FindName("imgBtn2");
            Image image3 = (Image)this.FindName("imgBtn3");
            Image image4 = (Image)this.FindName("imgBtn4");
            Image image5 = (Image)this.FindName("imgBtn5");
            Image image6 = (Image)this.FindName("imgBtn6");
            Image image7 = (Image)this.FindName("imgBtn7");
            Image image8 = (Image)this.FindName("imgBtn8");
            Image image9 = (Image)this.FindName("imgBtn9");
            Image image10 = (Image)this.FindName("imgBtn10");
            Image image11 = (Image)this.FindName("imgBtn11");
            Image image12 = (Image)this.FindName("imgBtn12");           

            // Объявление экземпляров класса ImageButtons
            ImageButtons ib1 = new ImageButtons(image1, "Buttons/button90x27");
            ImageButtons ib2 = new ImageButtons(image2, "Buttons/button90x27");
            ImageButtons ib3 = new ImageButtons(image3, "Buttons/button90x27");
            ImageButtons ib4 = new ImageButtons(image4, "Buttons/button90x27");
            ImageButtons ib5 = new ImageButtons(image5, "Buttons/button90x27");
            ImageButtons ib6 = new ImageButtons(image6, "Buttons/button90x27");
            ImageButtons ib7 = new ImageButtons(image7, "Buttons/button90x27");
            ImageButtons ib8 = new ImageButtons(image8, "Buttons/button90x27");
            ImageButtons ib9 = new ImageButtons(image9, "Buttons/button90x27");
            ImageButtons ib10 = new ImageButtons(image10, "Buttons/button90x27");
            ImageButtons ib11 = new ImageButtons(image11, "Buttons/button90x27");
            ImageButtons ib12 = new ImageButtons(image12, "Buttons/button90x27");            

            // Добавление кнопки в словарь
            imgBtnDict.Add("gridBtn1", ib1);
            imgBtnDict.Add("gridBtn2", ib2);
            imgBtnDict.Add("gridBtn3", ib3);
            imgBtnDict.Add("gridBtn4", ib4);
            imgBtnDict.Add("gridBtn5", ib5);
            imgBtnDict.Add("gridBtn6", ib6);
            imgBtnDict.Add("gridBtn7", ib7);
            imgBtnDict.Add("gridBtn8", ib8);
            imgBtnDict.Add("gridBtn9", ib9);
            imgBtnDict.Add("gridBtn10", ib10);
            imgBtnDict.Add("gridBtn11", ib11);
            imgBtnDict.Add("gridBtn12", ib12);            

            #endregion
        }

        /// <summary>
        /// Adding User Control Navigation Buttons
        /// </summary>
        void IUcControl.AddNavigationsButtons()
        {
            #region Initializing image buttons

            // Получение ссылок на элементы управления
            Image imageIndex = (Image)this.FindName("imgBtnIndex");
            Image imagePrev = (Image)this.FindName("imgBtnPrev");
            Image imageNext = (Image)this.FindName("imgBtnNext");            

            // Объявление экземпляров класса ImageButtons
            ImageButtons btnIndex = new ImageButtons(imageIndex, "ButtonsNavigation/index");
            ImageButtons btnPrev = new ImageButtons(imagePrev, "ButtonsNavigation/prev");
            ImageButtons btnNext = new ImageButtons(imageNext, "ButtonsNavigation/next");            

            // Добавление кнопки в словарь
            imgBtnDict.Add("gridBtnIndex", btnIndex);
            imgBtnDict.Add("gridBtnPrev", btnPrev);
            imgBtnDict.Add("gridBtnNext", btnNext);            

            #endregion
        }
    }
}

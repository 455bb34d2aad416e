/*
 * Start window: it registers one image button, the start grid, and moves its picture through
 * normal, hover and press states as mouse events arrive. Each handler reads the sending Grid's
 * Name and passes it to SetButtonState, which finds the matching ImageButtons entry in imgBtnDict
 * and switches its image. A press also opens QuestionWindow and closes this window.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace MusicTest
{
    public partial class MainWindow : Window
    {
        #region Члены
        /// <summary>
        /// Set in the constructor, so it refers to the most recently built MainWindow and lets
        /// other code reach it without holding a reference.
        /// </summary>
        public static MainWindow _MAINWINDOW;
        /// <summary>
        /// Keyed by Grid name, not Image name: handlers find entries through the sender's Name, so
        /// a key that differs from the grid's x:Name throws KeyNotFoundException.
        /// </summary>
        public IDictionary<string, ImageButtons> imgBtnDict = new Dictionary<string, ImageButtons>();
        #endregion

        #region Подготовка и загрузка

        public MainWindow()
        {
            InitializeComponent();

            _MAINWINDOW = this;
            MakeStartButton();
        }

        private void MakeStartButton()
        {
            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            gridBtnStart.MouseEnter += ImageButton_Hover;
            gridBtnStart.MouseLeave += ImageButton_Normal;
            gridBtnStart.MouseLeftButtonDown += ImageButton_Press;
            // Releasing the mouse button leaves the pointer over the grid, so the image goes back
            // to hover rather than normal.
            gridBtnStart.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStart.Cursor = Cursors.Hand;
        }
        #endregion


        #region Действия событийного класса Buttons

        private void StartTest()
        {
            // The question window is shown before this one closes so the application still has an
            // open window; under WPF's default shutdown mode, closing the last window ends the
            // program.
            QuestionWindow quWin = new QuestionWindow();
            quWin.Show();
            this.Close();
        }
        #endregion

        #region Вспомогательные методы

        /// <summary>
        /// Полный выход из программы
        /// </summary>
        public void ApplicationExit()
        {
            Application.Current.Shutdown(0);
        }

        private void ApplicationExit(object sender, MouseButtonEventArgs e)
        {
            ApplicationExit();
        }
        #endregion

        #region Логика переключения состояний image buttons

        /// <summary>
        /// Метод смены состояния кнопки
        /// </summary>
        /// <param name="gridName">имя grid контрола принадлежащий кнопке, состояние которой хотим изменить</param>
        /// <param name="imageButtonState">необходимое состояние</param>
        public void SetButtonState(string gridName, ImageButtonState imageButtonState)
        {
            // обратиться к объекту в словаре по ключу gridName
            ImageButtons ib = imgBtnDict[gridName];
            // вызвать метод изменения состояния imagebutton
            ib.SetState(imageButtonState);

            // при нажатии на кнопку произойдет переход на страницу которая была кнопкой
            if (imageButtonState == ImageButtonState.Press)
            {
                 StartTest();
            }
        }

        #region Контекстные методы

        public void ImageButton_Hover(object sender, MouseEventArgs e)
        {
            SetButtonState(((Grid)sender).Name, ImageButtonState.Hover);
        }

        public void ImageButton_Normal(object sender, MouseEventArgs e)
        {
            SetButtonState(((Grid)sender).Name, ImageButtonState.Normal);
        }

        public void ImageButton_Press(object sender, MouseButtonEventArgs e)
        {
            SetButtonState(((Grid)sender).Name, ImageButtonState.Press);
        }

        public void ImageButton_Hover(object sender, MouseButtonEventArgs e)
        {
            SetButtonState(((Grid)sender).Name, ImageButtonState.Hover);
        }
        #endregion
        #endregion
    }
}

/*
 * A WPF window that, once loaded, shows how many questions were answered and their total scores
 * for fixed ranges of question numbers, read from the shared Questions.QuestionsList. It also
 * turns a grid into an image exit button. The mouse handlers find that button in imgBtnDict by the
 * sending grid's Name, change its picture, and close the application through the main window on a
 * press. MakeExitButton must fill the dictionary before any mouse event arrives, or the lookup
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace MusicTest
{
    /// <summary>
    /// Interaction logic for StatWindow.xaml
    /// </summary>
    public partial class StatWindow : Window
    {
        /// <summary>
        /// Keyed by the grid's Name, because the handlers only get the sender grid; a key that
        /// differs from the grid's Name makes the indexer in SetButtonState throw
        /// KeyNotFoundException, and adding a name twice throws ArgumentException.
        /// </summary>
        public IDictionary<string, ImageButtons> imgBtnDict = new Dictionary<string, ImageButtons>();

        public StatWindow()
        {
            InitializeComponent();
        }

        #region Button
        private void MakeExitButton()
        {
            imgBtnDict.Add("gridBtnExit", new ImageButtons(imgBtnExit, "Buttons/button150x78"));

            // Releasing the left button returns to Hover rather than Normal, since the pointer is
            // still over the grid at that moment.
            gridBtnExit.MouseEnter += ImageButton_Hover;
            gridBtnExit.MouseLeave += ImageButton_Normal;
            gridBtnExit.MouseLeftButtonDown += ImageButton_Press;
            gridBtnExit.MouseLeftButtonUp += ImageButton_Hover;

            gridBtnExit.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Any registered grid that reaches the Press state exits the application; gridBtnExit is
        /// the only entry added here.
        /// </summary>
        public void SetButtonState(string gridName, ImageButtonState imageButtonState)
        {
            ImageButtons imageButton = imgBtnDict[gridName];
            imageButton.SetState(imageButtonState);
            if (imageButtonState == ImageButtonState.Press)
            {
                MainWindow._MAINWINDOW.ApplicationExit();
            }
        }

        // Для перебора по словарю
        public void ImageButton_Hover(object sender, MouseEventArgs e)
        {
            SetButtonState(((System.Windows.Controls.Grid)sender).Name, ImageButtonState.Hover);
        }
        public void ImageButton_Normal(object sender, MouseEventArgs e)
        {
            SetButtonState(((System.Windows.Controls.Grid)sender).Name, ImageButtonState.Normal);
        }
        public void ImageButton_Press(object sender, MouseButtonEventArgs e)
        {
            SetButtonState(((System.Windows.Controls.Grid)sender).Name, ImageButtonState.Press);
        }
        // Для MouseLeftButtonUp
        public void ImageButton_Hover(object sender, MouseButtonEventArgs e)
        {
            SetButtonState(((System.Windows.Controls.Grid)sender).Name, ImageButtonState.Hover);
        }
        #endregion Button

        #region Statistics
        private void MakeStatistic()
        {
            // Questions 1 to 22 count as answered only when Score1 is non-zero; the count and the
            // sum use the same filter, so a question scoring 0 adds to neither.
            statAnsw1.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 0 && n.Number < 23 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore1.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 0 && n.Number < 23 && n.Score1 != 0).Select(n => n.Score1).Sum()); 

            // The other blocks use the same pattern over their ranges: 23–49, 50–96 (split into
            // 50–66, 67–80 and 81–96), 97–110 and 111–138.
            statAnsw2.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 22 && n.Number < 50 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore2.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 22 && n.Number < 50 && n.Score1 != 0).Select(n => n.Score1).Sum()); 
               
            statAnsw3.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 49 && n.Number < 97 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore3.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 49 && n.Number < 97 && n.Score1 != 0).Select(n => n.Score1).Sum());

            // Unlike the other blocks, this range counts a question if either score is non-zero
            // and sums both scores, so Score1 0 and Score2 2 counts once and adds 2.
            statAnsw31.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 49 && n.Number < 67 && (n.Score1 != 0 || n.Score2 != 0)).Select(n => n.Score1).Count());
            float score31 = Questions.QuestionsList.Where(n => n.Number > 49 && n.Number < 67 && n.Score1 != 0).Select(n => n.Score1).Sum();
            score31 += Questions.QuestionsList.Where(n => n.Number > 49 && n.Number < 67 && n.Score2 != 0).Select(n => n.Score2).Sum();
            statScore31.Text = String.Format("{0}", score31);

            statAnsw32.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 66 && n.Number < 81 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore32.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 66 && n.Number < 81 && n.Score1 != 0).Select(n => n.Score1).Sum());

            statAnsw33.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 80 && n.Number < 97 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore33.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 80 && n.Number < 97 && n.Score1 != 0).Select(n => n.Score1).Sum());

            statAnsw4.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 96 && n.Number < 111 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore4.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 96 && n.Number < 111 && n.Score1 != 0).Select(n => n.Score1).Sum());

            statAnsw5.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 110 && n.Number < 139 && n.Score1 != 0).Select(n => n.Score1).Count());
            statScore5.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Number > 110 && n.Number < 139 && n.Score1 != 0).Select(n => n.Score1).Sum());

            // The total sums Score1 and Score2 over every question, whatever its number, while the
            // answered total below counts only non-zero Score1. A question scored only in Score2
            // therefore raises the total score but not that count.
            float scoreAll = Questions.QuestionsList.Select(n => n.Score1).Sum();
            scoreAll += Questions.QuestionsList.Select(n => n.Score2).Sum();
            statScoreAll.Text = String.Format("{0}", scoreAll);
            statAnswAll.Text = String.Format("{0}", Questions.QuestionsList.Where(n => n.Score1 != 0).Select(n => n.Score1).Count());
        }
        #endregion Statistics

        private void ApplicationExit(object sender, MouseButtonEventArgs e)
        {
            MainWindow._MAINWINDOW.ApplicationExit();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The figures are computed once, on load; later changes to QuestionsList do not reach
            // these fields.
            MakeStatistic();

            MakeExitButton();
        }
    }
}

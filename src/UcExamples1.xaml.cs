/*
 * User control that offers no answer buttons, only eleven image buttons for navigation. Through
 * IUcControl, a caller clears the dictionary with InitButtons and then fills it with
 * AddNavigationsButtons, which registers each button and hooks its grid's mouse events. The hover,
 * normal and press handlers find an entry by the sending grid's name, so each key must equal its
 * grid's name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest
{
    public partial class UcExamples1 : BaseUserControl, IUcControl
    {
        #region Подготовка и загрузка

        public UcExamples1()
        {
            InitializeComponent();
        }

        private void UcExamples1_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each block pairs a Grid with its Image. The dictionary key is the grid's name, and the
        /// ImageButtons wraps the image with a picture base path whose size part differs by group:
        /// 150x78 for start and stats, 150x51 for the next four, and 120x41 for the five example
        /// buttons. Add throws on a key already present, so this must run on an empty dictionary,
        /// which InitButtons ensures.
        /// </summary>
        private void MakeControlButtons()
        {
            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            gridBtnStart.MouseEnter += ImageButton_Hover;
            gridBtnStart.MouseLeave += ImageButton_Normal;
            gridBtnStart.MouseLeftButtonDown += ImageButton_Press;
            // Button-down sets the pressed image. The button-up on the next line restores hover,
            // since the pointer is still over the grid.
            gridBtnStart.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStart.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            gridBtnStats.MouseEnter += ImageButton_Hover;
            gridBtnStats.MouseLeave += ImageButton_Normal;
            gridBtnStats.MouseLeftButtonDown += ImageButton_Press;
            gridBtnStats.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStats.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnAllTests", new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            gridBtnAllTests.MouseEnter += ImageButton_Hover;
            gridBtnAllTests.MouseLeave += ImageButton_Normal;
            gridBtnAllTests.MouseLeftButtonDown += ImageButton_Press;
            gridBtnAllTests.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnAllTests.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredislovie", new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            gridBtnPredislovie.MouseEnter += ImageButton_Hover;
            gridBtnPredislovie.MouseLeave += ImageButton_Normal;
            gridBtnPredislovie.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredislovie.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredislovie.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnInstructions", new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            gridBtnInstructions.MouseEnter += ImageButton_Hover;
            gridBtnInstructions.MouseLeave += ImageButton_Normal;
            gridBtnInstructions.MouseLeftButtonDown += ImageButton_Press;
            gridBtnInstructions.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnInstructions.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnExamples", new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            gridBtnExamples.MouseEnter += ImageButton_Hover;
            gridBtnExamples.MouseLeave += ImageButton_Normal;
            gridBtnExamples.MouseLeftButtonDown += ImageButton_Press;
            gridBtnExamples.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnExamples.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx1", new ImageButtons(imgBtnEx1, "Buttons/button120x41"));
            gridBtnEx1.MouseEnter += ImageButton_Hover;
            gridBtnEx1.MouseLeave += ImageButton_Normal;
            gridBtnEx1.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx1.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx1.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx2", new ImageButtons(imgBtnEx2, "Buttons/button120x41"));
            gridBtnEx2.MouseEnter += ImageButton_Hover;
            gridBtnEx2.MouseLeave += ImageButton_Normal;
            gridBtnEx2.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx2.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx2.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx3", new ImageButtons(imgBtnEx3, "Buttons/button120x41"));
            gridBtnEx3.MouseEnter += ImageButton_Hover;
            gridBtnEx3.MouseLeave += ImageButton_Normal;
            gridBtnEx3.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx3.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx3.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx4", new ImageButtons(imgBtnEx4, "Buttons/button120x41"));
            gridBtnEx4.MouseEnter += ImageButton_Hover;
            gridBtnEx4.MouseLeave += ImageButton_Normal;
            gridBtnEx4.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx4.MouseLeftButtonUp += ImageButton_Hover;
            // The five example buttons share one 120x41 picture set and the same event wiring as
            // the larger buttons above.
            gridBtnEx4.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx5", new ImageButtons(imgBtnEx5, "Buttons/button120x41"));
            gridBtnEx5.MouseEnter += ImageButton_Hover;
            gridBtnEx5.MouseLeave += ImageButton_Normal;
            gridBtnEx5.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx5.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx5.Cursor = Cursors.Hand;
        }

        #endregion

        #region Реализация интерфейса IUcControl

        void IUcControl.InitButtons()
        {
            // Clearing lets the Add calls that follow succeed when buttons are rebuilt on the same
            // instance; on an empty dictionary the count check skips the call.
            if(imgBtnDict.Count != 0)
                imgBtnDict.Clear();
        }

        void IUcControl.AddAnswersButtons()
        {
            return;
        }

        void IUcControl.AddNavigationsButtons()
        {
            // Builds the whole button set through MakeControlButtons. Call InitButtons first,
            // because Add rejects keys left from an earlier call.
            MakeControlButtons();
        }

        #endregion

    }
}

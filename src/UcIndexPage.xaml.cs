/*
 * Builds the index page's clickable image buttons: six control buttons and one button for each
 * question numbered 1 to 138. Each control button and each unanswered question gets an
 * ImageButtons wrapper stored in imgBtnDict under its grid's name, plus hover, leave, press and
 * release handlers on that grid. Answered questions instead show a fixed pressed image, have no
 * handlers and get an arrow cursor. Through IUcControl, InitButtons empties imgBtnDict and
 * AddNavigationsButtons then fills it again, so each rebuild reflects the questions' current
 * answered state.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace MusicTest
{
    /// <summary>
    /// Interaction logic for UcIndexPage.xaml
    /// </summary>
    public partial class UcIndexPage : BaseUserControl, IUcControl
    {
        StatWindow statWindow = new StatWindow();
        public UcIndexPage()
        {
            InitializeComponent();
        }

        private void UcIndexPage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Walks the question numbers and looks up each grid and image by a name built from the
        /// number, so the XAML must define gridBtnNNN and imgBtnNNN for every number in the range.
        /// </summary>
        private void MakeQuestionsButtons()
        {
            // The bound is exclusive, so i runs from 1 through 138.
            for (int i = 1; i < 139; i++)
            {
                // First throws if QuestionsList has no entry with this Number, so every number in
                // the loop range must exist in the list.
                if (Questions.QuestionsList.First(n => n.Number == i).IsAnswered == false)
                {

                    // The "000" format pads to three digits: 7 becomes "imgBtn007" and 138 becomes
                    // "imgBtn138".
                    Image image = (Image)this.FindName(string.Format("imgBtn{0:000}", i));

                    ImageButtons thisButton = new ImageButtons(image, "Buttons/button20x25");
                    // The key is the grid's name, not the image's name, so an entry matches the
                    // grid that raises the mouse events.
                    imgBtnDict.Add(string.Format("gridBtn{0:000}", i), thisButton);

                    Grid grid = (Grid)this.FindName(string.Format("gridBtn{0:000}", i));
                    RemoveGridEvents(grid);
                    grid.MouseEnter += new MouseEventHandler(ImageButton_Hover);
                    grid.MouseLeave += new MouseEventHandler(ImageButton_Normal);
                    grid.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
                    // Releasing the button returns to the hover look, since the pointer is still
                    // over the grid.
                    grid.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
                    grid.Cursor = Cursors.Hand;


                }
                else
                {
                    Image image = (Image)this.FindName(string.Format("imgBtn{0:000}", i));
                    // Answered questions get the pressed image from the application's resources
                    // and no ImageButtons entry, so they stay visually locked.
                    image.Source = new BitmapImage(new Uri("pack://application:,,,/MusicTest;component/Buttons/button20x25-press.png", UriKind.Absolute));

                    Grid grid = (Grid)this.FindName(string.Format("gridBtn{0:000}", i));
                    // Detaching here matters when a question was answered after an earlier build,
                    // since its grid would otherwise keep reacting to the mouse.
                    RemoveGridEvents(grid);
                    grid.Cursor = Cursors.Arrow;
                }

            }
        }

        private void MakeControlButtons()
        {
            // Start and Stats use the 150x78 image prefix, and the other four control buttons use
            // 150x51.
            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            // As for the question buttons, detaching first keeps a rebuild from attaching
            // the handlers twice.
            RemoveGridEvents(gridBtnStart);
            gridBtnStart.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStart.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStart.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnStart.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnStart.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            RemoveGridEvents(gridBtnStats);
            gridBtnStats.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStats.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStats.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnStats.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnStats.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnAllTests", new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            RemoveGridEvents(gridBtnAllTests);
            gridBtnAllTests.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnAllTests.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnAllTests.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnAllTests.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnAllTests.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredislovie", new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            RemoveGridEvents(gridBtnPredislovie);
            gridBtnPredislovie.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnPredislovie.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnPredislovie.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnPredislovie.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnPredislovie.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnInstructions", new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            RemoveGridEvents(gridBtnInstructions);
            gridBtnInstructions.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstructions.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstructions.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstructions.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnInstructions.Cursor = Cursors.Hand;


            imgBtnDict.Add("gridBtnExamples", new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            RemoveGridEvents(gridBtnExamples);
            gridBtnExamples.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnExamples.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnExamples.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnExamples.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnExamples.Cursor = Cursors.Hand;

        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method. Removing a handler that was never attached does nothing, so this is harmless on
        /// a first build.
        /// </summary>
        private void RemoveGridEvents(Grid grid)
        {
            // Each removal has its own try block, so an exception in one still lets the later
            // removals run.
            try
            {
                grid.MouseEnter -= new MouseEventHandler(ImageButton_Hover);
            }
            catch (Exception) { }
            try
            {
                grid.MouseLeave -= new MouseEventHandler(ImageButton_Normal);
            }
            catch (Exception) { }
            try
            {
                grid.MouseLeftButtonDown -= new MouseButtonEventHandler(ImageButton_Press);
            }
            catch (Exception) { }
            try
            {
                grid.MouseLeftButtonUp -= new MouseButtonEventHandler(ImageButton_Hover);
            }
            catch (Exception) { }
        }

        void IUcControl.InitButtons()
        {
            // Clearing before AddNavigationsButtons keeps one entry per grid name, with no entries
            // left over from an earlier build.
            if (imgBtnDict.Count != 0)
                imgBtnDict.Clear();
        }
        void IUcControl.AddAnswersButtons()
        {
        }


        void IUcControl.AddNavigationsButtons()
        {
            // Control buttons are built before the question buttons, and each build also resets
            // handlers and cursors to match the current answers.
            MakeControlButtons();
            MakeQuestionsButtons();
        }



    }
}

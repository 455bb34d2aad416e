/*
 * Gives the buttons of an instructions screen hover, normal and press visuals. Each button is a
 * grid holding an image. MakeControlButtons adds each image to imgBtnDict under its grid's name
 * and hooks the grid's mouse events to the shared ImageButton_Hover, ImageButton_Normal and
 * ImageButton_Press handlers. The screen is set up through IUcControl: InitButtons empties
 * imgBtnDict, so a following AddNavigationsButtons call fills an empty collection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest
{
    public partial class UcInstructions1 : BaseUserControl, IUcControl
    {
        public UcInstructions1()
        {
            InitializeComponent();
        }

        private void UcInstructions1_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Registers eight buttons, each with the same steps: the grid's Name is the key, and
        /// ImageButtons pairs the inner image with an image path. Start and Statistics share one
        /// path, the four section buttons share a second, and the two page buttons share a third.
        /// </summary>
        private void MakeControlButtons()
        {
            // Start
            imgBtnDict.Add(gridBtnStart.Name, new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            // Entering shows Hover. Releasing the left button goes back to Hover rather than
            // Normal, because the pointer is still over the grid. Only MouseLeave restores Normal.
            gridBtnStart.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStart.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStart.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnStart.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            // Each grid gets the hand cursor as its own step, and every block below repeats the
            // same five event and cursor steps.
            gridBtnStart.Cursor = Cursors.Hand;

            // Statistics
            imgBtnDict.Add(gridBtnStats.Name, new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            gridBtnStats.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStats.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStats.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnStats.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnStats.Cursor = Cursors.Hand;

            // All Tests
            imgBtnDict.Add(gridBtnAllTests.Name, new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            gridBtnAllTests.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnAllTests.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnAllTests.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnAllTests.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnAllTests.Cursor = Cursors.Hand;

            // Predislovie
            imgBtnDict.Add(gridBtnPredislovie.Name, new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            gridBtnPredislovie.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnPredislovie.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnPredislovie.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnPredislovie.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnPredislovie.Cursor = Cursors.Hand;

            // Instructions
            imgBtnDict.Add(gridBtnInstructions.Name, new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            gridBtnInstructions.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstructions.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstructions.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstructions.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnInstructions.Cursor = Cursors.Hand;

            // Exaples
            imgBtnDict.Add(gridBtnExamples.Name, new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            gridBtnExamples.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnExamples.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnExamples.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnExamples.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnExamples.Cursor = Cursors.Hand;

            // Navigation button Instructions 1
            imgBtnDict.Add(gridBtnInstr1.Name, new ImageButtons(imgBtnInstr1, "Buttons/button120x41"));
            gridBtnInstr1.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstr1.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstr1.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstr1.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnInstr1.Cursor = Cursors.Hand;

            // Navigation button Instructions 2
            imgBtnDict.Add(gridBtnInstr2.Name, new ImageButtons(imgBtnInstr2, "Buttons/button120x41"));
            gridBtnInstr2.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstr2.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstr2.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstr2.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnInstr2.Cursor = Cursors.Hand;
        }

        #region Implementation of IUcControl
        /// <summary>
        /// Clears only when the collection has entries, so the eight keys can be added again
        /// afterwards. Handlers already attached to the grids stay attached, because only the
        /// collection is cleared.
        /// </summary>
        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count != 0)
                imgBtnDict.Clear();
        }

        /// <summary>
        /// Does nothing, so this screen adds no answer buttons and only the navigation set gets
        /// built.
        /// </summary>
        void IUcControl.AddAnswersButtons()
        {

        }

        void IUcControl.AddNavigationsButtons()
        {
            // This navigation entry point registers all eight buttons, including the large and
            // section buttons, not only Instr1 and Instr2.
            MakeControlButtons();
        }
        #endregion
    }
}

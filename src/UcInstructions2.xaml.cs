/*
 * Builds the navigation buttons of an instructions screen. Each button is a grid plus an image:
 * the image is wrapped in an ImageButtons object with an image path and stored in imgBtnDict under
 * the grid's name, and the grid gets mouse handlers and a hand cursor. Among the IUcControl
 * members, InitButtons empties imgBtnDict, AddNavigationsButtons registers all eight buttons, and
 * AddAnswersButtons adds nothing.
 */
namespace MusicTest
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Логика взаимодействия для UcInstructions2.xaml
    /// </summary>
    public partial class UcInstructions2 : BaseUserControl, IUcControl
    {
        /// <summary>
        /// Only builds the XAML tree; no button is registered until AddNavigationsButtons runs.
        /// </summary>
        public UcInstructions2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Loaded handler has an empty body, so no button setup happens on load.
        /// </summary>
        private void UcInstructions2_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #region
        #region IUcControl


        /// <summary>
        /// Each region follows one fixed pattern: it adds an entry keyed by the grid's name that
        /// holds that grid's image and an image path, attaches four mouse handlers to the grid, and
        /// sets the hand cursor.
        /// </summary>
        private void MakeControlButtons()
        {
            #region Start

            // The key is the grid's name, but the wrapped control is the matching image. Start and
            // Stats share Buttons/button150x78, and the next four buttons use
            // Buttons/button150x51.
            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));

            gridBtnStart.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStart.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStart.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            // Releasing the left button calls the same handler as entering, so after a click the
            // button returns to its under-the-pointer state rather than the state set on leave.
            gridBtnStart.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            // The cursor is set on the same grid whose mouse events are handled, so the hand shows
            // wherever the handlers react.
            gridBtnStart.Cursor = Cursors.Hand;
            #endregion

            #region Stats
            imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));

            gridBtnStats.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStats.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStats.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnStats.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnStats.Cursor = Cursors.Hand;
            #endregion

            #region AllTests
            imgBtnDict.Add("gridBtnAllTests", new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));

            gridBtnAllTests.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnAllTests.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnAllTests.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnAllTests.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnAllTests.Cursor = Cursors.Hand;
            #endregion

            #region Predislovie
            imgBtnDict.Add("gridBtnPredislovie", new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));

            gridBtnPredislovie.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnPredislovie.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnPredislovie.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnPredislovie.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnPredislovie.Cursor = Cursors.Hand;
            #endregion

            #region Instructions
            imgBtnDict.Add("gridBtnInstructions", new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));

            gridBtnInstructions.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstructions.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstructions.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstructions.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnInstructions.Cursor = Cursors.Hand;
            #endregion

            #region Examples
            imgBtnDict.Add("gridBtnExamples", new ImageButtons(imgBtnExamples, "Buttons/button150x51"));

            gridBtnExamples.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnExamples.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnExamples.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnExamples.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnExamples.Cursor = Cursors.Hand;
            #endregion



            #region Instruction1
            // The two Instr buttons use the smaller Buttons/button120x41 path but are wired
            // exactly like the buttons above.
            imgBtnDict.Add("gridBtnInstr1", new ImageButtons(imgBtnInstr1, "Buttons/button120x41"));

            gridBtnInstr1.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstr1.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstr1.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstr1.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnInstr1.Cursor = Cursors.Hand;
            #endregion

            #region Instruction2
            imgBtnDict.Add("gridBtnInstr2", new ImageButtons(imgBtnInstr2, "Buttons/button120x41"));

            gridBtnInstr2.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstr2.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstr2.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstr2.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);

            gridBtnInstr2.Cursor = Cursors.Hand;
            #endregion
        }

        /// <summary>
        /// Call this before AddNavigationsButtons when the screen is set up again.
        /// MakeControlButtons adds the same fixed keys with Add on every pass, so without this
        /// clear a second pass would insert keys that are already present.
        /// </summary>
        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count != 0)
            {
                imgBtnDict.Clear();
            }
        }

        /// <summary>
        /// This screen registers no answer buttons, so the body is empty.
        /// </summary>
        void IUcControl.AddAnswersButtons()
        {

        }

        /// <summary>
        /// All button registration for this screen goes through MakeControlButtons.
        /// </summary>
        void IUcControl.AddNavigationsButtons()
        {
            MakeControlButtons();
        }
        #endregion
        #endregion
    }
}

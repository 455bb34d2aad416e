/*
 * Wires up the image-based buttons of a preface screen. AddNavigationsButtons fills the shared
 * imgBtnDict through MakeControlButtons: each grid's name is paired with an ImageButtons wrapper
 * around its image, and each grid's mouse events are hooked to the shared Hover, Normal and Press
 * handlers. InitButtons empties that collection, so calling it before AddNavigationsButtons lets
 * the registrations be rebuilt. The screen adds no answer buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest
{
    /// <summary>
    /// Логика взаимодействия для UcPredislovie1.xaml
    /// </summary>
    public partial class UcPredislovie1 : BaseUserControl, IUcControl
    {
        public UcPredislovie1()
        {
            InitializeComponent();
        }

        private void UcPredislovie1_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Registers nine buttons with one pattern: an entry keyed by the grid's name (not the
        /// image's), four mouse handlers on the grid, and a hand cursor. The grid receives the
        /// mouse events, while the Image inside it is what the ImageButtons entry wraps. Because +=
        /// adds a new subscription on every call, calling this method twice makes every handler run
        /// twice per event.
        /// </summary>
        private void MakeControlButtons()
        {
            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            gridBtnStart.MouseEnter += ImageButton_Hover;
            gridBtnStart.MouseLeave += ImageButton_Normal;
            gridBtnStart.MouseLeftButtonDown += ImageButton_Press;
            // Releasing the button goes to the same handler as MouseEnter, so after a click the
            // button shows the state it has while the pointer is over it rather than staying
            // pressed.
            gridBtnStart.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStart.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            gridBtnStats.MouseEnter += ImageButton_Hover;
            gridBtnStats.MouseLeave += ImageButton_Normal;
            gridBtnStats.MouseLeftButtonDown += ImageButton_Press;
            gridBtnStats.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStats.Cursor = Cursors.Hand;

            // The image path set changes here: the first two buttons use the 150x78 set, the next
            // four the 150x51 set, and the last three, from gridBtnPredis1 on, the 120x41 set.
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

            imgBtnDict.Add("gridBtnPredis1", new ImageButtons(imgBtnPredis1, "Buttons/button120x41"));
            gridBtnPredis1.MouseEnter += ImageButton_Hover;
            gridBtnPredis1.MouseLeave += ImageButton_Normal;
            gridBtnPredis1.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredis1.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredis1.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredis2", new ImageButtons(imgBtnPredis2, "Buttons/button120x41"));
            gridBtnPredis2.MouseEnter += ImageButton_Hover;
            gridBtnPredis2.MouseLeave += ImageButton_Normal;
            gridBtnPredis2.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredis2.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredis2.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredis3", new ImageButtons(imgBtnPredis3, "Buttons/button120x41"));
            gridBtnPredis3.MouseEnter += ImageButton_Hover;
            gridBtnPredis3.MouseLeave += ImageButton_Normal;
            gridBtnPredis3.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredis3.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredis3.Cursor = Cursors.Hand;

        }


        void IUcControl.InitButtons()
        {
            // The Count check only skips a Clear on an already empty collection. Either way the
            // collection is empty afterwards, so MakeControlButtons can add the same keys again.
            if (imgBtnDict.Count != 0)
            {
                imgBtnDict.Clear();
            }

        }

        void IUcControl.AddAnswersButtons()
        {

        }

        void IUcControl.AddNavigationsButtons()
        {
            // All buttons of this screen, including Start and Stats, are registered here as
            // navigation buttons.
            MakeControlButtons();
        }

    }
}

/*
 * Sets up the image-based navigation buttons of an examples screen in WPF. Through the IUcControl
 * interface, InitButtons empties imgBtnDict and AddNavigationsButtons then fills it by way of
 * MakeControlButtons, which pairs each named grid with its image and a button-art path and
 * attaches mouse handlers. All eleven buttons share the same three handlers, ImageButton_Hover,
 * ImageButton_Normal and ImageButton_Press, so they all react alike and differ only in the art
 * path. The XAML elements have to exist before any of this runs, so the constructor's
 * InitializeComponent must come first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;


namespace MusicTest
{
    /// <summary>
    /// Логика взаимодействия для UcExamples4.xaml
    /// </summary>
    public partial class UcExamples4 : BaseUserControl, IUcControl
    {
        public UcExamples4()
        {
            // InitializeComponent creates the named grids and images from the XAML.
            // MakeControlButtons reads those fields, so it must not be reached before this
            // constructor has finished.
            InitializeComponent();
        }

        private void UcExamples4_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Registers eleven buttons, each in the same steps. It stores an ImageButtons for the
        /// button's image under the grid's name, sends enter and release to the hover look, leave
        /// to the normal look and press to the pressed look, and sets a hand cursor. Every call
        /// subscribes the handlers again, because += adds to any earlier subscription.
        /// </summary>
        private void MakeControlButtons()
        {
            // Start and Stats use the 150x78 art. The next four buttons use 150x51, and the five
            // Ex buttons use 120x41.
            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            gridBtnStart.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStart.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStart.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            // Release goes back to the hover look rather than the normal one, because the pointer
            // is still over the grid when the button is let go.
            gridBtnStart.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnStart.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            gridBtnStats.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnStats.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnStats.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnStats.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnStats.Cursor = Cursors.Hand;

            // From here on, the four menu buttons share the 150x51 art path.
            imgBtnDict.Add("gridBtnAllTests", new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            gridBtnAllTests.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnAllTests.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnAllTests.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnAllTests.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnAllTests.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredislovie", new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            gridBtnPredislovie.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnPredislovie.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnPredislovie.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnPredislovie.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnPredislovie.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnInstructions", new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            gridBtnInstructions.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnInstructions.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnInstructions.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnInstructions.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnInstructions.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnExamples", new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            gridBtnExamples.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnExamples.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnExamples.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnExamples.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnExamples.Cursor = Cursors.Hand;

            // The five example buttons share the smallest art, 120x41, and are wired exactly like
            // the larger ones.
            imgBtnDict.Add("gridBtnEx1", new ImageButtons(imgBtnEx1, "Buttons/button120x41"));
            gridBtnEx1.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnEx1.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnEx1.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnEx1.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnEx1.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx2", new ImageButtons(imgBtnEx2, "Buttons/button120x41"));
            gridBtnEx2.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnEx2.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnEx2.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnEx2.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnEx2.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx3", new ImageButtons(imgBtnEx3, "Buttons/button120x41"));
            gridBtnEx3.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnEx3.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnEx3.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnEx3.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnEx3.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx4", new ImageButtons(imgBtnEx4, "Buttons/button120x41"));
            gridBtnEx4.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnEx4.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnEx4.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnEx4.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnEx4.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx5", new ImageButtons(imgBtnEx5, "Buttons/button120x41"));
            gridBtnEx5.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            gridBtnEx5.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            gridBtnEx5.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            gridBtnEx5.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            gridBtnEx5.Cursor = Cursors.Hand;
        }

        void IUcControl.InitButtons()
        {
            // Emptying imgBtnDict here lets a following AddNavigationsButtons add the same eleven
            // keys again. The mouse handlers attached by an earlier call stay subscribed, since
            // only the collection is cleared.
            if (imgBtnDict.Count != 0) { imgBtnDict.Clear(); }
        }

        /// <summary>
        /// Left empty, so a call to add answer buttons through the interface changes nothing on
        /// this control.
        /// </summary>
        void IUcControl.AddAnswersButtons()
        {

        }

        void IUcControl.AddNavigationsButtons()
        {
            // MakeControlButtons adds entries under fixed keys, so this call relies on InitButtons
            // having emptied imgBtnDict beforehand.
            MakeControlButtons();
        }
    }
}

/*
 * Builds the view declared in UcExamples3.xaml and turns its grids into image buttons driven by
 * mouse events. The IUcControl methods are the entry points. InitButtons empties the shared
 * imgBtnDict, and AddNavigationsButtons then fills it through MakeControlButtons. Each entry links
 * an image element to a resource path. Its grid gets enter, leave, press and release handlers from
 * the base class.
 */
using System.Windows;
using System.Windows.Controls;

namespace MusicTest
{
    /// <summary>
    /// Interaction logic for UcExamples3.xaml
    /// </summary>
    public partial class UcExamples3 : BaseUserControl, IUcControl
    {
        #region Constructors 
        public UcExamples3()
        {
            // Creates the elements declared in XAML. The grid and image fields used by
            // MakeControlButtons only exist after this call, so nothing may touch them earlier.
            InitializeComponent();
        }
        #endregion

        #region Methods 
        private void UcExamples3_Loaded(object sender, RoutedEventArgs e)
        {
        }
            
        /// <summary>
        /// Sets up eleven buttons, each in the same way. First it stores an ImageButtons entry for
        /// the image under a key that matches the grid's field name. Then it attaches four handlers
        /// to the grid, so the whole grid area reacts, not only the image.
        /// </summary>
        private void MakeControlButtons()
        {
            // navigation
            imgBtnDict.Add("gridBtnStart",
                new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            // Entering the grid shows the hover look, and leaving it goes back to the normal look.
            gridBtnStart.MouseEnter += ImageButton_Hover;
            gridBtnStart.MouseLeave += ImageButton_Normal;
            gridBtnStart.MouseLeftButtonDown += ImageButton_Press;
            // Release uses the same handler as MouseEnter. After a click the pointer is still over
            // the grid, so the button returns to its hover look, not the normal one.
            gridBtnStart.MouseLeftButtonUp += ImageButton_Hover;
            // The hand cursor marks the grid as clickable.
            gridBtnStart.Cursor = System.Windows.Input.Cursors.Hand;
            
            imgBtnDict.Add("gridBtnStats",
                  new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            gridBtnStats.MouseEnter += ImageButton_Hover;
            gridBtnStats.MouseLeave += ImageButton_Normal;
            gridBtnStats.MouseLeftButtonDown += ImageButton_Press;
            gridBtnStats.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStats.Cursor = System.Windows.Input.Cursors.Hand;

            // This and the next three navigation buttons share the button150x51 resource. The two
            // buttons above use button150x78.
            imgBtnDict.Add("gridBtnAllTests",
                 new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            gridBtnAllTests.MouseEnter += ImageButton_Hover;
            gridBtnAllTests.MouseLeave += ImageButton_Normal;
            gridBtnAllTests.MouseLeftButtonDown += ImageButton_Press;
            gridBtnAllTests.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnAllTests.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnPredislovie",
                 new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            gridBtnPredislovie.MouseEnter += ImageButton_Hover;
            gridBtnPredislovie.MouseLeave += ImageButton_Normal;
            gridBtnPredislovie.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredislovie.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredislovie.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnInstructions",
                 new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            gridBtnInstructions.MouseEnter += ImageButton_Hover;
            gridBtnInstructions.MouseLeave += ImageButton_Normal;
            gridBtnInstructions.MouseLeftButtonDown += ImageButton_Press;
            gridBtnInstructions.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnInstructions.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnExamples",
                 new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            gridBtnExamples.MouseEnter += ImageButton_Hover;
            gridBtnExamples.MouseLeave += ImageButton_Normal;
            gridBtnExamples.MouseLeftButtonDown += ImageButton_Press;
            gridBtnExamples.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnExamples.Cursor = System.Windows.Input.Cursors.Hand;

            // Ex1 to Ex5 use the smaller button120x41 resource. A new button here needs all six
            // steps: the dictionary entry, four handlers and the cursor.
            imgBtnDict.Add("gridBtnEx1",
                 new ImageButtons(imgBtnEx1, "Buttons/button120x41"));
            gridBtnEx1.MouseEnter += ImageButton_Hover;
            gridBtnEx1.MouseLeave += ImageButton_Normal;
            gridBtnEx1.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx1.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx1.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnEx2",
                 new ImageButtons(imgBtnEx2, "Buttons/button120x41"));
            gridBtnEx2.MouseEnter += ImageButton_Hover;
            gridBtnEx2.MouseLeave += ImageButton_Normal;
            gridBtnEx2.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx2.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx2.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnEx3",
                 new ImageButtons(imgBtnEx3, "Buttons/button120x41"));
            gridBtnEx3.MouseEnter += ImageButton_Hover;
            gridBtnEx3.MouseLeave += ImageButton_Normal;
            gridBtnEx3.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx3.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx3.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnEx4",
                 new ImageButtons(imgBtnEx4, "Buttons/button120x41"));
            gridBtnEx4.MouseEnter += ImageButton_Hover;
            gridBtnEx4.MouseLeave += ImageButton_Normal;
            gridBtnEx4.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx4.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx4.Cursor = System.Windows.Input.Cursors.Hand;

            imgBtnDict.Add("gridBtnEx5",
                 new ImageButtons(imgBtnEx5, "Buttons/button120x41"));
            gridBtnEx5.MouseEnter += ImageButton_Hover;
            gridBtnEx5.MouseLeave += ImageButton_Normal;
            gridBtnEx5.MouseLeftButtonDown += ImageButton_Press;
            gridBtnEx5.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnEx5.Cursor = System.Windows.Input.Cursors.Hand;
        }
        #endregion //Methods

        #region Interface implementation
        /// <summary>
        /// Empties imgBtnDict so that MakeControlButtons can add its fixed keys again when the view
        /// is set up once more. Handlers already attached to the grids stay attached.
        /// </summary>
        void IUcControl.InitButtons()
        {
            // The Count test only skips Clear on an already empty collection. The result is the
            // same either way.
            if (imgBtnDict.Count != 0)
                imgBtnDict.Clear();
        }


        void IUcControl.AddAnswersButtons()
        {
        }
        void IUcControl.AddNavigationsButtons()
        {
            // Navigation setup goes only through MakeControlButtons, so all the button wiring for
            // this view happens in that one method.
            MakeControlButtons();
        }
        #endregion //Interface implementation
    }
}

/*
 * Builds the view declared in UcPredislovie2.xaml and wires its grids as image buttons. It uses
 * the same pattern as the other IUcControl views. InitButtons resets the shared imgBtnDict, then
 * AddNavigationsButtons registers nine buttons, each with an image resource and base-class mouse
 * handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest
{
    /// <summary>
    /// Interaction logic for UcPredislovie2.xaml
    /// </summary>
    public partial class UcPredislovie2 : BaseUserControl, IUcControl
    {
        #region Constructors 
        public UcPredislovie2()
        {
            // The named grids and images come from XAML and are only assigned once this call has
            // run.
            InitializeComponent();
        }
        #endregion

        #region Methods 
        private void UcPredislovie2_Loaded(object sender, RoutedEventArgs e)
        {
        }
            
        /// <summary>
        /// Each block adds an ImageButtons entry keyed by the grid's field name, then subscribes
        /// the grid to enter, leave, press and release. The keys are fixed, so this method expects
        /// imgBtnDict to have been emptied by InitButtons.
        /// </summary>
        private void MakeControlButtons()
        {
            // navigation
            imgBtnDict.Add("gridBtnStart",
                new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            // Enter and leave switch between the hover and normal looks that the base class
            // handlers apply.
            gridBtnStart.MouseEnter += ImageButton_Hover;
            gridBtnStart.MouseLeave += ImageButton_Normal;
            gridBtnStart.MouseLeftButtonDown += ImageButton_Press;
            // Release goes back to the hover look, because the pointer is still inside the grid at
            // that moment.
            gridBtnStart.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStart.Cursor = Cursors.Hand;
            
            // Start and Stats both use the taller button150x78 resource. AllTests, Predislovie,
            // Instructions and Examples use button150x51.
            imgBtnDict.Add("gridBtnStats",
                  new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            gridBtnStats.MouseEnter += ImageButton_Hover;
            gridBtnStats.MouseLeave += ImageButton_Normal;
            gridBtnStats.MouseLeftButtonDown += ImageButton_Press;
            gridBtnStats.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnStats.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnAllTests",
                 new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            gridBtnAllTests.MouseEnter += ImageButton_Hover;
            gridBtnAllTests.MouseLeave += ImageButton_Normal;
            gridBtnAllTests.MouseLeftButtonDown += ImageButton_Press;
            gridBtnAllTests.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnAllTests.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredislovie",
                 new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            gridBtnPredislovie.MouseEnter += ImageButton_Hover;
            gridBtnPredislovie.MouseLeave += ImageButton_Normal;
            gridBtnPredislovie.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredislovie.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredislovie.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnInstructions",
                 new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            gridBtnInstructions.MouseEnter += ImageButton_Hover;
            gridBtnInstructions.MouseLeave += ImageButton_Normal;
            gridBtnInstructions.MouseLeftButtonDown += ImageButton_Press;
            gridBtnInstructions.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnInstructions.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnExamples",
                 new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            gridBtnExamples.MouseEnter += ImageButton_Hover;
            gridBtnExamples.MouseLeave += ImageButton_Normal;
            gridBtnExamples.MouseLeftButtonDown += ImageButton_Press;
            gridBtnExamples.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnExamples.Cursor = Cursors.Hand;

            // The three Predis buttons use the smaller button120x41 resource and follow the same
            // wiring as the navigation buttons.
            imgBtnDict.Add("gridBtnPredis1",
                 new ImageButtons(imgBtnPredis1, "Buttons/button120x41"));
            gridBtnPredis1.MouseEnter += ImageButton_Hover;
            gridBtnPredis1.MouseLeave += ImageButton_Normal;
            gridBtnPredis1.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredis1.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredis1.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredis2",
                 new ImageButtons(imgBtnPredis2, "Buttons/button120x41"));
            gridBtnPredis2.MouseEnter += ImageButton_Hover;
            gridBtnPredis2.MouseLeave += ImageButton_Normal;
            gridBtnPredis2.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredis2.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredis2.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredis3",
                 new ImageButtons(imgBtnPredis3, "Buttons/button120x41"));
            gridBtnPredis3.MouseEnter += ImageButton_Hover;
            gridBtnPredis3.MouseLeave += ImageButton_Normal;
            gridBtnPredis3.MouseLeftButtonDown += ImageButton_Press;
            gridBtnPredis3.MouseLeftButtonUp += ImageButton_Hover;
            gridBtnPredis3.Cursor = Cursors.Hand;

        }
        #endregion //Methods

        #region Interface implementation
        void IUcControl.InitButtons()
        {
            // Empties the collection so the next AddNavigationsButtons call starts fresh. This
            // does not unsubscribe the grid handlers.
            if (imgBtnDict.Count != 0)
                imgBtnDict.Clear();
        }

        void IUcControl.AddAnswersButtons()
        {
        }
        void IUcControl.AddNavigationsButtons()
        {
            // This is the only call into MakeControlButtons in this class.
            MakeControlButtons();
        }

        #endregion //Interface implementation
    }
}

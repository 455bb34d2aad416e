using System.Windows.Input;

namespace MusicTest {
    
    
    /// <summary>
    /// UcExamples2
    /// </summary>
    public partial class UcExamples2 : MusicTest.BaseUserControl, IUcControl {
        
        /// <summary>
        /// UcExamples2
        /// </summary>
        public UcExamples2() {
            this.InitializeComponent();
        }

        /// <summary>
        /// UcExamples2_Loaded Event Handler
        /// </summary>
        private void UcExamples2_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Create User Control Buttons
        /// </summary>
        private void MakeControlButtons()
        {
            #region Initializing image buttons

            imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
            this.gridBtnStart.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnStart.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnStart.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnStart.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnStart.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));
            this.gridBtnStats.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnStats.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnStats.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnStats.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnStats.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnAllTests", new ImageButtons(imgBtnAllTests, "Buttons/button150x51"));
            this.gridBtnAllTests.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnAllTests.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnAllTests.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnAllTests.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnAllTests.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnPredislovie", new ImageButtons(imgBtnPredislovie, "Buttons/button150x51"));
            this.gridBtnPredislovie.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnPredislovie.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnPredislovie.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnPredislovie.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnPredislovie.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnInstructions", new ImageButtons(imgBtnInstructions, "Buttons/button150x51"));
            this.gridBtnInstructions.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnInstructions.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnInstructions.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnInstructions.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnInstructions.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnExamples", new ImageButtons(imgBtnExamples, "Buttons/button150x51"));
            this.gridBtnExamples.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnExamples.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnExamples.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnExamples.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnExamples.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx1", new ImageButtons(imgBtnEx1, "Buttons/button120x41"));
            this.gridBtnEx1.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnEx1.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnEx1.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnEx1.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnEx1.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx2", new ImageButtons(imgBtnEx2, "Buttons/button120x41"));
            this.gridBtnEx2.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnEx2.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnEx2.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnEx2.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnEx2.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx3", new ImageButtons(imgBtnEx3, "Buttons/button120x41"));
            this.gridBtnEx3.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnEx3.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnEx3.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnEx3.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnEx3.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx4", new ImageButtons(imgBtnEx4, "Buttons/button120x41"));
            this.gridBtnEx4.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnEx4.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnEx4.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnEx4.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnEx4.Cursor = Cursors.Hand;

            imgBtnDict.Add("gridBtnEx5", new ImageButtons(imgBtnEx5, "Buttons/button120x41"));
            this.gridBtnEx5.MouseEnter += new MouseEventHandler(ImageButton_Hover);
            this.gridBtnEx5.MouseLeave += new MouseEventHandler(ImageButton_Normal);
            this.gridBtnEx5.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
            this.gridBtnEx5.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
            this.gridBtnEx5.Cursor = Cursors.Hand;

            #endregion
        }

        /// <summary>
        /// Initializing User Control Buttons Select
        /// </summary>
        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count > 0) imgBtnDict.Clear();       //Очистка словаря кнопок          
        }

        /// <summary>
        /// Adding User Control Buttons
        /// </summary>
        void IUcControl.AddAnswersButtons()
        {
        }

        /// <summary>
        /// Adding User Control Navigation Buttons
        /// </summary>
        void IUcControl.AddNavigationsButtons()
        {
            MakeControlButtons();
        }
    }
}

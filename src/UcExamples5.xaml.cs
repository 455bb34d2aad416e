/*
 * Sets up this page's image buttons: each clickable grid gets an ImageButtons entry in the
 * inherited imgBtnDict, keyed by text equal to the grid's field name, and its mouse events go to
 * the inherited ImageButton_Normal, ImageButton_Hover and ImageButton_Press handlers. Nothing is
 * built in the constructor or on load; the work happens only through the IUcControl methods.
 * InitButtons empties the dictionary and AddNavigationsButtons refills it and attaches handlers,
 * so a caller that rebuilds the buttons runs them in that order. The page adds no answer buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest {
  /// <summary>
  /// Логика взаимодействия для UcExamples5.xaml
  /// </summary>
  public partial class UcExamples5 : BaseUserControl, IUcControl {

    /// <summary>
    /// InitializeComponent creates the controls declared in the XAML, so the grid and image fields
    /// used in MakeControlButtons are set only after it returns.
    /// </summary>
    public UcExamples5() {
      InitializeComponent();
    }

    /// <summary>
    /// Left empty: buttons are registered only when AddNavigationsButtons is called, not when the
    /// control loads.
    /// </summary>
    private void UcExamples5_Loaded(object sender, RoutedEventArgs e) {
    }

    /// <summary>
    /// Every button follows the same steps: register its image with a resource prefix, then map
    /// enter to the hover look, leave to the normal look, left press to the pressed look and left
    /// release back to hover, because the pointer is still over the grid when the button comes up.
    /// The hand cursor marks the grid as clickable.
    /// </summary>
    private void MakeControlButtons() {
      // The two top buttons share one image prefix, the left panel uses a second and the example
      // buttons a third; changing a prefix here changes only which image set that button draws.
      imgBtnDict.Add("gridBtnStart", new ImageButtons(imgBtnStart, "Buttons/button150x78"));
      gridBtnStart.MouseEnter += new MouseEventHandler(ImageButton_Hover);
      gridBtnStart.MouseLeave += new MouseEventHandler(ImageButton_Normal);
      gridBtnStart.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
      gridBtnStart.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
      gridBtnStart.Cursor = Cursors.Hand;
      imgBtnDict.Add("gridBtnStats", new ImageButtons(imgBtnStats, "Buttons/button150x78"));
      gridBtnStats.MouseEnter += new MouseEventHandler(ImageButton_Hover);
      gridBtnStats.MouseLeave += new MouseEventHandler(ImageButton_Normal);
      gridBtnStats.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
      gridBtnStats.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
      gridBtnStats.Cursor = Cursors.Hand;
      //________________________________________ левая панель _________________________________________________________________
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
      //__________________________________________кнопки примеров____________________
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

    /// <summary>
    /// Every key is added again on each AddNavigationsButtons call, so clearing first keeps the
    /// dictionary from holding an entry twice; the Count check only skips Clear when nothing is
    /// stored.
    /// </summary>
    void IUcControl.InitButtons() {
      if (imgBtnDict.Count > 0)
        imgBtnDict.Clear();
    }

    /// <summary>
    /// Empty, since this page has no answer buttons.
    /// </summary>
    void IUcControl.AddAnswersButtons() {
    }

    /// <summary>
    /// Fills the dictionary and attaches handlers; expected to run after InitButtons.
    /// </summary>
    void IUcControl.AddNavigationsButtons() {
      MakeControlButtons();
    }
  }
}

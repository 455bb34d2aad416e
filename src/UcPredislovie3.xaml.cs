/*
 * Registers the foreword page's image buttons in the inherited imgBtnDict, each under a key equal
 * to its grid's field name, and routes every grid's mouse events to the inherited hover, normal
 * and press handlers. The IUcControl methods drive it: InitButtons clears the dictionary, then
 * AddNavigationsButtons rebuilds the entries and hooks up the events. No answer buttons exist
 * here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest {
  /// <summary>
  /// Логика взаимодействия для UcPredislovie3.xaml
  /// </summary>
  public partial class UcPredislovie3 : BaseUserControl, IUcControl {

    /// <summary>
    /// The XAML controls referenced by MakeControlButtons exist only once InitializeComponent has
    /// run.
    /// </summary>
    public UcPredislovie3() {
      InitializeComponent();
    }

    /// <summary>
    /// Has no body; button setup waits for AddNavigationsButtons.
    /// </summary>
    private void UcPredislovie3_Loaded(object sender, RoutedEventArgs e) {
    }

    /// <summary>
    /// Each button gets the same sequence: an ImageButtons entry with its image prefix, then enter
    /// and left release show the hover look, leave restores the normal look and left press shows
    /// the pressed look. Release goes to hover rather than normal because the pointer has not left
    /// the grid. The hand cursor signals clickability.
    /// </summary>
    private void MakeControlButtons() {
      // Top buttons use one prefix and the left panel another, matching the layout of the other
      // pages.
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
      //__________________________________________кнопки наверху предисловия____________________
      imgBtnDict.Add("gridBtnPredis1", new ImageButtons(imgBtnPredis1, "Buttons/button120x41"));
      gridBtnPredis1.MouseEnter += new MouseEventHandler(ImageButton_Hover);
      gridBtnPredis1.MouseLeave += new MouseEventHandler(ImageButton_Normal);
      gridBtnPredis1.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
      gridBtnPredis1.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
      gridBtnPredis1.Cursor = Cursors.Hand;

      imgBtnDict.Add("gridBtnPredis2", new ImageButtons(imgBtnPredis2, "Buttons/button120x41"));
      gridBtnPredis2.MouseEnter += new MouseEventHandler(ImageButton_Hover);
      gridBtnPredis2.MouseLeave += new MouseEventHandler(ImageButton_Normal);
      gridBtnPredis2.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
      gridBtnPredis2.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
      gridBtnPredis2.Cursor = Cursors.Hand;

      imgBtnDict.Add("gridBtnPredis3", new ImageButtons(imgBtnPredis3, "Buttons/button120x41"));
      gridBtnPredis3.MouseEnter += new MouseEventHandler(ImageButton_Hover);
      gridBtnPredis3.MouseLeave += new MouseEventHandler(ImageButton_Normal);
      gridBtnPredis3.MouseLeftButtonDown += new MouseButtonEventHandler(ImageButton_Press);
      gridBtnPredis3.MouseLeftButtonUp += new MouseButtonEventHandler(ImageButton_Hover);
      gridBtnPredis3.Cursor = Cursors.Hand;
    }

    /// <summary>
    /// AddNavigationsButtons adds every key afresh, so this clearing must come first to keep each
    /// key stored once; an empty dictionary is left untouched.
    /// </summary>
    void IUcControl.InitButtons() {
      if (imgBtnDict.Count > 0)
        imgBtnDict.Clear();
    }

    /// <summary>
    /// No answer buttons on this page, so nothing is added.
    /// </summary>
    void IUcControl.AddAnswersButtons() {
    }

    /// <summary>
    /// Rebuilds entries and handlers; call after InitButtons.
    /// </summary>
    void IUcControl.AddNavigationsButtons() {
      MakeControlButtons();
    }
  }
}

/*
 * Sets up a question screen's code-behind: it gives the question image a zoom cursor and registers
 * the screen's image buttons in the inherited imgBtnDict map. The constructor loads the cursor
 * from an assembly resource and falls back to a hand cursor if that fails. InitButtons empties the
 * map, then AddAnswersButtons and AddNavigationsButtons wrap named XAML images in ImageButtons and
 * store them under fixed string keys. Answer and navigation keys share one map, so clearing it
 * first gives each round of Add calls an empty map.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MusicTest
{
  public partial class UcQuestionPart2 : BaseUserControl, IUcControl
  {
    public UcQuestionPart2()
    {
      InitializeComponent();
      // If anything throws while locating or reading the cursor resource, the catch below swaps in
      // the stock hand cursor, so the control still constructs.
      try
      {
        // set cursor zoom-in
        System.Uri uri = new System.Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur", System.UriKind.Absolute);
        // The absolute pack URI points into the MusicTest assembly's Cursors folder.
        System.Windows.Resources.StreamResourceInfo info = System.Windows.Application.GetResourceStream(uri);
        System.Windows.Input.Cursor zoomCursor = new Cursor(info.Stream);
        imageQuestion.Cursor = zoomCursor;
      }
      catch (System.Exception)
      {
        // set cursor hand
        imageQuestion.Cursor = System.Windows.Input.Cursors.Hand;
      }
    }

    #region IUCControls interface implementation

    #region Public methods

    /// <summary>
    /// Only empties the map and adds nothing; the two Add methods below must be called afterwards
    /// to fill it again.
    /// </summary>
    void IUcControl.InitButtons()
    {
      if (imgBtnDict.Count != 0)
      {
        imgBtnDict.Clear();
      }
    }

    void IUcControl.AddAnswersButtons()
    {
      // FindName returns null for an unknown name and the cast passes null through, so a missing
      // image reaches ImageButtons as null; an element of another type throws
      // InvalidCastException.
      Image imageBtn1 = (Image)FindName("imgBtn1");
      Image imageBtn2 = (Image)FindName("imgBtn2");
      Image imageBtn3 = (Image)FindName("imgBtn3");
      Image imageBtn4 = (Image)FindName("imgBtn4");
      Image imageBtn5 = (Image)FindName("imgBtn5");
      Image imageBtn6 = (Image)FindName("imgBtn6");
      Image imageBtn7 = (Image)FindName("imgBtn7");
      Image imageBtn8 = (Image)FindName("imgBtn8");
      Image imageBtn9 = (Image)FindName("imgBtn9");
      Image imageBtn10 = (Image)FindName("imgBtn10");
      Image imageBtn11 = (Image)FindName("imgBtn11");
      Image imageBtn12 = (Image)FindName("imgBtn12");
      Image imageBtn13 = (Image)FindName("imgBtn13");
      Image imageBtn14 = (Image)FindName("imgBtn14");
      Image imageBtn15 = (Image)FindName("imgBtn15");
      // Buttons 1–4 share one image path, 5–11 a second and 12–15 a third.
      ImageButtons btn1 = new ImageButtons(imageBtn1, @"Buttons/button125x28");
      ImageButtons btn2 = new ImageButtons(imageBtn2, @"Buttons/button125x28");
      ImageButtons btn3 = new ImageButtons(imageBtn3, @"Buttons/button125x28");
      ImageButtons btn4 = new ImageButtons(imageBtn4, @"Buttons/button125x28");
      ImageButtons btn5 = new ImageButtons(imageBtn5, @"Buttons/button260x32");
      ImageButtons btn6 = new ImageButtons(imageBtn6, @"Buttons/button260x32");
      ImageButtons btn7 = new ImageButtons(imageBtn7, @"Buttons/button260x32");
      ImageButtons btn8 = new ImageButtons(imageBtn8, @"Buttons/button260x32");
      ImageButtons btn9 = new ImageButtons(imageBtn9, @"Buttons/button260x32");
      ImageButtons btn10 = new ImageButtons(imageBtn10, @"Buttons/button260x32");
      ImageButtons btn11 = new ImageButtons(imageBtn11, @"Buttons/button260x32");
      ImageButtons btn12 = new ImageButtons(imageBtn12, @"Buttons/button260x46");
      ImageButtons btn13 = new ImageButtons(imageBtn13, @"Buttons/button260x46");
      ImageButtons btn14 = new ImageButtons(imageBtn14, @"Buttons/button260x46");
      ImageButtons btn15 = new ImageButtons(imageBtn15, @"Buttons/button260x46");
      // Each key reuses its image's number, so gridBtn7 maps to the wrapper of imgBtn7.
      imgBtnDict.Add("gridBtn1", btn1);
      imgBtnDict.Add("gridBtn2", btn2);
      imgBtnDict.Add("gridBtn3", btn3);
      imgBtnDict.Add("gridBtn4", btn4);
      imgBtnDict.Add("gridBtn5", btn5);
      imgBtnDict.Add("gridBtn6", btn6);
      imgBtnDict.Add("gridBtn7", btn7);
      imgBtnDict.Add("gridBtn8", btn8);
      imgBtnDict.Add("gridBtn9", btn9);
      imgBtnDict.Add("gridBtn10", btn10);
      imgBtnDict.Add("gridBtn11", btn11);
      imgBtnDict.Add("gridBtn12", btn12);
      imgBtnDict.Add("gridBtn13", btn13);
      imgBtnDict.Add("gridBtn14", btn14);
      imgBtnDict.Add("gridBtn15", btn15);
    }

    void IUcControl.AddNavigationsButtons()
    {
      Image imageIndex = (Image)FindName("imgBtnIndex");
      Image imagePrev = (Image)FindName("imgBtnPrev");
      Image imageNext = (Image)FindName("imgBtnNext");

      ImageButtons btnIndex = new ImageButtons(imageIndex, @"ButtonsNavigation/index");
      ImageButtons btnPrev = new ImageButtons(imagePrev, @"ButtonsNavigation/prev");
      ImageButtons btnNext = new ImageButtons(imageNext, @"ButtonsNavigation/next");

      // These keys go into the same map as the fifteen answer keys.
      imgBtnDict.Add("gridBtnIndex", btnIndex);
      imgBtnDict.Add("gridBtnPrev", btnPrev);
      imgBtnDict.Add("gridBtnNext", btnNext);
    }

    #endregion

    #endregion
  }
}

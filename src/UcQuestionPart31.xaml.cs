/*
 * Question screen with fourteen answer buttons and index, previous and next navigation buttons.
 * Through IUcControl, InitButtons empties the inherited imgBtnDict. The two Add methods then
 * register each image under the name of the Grid that the base-class mouse handlers will report.
 * Dictionary.Add rejects duplicate keys, so the map must be cleared before the buttons are
 * registered again. The constructor builds the XAML content and gives the question image a zoom-in
 * cursor.
 */
namespace MusicTest
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for UcQuestionPart31.xaml
    /// </summary>
    public partial class UcQuestionPart31 : BaseUserControl, IUcControl
    {
        /// <summary>
        /// Empties the map so the Add methods can register the same keys again; Dictionary.Add
        /// throws ArgumentException on a key already present.
        /// </summary>
        void IUcControl.InitButtons()
        {
            if (imgBtnDict.Count != 0)
            {
                imgBtnDict.Clear();
            }
        }

        /// <summary>
        /// Registers fourteen answer buttons that all share one image base path; each Image imgBtnN
        /// is paired with key gridBtnN, the Grid name the handlers receive.
        /// </summary>
        void IUcControl.AddAnswersButtons()
        {
            //Add images of Answers Buttons
            Image imgBtn1 = (Image)this.FindName("imgBtn1");
            // Each cast throws InvalidCastException if the named element is not an Image.
            Image imgBtn2 = (Image)this.FindName("imgBtn2");
            Image imgBtn3 = (Image)this.FindName("imgBtn3");
            Image imgBtn4 = (Image)this.FindName("imgBtn4");
            Image imgBtn5 = (Image)this.FindName("imgBtn5");
            Image imgBtn6 = (Image)this.FindName("imgBtn6");
            Image imgBtn7 = (Image)this.FindName("imgBtn7");
            Image imgBtn8 = (Image)this.FindName("imgBtn8");
            Image imgBtn9 = (Image)this.FindName("imgBtn9");
            Image imgBtn10 = (Image)this.FindName("imgBtn10");
            Image imgBtn11 = (Image)this.FindName("imgBtn11");
            Image imgBtn12 = (Image)this.FindName("imgBtn12");
            Image imgBtn13 = (Image)this.FindName("imgBtn13");
            Image imgBtn14 = (Image)this.FindName("imgBtn14");

            ImageButtons imgBtn1State = new ImageButtons(imgBtn1, "Buttons/button90x27");
            ImageButtons imgBtn2State = new ImageButtons(imgBtn2, "Buttons/button90x27");
            ImageButtons imgBtn3State = new ImageButtons(imgBtn3, "Buttons/button90x27");
            ImageButtons imgBtn4State = new ImageButtons(imgBtn4, "Buttons/button90x27");
            ImageButtons imgBtn5State = new ImageButtons(imgBtn5, "Buttons/button90x27");
            ImageButtons imgBtn6State = new ImageButtons(imgBtn6, "Buttons/button90x27");
            ImageButtons imgBtn7State = new ImageButtons(imgBtn7, "Buttons/button90x27");
            ImageButtons imgBtn8State = new ImageButtons(imgBtn8, "Buttons/button90x27");
            ImageButtons imgBtn9State = new ImageButtons(imgBtn9, "Buttons/button90x27");
            ImageButtons imgBtn10State = new ImageButtons(imgBtn10, "Buttons/button90x27");
            ImageButtons imgBtn11State = new ImageButtons(imgBtn11, "Buttons/button90x27");
            ImageButtons imgBtn12State = new ImageButtons(imgBtn12, "Buttons/button90x27");
            ImageButtons imgBtn13State = new ImageButtons(imgBtn13, "Buttons/button90x27");
            ImageButtons imgBtn14State = new ImageButtons(imgBtn14, "Buttons/button90x27");

            // Keys must match the Grid names exactly, or SetButtonState will not find the button.
            imgBtnDict.Add("gridBtn1", imgBtn1State);
            imgBtnDict.Add("gridBtn2", imgBtn2State);
            imgBtnDict.Add("gridBtn3", imgBtn3State);
            imgBtnDict.Add("gridBtn4", imgBtn4State);
            imgBtnDict.Add("gridBtn5", imgBtn5State);
            imgBtnDict.Add("gridBtn6", imgBtn6State);
            imgBtnDict.Add("gridBtn7", imgBtn7State);
            imgBtnDict.Add("gridBtn8", imgBtn8State);
            imgBtnDict.Add("gridBtn9", imgBtn9State);
            imgBtnDict.Add("gridBtn10", imgBtn10State);
            imgBtnDict.Add("gridBtn11", imgBtn11State);
            imgBtnDict.Add("gridBtn12", imgBtn12State);
            imgBtnDict.Add("gridBtn13", imgBtn13State);
            imgBtnDict.Add("gridBtn14", imgBtn14State);
        }

        /// <summary>
        /// Each navigation button gets its own image base path under ButtonsNavigation.
        /// </summary>
        void IUcControl.AddNavigationsButtons()
        {
            Image imgBtnIndex = (Image)this.FindName("imgBtnIndex");
            Image imgBtnPrev = (Image)this.FindName("imgBtnPrev");
            Image imgBtnNext = (Image)this.FindName("imgBtnNext");

            ImageButtons imgBtnIndexState = new ImageButtons(imgBtnIndex, "ButtonsNavigation/index");
            ImageButtons imgBtnPrevState = new ImageButtons(imgBtnPrev, "ButtonsNavigation/prev");
            ImageButtons imgBtnNextState = new ImageButtons(imgBtnNext, "ButtonsNavigation/next");

            // These go into the same map as the answer buttons, so a single SetButtonState path
            // serves both kinds.
            imgBtnDict.Add("gridBtnIndex", imgBtnIndexState);
            imgBtnDict.Add("gridBtnPrev", imgBtnPrevState);
            imgBtnDict.Add("gridBtnNext", imgBtnNextState);
        }

        public UcQuestionPart31()
        {
            // InitializeComponent runs first so that imageQuestion exists before its cursor is
            // set.
            this.InitializeComponent();

            try
            {

                // Loads the zoom-in cursor file from the MusicTest assembly's resources through a
                // pack URI.
                var sri = Application.GetResourceStream(new Uri("pack://application:,,,/MusicTest;component/Cursors/zoom-in.cur", UriKind.Absolute));
                var cur = new Cursor(sri.Stream);
                imageQuestion.Cursor = cur;
            }
            catch (Exception)
            {
                // Any failure to find or parse the cursor falls back to the standard hand cursor,
                // so construction still succeeds.
                imageQuestion.Cursor = Cursors.Hand;
            }

        }
    }
}

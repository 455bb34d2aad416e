/*
 * Shared base for question screens built from image-based buttons. Mouse handlers read the sender
 * Grid's name and look up the ImageButtons a subclass registered under that name in imgBtnDict.
 * They switch that button's visual state and forward presses to the QuestionWindow singleton.
 * Another handler opens the current question's picture enlarged in a modal window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Collections;
using System.Windows.Media;
using System.Windows.Input;

namespace MusicTest
{
    public class BaseUserControl : UserControl
    {
        /// <summary>
        /// Keyed by Grid name, such as "gridBtn3"; subclasses fill it, and every state handler
        /// below needs the sender's name to be present as a key.
        /// </summary>
        public IDictionary<String, ImageButtons> imgBtnDict = new Dictionary<String, ImageButtons>();

        public void SetButtonState(String gridName, ImageButtonState imageButtonState)
        {
            // Throws KeyNotFoundException if no button was registered under this name.
            ImageButtons imgBtn = imgBtnDict[gridName];
            imgBtn.SetState(imageButtonState);

            // Only presses reach the window; hover and normal changes stay local to the button.
            if (imageButtonState == ImageButtonState.Press)
            {
                QuestionWindow._QUESTIONWINDOW.ButtonPressed(gridName);
            }
        }

        public void ImageButton_Hover(object sender, MouseEventArgs e)
        {
            Grid grid = (Grid)sender;
            String gridName = grid.Name;
            SetButtonState(gridName, ImageButtonState.Hover);
        }

        public void ImageButton_Normal(object sender, MouseEventArgs e)
        {
            Grid grid = (Grid)sender;
            String gridName = grid.Name;
            SetButtonState(gridName, ImageButtonState.Normal);
        }

        public void ImageButton_Press(object sender, MouseButtonEventArgs e)
        {
            Grid grid = (Grid)sender;
            String gridName = grid.Name;
            SetButtonState(gridName, ImageButtonState.Press);
        }

        /// <summary>
        /// Same hover state, but for mouse-button events, so it can be attached to a button event
        /// as well as to plain mouse movement.
        /// </summary>
        public void ImageButton_Hover(object sender, MouseButtonEventArgs e)
        {
            Grid grid = (Grid)sender;
            String gridName = grid.Name;
            SetButtonState(gridName, ImageButtonState.Hover);
        }

        public void ShowZoomPicture(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Picks the question whose Number equals Questions.CurrentQuestion; PictureName
                // "x" gives "/MusicTest.Pictures;component/PicturesBig/x.jpg". If no question
                // matches or loading fails, the exception is discarded and no window opens.
                System.Windows.Media.ImageSource imageSource = QuestionWindow._QUESTIONWINDOW.loadPicture(String.Format("/MusicTest.Pictures;component/PicturesBig/{0}.jpg", (Questions.QuestionsList.First(n => n.Number == Questions.CurrentQuestion)).PictureName));
                ZoomWindow zoom = new ZoomWindow(imageSource);
                zoom.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Button-setup contract that screens implement, plus the three visual states an image button can
 * take.
 */
using System.Windows;
using System.Windows.Controls;

namespace MusicTest
{
    public interface IUcControl
    {
        void AddNavigationsButtons();
        void AddAnswersButtons();
        void InitButtons();
    }

    public enum ImageButtonState
    {
        Normal,
        Hover,
        Press
    }
}

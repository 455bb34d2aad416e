/*
 * Points a WPF Image at one of three bitmaps, normal, hover or press, so the Image can act as a
 * button. The constructor builds the three pack URIs from a button name, and each SetState call
 * loads the matching bitmap into the Image.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace MusicTest
{
  public class ImageButtons
  {
    public string NormalImage { get; private set; }

    public string HoverImage { get; private set; }

    public string PressImage { get; private set; }

    public Image Image { get; private set; }

    public ImageButtons(Image image, string buttonName)
    {
      // For a button name "play", this gives ".../component/play-hover.png", a resource in the
      // MusicTest assembly.
      this.HoverImage = "pack://application:,,,/MusicTest;component/" + buttonName + "-hover.png";
      this.NormalImage = "pack://application:,,,/MusicTest;component/" + buttonName + "-normal.png";
      this.PressImage = "pack://application:,,,/MusicTest;component/" + buttonName + "-press.png";

      Image = image;
    }

    /// <summary>
    /// 设置图片按钮状态及对应的图片资源
    /// </summary>
    public void SetState(ImageButtonState state)
    {
      // 当前的图片名称
      string name = string.Empty;

      switch (state)
      {
        case ImageButtonState.Normal:
          name = NormalImage;
          break;

        case ImageButtonState.Press:
          name = PressImage;
          break;

        case ImageButtonState.Hover:
          name = HoverImage;
          break;
      }

      // Each call creates a new BitmapImage. A state outside the three cases leaves name empty,
      // and building the Uri then throws.
      BitmapImage bitmap = new BitmapImage(new Uri(name, UriKind.Absolute));
      Image.Source = bitmap;
    }
  }
}

// Stand-in for the ad SDK's banner control (assembly Google.AdMob.Ads.WindowsPhone7), which no
// package registry serves. It takes the ad unit that the page sets and shows no ad; whether the
// banner is shown at all stays the app's own trial check.
using System.Windows.Controls;

namespace Google.AdMob.Ads.WindowsPhone7.WPF
{
    public class BannerAd : Control
    {
        public string AdUnitID { get; set; }
    }
}

// Stand-in for the Jayway.Controls library, which no package registry serves: RoundButton is a
// plain Button, with its look and Click event.
using System.Windows.Controls;

namespace Jayway.Controls
{
    public class RoundButton : Button
    {
    }
}

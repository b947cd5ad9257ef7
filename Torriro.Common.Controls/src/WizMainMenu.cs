// The menu bar of the program's main windows.
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizMainMenu : MenuStrip
    {
    }
}

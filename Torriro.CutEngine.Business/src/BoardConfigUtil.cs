using System.IO;
using System.Windows.Forms;
using Torriro.Common.Core;

namespace Torriro.CutEngine.Business
{
    /// <summary>
    /// Holds clamp file paths per machine model; each is built once, when the class is first used.
    /// </summary>
    class BoardConfigUtil
    {
        /// <summary>
        /// Path is fixed at type initialization; later changes to the torriro path are not picked
        /// up.
        /// </summary>
        internal static string fileNameZ = Path.Combine(Localization.GetWizPath(), "Configs", "9000ZClamps.dat");
        internal static string fileNameZ2 = Path.Combine(Localization.GetWizPath(), "Configs", "Z2Clamps.dat");
        internal static string fileNameZPlus = Path.Combine(Localization.GetWizPath(), "Configs", "ZPlusClamps.dat");
    }
}

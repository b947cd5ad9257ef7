// Tells whether this machine has a network connection; the help opens the online pages when it
// has and the local ones when it has not.
using System.Net.NetworkInformation;

namespace Torriro.Common.UI
{
    public class IPConnectionCheck
    {
        public static readonly IPConnectionCheck Instance = new IPConnectionCheck();

        public bool Check()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}

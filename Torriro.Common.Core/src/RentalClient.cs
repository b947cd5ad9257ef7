// RentalClient: asks the licence server for a renewed rental licence. The licence server can't be
// had and its stand-in refuses every call, so no licence is ever renewed: the one in the registry
// stays as it is and its checks decide.
namespace Torriro.Common.Core
{
    public class RentalClient
    {
        public void CheckForUpdates(WizProductCode productCode, string appVersion)
        {
        }
    }
}

/*
 * Hands out one shared TStoreRec through GetStoreRec; the private constructor blocks outside
 * instantiation.
 */
namespace Torriro.Common.Business
{
	using Torriro.Common.Core;
	
	
	

    public class TLocalStoreRec : TStoreRec
    {
		private TLocalStoreRec() : base()
        {
        }

		private static TStoreRec instance = new TStoreRec();

		public static TStoreRec GetStoreRec() { return instance; }
	}
}
